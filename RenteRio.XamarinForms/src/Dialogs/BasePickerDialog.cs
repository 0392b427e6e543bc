using System.Collections;
using Xamarin.Forms;

namespace RenteRio.XamarinForms
{
    /// <summary>
    /// A dialog that lists ItemsSource with ItemTemplate under a search bar. Typing calls OnSearch,
    /// which subclasses override to narrow ItemsSource. Buttons: OK (first), Add (second, when the
    /// dialog offers adding) and Renunță (third).
    /// </summary>
    public class BasePickerDialog : BaseMessageDialog
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(BasePickerDialog), null);

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(BasePickerDialog), null, BindingMode.TwoWay);

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(BasePickerDialog), null);

        public static readonly BindableProperty GroupHeaderTemplateProperty =
            BindableProperty.Create(nameof(GroupHeaderTemplate), typeof(DataTemplate), typeof(BasePickerDialog), null);

        public static readonly BindableProperty IsGroupedProperty =
            BindableProperty.Create(nameof(IsGrouped), typeof(bool), typeof(BasePickerDialog), false);

        public static readonly BindableProperty HasSearchBarProperty =
            BindableProperty.Create(nameof(HasSearchBar), typeof(bool), typeof(BasePickerDialog), true);

        public static readonly BindableProperty SearchTextProperty =
            BindableProperty.Create(nameof(SearchText), typeof(string), typeof(BasePickerDialog), string.Empty, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((BasePickerDialog)b).OnSearch((string)n ?? string.Empty));

        readonly SearchBar _searchBar = new SearchBar { Placeholder = "Căutare" };
        readonly bool _isBoard;

        /// <param name="icon">A glyph of the "Icons" font (Fonts).</param>
        public BasePickerDialog(string icon, string title, bool isBoard = false, bool isBracode = false)
            : this(icon, title, "Bine", isBoard, isBracode)
        {
        }

        /// <param name="useXF">Drawn with Xamarin.Forms rather than as the platform's own picker;
        /// this library draws every picker with Xamarin.Forms.</param>
        /// <param name="needPortrait">Shown in portrait only; the screen keeps the orientation the
        /// device gives it.</param>
        public BasePickerDialog(DialogIcon Icon, string Title, bool useXF = true, bool needPortrait = false)
            : this(Icon, Title, "Bine", false, false)
        {
        }

        /// <param name="isBoard">Focuses the search bar when the dialog appears, so the keyboard opens.</param>
        /// <param name="isBracode">Offers the Add button (DialogButtonType.Add) beside OK and Renunță.</param>
        public BasePickerDialog(DialogIcon icon, string title, string okButtonText, bool isBoard, bool isBracode)
            : base(icon, title, isBracode
                ? new DialogButton[] { (DialogButtonType.OK, okButtonText), (DialogButtonType.Add, "Adaugă"), (DialogButtonType.Cancel, "Renunță") }
                : new DialogButton[] { (DialogButtonType.OK, okButtonText), (DialogButtonType.Cancel, "Renunță") })
        {
            _isBoard = isBoard;
            CanGoBack = true;

            _searchBar.SetBinding(SearchBar.TextProperty, new Binding(nameof(SearchText), source: this));
            _searchBar.SetBinding(IsVisibleProperty, new Binding(nameof(HasSearchBar), source: this));

            var list = new CollectionView { SelectionMode = SelectionMode.Single, HeightRequest = 400 };
            list.SetBinding(ItemsView.ItemsSourceProperty, new Binding(nameof(ItemsSource), source: this));
            list.SetBinding(ItemsView.ItemTemplateProperty, new Binding(nameof(ItemTemplate), source: this));
            list.SetBinding(SelectableItemsView.SelectedItemProperty, new Binding(nameof(SelectedItem), BindingMode.TwoWay, source: this));
            list.SetBinding(GroupableItemsView.IsGroupedProperty, new Binding(nameof(IsGrouped), source: this));
            list.SetBinding(GroupableItemsView.GroupHeaderTemplateProperty, new Binding(nameof(GroupHeaderTemplate), source: this));

            Content = new StackLayout { Children = { _searchBar, list } };
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public DataTemplate GroupHeaderTemplate
        {
            get { return (DataTemplate)GetValue(GroupHeaderTemplateProperty); }
            set { SetValue(GroupHeaderTemplateProperty, value); }
        }

        public bool IsGrouped
        {
            get { return (bool)GetValue(IsGroupedProperty); }
            set { SetValue(IsGroupedProperty, value); }
        }

        public bool HasSearchBar
        {
            get { return (bool)GetValue(HasSearchBarProperty); }
            set { SetValue(HasSearchBarProperty, value); }
        }

        /// <summary>
        /// The search bar's text; each change calls OnSearch.
        /// </summary>
        public string SearchText
        {
            get { return (string)GetValue(SearchTextProperty); }
            set { SetValue(SearchTextProperty, value); }
        }

        /// <summary>
        /// An item the dialog created (through Add) instead of picking one from the list.
        /// </summary>
        public object NewItem { get; set; }

        /// <summary>
        /// Called with the search text as the user types; subclasses set ItemsSource to the matches.
        /// </summary>
        public virtual void OnSearch(string text)
        {
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (_isBoard && HasSearchBar)
                _searchBar.Focus();
        }
    }
}
