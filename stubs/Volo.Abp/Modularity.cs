// Stands in for the ABP Framework (Volo.Abp), which is not served here.
using System;

namespace Volo.Abp.Modularity
{
    public abstract class AbpModule
    {
    }

    public class DependsOnAttribute : Attribute
    {
        /// <summary>
        /// Arguments ignored; ABP keeps them.
        /// </summary>
        public DependsOnAttribute(params Type[] dependedTypes)
        {
        }
    }
}

namespace Volo.Abp.Application
{
    public class AbpDddApplicationContractsModule : Modularity.AbpModule
    {
    }
}

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : Modularity.AbpModule
    {
    }
}
