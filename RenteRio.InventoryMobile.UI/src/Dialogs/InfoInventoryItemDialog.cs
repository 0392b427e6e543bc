using RenteRio.InventoryMobile.Core.Contracts.Inventar;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    /// <summary>
    /// Shows a scanned inventory line and lets the user change its note. Closes with Save when the
    /// note is to be kept; Note then holds the new text.
    /// </summary>
    public class InfoInventoryItemDialog : BaseMessageDialog
    {
        private readonly Editor _note;

        public InfoInventoryItemDialog(InventoryItem item) : base(DialogIcon.Info, (DialogButtonType.Save, "Salvează"), (DialogButtonType.Cancel, "Renunță"))
        {
            Title = item.ArticleName;
            CanGoBack = true;
            _note = new Editor { Text = item.Note, AutoSize = EditorAutoSizeOption.TextChanges, Placeholder = "Observații" };

            Content = new StackLayout
            {
                Padding = new Thickness(10, 0),
                Children =
                {
                    new Label { Text = $"Cod: {item.BarCode}" },
                    new Label { Text = $"Cantitate: {item.Quantity:0.00}" },
                    new Label { Text = $"Gestiune: {item.ArticlesAdministrationName}" },
                    new Label { Text = $"Tip contabil: {item.AccountingTypeName}" },
                    new Label { Text = $"Ultima scanare: {item.LastScan:dd.MM.yyyy HH:mm}" },
                    _note
                }
            };
        }

        public string Note => _note.Text;
    }
}
