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

	public class SqliteDataReader
	{
	}
}
