/*
 * Accessor for the business-data database, using unsuffixed table names.
 */
namespace Digital.ChineseTax.DataAccess
{
	/// <summary>
	/// 数据库（业务数据）访问的基类，表名与数据集的表名相同
	/// </summary>
	public class DataMainDataAccess : MainDataAccess
	{
		/// <summary>
		/// 数据库的连接字符串
		/// </summary>
		public static new string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Data.mdb";

		/// <summary>
		/// Passes this class's connection string, not the hidden base one.
		/// </summary>
		public DataMainDataAccess() : base(ConnectionString, "")
		{
		}
	}
}
