/*
 * Rebuilds the local cache by downloading administrations, accounting types and articles into
 * DataSource, one after another. The dialog's Text and Progress are updated after each download,
 * reaching 0.35, then 0.65, then 1. An unsuccessful status throws with the reason phrase and skips
 * the remaining downloads. If all three succeed, data sync is stopped and started again.
 */
using System;
using System.Threading.Tasks;
using RenteRio.Essentials;
using RenteRio.InventoryMobile.Core;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.XamarinForms;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    public class LoadingInventoryDataDialog : BaseProgressDialog
    {
        public LoadingInventoryDataDialog() : base(Fonts.Download)
        {
            Title = "Descărcare date";
            RetryButtonText = "Reîncearcă";
            AbortButtonText = "Renunță";
            CancelButtonText = "Renunță";
            ErrorTitleText = "Eroare descărcare date";
        }

        protected override async Task<DoResult> Do()
        {
            using (var executionTimeMeasurement = new ExecutionTimeMeasurement("BUILDING CACHE"))
            {
                {
                    Text = "Gestiuni";

                    var response = await DataSource.Instance.GetArticlesAdministrations();

                    if (!response.IsSuccessStatusCode)
                        throw new Exception(response.ReasonPhrase);

                    Progress = 0.35;
                }

                {
                    Text = "Tipuri contabile";

                    var response = await DataSource.Instance.GetAccountingTypes();

                    if (!response.IsSuccessStatusCode)
                        throw new Exception(response.ReasonPhrase);

                    Progress = 0.65;
                }

                {
                    Text = "Articole";

                    var response = await DataSource.Instance.GetArticles();

                    if (!response.IsSuccessStatusCode)
                        throw new Exception(response.ReasonPhrase);

                    Progress = 1;
                }

                // Sync is stopped before it is started, so it begins fresh after the cache
                // rebuild. This point is reached only if all three downloads succeeded.
                DataSource.Instance.StopDataSync();
                DataSource.Instance.StartDataSync();
            }
            return new DoResult();
        }
    }
}
