// Stand-in for ABP's Volo.Abp.Ddd.Domain package, which is not served here: the entity base classes
// and repository interfaces that the MCN module builds on, with only the members it calls.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Volo.Abp.Domain.Entities
{
    public interface IEntity
    {
    }

    /// <summary>An entity with no single key; its mapping names the key fields.</summary>
    public abstract class Entity : IEntity
    {
    }

    public abstract class Entity<TKey> : Entity
    {
        public TKey Id { get; protected set; }

        protected Entity(TKey id)
        {
            Id = id;
        }
    }

    public class EntityNotFoundException : Exception
    {
        public EntityNotFoundException(Type entityType, object id)
            : base($"There is no {entityType.Name} with id {id}.")
        {
        }
    }
}

namespace Volo.Abp.Domain.Repositories
{
    using Volo.Abp.Domain.Entities;

    public interface IRepository<TEntity>
        where TEntity : class, IEntity
    {
        /// <summary>Stores the entity at once: there is no unit of work to save it later.</summary>
        Task<TEntity> InsertAsync(TEntity entity);

        Task<List<TEntity>> GetListAsync(bool includeDetails = false);

        /// <summary>The single entity that matches, or null.</summary>
        Task<TEntity> FindAsync(Expression<Func<TEntity, bool>> predicate);
    }

    public interface IRepository<TEntity, TKey> : IRepository<TEntity>
        where TEntity : Entity<TKey>
    {
        /// <summary>Throws <see cref="EntityNotFoundException"/> when no entity has the id.</summary>
        Task<TEntity> GetAsync(TKey id);

        /// <summary>Does nothing when no entity has the id.</summary>
        Task DeleteAsync(TKey id);
    }
}
