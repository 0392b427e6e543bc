/*
 * View model that loads order articles into its inherited Items list. The constructor only stores
 * the filter values. LoadDataAsync passes all of them to MobileRestApi.GetArticolOrder, lets
 * ParseResponse set Success, and on success reads the "Articles" token as a List of OrderArticle.
 */
using RenteRio.InventoryMobile.Core.Contracts.Orders;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.Network;
using RenteRio.MVVM.ViewModels;
using System.Threading.Tasks;

namespace RenteRio.InventoryMobile.Core.ViewModels.Orders
{
    public class OrderArticles : BaseViewModelList<OrderArticle>
    {
        int codSubunitate;
        int codFirma;
        string codIntern;
        string codExtern;
        int codComanda;
        int? codClient;
        int? codArticol;
        
        /// <summary>
        /// codArticol and codClient may be null and are forwarded to the request as null.
        /// </summary>
        public OrderArticles(int codComanda, int? codArticol, int codFirma, int codSubunitate, int? codClient, string codIntern, string codExtern)
        {
            this.codSubunitate = codSubunitate;
            this.codFirma = codFirma;
            this.codIntern = codIntern;
            this.codExtern = codExtern;
            this.codClient = codClient;
            this.codComanda = codComanda;
            this.codArticol = codArticol;
        }

        protected async override Task<bool> LoadDataAsync()
        {
            ResponseMessage responseMessage = await MobileRestApi.Instance.GetArticolOrder(codComanda, codArticol, codFirma, codSubunitate, codClient, codIntern, codExtern);
            ParseResponse(responseMessage);

            // Returns before touching Items when the response failed, so the list stays as it was.
            if (!Success)
                return false;

            // Appends to Items without clearing it here first.
            Items.AddRange((System.Collections.Generic.List<OrderArticle>)responseMessage.GetObjectFromToken(typeof(System.Collections.Generic.List<OrderArticle>), "Articles"));

            return Success;
        }
    }
}
