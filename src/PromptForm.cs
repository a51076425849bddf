/*
 * Dialog with a description, a text box and OK/Cancel buttons. Its constructor clears the static
 * MainForm.saveOnExit before building the controls, so merely creating this dialog changes that
 * shared flag.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class PromptForm : Form
{
	private IContainer components;

	private Label PasswordLabel;

	private Label DescriptionLabel;

	private TextBox PasswordTextBox;

	private Button OKButton;

	private Button CancelButton;

	public PromptForm()
	{
		MainForm.saveOnExit = false;
		InitializeComponent();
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
