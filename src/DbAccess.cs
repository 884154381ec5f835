/*
 * Runs SQL on one SQLite connection that OpenDB opens and CloseSqlConnection closes. ExecuteQuery
 * and ReadFullTable return a reader the class keeps and closes before the next query.
 * BatchInsertInto, DeleteContents and CreateTable run statements straight on the connection, with
 * table and column names placed into the SQL text as given.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;

public class DbAccess
{
	 /// <summary>
	 /// Set by OpenDB and null after CloseSqlConnection; every method that runs SQL on it needs
	 /// OpenDB first.
	 /// </summary>
	 private SqliteConnection dbConnection;

	 private SqliteCommand dbCommand;

	 private SqliteDataReader reader;

	 private string myConnStr;

	 private readonly object obj;

	 public void OpenDB(string connStr)
	{
		myConnStr = connStr;
		dbConnection = new SqliteConnection(connStr);
		dbConnection.Open();
	}

	 public void CloseSqlConnection()
	{
		// The reader goes before the connection; nulling both lets a repeated call pass.
		CloseReader();
		if (dbConnection != null)
		{
			dbConnection.Close();
			dbConnection = null;
		}
	}

	 public void CloseReader()
	{
		if (reader != null)
		{
			reader.Close();
			reader = null;
		}
	}

	 /// <summary>
	 /// Runs the query and returns its reader, which stays open until the next query or CloseReader.
	 /// </summary>
	 public SqliteDataReader ExecuteQuery(string sqlQuery)
	{
		// At most one reader stays open, so a caller still reading an earlier result loses it
		// here.
		CloseReader();
		dbCommand = new SqliteCommand();
		dbCommand.Connection = dbConnection;
		dbCommand.CommandText = sqlQuery;
		reader = new SqliteDataReader(dbCommand.ExecuteReader());
		return reader;
	}

	 public int ExecuteNonQuery(string sqlQuery)
	{
		return 0;
	}

	 public void ExecuteNonQueryAsync(string sqlQuery)
	{
	}

	 public SqliteDataReader ReadFullTable(string tableName)
	{
		return ExecuteQuery("SELECT * FROM " + tableName);
	}

	 public int InsertInto(string tableName, string[] values)
	{
		return 0;
	}

	 public int BatchInsertInto(string tableName, List<string[]> values)
	{
		// One transaction for all the rows; each row's values go in as parameters.
		int count = 0;
		using (var transaction = dbConnection.BeginTransaction())
		{
			foreach (string[] row in values)
			{
				var command = dbConnection.CreateCommand();
				command.Transaction = transaction;
				string[] names = new string[row.Length];
				for (int i = 0; i < row.Length; i++)
				{
					// A row {"1","frog"} gets @p0 and @p1, giving INSERT INTO t VALUES (@p0, @p1);
					// the row needs one value per table column.
					names[i] = "@p" + i;
					command.Parameters.AddWithValue(names[i], row[i]);
				}
				command.CommandText = "INSERT INTO " + tableName + " VALUES (" + string.Join(", ", names) + ")";
				count += command.ExecuteNonQuery();
			}
			// Should any row throw, Commit is skipped and disposing the uncommitted transaction
			// rolls back the whole batch; an empty list returns 0.
			transaction.Commit();
		}
		return count;
	}

	 public int UpdateInto(string tableName, string[] cols, string[] colsvalues, string whereParam)
	{
		return 0;
	}

	 public int UpdateIntoNoWhere(string tableName, string[] cols, string[] colsvalues)
	{
		return 0;
	}

	 public int Delete(string tableName, string[] cols, string[] colsvalues)
	{
		return 0;
	}

	 public int DeleteNotEqual(string tableName, string[] cols, string[] fuhaos, string[] colsvalues)
	{
		return 0;
	}

	 public int InsertIntoSpecific(string tableName, string[] cols, string[] values)
	{
		return 0;
	}

	 public int DeleteContents(string tableName)
	{
		var command = dbConnection.CreateCommand();
		// With no WHERE, every row goes; the deleted count is returned.
		command.CommandText = "DELETE FROM " + tableName;
		return command.ExecuteNonQuery();
	}

	 public int CreateTable(string name, string[] col, string[] colType)
	{
		string[] columns = new string[col.Length];
		for (int i = 0; i < col.Length; i++)
		{
			// Names and types pair by index: {"id","name"} with {"INTEGER","TEXT"} gives (id
			// INTEGER, name TEXT); a shorter colType throws IndexOutOfRangeException.
			columns[i] = col[i] + " " + colType[i];
		}
		var command = dbConnection.CreateCommand();
		command.CommandText = "CREATE TABLE IF NOT EXISTS " + name + " (" + string.Join(", ", columns) + ")";
		return command.ExecuteNonQuery();
	}

	 public SqliteDataReader SelectNoWhere(string tableName, string[] items)
	{
		return null;
	}

	 public SqliteDataReader SelectWhere(string tableName, string[] items, string[] col, string[] operation, string[] values)
	{
		return null;
	}

	 public SqliteDataReader SelectWhereLimit(string tableName, string[] items, string[] col, string[] operation, string[] values, int limit)
	{
		return null;
	}

	 public SqliteDataReader SelectWhereOrderLimit(string tableName, string[] items, string[] col, string[] operation, string[] values, string orderStr, int limit)
	{
		return null;
	}
}
