/*
 * Wraps each nomenclature operation (warehouses, article codes, article info, partners, classes,
 * persons, localities) as an HTTP POST against one service path. Every public method builds a
 * request object from its arguments and appends an operation name to the shared base path. It then
 * passes both, plus a header built from the current session, to the inherited Invoke. The only
 * shared state is the session context given at construction. It is read again on every call, so
 * the session must be filled before the first request, but no other call order is required.
 */
using RenteRio.Diagnostics.Abstraction;
using RenteRio.Http;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.ApiClient.Headers;
using RenteRio.Mobitools.ApiClient.WCF.Requests.Nomenclatoare;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Firma.Responses;
using RenteRio.WinMENTOR.API.Models.Firma.Requests;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace RenteRio.Mobitools.ApiClient
{
    /// <summary>
    /// The class adds no transport logic of its own: connection settings, timeout, platform and
    /// version all go to the base class. The methods differ only in request type, endpoint name and
    /// response type.
    /// </summary>
    public class HttpNomenclatoareService : BaseHttpService, INomenclatoareService
    {
        /// <summary>
        /// Source of the identifiers and credentials for every header. It is held by reference, so
        /// later changes to the session object are seen by later calls.
        /// </summary>
        private ISessionContext _sessionContext;
        /// <summary>
        /// Relative path with no leading slash. Each endpoint is formed by appending "/" and an
        /// operation name, e.g. Gestiuni posts to
        /// "RenteRio.WinMentor.WebService/WMNomenclatoare/GetListaGestiuni".
        /// </summary>
        private const string baseURL = "RenteRio.WinMentor.WebService/WMNomenclatoare";

        /// <summary>
        /// The parameter named authenticationService is what gets stored as the session context,
        /// and nothing else is taken from it here.
        /// </summary>
        public HttpNomenclatoareService(IDiagnosticsService diagnosticsService, ISessionContext authenticationService, string hostAddress, int hostPort, TimeSpan? timeout, string runtimePlatform, string appVersion) : base(diagnosticsService, hostAddress, hostPort, timeout, runtimePlatform, appVersion)
        {
            _sessionContext = authenticationService;
        }

        /// <summary>
        /// A new header is built on each read rather than cached, so each request carries the
        /// session values current at call time. UserId is passed twice, the second time as its
        /// string form. The methods return Invoke's task without awaiting it, so an exception while
        /// reading the session here is thrown by the call itself, not through the returned task.
        /// </summary>
        HTTPRequestHeader defaultRequestHeader { get => new HTTPRequestHeader(_sessionContext.DatabaseConnectionIdentifier, _sessionContext.DeviceId, _sessionContext.UserId, _sessionContext.Password, _sessionContext.UserId.ToString()); }

        /// <summary>
        /// The endpoint name (GetListaGestiuni) differs from the method name, so renaming the
        /// method must not change this string.
        /// </summary>
        public Task<HttpResponseMessage<GestiuniResponse>> Gestiuni(int codFirma)
        {
            return Invoke<GestiuniRequestWCF, GestiuniResponse>(HttpMethod.Post, $"{baseURL}/GetListaGestiuni", new GestiuniRequestWCF() { CodFirma = codFirma }, defaultRequestHeader);
        }

        /// <summary>
        /// Omitted filters are sent as an empty string and a null cod rather than being left out of
        /// the request.
        /// </summary>
        public Task<HttpResponseMessage<CoduriArticolResponse>> CoduriExterneArticol(int codFirma, string codExtern = "", int? cod = null)
        {
            return Invoke<CoduriExterneArticolRequestWCF, CoduriArticolResponse>(HttpMethod.Post, $"{baseURL}/CoduriExterneArticol", new CoduriExterneArticolRequestWCF() { CodFirma = codFirma, CodExtern = codExtern, Cod = cod }, defaultRequestHeader);
        }

        /// <summary>
        /// oldCodExtern defaults to null and is forwarded unchanged next to the new code. Only the
        /// generic base result comes back.
        /// </summary>
        public Task<HttpResponseMessage<BaseResponse>> SaveCodExternArticol(int codFirma, int cod, string newCodExtern, string oldCodExtern = null)
        {
            return Invoke<SaveCodExternArticolRequestWCF, BaseResponse>(HttpMethod.Post, $"{baseURL}/SaveCodExternArticol", new SaveCodExternArticolRequestWCF() { CodFirma = codFirma, Cod = cod, NewCodExtern = newCodExtern, OldCodExtern = oldCodExtern }, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<BaseResponse>> DeleteCodExternArticol(int codFirma, int cod, string codExtern)
        {
            return Invoke<DeleteCodExternArticolRequestWCF, BaseResponse>(HttpMethod.Post, $"{baseURL}/DeleteCodExternArticol", new DeleteCodExternArticolRequestWCF() { CodFirma = codFirma, Cod = cod, CodExtern = codExtern }, defaultRequestHeader);
        }

        /// <summary>
        /// Mirrors CoduriExterneArticol for internal codes and shares its response type, so callers
        /// can handle both lists with the same code.
        /// </summary>
        public Task<HttpResponseMessage<CoduriArticolResponse>> CoduriInterneArticol(int codFirma, string codIntern = "", int? cod = null)
        {
            return Invoke<CoduriInterneArticolRequestWCF, CoduriArticolResponse>(HttpMethod.Post, $"{baseURL}/CoduriInterneArticol", new CoduriInterneArticolRequestWCF() { CodFirma = codFirma, CodIntern = codIntern, Cod = cod }, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<BaseResponse>> SaveCodInternArticol(int codFirma, int cod, string newCodIntern, string oldCodIntern = null)
        {
            return Invoke<SaveCodInternArticolRequestWCF, BaseResponse>(HttpMethod.Post, $"{baseURL}/SaveCodInternArticol", new SaveCodInternArticolRequestWCF() { CodFirma = codFirma, Cod = cod, NewCodIntern = newCodIntern, OldCodIntern = oldCodIntern }, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<BaseResponse>> DeleteCodInternArticol(int codFirma, int cod, string codIntern)
        {
            return Invoke<DeleteCodInternArticolRequestWCF, BaseResponse>(HttpMethod.Post, $"{baseURL}/DeleteCodInternArticol", new DeleteCodInternArticolRequestWCF() { CodFirma = codFirma, Cod = cod, CodIntern = codIntern }, defaultRequestHeader);
        }

        /// <summary>
        /// All six filters go into one request as given. The strings and the nullable cod are not
        /// checked or trimmed here.
        /// </summary>
        public Task<HttpResponseMessage<ArticoleBaseInfoResponse>> GetArticlesBaseInfo(int codFirma, int codSubunitate, string codIntern, string codExtern, string searchText, int? cod)
        {
            return Invoke<ArticoleBaseInfoRequestWCF, ArticoleBaseInfoResponse>(HttpMethod.Post, $"{baseURL}/GetArticlesBaseInfo", new ArticoleBaseInfoRequestWCF() { CodFirma = codFirma, CodSubunitate = codSubunitate, CodIntern = codIntern, CodExtern = codExtern, SearchText = searchText, Cod = cod }, defaultRequestHeader);
        }

        /// <summary>
        /// The caller's parameter object is placed as-is in the request's Request property.
        /// ArticoleDetaliate below sends the same parameter type to a different endpoint and
        /// expects a different response type.
        /// </summary>
        public Task<HttpResponseMessage<ArticoleInfoResponse>> InfoArticole(InfoArticleParam p)
        {
            return Invoke<InfoArticoleRequestWCF, ArticoleInfoResponse>(HttpMethod.Post, $"{baseURL}/InfoArticole", new InfoArticoleRequestWCF() { Request = p }, defaultRequestHeader);

        }
        public Task<HttpResponseMessage<ArticoleDetaliateResponse>> ArticoleDetaliate(InfoArticleParam p)
        {
            return Invoke<ArticoleDetaliateRequestWCF, ArticoleDetaliateResponse>(HttpMethod.Post, $"{baseURL}/ArticoleDetaliate", new ArticoleDetaliateRequestWCF() { Request = p }, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<ParteneriResponse>> SearchParteneri(int codFirma, string codIntern, string codExtern, string searchText, bool showAddress)
        {
            return Invoke<SearchParteneriRequestWCF, ParteneriResponse>(HttpMethod.Post, $"{baseURL}/SearchParteneri", new SearchParteneriRequestWCF() { CodFirma = codFirma, CodIntern = codIntern, CodExtern = codExtern, SearchText = searchText, ShowAddress = showAddress }, defaultRequestHeader);
        }

        /// <summary>
        /// The caller's request model is wrapped unchanged, and this client does no validation
        /// before sending it.
        /// </summary>
        public Task<HttpResponseMessage<AdaugaModificaPartenerResponse>> AdaugaModificaPartener(AdaugaModificaPartenerRequest request)
        {
            return Invoke<AdaugaModificaPartenerRequestWCF, AdaugaModificaPartenerResponse>(HttpMethod.Post, $"{baseURL}/AdaugaModificaPartener", new AdaugaModificaPartenerRequestWCF() { Request = request }, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<CaracterizariContabileResponse>> GetCaracterizariContabile(int codFirma)
        {
            return Invoke<GetCaracterizariContabileRequestWCF, CaracterizariContabileResponse>(HttpMethod.Post, $"{baseURL}/GetListaCaracterizariContabile", new GetCaracterizariContabileRequestWCF() { CodFirma = codFirma }, defaultRequestHeader);
        }
        
        public Task<HttpResponseMessage<ClaseArticoleResponse>> GetClaseArticole(int codFirma)
        {
            return Invoke<GetClaseArticoleRequestWCF, ClaseArticoleResponse>(HttpMethod.Post, $"{baseURL}/GetClaseArticole", new GetClaseArticoleRequestWCF() { CodFirma = codFirma }, defaultRequestHeader);
        }

        /// <summary>
        /// The endpoint is ModificaClasaArticol, not the method's own spelling
        /// ModificareClasaArticol, so keep this string as it is when renaming the method.
        /// </summary>
        public Task<HttpResponseMessage<BaseResponse>> ModificareClasaArticol(int codFirma, int codArticol, int codClasa)
        {
            return Invoke<ModificareClasaArticolRequestWCF, BaseResponse>(HttpMethod.Post, $"{baseURL}/ModificaClasaArticol", new ModificareClasaArticolRequestWCF() { CodFirma = codFirma, CodArticol = codArticol, CodClasa = codClasa }, defaultRequestHeader);
        }

        public Task<HttpResponseMessage<ClaseStatisticeArticoleResponse>> GetClaseStatisticeArticole(int codFirma)
        {
            return Invoke<GetClaseStatisticeArticoleRequestWCF, ClaseStatisticeArticoleResponse>(HttpMethod.Post, $"{baseURL}/GetClaseStatisticeArticole", new GetClaseStatisticeArticoleRequestWCF() { CodFirma = codFirma }, defaultRequestHeader);
        }

        /// <summary>
        /// codClasa is mapped to the request field CodClasaStatistica, not to a field named
        /// CodClasa as in ModificareClasaArticol.
        /// </summary>
        public Task<HttpResponseMessage<BaseResponse>> ModificaClasaStatisticaArticol(int codFirma, int codArticol, int codClasa)
        {
            return Invoke<ModificaClasaStatisticaArticolRequestWCF, BaseResponse>(HttpMethod.Post, $"{baseURL}/ModificaClasaStatisticaArticol", new ModificaClasaStatisticaArticolRequestWCF() { CodFirma = codFirma, CodArticol = codArticol, CodClasaStatistica = codClasa }, defaultRequestHeader);

        }

        public Task<HttpResponseMessage<ClaseParteneriResponse>> ClaseParteneri(int codFirma)
        {
            return Invoke<ClaseParteneriRequestWCF, ClaseParteneriResponse>(HttpMethod.Post, $"{baseURL}/ClaseParteneri", new ClaseParteneriRequestWCF() { CodFirma = codFirma }, defaultRequestHeader);
        }

        /// <summary>
        /// Both flags are nullable and passed through as given, so a null is sent as null rather
        /// than being turned into false.
        /// </summary>
        public Task<HttpResponseMessage<PersoaneResponse>> Persoane(int codFirma, bool? agent, bool? delegat)
        {
            return Invoke<PersoaneRequestWCF, PersoaneResponse>(HttpMethod.Post, $"{baseURL}/Persoane", new PersoaneRequestWCF() { CodFirma = codFirma, Agent = agent, Delegat = delegat }, defaultRequestHeader);
        }

        /// <summary>
        /// Follows the same pattern as the other methods but builds the request in a local first.
        /// The barcode string is not validated or normalised before sending.
        /// </summary>
        public Task<HttpResponseMessage<InfoCodBareArticolResponse>> InfoCodBareArticol(int codFirma, string barcode)
        {
            var request = new InfoCodBareArticolRequestWCF()
            {
                CodFirma = codFirma,
                BarCode = barcode
            };

            return Invoke<InfoCodBareArticolRequestWCF, InfoCodBareArticolResponse>(HttpMethod.Post, $"{baseURL}/InfoCodBareArticol", request, defaultRequestHeader);
        }

        /// <summary>
        /// The request model is wrapped in the request's Request property unchanged, like
        /// InfoArticole and AdaugaModificaPartener.
        /// </summary>
        public Task<HttpResponseMessage<LocalitatiResponse>> Localitati(LocalitatiRequest request)
        {
            return Invoke<LocalitatiRequestWCF, LocalitatiResponse>(HttpMethod.Post, $"{baseURL}/Localitati", new LocalitatiRequestWCF() { Request = request }, defaultRequestHeader);

        }

        /// <summary>
        /// This request fills CompanyId and Id instead of the CodFirma field that most requests
        /// here set. Mapping the arguments therefore depends on this request type's own field
        /// names.
        /// </summary>
        public Task<HttpResponseMessage<PartenerResponse>> GetPartener(int companyId, int id)
        {
            return Invoke<GetPartenerRequestWCF, PartenerResponse>(HttpMethod.Post, $"{baseURL}/GetPartener", new GetPartenerRequestWCF() { CompanyId = companyId, Id = id }, defaultRequestHeader);

        }
    }
}
