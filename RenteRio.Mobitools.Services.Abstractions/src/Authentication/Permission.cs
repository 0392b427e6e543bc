namespace RenteRio.Mobitools.Services.Abstractions.Authentication
{
    /// <summary>
    /// Permission ids as the user group's permission list holds them (AuthenticatedUser.Can compares
    /// them with IdPermission). The ids the earlier client knew keep their values; the others follow
    /// from 257 on.
    /// </summary>
    public enum Permission
    {
        WMS = 234,
        CanViewReceptionQuantities = 235,
        SFA = 236,
        InventarBarcodeScanningCanChangeQuantity = 237,
        CantitateVandareComanda = 238,
        Delivery_Documents_Specify = 239,
        Delivery_CanSeeArticleCodes = 240,
        ClientComenzi = 241,
        ClientFacturare = 242,
        PartenerNouDinComanda = 245,
        InternalReceiptValuesView = 248,
        ViewMobileReceptions = 249,
        ViewMobileDeliveries = 250,
        ViewMobileRetururi = 251,
        ViewMobileInventory = 252,
        ViewMobileTransferuri = 253,
        ViewMobileBonuriDeConsum = 254,
        ViewMobileListareEtichete = 255,
        ViewMobileNoteDePredare = 256,

        View = 257,
        SFAEnabled,
        AvansFactura,
        FilterByAgenti,
        CanScanningCodeBarsForReceptions,
        CanSeeDocumentValues,
        AfisareValoareDocumente_ModuleInterne,
        BonConsumShowValues,
        DayBoksAffichageArticole,
        MOB_VIZUALIZARE_PRETURI,
        VanzariSeeItemsPrices,
        StocArticoleSelectareGestiune,
        Delivery_Documents_ViewCode,
        Delivery_Documents_EditExternal
    }
}
