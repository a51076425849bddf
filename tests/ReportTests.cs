/*
 * Opens report windows from the main form's handlers and reads their per-section rows and total
 * row back through reflection. Text is split into sections at the configured separator, and a
 * bracketed word names a section. Each report is modal, so it is read and closed inside the answer
 * that Ui.Answer hands it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MoneyMEMO.Properties;
using Xunit;

public class ReportTests
{
	private static string Sep => Settings.Default.SepReSep;

	/// <summary>
	/// Appends the total row to the report's own row list, then gives each row as label, first,
	/// second and difference.
	/// </summary>
	private static string[][] Rows(Form report)
	{
		List<ResultRow> rows = Ui.Get<List<ResultRow>>(report, "rows");
		rows.Add(Ui.Get<ResultRow>(report, "totalRow"));
		return rows.Select(row => new[] { row.Label, row.First, row.Second, row.Difference }).ToArray();
	}

	private static string[][] Report(MainForm form, string handler)
	{
		string[][] rows = null;
		Ui.Answer(() => Ui.Click(form, handler), report =>
		{
			rows = Rows(report);
			report.Close();
		});
		return rows;
	}

	[Fact]
	public void WholeTextWithTwoSectionsGivesTwoRowsAndATotal()
	{
		Ui.Fresh();
		MainForm form = Ui.Start();
		// Only the first bracket names a section, so the second section is b, not c. The totals
		// are 10 + 5, 2 + 0 and 8 + 5.
		Ui.Text(form).Text = "+10 -2 [a]" + Sep + "+5 [b] [c]";
		string[][] expected = { new[] { "a", "10", "2", "8" }, new[] { "b", "5", "0", "5" }, new[] { "", "15", "2", "13" } };
		Assert.Equal(expected, Report(form, "showAllSource_Click"));
		Assert.Equal(expected, Report(form, "showSource_Click"));
		form.Close();
	}

	[Fact]
	public void SelectionWithoutSeparatorGivesOneRow()
	{
		Ui.Fresh();
		MainForm form = Ui.Start();
		RichTextBox box = Ui.Text(form);
		box.Text = "+4 -1 +9" + Sep + "+100";
		box.Select(0, 5);
		// The selection "+4 -1" is one section, giving 4 − 1 = 3. With a single section the total
		// row stays blank.
		string[][] expected = { new[] { "", "4", "1", "3" }, new[] { "", "", "", "" } };
		Assert.Equal(expected, Report(form, "showSelectedSource_Click"));
		Assert.Equal(expected, Report(form, "showSource_Click"));
		form.Close();
	}

	[Fact]
	public void SavesTheReportTextAndTheTableAsCsv()
	{
		string folder = Ui.Fresh();
		MainForm form = Ui.Start();
		Ui.Text(form).Text = "+10 [x,\"y\"]" + Sep + "-3";
		Form report = null;
		string text = null;
		Ui.Answer(() => Ui.Click(form, "showAllSource_Click"), shown =>
		{
			report = shown;
			text = Ui.Get<TextBox>(report, "ReportTextBox").Text;
			Ui.Click(report, "CsvButton_Click");
			Ui.Click(report, "SaveButton_Click");
			report.Close();
		}, Ui.Pick(() => Ui.Get<SaveFileDialog>(report, "ReportSaveFileDialog"), folder + "r.csv"), Ui.Pick(() => Ui.Get<SaveFileDialog>(report, "ReportSaveFileDialog"), folder + "r.txt"));
		// The label x,"y" is wrapped in quotes with its inner quotes doubled. The unlabelled
		// second section gives 0 − 3 = −3.
		Assert.Equal(new[] { "\"x,\"\"y\"\"\",10,0,10", ",0,3,-3", ",10,3,7" }, File.ReadAllLines(folder + "r.csv"));
		Assert.Equal(text, File.ReadAllText(folder + "r.txt"));
		Assert.True(Ui.Get<bool>(report, "saved"));
		form.Close();
	}

	[Fact]
	public void PreviewOfTwoFilesReportsTwoSectionsAndLeavesTheDocument()
	{
		string folder = Ui.Fresh();
		File.WriteAllText(folder + "a.txt", "+6 [a]");
		File.WriteAllText(folder + "b.txt", "-2");
		MainForm form = Ui.Start();
		Ui.Text(form).Text = "+1";
		string[][] rows = null;
		Ui.Answer(() => Ui.Click(form, "previewFilesMenuItem_Click"), Ui.Pick(Ui.Get<OpenFileDialog>(form, "openFileDialog"), folder + "a.txt", folder + "b.txt"), report =>
		{
			rows = Rows(report);
			report.Close();
		});
		Assert.Equal(new[] { new[] { "a", "6", "0", "6" }, new[] { "", "0", "2", "-2" }, new[] { "", "6", "2", "4" } }, rows);
		Assert.Equal("+1", Ui.Text(form).Text);
		form.Close();
	}
}
