/*
 * Input for creating or updating a photo tied to a record through RecordId, carrying the image
 * itself as Base64 text. Each DisplayName attribute supplies the string that code reading
 * System.ComponentModel display names sees instead of the property name.
 */
using Zalvotia.Ics.RoofBolter.Enums;
using System;
using System.ComponentModel;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities.Auditing;

namespace Zalvotia.Ics.RoofBolter.Records.Dtos
{
    [Serializable]
    public class CreateUpdateRoofBolterPhotoDto /* Used to create/update a RoofBolterPhotoDto */
    {
        /// <summary>
        /// A plain Guid, so an omitted RecordId arrives as Guid.Empty rather than null.
        /// </summary>
        [DisplayName("RoofBolterPhotoRecordId")]
        public Guid RecordId { get; set; }

        [DisplayName("RoofBolterPhotoVendorId")]
        public string VendorId { get; set; } = null!;

        [DisplayName("RoofBolterPhotoSerialNo")]
        public string SerialNo { get; set; } = null!;

        [DisplayName("RoofBolterPhotoMachineId")]
        public string MachineId { get; set; } = null!;

        [DisplayName("RoofBolterPhotoPileNo")]
        public string PileNo { get; set; } = null!;

        [DisplayName("RoofBolterPhotoFileName")]
        public string FileName { get; set; } = null!;

        [DisplayName("RoofBolterPhotoTestType")]
        public RoofBolterTestType TestType { get; set; }

        [DisplayName("RoofBolterPhotoPicFormat")]
        public string PicFormat { get; set; } = null!;

        [DisplayName("RoofBolterPhotoPicTime")]
        public DateTime PicTime { get; set; }

        [DisplayName("RoofBolterPhotoPicType")]
        public RoofBolterPicType PicType { get; set; }

        [DisplayName("RoofBolterPhotoRemarks")]
        public string Remarks { get; set; } = null!;

        /// <summary>
        /// Carries the image as Base64 text. The read-side RoofBolterPhotoDto has no such property
        /// and exposes ImageUrl instead.
        /// </summary>
        [DisplayName("RoofBolterPhotoImageUrl")]
        public string ImageBase64 { get; set; } = null!;
    }
}
