/*
 * Edits one order item in a dialog with Save and Cancel buttons, reading its data from an
 * OrderItemViewModel set as BindingContext. Entry moves from the quantity field to the
 * accepted-quantity field, and completing the second field acts as Save. On Save, closing waits
 * for the view model's Save and stops if it reports false.
 */
using RenteRio.InventoryMobile.Core.Contracts.Orders;
using RenteRio.XamarinForms;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Orders
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderItemView : BaseMessageDialog
    {
        /// <summary>
        /// Item and the Save path both rely on BindingContext being an OrderItemViewModel.
        /// </summary>
        OrderItemViewModel vm => BindingContext as OrderItemViewModel;

        public OrderItem Item => vm.Item;

        public OrderItemView() : base(DialogIcon.Editing, 
                new DialogButton[] { (DialogButtonType.Save, "Salvează"), (DialogButtonType.Cancel, "Renunță")})
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            txtCantitate.Focus();
        }

        protected override async Task<bool> OnClosing(DialogButtonType result)
        {
            if(result == DialogButtonType.Save)
            {
                // A failed save returns false without reaching base.OnClosing.
                if(!await vm.Save())
                {
                    return false;
                }
            }
            return await base.OnClosing(result);
        }

        private void txtCantitate_Completed(object sender, EventArgs e)
        {
            // Prefills the accepted quantity with the entered quantity, so typing 5 and pressing
            // Enter puts 5 in both fields.
            txtCantitateAcceptata.Text = txtCantitate.Text;
            txtCantitateAcceptata.Focus();
        }

        private void txtCantitateAcceptata_Completed(object sender, EventArgs e)
        {
            SetResult(DialogButtonType.Save);
        }

        private void txtCantitate_Focused(object sender, FocusEventArgs e)
        {
            // Selecting the whole text lets new typing replace the value.
            txtCantitate.CursorPosition = 0;
            txtCantitate.SelectionLength = txtCantitate.Text.Length;
        }

        private void txtCantitateAcceptata_Focused(object sender, FocusEventArgs e)
        {
            txtCantitateAcceptata.CursorPosition = 0;
            txtCantitateAcceptata.SelectionLength = txtCantitateAcceptata.Text.Length;
        }

        protected override void OnDisappearing()
        {
            // Both entries give up focus before the base class handles disappearing.
            txtCantitate?.Unfocus();
            txtCantitateAcceptata?.Unfocus();
            base.OnDisappearing();
        }
    }
}
