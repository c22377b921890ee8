using System;
using System.Data;
using System.Data.Common;

namespace fenvavik.utils.Database
{
	/// <summary>
	/// What AccessDatabase and MYSQLDataBase share: one open connection, an optional running
	/// transaction, and queries whose values go as parameters ('?' in the SQL, bound in order).
	/// </summary>
	public abstract class DataBaseConnection
	{
		protected DbConnection connection;
		protected DbTransaction transaction;

		protected DataBaseConnection(DbConnection connection)
		{
			this.connection = connection;
			this.connection.Open();
		}

		/// <summary>
		/// Runs the SQL and fills the DataSet with the rows it returns (one table per result).
		/// </summary>
		public void DoQuery(string sql, DataSet ds, params object[] parameters)
		{
			using (DbCommand cmd = CreateCommand(sql, parameters))
			{
				DbDataAdapter adapter = CreateAdapter();
				adapter.SelectCommand = cmd;
				adapter.Fill(ds);
			}
		}

		/// <summary>
		/// Runs an INSERT, UPDATE or DELETE and returns the number of rows it touched.
		/// </summary>
		public int DoCommand(string sql, params object[] parameters)
		{
			using (DbCommand cmd = CreateCommand(sql, parameters))
				return cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// Runs the SQL and returns the first column of the first row (null when there is none).
		/// </summary>
		public object DoScalar(string sql, params object[] parameters)
		{
			using (DbCommand cmd = CreateCommand(sql, parameters))
			{
				object value = cmd.ExecuteScalar();
				return value == DBNull.Value ? null : value;
			}
		}

		public void BeginTransaction()
		{
			transaction = connection.BeginTransaction();
		}

		public void CommitTransaction()
		{
			if (transaction != null)
				transaction.Commit();
			transaction = null;
		}

		public void RollbackTransaction()
		{
			if (transaction != null)
				transaction.Rollback();
			transaction = null;
		}

		public bool isConnect()
		{
			return connection.State == ConnectionState.Open;
		}

		public void Reconnect()
		{
			Disconnect();
			connection.Open();
		}

		/// <summary>
		/// Closes the connection; a transaction still open is rolled back.
		/// </summary>
		public void Disconnect()
		{
			RollbackTransaction();
			if (connection.State != ConnectionState.Closed)
				connection.Close();
		}

		protected abstract DbDataAdapter CreateAdapter();

		private DbCommand CreateCommand(string sql, object[] parameters)
		{
			DbCommand cmd = connection.CreateCommand();
			cmd.CommandText = sql;
			cmd.Transaction = transaction;
			for (int i = 0; parameters != null && i < parameters.Length; i++)
			{
				DbParameter p = cmd.CreateParameter();
				object value = parameters[i];
				// Unsigned ids (the model's ulong keys) and enums are stored as plain integers.
				if (value is ulong)
					value = Convert.ToInt64(value);
				else if (value is Enum)
					value = Convert.ToInt32(value);
				p.Value = value ?? DBNull.Value;
				cmd.Parameters.Add(p);
			}
			return cmd;
		}
	}
}
