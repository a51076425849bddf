/*
 * Builds a text report of one or many entries and keeps a parallel list of ResultRow values for
 * the same numbers. SharedState.ParseEntry splits each entry string into two sums and a label, and
 * the difference is first minus second. Every number is formatted with one shared format string,
 * so the text and the rows match. The multi-entry constructor also fills a total row, while the
 * single-entry one leaves totalRow as its empty placeholder. Both constructors chain to the
 * private one so the controls exist before text is written, and both set isReady only after
 * everything is filled in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class ReportForm : Form
{
	private IContainer components;

	private TextBox ReportTextBox;

	private Label Label;

	private Button SaveButton;

	private Button CancelButton;

	private SaveFileDialog ReportSaveFileDialog;

	private Button CsvButton;

	private bool saved;

	private bool isReady;

	private List<ResultRow> rows = new List<ResultRow>();

	/// <summary>
	/// Starts with empty strings so that a form built from a single entry still has a usable total
	/// row.
	/// </summary>
	private ResultRow totalRow = new ResultRow(string.Empty, string.Empty, string.Empty, string.Empty);

	private ReportForm()
	{
		InitializeComponent();
	}

	public ReportForm(string title, string text)
		: this()
	{
		Text = title;
		SharedState.ParseEntry(text, out var first, out var second, out var label);
		rows.Add(new ResultRow(label, first.ToString(ResourceStrings.Lookup(328536005)), second.ToString(ResourceStrings.Lookup(328536005)), (first - second).ToString(ResourceStrings.Lookup(328536005))));
		ReportTextBox.Text = ResourceStrings.Lookup(328536016) + label + ResourceStrings.Lookup(328535847) + first.ToString(ResourceStrings.Lookup(328536005)) + ResourceStrings.Lookup(328535860) + second.ToString(ResourceStrings.Lookup(328536005)) + ResourceStrings.Lookup(328535835) + (first - second).ToString(ResourceStrings.Lookup(328536005)) + ResourceStrings.Lookup(328535918) + Application.ProductName + ResourceStrings.Lookup(328535879) + DateTime.Now;
		// A zero-length selection at the end leaves the caret after the timestamp instead of
		// selecting the whole text.
		ReportTextBox.Select(ReportTextBox.Text.Length, 0);
		isReady = true;
	}

	public ReportForm(string title, string text, string separator)
		: this()
	{
		Text = title;
		string wholeText = text;
		string format = ResourceStrings.Lookup(328536005);
		int count = 0;
		int index;
		double first;
		double second;
		string label;
		// Each pass parses the text before the next marker, then drops that text together with the
		// marker. For example, "A" + mark + "B" gives entry 1 from "A" inside the loop and leaves
		// "B" for the step after it.
		while ((index = text.IndexOf(separator)) != -1)
		{
			SharedState.ParseEntry(text.Substring(0, index), out first, out second, out label);
			rows.Add(new ResultRow(label, first.ToString(format), second.ToString(format), (first - second).ToString(format)));
			ReportTextBox.Text = ReportTextBox.Text + ResourceStrings.Lookup(328535894) + (++count).ToString() + ResourceStrings.Lookup(328534189) + label + ResourceStrings.Lookup(328535847) + first.ToString(format) + ResourceStrings.Lookup(328535860) + second.ToString(format) + ResourceStrings.Lookup(328535835) + (first - second).ToString(format) + ResourceStrings.Lookup(328534196);
			text = text.Substring(index + separator.Length);
		}
		SharedState.ParseEntry(text, out first, out second, out label);
		rows.Add(new ResultRow(label, first.ToString(format), second.ToString(format), (first - second).ToString(format)));
		ReportTextBox.Text = ReportTextBox.Text + ResourceStrings.Lookup(328535894) + (++count).ToString() + ResourceStrings.Lookup(328534189) + label + ResourceStrings.Lookup(328535847) + first.ToString(format) + ResourceStrings.Lookup(328535860) + second.ToString(format) + ResourceStrings.Lookup(328535835) + (first - second).ToString(format) + ResourceStrings.Lookup(328534149);
		// Runs the two-output ParseEntry overload over the untouched full string kept in
		// wholeText, and its results fill the total row.
		SharedState.ParseEntry(wholeText, out first, out second);
		totalRow = new ResultRow(string.Empty, first.ToString(format), second.ToString(format), (first - second).ToString(format));
		ReportTextBox.Text = ReportTextBox.Text + ResourceStrings.Lookup(328534260) + first.ToString(format) + ResourceStrings.Lookup(328535860) + second.ToString(format) + ResourceStrings.Lookup(328535835) + (first - second).ToString(format) + ResourceStrings.Lookup(328534196);
		ReportTextBox.Text = ReportTextBox.Text + ResourceStrings.Lookup(328534209) + Application.ProductName + ResourceStrings.Lookup(328535879) + DateTime.Now;
		ReportTextBox.Select(ReportTextBox.Text.Length, 0);
		isReady = true;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
