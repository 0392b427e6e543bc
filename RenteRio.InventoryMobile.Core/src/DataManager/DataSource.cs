/*
 * Holds the app's shared session state and sends its calls through MobileRestApi.Instance: the
 * chosen connection, company and subunit, the lookup lists loaded for them, and the local
 * database. InizializeLocalDB must run first, because it sets DB and AuthenticationService. After
 * it, SetDatabaseConnection, SetWMFirma and SetWMSubunitate must run before the loaders and sync
 * methods that read the current selections. StartDataSync runs a background loop that checks
 * connectivity about once a second and sends queued inventory lines one at a time, deleting each
 * only after the server accepts it. CurrentNetworkStatus and CurrentItemSyncStatus are single
 * shared objects that are changed in place and passed to the events.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Data;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.WinMENTOR.Sdk.Entities.Luna;
using WMSubunitate = RenteRio.WinMENTOR.Sdk.Entities.Firma.WMSubunitate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.InventoryMobile.Core.DataAccessLayer;
using RenteRio.InventoryMobile.Core.DataAccessLayer.LocalDatabase;
using RenteRio.InventoryMobile.Core.DataAccessLayer.LocalDatabase.Entities;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services.Requests;
using RenteRio.InventoryMobile.Core.Services.Requests.Inventories;
using RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;
using RenteRio.InventoryMobile.Core.Services.Responses;
using RenteRio.Network;
using RenteRio.XamarinForms.DependencyService;
using WMGestiune = RenteRio.WinMENTOR.Sdk.Entities.Firma.WMGestiune;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using Newtonsoft.Json;
using RenteRio.Network.Models;
using RenteRio.Essentials;
using Xamarin.Essentials;
using RenteRio.Mobitools.Services.Abstractions.Authentication;

namespace RenteRio.InventoryMobile.Core.DataManager
{
    public class DataSource
    {
        /// <summary>
        /// Relative name that InizializeLocalDB combines with the Documents folder, and that
        /// BackupLocalDatabase checks and copies through FileAccessHelper.
        /// </summary>
        private const string localDatabaFileName = "Database.db";

        private static DataSource sharedInstance;
        /// <summary>
        /// Created lazily on first access, without any locking.
        /// </summary>
        public static DataSource Instance => sharedInstance ?? (sharedInstance = new DataSource());

        /// <summary>
        /// Null until InizializeLocalDB succeeds, so any transaction or sync method called earlier
        /// fails.
        /// </summary>
        internal LocalDB DB { get; private set; }

        /// <summary>
        /// Created by StartDataSync; StopDataSync cancels it, disposes it and sets it back to null.
        /// </summary>
        private CancellationTokenSource ctSource;

        /// <summary>
        /// The loaders clear and refill these same collection instances, so references held
        /// elsewhere see the new contents.
        /// </summary>
        public List<Connection> DatabaseConnections { get; } = new List<Connection>();

        public List<WMSubunitate> Subunitati { get; } = new List<WMSubunitate>();

        public List<WMFirma> WMFirme { get; } = new List<WMFirma>();

        /// <summary>
        /// Keyed by Cod, so a duplicate code in a response makes Add throw after part of the list
        /// has been added.
        /// </summary>
        public Dictionary<int, WMCaracterizareContabila> AccountingTypes { get; } = new Dictionary<int, WMCaracterizareContabila>();

        public Dictionary<int, WMGestiune> ArticleAdministrations { get; } = new Dictionary<int, WMGestiune>();

        /// <summary>
        /// Starts offline, so the first successful connectivity test in the sync loop raises
        /// OnNetworkStatusChanged.
        /// </summary>
        public readonly NetworkStatusChangedArgs CurrentNetworkStatus = new NetworkStatusChangedArgs(false, string.Empty);

        /// <summary>
        /// Records holds the queued-line count for the current connection, and
        /// InventoryLinesChanged copies the current network error into it.
        /// </summary>
        public readonly ItemsSyncChangedArgs CurrentItemSyncStatus = new ItemsSyncChangedArgs(0, string.Empty);

        private DataSource()
        {

        } 

        /// <summary>
        /// The sign-in service the company selection loads the user's company configuration with.
        /// </summary>
        public IAuthenticationService AuthenticationService { get; private set; }

        /// <summary>
        /// Stores the sign-in service, then opens the database file in the Documents folder,
        /// passing in the assembly that contains LocalDB. Any exception is returned as an
        /// unsuccessful message carrying the exception text instead of being thrown.
        /// </summary>
        public ResponseMessage InizializeLocalDB(IAuthenticationService authenticationService)
        {
            AuthenticationService = authenticationService;
            try
            {
                var assembly = typeof(LocalDB).GetTypeInfo().Assembly;
                var path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), localDatabaFileName);
                DB = new LocalDB(assembly, path);
                return new ResponseMessage() { IsSuccessStatusCode = true };
            }
            catch (Exception ex)
            {
                return new ResponseMessage() { IsSuccessStatusCode = false, ReasonPhrase = ex.Message };
            }
        }

        public ResponseMessage BackupLocalDatabase()
        {
            try
            {
                // When there is no database file yet, nothing is copied and the call still reports
                // success.
                if (FileAccessHelper.DoesFileExist(localDatabaFileName))
                {
                    FileAccessHelper.CopyFile(localDatabaFileName, "RenteRio.InventoryMobile.Db.BK", true);
                }
                return new ResponseMessage() { IsSuccessStatusCode = true };
            }
            catch (Exception ex)
            {
                return new ResponseMessage() { IsSuccessStatusCode = false, ReasonPhrase = ex.Message };
            }
        }

        public Connection CurrentDatabaseConnection { get; private set; }

        public WMFirma CurrentWMFirma { get; private set; }

        public WMSubunitate CurrentSubunitate { get; private set; }

        /// <summary>
        /// A null company or subunit renders as empty text while the dash stays, so with neither
        /// set the result is " - ".
        /// </summary>
        public string CurrentFirmaDesc => $"{CurrentWMFirma?.ToString()} - {CurrentSubunitate?.ToString()}";

        /// <summary>
        /// Null until GetArticles succeeds, and replaced as a whole on each later success.
        /// </summary>
        public Dictionary<int, WMArticolBaseInfo> Articles { get; set; }


        public Task<BaseResponse> ModificaClasaArticol(int codArticol, int codClasa)
        {
            // Both class-change calls read CurrentWMFirma, so SetWMFirma must run first.
            return MobileRestApi.Instance.ModificaClasaArticol(CurrentWMFirma.Cod, codArticol, codClasa);
        }

        public Task<BaseResponse> ModificaClasaStatisticaArticol(int codArticol, int codClasa)
        {
            return MobileRestApi.Instance.ModificaClasaStatisticaArticol(CurrentWMFirma.Cod, codArticol, codClasa);
        }


        public async Task<ResponseMessage> GetConnections()
        {
            // The list is cleared before the request, so after a failure it stays empty and the
            // server's error code and message are returned. The other list loaders below follow
            // the same pattern.
            DatabaseConnections.Clear();

            var response = await MobileRestApi.Instance.GetConnection();
            if (!response.Success)
            {
                return ResponseMessage.FromError(response.ErrorCode, response.ErrorMessage);
            }

            DatabaseConnections.AddRange(response.Connections);
            return new ResponseMessage() { IsSuccessStatusCode = true };
        }

        public async Task<ResponseMessage> GetSubunitati(int codFirma)
        {
            Subunitati.Clear();
        
            var response = await MobileRestApi.Instance.GetSubunitati(new SubunitatiRequest() { CodFirma = codFirma });
            if (!response.Success)
            {
                return ResponseMessage.FromError(response.ErrorCode, response.ErrorMessage);
            }

            Subunitati.AddRange(response.Subunitati);
            return new ResponseMessage() { IsSuccessStatusCode = true };
        }

        public async Task<ResponseMessage> GetFirmeWinMentor()
        {
            WMFirme.Clear();
         
            var response = await MobileRestApi.Instance.GetFirme();
            if (!response.Success)
            {
                return ResponseMessage.FromError(response.ErrorCode, response.ErrorMessage);
            }

            WMFirme.AddRange(response.Firme);
            return new ResponseMessage() { IsSuccessStatusCode = true };
        }

        public async Task<ResponseMessage> GetAccountingTypes()
        {
            AccountingTypes.Clear();

            // Requires CurrentWMFirma to be set, as does GetArticlesAdministrations.
            var response = await MobileRestApi.Instance.GetListaCaracterizariContabile(CurrentWMFirma.Cod);
            if (!response.Success)
            {
                return ResponseMessage.FromError(response.ErrorCode, response.ErrorMessage);
            }

            foreach (var item in response.CaracterizariContabile)
            {
                AccountingTypes.Add(item.Cod, item);
            }

            return new ResponseMessage() { IsSuccessStatusCode = true };
        }

        public async Task<ResponseMessage> GetArticlesAdministrations()
        {
            ArticleAdministrations.Clear();

            var response = await MobileRestApi.Instance.GetListaGestiuni(CurrentWMFirma.Cod);
            if (!response.Success)
            {
                return ResponseMessage.FromError(response.ErrorCode, response.ErrorMessage);
            }

            foreach (var item in response.Gestiuni)
            {
                ArticleAdministrations.Add(item.Cod, item);
            }

            return new ResponseMessage() { IsSuccessStatusCode = true };
        }

        public async Task<ResponseMessage> GetArticles()
        {
            // Needs both the current company and the current subunit. Unlike the list loaders, it
            // keeps the previous Articles on failure, because the dictionary is replaced only
            // after success. ToDictionary throws if two articles share a Cod.
            var response = await MobileRestApi.Instance.GetArticlesBaseInfo(CurrentWMFirma.Cod, CurrentSubunitate.Cod);
            if (!response.Success)
            {
                return ResponseMessage.FromError(response.ErrorCode, response.ErrorMessage);
            }

            Articles = response.Articole.ToDictionary(x=> x.Cod, x => x);
            return new ResponseMessage() { IsSuccessStatusCode = true };
        }

        public void SetDatabaseConnection(Connection databaseConnection)
        {
            // Switches the API connection first, then keeps it as current and stores its
            // identifier under LastDatabaseConnection. The sync loop and InventoryLinesChanged
            // read that identifier, so this must run before either.
            MobileRestApi.Instance.SetCurrentConnection(databaseConnection.ConnectionIdentifier);
            CurrentDatabaseConnection = databaseConnection;
            Preferences.Set("LastDatabaseConnection", databaseConnection.ConnectionIdentifier);
        }

        /// <summary>
        /// Also loads the signed-in user's configuration for the company (treasury, receipt book).
        /// </summary>
        public async Task SetWMFirma(WMFirma wmFirma)
        {
            // The company code is stored under LastFirmaWM before the user configuration loads,
            // and that load uses AuthenticationService, which is set by InizializeLocalDB.
            CurrentWMFirma = wmFirma;
            Preferences.Set("LastFirmaWM", wmFirma.Cod);
            await AuthenticationService.LoadUserFirmaConfigs(wmFirma.Cod);
        }

        /// <summary>
        /// The warehouse last chosen on the receptions page, kept in Preferences per company.
        /// </summary>
        public WMGestiune CurrentReceptie => new WMGestiune
        {
            Cod = Preferences.Get($"ReceptionsLastIdGestiune{CurrentWMFirma.Cod}", 0),
            Simbol = Preferences.Get($"ReceptionsLastSimbolGestiune{CurrentWMFirma.Cod}", string.Empty),
            Denumire = Preferences.Get($"ReceptionsLastNameGestiune{CurrentWMFirma.Cod}", string.Empty)
        };

        public void SetWMSubunitate(WMSubunitate subunitate)
        {
            // The subunit code is stored under LastSubunitate; GetArticles reads
            // CurrentSubunitate.
            CurrentSubunitate = subunitate;
            Preferences.Set("LastSubunitate", subunitate.Cod);
        }

        /// <summary>
        /// Its setters are internal, so code outside this assembly can read the shared status but
        /// not change it.
        /// </summary>
        public class NetworkStatusChangedArgs : EventArgs
        {
            public bool Online { get; internal set; }
            public string ErrorMessage { get; internal set; }

            public NetworkStatusChangedArgs(bool online, string errorMessage)
            {
                Online = online;
                ErrorMessage = errorMessage;
            }
        }

        /// <summary>
        /// Carries the queued-line count and the latest network error text for
        /// OnItemSyncStatusChanged.
        /// </summary>
        public class ItemsSyncChangedArgs : EventArgs
        {
            public int Records { get; internal set; }
            public string ErrorMessage { get; internal set; }

            public ItemsSyncChangedArgs(int records, string errorMessage)
            {
                Records = records;
                ErrorMessage = errorMessage;
            }
        }

        /// <summary>
        /// Raised from the thread-pool loop started by StartDataSync, not from the caller's thread.
        /// </summary>
        public event EventHandler<NetworkStatusChangedArgs> OnNetworkStatusChanged;

        /// <summary>
        /// Raised on the caller's thread by AddRecordToSync and InventoryLinesChanged, and on the
        /// sync loop's thread after a queued line is sent and deleted.
        /// </summary>
        public event EventHandler<ItemsSyncChangedArgs> OnItemSyncStatusChanged;

        public void BeginLocalTransaction()
        {
            // Pairs with EndLocalTransaction; both pass straight through to DB.
            DB.BeginTransaction();
        }

        public void EndLocalTransaction()
        {
            DB.EndTransaction();
        }

        public void AddRecordToSync(InventoryLinesSyncSequenceEntity record)
        {
            // The record is inserted first, so the count in the raised event already includes it;
            // the sync loop picks it up on a later pass.
            DB.InsertSyncSequence(record);
            InventoryLinesChanged();
        }

        private void DeleteRecord(InventoryLinesSyncSequenceEntity record)
        {
            DB.DeleteSyncSequence(record);
            InventoryLinesChanged();
        }

        public void InventoryLinesChanged()
        {
            // Counts only the lines queued for the current connection, so
            // CurrentDatabaseConnection must be set.
            CurrentItemSyncStatus.Records = DB.RecordsToSyncCount(CurrentDatabaseConnection.ConnectionIdentifier);
            CurrentItemSyncStatus.ErrorMessage = CurrentNetworkStatus.ErrorMessage;
            OnItemSyncStatusChanged?.Invoke(this, CurrentItemSyncStatus);
        }

        public void StartDataSync()
        {
            // Each call creates a new source, and the loop reads its token when the task starts.
            ctSource = new CancellationTokenSource();

            Task.Run(async () =>
            {
                var ct = ctSource.Token;
                // Each pass tests connectivity, sends at most one queued line, then waits about a
                // second.
                while (!ct.IsCancellationRequested)
                {
                    try
                    {
                        var test = await MobileRestApi.Instance.Test();
                        if (test.Success)
                        {
                            // Status events fire only on a switch between online and offline, not
                            // on every pass.
                            if (!CurrentNetworkStatus.Online)
                            {
                                CurrentNetworkStatus.Online = true;
                                CurrentNetworkStatus.ErrorMessage = string.Empty;
                                OnNetworkStatusChanged?.Invoke(this, CurrentNetworkStatus);
                            }
                        }
                        else
                        {
                            if (CurrentNetworkStatus.Online)
                            {
                                CurrentNetworkStatus.Online = false;
                                CurrentNetworkStatus.ErrorMessage = test.ErrorMessage;
                                OnNetworkStatusChanged?.Invoke(this, CurrentNetworkStatus);
                            }
                        }

                        if (CurrentNetworkStatus.Online)
                        {
                            // Only one record is taken per pass, so a backlog of n lines needs at
                            // least n passes of about one second each.
                            var recordToSync = DB.GetNextRecordToSend(CurrentDatabaseConnection.ConnectionIdentifier);
                            if (recordToSync != null)
                            {
                                // The bar code is cut to at most 50 characters by WithMaxLength
                                // before it is sent.
                                var res = await MobileRestApi.Instance.SaveInventoryLine(new SaveInventoryLineRequest(
                                    recordToSync.FKFirmaWM,
                                    recordToSync.Operation,
                                    recordToSync.FKInventory,
                                    recordToSync.FKArticle,
                                    recordToSync.FKArticleAdministration,
                                    recordToSync.FKAccountingType,
                                    recordToSync.BarCode.WithMaxLength(50),
                                    recordToSync.Valid,
                                    recordToSync.Note,
                                    recordToSync.ArticleName,
                                    recordToSync.AccountingTypeName,
                                    recordToSync.ArticleAdministrationName,
                                    recordToSync.ScanDateTime,
                                    recordToSync.Quantity));

                                var messagge = "";
                                if (!res.Success)
                                {
                                    messagge = res.ErrorMessage;
                                    // On error code -10 the loop registers the device again with
                                    // an empty argument. The line stays queued for a later pass,
                                    // and if registration also fails its error replaces the
                                    // message.
                                    if (res.ErrorCode == -10)
                                    {
                                        var register = await MobileRestApi.Instance.RegisterDevice(string.Empty);
                                        if (!register.Success)
                                        {
                                            messagge = $"Eroare! {Environment.NewLine}{register.ErrorMessage}";
                                        }
                                    }
                                }

                                // The record is deleted only after a successful send, so a failed
                                // line stays queued and is sent again on a later pass.
                                if (res.Success)
                                {
                                    if (!CurrentNetworkStatus.Online)
                                    {
                                        CurrentNetworkStatus.Online = true;
                                        CurrentNetworkStatus.ErrorMessage = string.Empty;
                                        OnNetworkStatusChanged?.Invoke(this, CurrentNetworkStatus);
                                    }
                                    DeleteRecord(recordToSync);
                                }
                                else
                                {
                                    if (CurrentNetworkStatus.Online)
                                    {
                                        CurrentNetworkStatus.Online = false;
                                        CurrentNetworkStatus.ErrorMessage = messagge;
                                        OnNetworkStatusChanged?.Invoke(this, CurrentNetworkStatus);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception marks the status offline. The event is raised before
                        // ErrorMessage is set, and the message is still overwritten on each
                        // failing pass while already offline.
                        if (CurrentNetworkStatus.Online)
                        {
                            CurrentNetworkStatus.Online = false;
                            OnNetworkStatusChanged?.Invoke(this, CurrentNetworkStatus);
                        }

                        CurrentNetworkStatus.ErrorMessage = ex.Message;
                    }
                    // The pause is not tied to the cancellation token, so StopDataSync takes
                    // effect only after the current pass and this delay.
                    await Task.Delay(1000);
                }

            }).Forget();
        }

        public void StopDataSync()
        {
            // Does nothing when no loop has been started or it was already stopped.
            if (ctSource != null)
            {
                ctSource.Cancel();
                ctSource.Dispose();
                ctSource = null;
            }
        }
    }
}
