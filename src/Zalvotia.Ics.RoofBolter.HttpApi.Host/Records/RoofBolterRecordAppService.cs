/*
 * HTTP endpoints for records, under the same permissions as the photo service. Single reads and
 * updates load the record with its test data ordered by sample time, then passway, so the nested
 * list always comes back in one order. Deletes are soft. The list bypasses the query filter so
 * that IsDeleted can be queried, and it defaults to records that are not deleted.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.RoofBolter.EntityFrameworkCore;
using Zalvotia.Ics.RoofBolter.Permissions;
using Zalvotia.Ics.RoofBolter.Records.Dtos;

namespace Zalvotia.Ics.RoofBolter.Records;

[ApiController]
[Route("api/" + RoofBolterRemoteServiceConsts.ModuleName + "/roof-bolter-record")]
[Authorize(RoofBolterPermissions.RoofBolterRecord.Default)]
public class RoofBolterRecordAppService(RoofBolterDbContext dbContext) : IRoofBolterRecordAppService
{
    [HttpGet("{id}")]
    public async Task<RoofBolterRecordDto> GetAsync(Guid id)
    {
        return (await GetRecordAsync(id)).ToDto();
    }

    [HttpGet]
    public Task<PagedResultDto<RoofBolterRecordDto>> GetListAsync([FromQuery] RoofBolterRecordGetListInput input)
    {
        // The query filter is ignored below, so without this default deleted records would be
        // listed too; IsDeleted=true lists only the deleted ones.
        input.IsDeleted ??= false;
        return dbContext.RoofBolterRecords.IgnoreQueryFilters().ToPagedResultAsync(input, RoofBolterMapper.ToDto);
    }

    [HttpPost]
    [Authorize(RoofBolterPermissions.RoofBolterRecord.Create)]
    public async Task<RoofBolterRecordDto> CreateAsync(CreateUpdateRoofBolterRecordDto input)
    {
        // Mapping the input's TestData creates the child rows; EF fills their RecordId from the
        // relationship on save.
        var record = input.ToEntity();
        dbContext.RoofBolterRecords.Add(record);
        await dbContext.SaveChangesAsync();
        return record.ToDto();
    }

    [HttpPut("{id}")]
    [Authorize(RoofBolterPermissions.RoofBolterRecord.Update)]
    public async Task<RoofBolterRecordDto> UpdateAsync(Guid id, CreateUpdateRoofBolterRecordDto input)
    {
        // TestData must be loaded: children the mapped input leaves out of the tracked list become
        // orphans of a required key, which EF deletes on save.
        var record = await GetRecordAsync(id);
        input.MapTo(record);
        await dbContext.SaveChangesAsync();
        return record.ToDto();
    }

    [HttpDelete("{id}")]
    [Authorize(RoofBolterPermissions.RoofBolterRecord.Delete)]
    public async Task DeleteAsync(Guid id)
    {
        // The context turns this into a soft delete; since the record row stays, its test data
        // rows stay too.
        dbContext.RoofBolterRecords.Remove(await dbContext.RoofBolterRecords.SingleAsync(x => x.Id == id));
        await dbContext.SaveChangesAsync();
    }

    [HttpGet("test-data-list/{recordId}")]
    public async Task<ListResultDto<RoofBolterTestDataDto>> GetTestDataListAsync(Guid recordId)
    {
        // The same order as the Include in GetRecordAsync, so this list matches the record's
        // nested TestData item for item.
        var testData = await dbContext.RoofBolterTestData.Where(x => x.RecordId == recordId)
            .OrderBy(x => x.SampleTime).ThenBy(x => x.PasswayNum).ToListAsync();
        return new ListResultDto<RoofBolterTestDataDto>(testData.Select(RoofBolterMapper.ToDto).ToList());
    }

    [HttpGet("photo-list/{recordId}")]
    public async Task<ListResultDto<RoofBolterPhotoDto>> GetPhotoListAsync(Guid recordId)
    {
        // The same query as the photo service's all-list endpoint, also unordered.
        var photos = await dbContext.RoofBolterPhotos.Where(x => x.RecordId == recordId).ToListAsync();
        return new ListResultDto<RoofBolterPhotoDto>(photos.Select(RoofBolterMapper.ToDto).ToList());
    }

    private Task<RoofBolterRecord> GetRecordAsync(Guid id)
    {
        // The ordered filtered Include sorts the loaded children; SingleAsync throws if no record
        // that is not deleted has this id.
        return dbContext.RoofBolterRecords
            .Include(x => x.TestData.OrderBy(t => t.SampleTime).ThenBy(t => t.PasswayNum))
            .SingleAsync(x => x.Id == id);
    }
}
