/*
 * The program's settings in the generated-settings form: every setting is user-scoped, read and
 * written through the indexer, and starts from its DefaultSettingValue.
 */
namespace MoneyMEMO.Properties
{
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		/// <summary>
		/// One wrapped instance is created when the type is first used, and every form reads and
		/// writes through it. A value that SettingsForm assigns is therefore what PromptForm
		/// compares against and what later reads see, even before Save has run. Synchronized makes
		/// the indexer calls lock on the instance.
		/// </summary>
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		/// <summary>
		/// Static and read-only, so callers can't swap the shared instance; they only change its
		/// values.
		/// </summary>
		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		/// <summary>
		/// Mono writes a setting that still holds its default value as an empty value, which the next
		/// start reads back as empty; assigning each value to itself first makes it written as it is.
		/// </summary>
		public override void Save()
		{
			// Properties lists each setting declared below, so a newly added property is covered
			// here without editing Save.
			foreach (global::System.Configuration.SettingsProperty property in Properties)
			{
				// Reading through the indexer yields the stored value, or the DefaultSettingValue
				// if none was stored. Writing it back through the setter sets each value
				// explicitly before the write below.
				this[property.Name] = this[property.Name];
			}
			// The base writes the user-scoped values only after every value has been assigned in
			// the loop above.
			base.Save();
		}

		/// <summary>
		/// SettingsForm joins this to PrefixFile and AutoSaveDefaultFileName by plain string
		/// concatenation, so it must end with a directory separator. With the empty default, the
		/// joined names are just "prefixes.txt" and "memo.txt", which resolve against the current
		/// directory.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string ApplicationPath
		{
			get
			{
				return ((string)(this["ApplicationPath"]));
			}
			set
			{
				this["ApplicationPath"] = value;
			}
		}

		/// <summary>
		/// The separator that ApplySettings validates: it refuses an empty value, and any value
		/// matched by the built income or expense pattern or by RegexDateTime. A value read back
		/// from storage here isn't validated again.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("^-^-^-^-^-^-^-^-^-^-")]
		public string SepReSep
		{
			get
			{
				return ((string)(this["SepReSep"]));
			}
			set
			{
				this["SepReSep"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Black")]
		public global::System.Drawing.Color OtherColor
		{
			get
			{
				return ((global::System.Drawing.Color)(this["OtherColor"]));
			}
			set
			{
				this["OtherColor"] = value;
			}
		}

		/// <summary>
		/// SettingsForm_Load copies this and the other three edited colors into their buttons'
		/// BackColor. ColorButton_Click changes only that BackColor, so the button holds the
		/// pending color until ApplySettings copies it back here.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Blue")]
		public global::System.Drawing.Color InputColor
		{
			get
			{
				return ((global::System.Drawing.Color)(this["InputColor"]));
			}
			set
			{
				this["InputColor"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Red")]
		public global::System.Drawing.Color OutputColor
		{
			get
			{
				return ((global::System.Drawing.Color)(this["OutputColor"]));
			}
			set
			{
				this["OutputColor"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Green")]
		public global::System.Drawing.Color TimeColor
		{
			get
			{
				return ((global::System.Drawing.Color)(this["TimeColor"]));
			}
			set
			{
				this["TimeColor"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
		public global::System.Drawing.Color FindColor
		{
			get
			{
				return ((global::System.Drawing.Color)(this["FindColor"]));
			}
			set
			{
				this["FindColor"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("White")]
		public global::System.Drawing.Color BackColor
		{
			get
			{
				return ((global::System.Drawing.Color)(this["BackColor"]));
			}
			set
			{
				this["BackColor"] = value;
			}
		}

		/// <summary>
		/// Matches digits with an optional fractional part. "12" and "12.34" match whole; in ".5"
		/// only "5" matches, because at least one digit must come before the dot.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("\\d+(\\.\\d+)?")]
		public string RegexBasic
		{
			get
			{
				return ((string)(this["RegexBasic"]));
			}
			set
			{
				this["RegexBasic"] = value;
			}
		}

		/// <summary>
		/// Matches a bracketed run with no brackets inside. "[2008/6/1]" and "[hello]" match, and
		/// in "[a[b]" only "[b]" matches. ApplySettings uses it to refuse separators that would
		/// look like such a note.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("\\[[^\\[\\]]*\\]")]
		public string RegexDateTime
		{
			get
			{
				return ((string)(this["RegexDateTime"]));
			}
			set
			{
				this["RegexDateTime"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string SuchSofts
		{
			get
			{
				return ((string)(this["SuchSofts"]));
			}
			set
			{
				this["SuchSofts"] = value;
			}
		}

		/// <summary>
		/// Passed to Process.Start by AuthorLinkLabel_LinkClicked. Any exception there, including
		/// from the empty default, is caught and its message shown together with this value.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string Cupis
		{
			get
			{
				return ((string)(this["Cupis"]));
			}
			set
			{
				this["Cupis"] = value;
			}
		}

		/// <summary>
		/// Written by ApplySettings only when OpacityDialog.WasSaved() is true. GetOpacity divides
		/// the slider value by 100, and the slider runs from 20 to 100, so stored values range from
		/// 0.2 to 1. For example, a slider at 65 stores 0.65. The default 1 is fully opaque.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public double Opacity
		{
			get
			{
				return ((double)(this["Opacity"]));
			}
			set
			{
				this["Opacity"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool WordWrap
		{
			get
			{
				return ((bool)(this["WordWrap"]));
			}
			set
			{
				this["WordWrap"] = value;
			}
		}

		/// <summary>
		/// This default and the StartPosition default are strings of the form "width, height" and
		/// "x, y", which the settings layer converts to Size and Point.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("640, 480")]
		public global::System.Drawing.Size WindowSize
		{
			get
			{
				return ((global::System.Drawing.Size)(this["WindowSize"]));
			}
			set
			{
				this["WindowSize"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("100, 100")]
		public global::System.Drawing.Point StartPosition
		{
			get
			{
				return ((global::System.Drawing.Point)(this["StartPosition"]));
			}
			set
			{
				this["StartPosition"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool Maximize
		{
			get
			{
				return ((bool)(this["Maximize"]));
			}
			set
			{
				this["Maximize"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("（选择标签）")]
		public string TagSelectText
		{
			get
			{
				return ((string)(this["TagSelectText"]));
			}
			set
			{
				this["TagSelectText"] = value;
			}
		}

		/// <summary>
		/// ApplySettings refuses to set this true while the password box is empty. The box is
		/// loaded from Password even while this is false, and it stays disabled until the check box
		/// changes.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool UsePassword
		{
			get
			{
				return ((bool)(this["UsePassword"]));
			}
			set
			{
				this["UsePassword"] = value;
			}
		}

		/// <summary>
		/// Stored as typed. PromptForm compares its text box to this with string inequality, so
		/// case and spaces must match exactly.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string Password
		{
			get
			{
				return ((string)(this["Password"]));
			}
			set
			{
				this["Password"] = value;
			}
		}

		/// <summary>
		/// A bare file name. SettingsForm reads and writes the prefix lists at ApplicationPath plus
		/// this name.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("prefixes.txt")]
		public string PrefixFile
		{
			get
			{
				return ((string)(this["PrefixFile"]));
			}
			set
			{
				this["PrefixFile"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool AutoSave
		{
			get
			{
				return ((bool)(this["AutoSave"]));
			}
			set
			{
				this["AutoSave"] = value;
			}
		}

		/// <summary>
		/// Not set directly by the user. ApplySettings makes it true exactly when the save-file box
		/// equals ApplicationPath plus AutoSaveDefaultFileName. For example, with ApplicationPath
		/// "D:\\m\\" and the default name, the text "D:\\m\\memo.txt" sets it true. Load then shows
		/// that joined path instead of AutoSavePath.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool AutoSaveDefault
		{
			get
			{
				return ((bool)(this["AutoSaveDefault"]));
			}
			set
			{
				this["AutoSaveDefault"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("memo.txt")]
		public string AutoSaveDefaultFileName
		{
			get
			{
				return ((string)(this["AutoSaveDefaultFileName"]));
			}
			set
			{
				this["AutoSaveDefaultFileName"] = value;
			}
		}

		/// <summary>
		/// Written only when AutoSaveDefault comes out false, so choosing the default path later
		/// leaves the last custom path stored here.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string AutoSavePath
		{
			get
			{
				return ((string)(this["AutoSavePath"]));
			}
			set
			{
				this["AutoSavePath"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool AutoArchive
		{
			get
			{
				return ((bool)(this["AutoArchive"]));
			}
			set
			{
				this["AutoArchive"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
		public global::System.DateTime LastModified
		{
			get
			{
				return ((global::System.DateTime)(this["LastModified"]));
			}
			set
			{
				this["LastModified"] = value;
			}
		}

		/// <summary>
		/// There is no separate monthly flag. False means archiving by month, and SettingsForm_Load
		/// checks the month radio button as the negation of this value.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool ArchiveByWeek
		{
			get
			{
				return ((bool)(this["ArchiveByWeek"]));
			}
			set
			{
				this["ArchiveByWeek"] = value;
			}
		}

		/// <summary>
		/// Loaded into and saved from ShowFindBarCheckBox in SettingsForm.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool FindVisible
		{
			get
			{
				return ((bool)(this["FindVisible"]));
			}
			set
			{
				this["FindVisible"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("[备注]")]
		public string DefaultCustomTagText
		{
			get
			{
				return ((string)(this["DefaultCustomTagText"]));
			}
			set
			{
				this["DefaultCustomTagText"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string MEMO
		{
			get
			{
				return ((string)(this["MEMO"]));
			}
			set
			{
				this["MEMO"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string InPrefix
		{
			get
			{
				return ((string)(this["InPrefix"]));
			}
			set
			{
				this["InPrefix"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string OutPrefix
		{
			get
			{
				return ((string)(this["OutPrefix"]));
			}
			set
			{
				this["OutPrefix"] = value;
			}
		}
	}
}
