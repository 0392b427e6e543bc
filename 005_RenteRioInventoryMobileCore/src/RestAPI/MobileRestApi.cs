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
using RenteRio.InventoryMobile.Core.Services.Responses.Nomenclatoare;
using RenteRio.InventoryMobile.Core.Services.Requests.Inventories;
using RenteRio.InventoryMobile.Core.Services.Responses.Inventories;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.WinMENTOR.API.Models.Iesiri.Responses;
using RenteRio.WinMENTOR.API.Models.Incasari.Responses;
using RenteRio.WinMENTOR.API.Models.Incasari.Requests;
using RenteRio.InventoryMobile.Core.Services.Requests.Outgoing;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using RenteRio.WinMENTOR.API.Models.MainService.Responses;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Requests;
using RenteRio.InventoryMobile.Core.Services.Requests.Deliveries;

namespace RenteRio.InventoryMobile.Core.RestAPI
{
	public class MobileRestApi
	{
		protected RestApi API;

		private const string _urlOrders = "RenteRio.WinMentor.WebService/WMOrders";

		private string _userAgent;

		private const int defaultPort = 28818;

		private const string defaultHost = "";

		private static MobileRestApi sharedInstance;

		public string DatabaseConnectionIdentifier { get; private set; } = string.Empty;

		private HTTPRequestHeader defaultRequestHeader => new HTTPRequestHeader(DatabaseConnectionIdentifier, SecurityBLL.DeviceId, SecurityBLL.CurrentUser?.User?.ID, SecurityBLL.CurrentUser?.UserPassword, SecurityBLL.CurrentUser?.User?.ID.ToString());

		public string HostAddress
		{
			get
			{
				return Preferences.Get("HostAddress", "");
			}
			set
			{
				Preferences.Set("HostAddress", value);
			}
		}

		public int HostPort
		{
			get
			{
				return Preferences.Get("HostPort", 28818);
			}
			set
			{
				Preferences.Set("HostPort", value);
			}
		}

		public bool IsInitialized => API != null;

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

		private MobileRestApi()
		{
			_userAgent = "RenteRio.InventoryMobile.MobileEdition." + Device.RuntimePlatform;
		}

		private static MobileRestApi CreateInstance()
		{
			return new MobileRestApi();
		}

		public void Initialize()
		{
			API = new RestApi(RenteRio.Diagnostics.XF.Diagnostics.Instance, _userAgent, HostAddress, HostPort);
		}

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

		public void SetCurrentConnection(string connectionIdentifier)
		{
			DatabaseConnectionIdentifier = connectionIdentifier;
		}

		public Task DownloadNewVersionAsync(string requestUrl, Stream destination, IProgress<float> progress = null, CancellationToken cancellationToken = default(CancellationToken))
		{
			return new HttpMainService().DownloadNewVersionAsync(requestUrl, destination, progress, cancellationToken);
		}

		public async Task<BaseResponse> Test()
		{
			HttpResponseMessage<BaseResponse> httpResponseMessage = await new HttpMainService(TimeSpan.FromSeconds(5.0)).Test();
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

		public async Task<BaseResponse> CallClient(int id)
		{
			HttpResponseMessage<BaseResponse> httpResponseMessage = await new HttpMainService().CallClient(new CallClientRequest
			{
				Id = id
			});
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

		public async Task<BaseResponse> RegisterDevice(string description)
		{
			HttpResponseMessage<BaseResponse> httpResponseMessage = await new HttpMainService().RegisterDevice(new RegisterDeviceRequest
			{
				Description = description
			});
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

		public async Task<ConnectionsResponse> GetConnection()
		{
			HttpResponseMessage<ConnectionsResponse> httpResponseMessage = await new HttpMainService().GetConnections();
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new ConnectionsResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		public async Task<FirmeResponse> GetFirme()
		{
			HttpResponseMessage<FirmeResponse> httpResponseMessage = await new HttpMainService().GetFirme();
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new FirmeResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		public async Task<SubunitatiResponse> GetSubunitati(SubunitatiRequest request)
		{
			HttpResponseMessage<SubunitatiResponse> httpResponseMessage = await new HttpMainService().GetSubunitati(request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new SubunitatiResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		public async Task<CheckVersionResponse> CheckVersion()
		{
			int terminaOS = ((Device.RuntimePlatform == "iOS") ? 1 : ((Device.RuntimePlatform == "Android") ? 2 : ((Device.RuntimePlatform == "UWP") ? 3 : 0)));
			HttpResponseMessage<CheckVersionResponse> httpResponseMessage = await new HttpMainService().CheckVersion(new CheckVersionRequest
			{
				AppVersion = AppInfo.VersionString,
				TerminaOS = terminaOS
			});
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

		public async Task<FacturaIesireResponse> GetFacturaIesire(FacturaIesireRequest request)
		{
			HttpResponseMessage<FacturaIesireResponse> httpResponseMessage = await new HttpOutgoingService().FacturaIesire(request);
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

		public async Task<InfoArticoleResponse> InfoArticole(InfoArticoleRequest request)
		{
			HttpResponseMessage<InfoArticoleResponse> httpResponseMessage = await new HttpNomenclatoareService().InfoArticole(request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new InfoArticoleResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		public async Task<ClaseParteneriResponse> ClaseParteneri(ClaseParteneriRequest request)
		{
			HttpResponseMessage<ClaseParteneriResponse> httpResponseMessage = await new HttpNomenclatoareService().ClaseParteneri(request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new ClaseParteneriResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		public async Task<PersoaneResponse> Persoane(PersoaneRequest request)
		{
			HttpResponseMessage<PersoaneResponse> httpResponseMessage = await new HttpNomenclatoareService().Persoane(request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new PersoaneResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		public async Task<SearchParteneriResponse> SearchParteneri(SearchParteneriRequest request)
		{
			HttpResponseMessage<SearchParteneriResponse> httpResponseMessage = await new HttpNomenclatoareService().SearchParteneri(request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new SearchParteneriResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		public async Task<GestiuniResponse> GetListaGestiuni(GestiuniRequest request)
		{
			HttpResponseMessage<GestiuniResponse> httpResponseMessage = await new HttpNomenclatoareService().Gestiuni(request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new GestiuniResponse((int)httpResponseMessage.OriginalResponse.StatusCode, httpResponseMessage.OriginalResponse.ReasonPhrase);
			}
			return httpResponseMessage.Data;
		}

		public async Task<IesiriHeadersResponse> IesiriHeaders(IesiriHeadersRequestWCF request)
		{
			HttpResponseMessage<IesiriHeadersResponse> httpResponseMessage = await new HttpOutgoingService().IesiriHeaders(request);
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

		public async Task<InfoFacturiClientiResponse> InfoFacturiClienti(InfoFacturiClientiRequestWCF request)
		{
			HttpResponseMessage<InfoFacturiClientiResponse> httpResponseMessage = await new HttpOutgoingService().InfoFacturiClienti(request);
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

		public async Task<UsersResponse> GetUsers(UsersRequest request)
		{
			HttpResponseMessage<UsersResponse> httpResponseMessage = await new HttpMainService().GetUsers(request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new UsersResponse((int)httpResponseMessage.OriginalResponse.StatusCode, httpResponseMessage.OriginalResponse.ReasonPhrase);
			}
			return httpResponseMessage.Data;
		}

		public async Task<GetCaracterizariContabileResponse> GetListaCaracterizariContabile(GetCaracterizariContabileRequest request)
		{
			HttpResponseMessage<GetCaracterizariContabileResponse> httpResponseMessage = await new HttpNomenclatoareService().GetCaracterizariContabile(request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new GetCaracterizariContabileResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		public async Task<GetClaseArticoleResponse> GetClaseArticole(GetClaseArticoleRequest request)
		{
			HttpResponseMessage<GetClaseArticoleResponse> httpResponseMessage = await new HttpNomenclatoareService().GetClaseArticole(request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new GetClaseArticoleResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		public async Task<GetClaseStatisticeArticoleResponse> GetClaseStatisticeArticole(GetClaseStatisticeArticoleRequest request)
		{
			HttpResponseMessage<GetClaseStatisticeArticoleResponse> httpResponseMessage = await new HttpNomenclatoareService().GetClaseStatisticeArticole(request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new GetClaseStatisticeArticoleResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		public async Task<BaseResponse> ModificaClasaArticol(ModificareClasaArticolRequest request)
		{
			HttpResponseMessage<BaseResponse> httpResponseMessage = await new HttpNomenclatoareService().ModificareClasaArticol(request);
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

		public async Task<BaseResponse> ModificaClasaStatisticaArticol(ModificaClasaStatisticaArticolRequest request)
		{
			HttpResponseMessage<BaseResponse> httpResponseMessage = await new HttpNomenclatoareService().ModificaClasaStatisticaArticol(request);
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

		public async Task<ArticoleBaseInfoResponse> GetArticlesBaseInfo(ArticoleBaseInfoRequest request)
		{
			HttpResponseMessage<ArticoleBaseInfoResponse> httpResponseMessage = await new HttpNomenclatoareService().GetArticlesBaseInfo(request);
			if (!httpResponseMessage.IsSuccessStatusCode)
			{
				return new ArticoleBaseInfoResponse
				{
					ErrorCode = (int)httpResponseMessage.OriginalResponse.StatusCode,
					ErrorMessage = httpResponseMessage.OriginalResponse.ReasonPhrase,
					Success = false
				};
			}
			return httpResponseMessage.Data;
		}

		public async Task<ArticoleDetaliateResponse> ArticoleDetaliate(ArticoleDetaliateRequest request)
		{
			HttpResponseMessage<ArticoleDetaliateResponse> httpResponseMessage = await new HttpNomenclatoareService().ArticoleDetaliate(request);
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

		public async Task<BaseResponse> UpdateStadiuComanda(UpdateStadiuComandaRequest request)
		{
			HttpResponseMessage<BaseResponse> httpResponseMessage = await new HttpDeliveryService().UpdateStadiuComanda(request);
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

		public async Task<ResponseMessage> GetOrdersHeaders(int codFirma, int codSubunitate)
		{
			return await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/GetOrdersHeaders", defaultRequestHeader.Headers, new JObject
			{
				new JProperty("codFirma", codFirma),
				new JProperty("codSubunitate", codSubunitate)
			});
		}

		public async Task<ResponseMessage> GetOrder(int codFirma, int id, bool force)
		{
			return await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/GetOrder", defaultRequestHeader.Headers, new JObject
			{
				new JProperty("codFirma", codFirma),
				new JProperty("id", id),
				new JProperty("force", force)
			});
		}

		public async Task UnlockOrder(int id)
		{
			ResponseMessage response = await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/UnlockOrder", defaultRequestHeader.Headers, new JObject(new JProperty("id", id)));
			VerifyResponse(response);
		}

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
			return (Order)response.GetObjectFromToken(typeof(Order), "Order");
		}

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
			return (int)response.GetObjectFromToken(typeof(int), "RecordsToSend");
		}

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
			ResponseMessage response = await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/InsertUpdateOrderItem", defaultRequestHeader.Headers, new JObject
			{
				new JProperty("orderId", orderId),
				new JProperty("adjustmentMotivationId", adjustmentMotivationId),
				new JProperty("item", jObject)
			}, null, 30, "", "", addDeviceUserHeaders: true);
			VerifyResponse(response);
			return (OrderItemSaveResponse)response.GetObject(typeof(OrderItemSaveResponse));
		}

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

		public async Task<Order> ProcessOrder(int idOrder)
		{
			ResponseMessage response = await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/ProcessOrder", defaultRequestHeader.Headers, new JObject(new JProperty("idOrder", idOrder)));
			VerifyResponse(response);
			return (Order)response.GetObjectFromToken(typeof(Order), "Order");
		}

		public async Task<Order> MarkOrderAsProcessed(int idOrder)
		{
			ResponseMessage response = await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/MarkOrderAsProcessed", defaultRequestHeader.Headers, new JObject(new JProperty("idOrder", idOrder)));
			VerifyResponse(response);
			return (Order)response.GetObjectFromToken(typeof(Order), "Order");
		}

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
			ResponseMessage response = await API.SendRequest(HttpMethod.Post, "RenteRio.WinMentor.WebService/WMOrders/GetAdjustmentMotivations", defaultRequestHeader.Headers, null);
			VerifyResponse(response);
			return (List<AdjustmentMotivation>)response.GetObjectFromToken(typeof(List<AdjustmentMotivation>), "Items");
		}
	}
}
