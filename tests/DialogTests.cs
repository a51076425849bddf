/*
 * Drives the opacity, password and about dialogs through the real forms, then checks what each one
 * leaves in the main window, the settings and the auto-save file. The password test shows that
 * saveOnExit only becomes true once the right password is entered, and that the note is loaded
 * only after that.
 */
using System.Windows.Forms;
using MoneyMEMO.Properties;
using Xunit;

public class DialogTests
{
	/// <summary>
	/// The slider value is a percentage of opacity, so 60 becomes 0.6 and 30 would become 0.3.
	/// </summary>
	private static void SetSlider(Form opacity, int value)
	{
		Ui.Get<TrackBar>(opacity, "Slider").Value = value;
	}

	[Fact]
	public void OpacitySavedIsAppliedAndStoredCancelledIsNot()
	{
		Ui.Fresh();
		MainForm form = Ui.Start();
		Ui.Answer(() => Ui.Click(form, "opacityMenuItem_Click"), dialog =>
		{
			SetSlider(dialog, 60);
			Ui.Click(dialog, "SaveButton_Click");
		});
		// Saving applies 60 / 100 = 0.6 both to the open window and to the stored setting,
		// compared to two decimal places.
		Assert.Equal(0.6, form.Opacity, 2);
		Assert.Equal(0.6, Settings.Default.Opacity, 2);
		Ui.Answer(() => Ui.Click(form, "opacityMenuItem_Click"), dialog =>
		{
			SetSlider(dialog, 30);
			// Cancelling after moving the slider to 30 must leave both values at the saved 0.6.
			Ui.Click(dialog, "CancelButton_Click");
		});
		Assert.Equal(0.6, form.Opacity, 2);
		Assert.Equal(0.6, Settings.Default.Opacity, 2);
		form.Close();
	}

	[Fact]
	public void RightPasswordLetsTheStartGoOnAndAWrongOneIsRefused()
	{
		string folder = Ui.Fresh();
		System.IO.File.WriteAllText(folder + Settings.Default.AutoSaveDefaultFileName, "+2");
		Settings.Default.UsePassword = true;
		Settings.Default.Password = "secret";
		PromptForm prompt = new PromptForm();
		prompt.Show();
		TextBox password = Ui.Get<TextBox>(prompt, "PasswordTextBox");
		password.Text = "wrong";
		// A wrong password brings up exactly one message, selects the typed text so it can be
		// retyped, keeps the prompt open and leaves saveOnExit false.
		Assert.Single(Ui.Answer(() => Ui.Click(prompt, "OKButton_Click"), Ui.Reply(DialogResult.OK)));
		Assert.Equal("wrong", password.SelectedText);
		Assert.True(prompt.Visible);
		Assert.False(MainForm.saveOnExit);
		password.Text = "secret";
		Ui.Click(prompt, "OKButton_Click");
		Assert.True(MainForm.saveOnExit);
		// With UsePassword set, the start waits on the prompt: until the password is given, the
		// note is still empty and saveOnExit is false.
		MainForm form = Ui.Start(dialog =>
		{
			Assert.False(MainForm.saveOnExit);
			Assert.Equal(string.Empty, Ui.Text((MainForm)Application.OpenForms[0]).Text);
			Ui.Get<TextBox>(dialog, "PasswordTextBox").Text = "secret";
			Ui.Click(dialog, "OKButton_Click");
		});
		Assert.True(MainForm.saveOnExit);
		Assert.Equal("+2", Ui.Text(form).Text);
		form.Close();
		// Because saveOnExit is true, closing writes the note back, with a newline added at the
		// end.
		Assert.Equal("+2\n", System.IO.File.ReadAllText(folder + Settings.Default.AutoSaveDefaultFileName));
	}

	[Fact]
	public void AboutShowsTheProgramAndClosesOnOk()
	{
		Ui.Fresh();
		MainForm form = Ui.Start();
		Ui.Answer(() => Ui.Click(form, "aboutMenuItem_Click"), about =>
		{
			Assert.Equal(typeof(MainForm).Assembly.GetName().Name, Ui.Get<Label>(about, "ProductNameLabel").Text);
			Assert.NotEqual(string.Empty, Ui.Get<TextBox>(about, "DescriptionTextBox").Text);
			Assert.NotNull(Ui.Get<PictureBox>(about, "LogoPictureBox").Image);
			Ui.Click(about, "OKButton_Click");
		});
		form.Close();
	}
}
