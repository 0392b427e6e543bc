/*
 * Describes the status outcome of a network response.
 */
namespace RenteRio.Network
{
    public interface IResponseError
    {
        bool IsSuccessStatusCode { get; }
        int StatusCode { get; }
        string ReasonPhrase { get; }
    }
}
