using System;
using System.Diagnostics;

namespace RenteRio.XamarinForms
{
    /// <summary>
    /// Measures a block: created at its start, disposed at its end, when it writes the name and the
    /// elapsed milliseconds to the trace.
    /// </summary>
    public sealed class ExecutionTimeMeasurement : IDisposable
    {
        readonly string _name;
        readonly Stopwatch _stopwatch = Stopwatch.StartNew();

        public ExecutionTimeMeasurement(string name)
        {
            _name = name;
        }

        public void Dispose()
        {
            _stopwatch.Stop();
            Trace.WriteLine($"{_name}: {_stopwatch.ElapsedMilliseconds} ms");
        }
    }
}
