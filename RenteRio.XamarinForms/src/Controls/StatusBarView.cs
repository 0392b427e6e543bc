/*
 * A bar of three labels placed left, centre and right in equal columns, each with its own text and
 * color and one shared font size. The values live in bindable properties. Update copies them onto
 * the labels, and the constructor calls it once so the labels start with the defaults.
 */
using Xamarin.Forms;

namespace RenteRio.XamarinForms
{
    /// <summary>
    /// A bar with a text on the left, a text in the middle and a text on the right, e.g. the record
    /// count under a list.
    /// </summary>
    public class StatusBarView : ContentView, IUpdatable
    {
        public static readonly BindableProperty LeftTextProperty = Bp.Create<StatusBarView, string>(nameof(LeftText));
        public static readonly BindableProperty RightTextProperty = Bp.Create<StatusBarView, string>(nameof(RightText));
        public static readonly BindableProperty CenterTextProperty = Bp.Create<StatusBarView, string>(nameof(CenterText));
        public static readonly BindableProperty LeftTextColorProperty = Bp.Create<StatusBarView, Color>(nameof(LeftTextColor), Color.Default);
        public static readonly BindableProperty RightTextColorProperty = Bp.Create<StatusBarView, Color>(nameof(RightTextColor), Color.Default);
        public static readonly BindableProperty CenterTextColorProperty = Bp.Create<StatusBarView, Color>(nameof(CenterTextColor), Color.Default);
        /// <summary>
        /// Defaults to 12. Update applies this one size to all three labels.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = Bp.Create<StatusBarView, double>(nameof(FontSize), 12d);

        readonly Label _left = new Label { HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.Center };
        readonly Label _center = new Label { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
        readonly Label _right = new Label { HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Center };

        public StatusBarView()
        {
            // Three star columns share the width equally, so each label gets a third whatever its
            // text length. Each label is aligned to the start, centre or end of its own column.
            var grid = new Grid { Padding = new Thickness(8, 2), ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition(), new ColumnDefinition() } };
            grid.Children.Add(_left, 0, 0);
            grid.Children.Add(_center, 1, 0);
            grid.Children.Add(_right, 2, 0);
            Content = grid;
            // Applies the defaults: empty texts, default colors and size 12.
            Update(null);
        }

        public string LeftText { get => (string)GetValue(LeftTextProperty); set => SetValue(LeftTextProperty, value); }
        public string RightText { get => (string)GetValue(RightTextProperty); set => SetValue(RightTextProperty, value); }
        public string CenterText { get => (string)GetValue(CenterTextProperty); set => SetValue(CenterTextProperty, value); }
        public Color LeftTextColor { get => (Color)GetValue(LeftTextColorProperty); set => SetValue(LeftTextColorProperty, value); }
        public Color RightTextColor { get => (Color)GetValue(RightTextColorProperty); set => SetValue(RightTextColorProperty, value); }
        public Color CenterTextColor { get => (Color)GetValue(CenterTextColorProperty); set => SetValue(CenterTextColorProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }

        /// <summary>
        /// propertyName is ignored; every label property is rewritten each time.
        /// </summary>
        public void Update(string propertyName)
        {
            _left.Text = LeftText;
            _center.Text = CenterText;
            _right.Text = RightText;
            _left.TextColor = LeftTextColor;
            _center.TextColor = CenterTextColor;
            _right.TextColor = RightTextColor;
            _left.FontSize = _center.FontSize = _right.FontSize = FontSize;
        }
    }
}
