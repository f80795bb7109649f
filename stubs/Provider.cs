// Stand-in for the embedded database engine's provider, which can't be had here: it hands each
// call on to SQLite through Mono.Data.Sqlite.
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace VistaDB.Provider
{
	public class VistaDBConnection
	{
		internal SqliteConnection Connection;

		public VistaDBConnection(string connectionString)
		{
			Connection = new SqliteConnection(connectionString.Replace('\\', Path.DirectorySeparatorChar) + ";FailIfMissing=True");
		}

		public void Open()
		{
			Connection.Open();
		}

		public void Close()
		{
			Connection.Close();
		}
	}

	public class VistaDBCommand
	{
		private SqliteCommand command;

		public VistaDBCommand(string commandText, VistaDBConnection connection)
		{
			command = new SqliteCommand(commandText, connection.Connection);
		}

		public VistaDBDataReader ExecuteReader()
		{
			return new VistaDBDataReader(command.ExecuteReader());
		}
	}

	public class VistaDBDataReader : IDisposable
	{
		private SqliteDataReader reader;

		internal VistaDBDataReader(SqliteDataReader reader)
		{
			this.reader = reader;
		}

		public int FieldCount
		{
			get { return reader.FieldCount; }
		}

		public object this[int i]
		{
			get { return reader[i]; }
		}

		public Type GetFieldType(int i)
		{
			return reader.GetFieldType(i);
		}

		public string GetName(int i)
		{
			return reader.GetName(i);
		}

		public bool Read()
		{
			return reader.Read();
		}

		public void Dispose()
		{
			reader.Dispose();
		}
	}
}
