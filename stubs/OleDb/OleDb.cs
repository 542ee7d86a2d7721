// Stand-in for the Windows-only Jet OLE DB provider: the work goes to Microsoft.Data.Sqlite,
// and Data Source names a SQLite file in place of the .mdb.
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
	public enum OleDbType
	{
		Char,
		VarWChar
	}

	public class OleDbConnection : SqliteConnection
	{
		public OleDbConnection(string connectionString) : base(Regex.Replace(connectionString, "Provider=[^;]*;", ""))
		{
		}
	}

	public class OleDbCommand : SqliteCommand
	{
		/// <summary>
		/// 把 Jet 的 SQL 改成 SQLite 的
		/// </summary>
		public override SqliteDataReader ExecuteReader(CommandBehavior behavior)
		{
			string[] parts = this.CommandText.Replace("DELETE * FROM", "DELETE FROM").Split('?');
			string sql = parts[0];
			for (int i = 1; i < parts.Length; i++)
			{
				sql += "@" + this.Parameters[i - 1].ParameterName + parts[i];
			}
			this.CommandText = sql;
			return base.ExecuteReader(behavior);
		}
	}

	public class OleDbParameter : SqliteParameter
	{
		public OleDbParameter(string name, object value) : base(name, value)
		{
		}
	}

	public class OleDbDataAdapter : DbDataAdapter
	{
		public OleDbDataAdapter()
		{
		}

		public OleDbDataAdapter(OleDbCommand selectCommand)
		{
			this.SelectCommand = selectCommand;
		}
	}

	public static class OleDbParameterCollectionExtensions
	{
		public static OleDbParameter Add(this SqliteParameterCollection parameters, string name, OleDbType type)
		{
			OleDbParameter parameter = new OleDbParameter(name, null);
			parameters.Add(parameter);
			return parameter;
		}
	}
}
