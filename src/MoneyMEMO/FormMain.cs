/*
 * Runs the main window of a money memo editor, where notes typed into richTextBoxMemo are scanned
 * with regular expressions: income and expense entries are recoloured and summed into the status
 * bar, and date or time stamps are recoloured. User typing reaches result through
 * richTextBoxMemo_TextChanged, while programmatic edits (insert, paste, undo, import) first clear
 * canCheckTextChange so that handler does nothing, then call result(true) themselves. result
 * clears canDoPartCalc and canCheckTextChange while it moves the selection to paint ranges, and
 * its finally block turns them back on. Settings.Default holds the colours, patterns, separator,
 * window state and saved memo text: Load reads them, the size and location handlers update them,
 * and FormClosed saves them. The menu bar, toolbar and context menu often point different items at
 * one shared handler.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;

using MoneyMEMO.Dialogs;
using MoneyMEMO.Properties;

namespace MoneyMEMO
{
	/// <summary>
	/// 程序的主窗体，包含编辑功能。
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
		#region 窗体成员
		/// <summary>
		/// Designer-created controls; many commands exist as a menu-bar item (suffix M), a toolbar
		/// item (suffix T or a toolbar button) and a context-menu item, and InitializeComponent
		/// wires these copies to the same handler.
		/// </summary>
		private System.Windows.Forms.ToolStripContainer toolStripContainerMain;
		private System.Windows.Forms.StatusStrip statusStripResult;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelResult;
		private System.Windows.Forms.ToolStrip toolStripOperations;
		private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonAbout;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbout;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAboutAndSuchSofts;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSuchSofts;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFenlelio;
		private System.Windows.Forms.ToolStripButton toolStripButtonNew;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorOutputAndOptions;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.ToolStripButton toolStripButtonOptions;
		private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonDateTime;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsertDate;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsertTime;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsertWeek;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorInsertSingleAndMultiple;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsertDateAndTime;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsertDateAndWeek;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsertDateAndTimeAndWeek;
		private System.Windows.Forms.RichTextBox richTextBoxMemo;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonInput;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInputFromFile;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInputFromClipboard;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonOutput;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOutputToFile;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOutputToClipboard;
		private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonCalc;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCalcWhole;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorCalcAndOptions;
		private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonCalcT;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCalcWholeT;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCalcPart;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCalcPartT;
		private System.Windows.Forms.ToolStripButton toolStripButtonSearch;
		/// <summary>
		/// The find bar starts hidden and is shown or hidden only by the two find toggles, which
		/// keep their Checked states in step.
		/// </summary>
		private System.Windows.Forms.ToolStrip toolStripFind;
		private System.Windows.Forms.ToolStripLabel toolStripLabelFind;
		private System.Windows.Forms.ToolStripTextBox toolStripTextBoxFind;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFindAndMatchCase;
		private System.Windows.Forms.ToolStripButton toolStripButtonMatchCase;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorMatchCaseAndInfo;
		private System.Windows.Forms.ToolStripLabel toolStripLabelFindReport;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripQuickOptions;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCut;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPaste;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUndo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorRedoAndCut;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorDeleteAndSelectAll;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectAll;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonEdit;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUndoT;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorRedoAndCutT;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCutT;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopyT;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPasteT;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorPasteAndSelectAllT;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectAllT;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorRecoveryAndOpacityT;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpacity;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsertSep;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClear;
		private System.Windows.Forms.MenuStrip menuStripMain;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSearch;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCalc;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOptions;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInput;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOutput;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorOutputAndClear;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClearM;
		private	ToolStripMenuItem toolStripMenuItemRecoveryM;
		private ToolStripMenuItem InputFromFileM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInputFromClipboardM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOutputToFileM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOutputToClipboardM;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorRecevoryAndDateTime;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEditM;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorEditAndExit;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFindM;
		private System.Windows.Forms.ToolStripMenuItem toolStripSplitButtonCalcM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCalcPartM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpacityM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSettings;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAboutM;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAboutAndSuchSoftsM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSuchSoftsM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFenlelioM;
		private System.Windows.Forms.ToolStripTextBox toolStripTextBoxDateAndTimeAndWeek;
		/// <summary>
		/// Ticks every 1000 ms while the form exists and refreshes the read-only clock box in the
		/// menu bar.
		/// </summary>
		private System.Windows.Forms.Timer timerTime;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorMultipleAndSelection;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsertFromCalender;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDateTime;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsertDateM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsertTimeM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsertWeekM;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorInsertSingleAndMultipleM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsertDateAndTimeM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsertDateAndWeekM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsertDateAndTimeAndWeekM;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorMultipleAndSelectionM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInsertFromCalenderM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUndoM;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorRedoAndCutM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCutM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopyM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPasteM;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorPasteAndSelectAllM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectAllM;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorInsertAndClearT;
		private ToolStripMenuItem toolStripMenuItemRecovery;
		private ToolStripMenuItem toolStripMenuItemInsertSepM;
		private ToolStripMenuItem toolStripMenuItemInsertSepC;
		private ToolStripMenuItem toolStripMenuItemRedo;
		private ToolStripMenuItem toolStripMenuItemRedoT;
		private ToolStripMenuItem toolStripMenuItemRedoM;
		private ToolStripSeparator toolStripSeparatorSelectAndFileM;
		private ToolStripMenuItem toolStripMenuItemCalcFileM;
		private ToolStripSeparator toolStripSeparatorSelectAndFile;
		private ToolStripMenuItem toolStripMenuItemCalcFile;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion


		/// <summary>
		/// 是否可以保存窗体状态。
		/// </summary>
		public static bool canSave = true;
		/// <summary>
		/// 是否自动统计。
		/// </summary>
		private bool canDoPartCalc = true;
		/// <summary>
		/// 是否自动查找。
		/// </summary>
		private bool canFind = true;
		/// <summary>
		/// 是否检查输入文本变化。
		/// </summary>
		private bool canCheckTextChange = true;
		/// <summary>
		/// 窗体可以改变大小。
		/// </summary>
		private bool canCheckSizeChange;

		/// <summary>
		/// 主窗体。
		/// </summary>
		public FormMain()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose releases the designer container; the finalizer path goes
			// straight to the base class.
			if( disposing )
			{
				// components owns the context menu strip and the timer, because both were created
				// with it in InitializeComponent.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.toolStripContainerMain = new System.Windows.Forms.ToolStripContainer();
			this.statusStripResult = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabelResult = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripSplitButtonCalc = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripMenuItemCalcWhole = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCalcPart = new System.Windows.Forms.ToolStripMenuItem();
			this.richTextBoxMemo = new System.Windows.Forms.RichTextBox();
			this.contextMenuStripQuickOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRedo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorRedoAndCut = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorDeleteAndSelectAll = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemInsertSepC = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStripMain = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemInput = new System.Windows.Forms.ToolStripMenuItem();
			this.InputFromFileM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemInputFromClipboardM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOutput = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOutputToFileM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOutputToClipboardM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorOutputAndClear = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemClearM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRecoveryM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorRecevoryAndDateTime = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemDateTime = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemInsertDateM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemInsertTimeM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemInsertWeekM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorInsertSingleAndMultipleM = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemInsertDateAndTimeM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemInsertDateAndWeekM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemInsertDateAndTimeAndWeekM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorMultipleAndSelectionM = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemInsertFromCalenderM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemEditM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUndoM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRedoM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorRedoAndCutM = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemCutM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCopyM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPasteM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorPasteAndSelectAllM = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemSelectAllM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemInsertSepM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorEditAndExit = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSearch = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemFindM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCalc = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSplitButtonCalcM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCalcPartM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorSelectAndFileM = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemCalcFileM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOpacityM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAboutM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorAboutAndSuchSoftsM = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemSuchSoftsM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemFenlelioM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripTextBoxDateAndTimeAndWeek = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripOperations = new System.Windows.Forms.ToolStrip();
			this.toolStripSplitButtonAbout = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorAboutAndSuchSofts = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemSuchSofts = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemFenlelio = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
			this.toolStripDropDownButtonInput = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripMenuItemInputFromFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemInputFromClipboard = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDropDownButtonOutput = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripMenuItemOutputToFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOutputToClipboard = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorOutputAndOptions = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
			this.toolStripSplitButtonDateTime = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripMenuItemInsertDate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemInsertTime = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemInsertWeek = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorInsertSingleAndMultiple = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemInsertDateAndTime = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemInsertDateAndWeek = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemInsertDateAndTimeAndWeek = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorMultipleAndSelection = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemInsertFromCalender = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripDropDownButtonEdit = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripMenuItemUndoT = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRedoT = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorRedoAndCutT = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemCutT = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCopyT = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPasteT = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorPasteAndSelectAllT = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemSelectAllT = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemInsertSep = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorInsertAndClearT = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRecovery = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorRecoveryAndOpacityT = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemOpacity = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSplitButtonCalcT = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripMenuItemCalcWholeT = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCalcPartT = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorSelectAndFile = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemCalcFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorCalcAndOptions = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonOptions = new System.Windows.Forms.ToolStripButton();
			this.toolStripFind = new System.Windows.Forms.ToolStrip();
			this.toolStripLabelFind = new System.Windows.Forms.ToolStripLabel();
			this.toolStripTextBoxFind = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripSeparatorFindAndMatchCase = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonMatchCase = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorMatchCaseAndInfo = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabelFindReport = new System.Windows.Forms.ToolStripLabel();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.timerTime = new System.Windows.Forms.Timer(this.components);
			this.toolStripContainerMain.BottomToolStripPanel.SuspendLayout();
			this.toolStripContainerMain.ContentPanel.SuspendLayout();
			this.toolStripContainerMain.TopToolStripPanel.SuspendLayout();
			this.toolStripContainerMain.SuspendLayout();
			this.statusStripResult.SuspendLayout();
			this.contextMenuStripQuickOptions.SuspendLayout();
			this.menuStripMain.SuspendLayout();
			this.toolStripOperations.SuspendLayout();
			this.toolStripFind.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainerMain
			// 
			this.toolStripContainerMain.BottomToolStripPanel.Controls.Add(this.statusStripResult);
			this.toolStripContainerMain.ContentPanel.Controls.Add(this.richTextBoxMemo);
			this.toolStripContainerMain.ContentPanel.Size = new System.Drawing.Size(624, 325);
			this.toolStripContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainerMain.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainerMain.Name = "toolStripContainerMain";
			this.toolStripContainerMain.Size = new System.Drawing.Size(624, 444);
			this.toolStripContainerMain.TabIndex = 0;
			this.toolStripContainerMain.TopToolStripPanel.Controls.Add(this.menuStripMain);
			this.toolStripContainerMain.TopToolStripPanel.Controls.Add(this.toolStripOperations);
			this.toolStripContainerMain.TopToolStripPanel.Controls.Add(this.toolStripFind);
			// 
			// statusStripResult
			// 
			this.statusStripResult.Dock = System.Windows.Forms.DockStyle.None;
			this.statusStripResult.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabelResult,
				this.toolStripSplitButtonCalc});
			this.statusStripResult.Location = new System.Drawing.Point(0, 0);
			this.statusStripResult.Name = "statusStripResult";
			this.statusStripResult.Size = new System.Drawing.Size(624, 22);
			this.statusStripResult.TabIndex = 0;
			this.statusStripResult.Text = "状态";
			// 
			// toolStripStatusLabelResult
			// 
			this.toolStripStatusLabelResult.Name = "toolStripStatusLabelResult";
			this.toolStripStatusLabelResult.Size = new System.Drawing.Size(577, 17);
			this.toolStripStatusLabelResult.Spring = true;
			this.toolStripStatusLabelResult.Text = "欢迎使用！";
			this.toolStripStatusLabelResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripSplitButtonCalc
			// 
			this.toolStripSplitButtonCalc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripSplitButtonCalc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemCalcWhole,
				this.toolStripMenuItemCalcPart});
			this.toolStripSplitButtonCalc.Image = global::Resources2.dn();
			this.toolStripSplitButtonCalc.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButtonCalc.Name = "toolStripSplitButtonCalc";
			this.toolStripSplitButtonCalc.Size = new System.Drawing.Size(32, 20);
			this.toolStripSplitButtonCalc.Text = "统计";
			this.toolStripSplitButtonCalc.ButtonClick += new System.EventHandler(this.toolStripMenuItemCalcWholeT_Click);
			// 
			// toolStripMenuItemCalcWhole
			// 
			this.toolStripMenuItemCalcWhole.Name = "toolStripMenuItemCalcWhole";
			this.toolStripMenuItemCalcWhole.Size = new System.Drawing.Size(163, 22);
			this.toolStripMenuItemCalcWhole.Text = "全文统计(&W)";
			this.toolStripMenuItemCalcWhole.Click += new System.EventHandler(this.toolStripMenuItemCalcWholeT_Click);
			// 
			// toolStripMenuItemCalcPart
			// 
			this.toolStripMenuItemCalcPart.Name = "toolStripMenuItemCalcPart";
			this.toolStripMenuItemCalcPart.Size = new System.Drawing.Size(163, 22);
			this.toolStripMenuItemCalcPart.Text = "选中区域统计(&P)";
			this.toolStripMenuItemCalcPart.Click += new System.EventHandler(this.toolStripMenuItemCalcPart_Click);
			// 
			// richTextBoxMemo
			// 
			this.richTextBoxMemo.ContextMenuStrip = this.contextMenuStripQuickOptions;
			this.richTextBoxMemo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBoxMemo.Location = new System.Drawing.Point(0, 0);
			this.richTextBoxMemo.Name = "richTextBoxMemo";
			this.richTextBoxMemo.Size = new System.Drawing.Size(624, 325);
			this.richTextBoxMemo.TabIndex = 0;
			this.richTextBoxMemo.Text = "";
			this.richTextBoxMemo.SelectionChanged += new System.EventHandler(this.richTextBoxMemo_SelectionChanged);
			this.richTextBoxMemo.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBoxMemo_LinkClicked);
			this.richTextBoxMemo.TextChanged += new System.EventHandler(this.richTextBoxMemo_TextChanged);
			// 
			// contextMenuStripQuickOptions
			// 
			this.contextMenuStripQuickOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemUndo,
				this.toolStripMenuItemRedo,
				this.toolStripSeparatorRedoAndCut,
				this.toolStripMenuItemCut,
				this.toolStripMenuItemCopy,
				this.toolStripMenuItemPaste,
				this.toolStripSeparatorDeleteAndSelectAll,
				this.toolStripMenuItemSelectAll,
				this.toolStripMenuItemInsertSepC});
			this.contextMenuStripQuickOptions.Name = "contextMenuStripQuickOptions";
			this.contextMenuStripQuickOptions.Size = new System.Drawing.Size(200, 170);
			this.contextMenuStripQuickOptions.Text = "快捷操作";
			// 
			// toolStripMenuItemUndo
			// 
			this.toolStripMenuItemUndo.Name = "toolStripMenuItemUndo";
			this.toolStripMenuItemUndo.Size = new System.Drawing.Size(199, 22);
			this.toolStripMenuItemUndo.Text = "撤消(&U)";
			this.toolStripMenuItemUndo.Click += new System.EventHandler(this.toolStripMenuItemUndo_Click);
			// 
			// toolStripMenuItemRedo
			// 
			this.toolStripMenuItemRedo.Name = "toolStripMenuItemRedo";
			this.toolStripMenuItemRedo.Size = new System.Drawing.Size(199, 22);
			this.toolStripMenuItemRedo.Text = "恢复(&R)";
			this.toolStripMenuItemRedo.Click += new System.EventHandler(this.toolStripMenuItemRedo_Click);
			// 
			// toolStripSeparatorRedoAndCut
			// 
			this.toolStripSeparatorRedoAndCut.Name = "toolStripSeparatorRedoAndCut";
			this.toolStripSeparatorRedoAndCut.Size = new System.Drawing.Size(196, 6);
			// 
			// toolStripMenuItemCut
			// 
			this.toolStripMenuItemCut.Name = "toolStripMenuItemCut";
			this.toolStripMenuItemCut.Size = new System.Drawing.Size(199, 22);
			this.toolStripMenuItemCut.Text = "剪切(&T)";
			this.toolStripMenuItemCut.Click += new System.EventHandler(this.toolStripMenuItemCut_Click);
			// 
			// toolStripMenuItemCopy
			// 
			this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
			this.toolStripMenuItemCopy.Size = new System.Drawing.Size(199, 22);
			this.toolStripMenuItemCopy.Text = "复制(&C)";
			this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
			// 
			// toolStripMenuItemPaste
			// 
			this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
			this.toolStripMenuItemPaste.Size = new System.Drawing.Size(199, 22);
			this.toolStripMenuItemPaste.Text = "粘贴(&P)";
			this.toolStripMenuItemPaste.Click += new System.EventHandler(this.toolStripMenuItemPaste_Click);
			// 
			// toolStripSeparatorDeleteAndSelectAll
			// 
			this.toolStripSeparatorDeleteAndSelectAll.Name = "toolStripSeparatorDeleteAndSelectAll";
			this.toolStripSeparatorDeleteAndSelectAll.Size = new System.Drawing.Size(196, 6);
			// 
			// toolStripMenuItemSelectAll
			// 
			this.toolStripMenuItemSelectAll.Name = "toolStripMenuItemSelectAll";
			this.toolStripMenuItemSelectAll.Size = new System.Drawing.Size(199, 22);
			this.toolStripMenuItemSelectAll.Text = "全选(&A)";
			this.toolStripMenuItemSelectAll.Click += new System.EventHandler(this.toolStripMenuItemSelectAll_Click);
			// 
			// toolStripMenuItemInsertSepC
			// 
			this.toolStripMenuItemInsertSepC.Name = "toolStripMenuItemInsertSepC";
			this.toolStripMenuItemInsertSepC.Size = new System.Drawing.Size(199, 22);
			this.toolStripMenuItemInsertSepC.Text = "插入分段统计分隔符(&S)";
			this.toolStripMenuItemInsertSepC.Click += new System.EventHandler(this.toolStripMenuItemInsertSep_Click);
			// 
			// menuStripMain
			// 
			this.menuStripMain.Dock = System.Windows.Forms.DockStyle.None;
			this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemEdit,
				this.toolStripMenuItemSearch,
				this.toolStripMenuItemCalc,
				this.toolStripMenuItemOptions,
				this.toolStripMenuItemHelp,
				this.toolStripTextBoxDateAndTimeAndWeek});
			this.menuStripMain.Location = new System.Drawing.Point(0, 0);
			this.menuStripMain.Name = "menuStripMain";
			this.menuStripMain.Size = new System.Drawing.Size(624, 25);
			this.menuStripMain.TabIndex = 1;
			this.menuStripMain.Text = "操作";
			// 
			// toolStripMenuItemEdit
			// 
			this.toolStripMenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemInput,
				this.toolStripMenuItemOutput,
				this.toolStripSeparatorOutputAndClear,
				this.toolStripMenuItemClearM,
				this.toolStripMenuItemRecoveryM,
				this.toolStripSeparatorRecevoryAndDateTime,
				this.toolStripMenuItemDateTime,
				this.toolStripMenuItemEditM,
				this.toolStripSeparatorEditAndExit,
				this.toolStripMenuItemExit});
			this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
			this.toolStripMenuItemEdit.Size = new System.Drawing.Size(59, 21);
			this.toolStripMenuItemEdit.Text = "记录(&E)";
			// 
			// toolStripMenuItemInput
			// 
			this.toolStripMenuItemInput.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.InputFromFileM,
				this.toolStripMenuItemInputFromClipboardM});
			this.toolStripMenuItemInput.Name = "toolStripMenuItemInput";
			this.toolStripMenuItemInput.Size = new System.Drawing.Size(200, 22);
			this.toolStripMenuItemInput.Text = "导入(&I)";
			// 
			// InputFromFileM
			// 
			this.InputFromFileM.Name = "InputFromFileM";
			this.InputFromFileM.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
			this.InputFromFileM.Size = new System.Drawing.Size(191, 22);
			this.InputFromFileM.Text = "从文件导入(&F)";
			this.InputFromFileM.Click += new System.EventHandler(this.toolStripMenuItemInputFromFile_Click);
			// 
			// toolStripMenuItemInputFromClipboardM
			// 
			this.toolStripMenuItemInputFromClipboardM.Name = "toolStripMenuItemInputFromClipboardM";
			this.toolStripMenuItemInputFromClipboardM.Size = new System.Drawing.Size(191, 22);
			this.toolStripMenuItemInputFromClipboardM.Text = "从剪贴板导入(&C)";
			this.toolStripMenuItemInputFromClipboardM.Click += new System.EventHandler(this.toolStripMenuItemInputFromClipboard_Click);
			// 
			// toolStripMenuItemOutput
			// 
			this.toolStripMenuItemOutput.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemOutputToFileM,
				this.toolStripMenuItemOutputToClipboardM});
			this.toolStripMenuItemOutput.Name = "toolStripMenuItemOutput";
			this.toolStripMenuItemOutput.Size = new System.Drawing.Size(200, 22);
			this.toolStripMenuItemOutput.Text = "导出(&O)";
			// 
			// toolStripMenuItemOutputToFileM
			// 
			this.toolStripMenuItemOutputToFileM.Name = "toolStripMenuItemOutputToFileM";
			this.toolStripMenuItemOutputToFileM.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.toolStripMenuItemOutputToFileM.Size = new System.Drawing.Size(197, 22);
			this.toolStripMenuItemOutputToFileM.Text = "导出到文件(&F)";
			this.toolStripMenuItemOutputToFileM.Click += new System.EventHandler(this.toolStripMenuItemOutputToFile_Click);
			// 
			// toolStripMenuItemOutputToClipboardM
			// 
			this.toolStripMenuItemOutputToClipboardM.Name = "toolStripMenuItemOutputToClipboardM";
			this.toolStripMenuItemOutputToClipboardM.Size = new System.Drawing.Size(197, 22);
			this.toolStripMenuItemOutputToClipboardM.Text = "导出到剪贴板(&C)";
			this.toolStripMenuItemOutputToClipboardM.Click += new System.EventHandler(this.toolStripMenuItemOutputToClipboard_Click);
			// 
			// toolStripSeparatorOutputAndClear
			// 
			this.toolStripSeparatorOutputAndClear.Name = "toolStripSeparatorOutputAndClear";
			this.toolStripSeparatorOutputAndClear.Size = new System.Drawing.Size(197, 6);
			// 
			// toolStripMenuItemClearM
			// 
			this.toolStripMenuItemClearM.Name = "toolStripMenuItemClearM";
			this.toolStripMenuItemClearM.Size = new System.Drawing.Size(200, 22);
			this.toolStripMenuItemClearM.Text = "清空(&C)";
			this.toolStripMenuItemClearM.Click += new System.EventHandler(this.toolStripButtonNew_Click);
			// 
			// toolStripMenuItemRecoveryM
			// 
			this.toolStripMenuItemRecoveryM.Name = "toolStripMenuItemRecoveryM";
			this.toolStripMenuItemRecoveryM.Size = new System.Drawing.Size(200, 22);
			this.toolStripMenuItemRecoveryM.Text = "恢复上次保存的记录(&B)";
			this.toolStripMenuItemRecoveryM.Click += new System.EventHandler(this.toolStripMenuItemRecovery_Click);
			// 
			// toolStripSeparatorRecevoryAndDateTime
			// 
			this.toolStripSeparatorRecevoryAndDateTime.Name = "toolStripSeparatorRecevoryAndDateTime";
			this.toolStripSeparatorRecevoryAndDateTime.Size = new System.Drawing.Size(197, 6);
			// 
			// toolStripMenuItemDateTime
			// 
			this.toolStripMenuItemDateTime.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemInsertDateM,
				this.toolStripMenuItemInsertTimeM,
				this.toolStripMenuItemInsertWeekM,
				this.toolStripSeparatorInsertSingleAndMultipleM,
				this.toolStripMenuItemInsertDateAndTimeM,
				this.toolStripMenuItemInsertDateAndWeekM,
				this.toolStripMenuItemInsertDateAndTimeAndWeekM,
				this.toolStripSeparatorMultipleAndSelectionM,
				this.toolStripMenuItemInsertFromCalenderM});
			this.toolStripMenuItemDateTime.Name = "toolStripMenuItemDateTime";
			this.toolStripMenuItemDateTime.Size = new System.Drawing.Size(200, 22);
			this.toolStripMenuItemDateTime.Text = "插入日期、时间或星期";
			// 
			// toolStripMenuItemInsertDateM
			// 
			this.toolStripMenuItemInsertDateM.Name = "toolStripMenuItemInsertDateM";
			this.toolStripMenuItemInsertDateM.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.toolStripMenuItemInsertDateM.Size = new System.Drawing.Size(247, 22);
			this.toolStripMenuItemInsertDateM.Text = "插入当前的日期(&D)";
			this.toolStripMenuItemInsertDateM.Click += new System.EventHandler(this.toolStripSplitButtonDateTime_ButtonClick);
			// 
			// toolStripMenuItemInsertTimeM
			// 
			this.toolStripMenuItemInsertTimeM.Name = "toolStripMenuItemInsertTimeM";
			this.toolStripMenuItemInsertTimeM.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.toolStripMenuItemInsertTimeM.Size = new System.Drawing.Size(247, 22);
			this.toolStripMenuItemInsertTimeM.Text = "插入当前的时间(&T)";
			this.toolStripMenuItemInsertTimeM.Click += new System.EventHandler(this.toolStripMenuItemInsertTime_Click);
			// 
			// toolStripMenuItemInsertWeekM
			// 
			this.toolStripMenuItemInsertWeekM.Name = "toolStripMenuItemInsertWeekM";
			this.toolStripMenuItemInsertWeekM.ShortcutKeys = System.Windows.Forms.Keys.F7;
			this.toolStripMenuItemInsertWeekM.Size = new System.Drawing.Size(247, 22);
			this.toolStripMenuItemInsertWeekM.Text = "插入当前的星期(&W)";
			this.toolStripMenuItemInsertWeekM.Click += new System.EventHandler(this.toolStripMenuItemInsertWeek_Click);
			// 
			// toolStripSeparatorInsertSingleAndMultipleM
			// 
			this.toolStripSeparatorInsertSingleAndMultipleM.Name = "toolStripSeparatorInsertSingleAndMultipleM";
			this.toolStripSeparatorInsertSingleAndMultipleM.Size = new System.Drawing.Size(244, 6);
			// 
			// toolStripMenuItemInsertDateAndTimeM
			// 
			this.toolStripMenuItemInsertDateAndTimeM.Name = "toolStripMenuItemInsertDateAndTimeM";
			this.toolStripMenuItemInsertDateAndTimeM.Size = new System.Drawing.Size(247, 22);
			this.toolStripMenuItemInsertDateAndTimeM.Text = "插入当前的日期、时间(&1)";
			this.toolStripMenuItemInsertDateAndTimeM.Click += new System.EventHandler(this.toolStripMenuItemInsertDateAndTime_Click);
			// 
			// toolStripMenuItemInsertDateAndWeekM
			// 
			this.toolStripMenuItemInsertDateAndWeekM.Name = "toolStripMenuItemInsertDateAndWeekM";
			this.toolStripMenuItemInsertDateAndWeekM.Size = new System.Drawing.Size(247, 22);
			this.toolStripMenuItemInsertDateAndWeekM.Text = "插入当前的日期、星期(&2)";
			this.toolStripMenuItemInsertDateAndWeekM.Click += new System.EventHandler(this.toolStripMenuItemInsertDateAndWeek_Click);
			// 
			// toolStripMenuItemInsertDateAndTimeAndWeekM
			// 
			this.toolStripMenuItemInsertDateAndTimeAndWeekM.Name = "toolStripMenuItemInsertDateAndTimeAndWeekM";
			this.toolStripMenuItemInsertDateAndTimeAndWeekM.Size = new System.Drawing.Size(247, 22);
			this.toolStripMenuItemInsertDateAndTimeAndWeekM.Text = "插入当前的日期、时间、星期(&3)";
			this.toolStripMenuItemInsertDateAndTimeAndWeekM.Click += new System.EventHandler(this.toolStripMenuItemInsertDateAndTimeAndWeek_Click);
			// 
			// toolStripSeparatorMultipleAndSelectionM
			// 
			this.toolStripSeparatorMultipleAndSelectionM.Name = "toolStripSeparatorMultipleAndSelectionM";
			this.toolStripSeparatorMultipleAndSelectionM.Size = new System.Drawing.Size(244, 6);
			// 
			// toolStripMenuItemInsertFromCalenderM
			// 
			this.toolStripMenuItemInsertFromCalenderM.Name = "toolStripMenuItemInsertFromCalenderM";
			this.toolStripMenuItemInsertFromCalenderM.Size = new System.Drawing.Size(247, 22);
			this.toolStripMenuItemInsertFromCalenderM.Text = "插入从日历选择的日期(&S)...";
			this.toolStripMenuItemInsertFromCalenderM.Click += new System.EventHandler(this.toolStripMenuItemInsertFromCalender_Click);
			// 
			// toolStripMenuItemEditM
			// 
			this.toolStripMenuItemEditM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemUndoM,
				this.toolStripMenuItemRedoM,
				this.toolStripSeparatorRedoAndCutM,
				this.toolStripMenuItemCutM,
				this.toolStripMenuItemCopyM,
				this.toolStripMenuItemPasteM,
				this.toolStripSeparatorPasteAndSelectAllM,
				this.toolStripMenuItemSelectAllM,
				this.toolStripMenuItemInsertSepM});
			this.toolStripMenuItemEditM.Name = "toolStripMenuItemEditM";
			this.toolStripMenuItemEditM.Size = new System.Drawing.Size(200, 22);
			this.toolStripMenuItemEditM.Text = "编辑文本(&E)";
			// 
			// toolStripMenuItemUndoM
			// 
			this.toolStripMenuItemUndoM.Name = "toolStripMenuItemUndoM";
			this.toolStripMenuItemUndoM.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
			this.toolStripMenuItemUndoM.Size = new System.Drawing.Size(227, 22);
			this.toolStripMenuItemUndoM.Text = "撤消(&U)";
			this.toolStripMenuItemUndoM.Click += new System.EventHandler(this.toolStripMenuItemUndo_Click);
			// 
			// toolStripMenuItemRedoM
			// 
			this.toolStripMenuItemRedoM.Name = "toolStripMenuItemRedoM";
			this.toolStripMenuItemRedoM.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
			this.toolStripMenuItemRedoM.Size = new System.Drawing.Size(227, 22);
			this.toolStripMenuItemRedoM.Text = "恢复(&R)";
			this.toolStripMenuItemRedoM.Click += new System.EventHandler(this.toolStripMenuItemRedo_Click);
			// 
			// toolStripSeparatorRedoAndCutM
			// 
			this.toolStripSeparatorRedoAndCutM.Name = "toolStripSeparatorRedoAndCutM";
			this.toolStripSeparatorRedoAndCutM.Size = new System.Drawing.Size(224, 6);
			// 
			// toolStripMenuItemCutM
			// 
			this.toolStripMenuItemCutM.Name = "toolStripMenuItemCutM";
			this.toolStripMenuItemCutM.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
			this.toolStripMenuItemCutM.Size = new System.Drawing.Size(227, 22);
			this.toolStripMenuItemCutM.Text = "剪切(&T)";
			this.toolStripMenuItemCutM.Click += new System.EventHandler(this.toolStripMenuItemCut_Click);
			// 
			// toolStripMenuItemCopyM
			// 
			this.toolStripMenuItemCopyM.Name = "toolStripMenuItemCopyM";
			this.toolStripMenuItemCopyM.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.toolStripMenuItemCopyM.Size = new System.Drawing.Size(227, 22);
			this.toolStripMenuItemCopyM.Text = "复制(&C)";
			this.toolStripMenuItemCopyM.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
			// 
			// toolStripMenuItemPasteM
			// 
			this.toolStripMenuItemPasteM.Name = "toolStripMenuItemPasteM";
			this.toolStripMenuItemPasteM.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.toolStripMenuItemPasteM.Size = new System.Drawing.Size(227, 22);
			this.toolStripMenuItemPasteM.Text = "粘贴(&P)";
			this.toolStripMenuItemPasteM.Click += new System.EventHandler(this.toolStripMenuItemPaste_Click);
			// 
			// toolStripSeparatorPasteAndSelectAllM
			// 
			this.toolStripSeparatorPasteAndSelectAllM.Name = "toolStripSeparatorPasteAndSelectAllM";
			this.toolStripSeparatorPasteAndSelectAllM.Size = new System.Drawing.Size(224, 6);
			// 
			// toolStripMenuItemSelectAllM
			// 
			this.toolStripMenuItemSelectAllM.Name = "toolStripMenuItemSelectAllM";
			this.toolStripMenuItemSelectAllM.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.toolStripMenuItemSelectAllM.Size = new System.Drawing.Size(227, 22);
			this.toolStripMenuItemSelectAllM.Text = "全选(&A)";
			this.toolStripMenuItemSelectAllM.Click += new System.EventHandler(this.toolStripMenuItemSelectAll_Click);
			// 
			// toolStripMenuItemInsertSepM
			// 
			this.toolStripMenuItemInsertSepM.Name = "toolStripMenuItemInsertSepM";
			this.toolStripMenuItemInsertSepM.ShortcutKeys = System.Windows.Forms.Keys.F10;
			this.toolStripMenuItemInsertSepM.Size = new System.Drawing.Size(227, 22);
			this.toolStripMenuItemInsertSepM.Text = "插入分段统计分隔符(&S)";
			this.toolStripMenuItemInsertSepM.Click += new System.EventHandler(this.toolStripMenuItemInsertSep_Click);
			// 
			// toolStripSeparatorEditAndExit
			// 
			this.toolStripSeparatorEditAndExit.Name = "toolStripSeparatorEditAndExit";
			this.toolStripSeparatorEditAndExit.Size = new System.Drawing.Size(197, 6);
			// 
			// toolStripMenuItemExit
			// 
			this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
			this.toolStripMenuItemExit.Size = new System.Drawing.Size(200, 22);
			this.toolStripMenuItemExit.Text = "退出(&X)";
			this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
			// 
			// toolStripMenuItemSearch
			// 
			this.toolStripMenuItemSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemFindM});
			this.toolStripMenuItemSearch.Name = "toolStripMenuItemSearch";
			this.toolStripMenuItemSearch.Size = new System.Drawing.Size(58, 21);
			this.toolStripMenuItemSearch.Text = "查询(&F)";
			// 
			// toolStripMenuItemFindM
			// 
			this.toolStripMenuItemFindM.CheckOnClick = true;
			this.toolStripMenuItemFindM.Name = "toolStripMenuItemFindM";
			this.toolStripMenuItemFindM.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
			this.toolStripMenuItemFindM.Size = new System.Drawing.Size(193, 22);
			this.toolStripMenuItemFindM.Text = "查找关键字(&F)";
			this.toolStripMenuItemFindM.CheckedChanged += new System.EventHandler(this.toolStripMenuItemFindM_CheckedChanged);
			// 
			// toolStripMenuItemCalc
			// 
			this.toolStripMenuItemCalc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripSplitButtonCalcM,
				this.toolStripMenuItemCalcPartM,
				this.toolStripSeparatorSelectAndFileM,
				this.toolStripMenuItemCalcFileM});
			this.toolStripMenuItemCalc.Name = "toolStripMenuItemCalc";
			this.toolStripMenuItemCalc.Size = new System.Drawing.Size(60, 21);
			this.toolStripMenuItemCalc.Text = "统计(&C)";
			// 
			// toolStripSplitButtonCalcM
			// 
			this.toolStripSplitButtonCalcM.Name = "toolStripSplitButtonCalcM";
			this.toolStripSplitButtonCalcM.ShortcutKeys = System.Windows.Forms.Keys.F8;
			this.toolStripSplitButtonCalcM.Size = new System.Drawing.Size(193, 22);
			this.toolStripSplitButtonCalcM.Text = "全文统计(&W)...";
			this.toolStripSplitButtonCalcM.Click += new System.EventHandler(this.toolStripMenuItemCalcWholeT_Click);
			// 
			// toolStripMenuItemCalcPartM
			// 
			this.toolStripMenuItemCalcPartM.Name = "toolStripMenuItemCalcPartM";
			this.toolStripMenuItemCalcPartM.ShortcutKeys = System.Windows.Forms.Keys.F9;
			this.toolStripMenuItemCalcPartM.Size = new System.Drawing.Size(193, 22);
			this.toolStripMenuItemCalcPartM.Text = "选中区域统计(&P)...";
			this.toolStripMenuItemCalcPartM.Click += new System.EventHandler(this.toolStripMenuItemCalcPart_Click);
			// 
			// toolStripSeparatorSelectAndFileM
			// 
			this.toolStripSeparatorSelectAndFileM.Name = "toolStripSeparatorSelectAndFileM";
			this.toolStripSeparatorSelectAndFileM.Size = new System.Drawing.Size(190, 6);
			// 
			// toolStripMenuItemCalcFileM
			// 
			this.toolStripMenuItemCalcFileM.Name = "toolStripMenuItemCalcFileM";
			this.toolStripMenuItemCalcFileM.Size = new System.Drawing.Size(193, 22);
			this.toolStripMenuItemCalcFileM.Text = "统计文件(&F)...";
			this.toolStripMenuItemCalcFileM.Click += new System.EventHandler(this.toolStripMenuItemCalcFile_Click);
			// 
			// toolStripMenuItemOptions
			// 
			this.toolStripMenuItemOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemOpacityM,
				this.toolStripMenuItemSettings});
			this.toolStripMenuItemOptions.Name = "toolStripMenuItemOptions";
			this.toolStripMenuItemOptions.Size = new System.Drawing.Size(62, 21);
			this.toolStripMenuItemOptions.Text = "设置(&O)";
			// 
			// toolStripMenuItemOpacityM
			// 
			this.toolStripMenuItemOpacityM.Name = "toolStripMenuItemOpacityM";
			this.toolStripMenuItemOpacityM.Size = new System.Drawing.Size(208, 22);
			this.toolStripMenuItemOpacityM.Text = "设置编辑窗不透明度(&T)...";
			this.toolStripMenuItemOpacityM.Click += new System.EventHandler(this.toolStripMenuItemOpacity_Click);
			// 
			// toolStripMenuItemSettings
			// 
			this.toolStripMenuItemSettings.Name = "toolStripMenuItemSettings";
			this.toolStripMenuItemSettings.Size = new System.Drawing.Size(208, 22);
			this.toolStripMenuItemSettings.Text = "详细参数设置(&S)...";
			this.toolStripMenuItemSettings.Click += new System.EventHandler(this.toolStripButtonOptions_Click);
			// 
			// toolStripMenuItemHelp
			// 
			this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemAboutM,
				this.toolStripSeparatorAboutAndSuchSoftsM,
				this.toolStripMenuItemSuchSoftsM,
				this.toolStripMenuItemFenlelioM});
			this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
			this.toolStripMenuItemHelp.Size = new System.Drawing.Size(61, 21);
			this.toolStripMenuItemHelp.Text = "帮助(&H)";
			// 
			// toolStripMenuItemAboutM
			// 
			this.toolStripMenuItemAboutM.Name = "toolStripMenuItemAboutM";
			this.toolStripMenuItemAboutM.Size = new System.Drawing.Size(205, 22);
			this.toolStripMenuItemAboutM.Text = "关于 MoneyMEMO (&A)";
			this.toolStripMenuItemAboutM.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
			// 
			// toolStripSeparatorAboutAndSuchSoftsM
			// 
			this.toolStripSeparatorAboutAndSuchSoftsM.Name = "toolStripSeparatorAboutAndSuchSoftsM";
			this.toolStripSeparatorAboutAndSuchSoftsM.Size = new System.Drawing.Size(202, 6);
			// 
			// toolStripMenuItemSuchSoftsM
			// 
			this.toolStripMenuItemSuchSoftsM.Name = "toolStripMenuItemSuchSoftsM";
			this.toolStripMenuItemSuchSoftsM.Size = new System.Drawing.Size(205, 22);
			this.toolStripMenuItemSuchSoftsM.Text = "这些软件(&S)";
			this.toolStripMenuItemSuchSoftsM.Click += new System.EventHandler(this.toolStripMenuItemSuchSofts_Click);
			// 
			// toolStripMenuItemFenlelioM
			// 
			this.toolStripMenuItemFenlelioM.Name = "toolStripMenuItemFenlelioM";
			this.toolStripMenuItemFenlelioM.Size = new System.Drawing.Size(205, 22);
			this.toolStripMenuItemFenlelioM.Text = "作者主页(&C)";
			this.toolStripMenuItemFenlelioM.Click += new System.EventHandler(this.toolStripMenuItemFenlelio_Click);
			// 
			// toolStripTextBoxDateAndTimeAndWeek
			// 
			this.toolStripTextBoxDateAndTimeAndWeek.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripTextBoxDateAndTimeAndWeek.BackColor = System.Drawing.SystemColors.Control;
			this.toolStripTextBoxDateAndTimeAndWeek.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.toolStripTextBoxDateAndTimeAndWeek.Name = "toolStripTextBoxDateAndTimeAndWeek";
			this.toolStripTextBoxDateAndTimeAndWeek.ReadOnly = true;
			this.toolStripTextBoxDateAndTimeAndWeek.Size = new System.Drawing.Size(200, 21);
			this.toolStripTextBoxDateAndTimeAndWeek.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolStripTextBoxDateAndTimeAndWeek.ToolTipText = "日期、时间、星期";
			this.toolStripTextBoxDateAndTimeAndWeek.Click += new System.EventHandler(this.toolStripMenuItemInsertFromCalender_Click);
			// 
			// toolStripOperations
			// 
			this.toolStripOperations.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripOperations.ImageScalingSize = new System.Drawing.Size(48, 48);
			this.toolStripOperations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripSplitButtonAbout,
				this.toolStripButtonNew,
				this.toolStripDropDownButtonInput,
				this.toolStripDropDownButtonOutput,
				this.toolStripSeparatorOutputAndOptions,
				this.toolStripButtonSearch,
				this.toolStripSplitButtonDateTime,
				this.toolStripDropDownButtonEdit,
				this.toolStripSplitButtonCalcT,
				this.toolStripSeparatorCalcAndOptions,
				this.toolStripButtonOptions});
			this.toolStripOperations.Location = new System.Drawing.Point(0, 25);
			this.toolStripOperations.Name = "toolStripOperations";
			this.toolStripOperations.Size = new System.Drawing.Size(624, 72);
			this.toolStripOperations.Stretch = true;
			this.toolStripOperations.TabIndex = 0;
			this.toolStripOperations.Text = "操作";
			// 
			// toolStripSplitButtonAbout
			// 
			this.toolStripSplitButtonAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSplitButtonAbout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemAbout,
				this.toolStripSeparatorAboutAndSuchSofts,
				this.toolStripMenuItemSuchSofts,
				this.toolStripMenuItemFenlelio});
			this.toolStripSplitButtonAbout.Image = global::Resources2.dv();
			this.toolStripSplitButtonAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButtonAbout.Name = "toolStripSplitButtonAbout";
			this.toolStripSplitButtonAbout.Size = new System.Drawing.Size(64, 69);
			this.toolStripSplitButtonAbout.Text = "关于";
			this.toolStripSplitButtonAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripSplitButtonAbout.ButtonClick += new System.EventHandler(this.toolStripMenuItemAbout_Click);
			// 
			// toolStripMenuItemAbout
			// 
			this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
			this.toolStripMenuItemAbout.Size = new System.Drawing.Size(205, 22);
			this.toolStripMenuItemAbout.Text = "关于 MoneyMEMO (&A)";
			this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
			// 
			// toolStripSeparatorAboutAndSuchSofts
			// 
			this.toolStripSeparatorAboutAndSuchSofts.Name = "toolStripSeparatorAboutAndSuchSofts";
			this.toolStripSeparatorAboutAndSuchSofts.Size = new System.Drawing.Size(202, 6);
			// 
			// toolStripMenuItemSuchSofts
			// 
			this.toolStripMenuItemSuchSofts.Name = "toolStripMenuItemSuchSofts";
			this.toolStripMenuItemSuchSofts.Size = new System.Drawing.Size(205, 22);
			this.toolStripMenuItemSuchSofts.Text = "这些软件(&S)";
			this.toolStripMenuItemSuchSofts.Click += new System.EventHandler(this.toolStripMenuItemSuchSofts_Click);
			// 
			// toolStripMenuItemFenlelio
			// 
			this.toolStripMenuItemFenlelio.Name = "toolStripMenuItemFenlelio";
			this.toolStripMenuItemFenlelio.Size = new System.Drawing.Size(205, 22);
			this.toolStripMenuItemFenlelio.Text = "作者主页(&C)";
			this.toolStripMenuItemFenlelio.Click += new System.EventHandler(this.toolStripMenuItemFenlelio_Click);
			// 
			// toolStripButtonNew
			// 
			this.toolStripButtonNew.Image = global::Resources2.dw();
			this.toolStripButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNew.Name = "toolStripButtonNew";
			this.toolStripButtonNew.Size = new System.Drawing.Size(52, 69);
			this.toolStripButtonNew.Text = "清空";
			this.toolStripButtonNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonNew.Click += new System.EventHandler(this.toolStripButtonNew_Click);
			// 
			// toolStripDropDownButtonInput
			// 
			this.toolStripDropDownButtonInput.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemInputFromFile,
				this.toolStripMenuItemInputFromClipboard});
			this.toolStripDropDownButtonInput.Image = global::Resources2.dx();
			this.toolStripDropDownButtonInput.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButtonInput.Name = "toolStripDropDownButtonInput";
			this.toolStripDropDownButtonInput.Size = new System.Drawing.Size(61, 69);
			this.toolStripDropDownButtonInput.Text = "导入";
			this.toolStripDropDownButtonInput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// toolStripMenuItemInputFromFile
			// 
			this.toolStripMenuItemInputFromFile.Name = "toolStripMenuItemInputFromFile";
			this.toolStripMenuItemInputFromFile.Size = new System.Drawing.Size(164, 22);
			this.toolStripMenuItemInputFromFile.Text = "从文件导入(&F)";
			this.toolStripMenuItemInputFromFile.Click += new System.EventHandler(this.toolStripMenuItemInputFromFile_Click);
			// 
			// toolStripMenuItemInputFromClipboard
			// 
			this.toolStripMenuItemInputFromClipboard.Name = "toolStripMenuItemInputFromClipboard";
			this.toolStripMenuItemInputFromClipboard.Size = new System.Drawing.Size(164, 22);
			this.toolStripMenuItemInputFromClipboard.Text = "从剪贴板导入(&C)";
			this.toolStripMenuItemInputFromClipboard.Click += new System.EventHandler(this.toolStripMenuItemInputFromClipboard_Click);
			// 
			// toolStripDropDownButtonOutput
			// 
			this.toolStripDropDownButtonOutput.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemOutputToFile,
				this.toolStripMenuItemOutputToClipboard});
			this.toolStripDropDownButtonOutput.Image = global::Resources2.dz();
			this.toolStripDropDownButtonOutput.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButtonOutput.Name = "toolStripDropDownButtonOutput";
			this.toolStripDropDownButtonOutput.Size = new System.Drawing.Size(61, 69);
			this.toolStripDropDownButtonOutput.Text = "导出";
			this.toolStripDropDownButtonOutput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// toolStripMenuItemOutputToFile
			// 
			this.toolStripMenuItemOutputToFile.Name = "toolStripMenuItemOutputToFile";
			this.toolStripMenuItemOutputToFile.Size = new System.Drawing.Size(164, 22);
			this.toolStripMenuItemOutputToFile.Text = "导出到文件(&F)";
			this.toolStripMenuItemOutputToFile.Click += new System.EventHandler(this.toolStripMenuItemOutputToFile_Click);
			// 
			// toolStripMenuItemOutputToClipboard
			// 
			this.toolStripMenuItemOutputToClipboard.Name = "toolStripMenuItemOutputToClipboard";
			this.toolStripMenuItemOutputToClipboard.Size = new System.Drawing.Size(164, 22);
			this.toolStripMenuItemOutputToClipboard.Text = "导出到剪贴板(&C)";
			this.toolStripMenuItemOutputToClipboard.Click += new System.EventHandler(this.toolStripMenuItemOutputToClipboard_Click);
			// 
			// toolStripSeparatorOutputAndOptions
			// 
			this.toolStripSeparatorOutputAndOptions.Name = "toolStripSeparatorOutputAndOptions";
			this.toolStripSeparatorOutputAndOptions.Size = new System.Drawing.Size(6, 72);
			// 
			// toolStripButtonSearch
			// 
			this.toolStripButtonSearch.CheckOnClick = true;
			this.toolStripButtonSearch.Image = global::Resources2.ea();
			this.toolStripButtonSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSearch.Name = "toolStripButtonSearch";
			this.toolStripButtonSearch.Size = new System.Drawing.Size(52, 69);
			this.toolStripButtonSearch.Text = "查找";
			this.toolStripButtonSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonSearch.CheckedChanged += new System.EventHandler(this.toolStripButtonFind_CheckedChanged);
			// 
			// toolStripSplitButtonDateTime
			// 
			this.toolStripSplitButtonDateTime.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemInsertDate,
				this.toolStripMenuItemInsertTime,
				this.toolStripMenuItemInsertWeek,
				this.toolStripSeparatorInsertSingleAndMultiple,
				this.toolStripMenuItemInsertDateAndTime,
				this.toolStripMenuItemInsertDateAndWeek,
				this.toolStripMenuItemInsertDateAndTimeAndWeek,
				this.toolStripSeparatorMultipleAndSelection,
				this.toolStripMenuItemInsertFromCalender});
			this.toolStripSplitButtonDateTime.Image = global::Resources2.dp();
			this.toolStripSplitButtonDateTime.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButtonDateTime.Name = "toolStripSplitButtonDateTime";
			this.toolStripSplitButtonDateTime.Size = new System.Drawing.Size(64, 69);
			this.toolStripSplitButtonDateTime.Text = "今日";
			this.toolStripSplitButtonDateTime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripSplitButtonDateTime.ToolTipText = "插入当天的日期";
			this.toolStripSplitButtonDateTime.ButtonClick += new System.EventHandler(this.toolStripSplitButtonDateTime_ButtonClick);
			// 
			// toolStripMenuItemInsertDate
			// 
			this.toolStripMenuItemInsertDate.Name = "toolStripMenuItemInsertDate";
			this.toolStripMenuItemInsertDate.Size = new System.Drawing.Size(247, 22);
			this.toolStripMenuItemInsertDate.Text = "插入当前的日期(&D)";
			this.toolStripMenuItemInsertDate.Click += new System.EventHandler(this.toolStripSplitButtonDateTime_ButtonClick);
			// 
			// toolStripMenuItemInsertTime
			// 
			this.toolStripMenuItemInsertTime.Name = "toolStripMenuItemInsertTime";
			this.toolStripMenuItemInsertTime.Size = new System.Drawing.Size(247, 22);
			this.toolStripMenuItemInsertTime.Text = "插入当前的时间(&T)";
			this.toolStripMenuItemInsertTime.Click += new System.EventHandler(this.toolStripMenuItemInsertTime_Click);
			// 
			// toolStripMenuItemInsertWeek
			// 
			this.toolStripMenuItemInsertWeek.Name = "toolStripMenuItemInsertWeek";
			this.toolStripMenuItemInsertWeek.Size = new System.Drawing.Size(247, 22);
			this.toolStripMenuItemInsertWeek.Text = "插入当前的星期(&W)";
			this.toolStripMenuItemInsertWeek.Click += new System.EventHandler(this.toolStripMenuItemInsertWeek_Click);
			// 
			// toolStripSeparatorInsertSingleAndMultiple
			// 
			this.toolStripSeparatorInsertSingleAndMultiple.Name = "toolStripSeparatorInsertSingleAndMultiple";
			this.toolStripSeparatorInsertSingleAndMultiple.Size = new System.Drawing.Size(244, 6);
			// 
			// toolStripMenuItemInsertDateAndTime
			// 
			this.toolStripMenuItemInsertDateAndTime.Name = "toolStripMenuItemInsertDateAndTime";
			this.toolStripMenuItemInsertDateAndTime.Size = new System.Drawing.Size(247, 22);
			this.toolStripMenuItemInsertDateAndTime.Text = "插入当前的日期、时间(&1)";
			this.toolStripMenuItemInsertDateAndTime.Click += new System.EventHandler(this.toolStripMenuItemInsertDateAndTime_Click);
			// 
			// toolStripMenuItemInsertDateAndWeek
			// 
			this.toolStripMenuItemInsertDateAndWeek.Name = "toolStripMenuItemInsertDateAndWeek";
			this.toolStripMenuItemInsertDateAndWeek.Size = new System.Drawing.Size(247, 22);
			this.toolStripMenuItemInsertDateAndWeek.Text = "插入当前的日期、星期(&2)";
			this.toolStripMenuItemInsertDateAndWeek.Click += new System.EventHandler(this.toolStripMenuItemInsertDateAndWeek_Click);
			// 
			// toolStripMenuItemInsertDateAndTimeAndWeek
			// 
			this.toolStripMenuItemInsertDateAndTimeAndWeek.Name = "toolStripMenuItemInsertDateAndTimeAndWeek";
			this.toolStripMenuItemInsertDateAndTimeAndWeek.Size = new System.Drawing.Size(247, 22);
			this.toolStripMenuItemInsertDateAndTimeAndWeek.Text = "插入当前的日期、时间、星期(&3)";
			this.toolStripMenuItemInsertDateAndTimeAndWeek.Click += new System.EventHandler(this.toolStripMenuItemInsertDateAndTimeAndWeek_Click);
			// 
			// toolStripSeparatorMultipleAndSelection
			// 
			this.toolStripSeparatorMultipleAndSelection.Name = "toolStripSeparatorMultipleAndSelection";
			this.toolStripSeparatorMultipleAndSelection.Size = new System.Drawing.Size(244, 6);
			// 
			// toolStripMenuItemInsertFromCalender
			// 
			this.toolStripMenuItemInsertFromCalender.Name = "toolStripMenuItemInsertFromCalender";
			this.toolStripMenuItemInsertFromCalender.Size = new System.Drawing.Size(247, 22);
			this.toolStripMenuItemInsertFromCalender.Text = "插入从日历选择的日期(&S)...";
			this.toolStripMenuItemInsertFromCalender.Click += new System.EventHandler(this.toolStripMenuItemInsertFromCalender_Click);
			// 
			// toolStripDropDownButtonEdit
			// 
			this.toolStripDropDownButtonEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemUndoT,
				this.toolStripMenuItemRedoT,
				this.toolStripSeparatorRedoAndCutT,
				this.toolStripMenuItemCutT,
				this.toolStripMenuItemCopyT,
				this.toolStripMenuItemPasteT,
				this.toolStripSeparatorPasteAndSelectAllT,
				this.toolStripMenuItemSelectAllT,
				this.toolStripMenuItemInsertSep,
				this.toolStripSeparatorInsertAndClearT,
				this.toolStripMenuItemClear,
				this.toolStripMenuItemRecovery,
				this.toolStripSeparatorRecoveryAndOpacityT,
				this.toolStripMenuItemOpacity});
			this.toolStripDropDownButtonEdit.Image = global::Resources2.dq();
			this.toolStripDropDownButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButtonEdit.Name = "toolStripDropDownButtonEdit";
			this.toolStripDropDownButtonEdit.Size = new System.Drawing.Size(61, 69);
			this.toolStripDropDownButtonEdit.Text = "编辑";
			this.toolStripDropDownButtonEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// toolStripMenuItemUndoT
			// 
			this.toolStripMenuItemUndoT.Name = "toolStripMenuItemUndoT";
			this.toolStripMenuItemUndoT.Size = new System.Drawing.Size(208, 22);
			this.toolStripMenuItemUndoT.Text = "撤消(&U)";
			this.toolStripMenuItemUndoT.Click += new System.EventHandler(this.toolStripMenuItemUndo_Click);
			// 
			// toolStripMenuItemRedoT
			// 
			this.toolStripMenuItemRedoT.Name = "toolStripMenuItemRedoT";
			this.toolStripMenuItemRedoT.Size = new System.Drawing.Size(208, 22);
			this.toolStripMenuItemRedoT.Text = "恢复(&R)";
			this.toolStripMenuItemRedoT.Click += new System.EventHandler(this.toolStripMenuItemRedo_Click);
			// 
			// toolStripSeparatorRedoAndCutT
			// 
			this.toolStripSeparatorRedoAndCutT.Name = "toolStripSeparatorRedoAndCutT";
			this.toolStripSeparatorRedoAndCutT.Size = new System.Drawing.Size(205, 6);
			// 
			// toolStripMenuItemCutT
			// 
			this.toolStripMenuItemCutT.Name = "toolStripMenuItemCutT";
			this.toolStripMenuItemCutT.Size = new System.Drawing.Size(208, 22);
			this.toolStripMenuItemCutT.Text = "剪切(&T)";
			this.toolStripMenuItemCutT.Click += new System.EventHandler(this.toolStripMenuItemCut_Click);
			// 
			// toolStripMenuItemCopyT
			// 
			this.toolStripMenuItemCopyT.Name = "toolStripMenuItemCopyT";
			this.toolStripMenuItemCopyT.Size = new System.Drawing.Size(208, 22);
			this.toolStripMenuItemCopyT.Text = "复制(&C)";
			this.toolStripMenuItemCopyT.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
			// 
			// toolStripMenuItemPasteT
			// 
			this.toolStripMenuItemPasteT.Name = "toolStripMenuItemPasteT";
			this.toolStripMenuItemPasteT.Size = new System.Drawing.Size(208, 22);
			this.toolStripMenuItemPasteT.Text = "粘贴(&P)";
			this.toolStripMenuItemPasteT.Click += new System.EventHandler(this.toolStripMenuItemPaste_Click);
			// 
			// toolStripSeparatorPasteAndSelectAllT
			// 
			this.toolStripSeparatorPasteAndSelectAllT.Name = "toolStripSeparatorPasteAndSelectAllT";
			this.toolStripSeparatorPasteAndSelectAllT.Size = new System.Drawing.Size(205, 6);
			// 
			// toolStripMenuItemSelectAllT
			// 
			this.toolStripMenuItemSelectAllT.Name = "toolStripMenuItemSelectAllT";
			this.toolStripMenuItemSelectAllT.Size = new System.Drawing.Size(208, 22);
			this.toolStripMenuItemSelectAllT.Text = "全选(&A)";
			this.toolStripMenuItemSelectAllT.Click += new System.EventHandler(this.toolStripMenuItemSelectAll_Click);
			// 
			// toolStripMenuItemInsertSep
			// 
			this.toolStripMenuItemInsertSep.Name = "toolStripMenuItemInsertSep";
			this.toolStripMenuItemInsertSep.Size = new System.Drawing.Size(208, 22);
			this.toolStripMenuItemInsertSep.Text = "插入分段统计分隔符(&S)";
			this.toolStripMenuItemInsertSep.Click += new System.EventHandler(this.toolStripMenuItemInsertSep_Click);
			// 
			// toolStripSeparatorInsertAndClearT
			// 
			this.toolStripSeparatorInsertAndClearT.Name = "toolStripSeparatorInsertAndClearT";
			this.toolStripSeparatorInsertAndClearT.Size = new System.Drawing.Size(205, 6);
			// 
			// toolStripMenuItemClear
			// 
			this.toolStripMenuItemClear.Name = "toolStripMenuItemClear";
			this.toolStripMenuItemClear.Size = new System.Drawing.Size(208, 22);
			this.toolStripMenuItemClear.Text = "清空(&C)";
			this.toolStripMenuItemClear.Click += new System.EventHandler(this.toolStripButtonNew_Click);
			// 
			// toolStripMenuItemRecovery
			// 
			this.toolStripMenuItemRecovery.Name = "toolStripMenuItemRecovery";
			this.toolStripMenuItemRecovery.Size = new System.Drawing.Size(208, 22);
			this.toolStripMenuItemRecovery.Text = "恢复上次保存的记录(&B)";
			this.toolStripMenuItemRecovery.Click += new System.EventHandler(this.toolStripMenuItemRecovery_Click);
			// 
			// toolStripSeparatorRecoveryAndOpacityT
			// 
			this.toolStripSeparatorRecoveryAndOpacityT.Name = "toolStripSeparatorRecoveryAndOpacityT";
			this.toolStripSeparatorRecoveryAndOpacityT.Size = new System.Drawing.Size(205, 6);
			// 
			// toolStripMenuItemOpacity
			// 
			this.toolStripMenuItemOpacity.Name = "toolStripMenuItemOpacity";
			this.toolStripMenuItemOpacity.Size = new System.Drawing.Size(208, 22);
			this.toolStripMenuItemOpacity.Text = "设置编辑窗不透明度(&T)...";
			this.toolStripMenuItemOpacity.Click += new System.EventHandler(this.toolStripMenuItemOpacity_Click);
			// 
			// toolStripSplitButtonCalcT
			// 
			this.toolStripSplitButtonCalcT.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemCalcWholeT,
				this.toolStripMenuItemCalcPartT,
				this.toolStripSeparatorSelectAndFile,
				this.toolStripMenuItemCalcFile});
			this.toolStripSplitButtonCalcT.Image = global::Resources2.dm();
			this.toolStripSplitButtonCalcT.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButtonCalcT.Name = "toolStripSplitButtonCalcT";
			this.toolStripSplitButtonCalcT.Size = new System.Drawing.Size(64, 69);
			this.toolStripSplitButtonCalcT.Text = "统计";
			this.toolStripSplitButtonCalcT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripSplitButtonCalcT.ButtonClick += new System.EventHandler(this.toolStripSplitButtonCalcT_ButtonClick);
			// 
			// toolStripMenuItemCalcWholeT
			// 
			this.toolStripMenuItemCalcWholeT.Name = "toolStripMenuItemCalcWholeT";
			this.toolStripMenuItemCalcWholeT.Size = new System.Drawing.Size(172, 22);
			this.toolStripMenuItemCalcWholeT.Text = "全文统计(&W)...";
			this.toolStripMenuItemCalcWholeT.Click += new System.EventHandler(this.toolStripMenuItemCalcWholeT_Click);
			// 
			// toolStripMenuItemCalcPartT
			// 
			this.toolStripMenuItemCalcPartT.Name = "toolStripMenuItemCalcPartT";
			this.toolStripMenuItemCalcPartT.Size = new System.Drawing.Size(172, 22);
			this.toolStripMenuItemCalcPartT.Text = "选中区域统计(&P)...";
			this.toolStripMenuItemCalcPartT.Click += new System.EventHandler(this.toolStripMenuItemCalcPart_Click);
			// 
			// toolStripSeparatorSelectAndFile
			// 
			this.toolStripSeparatorSelectAndFile.Name = "toolStripSeparatorSelectAndFile";
			this.toolStripSeparatorSelectAndFile.Size = new System.Drawing.Size(169, 6);
			// 
			// toolStripMenuItemCalcFile
			// 
			this.toolStripMenuItemCalcFile.Name = "toolStripMenuItemCalcFile";
			this.toolStripMenuItemCalcFile.Size = new System.Drawing.Size(172, 22);
			this.toolStripMenuItemCalcFile.Text = "统计文件(&F)...";
			this.toolStripMenuItemCalcFile.Click += new System.EventHandler(this.toolStripMenuItemCalcFile_Click);
			// 
			// toolStripSeparatorCalcAndOptions
			// 
			this.toolStripSeparatorCalcAndOptions.Name = "toolStripSeparatorCalcAndOptions";
			this.toolStripSeparatorCalcAndOptions.Size = new System.Drawing.Size(6, 72);
			// 
			// toolStripButtonOptions
			// 
			this.toolStripButtonOptions.Image = global::Resources2.dy();
			this.toolStripButtonOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonOptions.Name = "toolStripButtonOptions";
			this.toolStripButtonOptions.Size = new System.Drawing.Size(52, 69);
			this.toolStripButtonOptions.Text = "设置";
			this.toolStripButtonOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonOptions.Click += new System.EventHandler(this.toolStripButtonOptions_Click);
			// 
			// toolStripFind
			// 
			this.toolStripFind.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripFind.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripLabelFind,
				this.toolStripTextBoxFind,
				this.toolStripSeparatorFindAndMatchCase,
				this.toolStripButtonMatchCase,
				this.toolStripSeparatorMatchCaseAndInfo,
				this.toolStripLabelFindReport});
			this.toolStripFind.Location = new System.Drawing.Point(0, 97);
			this.toolStripFind.Name = "toolStripFind";
			this.toolStripFind.Size = new System.Drawing.Size(435, 25);
			this.toolStripFind.Stretch = true;
			this.toolStripFind.TabIndex = 1;
			this.toolStripFind.Text = "查找";
			this.toolStripFind.Visible = false;
			// 
			// toolStripLabelFind
			// 
			this.toolStripLabelFind.Name = "toolStripLabelFind";
			this.toolStripLabelFind.Size = new System.Drawing.Size(63, 22);
			this.toolStripLabelFind.Text = "查找内容: ";
			// 
			// toolStripTextBoxFind
			// 
			this.toolStripTextBoxFind.BackColor = System.Drawing.SystemColors.Window;
			this.toolStripTextBoxFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.toolStripTextBoxFind.Name = "toolStripTextBoxFind";
			this.toolStripTextBoxFind.Size = new System.Drawing.Size(150, 25);
			this.toolStripTextBoxFind.TextChanged += new System.EventHandler(this.toolStripTextBoxFind_TextChanged);
			// 
			// toolStripSeparatorFindAndMatchCase
			// 
			this.toolStripSeparatorFindAndMatchCase.Name = "toolStripSeparatorFindAndMatchCase";
			this.toolStripSeparatorFindAndMatchCase.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonMatchCase
			// 
			this.toolStripButtonMatchCase.CheckOnClick = true;
			this.toolStripButtonMatchCase.Image = global::Resources2.du();
			this.toolStripButtonMatchCase.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonMatchCase.Name = "toolStripButtonMatchCase";
			this.toolStripButtonMatchCase.Size = new System.Drawing.Size(88, 22);
			this.toolStripButtonMatchCase.Text = "区分大小写";
			this.toolStripButtonMatchCase.CheckedChanged += new System.EventHandler(this.toolStripButtonMatchCase_CheckedChanged);
			// 
			// toolStripSeparatorMatchCaseAndInfo
			// 
			this.toolStripSeparatorMatchCaseAndInfo.Name = "toolStripSeparatorMatchCaseAndInfo";
			this.toolStripSeparatorMatchCaseAndInfo.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabelFindReport
			// 
			this.toolStripLabelFindReport.ForeColor = System.Drawing.Color.Red;
			this.toolStripLabelFindReport.Image = global::Resources2.dr();
			this.toolStripLabelFindReport.Name = "toolStripLabelFindReport";
			this.toolStripLabelFindReport.Size = new System.Drawing.Size(108, 22);
			this.toolStripLabelFindReport.Text = "请输入查找内容";
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "文本文件(*.txt)|*.txt|RTF文档(*.rtf)|*.rtf|所有文件(*.*)|*.*";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "文本文件(*.txt)|*.txt|RTF文档(*.rtf)|*.rtf|所有文件(*.*)|*.*";
			// 
			// timerTime
			// 
			this.timerTime.Enabled = true;
			this.timerTime.Interval = 1000;
			this.timerTime.Tick += new System.EventHandler(this.timerTime_Tick);
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(624, 444);
			this.Controls.Add(this.toolStripContainerMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStripMain;
			this.Name = "FormMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MoneyMEMO";
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.SizeChanged += new System.EventHandler(this.FormMain_SizeChanged);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
			this.LocationChanged += new System.EventHandler(this.FormMain_LocationChanged);
			this.toolStripContainerMain.BottomToolStripPanel.ResumeLayout(false);
			this.toolStripContainerMain.BottomToolStripPanel.PerformLayout();
			this.toolStripContainerMain.ContentPanel.ResumeLayout(false);
			this.toolStripContainerMain.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainerMain.TopToolStripPanel.PerformLayout();
			this.toolStripContainerMain.ResumeLayout(false);
			this.toolStripContainerMain.PerformLayout();
			this.statusStripResult.ResumeLayout(false);
			this.statusStripResult.PerformLayout();
			this.contextMenuStripQuickOptions.ResumeLayout(false);
			this.menuStripMain.ResumeLayout(false);
			this.menuStripMain.PerformLayout();
			this.toolStripOperations.ResumeLayout(false);
			this.toolStripOperations.PerformLayout();
			this.toolStripFind.ResumeLayout(false);
			this.toolStripFind.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// 打开URL。
		/// </summary>
		/// <param name="url">要打开的URL。</param>
		private void navigate(string url)
		{
			// Link clicks and both help items come through here.
			try
			{
				// On .NET Framework, Process.Start with a single string hands it to the shell, so
				// a URL opens in the default handler.
				Process.Start(url);
			}
			catch (Exception f)
			{
				// The failure is reported and swallowed, so a bad link never ends the program.
				MessageBox.Show("加载 " + url + " 时发生错误。\n详细信息：" + f.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 插入指定的文本。
		/// </summary>
		/// <param name="curr">要插入的文本。</param>
		private void insert(string curr)
		{
			// Assigning Text below would otherwise trigger a partial recolour; result(true) at the
			// end does a full one, and its finally block sets canCheckTextChange back to true.
			canCheckTextChange = false;
			if (richTextBoxMemo.SelectionLength > 0)
			{
				// Deleting the selection first makes SelectionStart the point of replacement: with
				// "ab123cd" and "123" selected (start 2), the text becomes "abcd", k is 2, and
				// inserting "{x}" gives "ab{x}cd" with the caret at 5.
				richTextBoxMemo.SelectedText = "";
			}
			int k = richTextBoxMemo.SelectionStart;
			// Replacing the whole Text drops all existing formatting, which is why a full recolour
			// follows.
			richTextBoxMemo.Text = richTextBoxMemo.Text.Insert(k, curr);
			// Puts the caret just after the inserted text so the user can keep typing.
			richTextBoxMemo.SelectionStart = k + curr.Length;
			richTextBoxMemo.Focus();
			result(true);
			canCheckSizeChange = true;
		}
		/// <summary>
		/// 统计结果。
		/// </summary>
		/// <param name="recolorAll">是否需要重新着色所有内容，为false则只重新着色当前编辑的区域。</param>
		private void result(bool recolorAll)
		{
			// With both flags off, the Select calls below don't post partial totals through
			// richTextBoxMemo_SelectionChanged, and the edits aren't taken as user typing by
			// richTextBoxMemo_TextChanged.
			canDoPartCalc = canCheckTextChange = false;					//不允许统计变化、不允许检查输入文本变化
			try
			{
			
				double all = 0, pickUp = 0;								//收入(月余额)、支出(月支出)初始化
				string text = richTextBoxMemo.Text;						//保存输入的文本这一正解结果
				Regex Rplus = new Regex(SharedState.InputPattern);	//匹配收入的正则
				MatchCollection Mplus = Rplus.Matches(text);			//匹配后得到的收入内容的集合
				int currIndex = richTextBoxMemo.SelectionStart;			//当前编辑位置
				// A full pass paints everything in OtherColor first, so text that stopped matching
				// loses its old colour; a partial pass skips this and repaints only matches on the
				// caret's line.
				if (recolorAll)
				{
					richTextBoxMemo.SelectAll();						//选择所有输入文本
					richTextBoxMemo.SelectionColor = Settings.Default.OtherColor;		//将其重着为兼容色
				}
				// SelectAll moved the selection, and the per-line test below needs the caret where
				// the user left it.
				richTextBoxMemo.SelectionStart = currIndex;				//指示插入点回到当前编辑位置
				//重着收入成>>>1000dark blue，并统计
				for (int i = 0; i < Mplus.Count; i++)					//对于每一个匹配到的收入
				{
					//只重着当前编辑行的收入
					if (recolorAll || text.Substring(Mplus[i].Index < currIndex ? Mplus[i].Index : currIndex, Math.Abs(Mplus[i].Index - currIndex)).IndexOf("\n") == -1) 
					{
						// The test above recolours a match in partial mode only when no '\n' lies
						// between its start and the caret, in either direction: with the match at
						// 10 and the caret at 14, text[10..14) has no newline and the match is
						// repainted; with a newline at 5, a match at 2 is skipped.
						richTextBoxMemo.Select(Mplus[i].Index, Mplus[i].Length);//选择收入
						richTextBoxMemo.SelectionColor = Settings.Default.InputColor;//着色为收入色
						// The character after the entry is reset so text typed right after an
						// entry doesn't continue its colour.
						richTextBoxMemo.Select(Mplus[i].Index + Mplus[i].Length, 1);//选择下一个字符(';')
						richTextBoxMemo.SelectionColor = Settings.Default.OtherColor;//将其重着为兼容色
					}
					// Totals are summed for every match in the text, even in partial mode; only
					// the painting is limited to the caret's line.
					Regex RBasic = new Regex(Settings.Default.RegexBasic);//匹配金额的正则
					MatchCollection MBasic = RBasic.Matches(Mplus[i].Value);//匹配当前收入后得到的金额集合
					// The amount is the first RegexBasic match inside the entry, converted with
					// the current culture; an entry without one makes MBasic[0] throw, the finally
					// block still restores the flags, and richTextBoxMemo_TextChanged shows the
					// message.
					all += Convert.ToDouble(MBasic[0].Value);			//将金额的数值加入到当月余额
				}
				//重着支出成<<<1000red，并统计
				Regex Rminus = new Regex(SharedState.OutputPattern);	//匹配支出的正则
				// Expenses are painted and summed just as income is, into pickUp instead of all.
				MatchCollection Mminus = Rminus.Matches(text);			//匹配后得到的支出内容的集合
				for (int i = 0; i < Mminus.Count; i++)					//对于每一个匹配到的支出
				{
					//只重着当前编辑行的支出
					if (recolorAll || text.Substring(Mminus[i].Index < currIndex ? Mminus[i].Index : currIndex, Math.Abs(Mminus[i].Index - currIndex)).IndexOf("\n") == -1) 
					{
						richTextBoxMemo.Select(Mminus[i].Index, Mminus[i].Length);//选择支出
						richTextBoxMemo.SelectionColor = Settings.Default.OutputColor;//着色为支出色
						richTextBoxMemo.Select(Mminus[i].Index + Mminus[i].Length, 1);//选择下一个字符(';')
						richTextBoxMemo.SelectionColor = Settings.Default.OtherColor;//将其重着为兼容色
					}
					Regex RBasic = new Regex(Settings.Default.RegexBasic);//匹配金额的正则
					MatchCollection MBasic = RBasic.Matches(Mminus[i].Value);//匹配当前支出后得到的金额集合
					// Same conversion rule as for income: the first amount in the entry, and an
					// exception if there is none.
					pickUp += Convert.ToDouble(MBasic[0].Value);		//将金额的数值加入到当月支出
				}
				//重着日期、时间和星期
				//没有重着检测替换是因为这样做会在更改统计后丢失前面的格式信息，不理想
				Regex RDateTime = new Regex(Settings.Default.RegexDateTime);//匹配日期、时间和星期的正则
				// Date, time and week stamps are only painted, never counted.
				MatchCollection MDateTime = RDateTime.Matches(text);	//匹配后得到的日期、时间和星期内容的集合
				for (int i = 0; i < MDateTime.Count; i++)				//对于每一个匹配到的日期、时间和星期
				{
					//只重着当前编辑行的日期、时间和星期
					if (recolorAll || text.Substring(MDateTime[i].Index < currIndex ? MDateTime[i].Index : currIndex, Math.Abs(MDateTime[i].Index - currIndex)).IndexOf("\n") == -1) 
					{
						richTextBoxMemo.Select(MDateTime[i].Index, MDateTime[i].Length);//选择日期、时间和星期
						richTextBoxMemo.SelectionColor = Settings.Default.TimeColor;//着色为时间色
						richTextBoxMemo.Select(MDateTime[i].Index + MDateTime[i].Length, 1);//选择下一个字符('}')
						richTextBoxMemo.SelectionColor = Settings.Default.OtherColor;//将其重着为兼容色
					}
				}
				richTextBoxMemo.SelectionStart = currIndex;				//指示插入点回到当前编辑位置
				// A zero-length selection at the caret makes the SelectionColor below the colour
				// for the next typed characters.
				richTextBoxMemo.SelectionLength = 0;
				richTextBoxMemo.SelectionColor = Settings.Default.OtherColor;//当前插入点使用兼容色着色
				// Example: all = 1500 and pickUp = 320.5 show 1500.00, 320.50 and a balance of
				// 1179.50, each with two decimals.
				toolStripStatusLabelResult.Text = "收入：" + all.ToString("0.00") + "元  支出：" + pickUp.ToString("0.00") + "元  余额：" + (all - pickUp).ToString("0.00") + "元";
			}
			finally
			{
				// The flags are re-enabled even when an amount fails to convert, so later typing
				// is still recoloured and counted.
				canDoPartCalc = canCheckTextChange = true;				//允许统计变化、允许检查输入文本变化
			}
		}
		/// <summary>
		/// 打开“这些软件”页面
		/// </summary>
		private void toolStripMenuItemSuchSofts_Click(object sender, System.EventArgs e)
		{
			// The page address comes from settings, so it can be changed without code edits.
			navigate(Settings.Default.SuchSofts);
		}
		/// <summary>
		/// 打开作者主页
		/// </summary>
		private void toolStripMenuItemFenlelio_Click(object sender, System.EventArgs e)
		{
			// Settings.Default.Cupis supplies the address to open.
			navigate(Settings.Default.Cupis);
		}
		/// <summary>
		/// 用于创建新的记录
		/// </summary>
		private void toolStripButtonNew_Click(object sender, System.EventArgs e)
		{
			// canCheckTextChange is left on, so clearing fires TextChanged and result(false)
			// resets the totals to zero.
			richTextBoxMemo.Text = "";
			richTextBoxMemo.Focus();
		}
		/// <summary>
		/// 显示关于对话框
		/// </summary>
		private void toolStripMenuItemAbout_Click(object sender, System.EventArgs e)
		{
			// Modal, so the editor waits until the dialog closes.
			new AboutForm().ShowDialog();
		}
		/// <summary>
		/// 设置程序参数
		/// </summary>
		private void toolStripButtonOptions_Click(object sender, System.EventArgs e)
		{
			// The dialog is given the current opacity; once it closes, opacity and word wrap are
			// read back from Settings.Default, so whatever the dialog stored there takes effect.
			new FormOptions(Opacity).ShowDialog();
			//重新加载设置
			Opacity = Settings.Default.Opacity;
			richTextBoxMemo.WordWrap = Settings.Default.WordWrap;
			// Colours or patterns may have changed in the dialog, so the whole text is repainted
			// and recounted.
			result(true);							//重着和重统计
			richTextBoxMemo.Focus();
		}
		/// <summary>
		/// 窗体启动
		/// </summary>
		private void FormMain_Load(object sender, System.EventArgs e)
		{
			//设置初始状况
			Opacity = Settings.Default.Opacity;		//不透明度
			// Restores the size and position that the SizeChanged and LocationChanged handlers
			// stored in the last session.
			Size = Settings.Default.WindowSize;		//大小
			Location = Settings.Default.StartPosition;//位置
			// canCheckSizeChange stays false until this point, so the size changes raised while
			// the designer sets up the form don't overwrite the stored size.
			WindowState = Settings.Default.Maximize ?
				FormWindowState.Maximized :
				FormWindowState.Normal;				//窗口状态
			//是否检测大小改变
			canCheckSizeChange = true;
			//是否启动口令对话框
			if (Settings.Default.UsePassword)
			{
				// Shown modally before the saved memo is put into the editor.
				new PromptForm().ShowDialog();
			}
			//如果自动保存则加载上次保存的记录
			if (Settings.Default.AutoSave)
			{
				// The saved text is assigned with change handling off, and result(true) then
				// paints and counts it in one pass.
				canCheckTextChange = false;
				richTextBoxMemo.Text = Settings.Default.MEMO;
				canCheckTextChange = true;
				// After this, both find toggles are set from FindVisible; their CheckedChanged
				// handlers show the find bar if it was open last time.
				result(true);						//重着和重统计
			}
			//检查是否启用查找窗口
			toolStripMenuItemFindM.Checked = toolStripButtonSearch.Checked =
				Settings.Default.FindVisible;
		}
		/// <summary>
		/// 窗体关闭
		/// </summary>
		private void FormMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			//保存记录
			if (Settings.Default.AutoSave && canSave)
			{
				// canSave is public and static, so other code can stop the text from being stored
				// even when AutoSave is on.
				Settings.Default.MEMO = richTextBoxMemo.Text;
			}
			// Writes every setting changed during the session, including window size and position,
			// not just the memo.
			Settings.Default.Save();				//保存配置
		}
		/// <summary>
		/// 插入当天的日期
		/// </summary>
		private void toolStripSplitButtonDateTime_ButtonClick(object sender, System.EventArgs e)
		{
			// Fields are not zero-padded, so month 3 appears as "3"; the braces wrap every stamp
			// the insert items produce.
			insert("{" + DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + DateTime.Now.Day + "}");
		}
		/// <summary>
		/// 插入当前的时间
		/// </summary>
		private void toolStripMenuItemInsertTime_Click(object sender, System.EventArgs e)
		{
			// Hours, minutes and seconds are not padded: 9:05:07 is inserted as "{9:5:7}".
			insert("{" + DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second + "}");
		}
		/// <summary>
		/// 插入当前的星期
		/// </summary>
		private void toolStripMenuItemInsertWeek_Click(object sender, System.EventArgs e)
		{
			// The day name comes from the current culture, so its language follows the system
			// settings.
			insert("{" + CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DateTime.Now.DayOfWeek) + "}");
		}
		/// <summary>
		/// 插入当前的日期、时间
		/// </summary>
		private void toolStripMenuItemInsertDateAndTime_Click(object sender, System.EventArgs e)
		{
			// Same unpadded date and time fields as the single stamps, joined by a space.
			insert("{" + DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + DateTime.Now.Day + " " + 
				DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second + "}");
		}
		/// <summary>
		/// 插入当前的日期、星期
		/// </summary>
		private void toolStripMenuItemInsertDateAndWeek_Click(object sender, System.EventArgs e)
		{
			// Date followed by the culture's day name.
			insert("{" + DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + DateTime.Now.Day + " " +
				CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DateTime.Now.DayOfWeek) + "}");
		}
		/// <summary>
		/// 插入当前的日期、时间、星期
		/// </summary>
		private void toolStripMenuItemInsertDateAndTimeAndWeek_Click(object sender, System.EventArgs e)
		{
			// Date, time and day name in that order, separated by spaces.
			insert( "{" + DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + DateTime.Now.Day + " " +
				DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second + " " + 
				CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DateTime.Now.DayOfWeek) + "}");
		}
		/// <summary>
		/// 自动统计与重着
		/// </summary>
		private void richTextBoxMemo_TextChanged(object sender, System.EventArgs e)
		{
			// Off whenever code is changing the text itself; those paths call result on their own.
			if (canCheckTextChange) 
			{
				//如果需要查找内容则在变化时重新查找
				if (toolStripFind.Visible) 
				{
					// Reruns the search so highlights follow the edited text; the null arguments
					// are ignored by that handler.
					toolStripTextBoxFind_TextChanged(null, null);
				}
				try 
				{
					// Partial pass: totals cover the whole text, but only the caret's line is
					// repainted.
					result(false);					//重着和重统计
				}
				catch(Exception ex)
				{
					// A conversion failure inside result replaces the totals with the error text.
					toolStripStatusLabelResult.Text = "统计出错，详细信息：" + ex.Message;
				}
			}
		}
		/// <summary>
		/// 打开点击的链接
		/// </summary>
		private void richTextBoxMemo_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			// Links detected by the RichTextBox open through navigate.
			navigate(e.LinkText);
		}
		/// <summary>
		/// 导入
		/// </summary>
		private void toolStripMenuItemInputFromFile_Click(object sender, System.EventArgs e)
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK) 
			{
				try
				{
					// The finally block below turns this back on whether or not loading succeeds.
					canCheckTextChange = false;
					// The file format is decided by the extension, case-insensitively; anything
					// not ending in .rtf is read as plain text in Encoding.Default, the system
					// code page on .NET Framework.
					if (!openFileDialog.FileName.ToLower().EndsWith(".rtf"))
					{
						StreamReader fileReader = new StreamReader(openFileDialog.FileName, Encoding.Default );
						// The caret offset is kept so the view stays near where the user was in
						// the old text.
						int currIndex = richTextBoxMemo.SelectionStart;
						string fileText = fileReader.ReadToEnd();
						richTextBoxMemo.Text = fileText;
						fileReader.Close();
						richTextBoxMemo.Select(currIndex, 0);
					}
					else
					{
						// Loads RTF with its formatting; result(true) then paints entry colours
						// over it.
						richTextBoxMemo.LoadFile(openFileDialog.FileName, RichTextBoxStreamType.RichText);
					}
					result(true);					//重着和重统计
				}
				catch(Exception ex)
				{
					MessageBox.Show("导入文件时发生错误。\n详细信息：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					// Set here so that a file that fails to read does not leave canCheckTextChange false.
					canCheckTextChange = true;
					richTextBoxMemo.Focus();
				}
			}
		}
		/// <summary>
		/// 导出
		/// </summary>
		private void toolStripMenuItemOutputToFile_Click(object sender, System.EventArgs e)
		{
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// FilterIndex is 1-based and 2 is the RTF entry, so export chooses the format
					// by the chosen filter rather than by the extension as import does.
					if (saveFileDialog.FilterIndex != 2)
					{
						// false overwrites an existing file instead of appending.
						StreamWriter fileWriter = new StreamWriter(saveFileDialog.FileName, false, Encoding.Default);
						StringReader outRead = new StringReader(richTextBoxMemo.Text);
						//逐行写入文件
						string temp;
						while((temp = outRead.ReadLine()) != null)
						{
							// Rewriting line by line replaces each line ending with
							// Environment.NewLine, so the file gets CRLF line ends on Windows and
							// a final newline.
							fileWriter.WriteLine(temp);
						}
						fileWriter.Close();
						outRead.Close();
					}
					else
					{
						// Saves as RTF without OLE objects, keeping the entry colours.
						richTextBoxMemo.SaveFile(saveFileDialog.FileName, RichTextBoxStreamType.RichNoOleObjs);
					}
					MessageBox.Show("记录已导出到：" + saveFileDialog.FileName, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				catch(Exception ex)
				{
					MessageBox.Show("导出到文件时发生错误。\n详细信息：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					richTextBoxMemo.Focus();
				}
			}
		}
		/// <summary>
		/// 从剪贴板输入
		/// </summary>
		private void toolStripMenuItemInputFromClipboard_Click(object sender, System.EventArgs e)
		{
			IDataObject dataObject = Clipboard.GetDataObject();
			// Only text is accepted; other clipboard content is ignored without a message.
			if (dataObject.GetDataPresent(DataFormats.Text))
			{
				int index = richTextBoxMemo.SelectionStart;
				string input = (string)dataObject.GetData(DataFormats.Text);
				canCheckTextChange = false;
				// Inserted at the caret without removing any selection, unlike insert and Paste.
				richTextBoxMemo.Text = richTextBoxMemo.Text.Substring(0, index) + input + 
					(index < richTextBoxMemo.Text.Length ? richTextBoxMemo.Text.Substring(index) : "");	//插入文本
				canCheckTextChange = true;
				result(true);					//重着和重统计
				// The caret goes to the start of the imported text, not its end.
				richTextBoxMemo.Select(index, 0);
				richTextBoxMemo.Focus();
			}
		}
		/// <summary>
		/// 向剪贴板输出
		/// </summary>
		private void toolStripMenuItemOutputToClipboard_Click(object sender, System.EventArgs e)
		{
			try
			{
				StringBuilder output = new StringBuilder();
				StringWriter outWrite = new StringWriter(output);
				StringReader outRead = new StringReader(richTextBoxMemo.Text);
				//逐行写入output
				string temp;
				// Same line-by-line rewrite as file export, so the copied text uses
				// Environment.NewLine and ends with one.
				while((temp = outRead.ReadLine()) != null)
				{
					outWrite.WriteLine(temp);
				}
				outWrite.Close();
				outRead.Close();
				Clipboard.SetDataObject(output.ToString());
				MessageBox.Show("记录已导出到剪贴板。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch(Exception ex)
			{
				MessageBox.Show("导出到剪贴板时发生错误。\n详细信息：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				richTextBoxMemo.Focus();
			}
		}
		/// <summary>
		/// 选择文本变动时显示选择部分统计结果
		/// </summary>
		private void richTextBoxMemo_SelectionChanged(object sender, System.EventArgs e)
		{
			// Off while result is moving the selection, so its internal selections don't show up
			// as partial totals.
			if (canDoPartCalc)
			{
				if (richTextBoxMemo.SelectedText != "")
				{
					double pa, pp;
					// SharedState.ParseEntry fills pa and pp with the income and expense sums of
					// the selected text.
					SharedState.ParseEntry(richTextBoxMemo.SelectedText, out pa, out pp);
					toolStripStatusLabelResult.Text = "[选中区域] 收入：" + 
						pa.ToString("0.00") + "元  支出：" + pp.ToString("0.00") + 
						"元  余额：" + (pa - pp).ToString("0.00") + "元";
				}
				else if (toolStripStatusLabelResult.Text.StartsWith("["))//[没有选择文本时直接返回全文统计
				{
					// When the selection is cleared and the label still shows a "[" total, the
					// full total is rebuilt through the text-change path.
					richTextBoxMemo_TextChanged(sender, null);
				}
			}
		}
		/// <summary>
		/// 统计选中部分结果
		/// </summary>
		private void toolStripMenuItemCalcPart_Click(object sender, System.EventArgs e)
		{
			// Text that contains the segment separator is opened in the segmented ReportForm view.
			// Otherwise the plain totals view is used.
			if (richTextBoxMemo.SelectedText.IndexOf(Settings.Default.SepReSep) != -1) 
			{
				// The three-argument form also gets the separator, for text containing at least
				// one separator.
				new ReportForm("选中区域统计结果", richTextBoxMemo.SelectedText, Settings.Default.SepReSep).ShowDialog();
			}
			else 
			{
				new ReportForm("选中区域统计结果", richTextBoxMemo.SelectedText).ShowDialog();
			}
			// Returns focus to the editor after the modal report closes.
			richTextBoxMemo.Focus();
		}
		/// <summary>
		/// 统计全文结果
		/// </summary>
		private void toolStripMenuItemCalcWholeT_Click(object sender, System.EventArgs e)
		{
			// Same separator choice as above, applied to the whole text.
			if (richTextBoxMemo.Text.IndexOf(Settings.Default.SepReSep) != -1) 
			{
				new ReportForm("全文统计结果", richTextBoxMemo.Text, Settings.Default.SepReSep).ShowDialog();
			}
			else 
			{
				new ReportForm("全文统计结果", richTextBoxMemo.Text).ShowDialog();
			}
			richTextBoxMemo.Focus();
		}
		/// <summary>
		/// 统计文本
		/// </summary>
		private void toolStripSplitButtonCalcT_ButtonClick(object sender, System.EventArgs e)
		{
			//有选择文本则统计选择文本，否则统计全文
			if (richTextBoxMemo.SelectedText == "")
			{
				// With nothing selected the whole text is reported; the separator decides which
				// ReportForm constructor is used in both branches.
				if (richTextBoxMemo.Text.IndexOf(Settings.Default.SepReSep) != -1) 
				{
					new ReportForm("全文统计结果", richTextBoxMemo.Text, Settings.Default.SepReSep).ShowDialog();
				}
				else 
				{
					new ReportForm("全文统计结果", richTextBoxMemo.Text).ShowDialog();
				}
			}
			else
			{
				if (richTextBoxMemo.SelectedText.IndexOf(Settings.Default.SepReSep) != -1) 
				{
					new ReportForm("选中区域统计结果", richTextBoxMemo.SelectedText, Settings.Default.SepReSep).ShowDialog();
				}
				else 
				{
					new ReportForm("选中区域统计结果", richTextBoxMemo.SelectedText).ShowDialog();
				}
			}
		}
		/// <summary>
		/// 查找
		/// </summary>
		private void toolStripButtonFind_CheckedChanged(object sender, System.EventArgs e)
		{
			//显示或隐藏查找工具条
			if (toolStripFind.Visible = Settings.Default.FindVisible = 
				toolStripMenuItemFindM.Checked = toolStripButtonSearch.Checked) 
			{
				// The chained assignment above copies the button's state to the bar, the stored
				// setting and the menu item; setting the menu item raises its own handler, which
				// writes the same value back to the button, and since that value doesn't change no
				// further event follows.
				toolStripTextBoxFind.Focus();		//焦点到查找框
			}
			else
			{
				// Clearing the box raises its TextChanged, which removes all highlights and resets
				// the report label.
				toolStripTextBoxFind.Text = "";		//隐藏清空查找文本
			}
		}
		/// <summary>
		/// 同时查找
		/// </summary>
		private void toolStripTextBoxFind_TextChanged(object sender, System.EventArgs e)
		{
			// canFind stops the search from running again while it is still changing the selection
			// and colours.
			if (canFind)
			{
				canFind = false;						//避免查找过程相关事件
				string tInput = richTextBoxMemo.Text;
				string tFind = toolStripTextBoxFind.Text;
				bool matchCase = toolStripButtonMatchCase.Checked;
				int selectionStart = richTextBoxMemo.SelectionStart;
				int selectionLength = richTextBoxMemo.SelectionLength;
				richTextBoxMemo.SelectAll();			//重新着色输入文本区域
				// Old highlights are removed by painting the whole text's background in the
				// editor's back colour.
				richTextBoxMemo.SelectionBackColor = richTextBoxMemo.BackColor;
				if (tFind != "")						//有查找内容
				{
					int cnt = 0, index = 0;				//初始化查找次数计数器和当前查找起始索引
					// Ordinal comparison, with or without case; the next search starts after the
					// previous match, so matches never overlap: finding "aa" in "aaaa" gives 2
					// results, at 0 and 2.
					while(-1 != (index = tInput.IndexOf(tFind, index, matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase)))
					{
						richTextBoxMemo.Select(index, tFind.Length);//选择查找到的文本
						richTextBoxMemo.SelectionBackColor = Settings.Default.FindColor;
						index += tFind.Length;			//设置下次查找的起始索引
						++cnt;							//查找次数计数器加1
					}
					if (cnt > 0)						//查找总次数大于0
					{
						toolStripLabelFindReport.ForeColor = Color.Green;
						toolStripLabelFindReport.Text = "共找到" + cnt + "项结果";
					}
					else								//没有查找到内容
					{
						toolStripLabelFindReport.ForeColor = Color.Blue;
						toolStripLabelFindReport.Text = "未找到匹配的结果";
					}
				}
				else									//没有查找内容
				{
					toolStripLabelFindReport.ForeColor = Color.Red;
					toolStripLabelFindReport.Text = "请输入查找内容";
				}
				// Puts back the user's selection, which the highlighting loop replaced.
				richTextBoxMemo.Select(selectionStart, selectionLength);//恢复当前编辑区域
				canFind = true;							//允许查找过程相关事件
			}
		}
		/// <summary>
		/// 是否区分大小写
		/// </summary>
		private void toolStripButtonMatchCase_CheckedChanged(object sender, System.EventArgs e)
		{
			// The match count and highlights are rebuilt with the new case setting.
			toolStripTextBoxFind_TextChanged(null, null);
		}
		/// <summary>
		/// 撤消上次的编辑
		/// </summary>
		private void toolStripMenuItemUndo_Click(object sender, System.EventArgs e)
		{
			// Undo, cut, paste and redo all follow one pattern: change handling off, the edit,
			// then a full repaint and recount.
			canCheckTextChange = false;
			richTextBoxMemo.Undo();
			canCheckTextChange = true;
			result(true);
			richTextBoxMemo.Focus();
		}
		/// <summary>
		/// 将所选内容移动到剪贴板
		/// </summary>
		private void toolStripMenuItemCut_Click(object sender, System.EventArgs e)
		{
			canCheckTextChange = false;
			richTextBoxMemo.Cut();
			canCheckTextChange = true;
			result(true);
			richTextBoxMemo.Focus();
		}
		/// <summary>
		/// 将所选内容复制到剪贴板
		/// </summary>
		private void toolStripMenuItemCopy_Click(object sender, System.EventArgs e)
		{
			// Copying doesn't change the text, so no recount is needed.
			richTextBoxMemo.Copy();
			richTextBoxMemo.Focus();
		}
		/// <summary>
		/// 从剪贴板中插入文本
		/// </summary>
		private void toolStripMenuItemPaste_Click(object sender, System.EventArgs e)
		{
			canCheckTextChange = false;
			richTextBoxMemo.Paste();
			canCheckTextChange = true;
			result(true);
			richTextBoxMemo.Focus();
		}
		/// <summary>
		/// 选择 RichTextBox 中的所有文本
		/// </summary>
		private void toolStripMenuItemSelectAll_Click(object sender, System.EventArgs e)
		{
			richTextBoxMemo.SelectAll();
			richTextBoxMemo.Focus();
		}
		/// <summary>
		/// 检测是否改变窗口状态
		/// </summary>
		private void FormMain_SizeChanged(object sender, System.EventArgs e)
		{
			//改变前尺寸初次设置为初始启动状况
			if (canCheckSizeChange)
			{
				// Minimized is ignored so a minimized size is never stored; when maximized only
				// the flag is saved, so WindowSize keeps the last normal size to return to.
				switch(WindowState)
				{
					case FormWindowState.Minimized:
						break;
					case FormWindowState.Normal:
						Settings.Default.Maximize = false;
						Settings.Default.WindowSize = Size;
						break;
					case FormWindowState.Maximized:
						Settings.Default.Maximize = true;
						break;
				}
			}
		}
		/// <summary>
		/// 检测是否改变窗口位置
		/// </summary>
		private void FormMain_LocationChanged(object sender, System.EventArgs e)
		{
			// Only a normal window's position is stored, so maximizing or minimizing doesn't
			// replace it.
			if (WindowState == FormWindowState.Normal)
			{
				Settings.Default.StartPosition = Location;
			}
		}
		/// <summary>
		/// 设置窗体透明度
		/// </summary>
		private void toolStripMenuItemOpacity_Click(object sender, System.EventArgs e)
		{
			// Starts from the current opacity; the value is applied and stored only if the dialog
			// reports it was saved.
			OpacityForm fo = new OpacityForm(Opacity);
			fo.ShowDialog();
			if (fo.WasSaved())
			{
				Opacity = Settings.Default.Opacity = fo.GetOpacity();
			}
			richTextBoxMemo.Focus();
		}
		/// <summary>
		/// 插入分段统计分隔符
		/// </summary>
		private void toolStripMenuItemInsertSep_Click(object sender, System.EventArgs e)
		{
			// Inserts the configured separator; the report handlers look for this same string.
			insert(Settings.Default.SepReSep);
		}
		/// <summary>
		/// 更新时间
		/// </summary>
		private void timerTime_Tick(object sender, System.EventArgs e)
		{
			// The date uses the culture's short date pattern, while time fields are unpadded, as
			// in the inserted stamps.
			toolStripTextBoxDateAndTimeAndWeek.Text = DateTime.Now.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern.ToString())
				+ " " + DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second
				+ " " + CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DateTime.Now.DayOfWeek);
		}
		/// <summary>
		/// 插入从日历选择的日期
		/// </summary>
		private void toolStripMenuItemInsertFromCalender_Click(object sender, System.EventArgs e)
		{
			// The calendar opens on today's date; only an accepted choice is inserted.
			DatePickerForm c = new DatePickerForm(DateTime.Now);
			c.ShowDialog();
			if (c.IsAccepted())
			{
				// The chosen date, as DatePickerForm formats it, is wrapped in braces.
				insert("{" + c.GetSelectedDate() + "}");
			}
			else
			{
				// insert sets focus itself, so focus is returned here only on cancel.
				richTextBoxMemo.Focus();
			}
		}
		/// <summary>
		/// 恢复上次保存的记录
		/// </summary>
		private void toolStripMenuItemRecovery_Click(object sender, EventArgs e)
		{
			// Asks first because the current text is replaced and any unsaved changes are lost.
			if (MessageBox.Show("恢复后现有的修改将丢失，确实要恢复上次保存的记录吗？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Assigning Text here raises TextChanged, which does a partial recolour of the
				// restored notes; result(true) then recolours all of them.
				richTextBoxMemo.Text = Settings.Default.MEMO;
				result(true);
				// Puts the caret after the restored text.
				richTextBoxMemo.Select(richTextBoxMemo.Text.Length, 0);//插入点设置到最后
				richTextBoxMemo.Focus();
			}
		}
		/// <summary>
		/// 菜单查找
		/// </summary>
		private void toolStripMenuItemFindM_CheckedChanged(object sender, EventArgs e)
		{
			//显示或隐藏查找工具条
			if (toolStripFind.Visible = Settings.Default.FindVisible = 
				toolStripButtonSearch.Checked = toolStripMenuItemFindM.Checked) 
			{
				// Mirror of the button handler: the menu item's state is copied to the bar, the
				// setting and the button.
				toolStripTextBoxFind.Focus();		//焦点到查找框
			}
			else
			{
				toolStripTextBoxFind.Text = "";		//隐藏清空查找文本
			}
		}
		/// <summary>
		/// 恢复上次的编辑
		/// </summary>
		private void toolStripMenuItemRedo_Click(object sender, EventArgs e)
		{
			// Same pattern as undo: change handling off, redo, then a full repaint and recount.
			canCheckTextChange = false;
			richTextBoxMemo.Redo();
			canCheckTextChange = true;
			result(true);
			richTextBoxMemo.Focus();
		}
		/// <summary>
		/// 统计文件
		/// </summary>
		private void toolStripMenuItemCalcFile_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK) 
			{
				try
				{
					// The file is only counted; the editor's text is left as it is.
					string fileText = "";
					if (!openFileDialog.FileName.ToLower().EndsWith(".rtf"))
					{
						StreamReader fileReader = new StreamReader(openFileDialog.FileName, Encoding.Default );
						fileText = fileReader.ReadToEnd();
						fileReader.Close();
					}
					else
					{
						// A temporary RichTextBox turns RTF into plain text and is disposed right
						// after.
						RichTextBox rtbTz = new RichTextBox();
						rtbTz.LoadFile(openFileDialog.FileName, RichTextBoxStreamType.RichText);
						fileText = rtbTz.Text;
						rtbTz.Dispose();
					}
					// Same separator-based choice of ReportForm as for the editor text.
					if (fileText.IndexOf(Settings.Default.SepReSep) != -1) 
					{
						new ReportForm("文件统计结果", fileText, Settings.Default.SepReSep).ShowDialog();
					}
					else 
					{
						new ReportForm("文件统计结果", fileText).ShowDialog();
					}
				}
				catch(Exception ex)
				{
					// Shows the same message text as file import.
					MessageBox.Show("导入文件时发生错误。\n详细信息：" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					richTextBoxMemo.Focus();
				}
			}
		}
		/// <summary>
		/// 退出编辑器
		/// </summary>
		private void toolStripMenuItemExit_Click(object sender, EventArgs e)
		{
			// Closes all forms, so FormMain_FormClosed still runs and saves the memo and settings.
			Application.Exit();
		}
	}
}
