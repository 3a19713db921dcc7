/*
 * Enumerations that type the coded fields of records and photos; EF Core stores them as integers,
 * and the tests pass them as numbers, such as GpsValid 1.
 */
namespace Zalvotia.Ics.RoofBolter.Enums;

public enum RoofBolterBoltType
{
}

public enum RoofBolterGpsValid
{
}

public enum RoofBolterIntegralFlag
{
}

public enum RoofBolterMaterialType
{
}

public enum RoofBolterMortarGrade
{
}

public enum RoofBolterPicType
{
}

public enum RoofBolterSampleAutoSet
{
}

public enum RoofBolterSampleModel
{
}

public enum RoofBolterSampleType
{
}

public enum RoofBolterSensorType
{
}

public enum RoofBolterSurroundGrade
{
}

public enum RoofBolterTestType
{
}
