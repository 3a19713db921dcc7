/*
 * Entity for one test record, holding its settings, site and GPS data, and its sampled waveforms
 * in TestData. The context links these waveforms by RecordId. Only the record service's
 * single-record reads and its update load the waveforms.
 */
using Volo.Abp.Domain.Entities.Auditing;
using Zalvotia.Ics.RoofBolter.Enums;

namespace Zalvotia.Ics.RoofBolter.Records;

public class RoofBolterRecord : FullAuditedAggregateRoot<Guid>
{
    public Guid ClientId { get; set; }

    public string VendorId { get; set; } = null!;

    public string SerialNo { get; set; } = null!;

    public string MachineId { get; set; } = null!;

    /// <summary>
    /// List queries match strings by substring, so PileNo=12 finds P-12.
    /// </summary>
    public string PileNo { get; set; } = null!;

    public string FileName { get; set; } = null!;

    public string ProjectName { get; set; } = null!;

    public string SiteName { get; set; } = null!;

    public string Position { get; set; } = null!;

    public DateTime? PourTime { get; set; }

    /// <summary>
    /// EF Core stores the enum fields as integers, so a query value of GpsValid=1 is compared as
    /// that number.
    /// </summary>
    public RoofBolterGpsValid GpsValid { get; set; }

    public double GpsLongitude { get; set; }

    public double GpsLatitude { get; set; }

    public byte PasswayCount { get; set; }

    public int SamplePoints { get; set; }

    public double SampleInterval { get; set; }

    public double PrePileLen { get; set; }

    public double ExposedLen { get; set; }

    public int RodSpeed { get; set; }

    public int BarSpeed { get; set; }

    public int PileDiameter { get; set; }

    public int Aperture { get; set; }

    public int DelayPoints { get; set; }

    public int Magnification { get; set; }

    public int HighFilter { get; set; }

    public int LowFilter { get; set; }

    public RoofBolterSensorType SensorType { get; set; }

    public double SensorSensitive { get; set; }

    public RoofBolterIntegralFlag IntegralFlag { get; set; }

    public RoofBolterBoltType BoltType { get; set; }

    public RoofBolterMaterialType MaterialType { get; set; }

    public RoofBolterMortarGrade MortarGrade { get; set; }

    public RoofBolterSurroundGrade SurroundGrade { get; set; }

    public RoofBolterSampleAutoSet SampleAutoSet { get; set; }

    public RoofBolterSampleType SampleType { get; set; }

    public RoofBolterSampleModel SampleModel { get; set; }

    public string Semarks { get; set; } = null!;

    /// <summary>
    /// The list starts empty rather than null, so the mapper and Include can fill it. List queries
    /// don't include it, so it stays empty in list results.
    /// </summary>
    public List<RoofBolterTestData> TestData { get; set; } = new();
}
