/*
 * Orders log levels from Verbose as 0; Info aliases Information's value.
 */
namespace RenteRio.Diagnostics.Abstraction.Models
{
	public enum LogVerbosity
	{
		Verbose,
		Debug,
		Information,
		Info = Information,
		Warning,
		Trace,
		Error,
		Fatal
	}
}
