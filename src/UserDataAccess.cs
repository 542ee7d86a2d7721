/*
 * Loads, saves and describes the User_DM table of login names and passwords, keyed by LoginName,
 * for a UserDataset's User table. InitializeComponent wires an adapter whose four commands share
 * the inherited connection. Update passes that adapter to the inherited Update, and GetUser uses
 * its select command to read only the table's schema. Fill and FillByLoginName instead build bare
 * adapters mapped to the User table and leave the query to the inherited Fill; FillByLoginName
 * also adds a LoginName parameter.
 */
using System.Data;
using System.Data.OleDb;

namespace Digital.ChineseTax.DataAccess
{
	/// <summary>
	/// 用户数据访问
	/// </summary>
	public class UserDataAccess : MainDataAccess
	{
		private OleDbCommand oleDbSelectCommand4;
		private OleDbCommand oleDbInsertCommand4;
		private OleDbCommand oleDbUpdateCommand4;
		private OleDbCommand oleDbDeleteCommand4;
		/// <summary>
		/// Used by both Update and GetUser, so InitializeComponent must have run before either.
		/// </summary>
		private OleDbDataAdapter adpUser;
		private System.ComponentModel.Container components = null;
	
		public UserDataAccess(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		public UserDataAccess()
		{
			InitializeComponent();
		}
	
		#region 业务方法
		/// <summary>
		/// 填充
		/// </summary>
		/// <param name="dataset">用户数据集</param>
		/// <returns>ReturnDataset数据集</returns>
		public Digital.ChineseTax.Comm.UserDataset Fill(Digital.ChineseTax.Comm.UserDataset dataset)
		{
			System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter();
			adapter.TableMappings.Add("Table","User");
			this.Fill(dataset, adapter);
			return dataset;
		}

		/// <summary>
		/// 为用户提供更新方法
		/// </summary>
		/// <param name="dataset">用户数据集</param>
		public void Update(Digital.ChineseTax.Comm.UserDataset dataset)
		{
			this.Update(dataset, adpUser);
		}

		/// <summary>
		/// 获取所有用户的数据
		/// </summary>
		/// <param name="dataset">用户的数据集名称</param>
		/// <returns>用户的数据集名称</returns>
		/// <remarks>
		/// <c>这个方法提供的数据用来作为整改的参照动态形成SQL</c>
		/// </remarks>
		public Digital.ChineseTax.Comm.UserDataset GetUser(Digital.ChineseTax.Comm.UserDataset dataset)
		{
			// FillSchema with SchemaType.Mapped adds the select query's columns and key
			// information to the mapped User table but loads no rows, so the dataset comes back
			// with structure only.
			adpUser.FillSchema(dataset, SchemaType.Mapped);
			return dataset;
		}

		/// <summary>
		/// 通过用户名填充
		/// </summary>
		/// <param name="dataset">用户的数据集名称</param>
		/// <param name="loginName">登录名</param>
		/// <returns>用户的数据集名称</returns>
		public Digital.ChineseTax.Comm.UserDataset FillByLoginName(Digital.ChineseTax.Comm.UserDataset dataset,string loginName)
		{
			System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter();
			adapter.TableMappings.Add("Table","User");
			this.Fill(dataset, adapter, new OleDbParameter("LoginName",loginName));

			return dataset;
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.oleDbSelectCommand4 = new OleDbCommand();
			this.oleDbInsertCommand4 = new OleDbCommand();
			this.oleDbUpdateCommand4 = new OleDbCommand();
			this.oleDbDeleteCommand4 = new OleDbCommand();
			this.adpUser = new OleDbDataAdapter();
			this.oleDbSelectCommand4.CommandText = "SELECT LoginName, Password FROM User_DM";
			this.oleDbSelectCommand4.Connection = this.oleDbConnection1;
			this.oleDbInsertCommand4.CommandText = "INSERT INTO User_DM (LoginName, Password) VALUES (?, ?)";
			this.oleDbInsertCommand4.Connection = this.oleDbConnection1;
			this.oleDbInsertCommand4.Parameters.Add("LoginName", OleDbType.VarWChar).SourceColumn = "LoginName";
			this.oleDbInsertCommand4.Parameters.Add("Password", OleDbType.VarWChar).SourceColumn = "Password";
			this.oleDbUpdateCommand4.CommandText = "UPDATE User_DM SET Password = ? WHERE LoginName = ?";
			this.oleDbUpdateCommand4.Connection = this.oleDbConnection1;
			this.oleDbUpdateCommand4.Parameters.Add("Password", OleDbType.VarWChar).SourceColumn = "Password";
			this.oleDbUpdateCommand4.Parameters.Add("LoginName", OleDbType.VarWChar).SourceColumn = "LoginName";
			this.oleDbDeleteCommand4.CommandText = "DELETE FROM User_DM WHERE LoginName = ?";
			this.oleDbDeleteCommand4.Connection = this.oleDbConnection1;
			this.oleDbDeleteCommand4.Parameters.Add("LoginName", OleDbType.VarWChar).SourceColumn = "LoginName";
			this.adpUser.SelectCommand = this.oleDbSelectCommand4;
			this.adpUser.InsertCommand = this.oleDbInsertCommand4;
			this.adpUser.UpdateCommand = this.oleDbUpdateCommand4;
			this.adpUser.DeleteCommand = this.oleDbDeleteCommand4;
			this.adpUser.TableMappings.Add("Table", "User");
		}
		#endregion
	}
}
