/*
 * A list item that wraps a SwipeView in a clipping Frame. LeftChildren and RightChildren are
 * observable collections; any change to either rebuilds that side's panel and adds or removes the
 * single swipe item that holds it. OnPropertyChanged catches a new Content set by a subclass and
 * moves it into the swipe view, so the frame stays the real Content. A tap on the swipe view
 * raises Tapped and then runs TapCommand.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace RenteRio.XamarinForms
{
    /// <summary>
    /// A list item that swipes open to show LeftChildren or RightChildren (e.g. a delete button).
    /// The item's own content is what the subclass sets as Content. A tap raises Tapped and runs
    /// TapCommand with TapCommandParameter.
    /// </summary>
    public class SwipeableCollectionItemView : ContentView, IUpdatable
    {
        public static readonly BindableProperty CornerRadiusProperty = Bp.Create<SwipeableCollectionItemView, float>(nameof(CornerRadius), 0f);
        public static readonly BindableProperty LeftBackgroundColorProperty = Bp.Create<SwipeableCollectionItemView, Color>(nameof(LeftBackgroundColor), Color.Default);
        public static readonly BindableProperty RightBackgroundColorProperty = Bp.Create<SwipeableCollectionItemView, Color>(nameof(RightBackgroundColor), Color.Default);
        public static readonly BindableProperty SwipeViewBackgroundColorProperty = Bp.Create<SwipeableCollectionItemView, Color>(nameof(SwipeViewBackgroundColor), Color.Default);
        public static readonly BindableProperty TapCommandProperty = Bp.Create<SwipeableCollectionItemView, ICommand>(nameof(TapCommand));
        public static readonly BindableProperty TapCommandParameterProperty = Bp.Create<SwipeableCollectionItemView, object>(nameof(TapCommandParameter));

        readonly SwipeView _swipe = new SwipeView();
        /// <summary>
        /// Assigned in the constructor; it is null for any property change raised before that,
        /// which OnPropertyChanged checks.
        /// </summary>
        readonly Frame _frame;
        readonly StackLayout _left = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
        readonly StackLayout _right = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
        /// <summary>
        /// One SwipeItemView per side, created once and reused. Its content is that side's panel.
        /// </summary>
        readonly SwipeItemView _leftItem;
        readonly SwipeItemView _rightItem;

        public event EventHandler Tapped;

        public SwipeableCollectionItemView()
        {
            _leftItem = new SwipeItemView { Content = _left };
            _rightItem = new SwipeItemView { Content = _right };
            // Fill reruns on every change, so adding two views one at a time rebuilds the panel
            // twice.
            LeftChildren.CollectionChanged += (s, e) => Fill(_swipe, _left, LeftChildren, _swipe.LeftItems, _leftItem);
            RightChildren.CollectionChanged += (s, e) => Fill(_swipe, _right, RightChildren, _swipe.RightItems, _rightItem);

            // IsSwiping is true between SwipeStarted and SwipeEnded.
            _swipe.SwipeStarted += (s, e) => IsSwiping = true;
            _swipe.SwipeEnded += (s, e) => IsSwiping = false;

            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => Tap();
            _swipe.GestureRecognizers.Add(tap);

            // Clipping to bounds makes the swipe content follow the frame's CornerRadius.
            _frame = new Frame { Padding = 0, HasShadow = false, IsClippedToBounds = true, Content = _swipe };
            // Setting Content raises OnPropertyChanged, but Content is already the frame, so
            // nothing is moved.
            Content = _frame;
            Update(null);
        }

        public ObservableCollection<View> LeftChildren { get; } = new ObservableCollection<View>();
        public ObservableCollection<View> RightChildren { get; } = new ObservableCollection<View>();

        /// <summary>
        /// True while the user is swiping the item.
        /// </summary>
        public bool IsSwiping { get; private set; }

        public float CornerRadius { get => (float)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        public Color LeftBackgroundColor { get => (Color)GetValue(LeftBackgroundColorProperty); set => SetValue(LeftBackgroundColorProperty, value); }
        public Color RightBackgroundColor { get => (Color)GetValue(RightBackgroundColorProperty); set => SetValue(RightBackgroundColorProperty, value); }
        public Color SwipeViewBackgroundColor { get => (Color)GetValue(SwipeViewBackgroundColorProperty); set => SetValue(SwipeViewBackgroundColorProperty, value); }
        public ICommand TapCommand { get => (ICommand)GetValue(TapCommandProperty); set => SetValue(TapCommandProperty, value); }
        public object TapCommandParameter { get => GetValue(TapCommandParameterProperty); set => SetValue(TapCommandParameterProperty, value); }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Any other new Content is moved inside the swipe view. If a subclass sets Content to
            // a label, the frame becomes Content again and the label becomes the swipe content.
            if (propertyName == ContentProperty.PropertyName && _frame != null && Content != _frame)
            {
                var content = Content;
                // This assignment raises OnPropertyChanged again, and the check above stops there
                // because Content is now the frame.
                Content = _frame;
                _swipe.Content = content;
            }
        }

        public void CloseSwipePanel()
        {
            _swipe.Close();
        }

        void Tap()
        {
            // Tapped is raised before the command, and the command receives TapCommandParameter.
            Tapped?.Invoke(this, EventArgs.Empty);
            if (TapCommand?.CanExecute(TapCommandParameter) == true)
                TapCommand.Execute(TapCommandParameter);
        }

        /// <summary>
        /// The panel is cleared and refilled in collection order. The Contains guard adds the swipe
        /// item only once, when the first child appears, and the item is removed when the
        /// collection empties.
        /// </summary>
        static void Fill(SwipeView swipe, StackLayout panel, ObservableCollection<View> children, SwipeItems items, SwipeItemView item)
        {
            panel.Children.Clear();
            foreach (var child in children)
                panel.Children.Add(child);

            if (children.Count > 0 && !items.Contains(item))
            {
                items.Add(item);
                // The swipe view parents its items only when it gets its own parent; these come later.
                item.Parent = swipe;
            }
            else if (children.Count == 0)
                items.Remove(item);
        }

        /// <summary>
        /// propertyName is ignored and all four values are reapplied.
        /// </summary>
        public void Update(string propertyName)
        {
            _frame.CornerRadius = CornerRadius;
            _left.BackgroundColor = LeftBackgroundColor;
            _right.BackgroundColor = RightBackgroundColor;
            _swipe.BackgroundColor = SwipeViewBackgroundColor;
        }
    }
}
