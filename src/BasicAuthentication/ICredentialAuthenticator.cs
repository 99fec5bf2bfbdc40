/*
 * Exposes the handler's Basic credential check, which takes the raw Authorization header and the
 * comma-separated login and password lists.
 */
using Microsoft.AspNetCore.Authentication;
using System.Threading.Tasks;

namespace BasicAuthentication
{
    public interface ICredentialAuthenticator
    {
        Task<AuthenticateResult> AuthenticateCredentialsAsync(string authorization, string allowLogins, string allowPasswords);
    }
}
