/*
 * Names for the remote service; the two values differ only in first-letter case.
 */
namespace Zalvotia.Ics.RoofBolter;

public class RoofBolterRemoteServiceConsts
{
    public const string RemoteServiceName = "RoofBolter";

    public const string ModuleName = "roofBolter";
}
