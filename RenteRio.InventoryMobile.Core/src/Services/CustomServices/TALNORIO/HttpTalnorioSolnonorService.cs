/*
 * Sends order-line and extended-field updates for the TALNORIO customisation as POST requests
 * under one base path. Each call goes through the inherited Invoke, which receives the request
 * body and a header built fresh for that call. Because the header reads the current session each
 * time, a change of user between calls is picked up.
 */
using RenteRio.Essentials;
using RenteRio.InventoryMobile.Core.BusinessLogicLayer;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.Network;
using RenteRio.Network.Models;

using Newtonsoft.Json;

using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace RenteRio.InventoryMobile.Core.Services.CustomServices.TALNORIO
{
    public class HttpTalnorioSolnonorService : Http.BaseHttpService, ICIaSolnonorService
    {
        private const string baseURL = "RenteRio.WinMentor.WebService/TalnorioService";
        public HttpTalnorioSolnonorService(TimeSpan? timeout = null) : base(timeout)
        {
        }

        /// <summary>
        /// Evaluated on every access. When no user is signed in, or the user has no User object,
        /// the user ID, password and last argument are all null. The last argument reuses the user
        /// ID as text.
        /// </summary>
        private HTTPRequestHeader defaultRequestHeader
        {
            get
            {
                return new HTTPRequestHeader(databaseConnectionId: MobileRestApi.Instance.DatabaseConnectionIdentifier,
                    deviceID: SecurityBLL.DeviceId,
                    userID: SecurityBLL.CurrentUser?.User?.ID,
                    password: SecurityBLL.CurrentUser?.UserPassword,
                    salt: SecurityBLL.CurrentUser?.User?.ID.ToString());
            }
        }


        /// <summary>
        /// The URL segment is UpdateLiniiComenzi, not this method's name, so renaming the method
        /// must not change the path.
        /// </summary>
        public Task<RenteRio.Http.HttpResponseMessage<BaseResponse?>> UpdateOrder(Requests.TALNORIOUpdateLiniiComenziRequest request)
        {
            return Invoke<Requests.TALNORIOUpdateLiniiComenziRequest, BaseResponse?>(HttpMethod.Post, $"{baseURL}/UpdateLiniiComenzi", request, defaultRequestHeader);
        }

        public Task<RenteRio.Http.HttpResponseMessage<BaseResponse?>> UpdateOrderExtendedFields(Requests.UpdateOrderExtendedFieldsRequest request)
        {
            return Invoke<Requests.UpdateOrderExtendedFieldsRequest, BaseResponse?>(HttpMethod.Post, $"{baseURL}/UpdateOrderExtendedFields", request, defaultRequestHeader);
        }
    }
}
