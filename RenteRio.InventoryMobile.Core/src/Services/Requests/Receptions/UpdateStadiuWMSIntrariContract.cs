/*
 * Pairs an integer CodIntr with a StadiiWMSIntrari value, which is declared inside
 * DocumentReceptionsContract.
 */
using RenteRio.InventoryMobile.Core.Services.Responses.Receptions;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Receptions;

public class UpdateStadiuWMSIntrariContract
{
    public int CodIntr { get; set; }
    public DocumentReceptionsContract.StadiiWMSIntrari Stadiu { get; set; }
}
