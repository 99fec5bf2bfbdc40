using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;
using System.Security.Cryptography;

namespace BasicAuthentication
{
  public class BasicAuthorizeAttribute : Microsoft.AspNetCore.Authorization.AuthorizeAttribute
  {
      public BasicAuthorizeAttribute()
      {
          Policy = "BasicAuthentication";
      }
  }
}
