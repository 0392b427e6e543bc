/*
 * Identifies a SystemSettingFirma.Settings value for a codFirma, with codSubunitate and
 * codGestiune that may be left null, each under its attribute's JSON key.
 */
using RenteRio.WinMENTOR.API.Models.System;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Main
{
    internal class SettingFirmaRequestWCF
    {
        [JsonProperty("setting")]
        public SystemSettingFirma.Settings Setting { get; set; }

        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("codSubunitate")]
        public int? CodSubunitate { get; set; }

        [JsonProperty("codGestiune")]
        public int? CodGestiune { get; set; }
    }
}
