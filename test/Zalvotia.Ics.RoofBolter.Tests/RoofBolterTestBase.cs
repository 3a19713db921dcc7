/*
 * Gives each test class instance its own host, backed by a new temporary folder that holds both
 * the SQLite file and the web root. Its helpers send and read JSON and throw on any status other
 * than success.
 */
using System.Net.Http.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Zalvotia.Ics.RoofBolter;

public abstract class RoofBolterTestBase
{
    protected readonly HttpClient Client = NewFactory().CreateClient();

    protected static WebApplicationFactory<Program> NewFactory()
    {
        var directory = Directory.CreateTempSubdirectory().FullName;
        return new WebApplicationFactory<Program>().WithWebHostBuilder(builder => builder
            .UseSetting("ConnectionStrings:Default", $"Data Source={directory}/RoofBolter.db").UseWebRoot(directory));
    }

    protected async Task<T> GetAsync<T>(string url)
    {
        return (await Client.GetFromJsonAsync<T>(url))!;
    }

    protected async Task<T> SendAsync<T>(HttpMethod method, string url, object input)
    {
        var response = await Client.SendAsync(new HttpRequestMessage(method, url) { Content = JsonContent.Create(input) });
        // EnsureSuccessStatusCode throws HttpRequestException on an error status, which the photo
        // test's rejected upload relies on.
        return (await response.EnsureSuccessStatusCode().Content.ReadFromJsonAsync<T>())!;
    }
}
