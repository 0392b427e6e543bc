/*
 * View model that loads order headers for one codFirma and codSubunitate and tracks which header
 * has its swipe or info panel open. LoadDataAsync fetches the "Orders" token through MobileRestApi
 * and subscribes one shared handler to each header's PropertyChanged. Headers exposes Items sorted
 * by NumberDoc, highest first.
 */
using RenteRio.InventoryMobile.Core.Contracts.Orders;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.Network;
using RenteRio.MVVM.Base;
using RenteRio.MVVM.Models;
using RenteRio.MVVM.ViewModels;
using RenteRio.XamarinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;


namespace RenteRio.InventoryMobile.Core.ViewModels.Orders
{
    public class OrderHeaders : BaseViewModelList<OrderHeader>
    {
        int _codFirma;
        int _codSubunitate;

        public BaseSwipeModel SwipePanel { get; set; }


        /// <summary>
        /// Builds a new sorted copy on each read, so changes to the returned list don't reach
        /// Items.
        /// </summary>
        public IList<OrderHeader> Headers
        {
            get { return Items.OrderByDescending(x => x.NumberDoc).ToList(); }
        }

        public OrderHeaders(int codFirma, int codSubunitate)
        {
            _codFirma = codFirma;
            _codSubunitate = codSubunitate;
        }

        protected async override Task<bool> LoadDataAsync()
        {
            // Keeps at most one header remembered as open: when a different header raises a panel
            // change, the previously remembered one has both of its panels closed.
            PropertyChangedEventHandler a = (s, e) =>
            {
                if (e.PropertyName == "SwipePanelOpened" || e.PropertyName == "InfoPanelOpened")
                {
                    var item = s as BaseSwipeModel;

                    if (SwipePanel != default && SwipePanel != item)
                    {
                        // If these setters raise PropertyChanged, the handler re-enters with s
                        // equal to SwipePanel, skips this block, and resets SwipePanel to default
                        // before the outer call assigns the new item.
                        if (SwipePanel.SwipePanelOpened) SwipePanel.SwipePanelOpened = false;
                        if (SwipePanel?.InfoPanelOpened == true) SwipePanel.InfoPanelOpened = false;
                    }

                    // A sender with both panels closed clears SwipePanel; otherwise the sender
                    // becomes SwipePanel. A sender that isn't a BaseSwipeModel makes item null, so
                    // the check is false and SwipePanel becomes null.
                    if (item?.SwipePanelOpened == false && item?.InfoPanelOpened == false)
                        SwipePanel = default;
                    else
                        SwipePanel = item;

                    // Raised under the name SwipePanelOpened whichever of the two panels changed.
                    OnPropertyChanged("SwipePanelOpened");
                }
            };

            ResponseMessage responseMessage = await MobileRestApi.Instance.GetOrdersHeaders(_codFirma, _codSubunitate);
            ParseResponse(responseMessage);

            if (!Success)
                return false;

            foreach (OrderHeader item in (System.Collections.Generic.List<OrderHeader>)responseMessage.GetObjectFromToken(typeof(System.Collections.Generic.List<OrderHeader>), "Orders"))
            {
                Items.Add(item);
                // The handler is attached after the item is added, so only changes made after
                // loading reach it.
                item.PropertyChanged += a;
            }

            return Success;
        }
    }
}
