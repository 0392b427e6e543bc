using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.XamarinForms;
using System;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Internal;

/// <summary>
/// One selectable order line; Selected raises change notification so the select-all toggle updates
/// rows already on screen, while the other properties do not notify and are meant to be set before
/// binding.
/// </summary>
public class InternalOrderItemWithHeaderSelectedViewModel : BaseViewModel
{
    private bool _selected;
    //indicator de selectie a itemului

    internal int Cod; //!< cod factura.

    public bool Selected
    {
        get => _selected;
        set => SetObservedProperty(ref _selected, value, nameof(Selected));
    }

    public int CodItem { get; set; } //!<codul itemului.
    public int IdArticleObject { get; set; } //!<Id Articol object
    public int IdArticle { get; set; } //!<Id Articol.
    public string InternalCode { get; set; } //!< codul intern al articolului.
    public string ExternalCode { get; set; } //!< codul extern al articolului.
    public string ArticleName { get; set; } //!< numele articolului.
    public decimal QuantityOrdered { get; set; } //!< cantitate solicitata.
    public decimal QuantityAccepted { get; set; } //!< cantitatea acceptata.
    public decimal QuantityRemained { get; set; } //!< cantitatea ramasa spre acceptare.
    public int CodUmPrincipala { get; set; } //!< cod unitate principala.
    public string UmPrincipala { get; set; } //!< unitatea de masura principala.
    public int CodUmSecundara { get; set; } //!< cod unitate secundara.
    public string UmSecundara { get; set; } //!< unitatea de masura secundara.
    /// <summary>
    /// Factor between the two units; zero when the line has no secondary unit is not guarded here.
    /// </summary>
    public decimal ParitateUmSecundara { get; set; } //!< paritatea intre UM principala si UM secundara.
    public DateTime DeliveryTime { get; set; } //!< data de livrare.
    public decimal Price { get; set; } //!< pretul articolului comandat.
    public decimal RegularPrice { get; set; } //!< pret inainte de aplicarea solicitarilor
    public string DiscountName { get; set; } //!<Solicitare asociată prețului
    /// <summary>
    /// Held as a percentage, not a fraction: 10 means ten percent off RegularPrice.
    /// </summary>
    public decimal Discount { get; set; } //!< discountul procentual solicitat.
    public int CodGestiuneImplicita { get; set; } //!< cod gestiune implicita
    public string SimbolGestiuneImplicita { get; set; } //!< simbol gestiune implicita
    public int CodContImplicit { get; set; } //!< cod cont implicit
    public string DataExtensionsItem { get; set; } //!< rezerva text libera...
    public bool ShowValues { get; set; } //!< show values column
}
