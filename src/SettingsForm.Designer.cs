/*
 * The designer half of SettingsForm: three tabs (view, saving, prefixes), loading every control
 * from the settings and the prefix file, and applying them back. Applying checks the separator and
 * the password first, then writes the settings and the prefix file, rebuilds the income and expense
 * patterns in SharedState and sets IsLightTextColor, which nu() returns.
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
	public bool nu()
	{
		return IsLightTextColor;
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
		Color1Button.BackColor = Settings.Default.InputColor;
		Color2Button.BackColor = Settings.Default.OutputColor;
		Color1SetFromButton.BackColor = Settings.Default.TimeColor;
		Color2ReferenceButton.BackColor = Settings.Default.BackColor;
		ShowWindowInTaskbarCheckBox.Checked = Settings.Default.WordWrap;
		ShowIconInSystemTrayCheckBox.Checked = Settings.Default.FindVisible;
		DoWindowsStartupExecutionCheckBox.Checked = Settings.Default.AutoSave;
		SaveFileTextBox.Text = Settings.Default.AutoSaveDefault ? Settings.Default.ApplicationPath + Settings.Default.AutoSaveDefaultFileName : Settings.Default.AutoSavePath;
		DataRemovalCheckBox.Checked = Settings.Default.AutoArchive;
		DeleteDataAfterSpecifiedPeriodRadioButton.Checked = Settings.Default.ArchiveByWeek;
		DeleteDataAtOnceRadioButton.Checked = !Settings.Default.ArchiveByWeek;
		DoConfirmationsCheckBox.Checked = Settings.Default.UsePassword;
		GoogleChatWebhookURLTextBox.Text = Settings.Default.Password;
		Color2TextBox.Text = Settings.Default.SepReSep;
		string[] inputPrefixes;
		string[] outputPrefixes;
		SharedState.ReadPrefixes(PrefixFile, out inputPrefixes, out outputPrefixes, true);
		SetPrefixes(SkipStartupListActivationColorListBox, inputPrefixes);
		SetPrefixes(SkipListBoxInitialActivationColorListBox, outputPrefixes);
	}

	/// <summary>
	/// A failed check shows why, selects the field and returns false; nothing is written then.
	/// </summary>
	private bool ApplySettings()
	{
		string[] inputPrefixes = GetPrefixes(SkipStartupListActivationColorListBox);
		string[] outputPrefixes = GetPrefixes(SkipListBoxInitialActivationColorListBox);
		string inputPattern = SharedState.BuildPattern(inputPrefixes);
		string outputPattern = SharedState.BuildPattern(outputPrefixes);
		string message = null;
		if (Color2TextBox.Text == string.Empty)
		{
			message = "请输入分段统计分隔符。";
		}
		else if (new Regex(inputPattern).IsMatch(Color2TextBox.Text) || new Regex(outputPattern).IsMatch(Color2TextBox.Text))
		{
			message = "输入的分段统计分隔符将与金额产生歧义，请重新输入。" + "\n" + "提示：请不要输入类似下列格式的分隔符：" + "\r\n" + "+12.34" + "\r\n" + "-22.3";
		}
		else if (new Regex(Settings.Default.RegexDateTime).IsMatch(Color2TextBox.Text))
		{
			message = "输入的分段统计分隔符将与注释产生歧义，请重新输入。" + "\n" + "提示：请不要输入类似下列格式的分隔符：" + "\r\n" + "[hello]" + "\r\n" + "[2008/6/1]";
		}
		if (message != null)
		{
			MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			TabControl.SelectedTab = ThirdTabPage;
			Color2TextBox.SelectAll();
			Color2TextBox.Focus();
			return false;
		}
		if (DoConfirmationsCheckBox.Checked && GoogleChatWebhookURLTextBox.Text == string.Empty)
		{
			MessageBox.Show("请输入口令。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			TabControl.SelectedTab = SaveAndSendTabPage;
			GoogleChatWebhookURLTextBox.Focus();
			return false;
		}
		Settings.Default.InputColor = Color1Button.BackColor;
		Settings.Default.OutputColor = Color2Button.BackColor;
		Settings.Default.TimeColor = Color1SetFromButton.BackColor;
		Settings.Default.BackColor = Color2ReferenceButton.BackColor;
		Settings.Default.WordWrap = ShowWindowInTaskbarCheckBox.Checked;
		Settings.Default.FindVisible = ShowIconInSystemTrayCheckBox.Checked;
		Settings.Default.AutoSave = DoWindowsStartupExecutionCheckBox.Checked;
		Settings.Default.AutoSaveDefault = SaveFileTextBox.Text == Settings.Default.ApplicationPath + Settings.Default.AutoSaveDefaultFileName;
		if (!Settings.Default.AutoSaveDefault)
		{
			Settings.Default.AutoSavePath = SaveFileTextBox.Text;
		}
		Settings.Default.AutoArchive = DataRemovalCheckBox.Checked;
		Settings.Default.ArchiveByWeek = DeleteDataAfterSpecifiedPeriodRadioButton.Checked;
		Settings.Default.UsePassword = DoConfirmationsCheckBox.Checked;
		Settings.Default.Password = GoogleChatWebhookURLTextBox.Text;
		Settings.Default.SepReSep = Color2TextBox.Text;
		SharedState.WritePrefixes(PrefixFile, inputPrefixes, outputPrefixes, true);
		SharedState.InputPattern = inputPattern;
		SharedState.OutputPattern = outputPattern;
		if (Opacity.ny())
		{
			Settings.Default.Opacity = Opacity.nz();
		}
		IsLightTextColor = true;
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
		BackgroundColorDialog.Color = button.BackColor;
		if (BackgroundColorDialog.ShowDialog() == DialogResult.OK)
		{
			button.BackColor = BackgroundColorDialog.Color;
		}
	}

	private void OpacityButton_Click(object sender, EventArgs e)
	{
		Opacity.ShowDialog();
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

	private void SaveFileReferenceButton_Click(object sender, EventArgs e)
	{
		if (CsvSaveFileDialog.ShowDialog() == DialogResult.OK)
		{
			SaveFileTextBox.Text = CsvSaveFileDialog.FileName;
		}
	}

	private void SaveFileUseCurrentFileNameButton_Click(object sender, EventArgs e)
	{
		SaveFileTextBox.Text = Settings.Default.ApplicationPath + Settings.Default.AutoSaveDefaultFileName;
	}

	private void DoConfirmationsCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		GoogleChatWebhookURLTextBox.Enabled = DoConfirmationsCheckBox.Checked;
	}

	/// <summary>
	/// The dialog is given every prefix of both lists and refuses a name that ends with one of them.
	/// </summary>
	private void AddPrefix(ListBox listBox)
	{
		NamePromptForm namePrompt = new NamePromptForm(GetPrefixes(SkipStartupListActivationColorListBox).Concat(GetPrefixes(SkipListBoxInitialActivationColorListBox)).ToArray());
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

	private void SkipStartupListActivationColorAddButton_Click(object sender, EventArgs e)
	{
		AddPrefix(SkipStartupListActivationColorListBox);
	}

	private void SkipListBoxInitialActivationColorAddButton_Click(object sender, EventArgs e)
	{
		AddPrefix(SkipListBoxInitialActivationColorListBox);
	}

	private void SkipStartupListActivationColorRemoveButton_Click(object sender, EventArgs e)
	{
		RemovePrefix(SkipStartupListActivationColorListBox);
	}

	private void SkipListBoxInitialActivationColorRemoveButton_Click(object sender, EventArgs e)
	{
		RemovePrefix(SkipListBoxInitialActivationColorListBox);
	}

	private void BackupExportButton_Click(object sender, EventArgs e)
	{
		if (MessageBox.Show("确实要删除所有收入前缀？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			SkipStartupListActivationColorListBox.Items.Clear();
		}
	}

	private void BackupImportButton_Click(object sender, EventArgs e)
	{
		if (MessageBox.Show("确实要删除所有支出前缀？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			SkipListBoxInitialActivationColorListBox.Items.Clear();
		}
	}

	private void ExportDataButton_Click(object sender, EventArgs e)
	{
		if (JsonSaveFileDialog.ShowDialog() == DialogResult.OK)
		{
			SharedState.WritePrefixes(JsonSaveFileDialog.FileName, GetPrefixes(SkipStartupListActivationColorListBox), GetPrefixes(SkipListBoxInitialActivationColorListBox), true);
		}
	}

	private void ImportDataButton_Click(object sender, EventArgs e)
	{
		if (JsonOpenFileDialog.ShowDialog() == DialogResult.OK)
		{
			string[] inputPrefixes;
			string[] outputPrefixes;
			SharedState.ReadPrefixes(JsonOpenFileDialog.FileName, out inputPrefixes, out outputPrefixes, true);
			SetPrefixes(SkipStartupListActivationColorListBox, inputPrefixes);
			SetPrefixes(SkipListBoxInitialActivationColorListBox, outputPrefixes);
		}
	}

	private void InitializeComponent()
	{
		TabControl = new TabControl();
		ViewTabPage = new TabPage();
		Color1Button = new Button();
		Color2Button = new Button();
		Color1SetFromButton = new Button();
		Color2ReferenceButton = new Button();
		ShowWindowInTaskbarCheckBox = new CheckBox();
		ShowIconInSystemTrayCheckBox = new CheckBox();
		OpacityButton = new Button();
		AuthorLinkLabel = new LinkLabel();
		SaveAndSendTabPage = new TabPage();
		DoWindowsStartupExecutionCheckBox = new CheckBox();
		SaveFileLabel = new Label();
		SaveFileTextBox = new TextBox();
		SaveFileReferenceButton = new Button();
		SaveFileUseCurrentFileNameButton = new Button();
		DataRemovalCheckBox = new CheckBox();
		DeleteDataAtOnceRadioButton = new RadioButton();
		DeleteDataAfterSpecifiedPeriodRadioButton = new RadioButton();
		DoConfirmationsCheckBox = new CheckBox();
		WebHookLabel = new Label();
		GoogleChatWebhookURLTextBox = new TextBox();
		ThirdTabPage = new TabPage();
		SkipStartupListActivationColorLabel = new Label();
		SkipStartupListActivationColorListBox = new ListBox();
		SkipStartupListActivationColorAddButton = new Button();
		SkipStartupListActivationColorRemoveButton = new Button();
		BackupExportButton = new Button();
		SkipListBoxInitialActivationColorLabel = new Label();
		SkipListBoxInitialActivationColorListBox = new ListBox();
		SkipListBoxInitialActivationColorAddButton = new Button();
		SkipListBoxInitialActivationColorRemoveButton = new Button();
		BackupImportButton = new Button();
		ExportDataButton = new Button();
		ImportDataButton = new Button();
		Color2Label = new Label();
		Color2TextBox = new TextBox();
		SaveButton = new Button();
		OKButton = new Button();
		BackgroundColorDialog = new ColorDialog();
		JsonSaveFileDialog = new SaveFileDialog();
		JsonOpenFileDialog = new OpenFileDialog();
		CsvSaveFileDialog = new SaveFileDialog();
		TabControl.SuspendLayout();
		ViewTabPage.SuspendLayout();
		SaveAndSendTabPage.SuspendLayout();
		ThirdTabPage.SuspendLayout();
		SuspendLayout();
		TabControl.Controls.Add(ViewTabPage);
		TabControl.Controls.Add(SaveAndSendTabPage);
		TabControl.Controls.Add(ThirdTabPage);
		TabControl.Location = new Point(12, 12);
		TabControl.Name = "TabControl";
		TabControl.SelectedIndex = 0;
		TabControl.Size = new Size(406, 282);
		TabControl.TabIndex = 0;
		ViewTabPage.Controls.Add(Color1Button);
		ViewTabPage.Controls.Add(Color2Button);
		ViewTabPage.Controls.Add(Color1SetFromButton);
		ViewTabPage.Controls.Add(Color2ReferenceButton);
		ViewTabPage.Controls.Add(ShowWindowInTaskbarCheckBox);
		ViewTabPage.Controls.Add(ShowIconInSystemTrayCheckBox);
		ViewTabPage.Controls.Add(OpacityButton);
		ViewTabPage.Controls.Add(AuthorLinkLabel);
		ViewTabPage.Location = new Point(4, 22);
		ViewTabPage.Name = "ViewTabPage";
		ViewTabPage.Padding = new Padding(3);
		ViewTabPage.Size = new Size(398, 256);
		ViewTabPage.TabIndex = 0;
		ViewTabPage.Text = "显示";
		ViewTabPage.UseVisualStyleBackColor = true;
		Color1Button.FlatStyle = FlatStyle.Flat;
		Color1Button.ForeColor = Color.White;
		Color1Button.Location = new Point(6, 6);
		Color1Button.Name = "Color1Button";
		Color1Button.Size = new Size(170, 23);
		Color1Button.TabIndex = 0;
		Color1Button.Text = "修改标记收入的颜色";
		Color1Button.UseVisualStyleBackColor = true;
		Color1Button.Click += ColorButton_Click;
		Color2Button.FlatStyle = FlatStyle.Flat;
		Color2Button.ForeColor = Color.White;
		Color2Button.Location = new Point(6, 35);
		Color2Button.Name = "Color2Button";
		Color2Button.Size = new Size(170, 23);
		Color2Button.TabIndex = 1;
		Color2Button.Text = "修改标记支出的颜色";
		Color2Button.UseVisualStyleBackColor = true;
		Color2Button.Click += ColorButton_Click;
		Color1SetFromButton.FlatStyle = FlatStyle.Flat;
		Color1SetFromButton.ForeColor = Color.White;
		Color1SetFromButton.Location = new Point(6, 64);
		Color1SetFromButton.Name = "Color1SetFromButton";
		Color1SetFromButton.Size = new Size(170, 23);
		Color1SetFromButton.TabIndex = 2;
		Color1SetFromButton.Text = "修改标记时间的颜色";
		Color1SetFromButton.UseVisualStyleBackColor = true;
		Color1SetFromButton.Click += ColorButton_Click;
		Color2ReferenceButton.FlatStyle = FlatStyle.Flat;
		Color2ReferenceButton.ForeColor = Color.Gray;
		Color2ReferenceButton.Location = new Point(6, 93);
		Color2ReferenceButton.Name = "Color2ReferenceButton";
		Color2ReferenceButton.Size = new Size(170, 23);
		Color2ReferenceButton.TabIndex = 3;
		Color2ReferenceButton.Text = "修改编辑窗的背景颜色";
		Color2ReferenceButton.UseVisualStyleBackColor = true;
		Color2ReferenceButton.Click += ColorButton_Click;
		ShowWindowInTaskbarCheckBox.AutoSize = true;
		ShowWindowInTaskbarCheckBox.Location = new Point(6, 128);
		ShowWindowInTaskbarCheckBox.Name = "ShowWindowInTaskbarCheckBox";
		ShowWindowInTaskbarCheckBox.Size = new Size(96, 16);
		ShowWindowInTaskbarCheckBox.TabIndex = 4;
		ShowWindowInTaskbarCheckBox.Text = "文本自动换行";
		ShowWindowInTaskbarCheckBox.UseVisualStyleBackColor = true;
		ShowIconInSystemTrayCheckBox.AutoSize = true;
		ShowIconInSystemTrayCheckBox.Location = new Point(6, 150);
		ShowIconInSystemTrayCheckBox.Name = "ShowIconInSystemTrayCheckBox";
		ShowIconInSystemTrayCheckBox.Size = new Size(144, 16);
		ShowIconInSystemTrayCheckBox.TabIndex = 5;
		ShowIconInSystemTrayCheckBox.Text = "启动时显示查找工具条";
		ShowIconInSystemTrayCheckBox.UseVisualStyleBackColor = true;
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
		SaveAndSendTabPage.Controls.Add(DoWindowsStartupExecutionCheckBox);
		SaveAndSendTabPage.Controls.Add(SaveFileLabel);
		SaveAndSendTabPage.Controls.Add(SaveFileTextBox);
		SaveAndSendTabPage.Controls.Add(SaveFileReferenceButton);
		SaveAndSendTabPage.Controls.Add(SaveFileUseCurrentFileNameButton);
		SaveAndSendTabPage.Controls.Add(DataRemovalCheckBox);
		SaveAndSendTabPage.Controls.Add(DeleteDataAtOnceRadioButton);
		SaveAndSendTabPage.Controls.Add(DeleteDataAfterSpecifiedPeriodRadioButton);
		SaveAndSendTabPage.Controls.Add(DoConfirmationsCheckBox);
		SaveAndSendTabPage.Controls.Add(WebHookLabel);
		SaveAndSendTabPage.Controls.Add(GoogleChatWebhookURLTextBox);
		SaveAndSendTabPage.Location = new Point(4, 22);
		SaveAndSendTabPage.Name = "SaveAndSendTabPage";
		SaveAndSendTabPage.Padding = new Padding(3);
		SaveAndSendTabPage.Size = new Size(398, 256);
		SaveAndSendTabPage.TabIndex = 1;
		SaveAndSendTabPage.Text = "保存";
		SaveAndSendTabPage.UseVisualStyleBackColor = true;
		DoWindowsStartupExecutionCheckBox.AutoSize = true;
		DoWindowsStartupExecutionCheckBox.Location = new Point(6, 8);
		DoWindowsStartupExecutionCheckBox.Name = "DoWindowsStartupExecutionCheckBox";
		DoWindowsStartupExecutionCheckBox.Size = new Size(132, 16);
		DoWindowsStartupExecutionCheckBox.TabIndex = 0;
		DoWindowsStartupExecutionCheckBox.Text = "退出时保存记录文件";
		DoWindowsStartupExecutionCheckBox.UseVisualStyleBackColor = true;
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
		SaveFileReferenceButton.Location = new Point(234, 79);
		SaveFileReferenceButton.Name = "SaveFileReferenceButton";
		SaveFileReferenceButton.Size = new Size(75, 23);
		SaveFileReferenceButton.TabIndex = 3;
		SaveFileReferenceButton.Text = "浏览...";
		SaveFileReferenceButton.UseVisualStyleBackColor = true;
		SaveFileReferenceButton.Click += SaveFileReferenceButton_Click;
		SaveFileUseCurrentFileNameButton.Location = new Point(315, 79);
		SaveFileUseCurrentFileNameButton.Name = "SaveFileUseCurrentFileNameButton";
		SaveFileUseCurrentFileNameButton.Size = new Size(75, 23);
		SaveFileUseCurrentFileNameButton.TabIndex = 4;
		SaveFileUseCurrentFileNameButton.Text = "默认";
		SaveFileUseCurrentFileNameButton.UseVisualStyleBackColor = true;
		SaveFileUseCurrentFileNameButton.Click += SaveFileUseCurrentFileNameButton_Click;
		DataRemovalCheckBox.AutoSize = true;
		DataRemovalCheckBox.Location = new Point(6, 115);
		DataRemovalCheckBox.Name = "DataRemovalCheckBox";
		DataRemovalCheckBox.Size = new Size(132, 16);
		DataRemovalCheckBox.TabIndex = 5;
		DataRemovalCheckBox.Text = "启动时提示归档记录";
		DataRemovalCheckBox.UseVisualStyleBackColor = true;
		DeleteDataAtOnceRadioButton.AutoSize = true;
		DeleteDataAtOnceRadioButton.Location = new Point(24, 137);
		DeleteDataAtOnceRadioButton.Name = "DeleteDataAtOnceRadioButton";
		DeleteDataAtOnceRadioButton.Size = new Size(107, 16);
		DeleteDataAtOnceRadioButton.TabIndex = 6;
		DeleteDataAtOnceRadioButton.Text = "每月（1日）";
		DeleteDataAtOnceRadioButton.UseVisualStyleBackColor = true;
		DeleteDataAfterSpecifiedPeriodRadioButton.AutoSize = true;
		DeleteDataAfterSpecifiedPeriodRadioButton.Location = new Point(24, 159);
		DeleteDataAfterSpecifiedPeriodRadioButton.Name = "DeleteDataAfterSpecifiedPeriodRadioButton";
		DeleteDataAfterSpecifiedPeriodRadioButton.Size = new Size(107, 16);
		DeleteDataAfterSpecifiedPeriodRadioButton.TabIndex = 7;
		DeleteDataAfterSpecifiedPeriodRadioButton.Text = "每周（星期一）";
		DeleteDataAfterSpecifiedPeriodRadioButton.UseVisualStyleBackColor = true;
		DoConfirmationsCheckBox.AutoSize = true;
		DoConfirmationsCheckBox.Location = new Point(6, 190);
		DoConfirmationsCheckBox.Name = "DoConfirmationsCheckBox";
		DoConfirmationsCheckBox.Size = new Size(132, 16);
		DoConfirmationsCheckBox.TabIndex = 8;
		DoConfirmationsCheckBox.Text = "启动时进行口令验证";
		DoConfirmationsCheckBox.UseVisualStyleBackColor = true;
		DoConfirmationsCheckBox.CheckedChanged += DoConfirmationsCheckBox_CheckedChanged;
		WebHookLabel.AutoSize = true;
		WebHookLabel.Location = new Point(21, 215);
		WebHookLabel.Name = "WebHookLabel";
		WebHookLabel.Size = new Size(29, 12);
		WebHookLabel.TabIndex = 9;
		WebHookLabel.Text = "口令";
		GoogleChatWebhookURLTextBox.Enabled = false;
		GoogleChatWebhookURLTextBox.Location = new Point(56, 212);
		GoogleChatWebhookURLTextBox.Name = "GoogleChatWebhookURLTextBox";
		GoogleChatWebhookURLTextBox.PasswordChar = '*';
		GoogleChatWebhookURLTextBox.Size = new Size(117, 21);
		GoogleChatWebhookURLTextBox.TabIndex = 10;
		ThirdTabPage.Controls.Add(SkipStartupListActivationColorLabel);
		ThirdTabPage.Controls.Add(SkipStartupListActivationColorListBox);
		ThirdTabPage.Controls.Add(SkipStartupListActivationColorAddButton);
		ThirdTabPage.Controls.Add(SkipStartupListActivationColorRemoveButton);
		ThirdTabPage.Controls.Add(BackupExportButton);
		ThirdTabPage.Controls.Add(SkipListBoxInitialActivationColorLabel);
		ThirdTabPage.Controls.Add(SkipListBoxInitialActivationColorListBox);
		ThirdTabPage.Controls.Add(SkipListBoxInitialActivationColorAddButton);
		ThirdTabPage.Controls.Add(SkipListBoxInitialActivationColorRemoveButton);
		ThirdTabPage.Controls.Add(BackupImportButton);
		ThirdTabPage.Controls.Add(ExportDataButton);
		ThirdTabPage.Controls.Add(ImportDataButton);
		ThirdTabPage.Controls.Add(Color2Label);
		ThirdTabPage.Controls.Add(Color2TextBox);
		ThirdTabPage.Location = new Point(4, 22);
		ThirdTabPage.Name = "ThirdTabPage";
		ThirdTabPage.Padding = new Padding(3);
		ThirdTabPage.Size = new Size(398, 256);
		ThirdTabPage.TabIndex = 2;
		ThirdTabPage.Text = "前缀";
		ThirdTabPage.UseVisualStyleBackColor = true;
		SkipStartupListActivationColorLabel.AutoSize = true;
		SkipStartupListActivationColorLabel.Location = new Point(6, 8);
		SkipStartupListActivationColorLabel.Name = "SkipStartupListActivationColorLabel";
		SkipStartupListActivationColorLabel.Size = new Size(53, 12);
		SkipStartupListActivationColorLabel.TabIndex = 0;
		SkipStartupListActivationColorLabel.Text = "收入前缀";
		SkipStartupListActivationColorListBox.ItemHeight = 12;
		SkipStartupListActivationColorListBox.Location = new Point(6, 26);
		SkipStartupListActivationColorListBox.Name = "SkipStartupListActivationColorListBox";
		SkipStartupListActivationColorListBox.Size = new Size(120, 160);
		SkipStartupListActivationColorListBox.TabIndex = 1;
		SkipStartupListActivationColorAddButton.Location = new Point(132, 26);
		SkipStartupListActivationColorAddButton.Name = "SkipStartupListActivationColorAddButton";
		SkipStartupListActivationColorAddButton.Size = new Size(56, 23);
		SkipStartupListActivationColorAddButton.TabIndex = 2;
		SkipStartupListActivationColorAddButton.Text = "添加";
		SkipStartupListActivationColorAddButton.UseVisualStyleBackColor = true;
		SkipStartupListActivationColorAddButton.Click += SkipStartupListActivationColorAddButton_Click;
		SkipStartupListActivationColorRemoveButton.Location = new Point(132, 55);
		SkipStartupListActivationColorRemoveButton.Name = "SkipStartupListActivationColorRemoveButton";
		SkipStartupListActivationColorRemoveButton.Size = new Size(56, 23);
		SkipStartupListActivationColorRemoveButton.TabIndex = 3;
		SkipStartupListActivationColorRemoveButton.Text = "删除";
		SkipStartupListActivationColorRemoveButton.UseVisualStyleBackColor = true;
		SkipStartupListActivationColorRemoveButton.Click += SkipStartupListActivationColorRemoveButton_Click;
		BackupExportButton.Location = new Point(132, 84);
		BackupExportButton.Name = "BackupExportButton";
		BackupExportButton.Size = new Size(56, 23);
		BackupExportButton.TabIndex = 4;
		BackupExportButton.Text = "清空";
		BackupExportButton.UseVisualStyleBackColor = true;
		BackupExportButton.Click += BackupExportButton_Click;
		SkipListBoxInitialActivationColorLabel.AutoSize = true;
		SkipListBoxInitialActivationColorLabel.Location = new Point(204, 8);
		SkipListBoxInitialActivationColorLabel.Name = "SkipListBoxInitialActivationColorLabel";
		SkipListBoxInitialActivationColorLabel.Size = new Size(53, 12);
		SkipListBoxInitialActivationColorLabel.TabIndex = 5;
		SkipListBoxInitialActivationColorLabel.Text = "支出前缀";
		SkipListBoxInitialActivationColorListBox.ItemHeight = 12;
		SkipListBoxInitialActivationColorListBox.Location = new Point(204, 26);
		SkipListBoxInitialActivationColorListBox.Name = "SkipListBoxInitialActivationColorListBox";
		SkipListBoxInitialActivationColorListBox.Size = new Size(120, 160);
		SkipListBoxInitialActivationColorListBox.TabIndex = 6;
		SkipListBoxInitialActivationColorAddButton.Location = new Point(330, 26);
		SkipListBoxInitialActivationColorAddButton.Name = "SkipListBoxInitialActivationColorAddButton";
		SkipListBoxInitialActivationColorAddButton.Size = new Size(56, 23);
		SkipListBoxInitialActivationColorAddButton.TabIndex = 7;
		SkipListBoxInitialActivationColorAddButton.Text = "添加";
		SkipListBoxInitialActivationColorAddButton.UseVisualStyleBackColor = true;
		SkipListBoxInitialActivationColorAddButton.Click += SkipListBoxInitialActivationColorAddButton_Click;
		SkipListBoxInitialActivationColorRemoveButton.Location = new Point(330, 55);
		SkipListBoxInitialActivationColorRemoveButton.Name = "SkipListBoxInitialActivationColorRemoveButton";
		SkipListBoxInitialActivationColorRemoveButton.Size = new Size(56, 23);
		SkipListBoxInitialActivationColorRemoveButton.TabIndex = 8;
		SkipListBoxInitialActivationColorRemoveButton.Text = "删除";
		SkipListBoxInitialActivationColorRemoveButton.UseVisualStyleBackColor = true;
		SkipListBoxInitialActivationColorRemoveButton.Click += SkipListBoxInitialActivationColorRemoveButton_Click;
		BackupImportButton.Location = new Point(330, 84);
		BackupImportButton.Name = "BackupImportButton";
		BackupImportButton.Size = new Size(56, 23);
		BackupImportButton.TabIndex = 9;
		BackupImportButton.Text = "清空";
		BackupImportButton.UseVisualStyleBackColor = true;
		BackupImportButton.Click += BackupImportButton_Click;
		ExportDataButton.Location = new Point(6, 194);
		ExportDataButton.Name = "ExportDataButton";
		ExportDataButton.Size = new Size(75, 23);
		ExportDataButton.TabIndex = 10;
		ExportDataButton.Text = "导出";
		ExportDataButton.UseVisualStyleBackColor = true;
		ExportDataButton.Click += ExportDataButton_Click;
		ImportDataButton.Location = new Point(87, 194);
		ImportDataButton.Name = "ImportDataButton";
		ImportDataButton.Size = new Size(75, 23);
		ImportDataButton.TabIndex = 11;
		ImportDataButton.Text = "导入";
		ImportDataButton.UseVisualStyleBackColor = true;
		ImportDataButton.Click += ImportDataButton_Click;
		Color2Label.AutoSize = true;
		Color2Label.Location = new Point(6, 230);
		Color2Label.Name = "Color2Label";
		Color2Label.Size = new Size(89, 12);
		Color2Label.TabIndex = 12;
		Color2Label.Text = "分段统计分隔符";
		Color2TextBox.Location = new Point(101, 227);
		Color2TextBox.Name = "Color2TextBox";
		Color2TextBox.Size = new Size(289, 21);
		Color2TextBox.TabIndex = 13;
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
		JsonSaveFileDialog.Filter = "前缀文件 (*.txt)|*.txt|所有文件 (*.*)|*.*";
		JsonOpenFileDialog.Filter = "前缀文件 (*.txt)|*.txt|所有文件 (*.*)|*.*";
		CsvSaveFileDialog.Filter = "文本文件 (*.txt)|*.txt|RTF 文件 (*.rtf)|*.rtf";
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
		SaveAndSendTabPage.ResumeLayout(false);
		SaveAndSendTabPage.PerformLayout();
		ThirdTabPage.ResumeLayout(false);
		ThirdTabPage.PerformLayout();
		ResumeLayout(false);
	}
}
