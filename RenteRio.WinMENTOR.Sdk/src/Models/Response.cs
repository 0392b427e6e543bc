using Newtonsoft.Json;

namespace RenteRio.WinMENTOR.Sdk.Models
{
    public class Response
    {
        // JsonProperty keeps these three in the JSON of derived responses marked [DataContract],
        // which otherwise serialize only their [DataMember]s.
        [JsonProperty]
        public bool Success { get; set; }

        [JsonProperty]
        public string Error { get; set; }

        [JsonProperty]
        public string ErrorStack { get; set; }

        /// <summary>
        /// Error is used when it has text; otherwise the stack is returned, which may itself be
        /// null.
        /// </summary>
        public string ErrorMessage => !string.IsNullOrWhiteSpace(this.Error) ? this.Error : this.ErrorStack;
    }
}
