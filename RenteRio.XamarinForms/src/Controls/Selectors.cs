/*
 * Framed selector controls built from inner labels, date pickers and a cancel button. ComboBox and
 * DateRangePicker keep their state in bindable properties and copy it onto the inner views in
 * Update, which each constructor calls once. Their SelectedValue is created with
 * BindingMode.TwoWay, so the cancel button and picked dates are written back to a bound source.
 * DatePickerEx lets a DatePicker show a missing date by turning its Format into a quoted literal
 * that displays the placeholder.
 */
using System;
using System.Windows.Input;
using RenteRio.XamarinForms.Models;
using Xamarin.Forms;

namespace RenteRio.XamarinForms
{
    /// <summary>
    /// A framed field with a caption above the chosen value's text. Tapping it runs Command (which
    /// opens the choice); the cancel button, when ShowCancel and a value is chosen, clears
    /// SelectedValue.
    /// </summary>
    public class ComboBox : Frame, IUpdatable
    {
        public static readonly BindableProperty CaptionProperty = Bp.Create<ComboBox, string>(nameof(Caption));
        public static readonly BindableProperty TextProperty = Bp.Create<ComboBox, string>(nameof(Text));
        public static readonly BindableProperty TextColorProperty = Bp.Create<ComboBox, Color>(nameof(TextColor), Color.Default);
        public static readonly BindableProperty SelectedValueProperty = Bp.Create<ComboBox, object>(nameof(SelectedValue), null, BindingMode.TwoWay);
        public static readonly BindableProperty CommandProperty = Bp.Create<ComboBox, ICommand>(nameof(Command));
        public static readonly BindableProperty ShowCancelProperty = Bp.Create<ComboBox, bool>(nameof(ShowCancel), false);

        readonly Label _caption = new Label { FontSize = 12 };
        readonly Label _text = new Label { FontSize = 16 };
        readonly Button _cancel = new Button { FontFamily = "Icons", Text = Fonts.Close, BackgroundColor = Color.Transparent, HorizontalOptions = LayoutOptions.End };

        public ComboBox()
        {
            Padding = new Thickness(8, 4);
            // Only SelectedValue is cleared. Text is a separate property and does not change here.
            _cancel.Clicked += (s, e) => SelectedValue = null;

            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) =>
            {
                // A disabled field ignores taps. The command gets a null parameter, and CanExecute
                // is checked with the same null.
                if (IsEnabled && Command?.CanExecute(null) == true)
                    Command.Execute(null);
            };
            GestureRecognizers.Add(tap);

            // The star column takes the remaining width and the auto column fits the cancel button
            // at the right end.
            var grid = new Grid { ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition { Width = GridLength.Auto } } };
            grid.Children.Add(new StackLayout { Spacing = 0, Children = { _caption, _text } }, 0, 0);
            grid.Children.Add(_cancel, 1, 0);
            Content = grid;
            // Pushes the defaults into the labels; the cancel button starts hidden because
            // SelectedValue starts null.
            Update(null);
        }

        public string Caption { get => (string)GetValue(CaptionProperty); set => SetValue(CaptionProperty, value); }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public object SelectedValue { get => GetValue(SelectedValueProperty); set => SetValue(SelectedValueProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public bool ShowCancel { get => (bool)GetValue(ShowCancelProperty); set => SetValue(ShowCancelProperty, value); }

        /// <summary>
        /// propertyName is ignored and every inner view is refreshed.
        /// </summary>
        public void Update(string propertyName)
        {
            _caption.Text = Caption;
            _text.Text = Text;
            _text.TextColor = TextColor;
            // Cancel shows only when ShowCancel is true and a value is chosen.
            _cancel.IsVisible = ShowCancel && SelectedValue != null;
        }
    }

    /// <summary>
    /// A framed pair of dates, From and To, edited into SelectedValue (a DateInterval); the cancel
    /// button, when ShowCancel, clears it.
    /// </summary>
    public class DateRangePicker : Frame, IUpdatable
    {
        public static readonly BindableProperty CaptionProperty = Bp.Create<DateRangePicker, string>(nameof(Caption));
        public static readonly BindableProperty SelectedValueProperty = Bp.Create<DateRangePicker, DateInterval>(nameof(SelectedValue), null, BindingMode.TwoWay);
        public static readonly BindableProperty ShowCancelProperty = Bp.Create<DateRangePicker, bool>(nameof(ShowCancel), false);

        readonly Label _caption = new Label { FontSize = 12 };
        readonly DatePicker _from = new DatePicker { Format = "dd.MM.yyyy" };
        readonly DatePicker _to = new DatePicker { Format = "dd.MM.yyyy" };
        readonly Button _cancel = new Button { FontFamily = "Icons", Text = Fonts.Close, BackgroundColor = Color.Transparent };
        /// <summary>
        /// True while Update writes into the pickers, so the DateSelected events those writes raise
        /// do not build a new interval in Pick.
        /// </summary>
        bool _updating;

        public DateRangePicker()
        {
            Padding = new Thickness(8, 4);
            // Picking From keeps the current To. With no interval yet, both ends take the picked
            // date: picking 5 Mar gives 5 Mar to 5 Mar.
            _from.DateSelected += (s, e) => Pick(e.NewDate, SelectedValue?.To ?? e.NewDate);
            // Picking To keeps the current From, or uses the picked date for both ends when
            // nothing is chosen.
            _to.DateSelected += (s, e) => Pick(SelectedValue?.From ?? e.NewDate, e.NewDate);
            _cancel.Clicked += (s, e) => SelectedValue = null;

            Content = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    _caption,
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { _from, new Label { Text = "-", VerticalOptions = LayoutOptions.Center }, _to, _cancel } }
                }
            };
            Update(null);
        }

        public string Caption { get => (string)GetValue(CaptionProperty); set => SetValue(CaptionProperty, value); }
        public DateInterval SelectedValue { get => (DateInterval)GetValue(SelectedValueProperty); set => SetValue(SelectedValueProperty, value); }
        public bool ShowCancel { get => (bool)GetValue(ShowCancelProperty); set => SetValue(ShowCancelProperty, value); }

        void Pick(DateTime from, DateTime to)
        {
            if (_updating)
                return;

            // .Date drops the time of day from both ends.
            SelectedValue = new DateInterval { From = from.Date, To = to.Date };
        }

        public void Update(string propertyName)
        {
            _updating = true;
            _caption.Text = Caption;
            // With no interval, both pickers show today.
            _from.Date = SelectedValue?.From ?? DateTime.Today;
            _to.Date = SelectedValue?.To ?? DateTime.Today;
            _cancel.IsVisible = ShowCancel && SelectedValue != null;
            _updating = false;
        }
    }

    /// <summary>
    /// A date picker whose value may be empty: NullableDate follows the picked date, and Placeholder
    /// is shown while it is null.
    /// </summary>
    public class DatePickerEx : DatePicker
    {
        /// <summary>
        /// Each change calls Show, so the picker switches between a real date and the placeholder.
        /// </summary>
        public static readonly BindableProperty NullableDateProperty =
            BindableProperty.Create(nameof(NullableDate), typeof(DateTime?), typeof(DatePickerEx), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((DatePickerEx)b).Show());

        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(DatePickerEx), string.Empty,
                propertyChanged: (b, o, n) => ((DatePickerEx)b).Show());

        public DatePickerEx()
        {
            // A picked date sets NullableDate, whose change handler calls Show.
            DateSelected += (s, e) => NullableDate = e.NewDate;
            // At first NullableDate is null and Placeholder is empty, so Format becomes "''" and
            // the picker shows no text.
            Show();
        }

        public DateTime? NullableDate { get => (DateTime?)GetValue(NullableDateProperty); set => SetValue(NullableDateProperty, value); }
        public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }

        void Show()
        {
            if (NullableDate.HasValue)
            {
                Format = "dd.MM.yyyy";
                Date = NullableDate.Value;
            }
            else
            {
                // In a .NET custom format a quoted section is literal text, so the picker shows
                // the placeholder instead of a date. Apostrophes are removed because they would
                // end the quote early. For example, "Pick date" becomes "'Pick date'".
                Format = "'" + (Placeholder ?? string.Empty).Replace("'", "") + "'";
            }
        }
    }
}
