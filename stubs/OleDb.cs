// Stands in for System.Data.OleDb with the Microsoft Jet provider (.scx scripts, .efx effect
// managers), which Mono does not implement. The same calls and the same SQL run over SQLite
// files through Mono.Data.Sqlite.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// A connection to the SQLite file named as Data Source in a Jet connection string.
	/// </summary>
	public class OleDbConnection
	{
		internal SqliteConnection sqlite_connection;
		internal List<OleDbDataReader> readers = new List<OleDbDataReader>();

		/// <summary>
		/// Only the Data Source of the Jet connection string is used. The code builds Windows
		/// paths, so backslashes become this system's separator.
		/// </summary>
		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder jet = new DbConnectionStringBuilder();
			jet.ConnectionString = connectionString;
			SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
			builder.DataSource = ((string)jet["Data Source"]).Replace('\\', Path.DirectorySeparatorChar);
			// Like Jet, a missing file is an error rather than a new empty database.
			builder.FailIfMissing = true;
			sqlite_connection = new SqliteConnection(builder.ToString());
		}

		public void Open()
		{
			sqlite_connection.Open();
		}

		/// <summary>
		/// Closing the connection closes the readers opened on it, as OleDb does.
		/// </summary>
		public void Close()
		{
			for (int i = 0; i < readers.Count; i++)
			{
				readers[i].Close();
			}
			readers.Clear();
			sqlite_connection.Close();
		}
	}

	/// <summary>
	/// An SQL statement run on a connection.
	/// </summary>
	public class OleDbCommand
	{
		string commandText;
		OleDbConnection connection;

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			commandText = cmdText;
			this.connection = connection;
		}

		public int ExecuteNonQuery()
		{
			using (SqliteCommand command = new SqliteCommand(commandText, connection.sqlite_connection))
			{
				return command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// The reader stays open until it or the connection is closed.
		/// </summary>
		public OleDbDataReader ExecuteReader()
		{
			SqliteCommand command = new SqliteCommand(commandText, connection.sqlite_connection);
			OleDbDataReader reader = new OleDbDataReader(command, command.ExecuteReader());
			connection.readers.Add(reader);
			return reader;
		}
	}

	/// <summary>
	/// The rows of a query, read forward only.
	/// </summary>
	public class OleDbDataReader
	{
		SqliteCommand command;
		SqliteDataReader reader;

		internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader)
		{
			this.command = command;
			this.reader = reader;
		}

		public bool Read()
		{
			return reader.Read();
		}

		public bool HasRows
		{
			get
			{
				return reader.HasRows;
			}
		}

		public int FieldCount
		{
			get
			{
				return reader.FieldCount;
			}
		}

		public string GetName(int i)
		{
			return reader.GetName(i);
		}

		/// <summary>
		/// Column names match without regard to case, as in Jet.
		/// </summary>
		public int GetOrdinal(string name)
		{
			return reader.GetOrdinal(name);
		}

		public bool IsDBNull(int i)
		{
			return reader.IsDBNull(i);
		}

		public object this[string name]
		{
			get
			{
				return reader[name];
			}
		}

		/// <summary>
		/// Has the ColumnName and DataType columns, one row per field in field order.
		/// </summary>
		public DataTable GetSchemaTable()
		{
			return reader.GetSchemaTable();
		}

		/// <summary>
		/// Closes the reader and disposes its command.
		/// </summary>
		public void Close()
		{
			reader.Close();
			command.Dispose();
		}
	}
}
