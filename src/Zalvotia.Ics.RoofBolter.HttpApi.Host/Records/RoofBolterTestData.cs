/*
 * One sampled waveform of a record, joined by RecordId and deleted outright.
 */
namespace Zalvotia.Ics.RoofBolter.Records;

public class RoofBolterTestData
{
    public Guid Id { get; set; }

    public Guid RecordId { get; set; }

    public DateTime SampleTime { get; set; }

    public byte PasswayNum { get; set; }

    public double[] WaveData { get; set; } = null!;
}
