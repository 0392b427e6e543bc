/*
 * Contract with two settable enum options; both enums share CodExtern and CodIntern and differ
 * only in their third value.
 */
namespace RenteRio.WinMENTOR.Sdk.Interfaces
{
    public interface IConfiguration
    {
        ModIdentificareArticoleEnum ModIdentificareArticole { get; set; }
        ModIdentificareParteneriEnum ModIdentificareParteneri { get; set; }
    }

    public enum ModIdentificareArticoleEnum { CodExtern, CodIntern, CodObiect}

    public enum ModIdentificareParteneriEnum {CodExtern, CodIntern, CodFiscal}
}
