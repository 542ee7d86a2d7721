using System.Data.OleDb;
using System.IO;
using Digital.ChineseTax.Comm;
using Digital.ChineseTax.DataAccess;
using Xunit;

public class DataAccessTests
{
	public DataAccessTests()
	{
		MainDataAccess.ConnectionString = Create("Main.sql");
		DataMainDataAccess.ConnectionString = Create("Data.sql");
	}

	static string Create(string schema)
	{
		string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.GetTempFileName();
		Exec(connectionString, File.ReadAllText(schema));
		return connectionString;
	}

	static void Exec(string connectionString, string sql, params string[] values)
	{
		using (OleDbConnection connection = new OleDbConnection(connectionString))
		{
			OleDbCommand command = new OleDbCommand();
			command.Connection = connection;
			command.CommandText = sql;
			for (int i = 0; i < values.Length; i++)
			{
				command.Parameters.Add(new OleDbParameter("p" + i, values[i]));
			}
			connection.Open();
			command.ExecuteNonQuery();
		}
	}

	[Fact]
	public void DeleByReportCodeDeletesOnlyThatReport()
	{
		Exec(MainDataAccess.ConnectionString, "INSERT INTO Structure_DM (ReportCode, ContentCode) VALUES (?,?),(?,?),(?,?)", "A", "1", "A", "2", "B", "1");
		StructureDataAccess access = new StructureDataAccess();
		access.DeleByReportCode("X");
		Assert.Equal(3, access.Fill(new StructureDataset()).Tables["Structure"].Rows.Count);
		access.DeleByReportCode("A");
		var rows = access.Fill(new StructureDataset()).Tables["Structure"].Rows;
		Assert.Single(rows);
		Assert.Equal("B", rows[0]["ReportCode"]);
	}

	[Fact]
	public void UserFillAndFillByLoginName()
	{
		Exec(MainDataAccess.ConnectionString, "INSERT INTO User_DM VALUES (?,?),(?,?)", "li", "1", "wang", "2");
		UserDataAccess access = new UserDataAccess();
		Assert.Equal(2, access.Fill(new UserDataset()).Tables["User"].Rows.Count);
		var rows = access.FillByLoginName(new UserDataset(), "wang").Tables["User"].Rows;
		Assert.Single(rows);
		Assert.Equal("2", rows[0]["Password"]);
		Assert.Empty(access.FillByLoginName(new UserDataset(), "zhao").Tables["User"].Rows);
	}

	[Fact]
	public void TaxCheckFillReadsDataAndFillFormVer1TheGivenFile()
	{
		string ver1 = Create("Data.sql");
		Exec(DataMainDataAccess.ConnectionString, "INSERT INTO TaxCheck VALUES (?,?)", "1", "data");
		Exec(ver1, "INSERT INTO TaxCheck VALUES (?,?)", "1", "ver1");
		TaxCheckDataAccess access = new TaxCheckDataAccess();
		Assert.Equal("data", access.Fill(new TaxCheckDataset()).Tables["TaxCheck"].Rows[0]["CheckContent"]);
		var rows = access.FillFormVer1(ver1, new TaxCheckDataset()).Tables["TaxCheck"].Rows;
		Assert.Single(rows);
		Assert.Equal("ver1", rows[0]["CheckContent"]);
	}
}
