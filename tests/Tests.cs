/*
 * Starts a real web app on a free local port with one BasicAuthorize endpoint, then checks the
 * status code that each Authorization header value gets.
 */
#:sdk Microsoft.NET.Sdk.Web
#:package xunit.v3@3.2.2
#:project ../src
using BasicAuthentication;
using Xunit;

public class BasicAuthorizeTests
{
    [Theory]
    [InlineData(null, 401)]
    [InlineData("YW5uOnB3MQ==", 200)]
    [InlineData("YW5uOnB3Mg==", 401)]
    [InlineData("!", 401)]
    public async Task OnlyListedCredentialsGetThrough(string? credentials, int status)
    {
        // Port 0 lets the system choose a free port, and the login and password lists come in as
        // command-line configuration.
        var builder = WebApplication.CreateBuilder(["--urls=http://127.0.0.1:0", "--AllowLogins=ann,bob", "--AllowPasswords=pw1,pw2"]);
        builder.Services.AddBasicAuthentication();
        await using var app = builder.Build();
        app.MapGet("/", [BasicAuthorize] () => "");
        await app.StartAsync();
        // A null credential sends no Authorization header at all.
        var client = new HttpClient { DefaultRequestHeaders = { Authorization = credentials == null ? null : new("Basic", credentials) } };
        Assert.Equal(status, (int)(await client.GetAsync(app.Urls.First())).StatusCode);
    }
}
