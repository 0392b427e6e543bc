// Stand-in for Xamarin.CommunityToolkit.UI.Views: Expander (a header, and content shown only while
// expanded; tapping the header toggles it) and TabView/TabViewItem (a strip of tab buttons and the
// selected item's content). Nothing animates: AnimationLength is kept but the change is at once.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    public class Expander : StackLayout
    {
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(View), typeof(Expander), propertyChanged: (b, o, n) => ((Expander)b).OnHeaderChanged((View)o, (View)n));

        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(Expander), propertyChanged: (b, o, n) => ((Expander)b).contentHolder.Content = (View)n);

        public static readonly BindableProperty IsExpandedProperty =
            BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false, BindingMode.TwoWay,
                                    propertyChanged: (b, o, n) => ((Expander)b).contentHolder.IsVisible = (bool)n);

        public static readonly BindableProperty AnimationLengthProperty =
            BindableProperty.Create(nameof(AnimationLength), typeof(uint), typeof(Expander), 250u);

        readonly ContentView contentHolder = new ContentView { IsVisible = false };
        readonly TapGestureRecognizer headerTap = new TapGestureRecognizer();

        public Expander()
        {
            Spacing = 0;
            headerTap.Tapped += (s, e) => IsExpanded = !IsExpanded;
            Children.Add(contentHolder);
        }

        public View Header
        {
            get => (View)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        public uint AnimationLength
        {
            get => (uint)GetValue(AnimationLengthProperty);
            set => SetValue(AnimationLengthProperty, value);
        }

        void OnHeaderChanged(View oldHeader, View newHeader)
        {
            if (oldHeader != null)
            {
                oldHeader.GestureRecognizers.Remove(headerTap);
                Children.Remove(oldHeader);
            }
            if (newHeader != null)
            {
                newHeader.GestureRecognizers.Add(headerTap);
                Children.Insert(0, newHeader);
            }
        }
    }

    public class TabViewItem : ContentView
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(TabViewItem), string.Empty);

        public static readonly BindableProperty TextColorSelectedProperty =
            BindableProperty.Create(nameof(TextColorSelected), typeof(Color), typeof(TabViewItem), Color.Default);

        public static readonly BindableProperty FontAttributesSelectedProperty =
            BindableProperty.Create(nameof(FontAttributesSelected), typeof(FontAttributes), typeof(TabViewItem), FontAttributes.None);

        public static readonly BindableProperty IsSelectedProperty =
            BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(TabViewItem), false, propertyChanged: (b, o, n) => ((TabViewItem)b).IsVisible = (bool)n);

        public TabViewItem()
        {
            IsVisible = false;
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Color TextColorSelected
        {
            get => (Color)GetValue(TextColorSelectedProperty);
            set => SetValue(TextColorSelectedProperty, value);
        }

        public FontAttributes FontAttributesSelected
        {
            get => (FontAttributes)GetValue(FontAttributesSelectedProperty);
            set => SetValue(FontAttributesSelectedProperty, value);
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }
    }

    public class TabView : ContentView
    {
        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(TabView), 0, BindingMode.TwoWay,
                                    propertyChanged: (b, o, n) => ((TabView)b).UpdateSelection());

        /// <summary>
        /// IsSwipeEnabled is only stored, and nothing in this stub reads it or handles a swipe. The
        /// toolkit's TabView lets the user swipe between tab items while this is true, and changing
        /// the tab by swiping also changes SelectedIndex. Here SelectedIndex changes only when a
        /// strip button is clicked or the property is set.
        /// </summary>
        public static readonly BindableProperty IsSwipeEnabledProperty =
            BindableProperty.Create(nameof(IsSwipeEnabled), typeof(bool), typeof(TabView), true);

        readonly StackLayout strip = new StackLayout { Orientation = StackOrientation.Horizontal };
        readonly Grid items = new Grid();

        public TabView()
        {
            TabItems.CollectionChanged += OnTabItemsChanged;
            var grid = new Grid { RowDefinitions = { new RowDefinition { Height = GridLength.Auto }, new RowDefinition { Height = GridLength.Star } } };
            Grid.SetRow(items, 1);
            grid.Children.Add(strip);
            grid.Children.Add(items);
            Content = grid;
        }

        public ObservableCollection<TabViewItem> TabItems { get; } = new ObservableCollection<TabViewItem>();

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public bool IsSwipeEnabled
        {
            get => (bool)GetValue(IsSwipeEnabledProperty);
            set => SetValue(IsSwipeEnabledProperty, value);
        }

        void OnTabItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            strip.Children.Clear();
            items.Children.Clear();
            foreach (var item in TabItems)
            {
                var tab = new Button();
                tab.SetBinding(Button.TextProperty, new Binding(nameof(TabViewItem.Text), source: item));
                tab.Clicked += (s, a) => SelectedIndex = TabItems.IndexOf(item);
                strip.Children.Add(tab);
                items.Children.Add(item);
            }
            UpdateSelection();
        }

        void UpdateSelection()
        {
            for (int i = 0; i < TabItems.Count; i++)
            {
                var selected = i == SelectedIndex;
                TabItems[i].IsSelected = selected;
                var tab = (Button)strip.Children[i];
                tab.TextColor = selected ? TabItems[i].TextColorSelected : Color.Default;
                tab.FontAttributes = selected ? TabItems[i].FontAttributesSelected : FontAttributes.None;
            }
        }
    }
}
