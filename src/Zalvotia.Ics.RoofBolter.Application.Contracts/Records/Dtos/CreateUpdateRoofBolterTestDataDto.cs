/*
 * One TestData entry of the record input: its SampleTime, a PasswayNum held in a byte (0–255), and
 * the waveform values as a double array.
 */
using System;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities.Auditing;

namespace Zalvotia.Ics.RoofBolter.Records.Dtos
{
    [Serializable]
    public class CreateUpdateRoofBolterTestDataDto /* Used to create/update a RoofBolterTestDataDto */
    {
        public DateTime SampleTime { get; set; }

        public byte PasswayNum { get; set; }

        public double[] WaveData { get; set; } = null!;
    }
}
