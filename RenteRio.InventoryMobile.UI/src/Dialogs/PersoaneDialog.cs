/*
 * Picks a person from a list. OnSearch filters the list by full name, and the starting selection
 * is found by code.
 */
using System.Collections.Generic;
using System.Linq;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    /// <summary>
    /// Picks a person (agent, delegate) from a list, searchable by name; the person with the given
    /// code starts selected.
    /// </summary>
    public class PersoaneDialog : BasePickerDialog
    {
        private readonly List<WMPersoana> _source;

        public PersoaneDialog(IEnumerable<WMPersoana> itemsSource, int? cod) : base(DialogIcon.List, "Selectați persoana")
        {
            // A null source becomes an empty list, so search and selection still work.
            _source = itemsSource?.ToList() ?? new List<WMPersoana>();
            ItemTemplate = new DataTemplate(() =>
            {
                var label = new Label { FontSize = 15, Margin = new Thickness(12, 8), TextColor = Color.Black };
                // Each row shows Nume, then a space, then Prenume.
                label.SetBinding(Label.TextProperty, new MultiBinding
                {
                    StringFormat = "{0} {1}",
                    Bindings = { new Binding(nameof(WMPersoana.Nume)), new Binding(nameof(WMPersoana.Prenume)) }
                });
                return label;
            });
            OnSearch("");
            // When no person has that code, nothing starts selected.
            SelectedItem = _source.FirstOrDefault(x => x.Cod == cod);
        }

        public override void OnSearch(string text)
        {
            // Matches anywhere in "Nume Prenume" and ignores case, so text that spans the end of
            // Nume and the start of Prenume still matches. Blank text shows everyone.
            ItemsSource = string.IsNullOrWhiteSpace(text)
                ? _source
                : _source.Where(x => $"{x.Nume} {x.Prenume}".ToUpper().Contains(text.ToUpper()));
        }
    }
}
