/*
 * Helpers for driving the forms as a user would: each modal window that opens while an action
 * runs (a message box, a file dialog, one of the program's dialogs) is handed to the next answer,
 * and the texts of the message boxes met are collected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MoneyMEMO.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal static class Ui
{
	private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

	public static T Get<T>(object target, string name)
	{
		return (T)target.GetType().GetField(name, Members).GetValue(target);
	}

	public static object Call(object target, string name, params object[] args)
	{
		MethodInfo method = target.GetType().GetMethods(Members).Single(m => m.Name == name && m.GetParameters().Length == args.Length);
		return method.Invoke(target, args);
	}

	public static void Click(object form, string handler)
	{
		Call(form, handler, null, EventArgs.Empty);
	}

	/// <summary>
	/// The message box texts that the last Answer met.
	/// </summary>
	public static List<string> Messages;

	/// <summary>
	/// Runs the action; the modal windows that open meanwhile get the answers in turn, and any
	/// beyond them fails the test. Returns the message box texts met.
	/// </summary>
	public static List<string> Answer(Action action, params Action<Form>[] answers)
	{
		List<string> messages = Messages = new List<string>();
		HashSet<Form> met = new HashSet<Form>();
		int next = 0;
		string unexpected = null;
		Exception failure = null;
		Timer timer = new Timer { Interval = 50 };
		timer.Tick += (sender, e) =>
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
			{
				if (!form.Modal || !form.Visible || !met.Add(form))
				{
					continue;
				}
				// A dialog object shown again reuses its window, so once hidden it counts as new.
				form.VisibleChanged += (hidden, args) => met.Remove(form);
				FieldInfo text = form.GetType().GetField("msgbox_text", Members);
				if (text != null)
				{
					messages.Add((string)text.GetValue(form));
				}
				if (next < answers.Length)
				{
					// Posted, so that a window the answer opens gets its own turn from this timer.
					Action<Form> answer = answers[next++];
					form.BeginInvoke(new Action(() =>
					{
						try
						{
							answer(form);
						}
						catch (Exception exception)
						{
							failure = failure ?? exception;
							form.DialogResult = DialogResult.Cancel;
						}
					}));
				}
				else
				{
					unexpected = form.GetType().Name + " " + string.Join("", messages);
					form.DialogResult = DialogResult.Cancel;
				}
			}
		};
		timer.Start();
		try
		{
			action();
		}
		finally
		{
			timer.Dispose();
		}
		if (failure != null)
		{
			throw new Exception("An answer failed", failure);
		}
		Assert.Null(unexpected);
		Assert.Equal(answers.Length, next);
		return messages;
	}

	public static Action<Form> Reply(DialogResult result)
	{
		return form => form.DialogResult = result;
	}

	/// <summary>
	/// Types the names into the file dialog and presses its open or save button.
	/// </summary>
	public static Action<Form> Pick(FileDialog dialog, params string[] paths)
	{
		return Pick(() => dialog, paths);
	}

	/// <summary>
	/// The same, for a dialog that exists only once an earlier answer has run.
	/// </summary>
	public static Action<Form> Pick(Func<FileDialog> getDialog, params string[] paths)
	{
		return form =>
		{
			FileDialog dialog = getDialog();
			ComboBox name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Members).GetValue(dialog);
			name.Text = paths.Length == 1 ? paths[0] : string.Join(" ", paths.Select(p => "\"" + p + "\""));
			((Button)typeof(FileDialog).GetField("openSaveButton", Members).GetValue(dialog)).PerformClick();
		};
	}

	/// <summary>
	/// The folder that Start gives the program in place of its own, made anew by Fresh.
	/// </summary>
	public static string Folder;

	/// <summary>
	/// Settings back to their defaults and a new empty folder for the program's files, holding a
	/// prefix file with + for income and - for expense.
	/// </summary>
	public static string Fresh()
	{
		// Reset would read back what an earlier test saved, so each setting gets its default value.
		foreach (SettingsProperty property in Settings.Default.Properties)
		{
			Settings.Default[property.Name] = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString((string)property.DefaultValue);
		}
		MainForm.saveOnExit = true;
		Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";
		Directory.CreateDirectory(Folder);
		File.WriteAllText(Folder + Settings.Default.PrefixFile, "1\n1\n+\n-\n");
		return Folder;
	}

	public static MainForm Start(params Action<Form>[] answers)
	{
		MainForm form = new MainForm();
		Settings.Default.ApplicationPath = Folder;
		Answer(() =>
		{
			form.Show();
			Application.DoEvents();
		}, answers);
		return form;
	}

	public static RichTextBox Text(MainForm form)
	{
		return Get<RichTextBox>(form, "richTextBox");
	}

	public static string Summary(MainForm form)
	{
		return Get<ToolStripStatusLabel>(form, "summaryLabel").Text;
	}
}
