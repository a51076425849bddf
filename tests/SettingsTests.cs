/*
 * Opens the settings dialog from the main form and answers the windows it raises in the order they
 * appear: name prompts, message boxes, colour and opacity pickers, and file dialogs. Afterwards
 * the tests check the prefix file, the main form's totals, the stored settings and the memo text.
 * For refused input, they check that nothing was applied.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MoneyMEMO.Properties;
using Xunit;

public class SettingsTests
{
	/// <summary>
	/// Builds an answer for the prefix name prompt that types the name and presses its save button.
	/// </summary>
	private static Action<Form> Name(string name)
	{
		return prompt =>
		{
			Ui.Get<TextBox>(prompt, "NameTextBox").Text = name;
			Ui.Click(prompt, "SaveButton_Click");
		};
	}

	private static ListBox Income(Form settings)
	{
		return Ui.Get<ListBox>(settings, "InputPrefixListBox");
	}

	private static ListBox Expense(Form settings)
	{
		return Ui.Get<ListBox>(settings, "OutputPrefixListBox");
	}

	[Fact]
	public void PrefixesAddedAndRemovedReachThePrefixFileAndTheTotals()
	{
		string folder = Ui.Fresh();
		MainForm form = Ui.Start();
		// With only + and - as prefixes, "收8" and "支2" are skipped, giving income 1, expense 3 and
		// total 1 − 3 = −2.
		Ui.Text(form).Text = "收8 支2 +1 -3";
		Assert.Equal("1.00   支出合计: 3.00   总计: -2.00", Ui.Summary(form));
		// Each add button raises a name prompt, answered in turn by Name("收") and Name("支").
		// Removing + then leaves 收 as the only income prefix.
		Ui.Answer(() => Ui.Click(form, "settingsMenuItem_Click"), settings =>
		{
			Ui.Click(settings, "InputPrefixAddButton_Click");
			Ui.Click(settings, "OutputPrefixAddButton_Click");
			Income(settings).SelectedItem = "+";
			Ui.Click(settings, "InputPrefixRemoveButton_Click");
			Ui.Click(settings, "OKButton_Click");
		}, Name("收"), Name("支"));
		// The counts 1 and 2 come first, then the income prefix, then the two expense prefixes.
		// The totals become income 8 and expense 2 + 3 = 5.
		Assert.Equal(new[] { "1", "2", "收", "支", "-" }, File.ReadAllLines(folder + Settings.Default.PrefixFile));
		Assert.Equal("8.00   支出合计: 5.00   总计: 3.00", Ui.Summary(form));
		form.Close();
	}

	[Fact]
	public void BlankOrClashingPrefixesAndRemovingNothingAreRefused()
	{
		Ui.Fresh();
		MainForm form = Ui.Start();
		Form shown = null;
		Form prompt = null;
		// The prompt refuses a blank name and a name that clashes with +, each with a message, and
		// is then cancelled. Removing with nothing selected gives the third message.
		var messages = Ui.Answer(() => Ui.Click(form, "settingsMenuItem_Click"), settings =>
		{
			shown = settings;
			Ui.Click(settings, "InputPrefixAddButton_Click");
			Income(settings).SelectedIndex = -1;
			Ui.Click(settings, "InputPrefixRemoveButton_Click");
			settings.Close();
		}, named =>
		{
			prompt = named;
			Ui.Get<TextBox>(named, "NameTextBox").Text = " ";
			Ui.Click(named, "SaveButton_Click");
			Ui.Get<TextBox>(named, "NameTextBox").Text = "a+";
			Ui.Click(named, "SaveButton_Click");
			Ui.Click(named, "CancelButton_Click");
		}, Ui.Reply(DialogResult.OK), Ui.Reply(DialogResult.OK), Ui.Reply(DialogResult.OK));
		Assert.Equal(3, messages.Count);
		Assert.Contains("+", messages[1]);
		Assert.Equal(new[] { "+" }, Income(shown).Items.Cast<string>());
		// Closing without OK applies nothing, so the list and the prefix file keep their starting
		// contents.
		Assert.False(((SettingsForm)shown).WasApplied());
		Assert.Equal(new[] { "1", "1", "+", "-" }, File.ReadAllLines(Ui.Folder + Settings.Default.PrefixFile));
		form.Close();
	}

	[Fact]
	public void BadSeparatorOrPasswordIsRefusedAndANewSeparatorIsOfferedForReplacement()
	{
		Ui.Fresh();
		MainForm form = Ui.Start();
		string old = Settings.Default.SepReSep;
		Ui.Text(form).Text = "+1" + old + "+2";
		var messages = Ui.Answer(() => Ui.Click(form, "settingsMenuItem_Click"), settings =>
		{
			TextBox separator = Ui.Get<TextBox>(settings, "SeparatorTextBox");
			// Each refused separator raises a message answered by one of the first four OK
			// replies, and its text is left fully selected. "x+5", "-1" and "[x]" hold what the
			// counting reads as an amount or a section label.
			foreach (string refused in new[] { "", "x+5", "-1", "[x]" })
			{
				separator.Text = refused;
				Ui.Click(settings, "OKButton_Click");
				Assert.False(((SettingsForm)settings).WasApplied());
				Assert.Equal(refused, separator.SelectedText);
			}
			// With the password box checked but no password, OK is refused with the fifth message,
			// and the password field is enabled for typing.
			separator.Text = "==^-==";
			Ui.Get<CheckBox>(settings, "UsePasswordCheckBox").Checked = true;
			Ui.Click(settings, "OKButton_Click");
			Assert.True(Ui.Get<TextBox>(settings, "PasswordTextBox").Enabled);
			Ui.Get<TextBox>(settings, "PasswordTextBox").Text = "pw";
			// This OK is accepted. The Yes reply agrees to replace the old separator in the memo
			// text, and the last OK reply answers the seventh message.
			Ui.Click(settings, "OKButton_Click");
		}, Ui.Reply(DialogResult.OK), Ui.Reply(DialogResult.OK), Ui.Reply(DialogResult.OK), Ui.Reply(DialogResult.OK), Ui.Reply(DialogResult.OK), Ui.Reply(DialogResult.Yes), Ui.Reply(DialogResult.OK));
		Assert.Equal(7, messages.Count);
		Assert.Equal("==^-==", Settings.Default.SepReSep);
		Assert.True(Settings.Default.UsePassword);
		Assert.Equal("pw", Settings.Default.Password);
		Assert.Equal("+1==^-==+2", Ui.Text(form).Text);
		form.Close();
	}

	[Fact]
	public void ColoursBackgroundWordWrapOpacityAndSavingAreApplied()
	{
		Ui.Fresh();
		MainForm form = Ui.Start();
		Ui.Text(form).Text = "+1";
		Form shown = null;
		// The answers after the settings answer go, in order, to the input colour dialog, the
		// background colour dialog, the opacity window and the auto-save file dialog.
		Ui.Answer(() => Ui.Click(form, "settingsMenuItem_Click"), settings =>
		{
			shown = settings;
			Ui.Get<Button>(settings, "InputColorButton").PerformClick();
			Ui.Get<Button>(settings, "BackColorButton").PerformClick();
			Ui.Get<CheckBox>(settings, "WordWrapCheckBox").Checked = false;
			Ui.Get<CheckBox>(settings, "ShowFindBarCheckBox").Checked = true;
			Ui.Get<CheckBox>(settings, "AutoArchiveCheckBox").Checked = true;
			Ui.Get<RadioButton>(settings, "ArchiveByWeekRadioButton").Checked = true;
			Ui.Click(settings, "OpacityButton_Click");
			Ui.Click(settings, "SaveFileBrowseButton_Click");
			// Save applies while the dialog stays open. The default save-file choice made next is
			// applied by OK, so AutoSaveDefault is set while AutoSavePath keeps elsewhere.txt.
			Ui.Click(settings, "SaveButton_Click");
			Assert.True(((SettingsForm)settings).WasApplied());
			Ui.Click(settings, "SaveFileDefaultButton_Click");
			Ui.Click(settings, "OKButton_Click");
		}, colour =>
		{
			Ui.Get<ColorDialog>(shown, "ColorPickerDialog").Color = Color.Purple;
			colour.DialogResult = DialogResult.OK;
		}, colour =>
		{
			Ui.Get<ColorDialog>(shown, "ColorPickerDialog").Color = Color.Linen;
			colour.DialogResult = DialogResult.OK;
		}, opacity =>
		{
			// A slider value of 50 ends up as opacity 0.5 on the form and in the settings.
			Ui.Get<TrackBar>(opacity, "Slider").Value = 50;
			Ui.Click(opacity, "SaveButton_Click");
		}, Ui.Pick(() => Ui.Get<SaveFileDialog>(shown, "SaveFileBrowseDialog"), Ui.Folder + "elsewhere.txt"));
		RichTextBox box = Ui.Text(form);
		Assert.Equal(Color.Purple.ToArgb(), Settings.Default.InputColor.ToArgb());
		// The first two characters, "+1", are an income amount, so they take the new input colour.
		box.Select(0, 2);
		Assert.Equal(Color.Purple.ToArgb(), box.SelectionColor.ToArgb());
		Assert.Equal(Color.Linen.ToArgb(), box.BackColor.ToArgb());
		Assert.False(box.WordWrap);
		Assert.True(Settings.Default.FindVisible);
		Assert.True(Settings.Default.AutoArchive && Settings.Default.ArchiveByWeek);
		Assert.Equal(0.5, form.Opacity, 2);
		Assert.Equal(0.5, Settings.Default.Opacity, 2);
		Assert.Equal(Ui.Folder + "elsewhere.txt", Settings.Default.AutoSavePath);
		Assert.True(Settings.Default.AutoSaveDefault);
		form.Close();
	}

	[Fact]
	public void ExportThenImportGivesTheSameLists()
	{
		string folder = Ui.Fresh();
		File.WriteAllText(folder + Settings.Default.PrefixFile, "2\n1\n+\n收\n-\n");
		MainForm form = Ui.Start();
		Form shown = null;
		// Export writes both lists to export.txt, and each clear button asks for a Yes. Import
		// then reads the file back, restoring + and 收 as income and - as expense, in their order.
		Ui.Answer(() => Ui.Click(form, "settingsMenuItem_Click"), settings =>
		{
			shown = settings;
			Ui.Click(settings, "PrefixExportButton_Click");
			Ui.Click(settings, "InputPrefixClearButton_Click");
			Ui.Click(settings, "OutputPrefixClearButton_Click");
			Assert.Empty(Income(settings).Items);
			Assert.Empty(Expense(settings).Items);
			Ui.Click(settings, "PrefixImportButton_Click");
			Assert.Equal(new[] { "+", "收" }, Income(settings).Items.Cast<string>());
			Assert.Equal(new[] { "-" }, Expense(settings).Items.Cast<string>());
			settings.Close();
		}, Ui.Pick(() => Ui.Get<SaveFileDialog>(shown, "PrefixSaveFileDialog"), folder + "export.txt"), Ui.Reply(DialogResult.Yes), Ui.Reply(DialogResult.Yes), Ui.Pick(() => Ui.Get<OpenFileDialog>(shown, "PrefixOpenFileDialog"), folder + "export.txt"));
		form.Close();
	}
}
