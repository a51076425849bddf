/*
 * Checks how the main form reads its prefix file, and what it shows when that file cannot be read
 * or saved. The file's first two lines give the income and expense prefix counts, and the prefixes
 * follow in that order.
 */
using System.IO;
using System.Windows.Forms;
using MoneyMEMO.Properties;
using Xunit;

public class PrefixFileTests
{
	[Fact]
	public void PrefixesAreMatchedLiterally()
	{
		string folder = Ui.Fresh();
		File.WriteAllText(folder + Settings.Default.PrefixFile, "2\n1\n$.\n收\n*\n");
		MainForm form = Ui.Start();
		// Income 6 is 5 from "$.5" plus 1 from "收1". "$x6" is left out, so "." is no wildcard, "*"
		// counts as a literal expense sign, and a bare "2" has no prefix.
		Ui.Text(form).Text = "$.5 $x6 收1 *2 2";
		Assert.Equal("6.00   支出合计: 2.00   总计: 4.00", Ui.Summary(form));
		form.Close();
	}

	[Fact]
	public void AnUnreadableOrUnwritablePrefixFileShowsAMessage()
	{
		string folder = Ui.Fresh();
		File.WriteAllText(folder + Settings.Default.PrefixFile, "x\n");
		Ui.Start(Ui.Reply(DialogResult.OK)).Close();
		Assert.StartsWith("读取前缀文件时发生错误。", Ui.Messages[0]);
		Assert.Equal(SharedState.BuildPattern(new string[0]), SharedState.InputPattern);
		Settings.Default.PrefixFile = "missing/prefixes.txt";
		Ui.Start(Ui.Reply(DialogResult.OK)).Close();
		Assert.StartsWith("保存前缀文件时发生错误。", Ui.Messages[0]);
	}
}
