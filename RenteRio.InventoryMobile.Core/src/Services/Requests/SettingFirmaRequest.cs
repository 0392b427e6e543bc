/*
 * Selects a setting by a Settings enum value for a given codFirma. The codSubunitate and
 * codGestiune fields are optional integers that stay null unless they are set.
 */
using RenteRio.WinMENTOR.API.Models.System;

using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests;

public class SettingFirmaRequest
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
