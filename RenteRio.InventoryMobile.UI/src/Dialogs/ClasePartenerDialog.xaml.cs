/*
 * Applies the same picker pattern to partner classes: the constructor shows the whole list and
 * then preselects the entry whose Cod equals id, and OnSearch filters by text.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri.Clase;
using RenteRio.XamarinForms;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClasePartenerDialog : BasePickerDialog
    {
        List<WMClasaPartener> Source;

        public ClasePartenerDialog(List<WMClasaPartener> itemsSource, int? id)
            : base(RenteRio.XamarinForms.DialogIcon.None,
                  "Selectați clasa partener", false, false)
        {
            InitializeComponent();
            Source = itemsSource;
            OnSearch("");
            // If no Cod matches, FirstOrDefault returns null and nothing is preselected.
            SelectedItem = Source.Where(x => x.Cod == id).FirstOrDefault();
        }

        public override void OnSearch(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                ItemsSource = Source;
                return;
            }

            // Matches against each class's ToString() text rather than a single field, uppercasing
            // both sides so the search ignores case.
            ItemsSource = Source.Where(x => x.ToString().ToUpper().Contains(text.ToUpper()));
        }
    }
}
