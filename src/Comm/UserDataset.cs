/*
 * DataSet holding one User table, created with no columns yet.
 */
namespace Digital.ChineseTax.Comm
{
	/// <summary>
	/// 用户数据集
	/// </summary>
	public class UserDataset : System.Data.DataSet
	{
		public UserDataset()
		{
			this.Tables.Add("User");
		}
	}
}
