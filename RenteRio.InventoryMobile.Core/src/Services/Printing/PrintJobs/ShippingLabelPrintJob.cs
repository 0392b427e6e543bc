/*
 * Holds the data for one shipping label and hands it to the label printer as a map from template
 * slot index to text. All values are fixed by the constructor. The Parameters getter builds a
 * fresh dictionary on each access. It adds only the fields whose index is set in the shipping
 * template config, so the config decides which fields appear and in which slot.
 */
using RenteRio.WinMENTOR.API.Models.Printing;
using System;
using System.Collections.Generic;

namespace RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs;

public class ShippingLabelPrintJob : BaseLabelPrintJob
{
    /// <summary>
    /// Kept as the concrete shipping config so Parameters can read its per-field indexes; Config
    /// exposes it as the base type.
    /// </summary>
    LabelPrinterTemplateShippingConfig _config;

    public override LabelTypes LabelType => LabelTypes.Shipping;
    public override BaseLabelPrinterTemplateConfig Config => _config;

    public string ArticleExternalCode { get; }
    public string ArticleName { get; }
    public int BoxNumber { get; }
    public int BoxesPerArticle { get; }
    public decimal BoxQuantity { get; }
    public string CustomerName { get; }
    public string CustomerRouteName { get; }
    public string CustomerRouteSymbol { get; }
    public DateTime DeliveryOrderDate { get; }
    public int DeliveryOrderId { get; }
    public int DeliveryOrderLineId { get; }
    public int DeliveryOrderNumber { get; }
    public decimal OrderedQuantity { get; }
    public int TotalBoxesInOrder { get; }

    /// <summary>
    /// For box 3 of an order with 10 boxes, the middle part reads "box 3/10".
    /// </summary>
    public override string Description => $"Etichetă pentru {ArticleExternalCode} - {ArticleName}, box {BoxNumber}/{TotalBoxesInOrder}, comandă: {DeliveryOrderNumber}";

    public ShippingLabelPrintJob(
        LabelPrinterTemplateShippingConfig config,
        string articleExternalCode,
        string articleName,
        int boxNumber,
        int boxesPerArticle,
        decimal boxQuantity,
        string customerName,
        string customerRouteName,
        string customerRouteSymbol,
        DateTime deliveryOrderDate,
        int deliveryOrderId,
        int deliveryOrderLineId,
        int deliveryOrderNumber,
        decimal orderedQuantity,
        int totalBoxesInOrder)
    {
        _config = config;
        ArticleExternalCode = articleExternalCode;
        ArticleName = articleName;
        BoxNumber = boxNumber;
        BoxesPerArticle = boxesPerArticle;
        BoxQuantity = boxQuantity;
        CustomerName = customerName;
        CustomerRouteName = customerRouteName;
        CustomerRouteSymbol = customerRouteSymbol;
        DeliveryOrderDate = deliveryOrderDate;
        DeliveryOrderId = deliveryOrderId;
        DeliveryOrderLineId = deliveryOrderLineId;
        DeliveryOrderNumber = deliveryOrderNumber;
        OrderedQuantity = orderedQuantity;
        TotalBoxesInOrder = totalBoxesInOrder;
    }

    /// <summary>
    /// Dictionary.Add throws ArgumentException if two configured indexes are equal, so every set
    /// index must be distinct. Null strings are added as null values.
    /// </summary>
    public override Dictionary<int, string> Parameters
    {
        get
        {
            var _params = new Dictionary<int, string>();

            // The null check makes the cast safe: a set index is unwrapped to int and used as the
            // slot key.
            if (_config.IndexArticleExternalCode != null)
                _params.Add((int)_config.IndexArticleExternalCode, ArticleExternalCode);

            if (_config.IndexArticleName != null)
                _params.Add((int)_config.IndexArticleName, ArticleName);

            if (_config.IndexBoxNumber != null)
                _params.Add((int)_config.IndexBoxNumber, BoxNumber.ToString());

            if (_config.IndexBoxesPerArticle != null)
                _params.Add((int)_config.IndexBoxesPerArticle, BoxesPerArticle.ToString());

            if (_config.IndexBoxQuantity != null)
                _params.Add((int)_config.IndexBoxQuantity, BoxQuantity.ToString());

            if (_config.IndexCustomerName != null)
                _params.Add((int)_config.IndexCustomerName, CustomerName);

            if (_config.IndexCustomerRouteName != null)
                _params.Add((int)_config.IndexCustomerRouteName, CustomerRouteName);

            if (_config.IndexCustomerRouteSymbol != null)
                _params.Add((int)_config.IndexCustomerRouteSymbol, CustomerRouteSymbol);

            if (_config.IndexDeliveryOrderDate != null)
                _params.Add((int)_config.IndexDeliveryOrderDate, DeliveryOrderDate.ToString("yyyy-MM-dd"));

            if (_config.IndexDeliveryOrderId != null)
                _params.Add((int)_config.IndexDeliveryOrderId, DeliveryOrderId.ToString());

            if (_config.IndexDeliveryOrderLineId != null)
                _params.Add((int)_config.IndexDeliveryOrderLineId, DeliveryOrderLineId.ToString());

            if (_config.IndexDeliveryOrderNumber != null)
                _params.Add((int)_config.IndexDeliveryOrderNumber, DeliveryOrderNumber.ToString());

            if (_config.IndexOrderedQuantity != null)
                _params.Add((int)_config.IndexOrderedQuantity, OrderedQuantity.ToString());

            if (_config.IndexTotalBoxesInOrder != null)
                _params.Add((int)_config.IndexTotalBoxesInOrder, TotalBoxesInOrder.ToString());

            return _params;
        }
    }
}
