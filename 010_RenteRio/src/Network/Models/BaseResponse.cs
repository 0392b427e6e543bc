namespace RenteRio.Network.Models {

   public class BaseResponse {
      public bool Success { get; set; }
      public int ErrorCode { get; set; }
      public string ErrorMessage { get; set; }

      public BaseResponse() {
         Success = true;
      }
      public BaseResponse(int errorCode, string errorMessage) {
         Success = false;
         ErrorCode = errorCode;
         ErrorMessage = errorMessage;
      }

      public override string ToString() {
         return $"({ErrorCode}) {ErrorMessage}";
      }

   }
}
