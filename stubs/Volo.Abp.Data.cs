// Stand-in for ABP's Volo.Abp.Data package, which is not served here: only the attribute the MCN
// context is marked with. AddAbpDbContext reads it to pick the connection string.
using System;

namespace Volo.Abp.Data;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
public class ConnectionStringNameAttribute : Attribute
{
    public string Name { get; }

    public ConnectionStringNameAttribute(string name)
    {
        Name = name;
    }
}
