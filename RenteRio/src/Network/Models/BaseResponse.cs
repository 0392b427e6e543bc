using Newtonsoft.Json;

namespace RenteRio.Network.Models {

   public class BaseResponse {
      // JsonProperty keeps these three in the JSON of derived responses marked [DataContract],
      // which otherwise serialize only their [DataMember]s.
      [JsonProperty]
      public bool Success { get; set; }
      [JsonProperty]
      public int ErrorCode { get; set; }
      [JsonProperty]
      public string ErrorMessage { get; set; }

      public BaseResponse() {
         Success = true;
      }
      public BaseResponse(int errorCode, string errorMessage) {
         Success = false;
         ErrorCode = errorCode;
         ErrorMessage = errorMessage;
      }
      public BaseResponse(bool success, int errorCode, string errorMessage) {
         Success = success;
         ErrorCode = errorCode;
         ErrorMessage = errorMessage;
      }

      public override string ToString() {
         return $"({ErrorCode}) {ErrorMessage}";
      }

   }
}
