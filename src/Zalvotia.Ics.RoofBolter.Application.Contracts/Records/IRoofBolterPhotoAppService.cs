using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.RoofBolter.Records.Dtos;

namespace Zalvotia.Ics.RoofBolter.Records
{
    public interface IRoofBolterPhotoAppService :
        ICrudAppService< //Defines CRUD methods
            RoofBolterPhotoDto, //Used to show photos
            Guid, //Primary key of the photo entity
            RoofBolterPhotoGetListInput, //Used for filtering
            CreateUpdateRoofBolterPhotoDto, //Used to create
            CreateUpdateRoofBolterPhotoDto> //Used to update
    {
        /// <summary>
        /// Returns every photo of one record as a ListResultDto, without the paging of
        /// GetListAsync.
        /// </summary>
        Task<ListResultDto<RoofBolterPhotoDto>> GetAllListAsync(Guid recordId);
    }

}
