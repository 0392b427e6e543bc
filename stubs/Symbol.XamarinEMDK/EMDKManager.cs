// Stand-in for Symbol.XamarinEMDK.EMDKManager (Zebra EMDK): the EMDK service of this device opens
// soon after it is asked for, on the main thread, and hands out its barcode manager.
using System;
using Android.Content;
using Android.OS;
using Symbol.XamarinEMDK.Barcode;

namespace Symbol.XamarinEMDK
{
    public class EMDKResults
    {
        public enum STATUS_CODE
        {
            Success = 0,
            Failure = 1
        }

        internal EMDKResults(STATUS_CODE statusCode) { StatusCode = statusCode; }

        public STATUS_CODE StatusCode { get; }
    }

    public class EMDKManager
    {
        public interface IEMDKListener
        {
            void OnClosed();
            void OnOpened(EMDKManager emdkManager);
        }

        public enum FEATURE_TYPE
        {
            Barcode,
            Profile
        }

        BarcodeManager barcodeManager;
        bool released;

        EMDKManager() { }

        /// <summary>The listener's OnOpened follows on the main looper (at once when there is none).</summary>
        public static EMDKResults GetEMDKManager(Context context, IEMDKListener listener)
        {
            if (context == null || listener == null)
                throw new ArgumentNullException(context == null ? nameof(context) : nameof(listener));
            var manager = new EMDKManager();
            var main = Looper.MainLooper;
            if (main == null)
                listener.OnOpened(manager);
            else
                new Handler(main).Post(() => listener.OnOpened(manager));
            return new EMDKResults(EMDKResults.STATUS_CODE.Success);
        }

        public object GetInstance(FEATURE_TYPE featureType)
        {
            if (released)
                throw new InvalidOperationException("EMDKManager has been released");
            return featureType == FEATURE_TYPE.Barcode ? barcodeManager ??= new BarcodeManager() : null;
        }

        public void Release()
        {
            released = true;
            barcodeManager?.Release();
            barcodeManager = null;
        }
    }
}
