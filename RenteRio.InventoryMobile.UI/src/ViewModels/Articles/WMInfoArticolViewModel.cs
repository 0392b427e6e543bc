/*
 * Wraps a WMInfoArticol and exposes its article, stock, locations and price descriptions as
 * read-only properties that read through to it on each access. CodIntern is null when the article
 * is missing.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.WinMENTOR.Sdk.Entities.Luna;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Articles
{
    /// <summary>
    /// An article's stock information as the article info page shows it.
    /// </summary>
    public class WMInfoArticolViewModel
    {
        private readonly WMInfoArticol _info;

        public WMInfoArticolViewModel(WMInfoArticol info)
        {
            _info = info;
        }

        public WMArticol Articol => _info.Articol;

        public string CodIntern => _info.Articol?.CodIntern;

        public WMStocTot Stoc => _info.Stoc;

        public string DescLocatii => _info.DescLocatii;

        public FormattedString DescCategoriePreturi => _info.DescCategoriePreturi;

        public FormattedString DescPreturi => _info.DescPreturi;
    }
}
