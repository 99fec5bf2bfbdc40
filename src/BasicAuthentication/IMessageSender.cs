/*
 * Declares an asynchronous send of a password and salt with data of type T, contravariant in T.
 */
using System.Threading.Tasks;

namespace BasicAuthentication
{
  public interface IMessageSender<in T> 
  {
    Task SendAsync(string password, string salt, T encryptionData);

  }
}
