/*
 * Abstract base that owns one open SQLite connection for a database file and forwards queries to
 * Commands using that connection. Construction opens the file and then migrates it. Starting from
 * the stored user_version, it applies embedded SQL scripts named by a prefix plus the next version
 * number, each in its own transaction, until no script is found, and then switches the journal to
 * WAL. Subclasses build their queries on these methods, and Dispose closes the connection and sets
 * Connection to null.
 */
using RenteRio.Essentials;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;

namespace RenteRio.SQLite {
	public abstract class DB : IDisposable {
		string _sqlUpdateFilePrefix;
		Assembly _assembly;

		public SqliteConnection Connection { get; private set; }
		string dbFilePath { get; }
		SqliteConnection GetConnection() {
			string connectionString = "Data Source=" + this.dbFilePath;
			var c = new SqliteConnection( connectionString );
			c.Open();
			return c;
		}

		public DB( string dbFilePath, string sqlUpdateFilePrefix = "UpTo", Assembly assembly = null ) {
			this.dbFilePath = dbFilePath;
			this._assembly = assembly;
			this._sqlUpdateFilePrefix = sqlUpdateFilePrefix;
			// The connection must exist before CheckDBVersion, because migration reads and writes
			// through Connection.
			Connection = GetConnection();
			CheckDBVersion();
		}

		#region Command methods
		// DATABASE VERSION
		public long GetDatabaseVersion() {
			return Commands.GetDatabaseVersion( Connection );
		}
		public void SetDatabaseVersion( long version ) {
			Commands.SetDatabaseVersion( version, Connection );
		}
		// GET
		public DataTable GetDataTableAndFill( string sql ) {
			return Commands.GetDataTableAndFill( sql, Connection );
		}
		public SqliteDataReader GetDataReader( string sql ) {
			return Commands.GetDataReader( sql, Connection );
		}
		// QUERY
		public void ExecuteNonQuery( string sql, SqliteTransaction transaction = null ) {
			Commands.ExecuteNonQuery( sql, Connection, transaction );
		}
		public long InsertRecord( string sql, SqliteTransaction transaction = null ) {
			// The appended SELECT makes the scalar result the rowid of the row just inserted, and
			// Convert.ToInt64 accepts whatever numeric type comes back.
			return Convert.ToInt64(Commands.ExecuteScalar( sql + "; SELECT last_insert_rowid();", Connection, transaction ) );
		}
		public async Task<int> ExecuteNonQueryAsync( string sql, SqliteTransaction transaction = null ) {
			using ( var cmd = new SqliteCommand( sql, Connection ) ) {
				// The transaction is assigned only when one is given, so otherwise the command
				// keeps its default.
				if ( transaction != null ) cmd.Transaction = transaction;
				return await cmd.ExecuteNonQueryAsync().ConfigureAwait( false );
			}
		}
		public object ExecuteScalar( string sql, SqliteTransaction transaction = null ) {
			return Commands.ExecuteScalar( sql, Connection, transaction );
		}
		public async Task<object> ExecuteScalarAsync( string sql, SqliteTransaction transaction = null ) {
			using ( var cmd = new SqliteCommand( sql, Connection ) ) {
				if ( transaction != null ) cmd.Transaction = transaction;
				return await cmd.ExecuteScalarAsync().ConfigureAwait( false );
			}
		}
		// TRANSACTIONS
		public void BeginTransaction() {
			Commands.BeginTransaction( Connection );
		}
		public void EndTransaction() {
			Commands.EndTransaction( Connection );
		}
		#endregion

		#region Upgrade
		public void CheckDBVersion() {
			while ( true ) {
				// Example: with user_version 3 and the default prefix, the loop asks for
				// "UpTo4.sql". After that script runs the version becomes 4, and "UpTo5.sql" is
				// tried next.
				long nextDbVersion = GetDatabaseVersion() + 1;
				// Without an assembly, Resourcer is built with LoadMethod.Resource; otherwise it
				// is built from the given assembly.
				var s = _assembly == null ? new Resourcer( LoadMethod.Resource ) : new Resourcer( _assembly );
				var fileStream = s.GetResourceStream( $"{ _sqlUpdateFilePrefix }{ nextDbVersion }.sql" );
				// A missing script ends migration, so script numbers must be consecutive. A gap
				// stops at the version just before it.
				if ( fileStream == null ) break;
				BeginTransaction();
				try {
					using ( var sr = new StreamReader( fileStream, Encoding.UTF8 ) ) {
						ExecuteNonQuery( sr.ReadToEnd() );
					}
					// The version is raised only after its script has run. Both share one transaction,
					// so a script that throws leaves the database and stored version as they were.
					SetDatabaseVersion( nextDbVersion );
					EndTransaction();
				} catch {
					// A failure during rollback is swallowed so that the script's own exception is
					// the one that propagates, which aborts the constructor.
					try { ExecuteNonQuery( "ROLLBACK" ); } catch { }
					throw;
				}
			}
			// These run after migration, outside any transaction, because SQLite cannot switch
			// into WAL mode inside one. They run on every construction.
			ExecuteNonQuery( "PRAGMA journal_mode = WAL" );
			ExecuteNonQuery( "PRAGMA synchronous = NORMAL" );
		}
		#endregion

		#region List Commands
		public IEnumerable<T> GetObjectList<T>( string sql ) {
			return Commands.GetObjectList<T>( sql, Connection );
		}
		public IEnumerable<T> GetObjectList<T>( string sql, Func<SqliteDataReader, T> map ) {
			return Commands.GetObjectList<T>( sql, Connection, map );
		}
		#endregion

		#region Dispose
		protected void CloseConnection() {
			// The null-conditional calls keep this harmless once the connection has already been
			// released.
			this.Connection?.Close();
			this.Connection?.Dispose();
			this.Connection = null;
		}
		public void Dispose() {
			this.Dispose( disposing: true );
		}
		protected virtual void Dispose( bool disposing ) {
			// The disposedAlready flag turns a second Dispose call into a no-op.
			if ( !disposedAlready && disposing ) {
				CloseConnection();
			}
			disposedAlready = true;
		}
		bool disposedAlready = false;
		#endregion
	}
}
