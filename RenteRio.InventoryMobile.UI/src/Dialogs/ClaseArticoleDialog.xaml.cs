/*
 * Shows a searchable picker over a caller-supplied list of article classes and preselects the one
 * whose Denumire equals the given name. The constructor fills ItemsSource with the whole list
 * before setting the selection, and the OnSearch override narrows ItemsSource by name.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole.Clase;
using RenteRio.XamarinForms;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClaseArticoleDialog : BasePickerDialog
    {
        /// <summary>
        /// The picked item, typed.
        /// </summary>
        public new WMClasaArticol SelectedItem { get => (WMClasaArticol)base.SelectedItem; set => base.SelectedItem = value; }

        List<WMClasaArticol> Source;

        public ClaseArticoleDialog(List<WMClasaArticol> itemsSource, string denClasa)
            : base(RenteRio.XamarinForms.DialogIcon.None,
                  "Selectați Clasa articol", false, false)
        {
            InitializeComponent();
            Source = itemsSource;
            OnSearch("");
            // Exact, case-sensitive name match; when nothing matches, FirstOrDefault yields null
            // and no item is preselected.
            SelectedItem = Source.Where(x => x.Denumire == denClasa).FirstOrDefault();
        }

        public override void OnSearch(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                ItemsSource = Source;
                return;
            }

            // Case-insensitive substring test, e.g. "mat" matches "Materiale"; the Where query is
            // deferred, so it runs each time ItemsSource is enumerated.
            ItemsSource = Source.Where(x => x.Denumire.ToUpper().Contains(text.ToUpper()));
        }
    }
}
