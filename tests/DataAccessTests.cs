/*
 * xUnit tests that run the data-access classes on fresh databases built from Main.sql and
 * Data.sql, save rows, read them back and compare a flattened text form, covering added, changed
 * and deleted rows, key filters and reading an older data database.
 */
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using Digital.ChineseTax.Comm;
using Digital.ChineseTax.DataAccess;
using Xunit;

public class DataAccessTests
{
	/// <summary>
	/// xUnit builds a new instance per test, so each test gets its own empty databases; the static
	/// strings are set before any accessor is constructed because the default constructors read
	/// them.
	/// </summary>
	public DataAccessTests()
	{
		MainDataAccess.ConnectionString = Create("Main.sql");
		DataMainDataAccess.ConnectionString = Create("Data.sql");
	}

	static string Create(string schema)
	{
		// GetTempFileName creates an empty file with a unique name to hold the database.
		string connectionString = "Data Source=" + Path.GetTempFileName();
		using (OleDbConnection connection = new OleDbConnection(connectionString))
		{
			connection.Open();
			new OleDbCommand { Connection = connection, CommandText = File.ReadAllText(schema) }.ExecuteNonQuery();
		}
		return connectionString;
	}

	static string Text(DataSet dataset)
	{
		// Rows are joined by semicolons and fields by commas; null fields print as empty, so a
		// Structure row with two set fields ends in seven commas.
		return string.Join(";", dataset.Tables[0].Rows.Cast<DataRow>().Select(row => string.Join(",", row.ItemArray)));
	}

	static StructureDataAccess SaveTwoReports()
	{
		StructureDataAccess access = new StructureDataAccess(new Container());
		StructureDataset dataset = access.Fill(new StructureDataset());
		DataRowCollection rows = dataset.Tables["Structure"].Rows;
		rows.Add("A", "1");
		rows.Add("A", "2");
		rows.Add("B", "1");
		access.Update(dataset);
		return access;
	}

	[Fact]
	public void StructureUpdateSavesAddedChangedAndDeletedRows()
	{
		StructureDataAccess access = SaveTwoReports();
		StructureDataset dataset = access.Fill(new StructureDataset());
		// The expected text shows this removes A,1 and renames A,2, leaving B,1 as saved.
		dataset.Tables["Structure"].Rows[0].Delete();
		dataset.Tables["Structure"].Rows[1]["ContentName"] = "changed";
		access.Update(dataset);
		Assert.Equal("A,2,changed,,,,,,;B,1,,,,,,,", Text(access.Fill(new StructureDataset())));
	}

	[Fact]
	public void DeleByReportCodeDeletesOnlyThatReport()
	{
		StructureDataAccess access = SaveTwoReports();
		// An absent report code deletes nothing and does not throw.
		access.DeleByReportCode("X");
		access.DeleByReportCode("A");
		Assert.Equal("B,1,,,,,,,", Text(access.Fill(new StructureDataset())));
	}

	[Fact]
	public void FillByReportCodeGivesOnlyThatReport()
	{
		StructureDataAccess access = SaveTwoReports();
		Assert.Equal("B,1,,,,,,,", Text(access.FillByReportCode(new StructureDataset(), "B")));
		Assert.Equal("", Text(access.FillByReportCode(new StructureDataset(), "X")));
	}

	[Fact]
	public void UserUpdateFillByLoginNameAndGetUser()
	{
		UserDataAccess access = new UserDataAccess();
		UserDataset dataset = access.Fill(new UserDataset());
		DataRowCollection rows = dataset.Tables["User"].Rows;
		rows.Add("li", "1");
		rows.Add("wang", "2");
		rows.Add("zhao", "3");
		access.Update(dataset);
		// Delete only marks the row, so rows[1] is still wang until the next Update removes li.
		rows[0].Delete();
		rows[1]["Password"] = "4";
		access.Update(dataset);
		Assert.Equal("wang,4;zhao,3", Text(access.Fill(new UserDataset())));
		Assert.Equal("wang,4", Text(access.FillByLoginName(new UserDataset(), "wang")));
		Assert.Equal("", Text(access.FillByLoginName(new UserDataset(), "li")));
		DataTable schema = access.GetUser(new UserDataset()).Tables["User"];
		Assert.Equal(2, schema.Columns.Count);
		Assert.Equal("LoginName", Assert.Single(schema.PrimaryKey).ColumnName);
		Assert.Empty(schema.Rows);
	}

	[Fact]
	public void TaxCheckUpdateFillAndFillFormVer1()
	{
		string ver1 = DataMainDataAccess.ConnectionString;
		TaxCheckDataAccess access = new TaxCheckDataAccess();
		TaxCheckDataset dataset = access.Fill(new TaxCheckDataset());
		DataRowCollection rows = dataset.Tables["TaxCheck"].Rows;
		rows.Add("1", "a");
		rows.Add("2", "b");
		access.Update(dataset);
		rows[0].Delete();
		rows[1]["CheckContent"] = "c";
		access.Update(dataset);
		Assert.Equal("2,c", Text(access.Fill(new TaxCheckDataset())));
		// Points the default at a new empty database, so the row must come from ver1.
		DataMainDataAccess.ConnectionString = Create("Data.sql");
		Assert.Equal("2,c", Text(new TaxCheckDataAccess().FillFormVer1(ver1, new TaxCheckDataset())));
	}
}
