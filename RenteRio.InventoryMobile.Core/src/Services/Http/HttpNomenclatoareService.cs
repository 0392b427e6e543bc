/*
 * Client for the WMNomenclatoare web service path, covering article lookups, article codes and
 * classes, partners, persons and related lists, plus the save, delete and modify calls for some of
 * them. Every method sends a POST through the inherited Invoke to one endpoint under baseURL, and
 * every method uses defaultRequestHeader. As a result, each call depends on the connection
 * identifier in MobileRestApi.Instance and on the device and current user held by SecurityBLL at
 * the moment of the call. Most methods pass their request object straight through. Two methods
 * wrap it in a WCF-suffixed type first, and several endpoint strings differ from their method
 * names, so renaming a method must leave its string alone.
 */
using RenteRio.Http;
using RenteRio.Http.Extensions;
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.RestAPI.Extensions;
using RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;
using RenteRio.InventoryMobile.Core.Services.Responses.Nomenclatoare;
using RenteRio.Network;
using RenteRio.Network.Models;
using RenteRio.WinMENTOR.API.Models.Firma.Requests;
using RenteRio.WinMENTOR.API.Models.Firma.Responses;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace RenteRio.InventoryMobile.Core.Services.Http
{
    public class HttpNomenclatoareService : BaseHttpService, INomenclatoareService
    {
        /// <summary>
        /// A null timeout is handed to BaseHttpService as is.
        /// </summary>
        public HttpNomenclatoareService(TimeSpan? timeout) : base(timeout)
        {
        }

        /// <summary>
        /// Relative prefix; for example $"{baseURL}/Persoane" becomes
        /// RenteRio.WinMentor.WebService/WMNomenclatoare/Persoane.
        /// </summary>
        private const string baseURL = "RenteRio.WinMentor.WebService/WMNomenclatoare";

        /// <summary>
        /// Field for field the same as HttpMainService.DefaultRequestHeader. It is rebuilt on every
        /// access, so a user change in SecurityBLL takes effect on the next call. With no current
        /// user, the id, password and id string are all null.
        /// </summary>
        private HTTPRequestHeader defaultRequestHeader =>
            new HTTPRequestHeader(
                MobileRestApi.Instance.DatabaseConnectionIdentifier,
                SecurityBLL.DeviceId,
                SecurityBLL.CurrentUser?.User?.ID,
                SecurityBLL.CurrentUser?.UserPassword,
                SecurityBLL.CurrentUser?.User?.ID.ToString());

        public Task<HttpResponseMessage<GestiuniResponse>> Gestiuni(GestiuniRequest request)
        {
            // The endpoint is GetListaGestiuni, which differs from the method name Gestiuni.
            return Invoke<GestiuniRequest, GestiuniResponse>(HttpMethod.Post, $"{baseURL}/GetListaGestiuni", request, defaultRequestHeader);
        }

        /// <summary>
        /// Both the external and the internal code lookups return CoduriArticolResponse; they
        /// differ only in request type and endpoint string.
        /// </summary>
        public Task<HttpResponseMessage<CoduriArticolResponse>> CoduriExterneArticol(CoduriExterneArticolRequest request)
        {
            return Invoke<CoduriExterneArticolRequest, CoduriArticolResponse>(HttpMethod.Post, $"{baseURL}/CoduriExterneArticol", request, defaultRequestHeader);
        }

        /// <summary>
        /// The save and delete calls for both code kinds return only BaseResponse, so callers
        /// reload the list through CoduriExterneArticol or CoduriInterneArticol to see the change.
        /// </summary>
        public Task<HttpResponseMessage<BaseResponse>> SaveCodExternArticol(SaveCodExternArticolRequest request)
        {
            return Invoke<SaveCodExternArticolRequest, BaseResponse>(HttpMethod.Post, $"{baseURL}/SaveCodExternArticol", request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<BaseResponse>> DeleteCodExternArticol(DeleteCodExternArticolRequest request)
        {
            return Invoke<DeleteCodExternArticolRequest, BaseResponse>(HttpMethod.Post, $"{baseURL}/DeleteCodExternArticol", request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<CoduriArticolResponse>> CoduriInterneArticol(CoduriInterneArticolRequest request)
        {
            return Invoke<CoduriInterneArticolRequest, CoduriArticolResponse>(HttpMethod.Post, $"{baseURL}/CoduriInterneArticol", request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<BaseResponse>> SaveCodInternArticol(SaveCodInternArticolRequest request)
        {
            return Invoke<SaveCodInternArticolRequest, BaseResponse>(HttpMethod.Post, $"{baseURL}/SaveCodInternArticol", request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<BaseResponse>> DeleteCodInternArticol(DeleteCodInternArticolRequest request)
        {
            return Invoke<DeleteCodInternArticolRequest, BaseResponse>(HttpMethod.Post, $"{baseURL}/DeleteCodInternArticol", request, defaultRequestHeader);
        }

        /// <summary>
        /// This and the next two article queries share the header and verb and differ only in
        /// request type, response type and endpoint.
        /// </summary>
        public Task<HttpResponseMessage<ArticoleBaseInfoResponse>> GetArticlesBaseInfo(ArticoleBaseInfoRequest request)
        {
            return Invoke<ArticoleBaseInfoRequest, ArticoleBaseInfoResponse>(HttpMethod.Post, $"{baseURL}/GetArticlesBaseInfo", request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<InfoArticoleResponse>> InfoArticole(InfoArticoleRequest request)
        {
            return Invoke<InfoArticoleRequest, InfoArticoleResponse>(HttpMethod.Post, $"{baseURL}/InfoArticole", request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<ArticoleDetaliateResponse>> ArticoleDetaliate(ArticoleDetaliateRequest request)
        {
            return Invoke<ArticoleDetaliateRequest, ArticoleDetaliateResponse>(HttpMethod.Post, $"{baseURL}/ArticoleDetaliate", request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<SearchParteneriResponse>> SearchParteneri(SearchParteneriRequest request)
        {
            return Invoke<SearchParteneriRequest, SearchParteneriResponse>(HttpMethod.Post, $"{baseURL}/SearchParteneri", request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<AdaugaModificaPartenerResponse>> AdaugaModificaPartener(AdaugaModificaPartenerRequest request)
        {
            // The caller's request is placed in the Request property of
            // AdaugaModificaPartenerRequestWCF. The wrapper, not the bare request, is what goes to
            // Invoke, and the wrapper's type is the generic request argument.
            return Invoke<AdaugaModificaPartenerRequestWCF, AdaugaModificaPartenerResponse>(HttpMethod.Post, $"{baseURL}/AdaugaModificaPartener", new AdaugaModificaPartenerRequestWCF { Request = request }, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<GetCaracterizariContabileResponse>> GetCaracterizariContabile(GetCaracterizariContabileRequest request)
        {
            // The endpoint adds a GetLista prefix that the method name lacks.
            return Invoke<GetCaracterizariContabileRequest, GetCaracterizariContabileResponse>(HttpMethod.Post, $"{baseURL}/GetListaCaracterizariContabile", request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<GetClaseArticoleResponse>> GetClaseArticole(GetClaseArticoleRequest request)
        {
            return Invoke<GetClaseArticoleRequest, GetClaseArticoleResponse>(HttpMethod.Post, $"{baseURL}/GetClaseArticole", request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<BaseResponse>> ModificareClasaArticol(ModificareClasaArticolRequest request)
        {
            // The endpoint string is ModificaClasaArticol, while the method is
            // ModificareClasaArticol, so the two names must not be aligned by guesswork.
            return Invoke<ModificareClasaArticolRequest, BaseResponse>(HttpMethod.Post, $"{baseURL}/ModificaClasaArticol", request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<GetClaseStatisticeArticoleResponse>> GetClaseStatisticeArticole(GetClaseStatisticeArticoleRequest request)
        {
            return Invoke<GetClaseStatisticeArticoleRequest, GetClaseStatisticeArticoleResponse>(HttpMethod.Post, $"{baseURL}/GetClaseStatisticeArticole", request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<BaseResponse>> ModificaClasaStatisticaArticol(ModificaClasaStatisticaArticolRequest request)
        {
            // Unlike the method above, this endpoint string matches the method name exactly.
            return Invoke<ModificaClasaStatisticaArticolRequest, BaseResponse>(HttpMethod.Post, $"{baseURL}/ModificaClasaStatisticaArticol", request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<ClaseParteneriResponse>> ClaseParteneri(ClaseParteneriRequest request)
        {
            return Invoke<ClaseParteneriRequest, ClaseParteneriResponse>(HttpMethod.Post, $"{baseURL}/ClaseParteneri", request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<PersoaneResponse>> Persoane(PersoaneRequest request)
        {
            return Invoke<PersoaneRequest, PersoaneResponse>(HttpMethod.Post, $"{baseURL}/Persoane", request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<InfoCodBareArticolResponse>> InfoCodBareArticol(InfoCodBareArticolRequest request)
        {
            return Invoke<InfoCodBareArticolRequest, InfoCodBareArticolResponse>(HttpMethod.Post, $"{baseURL}/InfoCodBareArticol", request, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<LocalitatiResponse>> Localitati(LocalitatiRequest request)
        {
            // Wrapped the same way as AdaugaModificaPartener: a new LocalitatiRequestWCF carries
            // the caller's request in its Request property and is sent in its place.
            return Invoke<LocalitatiRequestWCF, LocalitatiResponse>(HttpMethod.Post, $"{baseURL}/Localitati", new LocalitatiRequestWCF { Request = request }, defaultRequestHeader);
        }
    }
}
