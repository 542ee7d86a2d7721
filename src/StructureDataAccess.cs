/*
 * Reads and writes the Structure_DM table, whose rows are keyed by ReportCode plus ContentCode,
 * for a StructureDataset's Structure table. InitializeComponent builds an adapter whose four
 * commands share the inherited connection, and Update hands it to the inherited Update to write
 * row changes back. The Fill methods instead build fresh adapters mapped to the same Structure
 * table and pass them to the inherited Fill.
 */
using System;
using System.Data.OleDb;

namespace Digital.ChineseTax.DataAccess
{
	/// <summary>
	/// 结构数据访问
	/// </summary>
	public class StructureDataAccess : MainDataAccess
	{
		private OleDbCommand oleDbSelectCommand2;
		private OleDbCommand oleDbInsertCommand2;
		private OleDbCommand oleDbUpdateCommand2;
		private OleDbCommand oleDbDeleteCommand2;
		/// <summary>
		/// Used only by Update; its commands are set up in InitializeComponent, so both
		/// constructors must call that before any Update.
		/// </summary>
		private OleDbDataAdapter adpStructure;
		private System.ComponentModel.Container components = null;
	
		public StructureDataAccess(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		public StructureDataAccess()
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
			this.oleDbSelectCommand2 = new OleDbCommand();
			this.oleDbInsertCommand2 = new OleDbCommand();
			this.oleDbUpdateCommand2 = new OleDbCommand();
			this.oleDbDeleteCommand2 = new OleDbCommand();
			this.adpStructure = new OleDbDataAdapter();
			this.oleDbSelectCommand2.CommandText = "SELECT ReportCode, ContentCode, ContentName, DataType, Format, DataFrom, ContentTag_DY, Attribute, IncDeficiency FROM Structure_DM";
			this.oleDbSelectCommand2.Connection = this.oleDbConnection1;
			this.oleDbInsertCommand2.CommandText = "INSERT INTO Structure_DM (ReportCode, ContentCode, ContentName, DataType, Format, DataFrom, ContentTag_DY, Attribute, IncDeficiency) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand2.Connection = this.oleDbConnection1;
			this.oleDbInsertCommand2.Parameters.Add("ReportCode", OleDbType.VarWChar).SourceColumn = "ReportCode";
			this.oleDbInsertCommand2.Parameters.Add("ContentCode", OleDbType.VarWChar).SourceColumn = "ContentCode";
			this.oleDbInsertCommand2.Parameters.Add("ContentName", OleDbType.VarWChar).SourceColumn = "ContentName";
			this.oleDbInsertCommand2.Parameters.Add("DataType", OleDbType.VarWChar).SourceColumn = "DataType";
			this.oleDbInsertCommand2.Parameters.Add("Format", OleDbType.VarWChar).SourceColumn = "Format";
			this.oleDbInsertCommand2.Parameters.Add("DataFrom", OleDbType.VarWChar).SourceColumn = "DataFrom";
			this.oleDbInsertCommand2.Parameters.Add("ContentTag_DY", OleDbType.VarWChar).SourceColumn = "ContentTag_DY";
			this.oleDbInsertCommand2.Parameters.Add("Attribute", OleDbType.VarWChar).SourceColumn = "Attribute";
			this.oleDbInsertCommand2.Parameters.Add("IncDeficiency", OleDbType.VarWChar).SourceColumn = "IncDeficiency";
			this.oleDbUpdateCommand2.CommandText = "UPDATE Structure_DM SET ContentName = ?, DataType = ?, Format = ?, DataFrom = ?, ContentTag_DY = ?, Attribute = ?, IncDeficiency = ? WHERE ReportCode = ? AND ContentCode = ?";
			this.oleDbUpdateCommand2.Connection = this.oleDbConnection1;
			this.oleDbUpdateCommand2.Parameters.Add("ContentName", OleDbType.VarWChar).SourceColumn = "ContentName";
			this.oleDbUpdateCommand2.Parameters.Add("DataType", OleDbType.VarWChar).SourceColumn = "DataType";
			this.oleDbUpdateCommand2.Parameters.Add("Format", OleDbType.VarWChar).SourceColumn = "Format";
			this.oleDbUpdateCommand2.Parameters.Add("DataFrom", OleDbType.VarWChar).SourceColumn = "DataFrom";
			this.oleDbUpdateCommand2.Parameters.Add("ContentTag_DY", OleDbType.VarWChar).SourceColumn = "ContentTag_DY";
			this.oleDbUpdateCommand2.Parameters.Add("Attribute", OleDbType.VarWChar).SourceColumn = "Attribute";
			this.oleDbUpdateCommand2.Parameters.Add("IncDeficiency", OleDbType.VarWChar).SourceColumn = "IncDeficiency";
			this.oleDbUpdateCommand2.Parameters.Add("ReportCode", OleDbType.VarWChar).SourceColumn = "ReportCode";
			this.oleDbUpdateCommand2.Parameters.Add("ContentCode", OleDbType.VarWChar).SourceColumn = "ContentCode";
			this.oleDbDeleteCommand2.CommandText = "DELETE FROM Structure_DM WHERE ReportCode = ? AND ContentCode = ?";
			this.oleDbDeleteCommand2.Connection = this.oleDbConnection1;
			this.oleDbDeleteCommand2.Parameters.Add("ReportCode", OleDbType.VarWChar).SourceColumn = "ReportCode";
			this.oleDbDeleteCommand2.Parameters.Add("ContentCode", OleDbType.VarWChar).SourceColumn = "ContentCode";
			this.adpStructure.SelectCommand = this.oleDbSelectCommand2;
			this.adpStructure.InsertCommand = this.oleDbInsertCommand2;
			this.adpStructure.UpdateCommand = this.oleDbUpdateCommand2;
			this.adpStructure.DeleteCommand = this.oleDbDeleteCommand2;
			this.adpStructure.TableMappings.Add("Table", "Structure");
		}
		#endregion

		#region 业务方法
		/// <summary>
		/// 表结构的填充方法
		/// </summary>
		/// <param name="dataset">数据集</param>
		/// <returns>ReturnDataset数据集</returns>
		public Digital.ChineseTax.Comm.StructureDataset Fill(Digital.ChineseTax.Comm.StructureDataset dataset)
		{
			System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter();
			adapter.TableMappings.Add("Table","Structure");
			this.Fill(dataset, adapter);

			return dataset;
		}

		/// <summary>
		/// 为表结构提供更新方法
		/// </summary>
		/// <param name="dataset">数据集</param>
		public void Update(Digital.ChineseTax.Comm.StructureDataset dataset)
		{
			//更新
			this.Update(dataset,adpStructure);
		}

		/// <summary>
		/// 按报表累计号填充
		/// </summary>
		/// <param name="dataset">数据集</param>
		/// <param name="ReportCode">财务报表代码</param>
		/// <returns>ReturnDataset数据集</returns>
		public Digital.ChineseTax.Comm.StructureDataset FillByReportCode(Digital.ChineseTax.Comm.StructureDataset dataset,string ReportCode)
		{

			using(OleDbCommand oledbCommand = new OleDbCommand())
			{
				// OleDb binds ? placeholders by position, so the one parameter added next fills
				// the ReportCode filter; the command gets no connection here and is disposed once
				// the inherited Fill returns.
				oledbCommand.CommandText = "SELECT ReportCode,ContentCode,ContentName,DataType,Format,DataFrom,ContentTag_DY,Attribute,IncDeficiency FROM Structure_DM where ReportCode=?";
				oledbCommand.Parameters.Add("ReportCode",OleDbType.Char).Value = ReportCode;
				System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter(oledbCommand);
				adapter.TableMappings.Add("Table","Structure");
				this.Fill(dataset, adapter);
			}

			return dataset;
		}


		/// <summary>
		/// 按财务报表代码删除数据
		/// </summary>
		/// <param name="reportCode">财务报表代码</param>
		public void DeleByReportCode(string reportCode)
		{
			// Removes every row for the report in one statement, whereas the adapter's delete
			// command removes a single row matched on both ReportCode and ContentCode.
			ExecDataAccessCommand("DELETE * FROM Structure_DM WHERE ReportCode=?",
				new OleDbParameter("ReportCode",reportCode)
				);
		}
		#endregion
	}
}
