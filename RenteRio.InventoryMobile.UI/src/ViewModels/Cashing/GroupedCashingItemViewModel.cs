/*
 * Groups cashing lines under one document header. The class is itself an ObservableCollection of
 * CashingViewModel items, so adding or removing lines raises collection-change notifications. Its
 * header and client properties are plain auto-properties and raise no change notifications.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Trezorerie.Incasari;
using static RenteRio.WinMENTOR.Sdk.Entities.Trezorerie.Incasari.Incasare;
using System;
using System.Collections.ObjectModel;

namespace RenteRio.InventoryMobile.UI.ViewModels.Cashing
{
    public class GroupedCashingItemViewModel : ObservableCollection<CashingViewModel>
    {
        #region Date generale
        public string Descriere { get; set; }
        /// <summary>
        /// The enum type resolves through the static import of Incasare.
        /// </summary>
        public TipTranzactieEnum TipTranzactie { get; set; }
        public int CODTrezor1 { get; set; }
        public int CODTrezor { get; set; }
        public DateTime DataDoc { get; set; }
        public int CodPers { get; set; }
        public string Nume { get; set; }
        public string Prenume { get; set; }
        public string SerieDoc { get; set; }
        public string NrDoc { get; set; }
        #endregion

        #region Date extinse client

        /// <summary>
        /// This is a separate property from CodPers, so client and person data can be set
        /// independently.
        /// </summary>
        public int CodPart { get; set; }
        public string DenumireClient { get; set; }
        public string RegCom { get; set; }
        public string CFPrincipal { get; set; }
        public string CFAdresa { get; set; }
        public string Strada { get; set; }
        public string Localitate { get; set; }
        public string Judet { get; set; }
        public string CodPostal { get; set; }
        public string Bloc { get; set; }
        public string Scara { get; set; }
        public string Etaj { get; set; }
        public string Apart { get; set; }
        public string Nr2 { get; set; }
        /// <summary>
        /// Nr1 is a nullable int while Nr2 is a string.
        /// </summary>
        public int? Nr1 { get; set; }
        /// <summary>
        /// This is stored as its own value and is not built from the address fields above.
        /// </summary>
        public string Adresa { get; set; }

        #endregion

        #region Date extinse incasare

        /// <summary>
        /// This is set directly and is not summed from the items' Valoare.
        /// </summary>
        public double ValDoc { get; set; }
        public bool PlataPrinBanca { get; set; }

        #endregion
    }
}
