using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.Sqlite;

namespace RenteRio.SQLite {
	public class Commands {
		public static long GetDatabaseVersion( SqliteConnection connection ) {
			return (long)ExecuteScalar( "PRAGMA user_version", connection );
		}
		public static void SetDatabaseVersion( long version, SqliteConnection connection ) {
			ExecuteScalar( $"PRAGMA user_version = { version }", connection );
		}
		// GET
		public static DataTable GetDataTableAndFill( string sql, SqliteConnection connection ) {
			// DataTable.Load reads the whole result before the reader is disposed, so the returned
			// table stays usable afterwards.
			using ( var reader = GetDataReader( sql, connection ) ) {
				var dt = new DataTable();
				dt.Load( reader );
				return dt;
			}
		}
		public static SqliteDataReader GetDataReader( string sql, SqliteConnection connection ) {
			// The reader is returned open, so the caller disposes it and the connection must stay
			// open while it is read.
			var cmd = new SqliteCommand( sql, connection );
			return cmd.ExecuteReader();
		}
		// EXECUTE QUERY
		public static void ExecuteNonQuery( string sql, SqliteConnection connection, SqliteTransaction transaction = null ) {
			using ( var cmd = new SqliteCommand( sql, connection, transaction ) ) {
				cmd.ExecuteNonQuery();
			}
		}
		public static object ExecuteScalar( string sql, SqliteConnection connection, SqliteTransaction transaction = null ) {
			using ( var cmd = new SqliteCommand( sql, connection, transaction ) ) {
				return cmd.ExecuteScalar();
			}
		}
		// TRANSACTIONS
		public static void BeginTransaction( SqliteConnection connection ) {
			// SQLite treats "end" as a synonym for COMMIT, which pairs it with the "begin" issued
			// here.
			ExecuteNonQuery( "begin", connection );
		}
		public static void EndTransaction( SqliteConnection connection ) {
			ExecuteNonQuery( "end", connection );
		}
		// LISTS
		public static IEnumerable<T> GetObjectList<T>( string sql, SqliteConnection connection ) {
			// As an iterator, nothing executes until enumeration starts. The command and reader
			// are disposed when the loop ends or the enumerator is disposed, so the connection
			// must stay open throughout. T needs a public constructor that takes a
			// SqliteDataReader.
			using ( var cmd = new SqliteCommand( sql, connection ) ) {
				using ( var reader = cmd.ExecuteReader() ) {
					while ( reader.Read() ) yield return (T)Activator.CreateInstance( typeof( T ), reader );
				}
			}
		}
		public static IEnumerable<T> GetObjectList<T>( string sql, SqliteConnection connection, Func<SqliteDataReader, T> map ) {
			using ( var cmd = new SqliteCommand( sql, connection ) ) {
				using ( var reader = cmd.ExecuteReader() ) {
					while ( reader.Read() ) {
						yield return map( reader );
					}
				}
			}
		}
	}
}
