/*
 * Paging and sorting request for photos with one optional RecordId, which, unlike the Guid in the
 * create input, can be left null.
 */
using Zalvotia.Ics.RoofBolter.Enums;
using System;
using System.ComponentModel;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities.Auditing;

namespace Zalvotia.Ics.RoofBolter.Records.Dtos
{
    [Serializable]
    public class RoofBolterPhotoGetListInput : PagedAndSortedResultRequestDto
    {
        [DisplayName("RoofBolterPhotoRecordId")]
        public Guid? RecordId { get; set; }
    }
}
