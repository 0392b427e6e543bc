/*
 * A picker dialog that lists the active stock locations (gestiuni), narrows them by name as the
 * user searches, and can preselect one by its code.
 */
using RenteRio.XamarinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GestiuniDialog : BasePickerDialog
    {
        List<WinMENTOR.Sdk.Entities.Firma.WMGestiune> Source { get; set; }
        public GestiuniDialog(List<WinMENTOR.Sdk.Entities.Firma.WMGestiune> itemsSource, int? id = null, string title = "Selectați Gestiunea") : base(DialogIcon.Boxes, title)
        {
            InitializeComponent();

            // Inactive entries are dropped once here, so searching and preselection only ever see
            // active ones.
            Source = itemsSource.Where(x => x.Inactiv == false).ToList();
            OnSearch("");
            // An id that is null or matches no active Cod leaves nothing selected.
            SelectedItem = Source.Where(x=>x.Cod==id).FirstOrDefault();
        }

        public override void OnSearch(string text)
        {
            // Blank text restores the full list; otherwise, uppercasing both sides makes the name
            // match case-insensitive.
            if (string.IsNullOrWhiteSpace(text))
                ItemsSource = Source;
            else
                ItemsSource = Source.Where(x => x.Denumire.ToUpper().Contains(text.ToUpper()));
        }
    }
}
