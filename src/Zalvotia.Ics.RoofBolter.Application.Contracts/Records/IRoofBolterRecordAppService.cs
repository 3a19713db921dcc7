using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.RoofBolter.Records.Dtos;

namespace Zalvotia.Ics.RoofBolter.Records
{
    public interface IRoofBolterRecordAppService :
        ICrudAppService< //Defines CRUD methods
            RoofBolterRecordDto, //Used to show records
            Guid, //Primary key of the record entity
            RoofBolterRecordGetListInput, //Used for filtering
            CreateUpdateRoofBolterRecordDto, //Used to create
            CreateUpdateRoofBolterRecordDto> //Used to update
    {
        /// <summary>
        /// Both return plain lists for one record without paging. GetPhotoListAsync yields the same
        /// DTO as the photo service's GetAllListAsync.
        /// </summary>
        Task<ListResultDto<RoofBolterTestDataDto>> GetTestDataListAsync(Guid recordId);

        Task<ListResultDto<RoofBolterPhotoDto>> GetPhotoListAsync(Guid recordId);
    }

}
