using System;
using System.Collections;
using System.Data;
using System.Reflection;
using fenvavik.utils.Database;

namespace fenvavik.ODBDManager.Bases
{
	/// <summary>
	/// Base of the table classes: the database their queries run on, and the copy between a row and
	/// a model object, column by column onto the property of the same name.
	/// </summary>
	public class BaseControl
	{
		protected DataBaseConnection bd;

		public BaseControl(DataBaseConnection bd)
		{
			this.bd = bd;
		}

		/// <summary>
		/// The rows the SQL selects, each copied into a new T.
		/// </summary>
		protected T[] FindRows<T>(string sql, params object[] values) where T : new()
		{
			DataSet ds = new DataSet();
			bd.DoQuery(sql, ds, values);
			DataTable table = ds.Tables[0];
			T[] list = new T[table.Rows.Count];
			for (int i = 0; i < list.Length; i++)
			{
				list[i] = new T();
				foreach (DataColumn column in table.Columns)
				{
					PropertyInfo p = typeof(T).GetProperty(column.ColumnName);
					object value = table.Rows[i][column];
					if (p == null || !p.CanWrite || value == DBNull.Value)
						continue;
					Type type = p.PropertyType;
					p.SetValue(list[i], type.IsEnum ? Enum.ToObject(type, Convert.ToInt32(value)) : Convert.ChangeType(value, type), null);
				}
			}
			return list;
		}

		/// <summary>
		/// INSERT of the properties that have a column in the table; an item whose key is still 0
		/// gets the next autonumber. Returns the key of the new row. A column the item has no
		/// property for, or a value the item leaves unset (the order a job row belongs to), may be
		/// given apart.
		/// </summary>
		protected ulong InsertRow(string table, string key, object item, string column = null, object value = null)
		{
			ArrayList columns = new ArrayList(), values = new ArrayList();
			ReadColumns(table, null, item, columns, values);
			int k = columns.IndexOf(key);
			if (k >= 0 && Convert.ToUInt64(values[k]) == 0)
			{
				columns.RemoveAt(k);
				values.RemoveAt(k);
			}
			if (column != null && columns.Contains(column))
				values[columns.IndexOf(column)] = value;
			else if (column != null)
			{
				columns.Add(column);
				values.Add(value);
			}
			string[] marks = new string[columns.Count];
			for (int i = 0; i < marks.Length; i++)
				marks[i] = "?";
			bd.DoCommand("INSERT INTO " + table + " (" + string.Join(", ", (string[])columns.ToArray(typeof(string))) + ") VALUES (" + string.Join(", ", marks) + ")", values.ToArray());
			return Convert.ToUInt64(bd.DoScalar("SELECT MAX(" + key + ") FROM " + table));
		}

		/// <summary>
		/// UPDATE of the row whose key is the item's, with every other column the item has.
		/// </summary>
		protected int UpdateRow(string table, string key, object item)
		{
			ArrayList columns = new ArrayList(), values = new ArrayList();
			ReadColumns(table, key, item, columns, values);
			string[] sets = new string[columns.Count];
			for (int i = 0; i < sets.Length; i++)
				sets[i] = columns[i] + " = ?";
			values.Add(item.GetType().GetProperty(key).GetValue(item, null));
			return bd.DoCommand("UPDATE " + table + " SET " + string.Join(", ", sets) + " WHERE " + key + " = ?", values.ToArray());
		}

		private void ReadColumns(string table, string key, object item, ArrayList columns, ArrayList values)
		{
			DataSet ds = new DataSet();
			bd.DoQuery("SELECT * FROM " + table + " WHERE 1 = 0", ds);
			foreach (DataColumn column in ds.Tables[0].Columns)
			{
				PropertyInfo p = item.GetType().GetProperty(column.ColumnName);
				if (column.ColumnName == key || p == null)
					continue;
				columns.Add(column.ColumnName);
				values.Add(p.GetValue(item, null));
			}
		}
	}
}
