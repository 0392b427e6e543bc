/*
 * Wraps WMClasaPartener entries in a BaseResponse reply. Items is an auto-property rather than a
 * public field, but once marked DataMember both forms are serialized alike.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri.Clase;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    [DataContract]
    public class ClaseParteneriResponse : BaseResponse
    {
        [DataMember]
        public List<WMClasaPartener> Items { get; set; }

        public ClaseParteneriResponse() { }

        public ClaseParteneriResponse(List<WMClasaPartener> items)
        {
            Items = items;
        }

        public ClaseParteneriResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
