/*
 * Fills an about box from the assembly getters, putting the title into one format string for the
 * window caption and the version into another for its label.
 */
using System.ComponentModel;
using System.Windows.Forms;

internal sealed partial class AboutForm : Form
{
	private IContainer components;

	private TableLayoutPanel TableLayoutPanel1;

	private Label ProductNameLabel;

	private Label VersionLabel;

	private Label CopyrightLabel;

	private Label CompanyLabel;

	private TextBox DescriptionTextBox;

	private Button OKButton;

	private PictureBox LogoPictureBox;

	public AboutForm()
	{
		// This call creates the controls, so the label assignments that follow must come after it.
		InitializeComponent();
		Text = string.Format(ResourceStrings.Lookup(328534573), GetAssemblyTitle());
		ProductNameLabel.Text = GetAssemblyProduct();
		VersionLabel.Text = string.Format(ResourceStrings.Lookup(328534576), GetAssemblyVersion());
		CopyrightLabel.Text = GetAssemblyCopyright();
		CompanyLabel.Text = GetAssemblyCompany();
		DescriptionTextBox.Text = GetAssemblyDescription();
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
