using System.Collections.Generic;

/// <summary>
/// A place's save: one sqlite file of tables whose columns are all text, read and written whole
/// through DbAccess.
/// </summary>
public class SqliteUtil
{
	private DbAccess db;

	public SqliteUtil(string path)
	{
		db = new DbAccess();
		db.OpenDB("URI=file:" + path);
	}

	public void CreateTable(string name, params string[] cols)
	{
		string[] types = new string[cols.Length];
		for (int i = 0; i < cols.Length; i++)
		{
			types[i] = "TEXT";
		}
		db.CreateTable(name, cols, types);
	}

	/// <summary>
	/// Replaces the table's rows with rows.
	/// </summary>
	public void SaveTable(string name, List<string[]> rows)
	{
		db.DeleteContents(name);
		db.BatchInsertInto(name, rows);
	}

	public List<string[]> LoadTable(string name, int colCount)
	{
		List<string[]> rows = new List<string[]>();
		Mono.Data.Sqlite.SqliteDataReader reader = db.ReadFullTable(name);
		while (reader.Read())
		{
			string[] row = new string[colCount];
			for (int i = 0; i < colCount; i++)
			{
				row[i] = reader.GetString(i);
			}
			rows.Add(row);
		}
		db.CloseReader();
		return rows;
	}

	public void Close()
	{
		db.CloseSqlConnection();
	}
}
