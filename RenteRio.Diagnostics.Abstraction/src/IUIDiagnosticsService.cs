/*
 * Exposes a core diagnostics service and an asynchronous exception handler with an optional
 * display title.
 */
using System;
using System.Threading.Tasks;

namespace RenteRio.Diagnostics.Abstraction
{
	public interface IUIDiagnosticsService
	{
		IDiagnosticsService Core { get; }

		Task ExceptionHandlerAsync(Exception ex, string displayTitle = null);
	}
}
