/*
 * Exercises the record endpoints over HTTP. It runs a create, read, list, update and delete cycle
 * with nested waveforms, then checks list filtering, sorting, paging and deleted records. It also
 * checks that a write is refused when configuration grants less. Each test gets a new class
 * instance, and so its own database and web root, so counts start from zero.
 */
using System.Net;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Hosting;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.RoofBolter.Enums;
using Zalvotia.Ics.RoofBolter.Records.Dtos;

namespace Zalvotia.Ics.RoofBolter;

public class RoofBolterRecordTests : RoofBolterTestBase
{
    private const string Url = "/api/roofBolter/roof-bolter-record";

    private static CreateUpdateRoofBolterRecordDto NewRecord(string pileNo, params double[][] waves)
    {
        return new CreateUpdateRoofBolterRecordDto
        {
            VendorId = "", SerialNo = "", MachineId = "", PileNo = pileNo, FileName = "", ProjectName = "North Drift",
            SiteName = "", Position = "", Semarks = "", GpsValid = (RoofBolterGpsValid)1,
            TestData = waves.Select((wave, i) => new CreateUpdateRoofBolterTestDataDto { PasswayNum = (byte)(i + 1), WaveData = wave }).ToList()
        };
    }

    private Task<PagedResultDto<RoofBolterRecordDto>> ListAsync(string query)
    {
        return GetAsync<PagedResultDto<RoofBolterRecordDto>>(Url + query);
    }

    private async Task<Guid> CreateAsync(string pileNo, params double[][] waves)
    {
        return (await SendAsync<RoofBolterRecordDto>(HttpMethod.Post, Url, NewRecord(pileNo, waves))).Id;
    }

    [Fact]
    public async Task Record_Is_Created_Read_Listed_Updated_And_Deleted()
    {
        var id = await CreateAsync("P-12", [0.5, -1.25, 3], [9, 8, 7]);

        var record = await GetAsync<RoofBolterRecordDto>($"{Url}/{id}");
        Assert.Equal("North Drift", record.ProjectName);
        Assert.Equal(new[] { new[] { 0.5, -1.25, 3 }, [9, 8, 7] }, record.TestData.Select(x => x.WaveData));
        // PileNo=12 matches P-12 by substring, and GpsValid matches by equality.
        Assert.Equal(id, Assert.Single((await ListAsync("?PileNo=12&GpsValid=1")).Items).Id);
        var testData = await GetAsync<ListResultDto<RoofBolterTestDataDto>>($"{Url}/test-data-list/{id}");
        Assert.Equal(record.TestData.Select(x => x.Id), testData.Items.Select(x => x.Id));

        await SendAsync<RoofBolterRecordDto>(HttpMethod.Put, $"{Url}/{id}", NewRecord("P-13", [4, 5]));
        record = await GetAsync<RoofBolterRecordDto>($"{Url}/{id}");
        Assert.Equal("P-13", record.PileNo);
        // The single wave sent in the update replaces both old waves rather than being added to
        // them.
        Assert.Equal(new[] { 4.0, 5 }, Assert.Single(record.TestData).WaveData);

        (await Client.DeleteAsync($"{Url}/{id}")).EnsureSuccessStatusCode();
        // The deleted record drops out because the list defaults IsDeleted to false.
        Assert.Empty((await ListAsync("")).Items);
    }

    [Fact]
    public async Task List_Filters_Sorts_Pages_And_Counts()
    {
        // Records are created out of order, so the sort, not insertion order, decides the page.
        foreach (var pileNo in new[] { "P-2", "P-3", "P-1", "P-4" })
        {
            await CreateAsync(pileNo);
        }
        (await Client.DeleteAsync($"{Url}/{await CreateAsync("P-5")}")).EnsureSuccessStatusCode();

        Assert.Equal(0, (await ListAsync("?PileNo=P-9")).TotalCount);
        var page = await ListAsync("?Sorting=PileNo desc&SkipCount=1&MaxResultCount=2");
        // TotalCount counts the four records that are not deleted, before paging; P-5 is deleted
        // and excluded.
        Assert.Equal(4, page.TotalCount);
        // Descending order is P-4, P-3, P-2, P-1; skipping one and taking two leaves P-3 and P-2.
        Assert.Equal(new[] { "P-3", "P-2" }, page.Items.Select(x => x.PileNo));
        Assert.Equal("P-5", Assert.Single((await ListAsync("?IsDeleted=true")).Items).PileNo);
    }

    [Fact]
    public async Task Write_Without_Its_Permission_Is_Forbidden()
    {
        // The second granted permission is replaced with an empty name. The handler still signs
        // the caller in, so the refusal is a 403 rather than a 401.
        var client = NewFactory().WithWebHostBuilder(builder => builder.UseSetting("GrantedPermissions:1", "")).CreateClient();

        var response = await client.PostAsJsonAsync(Url, NewRecord("P-1"));
        // An empty DTO is enough, because authorization runs before model validation.
        var photoResponse = await client.PostAsJsonAsync("/api/roofBolter/roof-bolter-photo", new CreateUpdateRoofBolterPhotoDto());

        Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
        Assert.Equal(HttpStatusCode.Forbidden, photoResponse.StatusCode);
    }
}
