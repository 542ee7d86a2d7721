/*
 * DataSet holding one Structure table, created with no columns yet.
 */
namespace Digital.ChineseTax.Comm
{
	/// <summary>
	/// 结构数据集
	/// </summary>
	public class StructureDataset : System.Data.DataSet
	{
		public StructureDataset()
		{
			this.Tables.Add("Structure");
		}
	}
}
