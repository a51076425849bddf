/*
 * Shows a month calendar in a small dialog, optionally starting on a given date, and reports
 * whether OK was pressed and which date was selected. Enter maps to OK and Escape to Cancel
 * through AcceptButton and CancelButton.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class DatePickerForm : Form
{
	private bool accepted;

	private IContainer components;

	private MonthCalendar monthCalendar;

	private Button okButton;

	private Button cancelButton;

	public DatePickerForm()
	{
		InitializeComponent();
	}

	public DatePickerForm(DateTime selectedDate)
		: this()
	{
		monthCalendar.SelectionStart = selectedDate;
	}

	public string GetSelectedDate()
	{
		// Joins the year, month and day of the selection start with one separator string, each
		// number formatted by its own format string.
		return monthCalendar.SelectionStart.Year.ToString(ResourceStrings.Lookup(328536185)) + ResourceStrings.Lookup(328536180) + monthCalendar.SelectionStart.Month.ToString(ResourceStrings.Lookup(328536140)) + ResourceStrings.Lookup(328536180) + monthCalendar.SelectionStart.Day.ToString(ResourceStrings.Lookup(328536140));
	}

	public bool IsAccepted()
	{
		return accepted;
	}

	private void OKButton_Click(object sender, EventArgs e)
	{
		accepted = true;
		Close();
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		accepted = false;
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
		ComponentResourceManager resources = new ComponentResourceManager(typeof(DatePickerForm));
		monthCalendar = new MonthCalendar();
		okButton = new Button();
		cancelButton = new Button();
		SuspendLayout();
		monthCalendar.Dock = DockStyle.Top;
		monthCalendar.Location = new Point(0, 0);
		monthCalendar.Name = ResourceStrings.Lookup(328536133);
		monthCalendar.TabIndex = 1;
		okButton.Location = new Point(6, 168);
		okButton.Name = ResourceStrings.Lookup(328536483);
		okButton.Size = new Size(75, 23);
		okButton.TabIndex = 2;
		okButton.Text = ResourceStrings.Lookup(328536502);
		okButton.UseVisualStyleBackColor = true;
		okButton.Click += OKButton_Click;
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Location = new Point(95, 168);
		cancelButton.Name = ResourceStrings.Lookup(328533099);
		cancelButton.Size = new Size(75, 23);
		cancelButton.TabIndex = 3;
		cancelButton.Text = ResourceStrings.Lookup(328533118);
		cancelButton.UseVisualStyleBackColor = true;
		cancelButton.Click += CancelButton_Click;
		AcceptButton = okButton;
		AutoScaleDimensions = new SizeF(6f, 12f);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = cancelButton;
		ClientSize = new Size(177, 203);
		Controls.Add(cancelButton);
		Controls.Add(okButton);
		Controls.Add(monthCalendar);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		Icon = (Icon)resources.GetObject(ResourceStrings.Lookup(328532508));
		Name = ResourceStrings.Lookup(328536453);
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = ResourceStrings.Lookup(328536552);
		ResumeLayout(false);
	}
}
