/*
 * Holds nested exchange-rate data. A CurrencyExchangeType groups several CurrencyExchangeValue
 * entries, each made of a code and a decimal value.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.CurrencyExchangeRate
{
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;

    using RenteRio.WinMENTOR.API.Models.Base;

    public class CurrencyExchangeType
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public CurrencyExchangeValue[] CurrencyExchangeRateValue { get; set; }
    }

    public class CurrencyExchangeValue
    {
        public string Code { get; set; }
        public decimal Value { get; set; }
    }
}
