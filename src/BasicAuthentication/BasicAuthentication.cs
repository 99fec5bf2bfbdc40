/*
 * Authenticates requests with HTTP Basic credentials checked against comma-separated login and
 * password lists from configuration, and ties that check to an authorization policy. The handler
 * passes the Authorization header and the "AllowLogins" and "AllowPasswords" settings to the
 * credential check. The login's position in the first list selects the password at the same
 * position in the second. The attribute, the policy and the scheme all use the name
 * "BasicAuthentication", so they must stay in step.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;

namespace BasicAuthentication
{
  public class BasicAuthorizeAttribute : AuthorizeAttribute
  {
      public BasicAuthorizeAttribute()
      {
          Policy = "BasicAuthentication";
      }
  }

  public class BasicAuthenticationHandler(IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, System.Text.Encodings.Web.UrlEncoder encoder, IConfiguration configuration)
      : AuthenticationHandler<AuthenticationSchemeOptions>(options, logger, encoder), ICredentialAuthenticator
  {
      protected override Task<AuthenticateResult> HandleAuthenticateAsync() =>
          AuthenticateCredentialsAsync(Request.Headers.Authorization, configuration["AllowLogins"], configuration["AllowPasswords"]);

      public Task<AuthenticateResult> AuthenticateCredentialsAsync(string authorization, string allowLogins, string allowPasswords)
      {
          if (authorization?.StartsWith("Basic ") != true)
              return Task.FromResult(AuthenticateResult.NoResult());
          // The text after "Basic " is decoded as UTF-8 Base64 and split at the first colon only,
          // so "bob:a:b" gives login "bob" and password "a:b". Text that is not valid Base64
          // becomes a single null login, which matches no entry.
          var credentials = System.Buffers.Text.Base64.IsValid(authorization[6..]) ? System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(authorization[6..])).Split(':', 2) : [null];
          var index = Array.IndexOf(allowLogins.Split(','), credentials[0]);
          // With AllowLogins "ann,bob" and AllowPasswords "x,y", login bob finds index 1 and must
          // send password y. A missing password compares as null and fails.
          return Task.FromResult(index < 0 || credentials.ElementAtOrDefault(1) != allowPasswords.Split(',')[index]
              ? AuthenticateResult.Fail("Invalid credentials")
              : AuthenticateResult.Success(new AuthenticationTicket(new System.Security.Claims.ClaimsPrincipal(new System.Security.Principal.GenericIdentity(credentials[0], Scheme.Name)), Scheme.Name)));
      }
  }

  public static class BasicAuthenticationExtensions
  {
      public static IServiceCollection AddBasicAuthentication(this IServiceCollection services) => services
          .AddAuthorization(options => options.AddPolicy("BasicAuthentication", policy => policy.AddAuthenticationSchemes("BasicAuthentication").RequireAuthenticatedUser()))
          .AddAuthentication().AddScheme<AuthenticationSchemeOptions, BasicAuthenticationHandler>("BasicAuthentication", null).Services;
  }
}
