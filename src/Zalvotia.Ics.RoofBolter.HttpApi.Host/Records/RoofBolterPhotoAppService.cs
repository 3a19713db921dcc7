/*
 * HTTP endpoints for photos. JSON bodies carry the image as Base64, and SaveImageAsync writes it
 * under the web root's photos folder and stores its URL, which the static file middleware then
 * serves. Reads need the record Default permission, and each write additionally needs Create,
 * Update or Delete. Create and update save the database only after the file is written, so a
 * rejected format or bad Base64 throws before any row is saved.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.RoofBolter.EntityFrameworkCore;
using Zalvotia.Ics.RoofBolter.Permissions;
using Zalvotia.Ics.RoofBolter.Records.Dtos;

namespace Zalvotia.Ics.RoofBolter.Records;

[ApiController]
[Route("api/" + RoofBolterRemoteServiceConsts.ModuleName + "/roof-bolter-photo")]
[Authorize(RoofBolterPermissions.RoofBolterRecord.Default)]
public class RoofBolterPhotoAppService(RoofBolterDbContext dbContext, IWebHostEnvironment environment) : IRoofBolterPhotoAppService
{
    [HttpGet("{id}")]
    public async Task<RoofBolterPhotoDto> GetAsync(Guid id)
    {
        // SingleAsync throws when no photo that is not deleted has this id.
        return (await dbContext.RoofBolterPhotos.SingleAsync(x => x.Id == id)).ToDto();
    }

    [HttpGet]
    public Task<PagedResultDto<RoofBolterPhotoDto>> GetListAsync([FromQuery] RoofBolterPhotoGetListInput input)
    {
        // Filters come from the properties declared on RoofBolterPhotoGetListInput itself, such as
        // RecordId; see ToPagedResultAsync.
        return dbContext.RoofBolterPhotos.ToPagedResultAsync(input, RoofBolterMapper.ToDto);
    }

    [HttpPost]
    [Authorize(RoofBolterPermissions.RoofBolterRecord.Create)]
    public async Task<RoofBolterPhotoDto> CreateAsync(CreateUpdateRoofBolterPhotoDto input)
    {
        // Add must come before SaveImageAsync: EF gives a new entity with a Guid key its Id when
        // the entity is added, and the file name is built from that Id.
        var photo = input.ToEntity();
        dbContext.RoofBolterPhotos.Add(photo);
        await SaveImageAsync(photo, input.ImageBase64);
        await dbContext.SaveChangesAsync();
        return photo.ToDto();
    }

    [HttpPut("{id}")]
    [Authorize(RoofBolterPermissions.RoofBolterRecord.Update)]
    public async Task<RoofBolterPhotoDto> UpdateAsync(Guid id, CreateUpdateRoofBolterPhotoDto input)
    {
        var photo = await dbContext.RoofBolterPhotos.SingleAsync(x => x.Id == id);
        // The Id is unchanged, so with the same PicFormat the new image overwrites the old file.
        input.MapTo(photo);
        await SaveImageAsync(photo, input.ImageBase64);
        await dbContext.SaveChangesAsync();
        return photo.ToDto();
    }

    [HttpDelete("{id}")]
    [Authorize(RoofBolterPermissions.RoofBolterRecord.Delete)]
    public async Task DeleteAsync(Guid id)
    {
        // The context turns this removal into a soft delete; the image file is not touched.
        dbContext.RoofBolterPhotos.Remove(await dbContext.RoofBolterPhotos.SingleAsync(x => x.Id == id));
        await dbContext.SaveChangesAsync();
    }

    [HttpGet("all-list/{recordId}")]
    public async Task<ListResultDto<RoofBolterPhotoDto>> GetAllListAsync(Guid recordId)
    {
        // The query has no ordering, so photos come back in database order.
        var photos = await dbContext.RoofBolterPhotos.Where(x => x.RecordId == recordId).ToListAsync();
        return new ListResultDto<RoofBolterPhotoDto>(photos.Select(RoofBolterMapper.ToDto).ToList());
    }

    private async Task SaveImageAsync(RoofBolterPhoto photo, string imageBase64)
    {
        // Path.GetFileName strips any directory part of PicFormat, so ../png yields png and the
        // file name stays inside photos.
        photo.ImageUrl = $"/photos/{photo.Id}.{Path.GetFileName(photo.PicFormat)}";
        // A format that maps to a known content type that is not an image, or to SVG, is rejected;
        // html gives text/html and throws. An extension the provider doesn't know passes.
        if (new FileExtensionContentTypeProvider().TryGetContentType(photo.ImageUrl, out var contentType) && (!contentType.StartsWith("image/") || contentType.Contains("svg")))
        {
            throw new ArgumentException("PicFormat is not a picture format: " + photo.PicFormat);
        }
        Directory.CreateDirectory(Path.Combine(environment.WebRootPath, "photos"));
        // The paths are concatenated, not combined: ImageUrl starts with a slash, which
        // Path.Combine would treat as rooted, dropping WebRootPath.
        await File.WriteAllBytesAsync(environment.WebRootPath + photo.ImageUrl, Convert.FromBase64String(imageBase64));
    }
}
