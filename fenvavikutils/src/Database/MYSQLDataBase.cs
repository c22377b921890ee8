using System.Data.Common;

namespace fenvavik.utils.Database
{
	/// <summary>
	/// A database on a MySQL server, reached through the ADO.NET provider of the connection given.
	/// </summary>
	public class MYSQLDataBase : DataBaseConnection
	{
		public MYSQLDataBase(DbConnection connection)
			: base(connection) { }

		protected override DbDataAdapter CreateAdapter()
		{
			return DbProviderFactories.GetFactory(connection).CreateDataAdapter();
		}
	}
}
