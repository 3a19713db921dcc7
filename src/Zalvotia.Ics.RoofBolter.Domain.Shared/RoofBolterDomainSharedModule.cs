/*
 * Declares an empty ABP module; the host's Program registers its services without it.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.RoofBolter;

public class RoofBolterDomainSharedModule : AbpModule
{

}
