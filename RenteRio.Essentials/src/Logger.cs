using System;

namespace RenteRio.Essentials
{
    /// <summary>
    /// Writes log text to the debug output, stamped with the time.
    /// </summary>
    public static class Logger
    {
        public static void Write(string message)
        {
            System.Diagnostics.Debug.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {message}");
        }
    }
}
