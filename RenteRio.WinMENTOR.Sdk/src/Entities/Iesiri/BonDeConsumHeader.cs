/*
 * Plain header record with no serialization attributes. It carries the gestiune three ways, as
 * name, as symbol and as code.
 */
using System;

namespace RenteRio.WinMENTOR.Sdk.Entities.Iesiri
{
    public class BonDeConsumHeader
    {
        public int Cod { get; set; }
        public DateTime Data { get; set; }
        public string Serie { get; set; }
        public int Numar { get; set; }
        public string Gestiune { get; set; }
        public string SimbolGestiune { get; set; }
        public int CodGestiune { get; set; }
        public string Obs { get; set; }
        public decimal Valoare { get; set; }
    }
}
