/*
 * Lets the user pick an opacity on a slider whose Value is that opacity in percent.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class OpacityForm : Form
{
	private IContainer components;

	private Label Label;

	private TrackBar Slider;

	private Button SaveButton;

	private Button CancelButton;

	private bool saved;

	public OpacityForm(double initialValue)
	{
		InitializeComponent();
		try
		{
			// An initial value of 0.5 becomes 50. A value outside the slider's range makes
			// TrackBar throw, and the catch falls back to 100.
			Slider.Value = (int)(initialValue * 100.0);
		}
		catch
		{
			Slider.Value = 100;
		}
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
