/*
 * The designer half of OpacityForm: a label, the slider (percent, from 20 so the window stays
 * visible, to 100) and Save/Cancel. Only Save marks the choice as saved; WasSaved() tells the caller
 * and GetOpacity() gives the chosen opacity.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class OpacityForm
{
	public bool WasSaved()
	{
		return saved;
	}

	public double GetOpacity()
	{
		return Slider.Value / 100.0;
	}

	private void SaveButton_Click(object sender, EventArgs e)
	{
		saved = true;
		Close();
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void InitializeComponent()
	{
		Label = new Label();
		Slider = new TrackBar();
		SaveButton = new Button();
		CancelButton = new Button();
		((System.ComponentModel.ISupportInitialize)Slider).BeginInit();
		SuspendLayout();
		Label.AutoSize = true;
		Label.Location = new Point(10, 11);
		Label.Name = "Label";
		Label.Size = new Size(197, 12);
		Label.TabIndex = 0;
		Label.Text = "拖动滑块调整编辑窗的不透明度：";
		Slider.LargeChange = 10;
		Slider.Location = new Point(6, 30);
		Slider.Maximum = 100;
		Slider.Minimum = 20;
		Slider.Name = "Slider";
		Slider.Size = new Size(250, 45);
		Slider.SmallChange = 5;
		Slider.TabIndex = 1;
		Slider.TickFrequency = 10;
		Slider.Value = 100;
		SaveButton.Location = new Point(100, 81);
		SaveButton.Name = "SaveButton";
		SaveButton.Size = new Size(75, 23);
		SaveButton.TabIndex = 2;
		SaveButton.Text = "确定(&D)";
		SaveButton.UseVisualStyleBackColor = true;
		SaveButton.Click += SaveButton_Click;
		CancelButton.DialogResult = DialogResult.Cancel;
		CancelButton.Location = new Point(181, 81);
		CancelButton.Name = "CancelButton";
		CancelButton.Size = new Size(75, 23);
		CancelButton.TabIndex = 3;
		CancelButton.Text = "取消(&C)";
		CancelButton.UseVisualStyleBackColor = true;
		CancelButton.Click += CancelButton_Click;
		AcceptButton = SaveButton;
		AutoScaleDimensions = new SizeF(6f, 12f);
		AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = CancelButton;
		ClientSize = new Size(264, 112);
		Controls.Add(CancelButton);
		Controls.Add(SaveButton);
		Controls.Add(Slider);
		Controls.Add(Label);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		Name = "OpacityForm";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "不透明度";
		((System.ComponentModel.ISupportInitialize)Slider).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
