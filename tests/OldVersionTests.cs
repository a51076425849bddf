/*
 * Drives the older MoneyMEMO.FormMain window by typing into its memo box and reading its status
 * label. It checks that counting picks up again after an amount fails to parse and after an import
 * of malformed RTF. The static income (+) and expense (-) patterns are set before the form is
 * built.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class OldVersionTests
{
	[Fact]
	public void OldWindowKeepsCountingAfterABadAmountOrABadImport()
	{
		string folder = Ui.Fresh();
		SharedState.InputPattern = SharedState.BuildPattern(new[] { "+" });
		SharedState.OutputPattern = SharedState.BuildPattern(new[] { "-" });
		MoneyMEMO.FormMain form = new MoneyMEMO.FormMain();
		form.Show();
		RichTextBox box = Ui.Get<RichTextBox>(form, "richTextBoxMemo");
		ToolStripStatusLabel result = Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelResult");
		CultureInfo culture = Thread.CurrentThread.CurrentCulture;
		// fr-FR uses a comma as its decimal separator, so "+1.5" is expected to fail and put the
		// error prefix in the status label.
		Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
		box.SelectedText = "+1.5";
		Assert.StartsWith("统计出错", result.Text);
		// The old culture is restored before more typing, so the whole text can be parsed again,
		// "+1.5" included.
		Thread.CurrentThread.CurrentCulture = culture;
		box.SelectedText = " +2";
		// The box now holds "+1.5 +2", so income is 1.5 + 2 = 3.50 and expense stays 0.
		Assert.Equal("收入：3.50元  支出：0.00元  余额：3.50元", result.Text);
		// The hex escape here holds non-hex characters, so the import is expected to fail; the OK
		// reply closes the window it raises.
		File.WriteAllText(folder + "bad.rtf", "{\\rtf1 \\'zz}");
		Ui.Answer(() => Ui.Click(form, "toolStripMenuItemInputFromFile_Click"), Ui.Pick(Ui.Get<OpenFileDialog>(form, "openFileDialog"), folder + "bad.rtf"), Ui.Reply(DialogResult.OK));
		box.SelectedText = " -1";
		// The " -1" typed after the failed import is still counted as an expense.
		Assert.Contains("支出：1.00元", result.Text);
		form.Close();
	}
}
