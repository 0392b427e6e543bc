namespace RenteRio.Mobitools.Services.Abstractions
{
    /// <summary>
    /// The back-end address the clients are built with, kept in the device preferences.
    /// </summary>
    public interface IPreferencesService
    {
        string HostAddress { get; set; }
        int HostPort { get; set; }
    }
}
