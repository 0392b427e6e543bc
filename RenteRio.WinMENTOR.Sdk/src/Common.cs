/*
 * Enumerations in the Common namespace shared by the SDK's models and callers: transaction-nature,
 * transport and delivery codes, input and output document kinds, warehouse and order-line types,
 * consumption kinds, WMS processing stages and WinmentorTypeEnum. Many members carry an EnumMember
 * value, which a serializer that honours that attribute writes instead of the member name, so the
 * C# name and the text on the wire differ. Several enums also declare aliases that share a value
 * with another member; these add names, not new values.
 */
namespace RenteRio.WinMENTOR.Sdk
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    namespace Common
    {
        /// <summary>
        /// Identifiers cannot hold a dot, so each code is named with underscores and the dotted
        /// code sits in EnumMember: S1_1 is written as "1.1" and S3 as "3". The underlying numbers
        /// run 0 to 21 in declaration order and do not match the codes (S2_1 is 5), so inserting a
        /// member renumbers every member after it.
        /// </summary>
        public enum SimbolNaturaTranzEnum
        {
            [EnumMember(Value = "1.1")]
            S1_1,
            [EnumMember(Value = "1.2")]
            S1_2,
            [EnumMember(Value = "1.3")]
            S1_3,
            [EnumMember(Value = "1.4")]
            S1_4,
            [EnumMember(Value = "1.9")]
            S1_9,
            [EnumMember(Value = "2.1")]
            S2_1,
            [EnumMember(Value = "2.2")]
            S2_2,
            [EnumMember(Value = "2.3")]
            S2_3,
            [EnumMember(Value = "2.9")]
            S2_9,
            [EnumMember(Value = "3")]
            S3,
            [EnumMember(Value = "4.1")]
            S4_1,
            [EnumMember(Value = "4.2")]
            S4_2,
            [EnumMember(Value = "4.3")]
            S4_3,
            [EnumMember(Value = "5.1")]
            S5_1,
            [EnumMember(Value = "5.2")]
            S5_2,
            [EnumMember(Value = "5.3")]
            S5_3,
            [EnumMember(Value = "6")]
            S6,
            [EnumMember(Value = "7")]
            S7,
            [EnumMember(Value = "8")]
            S8,
            [EnumMember(Value = "9.1")]
            S9_1,
            [EnumMember(Value = "9.2")]
            S9_2,
            [EnumMember(Value = "9.3")]
            S9_3,
        }

        /// <summary>
        /// The text pairs a code with a name, e.g. Rutier is written as "3.Rutier" while its
        /// underlying value is 2; no member carries code 7, so NavalInterior (value 6) is written
        /// with code 8.
        /// </summary>
        public enum SimbolModTransportEnum
        {
            [EnumMember(Value = "1.Maritim")]
            Maritim,
            [EnumMember(Value = "2.Feroviar")]
            Feroviar,
            [EnumMember(Value = "3.Rutier")]
            Rutier,
            [EnumMember(Value = "4.Aerian")]
            Aerian,
            [EnumMember(Value = "5.Posta")]
            Posta,
            [EnumMember(Value = "6.Instalatii fixe")]
            InstalatiiFixe,
            [EnumMember(Value = "8.Naval interior")]
            NavalInterior,
            [EnumMember(Value = "9.Autopropulsie")]
            Autopropulsie,
        };

        /// <summary>
        /// Nedefinit comes first, so 0, the default of an unset field of this type, is written as
        /// "nedefinit"; every other member is written as its own name.
        /// </summary>
        public enum SimbolTipLivrareEnum
        {
            [EnumMember(Value = "nedefinit")]
            Nedefinit,
            [EnumMember(Value = "EXW")]
            EXW,
            [EnumMember(Value = "FCA")]
            FCA,
            [EnumMember(Value = "CPT")]
            CPT,
            [EnumMember(Value = "CIP")]
            CIP,
            [EnumMember(Value = "DAT")]
            DAT,
            [EnumMember(Value = "DAP")]
            DAP,
            [EnumMember(Value = "DDP")]
            DDP,
            [EnumMember(Value = "FAS")]
            FAS,
            [EnumMember(Value = "FOB")]
            FOB,
            [EnumMember(Value = "CFR")]
            CFR,
            [EnumMember(Value = "CIF")]
            CIF,
        };

        /// <summary>
        /// Numbering starts at 1 and runs up to IntrariDinProductiaProprie = 7, while
        /// IntrariFacturaLaAvizFurnizor is pinned at 9, so neither 8 nor 0 (the type's default) has
        /// a name. A member added after the last one without a value would get 10.
        /// </summary>
        public enum TipDocumentIntrareReceptie
        {
            IntrariDelLaFurnizoriInterniF = 1,
            IntrariDeLaFurnizoriInterniAE,
            IntrariDeLaFurnizoriInterniCF,
            IntrariDeLaPersoaneFizice,
            IntrariDinImport,
            IntrariDeLaSubunitati,
            IntrariDinProductiaProprie,
            IntrariFacturaLaAvizFurnizor = 9,
        }

        /// <summary>
        /// Written as upper-case text with spaces, e.g. FacturaLaAviz as "FACTURA LA AVIZ".
        /// </summary>
        public enum TipDocumentIntrariEnum
        {
            [EnumMember(Value = "FACTURA INTRARE")]
            FacturaIntrare,
            [EnumMember(Value = "AVIZ INTRARE")]
            AvizIntrare,
            [EnumMember(Value = "INVOICE")]
            Invoice,
            [EnumMember(Value = "FACTURA IN ASTEPTARE")]
            FacturaInAsteptare,
            [EnumMember(Value = "AVIZ LA FACTURA IN ASTEPTARE")]
            AvizLaFacturaInAsteptare,
            [EnumMember(Value = "FACTURA LA AVIZ")]
            FacturaLaAviz,
            [EnumMember(Value = "BON FISCAL")]
            BonFiscal,
        }

        /// <summary>
        /// Enum <code>TipDocIesire</code> - prezintă tipul documentului de ieșire.
        /// </summary>
        public enum TipDocIesire
        {
            /// <summary>
            /// Ieșiri către clienții interni - factură
            /// </summary>
            IesiriCatreClientiInterniFactura = 19,
            /// <summary>
            /// Ieșiri către clienții interni - AE.
            /// </summary>
            IesiriCatreClientiInterniAE = 20,
            /// <summary>
            /// Ieșiri către clienții interni - CF.
            /// </summary>
            IesiriCatreClientiInterniCF = 21,
            /// <summary>
            /// Ieșiri la export.
            /// </summary>
            IesiriLaExport = 22,
            /// <summary>
            /// Ieșiri către subunităţi.
            /// </summary>
            IesiriCatreSubunitati = 23,
            /// <summary>
            /// Ieșiri către consum intern.
            /// </summary>
            IesiriCatreConsumIntern = 24,
        }

        /// <summary>
        /// Enum <code>TipDocIesireFactura</code> - prezintă tipul pentru facturare.
        /// </summary>
        public enum TipDocIesireFactura
        {
            /// <summary>
            /// Ieșire document tip Factura
            /// </summary>
            FacturaObisnuita,
            /// <summary>
            /// Ieșire document tip Factura abonament.
            /// </summary>
            FacturaAbonament,
        }

        /// <summary>
        /// Members 0 to 7 are distinct, and the aliases below all equal SectieProductie (2).
        /// Enum.ToString and name-based serialization of 2 may produce any of these four names, so
        /// compare values rather than name strings.
        /// </summary>
        public enum TipGestiune
        {
            DepozitSauAuxiliare,
            Magazin,
            SectieProductie,
            DepozitDeSectie,
            StocuriNeconforme,
            ParcelaAgricola,
            Camera,
            ParcAuto,
            // Other names the callers use for the production section.
            Productie = SectieProductie,
            Prod = SectieProductie,
            Gest_PV_UNITATE_PRODUCTIE = SectieProductie
        }

        public enum OperatiunePartener
        {
            Adaugare, Modificare
        }

        /// <summary>
        /// ProdusFinit is 0 and Material is 1, and the aliases equal these two, so 0 or 1 may print
        /// under either of its names.
        /// </summary>
        public enum TipArticolComandaInterna
        {
            ProdusFinit,
            Material,
            ProdusResidual,
            ARTICOL,
            // Other names the callers use for a production order's finished product and its materials.
            Productie = ProdusFinit,
            ConsumMaterie = Material
        }

        /// <summary>
        /// Where an internal order is placed: with a warehouse or with a subunit.
        /// </summary>
        public enum TipDocComandaInterna
        {
            /// <summary>
            /// DeLaGestiuni is 0 and therefore the default of an unset field.
            /// </summary>
            DeLaGestiuni,
            DeLaSubunitati
        }

        /// <summary>
        /// Description only attaches display text that is read through reflection or
        /// TypeDescriptor; it changes neither the member name nor the value a serializer uses. For
        /// example, CheltuieliGenerale displays as "Cheltuieli Generale".
        /// </summary>
        public enum TipConsumEnum
        {
            [Description("Consum Eterogen")]
            ConsumEterogen,
            [Description("Cheltuieli Generale")]
            CheltuieliGenerale,
            [Description("Consum Proiectat Conform Retetelor")]
            ConsumProiectatConformRetetelor,
            [Description("Suplimentare Consum Comenzi Interne")]
            SuplimentareConsumComenziInterne,
            [Description("Consum")]
            Consum,
            [Description("Intern")]
            Intern,
            [Description("Pentru productie sau investitii")]
            Pentru_productie_sau_investitii_
        }

        public enum BarcodeCodeMode
        {
            CodExtern, CodIntern
        }

        /// <summary>
        /// DA is written as "D" and NU as "N"; DA is 0, so an unset field of this type means DA,
        /// not NU.
        /// </summary>
        public enum DaNu
        {
            [EnumMember(Value = "D")]
            DA,
            [EnumMember(Value = "N")]
            NU
        }

        /// <summary>
        /// FaraSerie is 0, the value of an unset field.
        /// </summary>
        public enum TipSerie
        {
            FaraSerie, SeriePeBucata, SeriePeLot
        }

        /// <summary>
        /// Starts at 2 so its three values line up with the same-named members of StadiiWMSComenzi
        /// (PrelucrareIntrerupta 2, PrelucrareInCurs 3, PrelucrareFinalizata 4); 0, this type's
        /// default, has no name here.
        /// </summary>
        public enum StadiiWMSIntrari
        {
            PrelucrareIntrerupta = 2, PrelucrareInCurs, PrelucrareFinalizata
        }

        /// <summary>
        /// Values run 0 to 4, then jump to Verificata = 100 and VerificataSiDacturabila = 101. The
        /// aliases map Cules to 4, Checked to 100 and Delivered to 101.
        /// </summary>
        public enum StadiiWMSComenzi
        {
            PrelucrareBlocata = 0, PrelucrareAprobata, PrelucrareIntrerupta, PrelucrareInCurs, PrelucrareFinalizata, Verificata = 100, VerificataSiDacturabila,
            // Other names the callers use: picked, checked, delivered.
            Cules = PrelucrareFinalizata, Checked = Verificata, Delivered = VerificataSiDacturabila
        }

        public enum WinmentorTypeEnum
        {
            WMCParadox, WMEOracle, WMCPostgreSql, WMEPostgreSql
        }
    }
}
