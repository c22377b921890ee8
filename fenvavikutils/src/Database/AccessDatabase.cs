using System;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace fenvavik.utils.Database
{
	/// <summary>
	/// The program's local database. The Jet engine can't be had here, so the file named by the
	/// connection string's Data Source is an SQLite database (Provider and Jet password are
	/// read and ignored).
	/// </summary>
	public class AccessDatabase : DataBaseConnection
	{
		private string dataSource;

		public AccessDatabase(string connectionString)
			: base(Open(ParseDataSource(connectionString)))
		{
			dataSource = ParseDataSource(connectionString);
		}

		/// <summary>
		/// The file the connection string names.
		/// </summary>
		public string DataSource
		{
			get { return dataSource; }
		}

		/// <summary>
		/// Compacts the file (the password of the Jet file has no meaning here).
		/// </summary>
		public void CompactDB(string password)
		{
			DoCommand("VACUUM");
		}

		/// <summary>
		/// The id the last INSERT gave to an autonumber column.
		/// </summary>
		public long LastInsertID()
		{
			return Convert.ToInt64(DoScalar("SELECT last_insert_rowid()"));
		}

		/// <summary>
		/// Builds an empty database file from an SQL script (the schema shipped with the program).
		/// </summary>
		public static void CreateDatabase(string databaseFilePath, string sqlScriptPath)
		{
			databaseFilePath = LocalPath(databaseFilePath);
			string dir = Path.GetDirectoryName(Path.GetFullPath(databaseFilePath));
			if (!Directory.Exists(dir))
				Directory.CreateDirectory(dir);
			using (SqliteConnection conn = new SqliteConnection("Data Source=" + databaseFilePath + ";Version=3;"))
			{
				conn.Open();
				using (SqliteCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = File.ReadAllText(LocalPath(sqlScriptPath));
					cmd.ExecuteNonQuery();
				}
			}
		}

		protected override DbDataAdapter CreateAdapter()
		{
			return new SqliteDataAdapter();
		}

		/// <summary>
		/// Data Source=...;Provider="Microsoft.Jet.OLEDB.4.0";... : the value of Data Source, unquoted.
		/// </summary>
		private static string ParseDataSource(string connectionString)
		{
			foreach (string part in connectionString.Split(';'))
			{
				int eq = part.IndexOf('=');
				if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
				{
					return LocalPath(part.Substring(eq + 1).Trim().Trim('"'));
				}
			}
			throw new BDException("No Data Source in the connection string");
		}

		/// <summary>
		/// The path with the Windows separators turned into this system's (SQLite opens the file
		/// itself, past Mono's path mapping).
		/// </summary>
		private static string LocalPath(string path)
		{
			return path.Replace('\\', Path.DirectorySeparatorChar).Replace(new string(Path.DirectorySeparatorChar, 2), Path.DirectorySeparatorChar.ToString());
		}

		private static DbConnection Open(string dataSource)
		{
			// A missing file is an error (Jet too refuses it); SQLite would make an empty one.
			if (!File.Exists(dataSource))
				throw new BDException("Database file not found: " + dataSource);
			return new SqliteConnection("Data Source=" + dataSource + ";Version=3;");
		}
	}
}
