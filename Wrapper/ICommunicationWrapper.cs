/*
 * Declares the HTTP calls callers may make, with one sync and one async form per verb; each
 * returns the response body deserialized as T, and Post and Put also send a body.
 */
using System.Threading.Tasks;

namespace Wrapper
{
    public interface ICommunicationWrapper
    {
        // Sync
        T Get<T>(string endpoint);
        T Post<T>(string pEndpoint, object pData);
        T Put<T>(string pEndpoint, object pData);
        T Delete<T>(string pEndpoint);

        // Async
        Task<T> GetAsync<T>(string endpoint);
        Task<T> PostAsync<T>(string pEndpoint, object pData);
        Task<T> PutAsync<T>(string pEndpoint, object pData);
        Task<T> DeleteAsync<T>(string pEndpoint);
    }
}
