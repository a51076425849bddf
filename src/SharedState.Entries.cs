/*
 * The other half of SharedState: reads and writes the prefix file (the number of income prefixes,
 * the number of expense prefixes, then one prefix a line), turns a prefix list into a pattern, and
 * sums the amounts that InputPattern and OutputPattern find in a text.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MoneyMEMO.Properties;

internal sealed partial class SharedState
{
	/// <summary>
	/// Reads both prefix lists; a failed read gives two empty lists and, with showMessage, a message.
	/// </summary>
	public static void ReadPrefixes(string file, out string[] inputPrefixes, out string[] outputPrefixes, bool showMessage)
	{
		try
		{
			using (StreamReader reader = new StreamReader(file, Encoding.Default))
			{
				inputPrefixes = new string[int.Parse(reader.ReadLine())];
				outputPrefixes = new string[int.Parse(reader.ReadLine())];
				for (int i = 0; i < inputPrefixes.Length; i++)
				{
					inputPrefixes[i] = reader.ReadLine();
				}
				for (int i = 0; i < outputPrefixes.Length; i++)
				{
					outputPrefixes[i] = reader.ReadLine();
				}
			}
		}
		catch (Exception exception)
		{
			inputPrefixes = new string[0];
			outputPrefixes = new string[0];
			if (showMessage)
			{
				MessageBox.Show("读取前缀文件时发生错误。\n详细信息：" + exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}

	/// <summary>
	/// Writes both prefix lists; a failure shows a message when showMessage is set.
	/// </summary>
	public static void WritePrefixes(string file, string[] inputPrefixes, string[] outputPrefixes, bool showMessage)
	{
		try
		{
			using (StreamWriter writer = new StreamWriter(file, false, Encoding.Default))
			{
				writer.WriteLine(inputPrefixes.Length);
				writer.WriteLine(outputPrefixes.Length);
				foreach (string prefix in inputPrefixes)
				{
					writer.WriteLine(prefix);
				}
				foreach (string prefix in outputPrefixes)
				{
					writer.WriteLine(prefix);
				}
			}
		}
		catch (Exception exception)
		{
			if (showMessage)
			{
				MessageBox.Show("保存前缀文件时发生错误。\n详细信息：" + exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}

	/// <summary>
	/// "+" and "-" give "(\+|-)" followed by RegexBasic.
	/// </summary>
	public static string BuildPattern(string[] prefixes)
	{
		return "(" + string.Join("|", Array.ConvertAll(prefixes, Regex.Escape)) + ")" + Settings.Default.RegexBasic;
	}

	/// <summary>
	/// Sums the first RegexBasic match inside each InputPattern match and each OutputPattern match.
	/// </summary>
	public static void ParseEntry(string text, out double income, out double expense)
	{
		income = Sum(InputPattern, text);
		expense = Sum(OutputPattern, text);
	}

	/// <summary>
	/// The label is the first stamp in the text without its first and last character, or "".
	/// </summary>
	public static void ParseEntry(string text, out double first, out double second, out string label)
	{
		ParseEntry(text, out first, out second);
		Match stamp = new Regex(Settings.Default.RegexDateTime).Match(text);
		label = stamp.Success ? stamp.Value.Substring(1, stamp.Length - 2) : string.Empty;
	}

	private static double Sum(string pattern, string text)
	{
		double sum = 0;
		foreach (Match match in new Regex(pattern).Matches(text))
		{
			sum += Convert.ToDouble(new Regex(Settings.Default.RegexBasic).Matches(match.Value)[0].Value);
		}
		return sum;
	}
}
