/*
 * Every bindable property here is created through Bp.Create, so any change to one calls Update,
 * which copies the settings onto the four child views. The quantity has no backing field of its
 * own and lives only as the quantity Entry's text, which Quantity parses on each read.
 * _lastDefault remembers the previous DefaultQuantity, so a change of default can replace a
 * quantity the user never edited without overwriting a typed one. Codes typed with Enter and codes
 * pushed through ReadBarcode go through the same checks, handlers and reset.
 */
using System;
using System.Globalization;
using System.Windows.Input;
using Xamarin.Forms;

namespace RenteRio.XamarinForms
{
    /// <summary>
    /// The barcode field of the scanning screens. A code comes typed (Enter) or from the hardware
    /// scanner (ReadBarcode); either raises BarcodeScanned and runs BarcodeScannedCommand with the
    /// code and the quantity (which Quantity still reads meanwhile), then the field is cleared and
    /// the quantity returns to DefaultQuantity. The quantity field shows only when
    /// CanChangeQuantity; in SearchMode a scan only looks the code up, so no quantity is asked. The
    /// search button raises OnSearchClick and runs OnSearchCommand.
    /// </summary>
    public class BarCodeReader : ContentView, IUpdatable
    {
        /// <summary>
        /// This is the payload for BarcodeScannedCommand. The BarcodeScanned event receives only
        /// the code string.
        /// </summary>
        public class BarcodeScannedArgs : EventArgs
        {
            public string Barcode { get; set; }
            public double Quantity { get; set; }
        }

        public static readonly BindableProperty BarcodeScannedCommandProperty = Bp.Create<BarCodeReader, ICommand>(nameof(BarcodeScannedCommand));
        public static readonly BindableProperty OnSearchCommandProperty = Bp.Create<BarCodeReader, ICommand>(nameof(OnSearchCommand));
        public static readonly BindableProperty CanChangeQuantityProperty = Bp.Create<BarCodeReader, bool>(nameof(CanChangeQuantity), false);
        public static readonly BindableProperty DefaultQuantityProperty = Bp.Create<BarCodeReader, double>(nameof(DefaultQuantity), 1d);
        public static readonly BindableProperty ScanEnabledProperty = Bp.Create<BarCodeReader, bool>(nameof(ScanEnabled), true, BindingMode.TwoWay);
        public static readonly BindableProperty ScanningProperty = Bp.Create<BarCodeReader, bool>(nameof(Scanning), false, BindingMode.TwoWay);
        public static readonly BindableProperty SearchModeProperty = Bp.Create<BarCodeReader, bool>(nameof(SearchMode), false, BindingMode.TwoWay);
        public static readonly BindableProperty ShowSearchButtonProperty = Bp.Create<BarCodeReader, bool>(nameof(ShowSearchButton), true);
        /// <summary>
        /// The default is a value from Fonts, drawn with the "Icons" font family set on _search.
        /// </summary>
        public static readonly BindableProperty CustomSearchButtonTextProperty = Bp.Create<BarCodeReader, string>(nameof(CustomSearchButtonText), Fonts.Search);
        public static readonly BindableProperty SearchingModeTextProperty = Bp.Create<BarCodeReader, string>(nameof(SearchingModeText), "Căutare cod de bare");

        readonly Entry _code = new Entry { Placeholder = "Cod de bare", HorizontalOptions = LayoutOptions.FillAndExpand };
        readonly Entry _quantity = new Entry { Keyboard = Keyboard.Numeric, WidthRequest = 80, HorizontalTextAlignment = TextAlignment.End };
        readonly Button _search = new Button { FontFamily = "Icons", FontSize = 24, BackgroundColor = Color.Transparent };
        readonly ActivityIndicator _scanning = new ActivityIndicator { WidthRequest = 24 };
        /// <summary>
        /// This is DefaultQuantity as it stood at the previous Update. Update compares it with the
        /// current quantity to tell whether the field still shows the old default.
        /// </summary>
        double _lastDefault;

        public event EventHandler<string> BarcodeScanned;
        public event EventHandler OnSearchClick;

        public BarCodeReader()
        {
            // Pressing Enter in the code field feeds the typed text into the same path the
            // hardware scanner uses.
            _code.Completed += (s, e) => ReadBarcode(_code.Text);
            _search.Clicked += (s, e) =>
            {
                OnSearchClick?.Invoke(this, EventArgs.Empty);
                // The event always fires, but the command runs only when it is set and
                // CanExecute(null) returns true.
                if (OnSearchCommand?.CanExecute(null) == true) OnSearchCommand.Execute(null);
            };

            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { _code, _scanning, _quantity, _search }
            };

            // The quantity field is filled with the initial default of 1, and every setting is
            // applied once. Property-changed callbacks do not fire for default values, so without
            // this call the children would keep their own defaults.
            Quantity = DefaultQuantity;
            Update(null);
        }

        public ICommand BarcodeScannedCommand { get => (ICommand)GetValue(BarcodeScannedCommandProperty); set => SetValue(BarcodeScannedCommandProperty, value); }
        public ICommand OnSearchCommand { get => (ICommand)GetValue(OnSearchCommandProperty); set => SetValue(OnSearchCommandProperty, value); }
        public bool CanChangeQuantity { get => (bool)GetValue(CanChangeQuantityProperty); set => SetValue(CanChangeQuantityProperty, value); }
        public double DefaultQuantity { get => (double)GetValue(DefaultQuantityProperty); set => SetValue(DefaultQuantityProperty, value); }
        public bool ScanEnabled { get => (bool)GetValue(ScanEnabledProperty); set => SetValue(ScanEnabledProperty, value); }
        public bool Scanning { get => (bool)GetValue(ScanningProperty); set => SetValue(ScanningProperty, value); }
        public bool SearchMode { get => (bool)GetValue(SearchModeProperty); set => SetValue(SearchModeProperty, value); }
        public bool ShowSearchButton { get => (bool)GetValue(ShowSearchButtonProperty); set => SetValue(ShowSearchButtonProperty, value); }
        public string CustomSearchButtonText { get => (string)GetValue(CustomSearchButtonTextProperty); set => SetValue(CustomSearchButtonTextProperty, value); }
        public string SearchingModeText { get => (string)GetValue(SearchingModeTextProperty); set => SetValue(SearchingModeTextProperty, value); }

        /// <summary>
        /// The quantity the next code is counted with; not a number reads as DefaultQuantity.
        /// </summary>
        public double Quantity
        {
            get
            {
                // The typed text counts only while the field is visible. For example, under a
                // comma-decimal culture "2,5" gives 2.5, while empty text or "abc" falls back to
                // DefaultQuantity.
                return CanChangeQuantity && !SearchMode && double.TryParse(_quantity.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out var q)
                    ? q : DefaultQuantity;
            }
            // The setter writes in the current culture so that the getter parses the value back.
            // It does not change the field's visibility.
            set { _quantity.Text = value.ToString(CultureInfo.CurrentCulture); }
        }

        /// <summary>
        /// Takes a code (from the hardware scanner or the field) as scanned. Empty codes and codes
        /// read while scanning is disabled are ignored.
        /// </summary>
        public void ReadBarcode(string barcode)
        {
            // Trimming comes before the empty test, so a code of only spaces is ignored and
            // surrounding whitespace never reaches the handlers.
            barcode = barcode?.Trim();
            if (string.IsNullOrEmpty(barcode) || !ScanEnabled)
                return;

            // The quantity is captured before the reset below, so the command gets the quantity
            // entered for this code.
            var args = new BarcodeScannedArgs { Barcode = barcode, Quantity = Quantity };

            BarcodeScanned?.Invoke(this, barcode);
            if (BarcodeScannedCommand?.CanExecute(args) == true)
                BarcodeScannedCommand.Execute(args);

            // Clearing and resetting happen after both handlers, even when the command declined
            // through CanExecute.
            _code.Text = string.Empty;
            Quantity = DefaultQuantity;
        }

        public void FocusEntry()
        {
            _code.Focus();
        }

        public void Update(string propertyName)
        {
            // When DefaultQuantity changes, the field follows it only if it still shows the old
            // default. For example, if the default goes from 1 to 6 and the field reads 1, it
            // becomes 6, but a typed 3 stays.
            if (propertyName == nameof(DefaultQuantity) && Quantity == _lastDefault)
                Quantity = DefaultQuantity;
            // This is recorded on every Update, whatever property triggered it.
            _lastDefault = DefaultQuantity;

            _quantity.IsVisible = CanChangeQuantity && !SearchMode;
            _search.IsVisible = ShowSearchButton;
            _search.Text = CustomSearchButtonText;
            _code.IsEnabled = ScanEnabled;
            _code.Placeholder = SearchMode ? SearchingModeText : "Cod de bare";
            // The spinner is both visible and animated only while Scanning is true.
            _scanning.IsRunning = _scanning.IsVisible = Scanning;
        }
    }
}
