/*
 * Declares the disposable contract through which callers reach the data of a WMFirma: a settable
 * configuration and firma, a settable Luna with read-only month bounds, and a database connection.
 * Reads come back as IBaseExtendedEntity or IBaseDictionaryEntity wrappers, single entities,
 * arrays or lists, while five helpers run SQL text against a DbConnection the caller passes in.
 * Imports, updates and several lookups are asynchronous and return Task-wrapped response types.
 * Many queries are scoped by a codSubunitate argument, and several take a WMLuna or a year and
 * month pair, so the month can be chosen per call rather than only through the Luna property.
 */
using RenteRio.DatabaseHelpers.Interfaces;
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using RenteRio.WinMENTOR.Sdk.Entities.Data;
using RenteRio.WinMENTOR.Sdk.Entities.Fidelity;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole.Clase;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.CarneteDocumente;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri.Clase;
using RenteRio.WinMENTOR.Sdk.Entities.Intrari;
using RenteRio.WinMENTOR.Sdk.Entities.Inventare;
using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;
using RenteRio.WinMENTOR.Sdk.Entities.Luna;
using RenteRio.WinMENTOR.Sdk.Entities.Luna.CaracterizariPersoane;
using RenteRio.WinMENTOR.Sdk.Entities.Trezorerie;
using RenteRio.WinMENTOR.Sdk.Entities.Trezorerie.Deconturi;
using RenteRio.WinMENTOR.Sdk.Entities.Trezorerie.Incasari;
using RenteRio.WinMENTOR.Sdk.Interfaces;
using RenteRio.WinMENTOR.Sdk.Models;
using RenteRio.WinMENTOR.Sdk.Models.Comenzi;
using RenteRio.WinMENTOR.Sdk.Models.Interne.Transferuri;
using RenteRio.WinMENTOR.Sdk.Models.Intrari;
using RenteRio.WinMENTOR.Sdk.Models.Intrari.NoteDePredare;
using RenteRio.WinMENTOR.Sdk.Models.Intrari.Receptii;
using RenteRio.WinMENTOR.Sdk.Models.Iesiri;
using RenteRio.WinMENTOR.Sdk.Models.Iesiri.BonuriDeConsum;
using RenteRio.WinMENTOR.Sdk.Models.InfoFacturi;
using RenteRio.WinMENTOR.Sdk.Models.RestApi.Iesiri.FacturaIesire;
using RenteRio.WinMENTOR.Sdk.Models.TranzactiiCasaBanca;
using RenteRio.WinMENTOR.Sdk.Models.TranzactiiCasaBanca.IncasareFacturiClienti;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Threading.Tasks;

namespace RenteRio.WinMENTOR
{
    /// <summary>
    /// Extends IDisposable, so callers can hold an instance in a using block and release it when
    /// done.
    /// </summary>
    public interface IDataSource : IDisposable
    {
        /// <summary>
        /// Both accessors are exposed, so the configuration can be replaced after the data source
        /// is created; the interface does not say when a new value takes effect.
        /// </summary>
        IConfiguration Configuration { set; get; }
        WinmentorTypeEnum WinmentorType { get; }
        /// <summary>
        /// Read-only here; the SQL helpers below take their DbConnection as an argument, so a
        /// caller must pass this property, or another connection, explicitly.
        /// </summary>
        DbConnection FirmaDatabaseConnection { get; }
        /// <summary>
        /// Takes the same WMFirma type the Firma property setter accepts; the interface does not
        /// say whether the two differ.
        /// </summary>
        void SetFirma(WMFirma firma);
        #region WinmentorEntities
        #region Data
        #region Firma
        /// <summary>
        /// Settable, unlike the four month values below it, which can only be read.
        /// </summary>
        WMLuna Luna { set; get; }
        WMFirma Firma { get; set; }
        List<WMLuna> ListaLuni { get; }
        WMLuna LunaInitiala { get; }
        WMLuna LunaCurenta { get; }
        WMLuna LunaMaxima { get; }
        /// <summary>
        /// Takes a WMLuna and answers with a bool, so a month can be checked before it is assigned
        /// to Luna or passed to Articole or CaracterizariPersoane.
        /// </summary>
        bool LunaExistenta(WMLuna luna);
        /// <summary>
        /// C# copies default parameter values into each call site, so changing this empty-string
        /// default only reaches callers after they are recompiled; the same holds for every default
        /// in this interface.
        /// </summary>
        IBaseExtendedEntity<WMJudet> Judete(string denumire = "");
        IBaseExtendedEntity<WMLocalitate> Localitati(string denumire = "");
        /// <summary>
        /// codSubunitate is required while cod is optional and defaults to null.
        /// </summary>
        IBaseExtendedEntity<CarnetDocumente> CarneteDeDocumente(int codSubunitate, int? cod = null);
        IBaseExtendedEntity<NumereLibereCarnetDocument> CarneteDocumenteNumereLibere(int? codCarnet = null);
        /// <summary>
        /// Returns a nullable long, so callers must handle a null result as well as a number.
        /// </summary>
        Task<long?> CarnetDocumentUrmatorulNumar(int codCarnet);
        /// <summary>
        /// Both this and FacturiIesiriFidelity take only an int lastID and return a plain List
        /// rather than an entity wrapper.
        /// </summary>
        List<BonFiscalFidelity> BonuriFiscaleFidelity(int lastID);
        List<FacturaIesireFidelity> FacturiIesiriFidelity(int lastID);
        WMPersoana Persoana(int cod);
        IBaseExtendedEntity<WMPersoana> Persoane(bool? agent, bool? delegat);
        /// <summary>
        /// codPersoana defaults to -1 rather than to null, unlike the nullable cod filters
        /// elsewhere in this interface.
        /// </summary>
        IBaseDictionaryEntity<WMCaracterizarePersoanaLuna> CaracterizariPersoane(WMLuna luna, int codPersoana = -1);
        #endregion
        #region CommonEntities
        IBaseExtendedEntity<WMFirma> Firme { get; }
        IBaseExtendedEntity<WMSubunitate> Subunitati { get; }
        IBaseExtendedEntity<WMUm> UM { get; }
        #endregion
        #region Iesiri
        IBaseDictionaryEntity<WMBonFiscal> BonuriFiscale { get; }
        #endregion
        #region Auxiliare
        IBaseExtendedEntity<WMTraseu> Tresee { get; }
        #endregion
        #region Utilizatori
        WMOperator Utilizator(int cod);
        IBaseExtendedEntity<WMOperator> Utilizatori { get; }
        #endregion
        #region Tabele
        /// <summary>
        /// Exposed as a plain array, unlike the neighbouring entity-wrapper properties.
        /// </summary>
        WMGestiune[] Gestiuni { get; }
        IBaseExtendedEntity<WMCaracterizareContabila> CaracterizariContabile { get; }
        #endregion
        #region Trezorerie
        #region Deconturi
        /// <summary>
        /// Returns an int; the interface does not say what the value holds.
        /// </summary>
        int SalvareDecont(WMDecont decont);
        #endregion
        #endregion
        #region Inventare
        /// <summary>
        /// returneaza lista de Inventare existente
        /// </summary>
        IBaseExtendedEntity<WMInventar> Inventare(int codSubunitate);
        /// <summary>
        /// returneaza lista de Inventare linie existente
        /// </summary>
        IBaseExtendedEntity<WMInventarLinie> InventarLinii(int codInventar, int codSubuniate);
        /// <summary>
        /// returneaza antetul pentru un anumit inventar pentru subunitate
        /// </summary>
        /// <param name="codInventar"></param> cod inventar 
        /// <param name="codSubuniate"></param> cod subunitate
        WMInventarData Inventar(int codInventar, int codSubuniate);
        #endregion Inventare
        #endregion
        #endregion
        #region EntityData
        /// <summary>
        /// The params array lets callers pass zero or more DbParameter values inline after the
        /// connection; this and the next four helpers share that shape.
        /// </summary>
        DataTable GetDataTable (string selectCommand, DbConnection connection, params DbParameter[] parameters);
        /// <summary>
        /// The returned DbDataReader implements IDisposable, and the interface does not say who
        /// disposes it.
        /// </summary>
        DbDataReader GetDataReader(string commandText, DbConnection connection, params DbParameter[] parameters);
        void ExecuteSQLCommand(string command, DbConnection connection, params DbParameter[] parameters);
        /// <summary>
        /// Returns an untyped object, so callers cast the result themselves.
        /// </summary>
        object ExecuteSQLScalarCommand(string command, DbConnection connection, params DbParameter[] parameters);
        /// <summary>
        /// Generic over T; the interface places no constraint on T.
        /// </summary>
        IEnumerable<T> GetObjectList<T>(string sql, DbConnection connection, params DbParameter[] parameters);
        #endregion
        #region WinmentorEntities
        #region Firma
        #region Articole
        IBaseExtendedEntity<WMClasaArticol> ClaseArticole { get; }
        IBaseExtendedEntity<WMClasaStatistica> ClaseStatisticeArticole { get; }
        /// <summary>
        /// Every filter is optional: the strings default to empty and cod to null, so a call with
        /// no arguments is valid.
        /// </summary>
        IBaseExtendedEntity<WMArticolBase> ArticoleBase(string filterDenumire = "", string codIntern = "", string codExtern = "", string searchText = "", int? cod = null);
        /// <summary>
        /// pretDeReferintaRetete is required and placed before the optional filters; calcStocReteta
        /// comes last and defaults to false.
        /// </summary>
        IBaseDictionaryEntity<WMInfoArticol> InfoArticole(int codSubunitate, bool pretDeReferintaRetete, string filterDenumire = "", string codIntern = "", string codExtern = "", int? codArticol = null, bool calcStocReteta = false);
        IBaseExtendedEntity<WMArticolDetaliat> ArticoleDetaliate(int codSubunitate, string filterDenumire = "", string codIntern = "", string codExtern = "", int? codGestiune = null, int? cod = null);
        /// <summary>
        /// Here pretDeReferintaRetete comes before codSubuniate, while Articol below takes them in
        /// the reverse order, so positional calls must follow each signature separately.
        /// </summary>
        IBaseDictionaryEntity<WMArticol> Articole(WMLuna luna, bool includePreturi, bool pretDeReferintaRetete, int codSubuniate, int? codArticol = null);
        WMArticol Articol(int cod, WMLuna luna, bool includePreturi, int codSubuniate, bool pretDeReferintaRetete);
        IBaseExtendedEntity<WMArticolBaseInfo> ArticoleBaseInfo(int codSubunitate, string filterDenumire = "", string codIntern = "", string codExtern = "", string searchText = "", int? cod = null);
        IBaseExtendedEntity<WMLocatieArticol> LocatiiArticole(int codSubunitate, int codArticol);
        WMCategoriePret CategoriePret(int cod);
        IBaseExtendedEntity<WMCategoriePret> CategoriePreturi();
        /// <summary>
        /// doarIntrari defaults to false, so callers get that behaviour unless they pass true.
        /// </summary>
        WMCategoriePretArticol CategoriePretArticol(int codSubunitate, int codArticol, int codCategoriePret, bool doarIntrari = false);
        /// <summary>
        /// The lookup mode comes first as a BarcodeCodeMode value, followed by the barcode string.
        /// </summary>
        WMInfoCodBareArticol InfoCodBareArticol(BarcodeCodeMode barcodeCodeMode, string barcode);
        List<WMStocTot> StocArticol(int cod, int codSubuniate, bool calcStocReteta);
        WMArticol AdaugaModificaArticol(WMArticol articol);
        WMCoduriArticol CoduriExterneArticol(string codExtern = "", int? cod = null);
        /// <summary>
        /// The old code is optional and defaults to null; the same pattern appears in
        /// SaveCodInternArticol.
        /// </summary>
        void SaveCodExternArticol(int cod, string newCodExtern, string oldCodExtern = null);
        void DeleteCodExternArticol(int cod, string codExtern);
        WMCoduriArticol CoduriInterneArticol(string codIntern = "", int? cod = null);
        void SaveCodInternArticol(int cod, string newCodIntern, string oldCodIntern = null);
        void DeleteCodInternArticol(int cod, string codIntern);
        void ModificaClasaArticol(int codArticol, int codClasaArticol);
        void ModificaClasaStatisticaArticol(int codArticol, int codClasaStatisticaArticol);
        IBaseExtendedEntity<WMCriteriuDiscountPartener> CriteriiDiscountPartener(int codSubunitate, int codPartener);
        double UltimulPretDeAchizitie(int codSubunitate, int codArticol, bool pretDeReferintaRetete);
        bool IsArticolReteta(int codArticol);
        /// <summary>
        /// Overloaded: this form takes a from and to range, the next a single DateTime.
        /// </summary>
        List<WMPromotie> Promotii(DateTime from, DateTime to);
        List<WMPromotie> Promotii(DateTime currentDate);
        /// <summary>
        /// fkClient is nullable, so a price can be requested with no client.
        /// </summary>
        WMPretVanzareArticol PretVanzareArticol(int codSubunitate, WMArticol articol, int? fkClient, bool pretDeReferintaRetete);
        #endregion
        #region Comenzi
        Task<ExportOrderResponse> ImportComanda(int codSubunitate, ComandaParam order);
        /// <summary>
        /// Only useDataExtensions has a default, so callers must pass every other argument, using
        /// null for any filter they do not need; statiuWMS and statuses are arrays of enum values.
        /// </summary>
        IBaseExtendedEntity<WMComandaHeader> ComenziHeaders(int codSubunitate, DateTime? dataDocumentFrom, DateTime? dataDocumentTo, DateTime? dataLivrareFrom, DateTime? dataLivrareTo, string freeTextFilter, bool? doarDispozitiiDeLivrare, int? cod, bool? deschise, int? codClasaPartener, int? codAgent, StadiiWMSComenzi[] statiuWMS, WMComandaHeader.StatusEnum[] statuses, bool useDataExtensions = false);
        IBaseExtendedEntity<WMComandaItem> Comanda(int cod, bool useDataExtensions = false);
        Task<Response> UpdateLiniiComenzi(UpdateLiniiComenziRequest[] request);
        Task<Response> UpdateStadiuComanda(int codComanda, StadiiWMSComenzi stadiu);
        #endregion
        #region ComenziInterneDeLaGestiuni
        /// <summary>
        /// Its parameter list matches ComenziInterneDeLaSubunitatiHeaders exactly, so both families
        /// can be called with the same arguments.
        /// </summary>
        IBaseExtendedEntity<WMComandaInternaHeader> ComenziInterneDeLaGestiuniHeaders(int codSubunitate, DateTime? dataDocumentFrom, DateTime? dataDocumentTo, DateTime? dataLivrareFrom, DateTime? dataLivrareTo, string freeTextFilter, int? cod, bool? deschise, WMComandaInternaHeader.StatusEnum[] statuses, bool useDataExtensions = false);
        IBaseExtendedEntity<WMComandaInternaItem> ComandaInternaDeLaGestiuni(int cod, bool useDataExtensions = false);
        /// <summary>
        /// Takes two separate useDataExtensions flags, both defaulting to false, and an optional
        /// codGestiune defaulting to null.
        /// </summary>
        IBaseExtendedEntity<WMComandaInternaItemWithHeader> ComenziInterneDeLaGestiuniItemsWithHeaders(int codSubunitate, WMComandaInternaHeader.StatusEnum[] statuses, bool? deschise, int? codComanda, int? codGestiune = null, bool useDataExtensionsCmd = false, bool useDataExtensionsCmd1 = false);
        #endregion
        #region ComenziInterneDeLaSubunitati
        IBaseExtendedEntity<WMComandaInternaHeader> ComenziInterneDeLaSubunitatiHeaders(int codSubunitate, DateTime? dataDocumentFrom, DateTime? dataDocumentTo, DateTime? dataLivrareFrom, DateTime? dataLivrareTo, string freeTextFilter, int? cod, bool? deschise, WMComandaInternaHeader.StatusEnum[] statuses, bool useDataExtensions = false);
        IBaseExtendedEntity<WMComandaInternaItem> ComandaInternaDeLaSubunitati(int cod, bool useDataExtensions = false);
        IBaseExtendedEntity<WMComandaInternaItemWithHeader> ComenziInterneDeLaSubunitatiItemsWithHeaders(int codSubunitate, WMComandaInternaHeader.StatusEnum[] statuses, bool? deschise, int? codComanda, int? codGestiune = null, bool useDataExtensionsCmd = false, bool useDataExtensionsCmd1 = false);
        #endregion
        #region ComenziInterneProductie
        /// <summary>
        /// Filtered by stari, an array of WMComandaInternaProductieHeader.StareEnum, rather than by
        /// a StatusEnum array.
        /// </summary>
        IBaseExtendedEntity<WMComandaInternaProductieHeader> ComenziInterneProductieHeaders(int codSubunitate, DateTime? dataDocumentFrom, DateTime? dataDocumentTo, DateTime? dataLivrareFrom, DateTime? dataLivrareTo, string freeTextFilter, int? cod, bool? deschise, WMComandaInternaProductieHeader.StareEnum[] stari, bool useDataExtensions = false);
        IBaseExtendedEntity<WMComandaInternaProductieItemWithHeader> ComenziInterneProductieItems(int codSubunitate, WMComandaInternaProductieHeader.StareEnum[] stari, bool? deschise, int? codComanda, int? codGestiune = null, bool useDataExtensionsCmd = false, bool useDataExtensionsCmd1 = false);
        #endregion
        #region Iesiri
        /// <summary>
        /// Accepts a client both as a WMPartener object and as a nullable codClient;
        /// FacturiIesiriHeaders below takes the same list but returns an array of headers.
        /// </summary>
        IBaseDictionaryEntity<FacturaIesire> FacturiIesiri(TipDocIesireFactura? tipFact = null, WMPartener client = null, int? codClient = null, bool neincasate = false, int? codFactura = null);
        FacturaIesireHeaderFull[] FacturiIesiriHeaders(TipDocIesireFactura? tipFact = null, WMPartener client = null, int? codClient = null, bool neincasate = false, int? codFactura = null);
        FacturaIesireHeaderFull FacturaIesireHeader(int cod);
        FacturaIesire FacturaIesire(int cod);
        Task<InfoFacturiClientiResponse> InfoFacturiClienti(InfoFacturiClientiRequest request);
        /// <summary>
        /// The document kind, codSubunitate, year and month are passed separately from the
        /// IesireClient array.
        /// </summary>
        Task<IesireClientResponse> ImportIesiriClienti(IesireClientInfoPachet.TipDocumentEnum tipDocumente, int codSubunitate, int year, int month, IesireClient[] documente);
        IBaseExtendedEntity<IesireHeader> IesiriHeaders(DateTime from, DateTime to, string serie, int? numar, string freeText);
        #endregion
        #region Bonuri de consum
        IBaseExtendedEntity<BonDeConsumHeader> BonuriDeConsumHeaders(DateTime from, DateTime to, string serie, int? numar, string simbolGestiune);
        BonDeConsum BonDeConsum(int cod);
        /// <summary>
        /// Takes a List rather than an array, as do AddTransferRequest and AddNoteDePredare, each
        /// alongside codSubunitate, year and month.
        /// </summary>
        Task<AddBonuriConsumResponse> AddBonuriConsum(int codSubunitate, int year, int month, List<SaveBonDeConsum> bonuriDeConsum);
        #endregion
        #region Transferuri
        IBaseExtendedEntity<TransferHeader> TransferuriHeaders(int codSubunitate, DateTime from, DateTime to, string serie, int? numar, string simbolGestiune);
        Transfer Transfer(int codSubunitate, int cod);
        Task<AddTransferResponse> AddTransferRequest(int codSubunitate, int year, int month, List<SaveTransfer> transferuri);
        #endregion
        #region Intrari
        /// <summary>
        /// Takes its document kind from TipDocumentIntrareFurnizor and the documents as a Document
        /// array.
        /// </summary>
        Task<Response> ImportIntrariFurnizori(TipDocumentIntrareFurnizor tipDocument, int codSubunitate, int year, int month, Document[] documente);
        IBaseExtendedEntity<IntrareHeader> IntrariHeaders(int codSubunitate);
        #endregion
        #region Receptii
        Task<InfoFacturiFurnizoriResponse> GetInfoFacturiFurnizori(InfoFacturiFurnizoriContract request);
        /// <summary>
        /// Both this and UpdateStadiuWMSIntrari take an array of contracts and return the shared
        /// Response type.
        /// </summary>
        Task<Response> UpdateReceptiiPartialeIntrare(UpdateReceptiiPartialeIntrareContract[] request);
        Task<Response> UpdateStadiuWMSIntrari(UpdateStadiuWMSIntrariContract[] request);
        Task<ReceptiiNeoperateResponse> GetReceptiiNeoperate(ReceptiiNeoperateContract request);
        #endregion
        #region NotaDePredare
        IBaseExtendedEntity<NotaDePredareHeader> NoteDePredareHeaders(int codSubunitate, DateTime from, DateTime to, string serie, int? numar, string simbolGestiune);
        NotaDePredare NotaDePredare(int codSubunitate, int cod);
        Task<AddNoteDePredareResponse> AddNoteDePredare(int codSubunitate, int year, int month, List<SaveNotaDePredare> noteDePredare);
        #endregion
        #endregion
        #region Trezorerie
        WMCasaBanca CasaBanca(int codSubunitate, int cod);
        IBaseExtendedEntity<WMCasaBanca> CaseBanci(int codSubunitate);
        /// <summary>
        /// The documents arrive as a BaseTipTranzactie array, typed by that base class.
        /// </summary>
        Task<Response> ExportIncasarePlata(int codSubunitate, int year, int month, BaseTipTranzactie[] documente);
        Task<TermeneResponse> GetTermeneFactura(DateTime dataFactura, string serie, int numar);
        /// <summary>
        /// The invoice is identified by series and number, with a nullable date; idClient defaults
        /// to null and the date range bounds are optional.
        /// </summary>
        Task<IncasariClientiResponse> IncasariFacturiClienti(string serieFactura, int numarFactura, DateTime? dataFactura, string idClient = null, DateTime? dataStart = null, DateTime? dataEnd = null);
        /// <summary>
        /// Unlike IncasariFacturiClienti, this call is synchronous and requires both range dates.
        /// </summary>
        IBaseExtendedEntity<Incasare> GetIncasariAgent(int codSubunitate, int codPers, DateTime dataStart, DateTime dataEnd);
        #endregion
        #region Parteneri
        IBaseExtendedEntity<WMClasaPartener> ClaseParteneri(int? cod = null);
        /// <summary>
        /// Unfiltered property, while Partener and SearchParteneri below narrow the result by cod
        /// or by search arguments.
        /// </summary>
        IBaseDictionaryEntity<WMPartener> Parteneri { get; }
        WMPartener Partener(int cod);
        /// <summary>
        /// Filters default to null here, not to the empty strings used by the article lookups,
        /// while showAddress and showContacts default to true.
        /// </summary>
        IBaseDictionaryEntity<WMPartener> SearchParteneri(string codIntern = null, string codExtern = null, string searchText = null, bool showAddress = true, string codFiscal = null, bool showContacts = true);
        /// <summary>
        /// Asynchronous; the operation kind, the WMPartener and an int cont are all required.
        /// </summary>
        Task<WMPartener> AdaugaModificaPartener(OperatiunePartener operatiune, WMPartener partener, int cont);
        #endregion
        #endregion
    }
}
