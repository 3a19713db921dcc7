/*
 * Declares a class with no members, so only its type can carry meaning.
 */
namespace Zalvotia.Ics.RoofBolter.Localization;

public class RoofBolterResource
{

}
