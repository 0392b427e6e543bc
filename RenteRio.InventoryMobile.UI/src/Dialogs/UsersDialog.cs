/*
 * Picks a user from a list that shows each UserID. The full list is loaded at construction, and
 * OnSearch filters it.
 */
using System.Collections.Generic;
using System.Linq;
using RenteRio.WinMENTOR.API.Models.Security;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    /// <summary>
    /// Picks a user from a list, searchable by user name.
    /// </summary>
    public class UsersDialog : BasePickerDialog
    {
        private readonly List<User> _source;

        public UsersDialog(IEnumerable<User> itemsSource, string title) : base(DialogIcon.List, title)
        {
            // A null source becomes an empty list.
            _source = itemsSource?.ToList() ?? new List<User>();
            ItemTemplate = new DataTemplate(() =>
            {
                var label = new Label { FontSize = 15, Margin = new Thickness(12, 8), TextColor = Color.Black };
                label.SetBinding(Label.TextProperty, nameof(User.UserID));
                return label;
            });
            OnSearch("");
        }

        public override void OnSearch(string text)
        {
            // Matches anywhere in UserID and ignores case. A null UserID is read as empty, so it
            // never matches non-blank text. Blank text shows all users.
            ItemsSource = string.IsNullOrWhiteSpace(text)
                ? _source
                : _source.Where(x => (x.UserID ?? string.Empty).ToUpper().Contains(text.ToUpper()));
        }
    }
}
