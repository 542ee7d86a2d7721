/*
 * DataSet holding one TaxCheck table, created with no columns yet.
 */
namespace Digital.ChineseTax.Comm
{
	/// <summary>
	/// 纳税检查数据集
	/// </summary>
	public class TaxCheckDataset : System.Data.DataSet
	{
		public TaxCheckDataset()
		{
			this.Tables.Add("TaxCheck");
		}
	}
}
