/*
 * Rebuilds Main.mdb from Main.sql, saves three structure rows and prints those with report code
 * ZC.
 */
#:project ../src/Digital.ChineseTax.DataAccess.csproj
using System.Data;
using System.Data.OleDb;
using Digital.ChineseTax.Comm;
using Digital.ChineseTax.DataAccess;

// File.Delete is a no-op for an absent file.
File.Delete("Main.mdb");
using (OleDbConnection connection = new OleDbConnection(MainDataAccess.ConnectionString))
{
	connection.Open();
	new OleDbCommand { Connection = connection, CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Main.sql")) }.ExecuteNonQuery();
}
StructureDataAccess access = new StructureDataAccess();
// The new table has no columns until Fill adds them, and Rows.Add assigns values by column
// position.
StructureDataset dataset = access.Fill(new StructureDataset());
dataset.Tables["Structure"].Rows.Add("ZC", "001", "货币资金");
dataset.Tables["Structure"].Rows.Add("ZC", "002", "应收账款");
dataset.Tables["Structure"].Rows.Add("LR", "001", "营业收入");
access.Update(dataset);
foreach (DataRow row in access.FillByReportCode(new StructureDataset(), "ZC").Tables["Structure"].Rows)
{
	Console.WriteLine(row["ReportCode"] + " " + row["ContentCode"] + " " + row["ContentName"]);
}
