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
	private readonly string[] existingNames;

	private bool confirmed;

	private IContainer components;

	private Label NameLabel;

	private TextBox NameTextBox;

	private Button SaveButton;

	private Button CancelButton;

	public NamePromptForm(string[] names)
	{
		InitializeComponent();
		existingNames = names;
	}

	public bool WasConfirmed()
	{
		return confirmed;
	}

	public string GetEnteredName()
	{
		return NameTextBox.Text;
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		confirmed = false;
		Close();
	}

	private void SaveButton_Click(object sender, EventArgs e)
	{
		if (NameTextBox.Text.Trim() == string.Empty)
		{
			MessageBox.Show(ResourceStrings.Lookup(328536227), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			NameTextBox.SelectAll();
			NameTextBox.Focus();
			return;
		}
		foreach (string name in existingNames)
		{
			// This is a case-sensitive suffix test: with "_old" in the list, "memo_old" is refused
			// and the text is reselected for editing.
			if (NameTextBox.Text.EndsWith(name))
			{
				MessageBox.Show(ResourceStrings.Lookup(328536192) + name + ResourceStrings.Lookup(328536289), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				NameTextBox.SelectAll();
				NameTextBox.Focus();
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
		NameLabel = new Label();
		NameTextBox = new TextBox();
		SaveButton = new Button();
		CancelButton = new Button();
		SuspendLayout();
		NameLabel.AutoSize = true;
		NameLabel.Location = new Point(10, 11);
		NameLabel.Name = ResourceStrings.Lookup(328536282);
		NameLabel.Size = new Size(137, 12);
		NameLabel.TabIndex = 0;
		NameLabel.Text = ResourceStrings.Lookup(328536279);
		NameTextBox.Location = new Point(153, 7);
		NameTextBox.Name = ResourceStrings.Lookup(328536112);
		NameTextBox.Size = new Size(100, 21);
		NameTextBox.TabIndex = 1;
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
		Controls.Add(NameTextBox);
		Controls.Add(NameLabel);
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
