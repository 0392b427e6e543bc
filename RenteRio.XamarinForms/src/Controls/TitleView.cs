/*
 * A page header: a grid with auto-width icon button columns around a star column that holds the
 * title and subtitle. Each button raises its event and then runs its command with a null
 * parameter. The bindable values are copied onto the inner views in Update, which the constructor
 * calls once to apply the defaults.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace RenteRio.XamarinForms
{
    /// <summary>
    /// A page header: an icon button on the left, the title with a subtitle under it, an icon button
    /// on the right. Each button raises its Clicked event and runs its command.
    /// </summary>
    public class TitleView : ContentView, IUpdatable
    {
        public static readonly BindableProperty TitleProperty = Bp.Create<TitleView, string>(nameof(Title));
        public static readonly BindableProperty SubTitleProperty = Bp.Create<TitleView, string>(nameof(SubTitle));
        public static readonly BindableProperty TitleColorProperty = Bp.Create<TitleView, Color>(nameof(TitleColor), Color.Default);
        public static readonly BindableProperty SubTitleColorProperty = Bp.Create<TitleView, Color>(nameof(SubTitleColor), Color.Default);
        public static readonly BindableProperty TitleFontSizeProperty = Bp.Create<TitleView, double>(nameof(TitleFontSize), 18d);
        public static readonly BindableProperty SubTitleFontSizeProperty = Bp.Create<TitleView, double>(nameof(SubTitleFontSize), 12d);
        public static readonly BindableProperty TitleBackgroundColorProperty = Bp.Create<TitleView, Color>(nameof(TitleBackgroundColor), Color.Default);
        /// <summary>
        /// The left button is hidden by default; LeftIcon defaults to the Fonts.Burger glyph.
        /// </summary>
        public static readonly BindableProperty LeftButtonIsVisibleProperty = Bp.Create<TitleView, bool>(nameof(LeftButtonIsVisible), false);
        public static readonly BindableProperty LeftIconProperty = Bp.Create<TitleView, string>(nameof(LeftIcon), Fonts.Burger);
        public static readonly BindableProperty LeftIconColorProperty = Bp.Create<TitleView, Color>(nameof(LeftIconColor), Color.Default);
        public static readonly BindableProperty LeftButtonCommandProperty = Bp.Create<TitleView, ICommand>(nameof(LeftButtonCommand));
        /// <summary>
        /// Visible by default, but RightIcon has no default, so Update keeps the button hidden
        /// until an icon is set.
        /// </summary>
        public static readonly BindableProperty RightButtonIsVisibleProperty = Bp.Create<TitleView, bool>(nameof(RightButtonIsVisible), true);
        public static readonly BindableProperty RightIconProperty = Bp.Create<TitleView, string>(nameof(RightIcon));
        public static readonly BindableProperty RightIconColorProperty = Bp.Create<TitleView, Color>(nameof(RightIconColor), Color.Default);
        public static readonly BindableProperty RightIconFontSizeProperty = Bp.Create<TitleView, double>(nameof(RightIconFontSize), 24d);
        public static readonly BindableProperty RightButtonCommandProperty = Bp.Create<TitleView, ICommand>(nameof(RightButtonCommand));

        /// <summary>
        /// The left icon size is fixed at 24 here. The right button's size comes from
        /// RightIconFontSize in Update.
        /// </summary>
        readonly Button _left = new Button { FontFamily = "Icons", FontSize = 24, BackgroundColor = Color.Transparent };
        readonly Button _right = new Button { FontFamily = "Icons", BackgroundColor = Color.Transparent };
        readonly Label _title = new Label { FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.Center };
        readonly Label _subTitle = new Label { VerticalOptions = LayoutOptions.Center };
        readonly Grid _grid;

        public event EventHandler LeftButtonClicked;
        public event EventHandler RightButtonClicked;

        public TitleView()
        {
            _left.Clicked += (s, e) =>
            {
                // The sender is the TitleView, not the inner button, and the button's click
                // arguments are passed on. The event fires before the command.
                LeftButtonClicked?.Invoke(this, e);
                // The command runs only if CanExecute(null) is true, and gets no parameter.
                if (LeftButtonCommand?.CanExecute(null) == true) LeftButtonCommand.Execute(null);
            };
            // Same order as the left button: the event first, then the command with null.
            _right.Clicked += (s, e) =>
            {
                RightButtonClicked?.Invoke(this, e);
                if (RightButtonCommand?.CanExecute(null) == true) RightButtonCommand.Execute(null);
            };

            _grid = new Grid
            {
                Padding = new Thickness(4),
                ColumnDefinitions = { new ColumnDefinition { Width = GridLength.Auto }, new ColumnDefinition(), new ColumnDefinition { Width = GridLength.Auto } }
            };
            _grid.Children.Add(_left, 0, 0);
            // Title and subtitle are stacked with no spacing and centred vertically in the middle
            // column.
            _grid.Children.Add(new StackLayout { Spacing = 0, VerticalOptions = LayoutOptions.Center, Children = { _title, _subTitle } }, 1, 0);
            _grid.Children.Add(_right, 2, 0);
            Content = _grid;
            // With the defaults, the left button is hidden, the right button is hidden (no icon)
            // and the subtitle is hidden (empty).
            Update(null);
        }

        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public string SubTitle { get => (string)GetValue(SubTitleProperty); set => SetValue(SubTitleProperty, value); }
        public Color TitleColor { get => (Color)GetValue(TitleColorProperty); set => SetValue(TitleColorProperty, value); }
        public Color SubTitleColor { get => (Color)GetValue(SubTitleColorProperty); set => SetValue(SubTitleColorProperty, value); }
        public double TitleFontSize { get => (double)GetValue(TitleFontSizeProperty); set => SetValue(TitleFontSizeProperty, value); }
        public double SubTitleFontSize { get => (double)GetValue(SubTitleFontSizeProperty); set => SetValue(SubTitleFontSizeProperty, value); }
        public Color TitleBackgroundColor { get => (Color)GetValue(TitleBackgroundColorProperty); set => SetValue(TitleBackgroundColorProperty, value); }
        public bool LeftButtonIsVisible { get => (bool)GetValue(LeftButtonIsVisibleProperty); set => SetValue(LeftButtonIsVisibleProperty, value); }
        public string LeftIcon { get => (string)GetValue(LeftIconProperty); set => SetValue(LeftIconProperty, value); }
        public Color LeftIconColor { get => (Color)GetValue(LeftIconColorProperty); set => SetValue(LeftIconColorProperty, value); }
        public ICommand LeftButtonCommand { get => (ICommand)GetValue(LeftButtonCommandProperty); set => SetValue(LeftButtonCommandProperty, value); }
        public bool RightButtonIsVisible { get => (bool)GetValue(RightButtonIsVisibleProperty); set => SetValue(RightButtonIsVisibleProperty, value); }
        public string RightIcon { get => (string)GetValue(RightIconProperty); set => SetValue(RightIconProperty, value); }
        public Color RightIconColor { get => (Color)GetValue(RightIconColorProperty); set => SetValue(RightIconColorProperty, value); }
        public double RightIconFontSize { get => (double)GetValue(RightIconFontSizeProperty); set => SetValue(RightIconFontSizeProperty, value); }
        public ICommand RightButtonCommand { get => (ICommand)GetValue(RightButtonCommandProperty); set => SetValue(RightButtonCommandProperty, value); }

        /// <summary>
        /// propertyName is ignored; every inner view property is rewritten each time.
        /// </summary>
        public void Update(string propertyName)
        {
            _title.Text = Title;
            _title.TextColor = TitleColor;
            _title.FontSize = TitleFontSize;
            _subTitle.Text = SubTitle;
            _subTitle.TextColor = SubTitleColor;
            _subTitle.FontSize = SubTitleFontSize;
            // An empty subtitle is hidden so the title stands alone in the middle.
            _subTitle.IsVisible = !string.IsNullOrEmpty(SubTitle);
            // The color goes on the grid, so it also fills the 4-unit padding around the content.
            _grid.BackgroundColor = TitleBackgroundColor;
            _left.IsVisible = LeftButtonIsVisible;
            _left.Text = LeftIcon;
            _left.TextColor = LeftIconColor;
            // Both conditions are needed: RightButtonIsVisible alone does not show a button that
            // has no icon text.
            _right.IsVisible = RightButtonIsVisible && !string.IsNullOrEmpty(RightIcon);
            _right.Text = RightIcon;
            _right.TextColor = RightIconColor;
            // Only the right button's font size is bindable.
            _right.FontSize = RightIconFontSize;
        }
    }
}
