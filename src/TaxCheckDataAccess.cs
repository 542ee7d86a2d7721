/*
 * Loads and saves the TaxCheck table, keyed by CheckCode, for a TaxCheckDataset.
 * InitializeComponent wires an adapter whose four commands share the inherited connection, and
 * Update passes it to the inherited Update so changed rows are written back. The two Fill methods
 * build bare adapters that map the default source table name to TaxCheck and leave the query to
 * the inherited Fill; the second also hands over a caller-supplied connection string.
 */
using System.Data.OleDb;

namespace Digital.ChineseTax.DataAccess
{
	/// <summary>
	/// 纳税检查数据访问
	/// </summary>
	public class TaxCheckDataAccess : DataMainDataAccess
	{
		private OleDbCommand oleDbSelectCommand1;
		private OleDbCommand oleDbInsertCommand1;
		private OleDbCommand oleDbUpdateCommand1;
		private OleDbCommand oleDbDeleteCommand1;
		private OleDbDataAdapter adpTaxCheck;
		private System.ComponentModel.Container components = null;
	
		public TaxCheckDataAccess(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		public TaxCheckDataAccess()
		{
			InitializeComponent();
		}
	
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.oleDbSelectCommand1 = new OleDbCommand();
			this.oleDbInsertCommand1 = new OleDbCommand();
			this.oleDbUpdateCommand1 = new OleDbCommand();
			this.oleDbDeleteCommand1 = new OleDbCommand();
			this.adpTaxCheck = new OleDbDataAdapter();
			this.oleDbSelectCommand1.CommandText = "SELECT CheckCode, CheckContent FROM TaxCheck";
			this.oleDbSelectCommand1.Connection = this.oleDbConnection1;
			this.oleDbInsertCommand1.CommandText = "INSERT INTO TaxCheck (CheckCode, CheckContent) VALUES (?, ?)";
			this.oleDbInsertCommand1.Connection = this.oleDbConnection1;
			this.oleDbInsertCommand1.Parameters.Add("CheckCode", OleDbType.VarWChar).SourceColumn = "CheckCode";
			this.oleDbInsertCommand1.Parameters.Add("CheckContent", OleDbType.VarWChar).SourceColumn = "CheckContent";
			this.oleDbUpdateCommand1.CommandText = "UPDATE TaxCheck SET CheckContent = ? WHERE CheckCode = ?";
			this.oleDbUpdateCommand1.Connection = this.oleDbConnection1;
			this.oleDbUpdateCommand1.Parameters.Add("CheckContent", OleDbType.VarWChar).SourceColumn = "CheckContent";
			this.oleDbUpdateCommand1.Parameters.Add("CheckCode", OleDbType.VarWChar).SourceColumn = "CheckCode";
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM TaxCheck WHERE CheckCode = ?";
			this.oleDbDeleteCommand1.Connection = this.oleDbConnection1;
			this.oleDbDeleteCommand1.Parameters.Add("CheckCode", OleDbType.VarWChar).SourceColumn = "CheckCode";
			this.adpTaxCheck.SelectCommand = this.oleDbSelectCommand1;
			this.adpTaxCheck.InsertCommand = this.oleDbInsertCommand1;
			this.adpTaxCheck.UpdateCommand = this.oleDbUpdateCommand1;
			this.adpTaxCheck.DeleteCommand = this.oleDbDeleteCommand1;
			this.adpTaxCheck.TableMappings.Add("Table", "TaxCheck");
		}
		#endregion

		#region 业务方法
		/// <summary>
		/// 纳税检查的填充方法
		/// </summary>
		/// <param name="dataset">数据集</param>
		/// <returns>ReturnDataset数据集</returns>
		public Digital.ChineseTax.Comm.TaxCheckDataset Fill(Digital.ChineseTax.Comm.TaxCheckDataset dataset)
		{
			// The mapping sends rows read under the default source name Table into the dataset's
			// TaxCheck table.
			System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter();
			adapter.TableMappings.Add("Table","TaxCheck");
			this.Fill(dataset,adapter);
			return dataset;
		}

		/// <summary>
		/// 为纳税检查的更新方法
		/// </summary>
		/// <param name="dataset">数据集</param>
		public void Update(Digital.ChineseTax.Comm.TaxCheckDataset dataset)
		{
			this.Update(dataset,adpTaxCheck);
		}
		#region 从旧版本访问中获取数据
		/// <summary>
		/// 第一版本留下来的数据
		/// </summary>
		/// <param name="connectionString">连接字符串</param>
		/// <param name="dataset">纳税检查数据集</param>
		/// <returns>纳税检查数据集</returns>
		public Digital.ChineseTax.Comm.TaxCheckDataset FillFormVer1(string connectionString,Digital.ChineseTax.Comm.TaxCheckDataset dataset)
		{
			System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter();
			adapter.TableMappings.Add("Table","TaxCheck");
			// Same steps as Fill, except the caller's connection string is passed along to the
			// inherited Fill overload.
			this.Fill(connectionString,dataset,adapter);
			return dataset;
		}
		#endregion
		#endregion
	}
}
