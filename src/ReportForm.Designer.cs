/*
 * The designer half of ReportForm: the report text box and the buttons that save the report text
 * or write its table (one line per entry, then the total row) as CSV, both to a file the user picks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

public sealed partial class ReportForm
{
	private void SaveButton_Click(object sender, EventArgs e)
	{
		ReportSaveFileDialog.Filter = "文本文件 (*.txt)|*.txt|所有文件 (*.*)|*.*";
		if (isReady && ReportSaveFileDialog.ShowDialog() == DialogResult.OK)
		{
			WriteFile(ReportSaveFileDialog.FileName, ReportTextBox.Text);
		}
	}

	private void CsvButton_Click(object sender, EventArgs e)
	{
		ReportSaveFileDialog.Filter = "CSV 文件 (*.csv)|*.csv|所有文件 (*.*)|*.*";
		if (isReady && ReportSaveFileDialog.ShowDialog() == DialogResult.OK)
		{
			StringBuilder builder = new StringBuilder();
			foreach (ResultRow row in rows)
			{
				builder.AppendLine(ToCsvLine(row));
			}
			builder.AppendLine(ToCsvLine(totalRow));
			WriteFile(ReportSaveFileDialog.FileName, builder.ToString());
		}
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void WriteFile(string fileName, string text)
	{
		try
		{
			File.WriteAllText(fileName, text, Encoding.Default);
			saved = true;
		}
		catch (Exception exception)
		{
			MessageBox.Show("失败 ！ 错误信息：" + exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	/// <summary>
	/// A field holding a comma or a quote is quoted, its quotes doubled: a,b becomes "a,b".
	/// </summary>
	private static string ToCsvLine(ResultRow row)
	{
		string[] fields = new string[] { row.Label, row.First, row.Second, row.Difference };
		for (int i = 0; i < fields.Length; i++)
		{
			if (fields[i].IndexOf(',') != -1 || fields[i].IndexOf('"') != -1)
			{
				fields[i] = "\"" + fields[i].Replace("\"", "\"\"") + "\"";
			}
		}
		return string.Join(",", fields);
	}

	private void InitializeComponent()
	{
		Label = new Label();
		ReportTextBox = new TextBox();
		SaveButton = new Button();
		CsvButton = new Button();
		CancelButton = new Button();
		ReportSaveFileDialog = new SaveFileDialog();
		SuspendLayout();
		Label.AutoSize = true;
		Label.Location = new Point(10, 11);
		Label.Name = "Label";
		Label.Size = new Size(59, 12);
		Label.TabIndex = 0;
		Label.Text = "统计结果：";
		ReportTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		ReportTextBox.Location = new Point(12, 30);
		ReportTextBox.Multiline = true;
		ReportTextBox.Name = "ReportTextBox";
		ReportTextBox.ReadOnly = true;
		ReportTextBox.ScrollBars = ScrollBars.Both;
		ReportTextBox.Size = new Size(400, 250);
		ReportTextBox.TabIndex = 1;
		SaveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		SaveButton.Location = new Point(175, 289);
		SaveButton.Name = "SaveButton";
		SaveButton.Size = new Size(75, 23);
		SaveButton.TabIndex = 2;
		SaveButton.Text = "保存(&S)";
		SaveButton.UseVisualStyleBackColor = true;
		SaveButton.Click += SaveButton_Click;
		CsvButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		CsvButton.Location = new Point(256, 289);
		CsvButton.Name = "CsvButton";
		CsvButton.Size = new Size(75, 23);
		CsvButton.TabIndex = 3;
		CsvButton.Text = "导出CSV(&E)";
		CsvButton.UseVisualStyleBackColor = true;
		CsvButton.Click += CsvButton_Click;
		CancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		CancelButton.DialogResult = DialogResult.Cancel;
		CancelButton.Location = new Point(337, 289);
		CancelButton.Name = "CancelButton";
		CancelButton.Size = new Size(75, 23);
		CancelButton.TabIndex = 4;
		CancelButton.Text = "关闭(&C)";
		CancelButton.UseVisualStyleBackColor = true;
		CancelButton.Click += CancelButton_Click;
		AutoScaleDimensions = new SizeF(6f, 12f);
		AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = CancelButton;
		ClientSize = new Size(424, 321);
		Controls.Add(CancelButton);
		Controls.Add(CsvButton);
		Controls.Add(SaveButton);
		Controls.Add(ReportTextBox);
		Controls.Add(Label);
		MinimizeBox = false;
		Name = "ReportForm";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		ResumeLayout(false);
		PerformLayout();
	}
}
