/*
 * Wraps one order line and its article details as bindable properties that a screen can display
 * and edit. The constructor copies values from the given OrderItem and OrderArticle into these
 * properties. Save writes the edited quantities and delivery date back into that same OrderItem
 * before it validates them. Any failed check shows a dialog and makes Save return false; the item
 * has already been changed by then.
 */
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.Contracts.Orders;
using RenteRio.XamarinForms;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Views.Orders
{
    public class OrderItemViewModel : BaseViewModel
    {
        string _Denumire;
        string _CodIntern;
        string _CodExtern;
        bool _Serviciu;
        double _StocComandeInCurs;
        double _StocWM;
        double _StocDisponibil;
        string _UM;
        string _Img;
        double _PretVanzare;
        double _Discount;
        string _DiscountDesc;
        decimal _PretFinal;
        decimal _CantitateComandata;
        decimal _CantitateAcceptata;
        DateTime _Termen;

        /// <summary>
        /// This is the OrderItem instance passed to the constructor, not a copy made here, so
        /// Save's assignments land on the caller's object.
        /// </summary>
        public OrderItem Item { get; private set; }
        public string Denumire { get => _Denumire; set => SetObservedProperty(ref _Denumire , value); }
        public string CodIntern { get => _CodIntern; set => SetObservedProperty(ref _CodIntern, value); }
        public string CodExtern { get => _CodExtern; set => SetObservedProperty(ref _CodExtern, value); }
        public bool Serviciu { get => _Serviciu; set => SetObservedProperty(ref _Serviciu, value); }
        public double StocComandeInCurs { get => _StocComandeInCurs; set => SetObservedProperty(ref _StocComandeInCurs, value); }
        public double StocWM { get => _StocWM; set => SetObservedProperty(ref _StocWM, value); }
        public double StocDisponibil { get => _StocDisponibil; set => SetObservedProperty(ref _StocDisponibil, value); }
        public string UM { get => _UM; set => SetObservedProperty(ref _UM, value); }
        public string Img { get => _Img;set => SetObservedProperty(ref _Img, value); }
        public double PretVanzare { get => _PretVanzare; set => SetObservedProperty(ref _PretVanzare, value); }
        public double Discount { get => _Discount; set => SetObservedProperty(ref _Discount, value); }
        public string DiscountDesc { get => _DiscountDesc; set => SetObservedProperty(ref _DiscountDesc, value);  }
        public decimal PretFinal { get => _PretFinal; set => SetObservedProperty(ref _PretFinal, value); }
        public decimal CantitateComandata { get => _CantitateComandata; set
            {
                SetObservedProperty(ref _CantitateComandata, value);
                // TotalComandat has no setter and no backing field, so bindings learn of its new
                // value only through this explicit notification.
                OnPropertyChanged(nameof(TotalComandat));
            }
        }

        public decimal CantitateAcceptata
        {
            get => _CantitateAcceptata; set
            {
                SetObservedProperty(ref _CantitateAcceptata, value);
                OnPropertyChanged(nameof(TotalAcceptat));
            }
        }

        public DateTime Termen { get => _Termen; set => SetObservedProperty(ref _Termen, value); }
        /// <summary>
        /// For example, an accepted quantity of 3 at a final price of 12.50 gives 37.50.
        /// </summary>
        public decimal TotalAcceptat => CantitateAcceptata * PretFinal;
        public decimal TotalComandat => CantitateComandata * PretFinal;
        public bool ShowCantitateAcceptata { get; private set; }

        public OrderItemViewModel(OrderItem orderItem, OrderArticle article, bool useArticleImage, bool showCantitateAcceptata)
        {
            ShowCantitateAcceptata = showCantitateAcceptata;
            this.Item = orderItem;
            Denumire = Item.ArticleName;
            CodIntern = article.CodIntern;
            CodExtern = article.CodExtern;
            Serviciu = article.Articol.TipArticolServiciu;
            StocComandeInCurs = article.CantitateComandata;
            StocWM = article.StocWM;
            StocDisponibil = article.StocCurent;
            UM = article.Articol.UM;

            PretVanzare = article.PretVanzare;
            // A discount of 10 with no name gives "10 % (-)". A discount of zero or less gives " -
            // ".
            DiscountDesc = article.Discount > 0 ? $"{article.Discount} % ({(article.DiscountName ?? "-")})":" - ";
            PretFinal = Item.Price;

            CantitateComandata = Item.QuantityOrdered;
            CantitateAcceptata = Item.QuantityAccepted;
            // If the item has no delivery date, today's local date at midnight is used, and Save
            // then writes that date to the item.
            Termen = Item.DeliveryTime ?? DateTime.Now.Date;

            if (useArticleImage)
            {
                // The image is requested from the configured host on the port one below the
                // preferences port; for example, 8081 becomes 8080. The file name is the article
                // object id.
                Img = $"http://{App.PreferencesService.HostAddress}:{App.PreferencesService.HostPort-1}/ArticleImages/{Item.IdArticleObject}.jpg";
            }
        }

        /// <summary>
        /// The checks run in a fixed order: ordered quantity, then accepted quantity, then stock.
        /// The method stops at the first failure.
        /// </summary>
        public async Task<bool> Save()
        {
            Item.QuantityOrdered = CantitateComandata;
            Item.QuantityAccepted = CantitateAcceptata;
            Item.DeliveryTime = Termen;

            // An ordered quantity of zero or less is rejected.
            if (Item.QuantityOrdered <= 0)
            {
                await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție", "Introduceți o cantitate", "Bine");
                return false;
            }

            // The accepted quantity must lie between 0 and the ordered quantity, inclusive. For
            // example, 5 ordered allows 0 through 5.
            if (Item.QuantityAccepted < 0 || Item.QuantityAccepted > Item.QuantityOrdered)
            {
                await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție", "Cantitatea acceptată nu este validă", "Bine");
                return false;
            }
            // Only non-service articles are checked against stock. The check uses the accepted
            // quantity, not the ordered one.
            if (!(Serviciu) && CantitateAcceptata > (decimal)StocDisponibil)
            {
                var metoda_livrare_admis = await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Atenție", "Cantitatea introdusă este mai mare decât stocul disponibil\nContinui?", false, "Da", "Nu", "Renunță");
                // Only the first button ("Da") lets the save continue; any other choice returns
                // false.
                if (metoda_livrare_admis != DialogButtonType.First)
                    return false;
            }

            return true;
        }
    }
}
