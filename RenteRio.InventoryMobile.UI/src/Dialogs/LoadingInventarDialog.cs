/*
 * Fetches one inventory by its id for the currently selected company and sub-unit, and exposes it
 * through the Inventory property. Before publishing, it fills in readable article, administration
 * and accounting-type names on each line from DataSource lookup dictionaries. Do returns a new
 * DoResult on every path, including failure, so callers tell success apart by checking whether
 * Inventory was set. Unlike the other loaders, exceptions here go to App.ExceptionHandler instead
 * of propagating out of Do.
 */
using System;
using System.Threading.Tasks;
using RenteRio.Essentials;
using RenteRio.InventoryMobile.Core;
using RenteRio.InventoryMobile.Core.Contracts.Inventar;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services.Requests.Inventories;
using RenteRio.Network.Models;
using RenteRio.XamarinForms;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    public class LoadingInventarDialog : BaseProgressDialog
    {
        /// <summary>
        /// Sent as the request's Cod.
        /// </summary>
        private int _idInventar;

        /// <summary>
        /// Assigned only after every line's names are filled in, so readers never see a
        /// half-prepared inventory.
        /// </summary>
        public Inventory Inventory { get; private set; }

        public LoadingInventarDialog(int idInventar) : base(Fonts.Download)
        {
            Title = "Inventar";
            _idInventar = idInventar;
            // Progress is turned off because there is a single request with no intermediate steps.
            ShowProgress = false;
            RetryButtonText = "Reîncearcă";
            AbortButtonText = "Renunță";
            CancelButtonText = "Renunță";
            ErrorTitleText = "Eroare descărcare date";
        }

        protected override async Task<DoResult> Do()
        {
            using (var executionTimeMeasurement = new ExecutionTimeMeasurement("Read Inventory"))
            {
                Text = "Citire date ...";

                try
                {
                    // Reset in the finally block, so it returns to false on success, on an error
                    // response and on an exception.
                    IsBusy = true;

                    // Uses the current company and sub-unit codes, so both must already be
                    // selected in DataSource.
                    var response = await MobileRestApi.Instance.GetInventory(new GetInventoryRequest() { 
                        CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                        CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                        Cod = _idInventar
                    });

                    // A failed response shows the error dialog and returns without setting
                    // Inventory, so the loop below only runs on a successful response.
                    if (!response.Success)
                    {
                        await ErrorDialog.Show(Navigation, "Eroare!", response.ErrorMessage, false, "Renunță", "Reîncearcă");
                        return new DoResult();
                    }

                    // Each name is copied only when its key is present and found in the matching
                    // dictionary; otherwise that name is left unchanged. For example, FKeyArticle
                    // 42 with Articles containing 42 sets ArticleName to Articles[42].Denumire.
                    foreach (var line in response.Inventory.Lines)
                    {
                        if (line.FKeyArticle.HasValue && DataSource.Instance.Articles.ContainsKey(line.FKeyArticle.Value))
                            line.ArticleName = DataSource.Instance.Articles[line.FKeyArticle.Value].Denumire;

                        if (line.FKeyArticlesAdministrations.HasValue && DataSource.Instance.ArticleAdministrations.ContainsKey(line.FKeyArticlesAdministrations.Value))
                            line.ArticlesAdministrationName = DataSource.Instance.ArticleAdministrations[line.FKeyArticlesAdministrations.Value].Denumire;

                        if (line.FKeyAccountingTypes.HasValue && DataSource.Instance.AccountingTypes.ContainsKey(line.FKeyAccountingTypes.Value))
                            line.AccountingTypeName = DataSource.Instance.AccountingTypes[line.FKeyAccountingTypes.Value].Denumire;
                    }

                    Inventory = response.Inventory;
                    response = null;
                }
                catch (Exception ex)
                {
                    // This also catches failures from the request and from the name lookups.
                    // Because it does not rethrow, Do completes normally and Inventory stays
                    // unset.
                    await App.ExceptionHandler(ex);
                }
                finally
                {
                    IsBusy = false;
                }
            }

            return new DoResult();
        }
    }
}
