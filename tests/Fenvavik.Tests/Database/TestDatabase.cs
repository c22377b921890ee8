/*
 * Builds a new Access database file in the temp folder from the schema script shipped with the
 * program and returns a wrapper connected to it. Each call gives a separate, empty database.
 */
using System;
using System.IO;
using fenvavik.utils.Database;

namespace Fenvavik.Tests.Database
{
	/// <summary>
	/// A fresh database file built from the schema iDesk ships (programs/iDesk/Data/DB/iDesk.sql).
	/// </summary>
	static class TestDatabase
	{
		public static AccessDatabase Create()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the test binaries until a folder holds the schema. Trimming a trailing
			// '/' makes GetDirectoryName move one level up. If no parent holds it, dir becomes
			// null and Path.Combine throws.
			while (!File.Exists(Path.Combine(dir, "programs/iDesk/Data/DB/iDesk.sql")))
				dir = Path.GetDirectoryName(dir.TrimEnd('/'));
			// A GUID in the name gives each test its own file.
			string file = Path.Combine(Path.GetTempPath(), "idesk-test-" + Guid.NewGuid().ToString("N") + ".mdb");
			AccessDatabase.CreateDatabase(file, Path.Combine(dir, "programs/iDesk/Data/DB/iDesk.sql"));
			return new AccessDatabase("Data Source=" + file + ";Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:Database Password=x");
		}
	}
}
