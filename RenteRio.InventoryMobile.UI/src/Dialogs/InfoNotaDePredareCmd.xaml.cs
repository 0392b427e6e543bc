/*
 * Code-behind for a compiled XAML view that calls Close(false) when its button is clicked.
 */
using System;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InfoNotaDePredareCmd
    {
        public InfoNotaDePredareCmd()
        {
            // Builds the elements declared in XAML.
            InitializeComponent();
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            Close(false);
        }
    }
}
