/*
 * Edits one order line in a dialog. The constructor fills read-only labels from the article
 * (codes, ordered quantity, stock, price, discount) and the editable fields from the item. When
 * the result is Ok, OnClosing parses the two quantity fields and the date back into Item and
 * validates them before calling the base class; any other result goes straight to the base.
 * Pressing Enter in the first quantity field copies its value into the accepted field and moves
 * there, and pressing Enter in that field submits with Ok.
 */
using RenteRio.InventoryMobile.Core.Contracts.Orders;
using RenteRio.XamarinForms;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderItemPage : BaseMessageDialog
    {
        /// <summary>
        /// Kept after construction because OnClosing needs the service flag and current stock.
        /// </summary>
        private OrderArticle article;
        /// <summary>
        /// This is the same object passed to the constructor. OnClosing writes the parsed values
        /// into it before validating, so a rejected close still leaves those values on the item.
        /// </summary>
        public OrderItem Item { get; private set; }

        public OrderItemPage(OrderItem orderItem,OrderArticle article)
            :base(DialogIcon.Input,(DialogButtonType.Ok, "Salvează"), (DialogButtonType.Cancel, "Renunță"))
        {
            InitializeComponent();
            CanGoBack = true;
            this.article = article;
            Item = orderItem;
            Title = Item.ArticleName;

            lbCodIntern.Text = "Cod Intern: " + article.CodIntern;
            lbCodExtern.Text = "Cod Extern: " + article.CodExtern;

            lbComandat.Text = article.CantitateComandata.ToString("0.00");
            // Service articles hide every stock-related label, matching the stock check that
            // OnClosing skips for them.
            lbComandat.IsVisible = !article.Articol.TipArticolServiciu;

            lbStocWM.Text = article.StocWM.ToString("0.00");
            lbStocWM.IsVisible = !article.Articol.TipArticolServiciu;

            lbStoc.Text = article.StocCurent.ToString("0.00");
            lbStoc.IsVisible = !article.Articol.TipArticolServiciu;

            delimitatorStoc.IsVisible = !article.Articol.TipArticolServiciu;

            lbUM.Text = article.Articol.UM;
            lbPret.Text = article.PretVanzare.ToString("0.00");
            // The switch has no real pattern, only guards. For example, Discount 10 with no
            // DiscountName shows "10 % (-)", and a zero or negative discount shows " - ".
            lbDiscount.Text = "1"  switch
            {
                _ when article.Discount > 0 => $"{article.Discount} % ({article.DiscountName ?? "-"})",
                _ => " - "
            };
            lbPretFinal.Text = Item.Price.ToString("0.00");
            txtCantitate.Text = Item.QuantityOrdered.ToString("0.00");
            // The totals use default decimal formatting rather than the "0.00" used by the other
            // fields.
            lbTotal.Text = $"Total: {Item.QuantityOrdered * Item.Price} Lei";
            txtCantitateAcceptata.Text = Item.QuantityAccepted.ToString("0.00");
            lbTotalAccepted.Text = $"Total acceptat: {Item.QuantityAccepted * Item.Price} Lei";
            // An item with no delivery date starts on today's date.
            dtTermen.Date = Item.DeliveryTime ?? DateTime.Now.Date;
        }

        protected override async Task<bool> OnClosing(DialogButtonType result)
        {
            if(result == DialogButtonType.Ok)
            {
                // Text that does not parse becomes 0, which the check below then rejects.
                Item.QuantityOrdered = decimal.TryParse(txtCantitate.Text, out var quantityOrdered) ? quantityOrdered : 0;
                Item.QuantityAccepted = decimal.TryParse(txtCantitateAcceptata.Text, out var quantityAccepted) ? quantityAccepted : 0;
                Item.DeliveryTime = dtTermen.Date;

                if(Item.QuantityOrdered <= 0)
                {
                    await InformationDialog.Show(Navigation, "Atenție", "Introduceți o cantitate", "Bine");
                    return false;
                }

                // The accepted quantity must be above zero and no more than the ordered quantity.
                // For example, ordered 5 and accepted 6 is rejected.
                if(Item.QuantityAccepted <= 0 || Item.QuantityAccepted > Item.QuantityOrdered)
                {
                    await InformationDialog.Show(Navigation, "Atenție", "Cantitatea acceptată nu este validă", "Bine");
                    return false;
                }

                // Service articles skip the stock check. For stocked items, an order above current
                // stock asks for confirmation, and only the "Da" button (Action1) lets the dialog
                // close with the entered values.
                if (!article.Articol.TipArticolServiciu)
                    if (Item.QuantityOrdered > (decimal)article.StocCurent)
                        if (await QuestionDialog.Show(Navigation, "Atenție", "Cantitatea introdusa este mai mare decât stocul disponibil\nContinui?", false, "Da", "Nu", "Renunță") != DialogButtonType.Action1)
                            return false;

                // The totals are refreshed only after every check has passed.
                lbTotal.Text = $"Total: {Item.QuantityOrdered * Item.Price} Lei";
                lbTotalAccepted.Text = $"Total acceptat: {Item.QuantityAccepted * Item.Price} Lei";
            }

            return await base.OnClosing(result);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Focusing here fires the Focused handler, so the whole value starts out selected.
            txtCantitate.Focus();
        }

        private void txtCantitate_Completed(object sender, EventArgs e)
        {
            // The accepted quantity defaults to the full ordered quantity, and the user can still
            // lower it.
            txtCantitateAcceptata.Text = txtCantitate.Text;
            txtCantitateAcceptata.Focus();
        }

        private void txtCantitateAcceptata_Completed(object sender, EventArgs e)
        {
            // Enter on the last field acts like the Ok button.
            SetResult(DialogButtonType.Ok);
        }
        private void txtCantitate_Focused(object sender, FocusEventArgs e)
        {
            txtCantitate.CursorPosition = 0;
            // Selecting the whole text lets typing replace the value instead of appending to it.
            txtCantitate.SelectionLength = txtCantitate.Text.Length;
        }

        private void txtCantitateAcceptata_Focused(object sender, FocusEventArgs e)
        {
            txtCantitateAcceptata.CursorPosition = 0;
            txtCantitateAcceptata.SelectionLength = txtCantitateAcceptata.Text.Length;
        }

        protected override void OnDisappearing()
        {
            // The null-conditional calls guard against entries that are not set when the page
            // disappears.
            txtCantitate?.Unfocus();
            txtCantitateAcceptata?.Unfocus();
            base.OnDisappearing();
        }
    }
}
