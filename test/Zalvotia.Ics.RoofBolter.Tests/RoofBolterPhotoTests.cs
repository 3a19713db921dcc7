/*
 * Drives the photo endpoints over HTTP through the test host. It uploads photos for one record and
 * another, checks that a non-image format fails, and lists photos by record through both services
 * and by page. It then updates and deletes one photo. Every upload through the helper also fetches
 * the stored image by its URL, which proves the static file round trip.
 */
using System.Text;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.RoofBolter.Records.Dtos;

namespace Zalvotia.Ics.RoofBolter;

public class RoofBolterPhotoTests : RoofBolterTestBase
{
    private const string Url = "/api/roofBolter/roof-bolter-photo";

    private async Task<RoofBolterPhotoDto> SendAsync(HttpMethod method, string url, Guid recordId, string remarks, string picFormat = "png")
    {
        // Adding the remarks to a short header makes each upload's bytes distinct, so the fetched
        // file shows which upload it came from.
        var image = Encoding.UTF8.GetBytes("\x89PNG " + remarks);
        var photo = await SendAsync<RoofBolterPhotoDto>(method, url, new CreateUpdateRoofBolterPhotoDto
        {
            RecordId = recordId, VendorId = "", SerialNo = "", MachineId = "", PileNo = "", FileName = "",
            PicFormat = picFormat, Remarks = remarks, ImageBase64 = Convert.ToBase64String(image)
        });
        Assert.Equal(image, await Client.GetByteArrayAsync(photo.ImageUrl));
        return photo;
    }

    private async Task<IEnumerable<string>> RemarksAsync(string url)
    {
        return (await GetAsync<ListResultDto<RoofBolterPhotoDto>>(url)).Items.Select(x => x.Remarks).Order();
    }

    [Fact]
    public async Task Photos_Are_Uploaded_Served_Listed_Updated_And_Deleted()
    {
        var recordId = Guid.NewGuid();
        var photo = await SendAsync(HttpMethod.Post, Url, recordId, "left");
        await SendAsync(HttpMethod.Post, Url, recordId, "right");
        await SendAsync(HttpMethod.Post, Url, Guid.NewGuid(), "other");
        // html maps to text/html, so SaveImageAsync throws and EnsureSuccessStatusCode raises
        // HttpRequestException.
        await Assert.ThrowsAsync<HttpRequestException>(() => SendAsync(HttpMethod.Post, Url, recordId, "page", "html"));

        Assert.Equal(["left", "right"], await RemarksAsync($"{Url}/all-list/{recordId}"));
        Assert.Equal(["left", "right"], await RemarksAsync($"/api/roofBolter/roof-bolter-record/photo-list/{recordId}"));
        // RecordId keeps the two photos and Sorting=Remarks puts left first; MaxResultCount=1
        // returns one item while TotalCount still counts both.
        var page = await GetAsync<PagedResultDto<RoofBolterPhotoDto>>($"{Url}?RecordId={recordId}&MaxResultCount=1&Sorting=Remarks");
        Assert.Equal(2, page.TotalCount);
        Assert.Equal(photo.Id, Assert.Single(page.Items).Id);

        // The helper's byte check confirms that the replaced file is served at the same URL.
        await SendAsync(HttpMethod.Put, $"{Url}/{photo.Id}", recordId, "changed");
        Assert.Equal("changed", (await GetAsync<RoofBolterPhotoDto>($"{Url}/{photo.Id}")).Remarks);
        (await Client.DeleteAsync($"{Url}/{photo.Id}")).EnsureSuccessStatusCode();
        // The query filter hides the deleted photo.
        Assert.Equal(["right"], await RemarksAsync($"{Url}/all-list/{recordId}"));
    }
}
