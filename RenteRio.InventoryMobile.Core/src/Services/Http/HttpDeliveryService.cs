/*
 * Calls the delivery endpoints of the server. Every public method POSTs its request object as JSON
 * to a path under the delivery base path and returns the typed response wrapper from the inherited
 * Invoke. Each call attaches a header object built at that moment from the current database
 * connection identifier, the device id, and the logged-in user's id and password, so requests
 * carry whoever is logged in when the call is made. ShippingLabel additionally wraps its request
 * together with company and subunit codes before sending.
 */
using RenteRio.Http;
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;
using RenteRio.InventoryMobile.Core.Models;
using RenteRio.InventoryMobile.Core.Services.Requests.Deliveries;
using RenteRio.InventoryMobile.Core.Services.Responses.Deliveries;
using RenteRio.Network;
using RenteRio.Network.Models;
using RenteRio.WinMENTOR.API.Models.Delivery.Requests;
using RenteRio.WinMENTOR.API.Models.Delivery.Responses;
using RenteRio.WinMENTOR.API.Models.Security;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace RenteRio.InventoryMobile.Core.Services.Http
{
    public class HttpDeliveryService : BaseHttpService, IDeliveryService
    {
        /// <summary>
        /// Relative path appended to the base URL from BaseHttpService; each call adds "/" and an
        /// action name, e.g. ".../WMDelivery/GetOrder".
        /// </summary>
        private const string baseURL = "RenteRio.WinMentor.WebService/WMDelivery";

        public HttpDeliveryService(TimeSpan? timeout) : base(timeout)
        { }
        /// <summary>
        /// Expression-bodied, so a new header is built on every access rather than cached. When no
        /// user is logged in, the null-conditional chains give null for the user id, password and
        /// id string instead of throwing.
        /// </summary>
        private HTTPRequestHeader defaultRequestHeader => new HTTPRequestHeader(RestAPI.MobileRestApi.Instance.DatabaseConnectionIdentifier,
                                                                                SecurityBLL.DeviceId,
                                                                                SecurityBLL.CurrentUser?.User?.ID,
                                                                                SecurityBLL.CurrentUser?.UserPassword,
                                                                                SecurityBLL.CurrentUser?.User?.ID.ToString());
        #region IDeliveryService
        /// <summary>
        /// Lista comenzilor de client
        /// </summary>
        /// <returns>Lista a anteturilor comenzilor de client.</returns>
        public async Task<HttpResponseMessage<WMComandaHeaderResponse>> GetOrdersHeaders(WMComenziHeadersRequest request)
        {
            // The action name comes from nameof, so renaming this method changes the endpoint it
            // calls; the same holds for every other method here that uses nameof.
            return await Invoke<WMComenziHeadersRequest, WMComandaHeaderResponse>(HttpMethod.Post,
                                                                                  $"{baseURL}/{nameof(GetOrdersHeaders)}",
                                                                                  request,
                                                                                  defaultRequestHeader);
        }
        
        /// <summary>
        /// Lista cu liniile comenzii de client
        /// </summary>
        /// <returns>Lista liniilor comenzii de client</returns>
        public async Task<HttpResponseMessage<WMComandaResponse>> GetOrder(WMComandaRequest request)
        {
            return await Invoke<WMComandaRequest, WMComandaResponse>(HttpMethod.Post,
                                                                     $"{baseURL}/{nameof(GetOrder)}",
                                                                     request,
                                                                     defaultRequestHeader);
        }
        
        /// <summary>
        /// Update - QtyLivrata
        /// </summary>
        public async Task<HttpResponseMessage<BaseResponse>> UpdateOrder(WMUpdateLiniiComenziRequest request)
        {
            // Unlike the other methods, the action name is a literal, so the endpoint is
            // "UpdateLiniiComenzi" whatever this method is called.
            return await Invoke<WMUpdateLiniiComenziRequest, BaseResponse>(HttpMethod.Post,
                                                                           $"{baseURL}/UpdateLiniiComenzi",
                                                                           request,
                                                                           defaultRequestHeader);
        }
        
        /// <summary>
        /// Returnează documentul de iesire
        /// </summary>
        public async Task<HttpResponseMessage<WMComandaDocumentIesireResponse>> GetOrderOutDocument(WMComandaRequest request)
        {
            // Uses the same WMComandaRequest as GetOrder; only the action path and the
            // deserialized response type differ.
            return await Invoke<WMComandaRequest, WMComandaDocumentIesireResponse>(HttpMethod.Post,
                                                                                  $"{baseURL}/{nameof(GetOrderOutDocument)}",
                                                                                  request,
                                                                                  defaultRequestHeader);
        }
        
        /// <summary>
        /// Generează SaveOutDocumentLine - QtyLivrata din iesire
        /// </summary>
        public async Task<HttpResponseMessage<BaseResponse>> SaveOutDocumentLine(SaveOutDocumentLineRequest request)
        {
            // Returns only a BaseResponse, so no line or document data comes back with it.
            return await Invoke<SaveOutDocumentLineRequest, BaseResponse>(HttpMethod.Post,
                                                                         $"{baseURL}/{nameof(SaveOutDocumentLine)}",
                                                                         request,
                                                                         defaultRequestHeader);
        }

        /// <summary>
        /// Finalizează Documentul de Iesire
        /// </summary>
        public async Task<HttpResponseMessage<BaseResponse>> ExportOutDocument(ExportOutDocumentRequest request)
        {
            // Posts the export request to the ExportOutDocument action; like the other write
            // calls, it yields only a BaseResponse.
            return await Invoke<ExportOutDocumentRequest, BaseResponse>(HttpMethod.Post,
                                                                         $"{baseURL}/{nameof(ExportOutDocument)}",
                                                                         request,
                                                                         defaultRequestHeader);
        }
        public async Task<HttpResponseMessage<BaseResponse>> UpdateStadiuComanda(UpdateStadiuComandaRequest request)
        {
            // Posts an order stage update to ".../WMDelivery/UpdateStadiuComanda" with the current
            // user's header.
            return await Invoke<UpdateStadiuComandaRequest, BaseResponse>(HttpMethod.Post,
                                                                          $"{baseURL}/{nameof(UpdateStadiuComanda)}",
                                                                          request,
                                                                          defaultRequestHeader);
        }

        public async Task<HttpResponseMessage<ShippingLabelResponse>> ShippingLabel(int codFirma,
                                                                                     int codSubunitate,
                                                                                     ShippingLabelRequest request)
        {
            // The server action receives an envelope rather than the bare request. The company
            // code and subunit code travel beside the ShippingLabelRequest in one JSON object, so
            // codFirma 1 and codSubunitate 2 are sent as CodFirma 1 and CodSubunitate 2 next to
            // Request.
            var requestWCF = new ShippingLabelRequestWCF()
            {
                CodFirma = codFirma,
                CodSubunitate = codSubunitate,
                Request = request,
            };
            
            return await Invoke<ShippingLabelRequestWCF, ShippingLabelResponse>(HttpMethod.Post,
                                                                          $"{baseURL}/{nameof(ShippingLabel)}",
                                                                          requestWCF,
                                                                          defaultRequestHeader);
        }
        #endregion
    }
}
