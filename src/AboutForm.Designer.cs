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

	private static string GetAssemblyCompany()
	{
		return GetAssemblyAttribute<AssemblyCompanyAttribute>()?.Company ?? string.Empty;
	}

	private static string GetAssemblyDescription()
	{
		return GetAssemblyAttribute<AssemblyDescriptionAttribute>()?.Description ?? string.Empty;
	}

	private void InitializeComponent()
	{
		TableLayoutPanel1 = new TableLayoutPanel();
		LogoPictureBox = new PictureBox();
		ProductNameLabel = new Label();
		VersionLabel = new Label();
		CopyrightLabel = new Label();
		CompanyLabel = new Label();
		DescriptionTextBox = new TextBox();
		OKButton = new Button();
		TableLayoutPanel1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)LogoPictureBox).BeginInit();
		SuspendLayout();
		TableLayoutPanel1.ColumnCount = 2;
		TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33f));
		TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 67f));
		TableLayoutPanel1.Controls.Add(LogoPictureBox, 0, 0);
		TableLayoutPanel1.Controls.Add(ProductNameLabel, 1, 0);
		TableLayoutPanel1.Controls.Add(VersionLabel, 1, 1);
		TableLayoutPanel1.Controls.Add(CopyrightLabel, 1, 2);
		TableLayoutPanel1.Controls.Add(CompanyLabel, 1, 3);
		TableLayoutPanel1.Controls.Add(DescriptionTextBox, 1, 4);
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
		LogoPictureBox.Dock = DockStyle.Fill;
		LogoPictureBox.Image = Resources2.dv();
		LogoPictureBox.Location = new Point(3, 3);
		LogoPictureBox.Name = "LogoPictureBox";
		TableLayoutPanel1.SetRowSpan(LogoPictureBox, 6);
		LogoPictureBox.Size = new Size(131, 239);
		LogoPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
		LogoPictureBox.TabIndex = 12;
		LogoPictureBox.TabStop = false;
		ProductNameLabel.Dock = DockStyle.Fill;
		ProductNameLabel.Location = new Point(143, 0);
		ProductNameLabel.Margin = new Padding(6, 0, 3, 0);
		ProductNameLabel.MaximumSize = new Size(0, 16);
		ProductNameLabel.Name = "ProductNameLabel";
		ProductNameLabel.Size = new Size(271, 16);
		ProductNameLabel.TabIndex = 19;
		ProductNameLabel.TextAlign = ContentAlignment.MiddleLeft;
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
		CompanyLabel.Dock = DockStyle.Fill;
		CompanyLabel.Location = new Point(143, 72);
		CompanyLabel.Margin = new Padding(6, 0, 3, 0);
		CompanyLabel.MaximumSize = new Size(0, 16);
		CompanyLabel.Name = "CompanyLabel";
		CompanyLabel.Size = new Size(271, 16);
		CompanyLabel.TabIndex = 22;
		CompanyLabel.TextAlign = ContentAlignment.MiddleLeft;
		DescriptionTextBox.Dock = DockStyle.Fill;
		DescriptionTextBox.Location = new Point(143, 99);
		DescriptionTextBox.Margin = new Padding(6, 3, 3, 3);
		DescriptionTextBox.Multiline = true;
		DescriptionTextBox.Name = "DescriptionTextBox";
		DescriptionTextBox.ReadOnly = true;
		DescriptionTextBox.ScrollBars = ScrollBars.Both;
		DescriptionTextBox.Size = new Size(271, 116);
		DescriptionTextBox.TabIndex = 23;
		DescriptionTextBox.TabStop = false;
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
		((System.ComponentModel.ISupportInitialize)LogoPictureBox).EndInit();
		ResumeLayout(false);
	}
}
