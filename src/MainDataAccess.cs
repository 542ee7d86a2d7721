/*
 * Base class that queries and saves one OLE DB database for derived accessors. The default
 * constructor targets the main database and appends _DM to table names; derived classes pass their
 * own connection string and suffix.
 */
using System.Data;
using System.Data.OleDb;

namespace Digital.ChineseTax.DataAccess
{
	/// <summary>
	/// 主数据库（代码表）访问的基类
	/// </summary>
	public class MainDataAccess : System.ComponentModel.Component
	{
		/// <summary>
		/// 主数据库的连接字符串
		/// </summary>
		public static string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Main.mdb";
		protected OleDbConnection oleDbConnection1;
		/// <summary>
		/// Appended to the data set table name when a SELECT is generated.
		/// </summary>
		private string tableSuffix;

		public MainDataAccess() : this(ConnectionString, "_DM")
		{
		}

		protected MainDataAccess(string connectionString, string tableSuffix)
		{
			this.oleDbConnection1 = new OleDbConnection(connectionString);
			this.tableSuffix = tableSuffix;
		}

		/// <summary>
		/// 填充数据集；没有查询命令时按表映射和参数生成
		/// </summary>
		protected void Fill(DataSet dataset, OleDbDataAdapter adapter, params OleDbParameter[] parameters)
		{
			this.Fill(this.oleDbConnection1, dataset, adapter, parameters);
		}

		/// <summary>
		/// 用给定的连接字符串填充数据集
		/// </summary>
		protected void Fill(string connectionString, DataSet dataset, OleDbDataAdapter adapter)
		{
			this.Fill(new OleDbConnection(connectionString), dataset, adapter);
		}

		private void Fill(OleDbConnection connection, DataSet dataset, OleDbDataAdapter adapter, params OleDbParameter[] parameters)
		{
			// A command already present is kept, so parameters are ignored on later fills with the
			// same adapter.
			if (adapter.SelectCommand == null)
			{
				OleDbCommand command = new OleDbCommand();
				// Example: mapping table User, suffix _DM and parameters A and B give SELECT *
				// FROM User_DM WHERE A=? AND B=?, with the values bound by position.
				command.CommandText = "SELECT * FROM " + adapter.TableMappings[0].DataSetTable + this.tableSuffix;
				for (int i = 0; i < parameters.Length; i++)
				{
					command.CommandText += (i == 0 ? " WHERE " : " AND ") + parameters[i].ParameterName + "=?";
				}
				command.Parameters.AddRange(parameters);
				adapter.SelectCommand = command;
			}
			adapter.SelectCommand.Connection = connection;
			adapter.Fill(dataset);
		}

		/// <summary>
		/// 保存数据集的修改
		/// </summary>
		protected void Update(DataSet dataset, OleDbDataAdapter adapter)
		{
			adapter.Update(dataset);
		}

		/// <summary>
		/// 在本数据库上执行命令
		/// </summary>
		protected void ExecDataAccessCommand(string commandText, params OleDbParameter[] parameters)
		{
			OleDbCommand command = new OleDbCommand();
			command.CommandText = commandText;
			command.Connection = this.oleDbConnection1;
			command.Parameters.AddRange(parameters);
			// Opens and, in finally, closes the instance connection even when the command throws,
			// so it is not left open.
			this.oleDbConnection1.Open();
			try
			{
				command.ExecuteNonQuery();
			}
			finally
			{
				this.oleDbConnection1.Close();
			}
		}
	}
}
