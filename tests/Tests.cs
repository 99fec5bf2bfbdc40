#:sdk Microsoft.NET.Sdk.Web
#:package xunit.v3@3.2.2
#:project ../src
using BasicAuthentication;
using Xunit;

public class BasicAuthorizeTests
{
    [Theory]
    [InlineData(null, 401)]
    [InlineData("admin:secret", 200)]
    [InlineData("admin:pass", 401)]
    public async Task OnlyListedCredentialsGetThrough(string? credentials, int status)
    {
        var builder = WebApplication.CreateBuilder(["--urls=http://127.0.0.1:0", "--AllowLogins=admin,guest", "--AllowPasswords=secret,pass"]);
        builder.Services.AddBasicAuthentication();
        await using var app = builder.Build();
        app.MapGet("/", [BasicAuthorize] () => "");
        await app.StartAsync();
        var client = new HttpClient();
        client.DefaultRequestHeaders.Authorization = credentials == null ? null : new("Basic", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(credentials)));
        Assert.Equal(status, (int)(await client.GetAsync(app.Urls.First())).StatusCode);
    }
}
