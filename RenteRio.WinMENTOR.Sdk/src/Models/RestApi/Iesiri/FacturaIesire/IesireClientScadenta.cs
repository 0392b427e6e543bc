/*
 * One instalment in IesireClient.Scadente: amount, term, a payment mode from
 * IesireClient.ModPlataEnum, and cost centre.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.RestApi.Iesiri.FacturaIesire
{
    using System;

    public class IesireClientScadenta
    {
        public double Valoare { get; set; }

        public DateTime Termen { get; set; }

        public IesireClient.ModPlataEnum ModPlata { get; set; }

        public string SimbolCentruCost { get; set; }
    }
}
