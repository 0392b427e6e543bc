/*
 * Holds the mutable per-session values that services share: device, database connection identifier
 * and login credentials.
 */
using RenteRio.Mobitools.ApiClient.Abstractions;

namespace RenteRio.Mobitools.Services;

public class SessionContext : ISessionContext
{
	public string DeviceId { get; set; }
	public string DatabaseConnectionIdentifier { get; set; }
	public int? UserId { get; set; }
	public string Password { get; set; }
}
