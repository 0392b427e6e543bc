/*
 * Declares the services a platform supplies to shared code: toasts, file streams, device make and
 * model, Bluetooth and location state and settings screens, safe area, system bar appearance and
 * heights, font scaling, scan device selection, soft keyboard control and system settings screens.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RenteRio.XamarinForms.MultiTarget
{
    /// <summary>
    /// Declared without an access modifier, so it is internal by default.
    /// </summary>
    interface ICustomRenderer
    {
        void ShowToast(string message, bool longDuration);
        Stream GetStream(string fileName);
        String GetManufacturer();
        String GetModelName();
        ObservableCollection<RenteRio.XamarinForms.Printing.BluetoothPairedDevice> GetBluetoothPairedDevices();
        Task<PermissionStatus> RequestBluetoothPermissions();
        Boolean IsLocationEnabled();
        Boolean IsGpsEnabled();
        Boolean IsBluetoothEnabled();
        void OpenBluetoothSettings();
        void OpenLocationSettings();
        Thickness GetSafeArea();
        void SetFullScreenMode(Boolean value);
        void SetLightStatusBar(Boolean value);
        void SetLightNavigationBar(Boolean value);
        void SetStatusBarColor(Color color);
        void SetTranslucentBars(Boolean value);
        Double GetTitleBarHeight();
        Double GetLargeTitleBarHeight();
        Double GetFontScaling();
        List<String> GetScanDevices();
        void ActivateScanDevice(String deviceName);
        void DisableScanDevice();

        void ForceShowKeyBoard(VisualElement view);
        void ForseCloseKeyboard(VisualElement view);

        void StartSettings();
        void StartDateSettings();
    }
}
