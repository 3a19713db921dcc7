/*
 * Paging and sorting request for waveforms, with optional RecordId, SampleTime and PasswayNum
 * criteria, each of which may be left null.
 */
using Zalvotia.Ics.RoofBolter.Enums;
using System;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities.Auditing;

namespace Zalvotia.Ics.RoofBolter.Records.Dtos
{
    [Serializable]
    public class RoofBolterTestDataGetListInput : PagedAndSortedResultRequestDto
    {
        public Guid? RecordId { get; set; }

        public DateTime? SampleTime { get; set; }

        public byte? PasswayNum { get; set; }
    }
}
