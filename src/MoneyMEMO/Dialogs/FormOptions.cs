/*
 * Presents an options dialog. Load copies application settings into its controls, and only a Done
 * click that passes validation copies them back. Income and expense prefixes are kept in two list
 * boxes. On Done, each list is stored as newline-separated text and also compiled into a regex:
 * the escaped prefixes are joined as alternatives and followed by RegexBasic. That regex is
 * published to SharedState and also used to reject a segment separator that would read as an
 * amount. Chosen colors live in their buttons' BackColor until Done copies them out, and the
 * opacity sub-dialog is created once in the constructor and queried by Done.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace MoneyMEMO.Dialogs
{
    /// <summary>
    /// Settings are read only in FormOptions_Load and written only in buttonDone_Click, so Cancel
    /// or closing the window discards every edit this form made, including prefix additions,
    /// deletions and imports.
    /// </summary>
    public class FormOptions : Form
    {
        private IContainer components;
        private CheckBox checkBoxAutoSave;
        private CheckBox checkBoxPassword;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private Button buttonDone;
        private Button buttonCancel;
        /// <summary>
        /// One color dialog serves all five color buttons, so it opens on the last color picked in
        /// this form rather than on the clicked button's current color.
        /// </summary>
        private ColorDialog colorDialogMark;
        private Button buttonInputColor;
        private Button buttonOutputColor;
        private Label label1;
        private TextBox textBoxSepReSep;
        private Button buttonTimeColor;
        private GroupBox groupBox1;
        private GroupBox groupBoxPrefix;
        private Button buttonAddInPrefix;
        private Label labelOutPrefix;
        private ListBox listBoxOutPrefix;
        private Label labelInPrefix;
        private ListBox listBoxInPrefix;
        private Button buttonDeleteOutPrefix;
        private Button buttonAddOutPrefix;
        private Button buttonDeleteInPrefix;
        private Button buttonExport;
        private Button buttonImport;
        private SaveFileDialog saveFileDialogPrefix;
        private OpenFileDialog openFileDialogPrefix;
        private SaveFileDialog saveFileDialogMEMO;
        private Button buttonResetOut;
        private Button buttonResetIn;
        private Button buttonOtherColor;
        private CheckBox checkBoxWordWrap;
        private Button buttonFindColor;
        private LinkLabel linkLabelOpacity;

        /// <summary>
        /// Created once per FormOptions and reused by every click on the opacity link, so its state
        /// carries over between openings until buttonDone_Click reads it.
        /// </summary>
        OpacityForm formOpacity;

        public FormOptions(double o)
        {
            InitializeComponent();

            formOpacity = new OpacityForm(o);
        }

        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed by base.Dispose through the Controls collection; this
            // guard only covers the optional component container, which may be null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with prefixes on the left and miscellaneous options on the right. The
        /// password box starts disabled and is enabled only by checkBoxPassword_CheckedChanged.
        /// AcceptButton and CancelButton map Enter to Done and Esc to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormOptions));
            checkBoxAutoSave = new CheckBox();
            checkBoxPassword = new CheckBox();
            labelPassword = new Label();
            textBoxPassword = new TextBox();
            buttonDone = new Button();
            buttonCancel = new Button();
            colorDialogMark = new ColorDialog();
            buttonInputColor = new Button();
            buttonOutputColor = new Button();
            label1 = new Label();
            textBoxSepReSep = new TextBox();
            buttonTimeColor = new Button();
            groupBox1 = new GroupBox();
            buttonFindColor = new Button();
            checkBoxWordWrap = new CheckBox();
            buttonOtherColor = new Button();
            groupBoxPrefix = new GroupBox();
            buttonResetOut = new Button();
            buttonResetIn = new Button();
            buttonExport = new Button();
            buttonImport = new Button();
            buttonDeleteOutPrefix = new Button();
            buttonAddOutPrefix = new Button();
            buttonDeleteInPrefix = new Button();
            buttonAddInPrefix = new Button();
            labelOutPrefix = new Label();
            listBoxOutPrefix = new ListBox();
            labelInPrefix = new Label();
            listBoxInPrefix = new ListBox();
            saveFileDialogPrefix = new SaveFileDialog();
            openFileDialogPrefix = new OpenFileDialog();
            saveFileDialogMEMO = new SaveFileDialog();
            linkLabelOpacity = new LinkLabel();
            groupBox1.SuspendLayout();
            groupBoxPrefix.SuspendLayout();
            SuspendLayout();
            // 
            // checkBoxAutoSave
            // 
            checkBoxAutoSave.AutoSize = true;
            checkBoxAutoSave.Location = new Point(6, 198);
            checkBoxAutoSave.Name = "checkBoxAutoSave";
            checkBoxAutoSave.Size = new Size(132, 16);
            checkBoxAutoSave.TabIndex = 19;
            checkBoxAutoSave.Text = "退出时保存记录文件";
            checkBoxAutoSave.UseVisualStyleBackColor = true;
            // 
            // checkBoxPassword
            // 
            checkBoxPassword.AutoSize = true;
            checkBoxPassword.Location = new Point(6, 220);
            checkBoxPassword.Name = "checkBoxPassword";
            checkBoxPassword.Size = new Size(132, 16);
            checkBoxPassword.TabIndex = 20;
            checkBoxPassword.Text = "启动时进行口令验证";
            checkBoxPassword.UseVisualStyleBackColor = true;
            checkBoxPassword.CheckedChanged += new EventHandler(checkBoxPassword_CheckedChanged);
            // 
            // labelPassword
            // 
            labelPassword.AutoSize = true;
            labelPassword.Location = new Point(21, 245);
            labelPassword.Name = "labelPassword";
            labelPassword.Size = new Size(29, 12);
            labelPassword.TabIndex = 2;
            labelPassword.Text = "口令";
            // 
            // textBoxPassword
            // 
            textBoxPassword.Enabled = false;
            textBoxPassword.Location = new Point(56, 242);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.PasswordChar = '*';
            textBoxPassword.Size = new Size(117, 21);
            textBoxPassword.TabIndex = 21;
            // 
            // buttonDone
            // 
            buttonDone.Location = new Point(343, 323);
            buttonDone.Name = "buttonDone";
            buttonDone.Size = new Size(75, 23);
            buttonDone.TabIndex = 25;
            buttonDone.Text = "确定(&D)";
            buttonDone.UseVisualStyleBackColor = true;
            buttonDone.Click += new EventHandler(buttonDone_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(262, 323);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 24;
            buttonCancel.Text = "取消(&C)";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // buttonInputColor
            // 
            buttonInputColor.FlatStyle = FlatStyle.Flat;
            buttonInputColor.ForeColor = Color.White;
            buttonInputColor.Location = new Point(6, 18);
            buttonInputColor.Name = "buttonInputColor";
            buttonInputColor.Size = new Size(170, 23);
            buttonInputColor.TabIndex = 13;
            buttonInputColor.Text = "修改标记收入的颜色";
            buttonInputColor.UseVisualStyleBackColor = true;
            buttonInputColor.Click += new EventHandler(buttonInputColor_Click);
            // 
            // buttonOutputColor
            // 
            buttonOutputColor.FlatStyle = FlatStyle.Flat;
            buttonOutputColor.ForeColor = Color.White;
            buttonOutputColor.Location = new Point(6, 47);
            buttonOutputColor.Name = "buttonOutputColor";
            buttonOutputColor.Size = new Size(170, 23);
            buttonOutputColor.TabIndex = 14;
            buttonOutputColor.Text = "修改标记支出的颜色";
            buttonOutputColor.UseVisualStyleBackColor = true;
            buttonOutputColor.Click += new EventHandler(buttonOutputColor_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(5, 174);
            label1.Name = "label1";
            label1.Size = new Size(89, 12);
            label1.TabIndex = 10;
            label1.Text = "分段统计分隔符";
            // 
            // textBoxSepReSep
            // 
            textBoxSepReSep.Location = new Point(100, 171);
            textBoxSepReSep.Name = "textBoxSepReSep";
            textBoxSepReSep.Size = new Size(73, 21);
            textBoxSepReSep.TabIndex = 18;
            textBoxSepReSep.TextAlign = HorizontalAlignment.Center;
            // 
            // buttonTimeColor
            // 
            buttonTimeColor.FlatStyle = FlatStyle.Flat;
            buttonTimeColor.ForeColor = Color.White;
            buttonTimeColor.Location = new Point(6, 76);
            buttonTimeColor.Name = "buttonTimeColor";
            buttonTimeColor.Size = new Size(170, 23);
            buttonTimeColor.TabIndex = 15;
            buttonTimeColor.Text = "修改标记时间的颜色";
            buttonTimeColor.UseVisualStyleBackColor = true;
            buttonTimeColor.Click += new EventHandler(buttonTimeColor_Click);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(linkLabelOpacity);
            groupBox1.Controls.Add(buttonFindColor);
            groupBox1.Controls.Add(checkBoxWordWrap);
            groupBox1.Controls.Add(buttonOtherColor);
            groupBox1.Controls.Add(buttonInputColor);
            groupBox1.Controls.Add(buttonTimeColor);
            groupBox1.Controls.Add(checkBoxAutoSave);
            groupBox1.Controls.Add(textBoxSepReSep);
            groupBox1.Controls.Add(checkBoxPassword);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(labelPassword);
            groupBox1.Controls.Add(buttonOutputColor);
            groupBox1.Controls.Add(textBoxPassword);
            groupBox1.Location = new Point(236, 9);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(182, 308);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "杂项";
            // 
            // buttonFindColor
            // 
            buttonFindColor.FlatStyle = FlatStyle.Flat;
            buttonFindColor.ForeColor = Color.White;
            buttonFindColor.Location = new Point(6, 134);
            buttonFindColor.Name = "buttonFindColor";
            buttonFindColor.Size = new Size(170, 23);
            buttonFindColor.TabIndex = 17;
            buttonFindColor.Text = "修改查找文本的颜色";
            buttonFindColor.UseVisualStyleBackColor = true;
            buttonFindColor.Click += new EventHandler(buttonFindColor_Click);
            // 
            // checkBoxWordWrap
            // 
            checkBoxWordWrap.AutoSize = true;
            checkBoxWordWrap.Checked = true;
            checkBoxWordWrap.CheckState = CheckState.Checked;
            checkBoxWordWrap.Location = new Point(6, 269);
            checkBoxWordWrap.Name = "checkBoxWordWrap";
            checkBoxWordWrap.Size = new Size(96, 16);
            checkBoxWordWrap.TabIndex = 22;
            checkBoxWordWrap.Text = "文本自动换行";
            checkBoxWordWrap.UseVisualStyleBackColor = true;
            // 
            // buttonOtherColor
            // 
            buttonOtherColor.FlatStyle = FlatStyle.Flat;
            buttonOtherColor.ForeColor = Color.White;
            buttonOtherColor.Location = new Point(6, 105);
            buttonOtherColor.Name = "buttonOtherColor";
            buttonOtherColor.Size = new Size(170, 23);
            buttonOtherColor.TabIndex = 16;
            buttonOtherColor.Text = "修改其它文本的颜色";
            buttonOtherColor.UseVisualStyleBackColor = true;
            buttonOtherColor.Click += new EventHandler(buttonOtherColor_Click);
            // 
            // groupBoxPrefix
            // 
            groupBoxPrefix.Controls.Add(buttonResetOut);
            groupBoxPrefix.Controls.Add(buttonResetIn);
            groupBoxPrefix.Controls.Add(buttonExport);
            groupBoxPrefix.Controls.Add(buttonImport);
            groupBoxPrefix.Controls.Add(buttonDeleteOutPrefix);
            groupBoxPrefix.Controls.Add(buttonAddOutPrefix);
            groupBoxPrefix.Controls.Add(buttonDeleteInPrefix);
            groupBoxPrefix.Controls.Add(buttonAddInPrefix);
            groupBoxPrefix.Controls.Add(labelOutPrefix);
            groupBoxPrefix.Controls.Add(listBoxOutPrefix);
            groupBoxPrefix.Controls.Add(labelInPrefix);
            groupBoxPrefix.Controls.Add(listBoxInPrefix);
            groupBoxPrefix.Location = new Point(12, 9);
            groupBoxPrefix.Name = "groupBoxPrefix";
            groupBoxPrefix.Size = new Size(208, 308);
            groupBoxPrefix.TabIndex = 0;
            groupBoxPrefix.TabStop = false;
            groupBoxPrefix.Text = "前缀";
            // 
            // buttonResetOut
            // 
            buttonResetOut.Location = new Point(125, 221);
            buttonResetOut.Name = "buttonResetOut";
            buttonResetOut.Size = new Size(75, 23);
            buttonResetOut.TabIndex = 8;
            buttonResetOut.Text = "清空";
            buttonResetOut.UseVisualStyleBackColor = true;
            buttonResetOut.Click += new EventHandler(buttonResetOut_Click);
            // 
            // buttonResetIn
            // 
            buttonResetIn.Location = new Point(125, 91);
            buttonResetIn.Name = "buttonResetIn";
            buttonResetIn.Size = new Size(75, 23);
            buttonResetIn.TabIndex = 4;
            buttonResetIn.Text = "清空";
            buttonResetIn.UseVisualStyleBackColor = true;
            buttonResetIn.Click += new EventHandler(buttonResetIn_Click);
            // 
            // buttonExport
            // 
            buttonExport.Location = new Point(6, 281);
            buttonExport.Name = "buttonExport";
            buttonExport.Size = new Size(75, 23);
            buttonExport.TabIndex = 9;
            buttonExport.Text = "导出";
            buttonExport.UseVisualStyleBackColor = true;
            buttonExport.Click += new EventHandler(buttonExport_Click);
            // 
            // buttonImport
            // 
            buttonImport.Location = new Point(125, 281);
            buttonImport.Name = "buttonImport";
            buttonImport.Size = new Size(75, 23);
            buttonImport.TabIndex = 10;
            buttonImport.Text = "导入";
            buttonImport.UseVisualStyleBackColor = true;
            buttonImport.Click += new EventHandler(buttonImport_Click);
            // 
            // buttonDeleteOutPrefix
            // 
            buttonDeleteOutPrefix.Location = new Point(125, 192);
            buttonDeleteOutPrefix.Name = "buttonDeleteOutPrefix";
            buttonDeleteOutPrefix.Size = new Size(75, 23);
            buttonDeleteOutPrefix.TabIndex = 7;
            buttonDeleteOutPrefix.Text = "删除";
            buttonDeleteOutPrefix.UseVisualStyleBackColor = true;
            buttonDeleteOutPrefix.Click += new EventHandler(buttonDeleteOutPrefix_Click);
            // 
            // buttonAddOutPrefix
            // 
            buttonAddOutPrefix.Location = new Point(125, 163);
            buttonAddOutPrefix.Name = "buttonAddOutPrefix";
            buttonAddOutPrefix.Size = new Size(75, 23);
            buttonAddOutPrefix.TabIndex = 6;
            buttonAddOutPrefix.Text = "添加";
            buttonAddOutPrefix.UseVisualStyleBackColor = true;
            buttonAddOutPrefix.Click += new EventHandler(buttonAddOutPrefix_Click);
            // 
            // buttonDeleteInPrefix
            // 
            buttonDeleteInPrefix.Location = new Point(125, 62);
            buttonDeleteInPrefix.Name = "buttonDeleteInPrefix";
            buttonDeleteInPrefix.Size = new Size(75, 23);
            buttonDeleteInPrefix.TabIndex = 3;
            buttonDeleteInPrefix.Text = "删除";
            buttonDeleteInPrefix.UseVisualStyleBackColor = true;
            buttonDeleteInPrefix.Click += new EventHandler(buttonDeleteInPrefix_Click);
            // 
            // buttonAddInPrefix
            // 
            buttonAddInPrefix.Location = new Point(125, 33);
            buttonAddInPrefix.Name = "buttonAddInPrefix";
            buttonAddInPrefix.Size = new Size(75, 23);
            buttonAddInPrefix.TabIndex = 2;
            buttonAddInPrefix.Text = "添加";
            buttonAddInPrefix.UseVisualStyleBackColor = true;
            buttonAddInPrefix.Click += new EventHandler(buttonAddInPrefix_Click);
            // 
            // labelOutPrefix
            // 
            labelOutPrefix.AutoSize = true;
            labelOutPrefix.Location = new Point(6, 148);
            labelOutPrefix.Name = "labelOutPrefix";
            labelOutPrefix.Size = new Size(53, 12);
            labelOutPrefix.TabIndex = 3;
            labelOutPrefix.Text = "支出前缀";
            // 
            // listBoxOutPrefix
            // 
            listBoxOutPrefix.FormattingEnabled = true;
            listBoxOutPrefix.ItemHeight = 12;
            listBoxOutPrefix.Location = new Point(8, 163);
            listBoxOutPrefix.Name = "listBoxOutPrefix";
            listBoxOutPrefix.Size = new Size(111, 112);
            listBoxOutPrefix.TabIndex = 5;
            // 
            // labelInPrefix
            // 
            labelInPrefix.AutoSize = true;
            labelInPrefix.Location = new Point(6, 18);
            labelInPrefix.Name = "labelInPrefix";
            labelInPrefix.Size = new Size(53, 12);
            labelInPrefix.TabIndex = 1;
            labelInPrefix.Text = "收入前缀";
            // 
            // listBoxInPrefix
            // 
            listBoxInPrefix.FormattingEnabled = true;
            listBoxInPrefix.ItemHeight = 12;
            listBoxInPrefix.Location = new Point(8, 33);
            listBoxInPrefix.Name = "listBoxInPrefix";
            listBoxInPrefix.Size = new Size(111, 112);
            listBoxInPrefix.TabIndex = 1;
            // 
            // saveFileDialogPrefix
            // 
            saveFileDialogPrefix.Filter = "MoneyMEMO 前缀文件|*.mmp|文本文件|*.txt|所有文件|*.*";
            // 
            // openFileDialogPrefix
            // 
            openFileDialogPrefix.Filter = "MoneyMEMO 前缀文件|*.mmp|文本文件|*.txt|所有文件|*.*";
            // 
            // saveFileDialogMEMO
            // 
            saveFileDialogMEMO.Filter = "MoneyMEMO 记录文件|*.mmr|文本文件|*.txt|所有文件|*.*";
            // 
            // linkLabelOpacity
            // 
            linkLabelOpacity.AutoSize = true;
            linkLabelOpacity.Location = new Point(5, 288);
            linkLabelOpacity.Name = "linkLabelOpacity";
            linkLabelOpacity.Size = new Size(131, 12);
            linkLabelOpacity.TabIndex = 23;
            linkLabelOpacity.TabStop = true;
            linkLabelOpacity.Text = "设置编辑窗不透明度...";
            linkLabelOpacity.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelOpacity_LinkClicked);
            // 
            // FormOptions
            // 
            AcceptButton = buttonDone;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new Size(430, 358);
            Controls.Add(groupBoxPrefix);
            Controls.Add(groupBox1);
            Controls.Add(buttonCancel);
            Controls.Add(buttonDone);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormOptions";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "设置";
            Load += new EventHandler(FormOptions_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBoxPrefix.ResumeLayout(false);
            groupBoxPrefix.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Escapes the characters Regex treats as special so that a prefix matches literally.
        /// Backslash must be doubled first; otherwise the backslashes added by the later
        /// replacements would be doubled too. For example, "1.5+" becomes "1\.5\+" and "\+" becomes
        /// "\\\+". Only these fourteen characters are escaped.
        /// </summary>
        private string convertToRegex(string source)
        {
            source = source.Replace("\\", "\\\\");
            source = source.Replace("+", "\\+");
            source = source.Replace("*", "\\*");
            source = source.Replace("?", "\\?");
            source = source.Replace(".", "\\.");
            source = source.Replace("{", "\\{");
            source = source.Replace("}", "\\}");
            source = source.Replace("[", "\\[");
            source = source.Replace("]", "\\]");
            source = source.Replace("(", "\\(");
            source = source.Replace(")", "\\)");
            source = source.Replace("^", "\\^");
            source = source.Replace("|", "\\|");
            source = source.Replace("$", "\\$");
            return source;
        }

        /// <summary>
        /// Runs when the form is first shown, and the list boxes start empty from
        /// InitializeComponent, so items are appended without clearing. Setting
        /// checkBoxPassword.Checked to true raises CheckedChanged, which enables the password box;
        /// a false setting leaves it disabled as designed.
        /// </summary>
        private void FormOptions_Load(object sender, EventArgs e)
        {
            // 加载设置
            checkBoxAutoSave.Checked = Properties.Settings.Default.AutoSave;
            checkBoxPassword.Checked = Properties.Settings.Default.UsePassword;
            textBoxPassword.Text = Properties.Settings.Default.Password;
            buttonInputColor.BackColor = Properties.Settings.Default.InputColor;
            buttonOutputColor.BackColor = Properties.Settings.Default.OutputColor;
            buttonTimeColor.BackColor = Properties.Settings.Default.TimeColor;
            buttonOtherColor.BackColor = Properties.Settings.Default.OtherColor;
            buttonFindColor.BackColor = Properties.Settings.Default.FindColor;
            textBoxSepReSep.Text = Properties.Settings.Default.SepReSep;
            checkBoxWordWrap.Checked = Properties.Settings.Default.WordWrap;

            // 加载前缀设置
            string str;
            // Done stores each prefix followed by a newline, so reading back line by line gives
            // one item per prefix with no trailing empty item, and an empty stored string gives an
            // empty list.
            System.IO.StringReader reader1 = new System.IO.StringReader(Properties.Settings.Default.InPrefix);
            while ((str = reader1.ReadLine()) != null)
            {
                listBoxInPrefix.Items.Add(str);
            }
            reader1.Close();
            System.IO.StringReader reader2 = new System.IO.StringReader(Properties.Settings.Default.OutPrefix);
            while ((str = reader2.ReadLine()) != null)
            {
                listBoxOutPrefix.Items.Add(str);
            }
            reader2.Close();
        }

        /// <summary>
        /// Checks run in a fixed order: non-empty separator, a password when one is required, then
        /// three ambiguity tests. Any failure returns before a setting is touched, leaving the
        /// dialog open with focus on the field at fault.
        /// </summary>
        private void buttonDone_Click(object sender, EventArgs e)
        {
            try
            {
                // 检测数据是否正确
                if (textBoxSepReSep.Text == "")
                {
                    MessageBox.Show("请输入分段统计分隔符。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBoxSepReSep.Focus();
                    return;
                }
                if (checkBoxPassword.Checked && textBoxPassword.Text == "")
                {
                    MessageBox.Show("请输入口令。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBoxPassword.Focus();
                    return;
                }

                // One pass builds two forms of the income list: plain text with one prefix per
                // line for storage, and the escaped prefixes joined by "|". For example, "+" and
                // "收" give "(\+|收)" followed by RegexBasic. With an empty list the group is "()",
                // which matches the empty string, so the pattern behaves like RegexBasic alone.
                StringBuilder pureStringIn = new StringBuilder();
                StringBuilder regexStringIn = new StringBuilder();
                for (int i = 0; i < listBoxInPrefix.Items.Count; i++)
                {
                    pureStringIn.AppendLine(listBoxInPrefix.Items[i].ToString());
                    regexStringIn.Append(convertToRegex(listBoxInPrefix.Items[i].ToString()));
                    // The "|" goes only between items, so no trailing empty alternative is added
                    // to the group.
                    if (i < listBoxInPrefix.Items.Count - 1)
                    {
                        regexStringIn.Append("|");
                    }
                }
                string tempRstIn = "(" + regexStringIn.ToString() + ")" + Properties.Settings.Default.RegexBasic;

                StringBuilder pureStringOut = new StringBuilder();
                StringBuilder regexStringOut = new StringBuilder();
                for (int i = 0; i < listBoxOutPrefix.Items.Count; i++)
                {
                    pureStringOut.AppendLine(listBoxOutPrefix.Items[i].ToString());
                    regexStringOut.Append(convertToRegex(listBoxOutPrefix.Items[i].ToString()));
                    if (i < listBoxOutPrefix.Items.Count - 1)
                    {
                        regexStringOut.Append("|");
                    }
                }
                string tempRstOut = "(" + regexStringOut.ToString() + ")" + Properties.Settings.Default.RegexBasic;

                // A separator is rejected if the income pattern finds any match in it, since the
                // same text could then be read as an amount.
                MatchCollection matches = new Regex(tempRstIn).Matches(textBoxSepReSep.Text);
                // 先判断是否与金额+产生歧义
                if (matches.Count > 0)
                {
                    MessageBox.Show("输入的分段统计分隔符将与金额产生歧义，请重新输入。" + "\n" +
                        "提示：请不要输入类似下列格式的分隔符：" + "\r\n" + "+12.34" + "\r\n" + "-22.3", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxSepReSep.SelectAll();
                    textBoxSepReSep.Focus();
                    return;
                }

                // Same test against the expense pattern, with the same message, so a separator has
                // to clear both prefix sets.
                matches = new Regex(tempRstOut).Matches(textBoxSepReSep.Text);
                // 再判断是否与金额-产生歧义
                if (matches.Count > 0)
                {
                    MessageBox.Show("输入的分段统计分隔符将与金额产生歧义，请重新输入。" + "\n" +
                        "提示：请不要输入类似下列格式的分隔符：" + "\r\n" + "+12.34" + "\r\n" + "-22.3", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxSepReSep.SelectAll();
                    textBoxSepReSep.Focus();
                    return;
                }

                // The third test uses the RegexDateTime setting directly, without the prefix
                // lists, to keep the separator from being read as a note.
                matches = new Regex(Properties.Settings.Default.RegexDateTime).Matches(textBoxSepReSep.Text);
                if (matches.Count > 0)
                {
                    MessageBox.Show("输入的分段统计分隔符将与注释产生歧义，请重新输入。" + "\n" +
                    "提示：请不要输入类似下列格式的分隔符：" + "\r\n" + @"{hello}" + "\r\n" + @"{2008/6/1}", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxSepReSep.SelectAll();
                    textBoxSepReSep.Focus();
                    return;
                }

                // Reached only after every check passes. The patterns are published to SharedState
                // together with the prefix text they were built from, so both reflect the same
                // lists.
                Properties.Settings.Default.AutoSave = checkBoxAutoSave.Checked;
                Properties.Settings.Default.UsePassword = checkBoxPassword.Checked;
                Properties.Settings.Default.Password = textBoxPassword.Text;
                Properties.Settings.Default.InputColor = buttonInputColor.BackColor;
                Properties.Settings.Default.OutputColor = buttonOutputColor.BackColor;
                Properties.Settings.Default.TimeColor = buttonTimeColor.BackColor;
                Properties.Settings.Default.OtherColor = buttonOtherColor.BackColor;
                Properties.Settings.Default.FindColor = buttonFindColor.BackColor;
                Properties.Settings.Default.SepReSep = textBoxSepReSep.Text;
                Properties.Settings.Default.InPrefix = pureStringIn.ToString();
                SharedState.InputPattern = tempRstIn;
                Properties.Settings.Default.OutPrefix = pureStringOut.ToString();
                SharedState.OutputPattern = tempRstOut;
                Properties.Settings.Default.WordWrap = checkBoxWordWrap.Checked;
                // Opacity is copied only when the sub-dialog reports it was saved; otherwise the
                // stored opacity keeps its previous value.
                if (formOpacity.WasSaved())
                {
                    Properties.Settings.Default.Opacity = formOpacity.GetOpacity();
                }
                Close();
            }
            catch (Exception ex)
            {
                // Also covers exceptions from building the regexes. If one is thrown partway
                // through the assignments above, the values already assigned stay changed and the
                // form stays open.
                MessageBox.Show("保存设置时发生错误。\n详细信息：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Leaves Settings.Default untouched, so every change made in this form is dropped.
            Close();
        }

        private void checkBoxPassword_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the password box editable only while a password is required. A disabled box
            // still keeps its text, which Done saves either way.
            textBoxPassword.Enabled = checkBoxPassword.Checked;
        }

        private void buttonInputColor_Click(object sender, EventArgs e)
        {
            // The button's BackColor is the only place the pick is held; cancelling the color
            // dialog keeps the previous color.
            if (colorDialogMark.ShowDialog() == DialogResult.OK)
            {
                buttonInputColor.BackColor = colorDialogMark.Color;
            }
        }

        private void buttonOutputColor_Click(object sender, EventArgs e)
        {
            if (colorDialogMark.ShowDialog() == DialogResult.OK)
            {
                buttonOutputColor.BackColor = colorDialogMark.Color;
            }
        }

        private void buttonTimeColor_Click(object sender, EventArgs e)
        {
            if (colorDialogMark.ShowDialog() == DialogResult.OK)
            {
                buttonTimeColor.BackColor = colorDialogMark.Color;
            }
        }

        private void buttonAddInPrefix_Click(object sender, EventArgs e)
        {
            // The array is sized to the combined count of both lists and filled with every
            // existing prefix from both, so NamePromptForm receives the full set regardless of
            // which list is being extended.
            string[] prefix = new string[listBoxInPrefix.Items.Count + listBoxOutPrefix.Items.Count];
            int cnt = 0;
            foreach (string str in listBoxInPrefix.Items)
            {
                prefix[cnt++] = str;
            }
            foreach (string str in listBoxOutPrefix.Items)
            {
                prefix[cnt++] = str;
            }
            NamePromptForm dlg = new NamePromptForm(prefix);
            dlg.ShowDialog();
            if (dlg.WasConfirmed())
            {
                // The new prefix goes to the top of the list and is selected.
                listBoxInPrefix.Items.Insert(0, dlg.GetEnteredName());
                listBoxInPrefix.SelectedIndex = 0;
            }
        }

        private void buttonDeleteInPrefix_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, which leads to the prompt instead of a
            // removal.
            if (listBoxInPrefix.SelectedIndex >= 0)
            {
                listBoxInPrefix.Items.RemoveAt(listBoxInPrefix.SelectedIndex);
            }
            else
            {
                MessageBox.Show("请先选中要删除的前缀。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonAddOutPrefix_Click(object sender, EventArgs e)
        {
            // Mirrors buttonAddInPrefix_Click, passing the same combined array, but inserts into
            // the expense list.
            string[] prefix = new string[listBoxInPrefix.Items.Count + listBoxOutPrefix.Items.Count];
            int cnt = 0;
            foreach (string str in listBoxInPrefix.Items)
            {
                prefix[cnt++] = str;
            }
            foreach (string str in listBoxOutPrefix.Items)
            {
                prefix[cnt++] = str;
            }
            NamePromptForm dlg = new NamePromptForm(prefix);
            dlg.ShowDialog();
            if (dlg.WasConfirmed())
            {
                listBoxOutPrefix.Items.Insert(0, dlg.GetEnteredName());
                listBoxOutPrefix.SelectedIndex = 0;
            }
        }

        private void buttonDeleteOutPrefix_Click(object sender, EventArgs e)
        {
            // Same selection check as the income list, applied to the expense list.
            if (listBoxOutPrefix.SelectedIndex >= 0)
            {
                listBoxOutPrefix.Items.RemoveAt(listBoxOutPrefix.SelectedIndex);
            }
            else
            {
                MessageBox.Show("请先选中要删除的前缀。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            if (saveFileDialogPrefix.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The file format is the income count, the expense count, then the income
                    // items and the expense items, one per line. An existing file is overwritten,
                    // and Encoding.Default matches what buttonImport_Click reads.
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(saveFileDialogPrefix.FileName, false, Encoding.Default);
                    writer.WriteLine(listBoxInPrefix.Items.Count.ToString());
                    writer.WriteLine(listBoxOutPrefix.Items.Count.ToString());
                    foreach (string item in listBoxInPrefix.Items)
                    {
                        writer.WriteLine(item);
                    }
                    foreach (string item in listBoxOutPrefix.Items)
                    {
                        writer.WriteLine(item);
                    }
                    writer.Close();
                    MessageBox.Show("前缀已导出到：" + saveFileDialogPrefix.FileName, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("导出文件时发生错误。\n详细信息：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            if (openFileDialogPrefix.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    System.IO.StreamReader reader = new System.IO.StreamReader(openFileDialogPrefix.FileName, Encoding.Default);
                    // Both counts are parsed before either list is cleared, so a missing or
                    // non-numeric header throws and leaves both lists unchanged.
                    int cnt1 = int.Parse(reader.ReadLine());
                    int cnt2 = int.Parse(reader.ReadLine());
                    listBoxInPrefix.Items.Clear();
                    // For example, "2", "1", "+", "收入", "-" gives income "+" and "收入" and expense
                    // "-". If the file ends early, ReadLine returns null and Add throws, leaving
                    // whatever was loaded up to that point. Extra lines are ignored, and a
                    // negative count loads nothing into that list.
                    for (int i = 0; i < cnt1; i++)
                    {
                        listBoxInPrefix.Items.Add(reader.ReadLine());
                    }
                    listBoxOutPrefix.Items.Clear();
                    for (int i = 0; i < cnt2; i++)
                    {
                        listBoxOutPrefix.Items.Add(reader.ReadLine());
                    }
                    reader.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("导入文件时发生错误，可能是文件格式不正确。\n详细信息：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonResetIn_Click(object sender, EventArgs e)
        {
            // Clears only the list box after confirmation; stored settings change only if Done is
            // later accepted.
            if (MessageBox.Show("确实要删除所有收入前缀？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                listBoxInPrefix.Items.Clear();
            }
        }

        private void buttonResetOut_Click(object sender, EventArgs e)
        {
            // Same as buttonResetIn_Click for the expense list.
            if (MessageBox.Show("确实要删除所有支出前缀？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                listBoxOutPrefix.Items.Clear();
            }
        }

        private void buttonOtherColor_Click(object sender, EventArgs e)
        {
            // Same pattern as the other color buttons, for the color of other text.
            if (colorDialogMark.ShowDialog() == DialogResult.OK)
            {
                buttonOtherColor.BackColor = colorDialogMark.Color;
            }
        }

        private void buttonFindColor_Click(object sender, EventArgs e)
        {
            // Same pattern as the other color buttons, for the find-highlight color.
            if (colorDialogMark.ShowDialog() == DialogResult.OK)
            {
                buttonFindColor.BackColor = colorDialogMark.Color;
            }
        }

        private void linkLabelOpacity_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The result is not read here; buttonDone_Click asks formOpacity through WasSaved
            // whether to copy its value.
            formOpacity.ShowDialog();
        }
    }
}
