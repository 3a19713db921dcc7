/*
 * Photo entity that refers to its record only through RecordId; the model configures no
 * relationship for it. It is soft-deleted like a record.
 */
using Volo.Abp.Domain.Entities.Auditing;
using Zalvotia.Ics.RoofBolter.Enums;

namespace Zalvotia.Ics.RoofBolter.Records;

public class RoofBolterPhoto : FullAuditedAggregateRoot<Guid>
{
    public Guid RecordId { get; set; }

    public string VendorId { get; set; } = null!;

    public string SerialNo { get; set; } = null!;

    public string MachineId { get; set; } = null!;

    public string PileNo { get; set; } = null!;

    public string FileName { get; set; } = null!;

    public RoofBolterTestType TestType { get; set; }

    /// <summary>
    /// Becomes the stored file's extension, so png gives /photos/{Id}.png; it also decides whether
    /// the upload is accepted.
    /// </summary>
    public string PicFormat { get; set; } = null!;

    public DateTime PicTime { get; set; }

    public RoofBolterPicType PicType { get; set; }

    public string Remarks { get; set; } = null!;

    public string ImageUrl { get; set; } = null!;
}
