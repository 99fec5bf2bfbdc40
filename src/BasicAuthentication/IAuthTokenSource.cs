/*
 * Declares a token check that returns success as a bool and gives error text through an out
 * parameter.
 */
namespace BasicAuthentication
{
  public interface IAuthTokenSource
  {
    bool TryGetToken(string bodyPassword, string password, int hashType, out string errorMessage);
  }
}
