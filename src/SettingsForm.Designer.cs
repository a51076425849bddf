/*
 * The designer half of SettingsForm: three tabs (view, saving, prefixes), loading every control
 * from the settings and the prefix file, and applying them back. Applying checks the separator and
 * the password first, then writes the settings and the prefix file, rebuilds the income and expense
 * patterns in SharedState and sets IsApplied, which WasApplied() returns.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MoneyMEMO.Properties;

public sealed partial class SettingsForm
{
	public bool WasApplied()
	{
		return IsApplied;
	}

	private string PrefixFile
	{
		get
		{
			return Settings.Default.ApplicationPath + Settings.Default.PrefixFile;
		}
	}

	private static string[] GetPrefixes(ListBox listBox)
	{
		return listBox.Items.Cast<string>().ToArray();
	}

	private static void SetPrefixes(ListBox listBox, string[] prefixes)
	{
		listBox.Items.Clear();
		listBox.Items.AddRange(prefixes);
	}

	private void SettingsForm_Load(object sender, EventArgs e)
	{
		InputColorButton.BackColor = Settings.Default.InputColor;
		OutputColorButton.BackColor = Settings.Default.OutputColor;
		TimeColorButton.BackColor = Settings.Default.TimeColor;
		BackColorButton.BackColor = Settings.Default.BackColor;
		WordWrapCheckBox.Checked = Settings.Default.WordWrap;
		ShowFindBarCheckBox.Checked = Settings.Default.FindVisible;
		AutoSaveCheckBox.Checked = Settings.Default.AutoSave;
		SaveFileTextBox.Text = Settings.Default.AutoSaveDefault ? Settings.Default.ApplicationPath + Settings.Default.AutoSaveDefaultFileName : Settings.Default.AutoSavePath;
		AutoArchiveCheckBox.Checked = Settings.Default.AutoArchive;
		ArchiveByWeekRadioButton.Checked = Settings.Default.ArchiveByWeek;
		ArchiveByMonthRadioButton.Checked = !Settings.Default.ArchiveByWeek;
		UsePasswordCheckBox.Checked = Settings.Default.UsePassword;
		PasswordTextBox.Text = Settings.Default.Password;
		SeparatorTextBox.Text = Settings.Default.SepReSep;
		string[] inputPrefixes;
		string[] outputPrefixes;
		SharedState.ReadPrefixes(PrefixFile, out inputPrefixes, out outputPrefixes, true);
		SetPrefixes(InputPrefixListBox, inputPrefixes);
		SetPrefixes(OutputPrefixListBox, outputPrefixes);
	}

	/// <summary>
	/// A failed check shows why, selects the field and returns false; nothing is written then.
	/// </summary>
	private bool ApplySettings()
	{
		string[] inputPrefixes = GetPrefixes(InputPrefixListBox);
		string[] outputPrefixes = GetPrefixes(OutputPrefixListBox);
		string inputPattern = SharedState.BuildPattern(inputPrefixes);
		string outputPattern = SharedState.BuildPattern(outputPrefixes);
		string message = null;
		if (SeparatorTextBox.Text == string.Empty)
		{
			message = "请输入分段统计分隔符。";
		}
		else if (new Regex(inputPattern).IsMatch(SeparatorTextBox.Text) || new Regex(outputPattern).IsMatch(SeparatorTextBox.Text))
		{
			message = "输入的分段统计分隔符将与金额产生歧义，请重新输入。" + "\n" + "提示：请不要输入类似下列格式的分隔符：" + "\r\n" + "+12.34" + "\r\n" + "-22.3";
		}
		else if (new Regex(Settings.Default.RegexDateTime).IsMatch(SeparatorTextBox.Text))
		{
			message = "输入的分段统计分隔符将与注释产生歧义，请重新输入。" + "\n" + "提示：请不要输入类似下列格式的分隔符：" + "\r\n" + "[hello]" + "\r\n" + "[2008/6/1]";
		}
		if (message != null)
		{
			MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			TabControl.SelectedTab = PrefixTabPage;
			SeparatorTextBox.SelectAll();
			SeparatorTextBox.Focus();
			return false;
		}
		if (UsePasswordCheckBox.Checked && PasswordTextBox.Text == string.Empty)
		{
			MessageBox.Show("请输入口令。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			TabControl.SelectedTab = SaveTabPage;
			PasswordTextBox.Focus();
			return false;
		}
		Settings.Default.InputColor = InputColorButton.BackColor;
		Settings.Default.OutputColor = OutputColorButton.BackColor;
		Settings.Default.TimeColor = TimeColorButton.BackColor;
		Settings.Default.BackColor = BackColorButton.BackColor;
		Settings.Default.WordWrap = WordWrapCheckBox.Checked;
		Settings.Default.FindVisible = ShowFindBarCheckBox.Checked;
		Settings.Default.AutoSave = AutoSaveCheckBox.Checked;
		Settings.Default.AutoSaveDefault = SaveFileTextBox.Text == Settings.Default.ApplicationPath + Settings.Default.AutoSaveDefaultFileName;
		if (!Settings.Default.AutoSaveDefault)
		{
			Settings.Default.AutoSavePath = SaveFileTextBox.Text;
		}
		Settings.Default.AutoArchive = AutoArchiveCheckBox.Checked;
		Settings.Default.ArchiveByWeek = ArchiveByWeekRadioButton.Checked;
		Settings.Default.UsePassword = UsePasswordCheckBox.Checked;
		Settings.Default.Password = PasswordTextBox.Text;
		Settings.Default.SepReSep = SeparatorTextBox.Text;
		SharedState.WritePrefixes(PrefixFile, inputPrefixes, outputPrefixes, true);
		SharedState.InputPattern = inputPattern;
		SharedState.OutputPattern = outputPattern;
		if (OpacityDialog.WasSaved())
		{
			Settings.Default.Opacity = OpacityDialog.GetOpacity();
		}
		IsApplied = true;
		return true;
	}

	private void SaveButton_Click(object sender, EventArgs e)
	{
		ApplySettings();
	}

	private void OKButton_Click(object sender, EventArgs e)
	{
		if (ApplySettings())
		{
			Close();
		}
	}

	private void ColorButton_Click(object sender, EventArgs e)
	{
		Button button = (Button)sender;
		ColorPickerDialog.Color = button.BackColor;
		if (ColorPickerDialog.ShowDialog() == DialogResult.OK)
		{
			button.BackColor = ColorPickerDialog.Color;
		}
	}

	private void OpacityButton_Click(object sender, EventArgs e)
	{
		OpacityDialog.ShowDialog();
	}

	private void AuthorLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		try
		{
			Process.Start(Settings.Default.Cupis);
		}
		catch (Exception exception)
		{
			MessageBox.Show("加载 " + Settings.Default.Cupis + " 时发生错误。\n详细信息：" + exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void SaveFileBrowseButton_Click(object sender, EventArgs e)
	{
		if (SaveFileBrowseDialog.ShowDialog() == DialogResult.OK)
		{
			SaveFileTextBox.Text = SaveFileBrowseDialog.FileName;
		}
	}

	private void SaveFileDefaultButton_Click(object sender, EventArgs e)
	{
		SaveFileTextBox.Text = Settings.Default.ApplicationPath + Settings.Default.AutoSaveDefaultFileName;
	}

	private void UsePasswordCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		PasswordTextBox.Enabled = UsePasswordCheckBox.Checked;
	}

	/// <summary>
	/// The dialog is given every prefix of both lists and refuses a name that ends with one of them.
	/// </summary>
	private void AddPrefix(ListBox listBox)
	{
		NamePromptForm namePrompt = new NamePromptForm(GetPrefixes(InputPrefixListBox).Concat(GetPrefixes(OutputPrefixListBox)).ToArray());
		namePrompt.ShowDialog();
		if (namePrompt.WasConfirmed())
		{
			listBox.Items.Insert(0, namePrompt.GetEnteredName());
			listBox.SelectedIndex = 0;
		}
	}

	private void RemovePrefix(ListBox listBox)
	{
		if (listBox.SelectedIndex >= 0)
		{
			listBox.Items.RemoveAt(listBox.SelectedIndex);
		}
		else
		{
			MessageBox.Show("请先选中要删除的前缀。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	private void InputPrefixAddButton_Click(object sender, EventArgs e)
	{
		AddPrefix(InputPrefixListBox);
	}

	private void OutputPrefixAddButton_Click(object sender, EventArgs e)
	{
		AddPrefix(OutputPrefixListBox);
	}

	private void InputPrefixRemoveButton_Click(object sender, EventArgs e)
	{
		RemovePrefix(InputPrefixListBox);
	}

	private void OutputPrefixRemoveButton_Click(object sender, EventArgs e)
	{
		RemovePrefix(OutputPrefixListBox);
	}

	private void InputPrefixClearButton_Click(object sender, EventArgs e)
	{
		if (MessageBox.Show("确实要删除所有收入前缀？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			InputPrefixListBox.Items.Clear();
		}
	}

	private void OutputPrefixClearButton_Click(object sender, EventArgs e)
	{
		if (MessageBox.Show("确实要删除所有支出前缀？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			OutputPrefixListBox.Items.Clear();
		}
	}

	private void PrefixExportButton_Click(object sender, EventArgs e)
	{
		if (PrefixSaveFileDialog.ShowDialog() == DialogResult.OK)
		{
			SharedState.WritePrefixes(PrefixSaveFileDialog.FileName, GetPrefixes(InputPrefixListBox), GetPrefixes(OutputPrefixListBox), true);
		}
	}

	private void PrefixImportButton_Click(object sender, EventArgs e)
	{
		if (PrefixOpenFileDialog.ShowDialog() == DialogResult.OK)
		{
			string[] inputPrefixes;
			string[] outputPrefixes;
			SharedState.ReadPrefixes(PrefixOpenFileDialog.FileName, out inputPrefixes, out outputPrefixes, true);
			SetPrefixes(InputPrefixListBox, inputPrefixes);
			SetPrefixes(OutputPrefixListBox, outputPrefixes);
		}
	}

	private void InitializeComponent()
	{
		TabControl = new TabControl();
		ViewTabPage = new TabPage();
		InputColorButton = new Button();
		OutputColorButton = new Button();
		TimeColorButton = new Button();
		BackColorButton = new Button();
		WordWrapCheckBox = new CheckBox();
		ShowFindBarCheckBox = new CheckBox();
		OpacityButton = new Button();
		AuthorLinkLabel = new LinkLabel();
		SaveTabPage = new TabPage();
		AutoSaveCheckBox = new CheckBox();
		SaveFileLabel = new Label();
		SaveFileTextBox = new TextBox();
		SaveFileBrowseButton = new Button();
		SaveFileDefaultButton = new Button();
		AutoArchiveCheckBox = new CheckBox();
		ArchiveByMonthRadioButton = new RadioButton();
		ArchiveByWeekRadioButton = new RadioButton();
		UsePasswordCheckBox = new CheckBox();
		PasswordLabel = new Label();
		PasswordTextBox = new TextBox();
		PrefixTabPage = new TabPage();
		InputPrefixLabel = new Label();
		InputPrefixListBox = new ListBox();
		InputPrefixAddButton = new Button();
		InputPrefixRemoveButton = new Button();
		InputPrefixClearButton = new Button();
		OutputPrefixLabel = new Label();
		OutputPrefixListBox = new ListBox();
		OutputPrefixAddButton = new Button();
		OutputPrefixRemoveButton = new Button();
		OutputPrefixClearButton = new Button();
		PrefixExportButton = new Button();
		PrefixImportButton = new Button();
		SeparatorLabel = new Label();
		SeparatorTextBox = new TextBox();
		SaveButton = new Button();
		OKButton = new Button();
		ColorPickerDialog = new ColorDialog();
		PrefixSaveFileDialog = new SaveFileDialog();
		PrefixOpenFileDialog = new OpenFileDialog();
		SaveFileBrowseDialog = new SaveFileDialog();
		TabControl.SuspendLayout();
		ViewTabPage.SuspendLayout();
		SaveTabPage.SuspendLayout();
		PrefixTabPage.SuspendLayout();
		SuspendLayout();
		TabControl.Controls.Add(ViewTabPage);
		TabControl.Controls.Add(SaveTabPage);
		TabControl.Controls.Add(PrefixTabPage);
		TabControl.Location = new Point(12, 12);
		TabControl.Name = "TabControl";
		TabControl.SelectedIndex = 0;
		TabControl.Size = new Size(406, 282);
		TabControl.TabIndex = 0;
		ViewTabPage.Controls.Add(InputColorButton);
		ViewTabPage.Controls.Add(OutputColorButton);
		ViewTabPage.Controls.Add(TimeColorButton);
		ViewTabPage.Controls.Add(BackColorButton);
		ViewTabPage.Controls.Add(WordWrapCheckBox);
		ViewTabPage.Controls.Add(ShowFindBarCheckBox);
		ViewTabPage.Controls.Add(OpacityButton);
		ViewTabPage.Controls.Add(AuthorLinkLabel);
		ViewTabPage.Location = new Point(4, 22);
		ViewTabPage.Name = "ViewTabPage";
		ViewTabPage.Padding = new Padding(3);
		ViewTabPage.Size = new Size(398, 256);
		ViewTabPage.TabIndex = 0;
		ViewTabPage.Text = "显示";
		ViewTabPage.UseVisualStyleBackColor = true;
		InputColorButton.FlatStyle = FlatStyle.Flat;
		InputColorButton.ForeColor = Color.White;
		InputColorButton.Location = new Point(6, 6);
		InputColorButton.Name = "InputColorButton";
		InputColorButton.Size = new Size(170, 23);
		InputColorButton.TabIndex = 0;
		InputColorButton.Text = "修改标记收入的颜色";
		InputColorButton.UseVisualStyleBackColor = true;
		InputColorButton.Click += ColorButton_Click;
		OutputColorButton.FlatStyle = FlatStyle.Flat;
		OutputColorButton.ForeColor = Color.White;
		OutputColorButton.Location = new Point(6, 35);
		OutputColorButton.Name = "OutputColorButton";
		OutputColorButton.Size = new Size(170, 23);
		OutputColorButton.TabIndex = 1;
		OutputColorButton.Text = "修改标记支出的颜色";
		OutputColorButton.UseVisualStyleBackColor = true;
		OutputColorButton.Click += ColorButton_Click;
		TimeColorButton.FlatStyle = FlatStyle.Flat;
		TimeColorButton.ForeColor = Color.White;
		TimeColorButton.Location = new Point(6, 64);
		TimeColorButton.Name = "TimeColorButton";
		TimeColorButton.Size = new Size(170, 23);
		TimeColorButton.TabIndex = 2;
		TimeColorButton.Text = "修改标记时间的颜色";
		TimeColorButton.UseVisualStyleBackColor = true;
		TimeColorButton.Click += ColorButton_Click;
		BackColorButton.FlatStyle = FlatStyle.Flat;
		BackColorButton.ForeColor = Color.Gray;
		BackColorButton.Location = new Point(6, 93);
		BackColorButton.Name = "BackColorButton";
		BackColorButton.Size = new Size(170, 23);
		BackColorButton.TabIndex = 3;
		BackColorButton.Text = "修改编辑窗的背景颜色";
		BackColorButton.UseVisualStyleBackColor = true;
		BackColorButton.Click += ColorButton_Click;
		WordWrapCheckBox.AutoSize = true;
		WordWrapCheckBox.Location = new Point(6, 128);
		WordWrapCheckBox.Name = "WordWrapCheckBox";
		WordWrapCheckBox.Size = new Size(96, 16);
		WordWrapCheckBox.TabIndex = 4;
		WordWrapCheckBox.Text = "文本自动换行";
		WordWrapCheckBox.UseVisualStyleBackColor = true;
		ShowFindBarCheckBox.AutoSize = true;
		ShowFindBarCheckBox.Location = new Point(6, 150);
		ShowFindBarCheckBox.Name = "ShowFindBarCheckBox";
		ShowFindBarCheckBox.Size = new Size(144, 16);
		ShowFindBarCheckBox.TabIndex = 5;
		ShowFindBarCheckBox.Text = "启动时显示查找工具条";
		ShowFindBarCheckBox.UseVisualStyleBackColor = true;
		OpacityButton.Location = new Point(6, 176);
		OpacityButton.Name = "OpacityButton";
		OpacityButton.Size = new Size(170, 23);
		OpacityButton.TabIndex = 6;
		OpacityButton.Text = "设置编辑窗不透明度...";
		OpacityButton.UseVisualStyleBackColor = true;
		OpacityButton.Click += OpacityButton_Click;
		AuthorLinkLabel.AutoSize = true;
		AuthorLinkLabel.Location = new Point(6, 225);
		AuthorLinkLabel.Name = "AuthorLinkLabel";
		AuthorLinkLabel.Size = new Size(53, 12);
		AuthorLinkLabel.TabIndex = 7;
		AuthorLinkLabel.TabStop = true;
		AuthorLinkLabel.Text = "作者主页";
		AuthorLinkLabel.LinkClicked += AuthorLinkLabel_LinkClicked;
		SaveTabPage.Controls.Add(AutoSaveCheckBox);
		SaveTabPage.Controls.Add(SaveFileLabel);
		SaveTabPage.Controls.Add(SaveFileTextBox);
		SaveTabPage.Controls.Add(SaveFileBrowseButton);
		SaveTabPage.Controls.Add(SaveFileDefaultButton);
		SaveTabPage.Controls.Add(AutoArchiveCheckBox);
		SaveTabPage.Controls.Add(ArchiveByMonthRadioButton);
		SaveTabPage.Controls.Add(ArchiveByWeekRadioButton);
		SaveTabPage.Controls.Add(UsePasswordCheckBox);
		SaveTabPage.Controls.Add(PasswordLabel);
		SaveTabPage.Controls.Add(PasswordTextBox);
		SaveTabPage.Location = new Point(4, 22);
		SaveTabPage.Name = "SaveTabPage";
		SaveTabPage.Padding = new Padding(3);
		SaveTabPage.Size = new Size(398, 256);
		SaveTabPage.TabIndex = 1;
		SaveTabPage.Text = "保存";
		SaveTabPage.UseVisualStyleBackColor = true;
		AutoSaveCheckBox.AutoSize = true;
		AutoSaveCheckBox.Location = new Point(6, 8);
		AutoSaveCheckBox.Name = "AutoSaveCheckBox";
		AutoSaveCheckBox.Size = new Size(132, 16);
		AutoSaveCheckBox.TabIndex = 0;
		AutoSaveCheckBox.Text = "退出时保存记录文件";
		AutoSaveCheckBox.UseVisualStyleBackColor = true;
		SaveFileLabel.AutoSize = true;
		SaveFileLabel.Location = new Point(6, 34);
		SaveFileLabel.Name = "SaveFileLabel";
		SaveFileLabel.Size = new Size(53, 12);
		SaveFileLabel.TabIndex = 1;
		SaveFileLabel.Text = "记录文件";
		SaveFileTextBox.Location = new Point(6, 52);
		SaveFileTextBox.Name = "SaveFileTextBox";
		SaveFileTextBox.ReadOnly = true;
		SaveFileTextBox.Size = new Size(384, 21);
		SaveFileTextBox.TabIndex = 2;
		SaveFileBrowseButton.Location = new Point(234, 79);
		SaveFileBrowseButton.Name = "SaveFileBrowseButton";
		SaveFileBrowseButton.Size = new Size(75, 23);
		SaveFileBrowseButton.TabIndex = 3;
		SaveFileBrowseButton.Text = "浏览...";
		SaveFileBrowseButton.UseVisualStyleBackColor = true;
		SaveFileBrowseButton.Click += SaveFileBrowseButton_Click;
		SaveFileDefaultButton.Location = new Point(315, 79);
		SaveFileDefaultButton.Name = "SaveFileDefaultButton";
		SaveFileDefaultButton.Size = new Size(75, 23);
		SaveFileDefaultButton.TabIndex = 4;
		SaveFileDefaultButton.Text = "默认";
		SaveFileDefaultButton.UseVisualStyleBackColor = true;
		SaveFileDefaultButton.Click += SaveFileDefaultButton_Click;
		AutoArchiveCheckBox.AutoSize = true;
		AutoArchiveCheckBox.Location = new Point(6, 115);
		AutoArchiveCheckBox.Name = "AutoArchiveCheckBox";
		AutoArchiveCheckBox.Size = new Size(132, 16);
		AutoArchiveCheckBox.TabIndex = 5;
		AutoArchiveCheckBox.Text = "启动时提示归档记录";
		AutoArchiveCheckBox.UseVisualStyleBackColor = true;
		ArchiveByMonthRadioButton.AutoSize = true;
		ArchiveByMonthRadioButton.Location = new Point(24, 137);
		ArchiveByMonthRadioButton.Name = "ArchiveByMonthRadioButton";
		ArchiveByMonthRadioButton.Size = new Size(107, 16);
		ArchiveByMonthRadioButton.TabIndex = 6;
		ArchiveByMonthRadioButton.Text = "每月（1日）";
		ArchiveByMonthRadioButton.UseVisualStyleBackColor = true;
		ArchiveByWeekRadioButton.AutoSize = true;
		ArchiveByWeekRadioButton.Location = new Point(24, 159);
		ArchiveByWeekRadioButton.Name = "ArchiveByWeekRadioButton";
		ArchiveByWeekRadioButton.Size = new Size(107, 16);
		ArchiveByWeekRadioButton.TabIndex = 7;
		ArchiveByWeekRadioButton.Text = "每周（星期一）";
		ArchiveByWeekRadioButton.UseVisualStyleBackColor = true;
		UsePasswordCheckBox.AutoSize = true;
		UsePasswordCheckBox.Location = new Point(6, 190);
		UsePasswordCheckBox.Name = "UsePasswordCheckBox";
		UsePasswordCheckBox.Size = new Size(132, 16);
		UsePasswordCheckBox.TabIndex = 8;
		UsePasswordCheckBox.Text = "启动时进行口令验证";
		UsePasswordCheckBox.UseVisualStyleBackColor = true;
		UsePasswordCheckBox.CheckedChanged += UsePasswordCheckBox_CheckedChanged;
		PasswordLabel.AutoSize = true;
		PasswordLabel.Location = new Point(21, 215);
		PasswordLabel.Name = "PasswordLabel";
		PasswordLabel.Size = new Size(29, 12);
		PasswordLabel.TabIndex = 9;
		PasswordLabel.Text = "口令";
		PasswordTextBox.Enabled = false;
		PasswordTextBox.Location = new Point(56, 212);
		PasswordTextBox.Name = "PasswordTextBox";
		PasswordTextBox.PasswordChar = '*';
		PasswordTextBox.Size = new Size(117, 21);
		PasswordTextBox.TabIndex = 10;
		PrefixTabPage.Controls.Add(InputPrefixLabel);
		PrefixTabPage.Controls.Add(InputPrefixListBox);
		PrefixTabPage.Controls.Add(InputPrefixAddButton);
		PrefixTabPage.Controls.Add(InputPrefixRemoveButton);
		PrefixTabPage.Controls.Add(InputPrefixClearButton);
		PrefixTabPage.Controls.Add(OutputPrefixLabel);
		PrefixTabPage.Controls.Add(OutputPrefixListBox);
		PrefixTabPage.Controls.Add(OutputPrefixAddButton);
		PrefixTabPage.Controls.Add(OutputPrefixRemoveButton);
		PrefixTabPage.Controls.Add(OutputPrefixClearButton);
		PrefixTabPage.Controls.Add(PrefixExportButton);
		PrefixTabPage.Controls.Add(PrefixImportButton);
		PrefixTabPage.Controls.Add(SeparatorLabel);
		PrefixTabPage.Controls.Add(SeparatorTextBox);
		PrefixTabPage.Location = new Point(4, 22);
		PrefixTabPage.Name = "PrefixTabPage";
		PrefixTabPage.Padding = new Padding(3);
		PrefixTabPage.Size = new Size(398, 256);
		PrefixTabPage.TabIndex = 2;
		PrefixTabPage.Text = "前缀";
		PrefixTabPage.UseVisualStyleBackColor = true;
		InputPrefixLabel.AutoSize = true;
		InputPrefixLabel.Location = new Point(6, 8);
		InputPrefixLabel.Name = "InputPrefixLabel";
		InputPrefixLabel.Size = new Size(53, 12);
		InputPrefixLabel.TabIndex = 0;
		InputPrefixLabel.Text = "收入前缀";
		InputPrefixListBox.ItemHeight = 12;
		InputPrefixListBox.Location = new Point(6, 26);
		InputPrefixListBox.Name = "InputPrefixListBox";
		InputPrefixListBox.Size = new Size(120, 160);
		InputPrefixListBox.TabIndex = 1;
		InputPrefixAddButton.Location = new Point(132, 26);
		InputPrefixAddButton.Name = "InputPrefixAddButton";
		InputPrefixAddButton.Size = new Size(56, 23);
		InputPrefixAddButton.TabIndex = 2;
		InputPrefixAddButton.Text = "添加";
		InputPrefixAddButton.UseVisualStyleBackColor = true;
		InputPrefixAddButton.Click += InputPrefixAddButton_Click;
		InputPrefixRemoveButton.Location = new Point(132, 55);
		InputPrefixRemoveButton.Name = "InputPrefixRemoveButton";
		InputPrefixRemoveButton.Size = new Size(56, 23);
		InputPrefixRemoveButton.TabIndex = 3;
		InputPrefixRemoveButton.Text = "删除";
		InputPrefixRemoveButton.UseVisualStyleBackColor = true;
		InputPrefixRemoveButton.Click += InputPrefixRemoveButton_Click;
		InputPrefixClearButton.Location = new Point(132, 84);
		InputPrefixClearButton.Name = "InputPrefixClearButton";
		InputPrefixClearButton.Size = new Size(56, 23);
		InputPrefixClearButton.TabIndex = 4;
		InputPrefixClearButton.Text = "清空";
		InputPrefixClearButton.UseVisualStyleBackColor = true;
		InputPrefixClearButton.Click += InputPrefixClearButton_Click;
		OutputPrefixLabel.AutoSize = true;
		OutputPrefixLabel.Location = new Point(204, 8);
		OutputPrefixLabel.Name = "OutputPrefixLabel";
		OutputPrefixLabel.Size = new Size(53, 12);
		OutputPrefixLabel.TabIndex = 5;
		OutputPrefixLabel.Text = "支出前缀";
		OutputPrefixListBox.ItemHeight = 12;
		OutputPrefixListBox.Location = new Point(204, 26);
		OutputPrefixListBox.Name = "OutputPrefixListBox";
		OutputPrefixListBox.Size = new Size(120, 160);
		OutputPrefixListBox.TabIndex = 6;
		OutputPrefixAddButton.Location = new Point(330, 26);
		OutputPrefixAddButton.Name = "OutputPrefixAddButton";
		OutputPrefixAddButton.Size = new Size(56, 23);
		OutputPrefixAddButton.TabIndex = 7;
		OutputPrefixAddButton.Text = "添加";
		OutputPrefixAddButton.UseVisualStyleBackColor = true;
		OutputPrefixAddButton.Click += OutputPrefixAddButton_Click;
		OutputPrefixRemoveButton.Location = new Point(330, 55);
		OutputPrefixRemoveButton.Name = "OutputPrefixRemoveButton";
		OutputPrefixRemoveButton.Size = new Size(56, 23);
		OutputPrefixRemoveButton.TabIndex = 8;
		OutputPrefixRemoveButton.Text = "删除";
		OutputPrefixRemoveButton.UseVisualStyleBackColor = true;
		OutputPrefixRemoveButton.Click += OutputPrefixRemoveButton_Click;
		OutputPrefixClearButton.Location = new Point(330, 84);
		OutputPrefixClearButton.Name = "OutputPrefixClearButton";
		OutputPrefixClearButton.Size = new Size(56, 23);
		OutputPrefixClearButton.TabIndex = 9;
		OutputPrefixClearButton.Text = "清空";
		OutputPrefixClearButton.UseVisualStyleBackColor = true;
		OutputPrefixClearButton.Click += OutputPrefixClearButton_Click;
		PrefixExportButton.Location = new Point(6, 194);
		PrefixExportButton.Name = "PrefixExportButton";
		PrefixExportButton.Size = new Size(75, 23);
		PrefixExportButton.TabIndex = 10;
		PrefixExportButton.Text = "导出";
		PrefixExportButton.UseVisualStyleBackColor = true;
		PrefixExportButton.Click += PrefixExportButton_Click;
		PrefixImportButton.Location = new Point(87, 194);
		PrefixImportButton.Name = "PrefixImportButton";
		PrefixImportButton.Size = new Size(75, 23);
		PrefixImportButton.TabIndex = 11;
		PrefixImportButton.Text = "导入";
		PrefixImportButton.UseVisualStyleBackColor = true;
		PrefixImportButton.Click += PrefixImportButton_Click;
		SeparatorLabel.AutoSize = true;
		SeparatorLabel.Location = new Point(6, 230);
		SeparatorLabel.Name = "SeparatorLabel";
		SeparatorLabel.Size = new Size(89, 12);
		SeparatorLabel.TabIndex = 12;
		SeparatorLabel.Text = "分段统计分隔符";
		SeparatorTextBox.Location = new Point(101, 227);
		SeparatorTextBox.Name = "SeparatorTextBox";
		SeparatorTextBox.Size = new Size(289, 21);
		SeparatorTextBox.TabIndex = 13;
		SaveButton.Location = new Point(262, 300);
		SaveButton.Name = "SaveButton";
		SaveButton.Size = new Size(75, 23);
		SaveButton.TabIndex = 1;
		SaveButton.Text = "应用(&A)";
		SaveButton.UseVisualStyleBackColor = true;
		SaveButton.Click += SaveButton_Click;
		OKButton.Location = new Point(343, 300);
		OKButton.Name = "OKButton";
		OKButton.Size = new Size(75, 23);
		OKButton.TabIndex = 2;
		OKButton.Text = "确定(&D)";
		OKButton.UseVisualStyleBackColor = true;
		OKButton.Click += OKButton_Click;
		PrefixSaveFileDialog.Filter = "前缀文件 (*.txt)|*.txt|所有文件 (*.*)|*.*";
		PrefixOpenFileDialog.Filter = "前缀文件 (*.txt)|*.txt|所有文件 (*.*)|*.*";
		SaveFileBrowseDialog.Filter = "文本文件 (*.txt)|*.txt|RTF 文件 (*.rtf)|*.rtf";
		AcceptButton = OKButton;
		AutoScaleDimensions = new SizeF(6f, 12f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(430, 333);
		Controls.Add(OKButton);
		Controls.Add(SaveButton);
		Controls.Add(TabControl);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "SettingsForm";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "设置";
		Load += SettingsForm_Load;
		TabControl.ResumeLayout(false);
		ViewTabPage.ResumeLayout(false);
		ViewTabPage.PerformLayout();
		SaveTabPage.ResumeLayout(false);
		SaveTabPage.PerformLayout();
		PrefixTabPage.ResumeLayout(false);
		PrefixTabPage.PerformLayout();
		ResumeLayout(false);
	}
}
