/*
 * Starts the main window on a prepared folder and checks its behaviour from end to end. It covers
 * restoring the window, colouring and totalling entries, opening, appending and saving files, the
 * clipboard, stamps, find, the tag list, undo, auto-save on close, the archive question and links.
 * Totals come from SharedState.ParseEntry, which sums what InputPattern and OutputPattern match.
 * Several tests use ColorAt, which moves the selection, so a later check on the selection or its
 * totals has to set the selection again first.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MoneyMEMO.Properties;
using Xunit;

public class MainFormTests
{
	private static string Sep => Settings.Default.SepReSep;

	/// <summary>
	/// Selects the first occurrence of text and reads its colour. This replaces the current
	/// selection, and with it the totals shown for a selection.
	/// </summary>
	private static Color ColorAt(RichTextBox box, string text)
	{
		box.Select(box.Text.IndexOf(text), text.Length);
		return box.SelectionColor;
	}

	[Fact]
	public void StartRestoresWindowAndLoadsTheColouredAutoSaveFile()
	{
		string folder = Ui.Fresh();
		File.WriteAllText(folder + Settings.Default.AutoSaveDefaultFileName, "+10 -3 [x]\n");
		Settings.Default.WindowSize = new Size(500, 400);
		Settings.Default.StartPosition = new Point(30, 40);
		Settings.Default.FindVisible = true;
		MainForm form = Ui.Start();
		RichTextBox box = Ui.Text(form);
		Assert.Equal(new Size(500, 400), form.Size);
		Assert.Equal(new Point(30, 40), form.Location);
		Assert.True(Ui.Get<ToolStrip>(form, "findToolStrip").Visible);
		Assert.Equal("+10 -3 [x]\n", box.Text);
		// The summary shows income, expense and total, with total = income − expense. For this
		// file that is 10 − 3 = 7, and the stamp "[x]" does not count.
		Assert.Equal("10.00   支出合计: 3.00   总计: 7.00", Ui.Summary(form));
		Assert.Equal(Settings.Default.InputColor.ToArgb(), ColorAt(box, "+10").ToArgb());
		Assert.Equal(Settings.Default.OutputColor.ToArgb(), ColorAt(box, "-3").ToArgb());
		Assert.Equal(Settings.Default.TimeColor.ToArgb(), ColorAt(box, "[x]").ToArgb());
		form.Close();
	}

	[Fact]
	public void StartWithoutPrefixFileWritesTheDefaults()
	{
		string folder = Ui.Fresh();
		File.Delete(folder + Settings.Default.PrefixFile);
		MainForm form = Ui.Start();
		string[] lines = File.ReadAllLines(folder + Settings.Default.PrefixFile);
		// With no prefix file present, the defaults are written as the two counts "1" and "1",
		// followed by the one income prefix and then the one expense prefix.
		Assert.Equal(new[] { "1", "1" }, lines.Take(2));
		// The third line is the single income prefix, so InputPattern must be built from it alone.
		Assert.Equal(SharedState.BuildPattern(new[] { lines[2] }), SharedState.InputPattern);
		Assert.False(Ui.Get<ToolStrip>(form, "findToolStrip").Visible);
		form.Close();
	}

	[Fact]
	public void TypingColoursAndTotalsAndASelectionShowsItsOwnTotals()
	{
		Ui.Fresh();
		MainForm form = Ui.Start();
		RichTextBox box = Ui.Text(form);
		box.SelectedText = "+120 -45.5";
		// 120 − 45.5 = 74.50, formatted with two decimals.
		Assert.Equal("120.00   支出合计: 45.50   总计: 74.50", Ui.Summary(form));
		Assert.Equal(Settings.Default.InputColor.ToArgb(), ColorAt(box, "+120").ToArgb());
		Assert.Equal(Settings.Default.OutputColor.ToArgb(), ColorAt(box, "-45.5").ToArgb());
		box.Select(0, 4);
		// Selecting only "+120" switches the summary to the selection: 120 income, 0 expense, 120
		// total.
		Assert.Equal("120.00   支出合计: 0.00   总计: 120.00", Ui.Summary(form));
		// An amount that the culture can't convert shows the error, and typing after it still counts.
		box.Text = "";
		CultureInfo culture = Thread.CurrentThread.CurrentCulture;
		// Under fr-FR, "." is not the decimal separator, so converting "1.5" fails and the summary
		// shows the error text instead of a total.
		Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
		box.SelectedText = "+1.5";
		Assert.StartsWith("意外错误", Ui.Summary(form));
		Thread.CurrentThread.CurrentCulture = culture;
		box.SelectedText = " +2";
		// With the culture restored, the whole text is counted again: 1.5 + 2 = 3.50.
		Assert.StartsWith("3.50", Ui.Summary(form));
		form.Close();
	}

	[Fact]
	public void PartialRecolourStopsAtSectionMarks()
	{
		Ui.Fresh();
		MainForm form = Ui.Start();
		RichTextBox box = Ui.Text(form);
		// Sep divides the text into sections, and recolouring after an edit stays within the
		// section being typed in.
		box.Text = "+1 " + Sep + " +2";
		box.Select(0, 2);
		box.SelectionColor = Color.Black;
		box.Select(box.TextLength, 0);
		box.SelectedText = " +3";
		// Totals still cover every section: 1 + 2 + 3 = 6.
		Assert.StartsWith("6.00", Ui.Summary(form));
		// The "+1" in the first section keeps the black set by hand, because typing " +3" at the
		// end only recolours the last section.
		Assert.Equal(Color.Black.ToArgb(), ColorAt(box, "+1").ToArgb());
		Assert.Equal(Settings.Default.InputColor.ToArgb(), ColorAt(box, "+3").ToArgb());
		form.Close();
	}

	[Fact]
	public void OpenLoadAndAppendFilesAndClipboard()
	{
		string folder = Ui.Fresh();
		File.WriteAllText(folder + "a.txt", "+5");
		RichTextBox rtf = new RichTextBox { Text = "+7" };
		rtf.SaveFile(folder + "b.rtf", RichTextBoxStreamType.RichText);
		MainForm form = Ui.Start();
		RichTextBox box = Ui.Text(form);
		OpenFileDialog open = Ui.Get<OpenFileDialog>(form, "openFileDialog");
		// Opening two files at once joins them with Sep and a newline, so the total is 5 + 7 = 12.
		Ui.Answer(() => Ui.Click(form, "openMenuItem_Click"), Ui.Pick(open, folder + "a.txt", folder + "b.rtf"));
		Assert.Equal("+5" + Sep + "\n+7", box.Text.TrimEnd());
		Assert.StartsWith("12.00", Ui.Summary(form));
		Clipboard.SetText("+3");
		Ui.Click(form, "loadClipboardMenuItem_Click");
		// Loading from the clipboard replaces the whole text.
		Assert.Equal("+3", box.Text);
		box.Select(box.TextLength, 0);
		Ui.Click(form, "appendClipboardMenuItem_Click");
		// Appending the clipboard at the caret puts Sep before and after the pasted text.
		Assert.Equal("+3" + Sep + "+3" + Sep, box.Text);
		box.Select(0, 0);
		Ui.Answer(() => Ui.Click(form, "appendFilesMenuItem_Click"), Ui.Pick(open, folder + "a.txt"));
		// Appending a file at caret 0 inserts Sep, the file and Sep in front of the text, giving 5
		// + 3 + 3 = 11.
		Assert.StartsWith(Sep + "+5" + Sep + "+3", box.Text);
		Assert.StartsWith("11.00", Ui.Summary(form));
		// A corrupt file shows the error, and typing is still coloured and counted.
		File.WriteAllText(folder + "bad.rtf", "{\\rtf1 \\'zz}");
		// A malformed RTF file raises the open-error message and leaves the text as it was.
		Assert.StartsWith("打开文件时发生错误", Ui.Answer(() => Ui.Click(form, "openMenuItem_Click"), Ui.Pick(open, folder + "bad.rtf"), Ui.Reply(DialogResult.OK)).Single());
		box.Select(box.TextLength, 0);
		box.SelectedText = " +1";
		// 11 + 1 = 12 shows that typing after the failed open is still counted.
		Assert.StartsWith("12.00", Ui.Summary(form));
		box.Select(box.TextLength - 2, 2);
		Assert.Equal(Settings.Default.InputColor.ToArgb(), box.SelectionColor.ToArgb());
		form.Close();
	}

	[Fact]
	public void SaveAsTextOrRtfAndCopyAll()
	{
		string folder = Ui.Fresh();
		MainForm form = Ui.Start();
		RichTextBox box = Ui.Text(form);
		box.Text = "+1\n-2";
		SaveFileDialog save = Ui.Get<SaveFileDialog>(form, "saveFileDialog");
		// A .txt target is saved as plain text with a final newline added, and a single success
		// message follows.
		Assert.Equal(new[] { "成功！" }, Ui.Answer(() => Ui.Click(form, "saveMenuItem_Click"), Ui.Pick(save, folder + "out.txt"), Ui.Reply(DialogResult.OK)));
		Assert.Equal("+1\n-2\n", File.ReadAllText(folder + "out.txt"));
		// A .rtf target is saved as rich text, which a RichTextBox can load back.
		Ui.Answer(() => Ui.Click(form, "saveMenuItem_Click"), Ui.Pick(save, folder + "out.rtf"), Ui.Reply(DialogResult.OK));
		RichTextBox rtf = new RichTextBox();
		rtf.LoadFile(folder + "out.rtf", RichTextBoxStreamType.RichText);
		Assert.Equal("+1\n-2", rtf.Text.TrimEnd());
		Assert.Equal(new[] { "成功" }, Ui.Answer(() => Ui.Click(form, "copyAllMenuItem_Click"), Ui.Reply(DialogResult.OK)));
		// Copy all puts the text on the clipboard with a newline at the end.
		Assert.Equal("+1\n-2\n", Clipboard.GetText());
		form.Close();
	}

	[Fact]
	public void InsertSeparatorTagStampsAndPickedDate()
	{
		Ui.Fresh();
		MainForm form = Ui.Start();
		RichTextBox box = Ui.Text(form);
		Ui.Click(form, "insertSeparator_Click");
		Assert.Equal(Sep, box.Text);
		Ui.Click(form, "insertTag_Click");
		string tag = Settings.Default.DefaultCustomTagText;
		// The tag is inserted as DefaultCustomTagText without its first and last characters, and
		// that part is left selected.
		Assert.Equal(tag.Substring(1, tag.Length - 2), box.SelectedText);
		DateTime now = DateTime.Now;
		// The date parts are joined without padding, so 29 February 2024 becomes "[2024229]", as
		// the picked-date check below confirms.
		string date = "[" + now.Year + now.Month + now.Day;
		string day = now.ToString("dddd");
		// Each insert handler is checked by its start and end only, because the time part changes
		// from run to run. After each one the caret must sit at the end and the whole stamp must
		// be in TimeColor.
		foreach (var (handler, start, end) in new[] { ("insertDate_Click", date + "]", ""), ("insertTime_Click", "[", "]"), ("insertWeekday_Click", "[" + day + "]", ""), ("insertDateTime_Click", date, "]"), ("insertDateWeekday_Click", date + day + "]", ""), ("insertDateTimeWeekday_Click", date, day + "]") })
		{
			box.Text = string.Empty;
			Ui.Click(form, handler);
			Assert.StartsWith(start, box.Text);
			Assert.EndsWith(end, box.Text);
			Assert.Equal(box.TextLength, box.SelectionStart);
			Assert.Equal(Settings.Default.TimeColor.ToArgb(), ColorAt(box, box.Text).ToArgb());
		}
		box.Text = string.Empty;
		Ui.Answer(() => Ui.Click(form, "insertPickedDate_Click"), picker =>
		{
			Ui.Get<MonthCalendar>(picker, "monthCalendar").SetDate(new DateTime(2024, 2, 29));
			Ui.Click(picker, "OKButton_Click");
		});
		Assert.Equal("[2024229]", box.Text);
		// Clicking the clock label opens a dialog, and Cancel must insert nothing.
		Ui.Answer(() => Ui.Get<ToolStripStatusLabel>(form, "clockLabel").PerformClick(), Ui.Reply(DialogResult.Cancel));
		Assert.Equal("[2024229]", box.Text);
		form.Close();
	}

	[Fact]
	public void ClockTicks()
	{
		Ui.Fresh();
		MainForm form = Ui.Start();
		ToolStripStatusLabel clock = Ui.Get<ToolStripStatusLabel>(form, "clockLabel");
		// Polls for up to 30 × 100 ms while DoEvents lets the clock timer run and fill in the
		// label.
		for (int i = 0; i < 30 && clock.Text == string.Empty; i++)
		{
			Thread.Sleep(100);
			Application.DoEvents();
		}
		Assert.StartsWith(DateTime.Now.Year.ToString(), clock.Text);
		Assert.EndsWith(DateTime.Now.ToString("dddd"), clock.Text);
		form.Close();
	}

	[Fact]
	public void UndoRedoCutCopyPasteSelectAllClearAndRestore()
	{
		string folder = Ui.Fresh();
		File.WriteAllText(folder + Settings.Default.AutoSaveDefaultFileName, "+1");
		MainForm form = Ui.Start();
		RichTextBox box = Ui.Text(form);
		box.Select(2, 0);
		box.SelectedText = " +2";
		// Undo takes away the typed " +2", and the totals go back to 1.
		Ui.Click(form, "undo_Click");
		Assert.Equal("+1", box.Text);
		Assert.StartsWith("1.00", Ui.Summary(form));
		Ui.Click(form, "redo_Click");
		Assert.Equal("+1 +2", box.Text);
		box.Select(3, 2);
		// Cutting "+2" from "+1 +2" leaves "+1 " and puts "+2" on the clipboard.
		Ui.Click(form, "cut_Click");
		Assert.Equal("+1 ", box.Text);
		Assert.Equal("+2", Clipboard.GetText());
		Assert.StartsWith("1.00", Ui.Summary(form));
		Ui.Click(form, "paste_Click");
		Assert.Equal("+1 +2", box.Text);
		Assert.StartsWith("3.00", Ui.Summary(form));
		box.Select(0, 2);
		Ui.Click(form, "copy_Click");
		Assert.Equal("+1", Clipboard.GetText());
		Ui.Click(form, "selectAll_Click");
		Assert.Equal(box.TextLength, box.SelectionLength);
		// Clearing asks first. No keeps the text, and Yes empties it and resets the totals to 0.
		Ui.Answer(() => Ui.Click(form, "clearMenuItem_Click"), Ui.Reply(DialogResult.No));
		Assert.Equal("+1 +2", box.Text);
		Ui.Answer(() => Ui.Click(form, "clearMenuItem_Click"), Ui.Reply(DialogResult.Yes));
		Assert.Equal(string.Empty, box.Text);
		Assert.StartsWith("0.00", Ui.Summary(form));
		// Restore reloads the auto-save file, which still holds "+1".
		Ui.Answer(() => Ui.Click(form, "restoreMenuItem_Click"), Ui.Reply(DialogResult.Yes));
		Assert.Equal("+1", box.Text);
		Assert.StartsWith("1.00", Ui.Summary(form));
		form.Close();
	}

	[Fact]
	public void FindCountsHighlightsWrapsAndCloses()
	{
		Ui.Fresh();
		MainForm form = Ui.Start();
		RichTextBox box = Ui.Text(form);
		box.Text = "ab AB ab";
		Ui.Get<ToolStripButton>(form, "findButton").Checked = true;
		Assert.True(Ui.Get<ToolStrip>(form, "findToolStrip").Visible);
		Assert.True(Ui.Get<ToolStripMenuItem>(form, "viewFindItem").Checked);
		ToolStripTextBox find = Ui.Get<ToolStripTextBox>(form, "findTextBox");
		ToolStripLabel result = Ui.Get<ToolStripLabel>(form, "findResultLabel");
		find.Text = "ab";
		// Without match case, "ab" and "AB" both count, which gives 3 matches in "ab AB ab".
		Assert.Equal("找到 3 个内容", result.Text);
		box.Select(3, 2);
		// Every match gets FindColor as its background, including the upper-case one at index 3.
		Assert.Equal(Settings.Default.FindColor.ToArgb(), box.SelectionBackColor.ToArgb());
		Ui.Get<ToolStripButton>(form, "matchCaseButton").Checked = true;
		Assert.Equal("找到 2 个内容", result.Text);
		// Find previous wraps to the last case-matched hit at index 6, and find next wraps from
		// there to index 0. Two more steps go 0 → 6 → 0.
		Ui.Click(form, "findPreviousButton_Click");
		Assert.Equal(6, box.SelectionStart);
		Ui.Click(form, "findNextButton_Click");
		Assert.Equal(0, box.SelectionStart);
		Ui.Click(form, "findNextButton_Click");
		Ui.Click(form, "findNextButton_Click");
		Assert.Equal(0, box.SelectionStart);
		Assert.Equal(2, box.SelectionLength);
		find.Text = "zz";
		Assert.Equal("该窗口能搜索到相匹配的内容", result.Text);
		find.Text = "ab";
		box.Select(2, 0);
		// Typing "x" after the first "ab" keeps the caret after the x, and the count is redone on
		// "abx AB ab", which still has 2 case-matched hits.
		box.SelectedText = "x";
		Assert.Equal(3, box.SelectionStart);
		Assert.Equal("找到 2 个内容", result.Text);
		// Closing find empties the search box and removes every highlight.
		Ui.Click(form, "findCloseButton_Click");
		Assert.Equal(string.Empty, find.Text);
		Assert.Equal("没有找到任何内容", result.Text);
		box.Select(0, 2);
		Assert.Equal(box.BackColor.ToArgb(), box.SelectionBackColor.ToArgb());
		form.Close();
	}

	[Fact]
	public void TagListListsTheStampsAndSelectsTheChosenOne()
	{
		Ui.Fresh();
		MainForm form = Ui.Start();
		RichTextBox box = Ui.Text(form);
		box.Text = "a [x] b [yy]";
		ToolStripComboBox tags = Ui.Get<ToolStripComboBox>(form, "tagComboBox");
		Ui.Click(form, "tagComboBox_DropDown");
		// The drop-down lists each bracketed stamp without its brackets, in text order.
		Assert.Equal(new[] { "x", "yy" }, tags.Items.Cast<string>());
		tags.SelectedIndex = 1;
		Ui.Click(form, "tagComboBox_DropDownClosed");
		Assert.Equal("[yy]", box.SelectedText);
		// Once the list closes, the chosen stamp is selected and the list goes back to the single
		// TagSelectText item.
		Assert.Equal(new[] { Settings.Default.TagSelectText }, tags.Items.Cast<string>());
		form.Close();
	}

	[Fact]
	public void ClosingSavesAndReopeningRestores()
	{
		string folder = Ui.Fresh();
		MainForm form = Ui.Start();
		Ui.Text(form).Text = "+4";
		form.Size = new Size(520, 410);
		form.Location = new Point(50, 60);
		// Closing writes the note with a final newline, and updates LastModified and the window
		// bounds.
		form.Close();
		Assert.Equal("+4\n", File.ReadAllText(folder + Settings.Default.AutoSaveDefaultFileName));
		Assert.True(DateTime.Now - Settings.Default.LastModified < TimeSpan.FromMinutes(1));
		// Reload rereads the stored settings, so the second start is driven by what closing saved.
		Settings.Default.Reload();
		form = Ui.Start();
		Assert.Equal("+4\n", Ui.Text(form).Text);
		Assert.Equal(new Size(520, 410), form.Size);
		Assert.Equal(new Point(50, 60), form.Location);
		form.Close();
	}

	[Fact]
	public void ExitClosesTheWindowAndSaves()
	{
		string folder = Ui.Fresh();
		MainForm form = Ui.Start();
		Ui.Text(form).Text = "+8";
		Ui.Click(form, "exitMenuItem_Click");
		// DoEvents lets the close that exit starts finish, so the form is disposed before the
		// checks.
		Application.DoEvents();
		Assert.True(form.IsDisposed);
		Assert.Equal("+8\n", File.ReadAllText(folder + Settings.Default.AutoSaveDefaultFileName));
	}

	[Fact]
	public void ArchiveQuestionOnlyOnMondayWeeklyOrTheFirstMonthly()
	{
		foreach (bool weekly in new[] { true, false })
		{
			string folder = Ui.Fresh();
			File.WriteAllText(folder + Settings.Default.AutoSaveDefaultFileName, "+1");
			Settings.Default.AutoArchive = true;
			Settings.Default.ArchiveByWeek = weekly;
			Settings.Default.LastModified = DateTime.Now.AddDays(-1);
			// With LastModified one day back, the archive question comes only on a Monday for
			// weekly archiving, or on the first of the month for monthly.
			bool asks = weekly ? DateTime.Now.DayOfWeek == DayOfWeek.Monday : DateTime.Now.Day == 1;
			MainForm form = asks ? Ui.Start(Ui.Reply(DialogResult.No)) : Ui.Start();
			Assert.Equal("+1", Ui.Text(form).Text);
			form.Close();
			if (asks)
			{
				// An archive that can't be written keeps the note.
				Settings.Default.LastModified = DateTime.Now.AddDays(-1);
				form = new MainForm();
				SaveFileDialog save = Ui.Get<SaveFileDialog>(form, "saveFileDialog");
				Settings.Default.ApplicationPath = folder;
				// Saying Yes and picking a path the save can't write gives a failure message, and
				// the note is kept.
				Assert.StartsWith("失败", Ui.Answer(() => { form.Show(); Application.DoEvents(); }, Ui.Reply(DialogResult.Yes), Ui.Pick(save, "/proc/archive.txt"), Ui.Reply(DialogResult.OK))[1]);
				Assert.Equal("+1\n", Ui.Text(form).Text);
				form.Close();
			}
			// Setting LastModified to now means the last start in each round does not ask the
			// question.
			Settings.Default.LastModified = DateTime.Now;
			form = Ui.Start();
			form.Close();
		}
	}

	[Fact]
	public void LinksGoToTheShellAndAnEmptyTargetShowsTheError()
	{
		string folder = Ui.Fresh();
		string script = folder + "link.sh";
		// The script adds a line to "opened" every time it runs, so two lines show that both the
		// menu item and the link launched it.
		File.WriteAllText(script, "#!/bin/sh\necho \"$0\" >> " + folder + "opened\n");
		System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
		MainForm form = Ui.Start();
		Settings.Default.SuchSofts = script;
		Ui.Click(form, "softwareMenuItem_Click");
		Ui.Call(form, "richTextBox_LinkClicked", null, new LinkClickedEventArgs(script));
		// Launched processes run on their own, so the test waits up to 50 × 100 ms for both lines
		// to appear.
		for (int i = 0; i < 50 && (!File.Exists(folder + "opened") || File.ReadAllLines(folder + "opened").Length < 2); i++)
		{
			Thread.Sleep(100);
		}
		Assert.Equal(2, File.ReadAllLines(folder + "opened").Length);
		// Each of these menu items raises exactly one message.
		Assert.Single(Ui.Answer(() => Ui.Click(form, "cupisMenuItem_Click"), Ui.Reply(DialogResult.OK)));
		Assert.Single(Ui.Answer(() => Ui.Click(form, "linkMenuItem_Click"), Ui.Reply(DialogResult.OK)));
		form.Close();
	}
}
