/*
 * Shows a dialog describing one inventory, with its article administration name taken from the
 * shared data source by the inventory's key and the current sync record count with any error
 * message; the button closes it.
 */
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.XamarinForms;

using System;
using RenteRio.InventoryMobile.Core.Contracts.Inventar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InfoInventoryDialog : BaseDialog
    {
        public static readonly BindableProperty InventoryProperty =
            BindableProperty.Create("Inventory", typeof(Inventory), typeof(Inventory), default(Inventory), BindingMode.OneWay);

        public Inventory Inventory
        {
            get => (Inventory)GetValue(InventoryProperty);
            set => SetValue(InventoryProperty, value);
        }

        public InfoInventoryDialog(Inventory inventory)
        {
            InitializeComponent();
            Inventory = inventory;

            // The key check avoids a missing-key exception; when the key is absent, am stays null
            // and the label shows only its prefix.
            var am = DataSource.Instance.ArticleAdministrations.ContainsKey(inventory.FKeyArticlesAdministrations)
                        ? DataSource.Instance.ArticleAdministrations[inventory.FKeyArticlesAdministrations]
                        : null;

            lbArticleAdministration.Text = $"Gestiune: {am?.Denumire}";

            // Read once at construction, so later sync progress does not update this text.
            lbInfoSync.Text = $"{DataSource.Instance.CurrentItemSyncStatus.Records} records to sync {DataSource.Instance.CurrentItemSyncStatus.ErrorMessage}";
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            Close(false);
        }
    }
}
