/*
 * The designer half of PromptForm: asks for the start-up password. OK with the password that the
 * settings hold turns MainForm.saveOnExit back on and closes; a wrong one is refused and selected
 * again. Closing the dialog any other way ends the program before a note is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MoneyMEMO.Properties;

public sealed partial class PromptForm
{
	private void OKButton_Click(object sender, EventArgs e)
	{
		if (PasswordTextBox.Text != Settings.Default.Password)
		{
			MessageBox.Show("口令错误，请重新输入。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			PasswordTextBox.SelectAll();
			PasswordTextBox.Focus();
			return;
		}
		MainForm.saveOnExit = true;
		Close();
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// saveOnExit is still false unless OK passed. Environment.Exit ends the process at once, so
	/// MainForm_Load goes no further and MainForm's FormClosed writes neither the auto-save file nor
	/// the settings.
	/// </summary>
	private void PromptForm_FormClosed(object sender, FormClosedEventArgs e)
	{
		if (!MainForm.saveOnExit)
		{
			Environment.Exit(0);
		}
	}

	private void InitializeComponent()
	{
		DescriptionLabel = new Label();
		PasswordLabel = new Label();
		PasswordTextBox = new TextBox();
		OKButton = new Button();
		CancelButton = new Button();
		SuspendLayout();
		DescriptionLabel.AutoSize = true;
		DescriptionLabel.Location = new Point(10, 11);
		DescriptionLabel.Name = "DescriptionLabel";
		DescriptionLabel.Size = new Size(173, 12);
		DescriptionLabel.TabIndex = 0;
		DescriptionLabel.Text = "请输入口令以打开记录：";
		PasswordLabel.AutoSize = true;
		PasswordLabel.Location = new Point(10, 37);
		PasswordLabel.Name = "PasswordLabel";
		PasswordLabel.Size = new Size(29, 12);
		PasswordLabel.TabIndex = 1;
		PasswordLabel.Text = "口令";
		PasswordTextBox.Location = new Point(45, 33);
		PasswordTextBox.Name = "PasswordTextBox";
		PasswordTextBox.PasswordChar = '*';
		PasswordTextBox.Size = new Size(208, 21);
		PasswordTextBox.TabIndex = 2;
		OKButton.Location = new Point(97, 62);
		OKButton.Name = "OKButton";
		OKButton.Size = new Size(75, 23);
		OKButton.TabIndex = 3;
		OKButton.Text = "确定(&D)";
		OKButton.UseVisualStyleBackColor = true;
		OKButton.Click += OKButton_Click;
		CancelButton.DialogResult = DialogResult.Cancel;
		CancelButton.Location = new Point(178, 62);
		CancelButton.Name = "CancelButton";
		CancelButton.Size = new Size(75, 23);
		CancelButton.TabIndex = 4;
		CancelButton.Text = "取消(&C)";
		CancelButton.UseVisualStyleBackColor = true;
		CancelButton.Click += CancelButton_Click;
		AcceptButton = OKButton;
		AutoScaleDimensions = new SizeF(6f, 12f);
		AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = CancelButton;
		ClientSize = new Size(262, 93);
		Controls.Add(CancelButton);
		Controls.Add(OKButton);
		Controls.Add(PasswordTextBox);
		Controls.Add(PasswordLabel);
		Controls.Add(DescriptionLabel);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		Name = "PromptForm";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = "口令验证";
		FormClosed += PromptForm_FormClosed;
		ResumeLayout(false);
		PerformLayout();
	}
}
