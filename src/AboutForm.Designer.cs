/*
 * The designer half of AboutForm: the program image beside the labels and description in one
 * table, an OK button that closes the box (Enter and Escape too), and the getters that read the
 * assembly's attributes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

internal sealed partial class AboutForm
{
	private void OKButton_Click(object sender, EventArgs e)
	{
		Close();
	}

	private static T GetAssemblyAttribute<T>() where T : Attribute
	{
		return (T)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(T));
	}

	private static string GetAssemblyTitle()
	{
		AssemblyTitleAttribute attribute = GetAssemblyAttribute<AssemblyTitleAttribute>();
		if (attribute != null && attribute.Title != string.Empty)
		{
			return attribute.Title;
		}
		return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().Location);
	}

	private static string GetAssemblyProduct()
	{
		return GetAssemblyAttribute<AssemblyProductAttribute>()?.Product ?? string.Empty;
	}

	private static string GetAssemblyVersion()
	{
		return Assembly.GetExecutingAssembly().GetName().Version.ToString();
	}

	private static string GetAssemblyCopyright()
	{
		return GetAssemblyAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? string.Empty;
	}

	private static string GetInformationText()
	{
		return GetAssemblyAttribute<AssemblyCompanyAttribute>()?.Company ?? string.Empty;
	}

	private static string GetDescriptionText()
	{
		return GetAssemblyAttribute<AssemblyDescriptionAttribute>()?.Description ?? string.Empty;
	}

	private void InitializeComponent()
	{
		TableLayoutPanel1 = new TableLayoutPanel();
		ProgramInformationPictureBox = new PictureBox();
		ProditNameLabel = new Label();
		VersionLabel = new Label();
		CopyrightLabel = new Label();
		InformationLabel = new Label();
		CloseTextBox = new TextBox();
		OKButton = new Button();
		TableLayoutPanel1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)ProgramInformationPictureBox).BeginInit();
		SuspendLayout();
		TableLayoutPanel1.ColumnCount = 2;
		TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33f));
		TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 67f));
		TableLayoutPanel1.Controls.Add(ProgramInformationPictureBox, 0, 0);
		TableLayoutPanel1.Controls.Add(ProditNameLabel, 1, 0);
		TableLayoutPanel1.Controls.Add(VersionLabel, 1, 1);
		TableLayoutPanel1.Controls.Add(CopyrightLabel, 1, 2);
		TableLayoutPanel1.Controls.Add(InformationLabel, 1, 3);
		TableLayoutPanel1.Controls.Add(CloseTextBox, 1, 4);
		TableLayoutPanel1.Controls.Add(OKButton, 1, 5);
		TableLayoutPanel1.Dock = DockStyle.Fill;
		TableLayoutPanel1.Location = new Point(9, 8);
		TableLayoutPanel1.Name = "TableLayoutPanel1";
		TableLayoutPanel1.RowCount = 6;
		TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10f));
		TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10f));
		TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10f));
		TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10f));
		TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
		TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10f));
		TableLayoutPanel1.Size = new Size(417, 245);
		TableLayoutPanel1.TabIndex = 0;
		ProgramInformationPictureBox.Dock = DockStyle.Fill;
		ProgramInformationPictureBox.Image = Resources2.dv();
		ProgramInformationPictureBox.Location = new Point(3, 3);
		ProgramInformationPictureBox.Name = "ProgramInformationPictureBox";
		TableLayoutPanel1.SetRowSpan(ProgramInformationPictureBox, 6);
		ProgramInformationPictureBox.Size = new Size(131, 239);
		ProgramInformationPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
		ProgramInformationPictureBox.TabIndex = 12;
		ProgramInformationPictureBox.TabStop = false;
		ProditNameLabel.Dock = DockStyle.Fill;
		ProditNameLabel.Location = new Point(143, 0);
		ProditNameLabel.Margin = new Padding(6, 0, 3, 0);
		ProditNameLabel.MaximumSize = new Size(0, 16);
		ProditNameLabel.Name = "ProditNameLabel";
		ProditNameLabel.Size = new Size(271, 16);
		ProditNameLabel.TabIndex = 19;
		ProditNameLabel.TextAlign = ContentAlignment.MiddleLeft;
		VersionLabel.Dock = DockStyle.Fill;
		VersionLabel.Location = new Point(143, 24);
		VersionLabel.Margin = new Padding(6, 0, 3, 0);
		VersionLabel.MaximumSize = new Size(0, 16);
		VersionLabel.Name = "VersionLabel";
		VersionLabel.Size = new Size(271, 16);
		VersionLabel.TabIndex = 0;
		VersionLabel.TextAlign = ContentAlignment.MiddleLeft;
		CopyrightLabel.Dock = DockStyle.Fill;
		CopyrightLabel.Location = new Point(143, 48);
		CopyrightLabel.Margin = new Padding(6, 0, 3, 0);
		CopyrightLabel.MaximumSize = new Size(0, 16);
		CopyrightLabel.Name = "CopyrightLabel";
		CopyrightLabel.Size = new Size(271, 16);
		CopyrightLabel.TabIndex = 21;
		CopyrightLabel.TextAlign = ContentAlignment.MiddleLeft;
		InformationLabel.Dock = DockStyle.Fill;
		InformationLabel.Location = new Point(143, 72);
		InformationLabel.Margin = new Padding(6, 0, 3, 0);
		InformationLabel.MaximumSize = new Size(0, 16);
		InformationLabel.Name = "InformationLabel";
		InformationLabel.Size = new Size(271, 16);
		InformationLabel.TabIndex = 22;
		InformationLabel.TextAlign = ContentAlignment.MiddleLeft;
		CloseTextBox.Dock = DockStyle.Fill;
		CloseTextBox.Location = new Point(143, 99);
		CloseTextBox.Margin = new Padding(6, 3, 3, 3);
		CloseTextBox.Multiline = true;
		CloseTextBox.Name = "CloseTextBox";
		CloseTextBox.ReadOnly = true;
		CloseTextBox.ScrollBars = ScrollBars.Both;
		CloseTextBox.Size = new Size(271, 116);
		CloseTextBox.TabIndex = 23;
		CloseTextBox.TabStop = false;
		OKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		OKButton.DialogResult = DialogResult.Cancel;
		OKButton.Location = new Point(339, 221);
		OKButton.Name = "OKButton";
		OKButton.Size = new Size(75, 21);
		OKButton.TabIndex = 24;
		OKButton.Text = "确定(&D)";
		OKButton.Click += OKButton_Click;
		AcceptButton = OKButton;
		AutoScaleDimensions = new SizeF(6f, 12f);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = OKButton;
		ClientSize = new Size(435, 261);
		Controls.Add(TableLayoutPanel1);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "AboutForm";
		Padding = new Padding(9, 8, 9, 8);
		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		TableLayoutPanel1.ResumeLayout(false);
		TableLayoutPanel1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)ProgramInformationPictureBox).EndInit();
		ResumeLayout(false);
	}
}
