/*
 * Serves as the app's single gateway to the server, through two separate paths. Most methods get a
 * fresh typed client from one of the Http* factory methods, await one call, and turn a non-success
 * HTTP status into an error response of the expected type instead of throwing. The factory clients
 * take their host and port from the injected preferences service and sign requests through the
 * shared session context. The order methods instead post hand-built JSON through the RestApi in
 * API, which Initialize builds from the host and port kept in device preferences. Those either
 * return the raw ResponseMessage or throw through VerifyResponse, so SetServices must run before
 * any client or connection call, and Initialize before any order call.
 */
using System.Linq;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.Services.Abstractions;
using RenteRio.InventoryMobile.Core.Services.CustomServices.TALNORIO;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres;
using RenteRio.WinMENTOR.Sdk.Common;
using System;
using RenteRio.Http;
using RenteRio.Network;
using RenteRio.Network.Models;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using RenteRio.Diagnostics.XF;
using System.Collections.Generic;
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.InventoryMobile.Core.Contracts.Orders;
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;
using RenteRio.InventoryMobile.Core.Services.Http;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.InventoryMobile.Core.Services.Requests;
using RenteRio.InventoryMobile.Core.Services.Responses;
using RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;
using RenteRio.InventoryMobile.Core.Services.Requests.Inventories;
using RenteRio.InventoryMobile.Core.Services.Responses.Inventories;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.WinMENTOR.API.Models.Iesiri.Responses;
using RenteRio.WinMENTOR.API.Models.Incasari.Responses;
using RenteRio.WinMENTOR.API.Models.Incasari.Requests;
using RenteRio.InventoryMobile.Core.Services.Requests.Outgoing;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using RenteRio.WinMENTOR.API.Models.MainService.Responses;

namespace RenteRio.InventoryMobile.Core.RestAPI
{
	public class MobileRestApi
	{
		/// <summary>
		/// Null until Initialize runs; every order method dereferences it, so those calls need
		/// Initialize first.
		/// </summary>
		protected RestApi API;

		private const string _urlOrders = "RenteRio.WinMentor.WebService/WMOrders";

		private string _userAgent;

		/// <summary>
		/// Fallback port that HostPort returns while no "HostPort" preference has been stored.
		/// </summary>
		private const int defaultPort = 28818;

		/// <summary>
		/// Fallback that HostAddress returns while no "HostAddress" preference has been stored.
		/// </summary>
		private const string defaultHost = "";

		/// <summary>
		/// Filled on the first read of Instance and returned on every later read.
		/// </summary>
		private static MobileRestApi sharedInstance;

		/// <summary>
		/// Sent in every order request header and copied into the session context by SetServices
		/// and SetCurrentConnection, so both request paths target the same database connection.
		/// </summary>
		public string DatabaseConnectionIdentifier { get; private set; } = string.Empty;

		/// <summary>
		/// Rebuilt on every access, so each order request carries the current connection
		/// identifier, device id and logged-in user at the moment it is sent; when CurrentUser or
		/// its User is null, the user parts of the header are null.
		/// </summary>
		private HTTPRequestHeader defaultRequestHeader => new HTTPRequestHeader(DatabaseConnectionIdentifier, SecurityBLL.DeviceId, SecurityBLL.CurrentUser?.User?.ID, SecurityBLL.CurrentUser?.UserPassword, SecurityBLL.CurrentUser?.User?.ID.ToString());

		/// <summary>
		/// Reads and writes device preferences directly, so a new value survives app restarts; it
		/// only reaches API on the next Initialize call, and the Http* factories read their host
		/// from the preferences service instead.
		/// </summary>
		public string HostAddress
		{
			get
			{
				return Preferences.Get("HostAddress", defaultHost);
			}
			set
			{
				Preferences.Set("HostAddress", value);
			}
		}

		/// <summary>
		/// Stored under its own preferences key like HostAddress; a changed port likewise takes
		/// effect for order calls only after Initialize is called again.
		/// </summary>
		public int HostPort
		{
			get
			{
				return Preferences.Get("HostPort", defaultPort);
			}
			set
			{
				Preferences.Set("HostPort", value);
			}
		}

		/// <summary>
		/// True once Initialize has built API; the Http* factory methods do not depend on it.
		/// </summary>
		public bool IsInitialized => API != null;

		/// <summary>
		/// Lazily creates the one shared object on first read and caches it in sharedInstance;
		/// because the constructor is private, this is the only way callers obtain an instance.
		/// </summary>
		public static MobileRestApi Instance
		{
			get
			{
				MobileRestApi mobileRestApi = sharedInstance;
				if (mobileRestApi == null)
				{
					MobileRestApi obj = CreateInstance();
					MobileRestApi mobileRestApi2 = obj;
					sharedInstance = obj;
					mobileRestApi = mobileRestApi2;
				}
				return mobileRestApi;
			}
		}

		/// <summary>
		/// The user agent ends with the runtime platform name, so the server can tell iOS, Android
		/// and UWP clients apart.
		/// </summary>
		private MobileRestApi()
		{
			_userAgent = "RenteRio.InventoryMobile.MobileEdition." + Device.RuntimePlatform;
		}

		private static MobileRestApi CreateInstance()
		{
			return new MobileRestApi();
		}

		/// <summary>
		/// Builds the RestApi from the current HostAddress and HostPort; calling it again after
		/// those change replaces API, so later order calls go to the new server.
		/// </summary>
		public void Initialize()
		{
			API = new RestApi(RenteRio.Diagnostics.XF.Diagnostics.Instance, _userAgent, HostAddress, HostPort);
		}

		/// <summary>
		/// Turns a failed order call into an exception in two stages: a non-success HTTP status
		/// throws with the reason phrase, and otherwise the body is read as a BaseResponse and a
		/// false Success throws with the server's ErrorMessage. Callers therefore never see a
		/// failed response returned normally.
		/// </summary>
		private void VerifyResponse(ResponseMessage response)
		{
			if (!response.IsSuccessStatusCode)
			{
				throw new Exception(response.ReasonPhrase);
			}
			BaseResponse baseResponse = (BaseResponse)response.GetObject(typeof(BaseResponse));
			if (!baseResponse.Success)
			{
				throw new Exception(baseResponse.ErrorMessage);
			}
		}

		/// <summary>
		/// Needs SetServices to have run first, since it writes through to the session context used
		/// by every typed client.
		/// </summary>
		public void SetCurrentConnection(string connectionIdentifier)
		{
			DatabaseConnectionIdentifier = connectionIdentifier;
			// Keeps the session context in step so the typed clients and the order header use the
			// same connection.
			_sessionContext.DatabaseConnectionIdentifier = connectionIdentifier;
		}

		private IPreferencesService _preferencesService;

		private ISessionContext _sessionContext;

		/// <summary>
		/// The session every client below signs its requests with, and the preferences holding the
		/// server address; must be called before any client is made.
		/// </summary>
		public void SetServices(IPreferencesService preferencesService, ISessionContext sessionContext)
		{
			// Replaces any earlier services; typed clients already handed out keep the context
			// they were built with.
			_preferencesService = preferencesService;
			_sessionContext = sessionContext;
			// Pushes the identifier this object already holds into the new context, so a
			// connection chosen before the context was swapped is not lost.
			_sessionContext.DatabaseConnectionIdentifier = DatabaseConnectionIdentifier;
		}

		private string AppVersion => AppInfo.VersionString;

		/// <summary>
		/// Each factory call builds a new client from the host and port currently in the
		/// preferences service; a null timeout is passed through unchanged for the client to
		/// handle.
		/// </summary>
		public IMainService HttpMainService(TimeSpan? timeout = null) => new Mobitools.ApiClient.HttpMainService(RenteRio.Diagnostics.XF.Diagnostics.Instance, _sessionContext, _preferencesService.HostAddress, _preferencesService.HostPort, timeout, Device.RuntimePlatform, AppVersion);

		public INomenclatoareService HttpNomenclatoareService(TimeSpan? timeout = null) => new Mobitools.ApiClient.HttpNomenclatoareService(RenteRio.Diagnostics.XF.Diagnostics.Instance, _sessionContext, _preferencesService.HostAddress, _preferencesService.HostPort, timeout, Device.RuntimePlatform, AppVersion);

		public IDeliveryService HttpDeliveryService(TimeSpan? timeout = null) => new Mobitools.ApiClient.HttpDeliveryService(RenteRio.Diagnostics.XF.Diagnostics.Instance, _sessionContext, _preferencesService.HostAddress, _preferencesService.HostPort, timeout, Device.RuntimePlatform, AppVersion);

		public IOutgoingService HttpOutgoingService(TimeSpan? timeout = null) => new Mobitools.ApiClient.HttpOutgoingService(RenteRio.Diagnostics.XF.Diagnostics.Instance, _sessionContext, _preferencesService.HostAddress, _preferencesService.HostPort, timeout, Device.RuntimePlatform, AppVersion);

		public IPrintingService HttpPrintingService(TimeSpan? timeout = null) => new Mobitools.ApiClient.HttpPrintingService(RenteRio.Diagnostics.XF.Diagnostics.Instance, _sessionContext, _preferencesService.HostAddress, _preferencesService.HostPort, timeout, Device.RuntimePlatform, AppVersion);

		public IBarcodeService HttpBarcodeService(TimeSpan? timeout = null) => new Mobitools.ApiClient.HttpBarcodeService(RenteRio.Diagnostics.XF.Diagnostics.Instance, _sessionContext, _preferencesService.HostAddress, _preferencesService.HostPort, timeout, Device.RuntimePlatform, AppVersion);

		/// <summary>
		/// Unlike the clients above, these three are built from the timeout alone, without the
		/// session context, host, port or platform.
		/// </summary>
		public IIncomingService HttpIncomingService(TimeSpan? timeout = null) => new Services.Http.HttpIncomingService(timeout);

		public IInternalService HttpInternalService(TimeSpan? timeout = null) => new Services.Http.HttpInternalService(timeout);

		public ICIaSolnonorService HttpTalnorioSolnonorService(TimeSpan? timeout = null) => new HttpTalnorioSolnonorService(timeout);

		/// <summary>
		/// Uses a main-service client with no timeout argument and hands stream writing, progress
		/// reports and cancellation over to it.
		/// </summary>
		public Task DownloadNewVersionAsync(string requestUrl, Stream destination, IProgress<float> progress = null, CancellationToken cancellationToken = default(CancellationToken))
		{
			return HttpMainService().DownloadNewVersionAsync(requestUrl, destination, progress, cancellationToken);
		}

		/// <summary>
		/// Uses a 5-second timeout so a connectivity check against an unreachable server fails
		/// quickly.
		/// </summary>
		public async Task<BaseResponse> Test()
		{
			var httpResponseMessage = await HttpMainService(TimeSpan.FromSeconds(5.0)).Test();
			// A non-success status becomes a BaseResponse carrying the HTTP status code and reason
			// phrase; a success status returns the server's body unchanged, which may still report
			// Success false.
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new BaseResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// Follows the same pattern as Test, but with the client's own timeout.
		/// </summary>
		public async Task<BaseResponse> CallClient(int id)
		{
			var httpResponseMessage = await HttpMainService().CallClient(id);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new BaseResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// Returns the server's own BaseResponse on success, so callers still have to check Success
		/// for a refused registration.
		/// </summary>
		public async Task<BaseResponse> RegisterDevice(string description)
		{
			var httpResponseMessage = await HttpMainService().RegisterDevice(description);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new BaseResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// Unlike the other wrappers, it copies the server reply into the app's own
		/// ConnectionsResponse shape rather than returning it directly.
		/// </summary>
		public async Task<ConnectionsResponse> GetConnection()
		{
			var httpResponseMessage = await HttpMainService().GetConnections();
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new ConnectionsResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			// For example, a reply listing two connections becomes an array of two Connection
			// objects with the same identifiers and names; a null Connections list stays null.
			var data = httpResponseMessage.Data;
			return new ConnectionsResponse
			{
				Success = data.Success,
				ErrorCode = data.ErrorCode,
				ErrorMessage = data.ErrorMessage,
				Connections = data.Connections?.Select(x => new Connection { ConnectionIdentifier = x.ConnectionIdentifier, ConnectionName = x.ConnectionName }).ToArray()
			};
		}

		/// <summary>
		/// Same error mapping as Test: an HTTP failure returns a ListaFirmeResponse built from the
		/// status code and reason phrase.
		/// </summary>
		public async Task<ListaFirmeResponse> GetFirme()
		{
			var httpResponseMessage = await HttpMainService().GetFirme();
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new ListaFirmeResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// Only CodFirma is taken from the request; any other field on it is not sent.
		/// </summary>
		public async Task<ListaSubunitatiResponse> GetSubunitati(SubunitatiRequest request)
		{
			var httpResponseMessage = await HttpMainService().GetSubunitati(request.CodFirma);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new ListaSubunitatiResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// Sends the running app version together with a platform code so the server can report
		/// whether an update is needed.
		/// </summary>
		public async Task<CheckVersionResponse> CheckVersion()
		{
			// Platform code: iOS gives 1, Android 2, UWP 3 and any other platform 0; on an Android
			// device the call sends 2 with the app version string.
			int terminaOS = ((Device.RuntimePlatform == "iOS") ? 1 : ((Device.RuntimePlatform == "Android") ? 2 : ((Device.RuntimePlatform == "UWP") ? 3 : 0)));
			var httpResponseMessage = await HttpMainService().CheckVersion(AppInfo.VersionString, terminaOS);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new CheckVersionResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// Uses a newly constructed inventories client per call rather than one of the factories,
		/// so no timeout can be passed here.
		/// </summary>
		public async Task<GetInventoryHeadersResponse> GetInventories(GetInventoryHeadersRequest request)
		{
			HttpResponseMessage<GetInventoryHeadersResponse> httpResponseMessage = await new HttpInventoriesService().GetInventoryHeaders(request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new GetInventoryHeadersResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// Same shape as GetInventories: an HTTP failure becomes a GetInventoryResponse with the
		/// status code and reason phrase.
		/// </summary>
		public async Task<GetInventoryResponse> GetInventory(GetInventoryRequest request)
		{
			HttpResponseMessage<GetInventoryResponse> httpResponseMessage = await new HttpInventoriesService().GetInventory(request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new GetInventoryResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// The server's BaseResponse is returned as is on success; a rejected line shows up as
		/// Success false rather than as an exception.
		/// </summary>
		public async Task<BaseResponse> SaveInventoryLine(SaveInventoryLineRequest request)
		{
			HttpResponseMessage<BaseResponse> httpResponseMessage = await new HttpInventoriesService().SaveInventoryLine(request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new BaseResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// Goes through the outgoing client with its default timeout and maps an HTTP failure the
		/// same way as the main-service calls.
		/// </summary>
		public async Task<FacturaIesireResponse> GetFacturaIesire(FacturaIesireRequest request)
		{
			var httpResponseMessage = await HttpOutgoingService().FacturaIesire(request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new FacturaIesireResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// The company and sub-unit codes travel as separate arguments next to the request body;
		/// the collections client is constructed directly for each call.
		/// </summary>
		public async Task<IncasareNouaResponse> IncasareNoua(int fkFirma, int fkSubunitate, IncasareNouaRequest request)
		{
			HttpResponseMessage<IncasareNouaResponse> httpResponseMessage = await new HttpIncasariService().IncasareNoua(fkFirma, fkSubunitate, request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new IncasareNouaResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// Same construction and error mapping as IncasareNoua.
		/// </summary>
		public async Task<IncasariAgentResponse> IncasariAgent(int fkFirma, int fkSubunitate, IncasariAgentRequest request)
		{
			HttpResponseMessage<IncasariAgentResponse> httpResponseMessage = await new HttpIncasariService().IncasariAgent(fkFirma, fkSubunitate, request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new IncasariAgentResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// These nomenclature wrappers build their error response through a constructor taking the
		/// status code and reason phrase instead of setting the properties.
		/// </summary>
		public async Task<ArticoleInfoResponse> InfoArticole(InfoArticleParam request)
		{
			var httpResponseMessage = await HttpNomenclatoareService().InfoArticole(request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new ArticoleInfoResponse((int)httpResponseMessage.OriginalResponse.StatusCode, httpResponseMessage.OriginalResponse.ReasonPhrase);
			}
			return httpResponseMessage.Data;
		}

		public async Task<ClaseParteneriResponse> ClaseParteneri(int codFirma)
		{
			var httpResponseMessage = await HttpNomenclatoareService().ClaseParteneri(codFirma);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new ClaseParteneriResponse((int)httpResponseMessage.OriginalResponse.StatusCode, httpResponseMessage.OriginalResponse.ReasonPhrase);
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// A null agent or delegat flag is handed to the client unchanged, alongside the company
		/// code.
		/// </summary>
		public async Task<PersoaneResponse> Persoane(int codFirma, bool? agent, bool? delegat = null)
		{
			var httpResponseMessage = await HttpNomenclatoareService().Persoane(codFirma, agent, delegat);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new PersoaneResponse((int)httpResponseMessage.OriginalResponse.StatusCode, httpResponseMessage.OriginalResponse.ReasonPhrase);
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// Spreads the request's fields into separate client arguments in the client's parameter
		/// order.
		/// </summary>
		public async Task<ParteneriResponse> SearchParteneri(SearchParteneriRequest request)
		{
			var httpResponseMessage = await HttpNomenclatoareService().SearchParteneri(request.CodFirma, request.CodIntern, request.CodExtern, request.SearchText, request.ShowAddress);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new ParteneriResponse((int)httpResponseMessage.OriginalResponse.StatusCode, httpResponseMessage.OriginalResponse.ReasonPhrase);
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// On an HTTP failure, returns a GestiuniResponse built from the status code and reason
		/// phrase.
		/// </summary>
		public async Task<GestiuniResponse> GetListaGestiuni(int codFirma)
		{
			var httpResponseMessage = await HttpNomenclatoareService().Gestiuni(codFirma);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new GestiuniResponse((int)httpResponseMessage.OriginalResponse.StatusCode, httpResponseMessage.OriginalResponse.ReasonPhrase);
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// Only the inner Request object is sent; the outer wrapper is just a carrier.
		/// </summary>
		public async Task<IesiriHeadersResponse> IesiriHeaders(IesiriHeadersRequestWCF request)
		{
			var httpResponseMessage = await HttpOutgoingService().IesiriHeaders(request.Request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new IesiriHeadersResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// Unwraps the request the same way as IesiriHeaders before sending it through the outgoing
		/// client.
		/// </summary>
		public async Task<InfoFacturiClientiResponse> InfoFacturiClienti(InfoFacturiClientiRequestWCF request)
		{
			var httpResponseMessage = await HttpOutgoingService().InfoFacturiClienti(request.Request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new InfoFacturiClientiResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// The flag is passed straight through to the main-service client.
		/// </summary>
		public async Task<UsersResponse> GetUsers(bool showDeletedItems)
		{
			var httpResponseMessage = await HttpMainService().GetUsers(showDeletedItems);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new UsersResponse((int)httpResponseMessage.OriginalResponse.StatusCode, httpResponseMessage.OriginalResponse.ReasonPhrase);
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// The company code is the only value sent.
		/// </summary>
		public async Task<CaracterizariContabileResponse> GetListaCaracterizariContabile(int codFirma)
		{
			var httpResponseMessage = await HttpNomenclatoareService().GetCaracterizariContabile(codFirma);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new CaracterizariContabileResponse((int)httpResponseMessage.OriginalResponse.StatusCode, httpResponseMessage.OriginalResponse.ReasonPhrase);
			}
			return httpResponseMessage.Data;
		}

		public async Task<ClaseArticoleResponse> GetClaseArticole(int codFirma)
		{
			var httpResponseMessage = await HttpNomenclatoareService().GetClaseArticole(codFirma);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new ClaseArticoleResponse((int)httpResponseMessage.OriginalResponse.StatusCode, httpResponseMessage.OriginalResponse.ReasonPhrase);
			}
			return httpResponseMessage.Data;
		}

		public async Task<ClaseStatisticeArticoleResponse> GetClaseStatisticeArticole(int codFirma)
		{
			var httpResponseMessage = await HttpNomenclatoareService().GetClaseStatisticeArticole(codFirma);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new ClaseStatisticeArticoleResponse((int)httpResponseMessage.OriginalResponse.StatusCode, httpResponseMessage.OriginalResponse.ReasonPhrase);
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// The server's BaseResponse is returned as is when the HTTP call succeeds, so callers must
		/// check Success to learn whether the class changed.
		/// </summary>
		public async Task<BaseResponse> ModificaClasaArticol(int codFirma, int codArticol, int codClasa)
		{
			var httpResponseMessage = await HttpNomenclatoareService().ModificareClasaArticol(codFirma, codArticol, codClasa);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new BaseResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// Same as ModificaClasaArticol, but goes through the statistical-class endpoint of the
		/// nomenclature client.
		/// </summary>
		public async Task<BaseResponse> ModificaClasaStatisticaArticol(int codFirma, int codArticol, int codClasa)
		{
			var httpResponseMessage = await HttpNomenclatoareService().ModificaClasaStatisticaArticol(codFirma, codArticol, codClasa);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new BaseResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// Every filter after the sub-unit code is optional and passed through as given, nulls
		/// included.
		/// </summary>
		public async Task<ArticoleBaseInfoResponse> GetArticlesBaseInfo(int codFirma, int codSubunitate, string codIntern = null, string codExtern = null, string searchText = null, int? cod = null)
		{
			var httpResponseMessage = await HttpNomenclatoareService().GetArticlesBaseInfo(codFirma, codSubunitate, codIntern, codExtern, searchText, cod);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new ArticoleBaseInfoResponse((int)httpResponseMessage.OriginalResponse.StatusCode, httpResponseMessage.OriginalResponse.ReasonPhrase);
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// Builds its error response through property setters rather than the constructor used by
		/// InfoArticole.
		/// </summary>
		public async Task<ArticoleDetaliateResponse> ArticoleDetaliate(InfoArticleParam request)
		{
			var httpResponseMessage = await HttpNomenclatoareService().ArticoleDetaliate(request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new ArticoleDetaliateResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// Goes through the delivery client; on an HTTP failure it returns a BaseResponse with the
		/// status code and reason phrase.
		/// </summary>
		public async Task<BaseResponse> UpdateStadiuComanda(int codFirma, int codComanda, StadiiWMSComenzi stadiu)
		{
			var httpResponseMessage = await HttpDeliveryService().UpdateStadiuComanda(codFirma, codComanda, stadiu);
			if (!httpResponseMessage.IsSuccessStatusCode && !httpResponseMessage.IsSuccessStatusCode)
			{
				return new BaseResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		/// <summary>
		/// Returns the raw ResponseMessage without VerifyResponse, so the caller must check the
		/// status and body itself.
		/// </summary>
		public async Task<ResponseMessage> GetOrdersHeaders(int codFirma, int codSubunitate)
		{
			return await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/GetOrdersHeaders", defaultRequestHeader.Headers, new JObject
			{
				new JProperty("codFirma", codFirma),
				new JProperty("codSubunitate", codSubunitate)
			});
		}

		/// <summary>
		/// Also returns the raw response unchecked; the force flag is sent as a JSON boolean in the
		/// body.
		/// </summary>
		public async Task<ResponseMessage> GetOrder(int codFirma, int id, bool force)
		{
			return await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/GetOrder", defaultRequestHeader.Headers, new JObject
			{
				new JProperty("codFirma", codFirma),
				new JProperty("id", id),
				new JProperty("force", force)
			});
		}

		/// <summary>
		/// Throws on any HTTP or server-side failure through VerifyResponse, with nothing returned
		/// on success.
		/// </summary>
		public async Task UnlockOrder(int id)
		{
			ResponseMessage response = await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/UnlockOrder", defaultRequestHeader.Headers, new JObject(new JProperty("id", id)));
			VerifyResponse(response);
		}

		/// <summary>
		/// A null pagerNumber is sent as a JSON null value rather than being omitted from the body.
		/// </summary>
		public async Task SetPagerNumber(int orderId, int? pagerNumber)
		{
			ResponseMessage response = await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/SetPagerNumber", defaultRequestHeader.Headers, new JObject
			{
				new JProperty("orderId", orderId),
				new JProperty("pagerNumber", pagerNumber)
			});
			VerifyResponse(response);
		}

		public async Task SetPagerHandOver(int orderId)
		{
			ResponseMessage response = await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/SetPagerHandOver", defaultRequestHeader.Headers, new JObject(new JProperty("orderId", orderId)));
			VerifyResponse(response);
		}

		/// <summary>
		/// The header fields go into a nested "orderHeader" object, with the company and sub-unit
		/// codes at the top level; a null idClient is sent as JSON null.
		/// </summary>
		public async Task<Order> InsertUpdateOrder(int codFirma, int codSubunitate, int idComanda, int? idClient, string clientName, string fiscalCode, string clientExternalCode, string clientInternalCode, string notes)
		{
			JObject jObject = new JObject
			{
				new JProperty("Id", idComanda),
				new JProperty("ClientName", clientName),
				new JProperty("FiscalCode", fiscalCode),
				new JProperty("ClientExternalCode", clientExternalCode),
				new JProperty("ClientInternalCode", clientInternalCode),
				new JProperty("Notes", notes),
				new JProperty("IdClient", idClient)
			};
			ResponseMessage response = await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/InsertUpdateOrder", defaultRequestHeader.Headers, new JObject
			{
				new JProperty("codFirma", codFirma),
				new JProperty("codSubunitate", codSubunitate),
				new JProperty("orderHeader", jObject)
			});
			VerifyResponse(response);
			// Reads the saved order from the "Order" property of the reply body after verification
			// has passed.
			return (Order)response.GetObjectFromToken(typeof(Order), "Order");
		}

		/// <summary>
		/// A null adjustmentMotivationId is sent as JSON null; failures surface as exceptions.
		/// </summary>
		public async Task DeleteOrder(int id, int? adjustmentMotivationId)
		{
			ResponseMessage response = await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/DeleteOrder", defaultRequestHeader.Headers, new JObject
			{
				new JProperty("id", id),
				new JProperty("adjustmentMotivationId", adjustmentMotivationId)
			});
			VerifyResponse(response);
		}

		public async Task<int> DeleteOrderItem(int id, int? adjustmentMotivationId)
		{
			ResponseMessage response = await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/DeleteOrderItem", defaultRequestHeader.Headers, new JObject
			{
				new JProperty("id", id),
				new JProperty("adjustmentMotivationId", adjustmentMotivationId)
			});
			VerifyResponse(response);
			// Returns the integer in the reply's "RecordsToSend" property.
			return (int)response.GetObjectFromToken(typeof(int), "RecordsToSend");
		}

		/// <summary>
		/// Each item field is copied into the nested "item" object under its own name.
		/// </summary>
		public async Task<OrderItemSaveResponse> InsertUpdateOrderItem(int orderId, int? adjustmentMotivationId, OrderItem orderItem)
		{
			JObject jObject = new JObject
			{
				new JProperty("Id", orderItem.Id),
				new JProperty("ArticleName", orderItem.ArticleName),
				new JProperty("ExternalCode", orderItem.ExternalCode),
				new JProperty("IdArticle", orderItem.IdArticle),
				new JProperty("IdArticleObject", orderItem.IdArticleObject),
				new JProperty("InternalCode", orderItem.InternalCode),
				new JProperty("RegularPrice", orderItem.RegularPrice),
				new JProperty("Vat", orderItem.Vat),
				new JProperty("PriceWithoutVat", orderItem.PriceWithoutVat),
				new JProperty("Discount", orderItem.Discount),
				new JProperty("DiscountName", orderItem.DiscountName),
				new JProperty("Price", orderItem.Price),
				new JProperty("CodUM", orderItem.CodUM),
				new JProperty("UM", orderItem.UM),
				new JProperty("DoPrint", orderItem.DoPrint),
				new JProperty("QuantityOrdered", orderItem.QuantityOrdered),
				new JProperty("QuantityAccepted", orderItem.QuantityAccepted),
				new JProperty("DeliveryTime", orderItem.DeliveryTime)
			};
			// Unlike the other order calls, this one uses the longer SendRequest overload with
			// extra arguments.
			ResponseMessage response = await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/InsertUpdateOrderItem", defaultRequestHeader.Headers, new JObject
			{
				new JProperty("orderId", orderId),
				new JProperty("adjustmentMotivationId", adjustmentMotivationId),
				new JProperty("item", jObject)
			}, null, 30, "", "");
			VerifyResponse(response);
			// Deserializes the whole reply body as OrderItemSaveResponse instead of reading one
			// named property.
			return (OrderItemSaveResponse)response.GetObject(typeof(OrderItemSaveResponse));
		}

		/// <summary>
		/// Returns the order from the reply's "Order" property once VerifyResponse has passed.
		/// </summary>
		public async Task<Order> ExportOrderToWM(int codFirma, int codSubunitate, int idOrder)
		{
			ResponseMessage response = await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/ExportOrderToWM", defaultRequestHeader.Headers, new JObject
			{
				new JProperty("codFirma", codFirma),
				new JProperty("codSubunitate", codSubunitate),
				new JProperty("idOrder", idOrder)
			});
			VerifyResponse(response);
			return (Order)response.GetObjectFromToken(typeof(Order), "Order");
		}

		/// <summary>
		/// Needs only the order id; the updated order comes back under "Order".
		/// </summary>
		public async Task<Order> ProcessOrder(int idOrder)
		{
			ResponseMessage response = await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/ProcessOrder", defaultRequestHeader.Headers, new JObject(new JProperty("idOrder", idOrder)));
			VerifyResponse(response);
			return (Order)response.GetObjectFromToken(typeof(Order), "Order");
		}

		/// <summary>
		/// Same request shape and result handling as ProcessOrder, against its own endpoint.
		/// </summary>
		public async Task<Order> MarkOrderAsProcessed(int idOrder)
		{
			ResponseMessage response = await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/MarkOrderAsProcessed", defaultRequestHeader.Headers, new JObject(new JProperty("idOrder", idOrder)));
			VerifyResponse(response);
			return (Order)response.GetObjectFromToken(typeof(Order), "Order");
		}

		/// <summary>
		/// The lookup fields are wrapped under "param" and the raw response is returned unverified,
		/// so callers check and parse it themselves.
		/// </summary>
		public async Task<ResponseMessage> GetArticolOrder(int codComanda, int? codArticol, int codFirma, int codSubunitate, int? codClient, string codIntern, string codExtern)
		{
			JObject jObject = new JObject
			{
				new JProperty("CodComanda", codComanda),
				new JProperty("CodFirma", codFirma),
				new JProperty("CodSubunitate", codSubunitate),
				new JProperty("CodIntern", codIntern),
				new JProperty("CodArticol", codArticol),
				new JProperty("CodExtern", codExtern),
				new JProperty("CodClient", codClient)
			};
			return await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/GetArticol", defaultRequestHeader.Headers, new JObject(new JProperty("param", jObject)));
		}

		public async Task<List<AdjustmentMotivation>> GetAdjustmentMotivations()
		{
			// The null is cast to JContainer to pick the SendRequest overload that takes a JSON
			// body, so the request goes out with no body.
			ResponseMessage response = await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/GetAdjustmentMotivations", defaultRequestHeader.Headers, (JContainer)null);
			VerifyResponse(response);
			// Reads the list from the reply's "Items" property.
			return (List<AdjustmentMotivation>)response.GetObjectFromToken(typeof(List<AdjustmentMotivation>), "Items");
		}
	}
}
