/*
 * Per-item contract with no JSON attributes, so its keys follow default naming. CodLocatie and
 * both dates are nullable and stay null when unset. Cant is a decimal.
 */
using System;

namespace RenteRio.InventoryMobile.Core.Services.Requests.Receptions;

public class UpdateReceptiiPartialeIntrareContract
{
    public int CodIntr1 { get; set; }
    public string UserName { get; set; }
    public string SimbolGestiune { get; set; }
    public decimal Cant { get; set; }
    public int? CodLocatie { get; set; }
    public string Serie { get; set; }
    public DateTime? DataExpirare { get; set; }
    public DateTime? DataProd { get; set; }
}
