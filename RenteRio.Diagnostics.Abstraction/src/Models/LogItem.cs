/*
 * Holds one log entry and formats it as a single line with an invariant-culture timestamp,
 * verbosity, caller and message.
 */
using System;
using System.Globalization;

namespace RenteRio.Diagnostics.Abstraction.Models
{
	public struct LogItem
	{
		public DateTime EventDateTime { get; set; }
		public LogVerbosity LogVerbosity { get; set; }
		public string Message { get; set; }
		public string CallerName { get; set; }

		public override string ToString()
		{
			string evtDt = "unknown";
			try
			{
				evtDt = EventDateTime.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				evtDt = "Date error";
			}

			// A null Message or CallerName prints as empty text in the interpolation.
			var itemTxt = $"{evtDt} [{LogVerbosity}: {CallerName}] {Message}";
			return itemTxt;
		}
	}
}
