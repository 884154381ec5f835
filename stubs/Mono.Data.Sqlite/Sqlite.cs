// Replacement for Mono.Data.Sqlite that hands on to Microsoft.Data.Sqlite: a Mono-style connection
// string ("URI=file:path" or "Data Source=path") opens the same file.
namespace Mono.Data.Sqlite
{
	public class SqliteConnection : Microsoft.Data.Sqlite.SqliteConnection
	{
		public SqliteConnection(string connectionString) : base(connectionString.StartsWith("URI=file:") ? "Data Source=" + connectionString.Substring(9) : connectionString)
		{
		}
	}

	public class SqliteCommand : Microsoft.Data.Sqlite.SqliteCommand
	{
	}

	/// <summary>
	/// Reads the rows of a query, handing on to Microsoft.Data.Sqlite's reader.
	/// </summary>
	public class SqliteDataReader
	{
		readonly Microsoft.Data.Sqlite.SqliteDataReader reader;

		public SqliteDataReader(Microsoft.Data.Sqlite.SqliteDataReader reader)
		{
			this.reader = reader;
		}

		public bool Read()
		{
			return reader.Read();
		}

		public string GetString(int i)
		{
			return reader.GetString(i);
		}

		public int GetInt32(int i)
		{
			return reader.GetInt32(i);
		}

		public float GetFloat(int i)
		{
			return reader.GetFloat(i);
		}

		public void Close()
		{
			reader.Close();
		}
	}
}
