/*
 * Read model for a photo: an Id from EntityDto<Guid>, explicit IsDeleted, CreationTime and
 * DeletionTime, the identifiers shared with its record, and ImageUrl in place of the Base64 text
 * sent on create.
 */
using Zalvotia.Ics.RoofBolter.Enums;
using System;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities.Auditing;

namespace Zalvotia.Ics.RoofBolter.Records.Dtos
{
    [Serializable]
    public class RoofBolterPhotoDto : EntityDto<Guid>
    {
        public bool IsDeleted { get; set; }

        public DateTime CreationTime { get; set; }

        /// <summary>
        /// Nullable, so it stays null for a photo that has no deletion time.
        /// </summary>
        public DateTime? DeletionTime { get; set; }

        public Guid RecordId { get; set; }

        public string VendorId { get; set; } = null!;

        public string SerialNo { get; set; } = null!;

        public string MachineId { get; set; } = null!;

        public string PileNo { get; set; } = null!;

        public string FileName { get; set; } = null!;

        public RoofBolterTestType TestType { get; set; }

        public string PicFormat { get; set; } = null!;

        public DateTime PicTime { get; set; }

        public RoofBolterPicType PicType { get; set; }

        public string Remarks { get; set; } = null!;

        public string ImageUrl { get; set; } = null!;
    }
}
