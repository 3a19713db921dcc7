namespace Zalvotia.Ics.RoofBolter.Enums;

public enum RoofBolterMaterialType
{
}
