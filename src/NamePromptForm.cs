/*
 * Asks for a name and accepts it only if it is not blank and does not end with any entry of the
 * list given to the constructor. Callers show the dialog, then read WasConfirmed and
 * GetEnteredName. Only a passing Save sets confirmed to true, so Cancel, Escape or closing the
 * window leave it false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class NamePromptForm : Form
{
	private readonly string[] oldVersionNames;

	private bool confirmed;

	private IContainer components;

	private Label ChangeInformationLabel;

	private TextBox RuleTextBox;

	private Button SaveButton;

	private Button CancelButton;

	public NamePromptForm(string[] myOldVersioNameList)
	{
		InitializeComponent();
		oldVersionNames = myOldVersioNameList;
	}

	public bool WasConfirmed()
	{
		return confirmed;
	}

	public string GetEnteredName()
	{
		return RuleTextBox.Text;
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		confirmed = false;
		Close();
	}

	private void SaveButton_Click(object sender, EventArgs e)
	{
		if (RuleTextBox.Text.Trim() == string.Empty)
		{
			MessageBox.Show(ResourceStrings.Lookup(328536227), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			RuleTextBox.SelectAll();
			RuleTextBox.Focus();
			return;
		}
		string[] names = oldVersionNames;
		foreach (string text in names)
		{
			// This is a case-sensitive suffix test: with "_old" in the list, "memo_old" is refused
			// and the text is reselected for editing.
			if (RuleTextBox.Text.EndsWith(text))
			{
				MessageBox.Show(ResourceStrings.Lookup(328536192) + text + ResourceStrings.Lookup(328536289), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				RuleTextBox.SelectAll();
				RuleTextBox.Focus();
				return;
			}
		}
		confirmed = true;
		Close();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(NamePromptForm));
		ChangeInformationLabel = new Label();
		RuleTextBox = new TextBox();
		SaveButton = new Button();
		CancelButton = new Button();
		SuspendLayout();
		ChangeInformationLabel.AutoSize = true;
		ChangeInformationLabel.Location = new Point(10, 11);
		ChangeInformationLabel.Name = ResourceStrings.Lookup(328536282);
		ChangeInformationLabel.Size = new Size(137, 12);
		ChangeInformationLabel.TabIndex = 0;
		ChangeInformationLabel.Text = ResourceStrings.Lookup(328536279);
		RuleTextBox.Location = new Point(153, 7);
		RuleTextBox.Name = ResourceStrings.Lookup(328536112);
		RuleTextBox.Size = new Size(100, 21);
		RuleTextBox.TabIndex = 1;
		SaveButton.Location = new Point(97, 34);
		SaveButton.Name = ResourceStrings.Lookup(328533047);
		SaveButton.Size = new Size(75, 23);
		SaveButton.TabIndex = 2;
		SaveButton.Text = ResourceStrings.Lookup(328532996);
		SaveButton.UseVisualStyleBackColor = true;
		SaveButton.Click += SaveButton_Click;
		CancelButton.DialogResult = DialogResult.Cancel;
		CancelButton.Location = new Point(178, 34);
		CancelButton.Name = ResourceStrings.Lookup(328533099);
		CancelButton.Size = new Size(75, 23);
		CancelButton.TabIndex = 3;
		CancelButton.Text = ResourceStrings.Lookup(328533118);
		CancelButton.UseVisualStyleBackColor = true;
		CancelButton.Click += CancelButton_Click;
		AcceptButton = SaveButton;
		AutoScaleDimensions = new SizeF(6f, 12f);
		AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = CancelButton;
		ClientSize = new Size(262, 64);
		Controls.Add(CancelButton);
		Controls.Add(SaveButton);
		Controls.Add(RuleTextBox);
		Controls.Add(ChangeInformationLabel);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		Icon = (Icon)resources.GetObject(ResourceStrings.Lookup(328532508));
		Name = ResourceStrings.Lookup(328536068);
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = ResourceStrings.Lookup(328536174);
		ResumeLayout(false);
		PerformLayout();
	}
}
