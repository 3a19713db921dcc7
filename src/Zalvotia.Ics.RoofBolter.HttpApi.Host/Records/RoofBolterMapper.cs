/*
 * Mapperly generates these method bodies at build time, copying members of the same name between
 * entities and DTOs. RequiredMappingStrategy.None suppresses diagnostics for unmatched members, so
 * a member missing on one side is left unset without warning.
 */
using Riok.Mapperly.Abstractions;
using Zalvotia.Ics.RoofBolter.Records.Dtos;

namespace Zalvotia.Ics.RoofBolter.Records;

[Mapper(RequiredMappingStrategy = RequiredMappingStrategy.None)]
public static partial class RoofBolterMapper
{
    public static partial RoofBolterRecordDto ToDto(this RoofBolterRecord record);

    public static partial RoofBolterTestDataDto ToDto(this RoofBolterTestData testData);

    public static partial RoofBolterPhotoDto ToDto(this RoofBolterPhoto photo);

    public static partial RoofBolterRecord ToEntity(this CreateUpdateRoofBolterRecordDto input);

    /// <summary>
    /// Writes into the tracked entity in place, so the change tracker sees the new values on save.
    /// </summary>
    public static partial void MapTo(this CreateUpdateRoofBolterRecordDto input, RoofBolterRecord record);

    public static partial RoofBolterPhoto ToEntity(this CreateUpdateRoofBolterPhotoDto input);

    public static partial void MapTo(this CreateUpdateRoofBolterPhotoDto input, RoofBolterPhoto photo);
}
