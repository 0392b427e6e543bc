// Stand-in for Symbol.XamarinEMDK.Barcode (Zebra EMDK): the barcode manager and scanners of this
// device. No trigger is pulled here: a scanner reads a barcode only when a caller (a test) hands
// it one through Scanner.SimulateScan, and it then reports as the real one does: Scanning, the
// data, then Idle. Events are raised on the caller's thread, as EMDK raises them off the main one.
using System;
using System.Collections.Generic;

namespace Symbol.XamarinEMDK.Barcode
{
    public class ScannerException : Exception
    {
        public ScannerException(string message) : base(message) { }
    }

    public class ScannerInfo
    {
        internal ScannerInfo(string friendlyName) { FriendlyName = friendlyName; }

        public string FriendlyName { get; }

        public override string ToString() => FriendlyName;
    }

    public enum ScannerResults
    {
        Success,
        Failure,
        Canceled
    }

    public class StatusData
    {
        public enum ScannerStates
        {
            Idle,
            Waiting,
            Scanning,
            Disabled,
            Error
        }

        internal StatusData(ScannerStates state, string friendlyName)
        {
            State = state;
            FriendlyName = friendlyName;
        }

        public ScannerStates State { get; }

        public string FriendlyName { get; }
    }

    public class ScanDataCollection
    {
        /// <summary>
        /// Here scan data holds only the decoded text, while EMDK's scan data also gives the label
        /// type and time stamp.
        /// </summary>
        public class ScanData
        {
            internal ScanData(string data) { Data = data; }

            public string Data { get; }
        }

        readonly List<ScanData> items;

        internal ScanDataCollection(ScannerResults result, IEnumerable<ScanData> items)
        {
            Result = result;
            this.items = new List<ScanData>(items);
        }

        public ScannerResults Result { get; }

        public IList<ScanData> GetScanData() => items.ToArray();
    }

    public class BarcodeManager
    {
        public enum ConnectionState
        {
            Connected,
            Disconnected
        }

        public class ScannerConnectionEventArgs : EventArgs
        {
            internal ScannerConnectionEventArgs(ScannerInfo p0, ConnectionState p1)
            {
                P0 = p0;
                P1 = p1;
            }

            public ScannerInfo P0 { get; }

            public ConnectionState P1 { get; }
        }

        /// <summary>
        /// This is a fixed pair of devices, while EMDK builds its supported-device list from the
        /// scanners the device really has.
        /// </summary>
        readonly List<ScannerInfo> devices = new List<ScannerInfo> { new ScannerInfo("2D Barcode Imager"), new ScannerInfo("Camera Scanner") };
        readonly Dictionary<ScannerInfo, Scanner> scanners = new Dictionary<ScannerInfo, Scanner>();

        internal BarcodeManager() { }

        /// <summary>
        /// This stub never raises the event, while EMDK raises it when a scanner connects or
        /// disconnects.
        /// </summary>
        public event EventHandler<ScannerConnectionEventArgs> Connection;

        public IList<ScannerInfo> SupportedDevicesInfo => devices.ToArray();

        /// <summary>The scanner of that device; asked again, the same one while it is not released.</summary>
        public Scanner GetDevice(ScannerInfo info)
        {
            if (info == null || !devices.Contains(info))
                throw new ArgumentException("Not a device of this barcode manager", nameof(info));
            lock (scanners)
            {
                if (!scanners.TryGetValue(info, out var scanner) || scanner.IsReleased)
                    scanners[info] = scanner = new Scanner(info);
                return scanner;
            }
        }

        internal void Release()
        {
            lock (scanners)
            {
                foreach (var s in scanners.Values)
                    s.Release();
                scanners.Clear();
            }
        }
    }

    public class Scanner
    {
        public class DataEventArgs : EventArgs
        {
            internal DataEventArgs(ScanDataCollection p0) { P0 = p0; }

            public ScanDataCollection P0 { get; }
        }

        public class StatusEventArgs : EventArgs
        {
            internal StatusEventArgs(StatusData p0) { P0 = p0; }

            public StatusData P0 { get; }
        }

        internal Scanner(ScannerInfo info) { ScannerInfo = info; }

        public event EventHandler<DataEventArgs> Data;

        public event EventHandler<StatusEventArgs> Status;

        public ScannerInfo ScannerInfo { get; }

        public bool IsEnabled { get; private set; }

        public bool IsReadPending { get; private set; }

        internal bool IsReleased { get; private set; }

        public void Enable()
        {
            Check();
            IsEnabled = true;
        }

        public void Disable()
        {
            Check();
            IsEnabled = false;
            IsReadPending = false;
            Raise(StatusData.ScannerStates.Disabled);
        }

        /// <summary>Waits for one barcode.</summary>
        public void Read()
        {
            Check();
            if (!IsEnabled)
                throw new ScannerException("Scanner is not enabled");
            if (IsReadPending)
                throw new ScannerException("A read is already pending");
            IsReadPending = true;
            Raise(StatusData.ScannerStates.Waiting);
        }

        public void CancelRead()
        {
            Check();
            IsReadPending = false;
        }

        public void Release()
        {
            IsReleased = true;
            IsEnabled = false;
            IsReadPending = false;
        }

        /// <summary>
        /// The scanner reads this barcode, as when the trigger is pulled over one; false when it
        /// is not waiting for a read (not enabled, no read pending, or released).
        /// </summary>
        public bool SimulateScan(string barcode)
        {
            // EMDK has no such method; there, only a trigger pull over a barcode brings the Data
            // event.
            if (IsReleased || !IsEnabled || !IsReadPending)
                return false;
            Raise(StatusData.ScannerStates.Scanning);
            IsReadPending = false;
            Data?.Invoke(this, new DataEventArgs(new ScanDataCollection(ScannerResults.Success, new[] { new ScanDataCollection.ScanData(barcode) })));
            Raise(StatusData.ScannerStates.Idle);
            return true;
        }

        void Check()
        {
            if (IsReleased)
                throw new ScannerException("Scanner has been released");
        }

        void Raise(StatusData.ScannerStates state) => Status?.Invoke(this, new StatusEventArgs(new StatusData(state, ScannerInfo.FriendlyName)));
    }
}
