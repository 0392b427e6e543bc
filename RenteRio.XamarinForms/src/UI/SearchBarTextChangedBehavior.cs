using Xamarin.Forms;

namespace RenteRio.XamarinForms.UI.Behaviors
{
    /// <summary>
    /// Runs the search bar's SearchCommand with the new text on every text change, so the list
    /// follows the typing and clearing the text shows everything again.
    /// </summary>
    public class SearchBarTextChangedBehavior : Behavior<SearchBar>
    {
        protected override void OnAttachedTo(SearchBar bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(SearchBar bindable)
        {
            bindable.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(bindable);
        }

        static void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var searchBar = (SearchBar)sender;
            if (searchBar.SearchCommand?.CanExecute(e.NewTextValue) == true)
                searchBar.SearchCommand.Execute(e.NewTextValue);
        }
    }
}
