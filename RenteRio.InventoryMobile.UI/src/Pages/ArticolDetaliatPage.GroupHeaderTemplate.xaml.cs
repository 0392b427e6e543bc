/*
 * Builds, in code, the Xamarin.Forms view for one detailed article as a vertical stack of bound
 * controls. Every binding gives only a property path and no source, so each control shows values
 * from the BindingContext it ends up with wherever the view is placed. Most fields are one-way
 * labels. Stock, price and reserved values sit in rows followed by the unit-of-measure label. A
 * single numeric entry is bound two-way, so edits flow back to the item.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Mobitools.Services;
using RenteRio.WinMENTOR.API.Models;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages
{
    public partial class ArticolDetaliatPage : BaseContentPage
    {
        #region Layout

        /// <summary>
        /// Each call returns a new tree, and the order of the Add calls is the on-screen order from
        /// top to bottom.
        /// </summary>
        private View CreateArticolDetaliatLayout()
        {
            var layout = new StackLayout();

            layout.Children.Add(CreateBoundLabel(nameof(GroupedWMArticolDetaliat.Denumire)));
            layout.Children.Add(CreateBoundLabel(nameof(GroupedWMArticolDetaliat.CodIntern)));
            layout.Children.Add(CreateBoundLabel(nameof(GroupedWMArticolDetaliat.CodExtern)));

            // Disabled so the box only displays Serviciu and cannot be toggled by the user.
            var serviciu = new CheckBox { IsEnabled = false };
            serviciu.SetBinding(CheckBox.IsCheckedProperty, new Binding(nameof(GroupedWMArticolDetaliat.Serviciu), BindingMode.OneWay));
            layout.Children.Add(serviciu);

            layout.Children.Add(CreateQuantityRow(CreateBoundLabel(nameof(GroupedWMArticolDetaliat.Stoc))));
            layout.Children.Add(CreateQuantityRow(CreateBoundLabel(nameof(GroupedWMArticolDetaliat.PretTVA))));
            layout.Children.Add(CreateQuantityRow(CreateBoundLabel(nameof(GroupedWMArticolDetaliat.Rezervat))));

            // Two-way binding writes the typed text back to Emulare. Numeric only selects the
            // keyboard layout.
            var emulare = new Entry { Keyboard = Keyboard.Numeric };
            emulare.SetBinding(Entry.TextProperty, new Binding(nameof(GroupedWMArticolDetaliat.Emulare), BindingMode.TwoWay));
            layout.Children.Add(CreateQuantityRow(emulare));

            layout.Children.Add(CreateBoundLabel(nameof(GroupedWMArticolDetaliat.TVA)));
            layout.Children.Add(CreateBoundLabel(nameof(GroupedWMArticolDetaliat.TipContabil)));
            layout.Children.Add(CreateBoundLabel(nameof(GroupedWMArticolDetaliat.Gestiune)));
            layout.Children.Add(CreateBoundLabel(nameof(GroupedWMArticolDetaliat.DenumireClasaExt)));
            layout.Children.Add(CreateBoundLabel(nameof(GroupedWMArticolDetaliat.DenumireClasaStatisticaExt)));

            return layout;
        }

        /// <summary>
        /// No Source is set, so the path resolves against the label's BindingContext at runtime.
        /// </summary>
        private static Label CreateBoundLabel(string path)
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, new Binding(path, BindingMode.OneWay));
            return label;
        }

        /// <summary>
        /// The value comes first and the UM label second, so a stock of 5 reads as 5 followed by
        /// its unit.
        /// </summary>
        private static View CreateQuantityRow(View value)
        {
            var row = new StackLayout { Orientation = StackOrientation.Horizontal };
            row.Children.Add(value);
            row.Children.Add(CreateBoundLabel(nameof(GroupedWMArticolDetaliat.UM)));
            return row;
        }

        #endregion
    }
}
