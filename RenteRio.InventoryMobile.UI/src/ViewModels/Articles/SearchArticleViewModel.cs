/*
 * Looks up articles for label printing, either from a scanned barcode or from typed text, and
 * publishes the chosen one. SearchCodeType, set from the constructor argument, decides whether a
 * scan is sent as the external code (0) or the internal code (1); typed text goes as free text.
 * Every lookup goes through Search, which clears the list on an empty query and otherwise asks the
 * REST API, for the current company and subunit, and replaces Articles. A scan that yields exactly
 * one article selects it at once. Selection sends a MessagingCenter message carrying the code type
 * and the article code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Articles
{
    /// <summary>
    /// Finds the article whose labels are to be listed: by a scanned external or internal code
    /// (SearchCodeType 0 or 1), or by a typed text. Choosing an article sends
    /// "ListareEticheteArticol" with the code type and the article's code.
    /// </summary>
    public class SearchArticleViewModel : BaseViewModel
    {
        private int _searchCodeType;
        private bool _scanEnabled = true;
        private bool _scanning;
        private IEnumerable<WMArticolBaseInfo> _articles;

        public SearchArticleViewModel(bool externalCode)
        {
            // An external code maps to 0 and an internal code to 1; the same number is later sent
            // along with the chosen article.
            SearchCodeType = externalCode ? 0 : 1;
            BarcodeScannedCommand = new BaseCommand(ExecuteBarcodeScannedCommand);
            // Text search passes no codes, so an empty or whitespace text makes Search clear
            // Articles without calling the API.
            OnSearchTextChangedCommand = new BaseCommand(async obj => await Search(null, null, obj as string));
            OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
        }

        public ICommand BarcodeScannedCommand { get; private set; }
        public ICommand OnSearchTextChangedCommand { get; private set; }
        public ICommand OnItemSelectedCommand { get; private set; }

        public int SearchCodeType { get => _searchCodeType; set => SetObservedProperty(ref _searchCodeType, value); }

        public bool ScanEnabled { get => _scanEnabled; set => SetObservedProperty(ref _scanEnabled, value); }

        public bool Scanning { get => _scanning; set => SetObservedProperty(ref _scanning, value); }

        public IEnumerable<WMArticolBaseInfo> Articles { get => _articles; private set => SetObservedProperty(ref _articles, value); }

        private async void ExecuteBarcodeScannedCommand(object obj)
        {
            var code = ((BarCodeReader.BarcodeScannedArgs)obj).Barcode;
            // Empty scans are dropped before any lookup.
            if (string.IsNullOrWhiteSpace(code))
                return;

            // Only one of the two code arguments is filled. For example, type 0 sends the barcode
            // as codExtern and leaves codIntern null.
            await Search(SearchCodeType == 1 ? code : null, SearchCodeType == 0 ? code : null, null);

            // A code that names one article opens it at once.
            if (Articles?.Count() == 1)
                ExecuteOnItemSelectedCommand(Articles.First());
        }

        private async Task Search(string codIntern, string codExtern, string text)
        {
            try
            {
                // Absent codes are marked with null, not with empty strings, so any non-blank scan
                // always goes on to the API.
                if (codIntern == null && codExtern == null && string.IsNullOrWhiteSpace(text))
                {
                    Articles = null;
                    return;
                }

                // Search turns the busy state on only for a real request; the empty-query branch
                // returns before it.
                IsBusy = true;
                var response = await MobileRestApi.Instance.GetArticlesBaseInfo(DataSource.Instance.CurrentWMFirma.Cod, DataSource.Instance.CurrentSubunitate.Cod,
                    codIntern ?? string.Empty, codExtern ?? string.Empty, text ?? string.Empty);
                if (!response.Success)
                    throw new Exception(response.ErrorMessage);

                Articles = response.Articole;
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                // Runs after success, after failure and after the early return for an empty query.
                IsBusy = false;
            }
        }

        private void ExecuteOnItemSelectedCommand(object obj)
        {
            // Anything other than an article is ignored. The tuple's first item is the code type
            // and the second is the article code.
            if (obj is WMArticolBaseInfo article)
                MessagingCenter.Send<SearchArticleViewModel, (int Usage, int First)>(this, "ListareEticheteArticol", (SearchCodeType, article.Cod));
        }
    }
}
