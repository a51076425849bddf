/*
 * Holds the settings dialog's controls and its own state: a bool flag and a companion opacity
 * dialog. The constructor builds the controls first. It then creates the OpacityForm seeded with
 * the opacity passed in, so that dialog starts at the caller's value rather than a default.
 * Dispose releases the designer component container only when disposing is true and the container
 * was created, then defers to Form.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public sealed partial class SettingsForm : Form
{
	private IContainer components;

	private CheckBox WordWrapCheckBox;

	private CheckBox AutoSaveCheckBox;

	private Label SaveFileLabel;

	private TextBox SaveFileTextBox;

	private Button SaveFileBrowseButton;

	private Button SaveFileDefaultButton;

	private ColorDialog ColorPickerDialog;

	private Button InputColorButton;

	private Button OutputColorButton;

	private Label SeparatorLabel;

	private TextBox SeparatorTextBox;

	private Button BackColorButton;

	private Label InputPrefixLabel;

	private ListBox InputPrefixListBox;

	private Label OutputPrefixLabel;

	private ListBox OutputPrefixListBox;

	private Button OutputPrefixRemoveButton;

	private Button OutputPrefixAddButton;

	private Button InputPrefixRemoveButton;

	private Button InputPrefixAddButton;

	private Button TimeColorButton;

	private SaveFileDialog PrefixSaveFileDialog;

	private OpenFileDialog PrefixOpenFileDialog;

	private Button OpacityButton;

	private Button PrefixExportButton;

	private Button PrefixImportButton;

	private CheckBox UsePasswordCheckBox;

	private Button OKButton;

	private LinkLabel AuthorLinkLabel;

	private Label PasswordLabel;

	private TextBox PasswordTextBox;

	private RadioButton ArchiveByMonthRadioButton;

	private RadioButton ArchiveByWeekRadioButton;

	private CheckBox AutoArchiveCheckBox;

	private Button SaveButton;

	private SaveFileDialog SaveFileBrowseDialog;

	private CheckBox ShowFindBarCheckBox;

	private TabControl TabControl;

	private TabPage ViewTabPage;

	private TabPage SaveTabPage;

	private TabPage PrefixTabPage;

	private Button InputPrefixClearButton;

	private Button OutputPrefixClearButton;

	private bool IsApplied;

	private OpacityForm OpacityDialog;

	public SettingsForm(double opacity)
	{
		InitializeComponent();
		OpacityDialog = new OpacityForm(opacity);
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
