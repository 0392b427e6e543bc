/*
 * Return link on an item line, made of two plain integer codes: a document type and a line.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.RestApi.Iesiri.FacturaIesire
{
    public class IesiriClientiItemInfoDocRetur
    {
        public int TipDoc { get; set; }

        public int CodLinie { get; set; }
    }
}
