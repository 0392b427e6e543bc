namespace RenteRio.Mobitools.ApiClient.Abstractions
{
    /// <summary>
    /// The identity every request header is built from: device, chosen database connection and the
    /// signed-in user's id and password.
    /// </summary>
    public interface ISessionContext
    {
        string DeviceId { get; set; }
        string DatabaseConnectionIdentifier { get; set; }
        int? UserId { get; set; }
        string Password { get; set; }
    }
}
