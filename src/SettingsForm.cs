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

	private CheckBox ShowWindowInTaskbarCheckBox;

	private CheckBox DoWindowsStartupExecutionCheckBox;

	private Label SaveFileLabel;

	private TextBox SaveFileTextBox;

	private Button SaveFileReferenceButton;

	private Button SaveFileUseCurrentFileNameButton;

	private ColorDialog BackgroundColorDialog;

	private Button Color1Button;

	private Button Color2Button;

	private Label Color2Label;

	private TextBox Color2TextBox;

	private Button Color2ReferenceButton;

	private Label SkipStartupListActivationColorLabel;

	private ListBox SkipStartupListActivationColorListBox;

	private Label SkipListBoxInitialActivationColorLabel;

	private ListBox SkipListBoxInitialActivationColorListBox;

	private Button SkipListBoxInitialActivationColorRemoveButton;

	private Button SkipListBoxInitialActivationColorAddButton;

	private Button SkipStartupListActivationColorRemoveButton;

	private Button SkipStartupListActivationColorAddButton;

	private Button Color1SetFromButton;

	private SaveFileDialog JsonSaveFileDialog;

	private OpenFileDialog JsonOpenFileDialog;

	private Button OpacityButton;

	private Button ExportDataButton;

	private Button ImportDataButton;

	private CheckBox DoConfirmationsCheckBox;

	private Button OKButton;

	private LinkLabel AuthorLinkLabel;

	private Label WebHookLabel;

	private TextBox GoogleChatWebhookURLTextBox;

	private RadioButton DeleteDataAtOnceRadioButton;

	private RadioButton DeleteDataAfterSpecifiedPeriodRadioButton;

	private CheckBox DataRemovalCheckBox;

	private Button SaveButton;

	private SaveFileDialog CsvSaveFileDialog;

	private CheckBox ShowIconInSystemTrayCheckBox;

	private TabControl TabControl;

	private TabPage ViewTabPage;

	private TabPage SaveAndSendTabPage;

	private TabPage ThirdTabPage;

	private Button BackupExportButton;

	private Button BackupImportButton;

	private bool IsLightTextColor;

	/// <summary>
	/// Inside this class the name Opacity refers to this field, which hides the inherited
	/// Form.Opacity property, so reaching the window's own opacity needs base.Opacity.
	/// </summary>
	private OpacityForm Opacity;

	public SettingsForm(double opacity)
	{
		InitializeComponent();
		Opacity = new OpacityForm(opacity);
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
