/*
 * ABP module with no dependencies, services or setup of its own.
 */
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.MCN;

public class MCNDomainModule : AbpModule
{
}
