/*
 * Inventory entity extended with its lines and article classes, so all of them travel in one
 * serialized object.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole.Clase;
using RenteRio.WinMENTOR.Sdk.Entities.Inventare;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Inventory
{
    [DataContract]
    public class InventoryData : WMInventar
    {
        /// <summary>
        /// Null until assigned, since nothing here creates the list.
        /// </summary>
        [DataMember]
        public List<InventoryLine> Lines { get; set; }
        [DataMember]
        public List<WMClasaArticol> ClaseArticole { get; set; }
    }
}
