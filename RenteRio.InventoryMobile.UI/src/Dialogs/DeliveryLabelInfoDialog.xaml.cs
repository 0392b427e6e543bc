/*
 * Code-behind for a XAML-compiled dialog that builds its layout when constructed and closes
 * through the base dialog when its button is clicked.
 */
using System;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryLabelInfoDialog : RenteRio.XamarinForms.BaseDialog
    {
        public DeliveryLabelInfoDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any button wired to this handler closes the dialog with the same false argument.
        /// </summary>
        private void Button_Clicked(object sender, EventArgs e)
        {
            Close(false);
        }
    }
}
