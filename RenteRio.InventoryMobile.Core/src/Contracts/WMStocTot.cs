/*
 * A record keyed by Art with six integer Atr fields and five decimal quantities. It can be built
 * from a JSON object by the explicit conversion, written as (WMStocTot)json, which reads each
 * property by the exact name written in it.
 */
using RenteRio.MVVM.Models;
using RenteRio.Network.Json;
using Newtonsoft.Json.Linq;

namespace RenteRio.InventoryMobile.Core.Contracts
{
    public class WMStocTot : BaseModel
    {
        /// <summary>
        /// Read-only, so ID always follows Art.
        /// </summary>
        public override int ID { get => Art; }
        public int Art { get; set; }
        public int Atr10 { get; set; }
        public int Atr11 { get; set; }
        public int Atr20 { get; set; }
        public int Atr21 { get; set; }
        public int Atr30 { get; set; }
        public int Atr31 { get; set; }
        public decimal Comandat { get; set; }
        public decimal Rezervat { get; set; }
        public decimal Stocreal { get; set; }
        public decimal Neoperat { get; set; }
        public decimal Emulare { get; set; }

        /// <summary>
        /// A null JObject gives null instead of an instance, so a cast of a missing node needs a
        /// null check afterwards. Every field is read through ValueOrDefault under the same name as
        /// the property.
        /// </summary>
        public static explicit operator WMStocTot(JObject json)
        {
            if (json == null)
            {
                return null;
            }

            return new WMStocTot
            {
                Art = json.ValueOrDefault<int>("Art"),
                Atr10 = json.ValueOrDefault<int>("Atr10"),
                Atr11 = json.ValueOrDefault<int>("Atr11"),
                Atr20 = json.ValueOrDefault<int>("Atr20"),
                Atr21 = json.ValueOrDefault<int>("Atr21"),
                Atr30 = json.ValueOrDefault<int>("Atr30"),
                Atr31 = json.ValueOrDefault<int>("Atr31"),
                Comandat = json.ValueOrDefault<decimal>("Comandat"),
                Rezervat = json.ValueOrDefault<decimal>("Rezervat"),
                Stocreal = json.ValueOrDefault<decimal>("Stocreal"),
                Neoperat = json.ValueOrDefault<decimal>("Neoperat"),
                Emulare = json.ValueOrDefault<decimal>("Emulare")
            };
        }
    }
}
