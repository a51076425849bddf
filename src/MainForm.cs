/*
 * Runs a one-window notebook that scans the RichTextBox text with regular expressions. Matches of
 * the income and expense patterns held in SharedState are coloured and their amounts summed into
 * the status label, and bracketed stamps matching RegexDateTime get a third colour. Programmatic
 * edits share one sequence: clear textChangedEnabled, change the text, then call
 * richTextBox_TextChanged(true) for a full recolour, while selectionStatsEnabled keeps the
 * selection-total handler quiet during the colouring selections. Load reads settings, the prefix
 * file and the auto-save file and may offer to archive, and FormClosed writes the auto-save file
 * and settings back. Insert, clipboard and file commands all pass through InsertAtCaret, SaveToFile
 * or LoadFiles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

public sealed class MainForm : Form
{
public MainForm()
{
// Keeps the executable path up to and including its last directory separator, so an executable at
// C:\Tools\app.exe gives C:\Tools\ and setting file names can be appended directly. It is set
// before InitializeComponent, so it is ready by the time the Load handler reads it.
MoneyMEMO.Properties.Settings.Default.ApplicationPath = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
this.InitializeComponent();
}

/// <summary>
/// Static and public, so other forms can turn it off and make FormClosed skip the auto-save;
/// LastModified is still stamped either way.
/// </summary>
public static bool saveOnExit = true;

private IContainer components = null;

private ToolStripContainer toolStripContainer;

private StatusStrip statusStrip;

private ToolStripStatusLabel summaryLabel;

private ToolStrip toolStrip;

private ToolStripSplitButton helpSplitButton;

private ToolStripMenuItem helpAboutItem;

private ToolStripSeparator helpSplitSeparator;

private ToolStripMenuItem helpSoftwareItem;

private ToolStripMenuItem helpCupisItem;

private ToolStripButton clearButton;

private ToolStripSeparator toolStripSeparator1;

private OpenFileDialog openFileDialog;

private SaveFileDialog saveFileDialog;

private ToolStripButton settingsButton;

private ToolStripSplitButton insertSplitButton;

private ToolStripMenuItem insertDateItem;

private ToolStripMenuItem insertTimeItem;

private ToolStripMenuItem insertWeekdayItem;

private ToolStripSeparator insertSeparator1;

private ToolStripMenuItem insertDateTimeItem;

private ToolStripMenuItem insertDateWeekdayItem;

private ToolStripMenuItem insertDateTimeWeekdayItem;

private RichTextBox richTextBox;

private ToolStripDropDownButton importDropDown;

private ToolStripMenuItem importOpenItem;

private ToolStripMenuItem importClipboardItem;

private ToolStripDropDownButton exportDropDown;

private ToolStripMenuItem exportSaveItem;

private ToolStripMenuItem exportClipboardItem;

private ToolStripSplitButton statusSourceButton;

private ToolStripMenuItem statusSourceAllItem;

private ToolStripSeparator toolStripSeparator2;

private ToolStripSplitButton sourceSplitButton;

private ToolStripMenuItem sourceAllItem;

private ToolStripMenuItem statusSourceSelectedItem;

private ToolStripMenuItem sourceSelectedItem;

private ToolStripButton findButton;

private ToolStrip findToolStrip;

private ToolStripLabel findLabel;

private ToolStripTextBox findTextBox;

private ToolStripSeparator findSeparator1;

private ToolStripButton matchCaseButton;

private ToolStripSeparator findSeparator2;

private ToolStripLabel findResultLabel;

private ContextMenuStrip contextMenuStrip;

private ToolStripMenuItem contextCutItem;

private ToolStripMenuItem contextCopyItem;

private ToolStripMenuItem contextPasteItem;

private ToolStripMenuItem contextUndoItem;

private ToolStripSeparator contextSeparator1;

private ToolStripSeparator contextSeparator2;

private ToolStripMenuItem contextSelectAllItem;

private ToolStripDropDownButton editDropDown;

private ToolStripMenuItem editUndoItem;

private ToolStripSeparator editSeparator2;

private ToolStripMenuItem editCutItem;

private ToolStripMenuItem editCopyItem;

private ToolStripMenuItem editPasteItem;

private ToolStripSeparator editSeparator3;

private ToolStripMenuItem editSelectAllItem;

private ToolStripSeparator editSeparator5;

private ToolStripMenuItem editOpacityItem;

private ToolStripMenuItem editInsertSeparatorItem;

private ToolStripMenuItem editClearItem;

private MenuStrip menuStrip;

private ToolStripMenuItem fileMenu;

private ToolStripMenuItem viewMenu;

private ToolStripMenuItem toolsMenu;

private ToolStripMenuItem optionsMenu;

private ToolStripMenuItem helpMenu;

private ToolStripMenuItem fileOpenMenu;

private ToolStripMenuItem fileSaveMenu;

private ToolStripSeparator fileSeparator1;

private ToolStripMenuItem fileClearItem;

private ToolStripMenuItem fileRestoreItem;

private ToolStripMenuItem fileOpenItem;

private ToolStripMenuItem fileLoadClipboardItem;

private ToolStripMenuItem fileSaveItem;

private ToolStripMenuItem fileCopyAllItem;

private ToolStripSeparator fileSeparator2;

private ToolStripMenuItem fileEditMenu;

private ToolStripSeparator fileSeparator3;

private ToolStripMenuItem fileExitItem;

private ToolStripMenuItem viewFindItem;

private ToolStripMenuItem toolsAllSourceItem;

private ToolStripMenuItem toolsSelectedSourceItem;

private ToolStripMenuItem optionsOpacityItem;

private ToolStripMenuItem optionsSettingsItem;

private ToolStripMenuItem helpAboutMenuItem;

private ToolStripSeparator helpMenuSeparator;

private ToolStripMenuItem helpSoftwareMenuItem;

private ToolStripMenuItem helpCupisMenuItem;

private System.Windows.Forms.Timer timer;

private ToolStripSeparator insertSeparator2;

private ToolStripMenuItem insertPickDateItem;

private ToolStripMenuItem fileInsertMenu;

private ToolStripMenuItem fileInsertDateItem;

private ToolStripMenuItem fileInsertTimeItem;

private ToolStripMenuItem fileInsertWeekdayItem;

private ToolStripSeparator fileInsertSeparator1;

private ToolStripMenuItem fileInsertDateTimeItem;

private ToolStripMenuItem fileInsertDateWeekdayItem;

private ToolStripMenuItem fileInsertDateTimeWeekdayItem;

private ToolStripSeparator fileInsertSeparator2;

private ToolStripMenuItem fileInsertPickDateItem;

private ToolStripMenuItem fileEditUndoItem;

private ToolStripSeparator fileEditSeparator1;

private ToolStripMenuItem fileEditCutItem;

private ToolStripMenuItem fileEditCopyItem;

private ToolStripMenuItem fileEditPasteItem;

private ToolStripSeparator fileEditSeparator2;

private ToolStripMenuItem fileEditSelectAllItem;

private ToolStripSeparator editSeparator4;

private ToolStripMenuItem editRestoreItem;

private ToolStripMenuItem contextInsertSeparatorItem;

private ToolStripMenuItem contextRedoItem;

private ToolStripMenuItem editRedoItem;

private ToolStripMenuItem fileEditRedoItem;

private ToolStripSeparator toolsSeparator1;

private ToolStripMenuItem toolsPreviewItem;

private ToolStripSeparator sourceSeparator;

private ToolStripMenuItem sourcePreviewItem;

private ToolStripStatusLabel clockLabel;

private ToolStripComboBox tagComboBox;

private ToolStripMenuItem editInsertTagItem;

private ToolStripSeparator editSeparator1;

private ToolStripMenuItem fileInsertSeparatorItem;

private ToolStripMenuItem fileInsertTagItem;

private ToolStripButton findPreviousButton;

private ToolStripButton findNextButton;

private ToolStripSeparator fileOpenSeparator;

private ToolStripMenuItem fileAppendFilesItem;

private ToolStripMenuItem fileAppendClipboardItem;

private ToolStripSeparator toolsSeparator2;

private ToolStripMenuItem toolsLinkItem;

private ToolStripSeparator contextSeparator3;

private ToolStripMenuItem contextInsertTagItem;

private ToolStripButton findCloseButton;

/// <summary>
/// Stays false until MainForm_Load has applied the saved size and location, so the size changes
/// made during start-up are not written back into settings.
/// </summary>
private bool trackWindowSize;

/// <summary>
/// Holds the start index of each RegexDateTime match, in the same order as the items the tag
/// drop-down lists, so an item's index maps straight to its position in the text.
/// </summary>
private List<int> tagPositions;

/// <summary>
/// While false, richTextBox_SelectionChanged returns at once; it is cleared whenever code selects
/// ranges only to colour or highlight them.
/// </summary>
private bool selectionStatsEnabled = true;

/// <summary>
/// Guards findTextBox_TextChanged against running again while it is still highlighting.
/// </summary>
private bool searchEnabled = true;

/// <summary>
/// While false, the TextChanged event handler does nothing, so text assignments made by this form
/// do not trigger the partial recolour.
/// </summary>
private bool textChangedEnabled = true;

/// <summary>
/// The text as it stood at the end of MainForm_Load; restoreMenuItem_Click puts it back.
/// </summary>
private string originalText = string.Empty;

/// <summary>
/// Index into searchPositions of the match last jumped to; -1 means none yet, so the first Next
/// lands on index 0.
/// </summary>
private int searchIndex = -1;

/// <summary>
/// Start offsets of every non-overlapping match from the last search, in ascending order.
/// </summary>
private List<int> searchPositions = new List<int>();

protected override void Dispose(bool disposing)
{
if (disposing && (components != null))
{
components.Dispose();
}
base.Dispose(disposing);
}

/// <summary>
/// Builds every control and wires many menu, toolbar and context items to the same handlers. The
/// find strip starts hidden, the open dialog allows several files, and the timer starts enabled
/// with a 1000 ms tick. Shortcut keys F5 to F10 drive the insert and source commands.
/// </summary>
private void InitializeComponent()
{
components = new System.ComponentModel.Container();
ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MainForm));
toolStripContainer = new ToolStripContainer();
statusStrip = new StatusStrip();
summaryLabel = new ToolStripStatusLabel();
clockLabel = new ToolStripStatusLabel();
statusSourceButton = new ToolStripSplitButton();
statusSourceAllItem = new ToolStripMenuItem();
statusSourceSelectedItem = new ToolStripMenuItem();
richTextBox = new RichTextBox();
contextMenuStrip = new ContextMenuStrip(components);
contextUndoItem = new ToolStripMenuItem();
contextRedoItem = new ToolStripMenuItem();
contextSeparator1 = new ToolStripSeparator();
contextCutItem = new ToolStripMenuItem();
contextCopyItem = new ToolStripMenuItem();
contextPasteItem = new ToolStripMenuItem();
contextSeparator2 = new ToolStripSeparator();
contextSelectAllItem = new ToolStripMenuItem();
contextSeparator3 = new ToolStripSeparator();
contextInsertSeparatorItem = new ToolStripMenuItem();
contextInsertTagItem = new ToolStripMenuItem();
menuStrip = new MenuStrip();
fileMenu = new ToolStripMenuItem();
fileOpenMenu = new ToolStripMenuItem();
fileOpenItem = new ToolStripMenuItem();
fileLoadClipboardItem = new ToolStripMenuItem();
fileOpenSeparator = new ToolStripSeparator();
fileAppendFilesItem = new ToolStripMenuItem();
fileAppendClipboardItem = new ToolStripMenuItem();
fileSaveMenu = new ToolStripMenuItem();
fileSaveItem = new ToolStripMenuItem();
fileCopyAllItem = new ToolStripMenuItem();
fileSeparator1 = new ToolStripSeparator();
fileInsertSeparatorItem = new ToolStripMenuItem();
fileInsertTagItem = new ToolStripMenuItem();
fileInsertMenu = new ToolStripMenuItem();
fileInsertDateItem = new ToolStripMenuItem();
fileInsertTimeItem = new ToolStripMenuItem();
fileInsertWeekdayItem = new ToolStripMenuItem();
fileInsertSeparator1 = new ToolStripSeparator();
fileInsertDateTimeItem = new ToolStripMenuItem();
fileInsertDateWeekdayItem = new ToolStripMenuItem();
fileInsertDateTimeWeekdayItem = new ToolStripMenuItem();
fileInsertSeparator2 = new ToolStripSeparator();
fileInsertPickDateItem = new ToolStripMenuItem();
fileEditMenu = new ToolStripMenuItem();
fileEditUndoItem = new ToolStripMenuItem();
fileEditRedoItem = new ToolStripMenuItem();
fileEditSeparator1 = new ToolStripSeparator();
fileEditCutItem = new ToolStripMenuItem();
fileEditCopyItem = new ToolStripMenuItem();
fileEditPasteItem = new ToolStripMenuItem();
fileEditSeparator2 = new ToolStripSeparator();
fileEditSelectAllItem = new ToolStripMenuItem();
fileSeparator2 = new ToolStripSeparator();
fileClearItem = new ToolStripMenuItem();
fileRestoreItem = new ToolStripMenuItem();
fileSeparator3 = new ToolStripSeparator();
fileExitItem = new ToolStripMenuItem();
viewMenu = new ToolStripMenuItem();
viewFindItem = new ToolStripMenuItem();
toolsMenu = new ToolStripMenuItem();
toolsAllSourceItem = new ToolStripMenuItem();
toolsSelectedSourceItem = new ToolStripMenuItem();
toolsSeparator1 = new ToolStripSeparator();
toolsPreviewItem = new ToolStripMenuItem();
toolsSeparator2 = new ToolStripSeparator();
toolsLinkItem = new ToolStripMenuItem();
optionsMenu = new ToolStripMenuItem();
optionsOpacityItem = new ToolStripMenuItem();
optionsSettingsItem = new ToolStripMenuItem();
helpMenu = new ToolStripMenuItem();
helpAboutMenuItem = new ToolStripMenuItem();
helpMenuSeparator = new ToolStripSeparator();
helpSoftwareMenuItem = new ToolStripMenuItem();
helpCupisMenuItem = new ToolStripMenuItem();
tagComboBox = new ToolStripComboBox();
toolStrip = new ToolStrip();
helpSplitButton = new ToolStripSplitButton();
helpAboutItem = new ToolStripMenuItem();
helpSplitSeparator = new ToolStripSeparator();
helpSoftwareItem = new ToolStripMenuItem();
helpCupisItem = new ToolStripMenuItem();
clearButton = new ToolStripButton();
importDropDown = new ToolStripDropDownButton();
importOpenItem = new ToolStripMenuItem();
importClipboardItem = new ToolStripMenuItem();
exportDropDown = new ToolStripDropDownButton();
exportSaveItem = new ToolStripMenuItem();
exportClipboardItem = new ToolStripMenuItem();
toolStripSeparator1 = new ToolStripSeparator();
findButton = new ToolStripButton();
insertSplitButton = new ToolStripSplitButton();
insertDateItem = new ToolStripMenuItem();
insertTimeItem = new ToolStripMenuItem();
insertWeekdayItem = new ToolStripMenuItem();
insertSeparator1 = new ToolStripSeparator();
insertDateTimeItem = new ToolStripMenuItem();
insertDateWeekdayItem = new ToolStripMenuItem();
insertDateTimeWeekdayItem = new ToolStripMenuItem();
insertSeparator2 = new ToolStripSeparator();
insertPickDateItem = new ToolStripMenuItem();
editDropDown = new ToolStripDropDownButton();
editInsertSeparatorItem = new ToolStripMenuItem();
editInsertTagItem = new ToolStripMenuItem();
editSeparator1 = new ToolStripSeparator();
editUndoItem = new ToolStripMenuItem();
editRedoItem = new ToolStripMenuItem();
editSeparator2 = new ToolStripSeparator();
editCutItem = new ToolStripMenuItem();
editCopyItem = new ToolStripMenuItem();
editPasteItem = new ToolStripMenuItem();
editSeparator3 = new ToolStripSeparator();
editSelectAllItem = new ToolStripMenuItem();
editClearItem = new ToolStripMenuItem();
editSeparator4 = new ToolStripSeparator();
editRestoreItem = new ToolStripMenuItem();
editSeparator5 = new ToolStripSeparator();
editOpacityItem = new ToolStripMenuItem();
sourceSplitButton = new ToolStripSplitButton();
sourceAllItem = new ToolStripMenuItem();
sourceSelectedItem = new ToolStripMenuItem();
sourceSeparator = new ToolStripSeparator();
sourcePreviewItem = new ToolStripMenuItem();
toolStripSeparator2 = new ToolStripSeparator();
settingsButton = new ToolStripButton();
findToolStrip = new ToolStrip();
findLabel = new ToolStripLabel();
findTextBox = new ToolStripTextBox();
findCloseButton = new ToolStripButton();
findSeparator1 = new ToolStripSeparator();
matchCaseButton = new ToolStripButton();
findSeparator2 = new ToolStripSeparator();
findResultLabel = new ToolStripLabel();
findPreviousButton = new ToolStripButton();
findNextButton = new ToolStripButton();
openFileDialog = new OpenFileDialog();
saveFileDialog = new SaveFileDialog();
timer = new System.Windows.Forms.Timer(components);
toolStripContainer.BottomToolStripPanel.SuspendLayout();
toolStripContainer.ContentPanel.SuspendLayout();
toolStripContainer.TopToolStripPanel.SuspendLayout();
toolStripContainer.SuspendLayout();
statusStrip.SuspendLayout();
contextMenuStrip.SuspendLayout();
menuStrip.SuspendLayout();
toolStrip.SuspendLayout();
findToolStrip.SuspendLayout();
SuspendLayout();
toolStripContainer.BottomToolStripPanel.Controls.Add(statusStrip);
toolStripContainer.ContentPanel.Controls.Add(richTextBox);
toolStripContainer.ContentPanel.Size = new System.Drawing.Size(624, 331);
toolStripContainer.Dock = DockStyle.Fill;
toolStripContainer.Location = new System.Drawing.Point(0, 0);
toolStripContainer.Name = ResourceStrings.Lookup(328536571);
toolStripContainer.Size = new System.Drawing.Size(624, 444);
toolStripContainer.TabIndex = 0;
toolStripContainer.TopToolStripPanel.Controls.Add(menuStrip);
toolStripContainer.TopToolStripPanel.Controls.Add(toolStrip);
toolStripContainer.TopToolStripPanel.Controls.Add(findToolStrip);
statusStrip.Dock = DockStyle.None;
statusStrip.Items.AddRange(new ToolStripItem[] { summaryLabel, clockLabel, statusSourceButton });
statusStrip.Location = new System.Drawing.Point(0, 0);
statusStrip.Name = ResourceStrings.Lookup(328536516);
statusStrip.Size = new System.Drawing.Size(624, 22);
statusStrip.TabIndex = 0;
statusStrip.Text = ResourceStrings.Lookup(328536364);
summaryLabel.Name = ResourceStrings.Lookup(328536379);
summaryLabel.Size = new System.Drawing.Size(577, 17);
summaryLabel.Spring = true;
summaryLabel.Text = ResourceStrings.Lookup(328536344);
summaryLabel.TextAlign = ContentAlignment.MiddleLeft;
clockLabel.AutoToolTip = true;
clockLabel.IsLink = true;
clockLabel.Name = ResourceStrings.Lookup(328536425);
clockLabel.Size = new System.Drawing.Size(0, 17);
clockLabel.ToolTipText = ResourceStrings.Lookup(328536552);
clockLabel.Click += new EventHandler(insertPickedDate_Click);
statusSourceButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
statusSourceButton.DropDownItems.AddRange(new ToolStripItem[] { statusSourceAllItem, statusSourceSelectedItem });
statusSourceButton.Image = Resources2.dn();
statusSourceButton.ImageTransparentColor = Color.Magenta;
statusSourceButton.Name = ResourceStrings.Lookup(328536387);
statusSourceButton.Size = new System.Drawing.Size(32, 20);
statusSourceButton.Text = ResourceStrings.Lookup(328536738);
statusSourceButton.ButtonClick += new EventHandler(showAllSource_Click);
statusSourceAllItem.Name = ResourceStrings.Lookup(328536761);
statusSourceAllItem.Size = new System.Drawing.Size(160, 22);
statusSourceAllItem.Text = ResourceStrings.Lookup(328536734);
statusSourceAllItem.Click += new EventHandler(showAllSource_Click);
statusSourceSelectedItem.Name = ResourceStrings.Lookup(328536801);
statusSourceSelectedItem.Size = new System.Drawing.Size(160, 22);
statusSourceSelectedItem.Text = ResourceStrings.Lookup(328536769);
statusSourceSelectedItem.Click += new EventHandler(showSelectedSource_Click);
richTextBox.ContextMenuStrip = contextMenuStrip;
richTextBox.Dock = DockStyle.Fill;
richTextBox.Location = new System.Drawing.Point(0, 0);
richTextBox.Name = ResourceStrings.Lookup(328536620);
richTextBox.Size = new System.Drawing.Size(624, 331);
richTextBox.TabIndex = 0;
richTextBox.Text = "";
richTextBox.SelectionChanged += new EventHandler(richTextBox_SelectionChanged);
richTextBox.LinkClicked += new LinkClickedEventHandler(richTextBox_LinkClicked);
richTextBox.TextChanged += new EventHandler(richTextBox_TextChanged);
contextMenuStrip.Items.AddRange(new ToolStripItem[] { contextUndoItem, contextRedoItem, contextSeparator1, contextCutItem, contextCopyItem, contextPasteItem, contextSeparator2, contextSelectAllItem, contextSeparator3, contextInsertSeparatorItem, contextInsertTagItem });
contextMenuStrip.Name = ResourceStrings.Lookup(328536630);
contextMenuStrip.Size = new System.Drawing.Size(197, 198);
contextMenuStrip.Text = ResourceStrings.Lookup(328536597);
contextUndoItem.Name = ResourceStrings.Lookup(328536676);
contextUndoItem.Size = new System.Drawing.Size(196, 22);
contextUndoItem.Text = ResourceStrings.Lookup(328536640);
contextUndoItem.Click += new EventHandler(undo_Click);
contextRedoItem.Name = ResourceStrings.Lookup(328536663);
contextRedoItem.Size = new System.Drawing.Size(196, 22);
contextRedoItem.Text = ResourceStrings.Lookup(328537011);
contextRedoItem.Click += new EventHandler(redo_Click);
contextSeparator1.Name = ResourceStrings.Lookup(328536966);
contextSeparator1.Size = new System.Drawing.Size(193, 6);
contextCutItem.Name = ResourceStrings.Lookup(328537061);
contextCutItem.Size = new System.Drawing.Size(196, 22);
contextCutItem.Text = ResourceStrings.Lookup(328537024);
contextCutItem.Click += new EventHandler(cut_Click);
contextCopyItem.Name = ResourceStrings.Lookup(328537047);
contextCopyItem.Size = new System.Drawing.Size(196, 22);
contextCopyItem.Text = ResourceStrings.Lookup(328536883);
contextCopyItem.Click += new EventHandler(copy_Click);
contextPasteItem.Name = ResourceStrings.Lookup(328536838);
contextPasteItem.Size = new System.Drawing.Size(196, 22);
contextPasteItem.Text = ResourceStrings.Lookup(328536931);
contextPasteItem.Click += new EventHandler(paste_Click);
contextSeparator2.Name = ResourceStrings.Lookup(328536950);
contextSeparator2.Size = new System.Drawing.Size(193, 6);
contextSelectAllItem.Name = ResourceStrings.Lookup(328539309);
contextSelectAllItem.Size = new System.Drawing.Size(196, 22);
contextSelectAllItem.Text = ResourceStrings.Lookup(328539266);
contextSelectAllItem.Click += new EventHandler(selectAll_Click);
contextSeparator3.Name = ResourceStrings.Lookup(328539281);
contextSeparator3.Size = new System.Drawing.Size(193, 6);
contextInsertSeparatorItem.Name = ResourceStrings.Lookup(328539391);
contextInsertSeparatorItem.Size = new System.Drawing.Size(196, 22);
contextInsertSeparatorItem.Text = ResourceStrings.Lookup(328539357);
contextInsertSeparatorItem.Click += new EventHandler(insertSeparator_Click);
contextInsertTagItem.Name = ResourceStrings.Lookup(328539186);
contextInsertTagItem.Size = new System.Drawing.Size(196, 22);
contextInsertTagItem.Text = ResourceStrings.Lookup(328539242);
contextInsertTagItem.Click += new EventHandler(insertTag_Click);
menuStrip.Dock = DockStyle.None;
menuStrip.Items.AddRange(new ToolStripItem[] { fileMenu, viewMenu, toolsMenu, optionsMenu, helpMenu, tagComboBox });
menuStrip.Location = new System.Drawing.Point(0, 0);
menuStrip.Name = ResourceStrings.Lookup(328539255);
menuStrip.Size = new System.Drawing.Size(624, 24);
menuStrip.TabIndex = 1;
menuStrip.Text = ResourceStrings.Lookup(328539227);
fileMenu.DropDownItems.AddRange(new ToolStripItem[] { fileOpenMenu, fileSaveMenu, fileSeparator1, fileInsertSeparatorItem, fileInsertTagItem, fileInsertMenu, fileEditMenu, fileSeparator2, fileClearItem, fileRestoreItem, fileSeparator3, fileExitItem });
fileMenu.Name = ResourceStrings.Lookup(328539222);
fileMenu.Size = new System.Drawing.Size(59, 20);
fileMenu.Text = ResourceStrings.Lookup(328539570);
fileOpenMenu.DropDownItems.AddRange(new ToolStripItem[] { fileOpenItem, fileLoadClipboardItem, fileOpenSeparator, fileAppendFilesItem, fileAppendClipboardItem });
fileOpenMenu.Name = ResourceStrings.Lookup(328539521);
fileOpenMenu.Size = new System.Drawing.Size(225, 22);
fileOpenMenu.Text = ResourceStrings.Lookup(328539618);
fileOpenItem.Name = ResourceStrings.Lookup(328539633);
fileOpenItem.ShortcutKeys = Keys.I | Keys.Control;
fileOpenItem.Size = new System.Drawing.Size(189, 22);
fileOpenItem.Text = ResourceStrings.Lookup(328539610);
fileOpenItem.Click += new EventHandler(openMenuItem_Click);
fileLoadClipboardItem.Name = ResourceStrings.Lookup(328539427);
fileLoadClipboardItem.Size = new System.Drawing.Size(189, 22);
fileLoadClipboardItem.Text = ResourceStrings.Lookup(328539422);
fileLoadClipboardItem.Click += new EventHandler(loadClipboardMenuItem_Click);
fileOpenSeparator.Name = ResourceStrings.Lookup(328539493);
fileOpenSeparator.Size = new System.Drawing.Size(186, 6);
fileAppendFilesItem.Name = ResourceStrings.Lookup(328539485);
fileAppendFilesItem.Size = new System.Drawing.Size(189, 22);
fileAppendFilesItem.Text = ResourceStrings.Lookup(328539831);
fileAppendFilesItem.Click += new EventHandler(appendFilesMenuItem_Click);
fileAppendClipboardItem.Name = ResourceStrings.Lookup(328539804);
fileAppendClipboardItem.Size = new System.Drawing.Size(189, 22);
fileAppendClipboardItem.Text = ResourceStrings.Lookup(328539851);
fileAppendClipboardItem.Click += new EventHandler(appendClipboardMenuItem_Click);
fileSaveMenu.DropDownItems.AddRange(new ToolStripItem[] { fileSaveItem, fileCopyAllItem });
fileSaveMenu.Name = ResourceStrings.Lookup(328539862);
fileSaveMenu.Size = new System.Drawing.Size(225, 22);
fileSaveMenu.Text = ResourceStrings.Lookup(328539696);
fileSaveItem.Name = ResourceStrings.Lookup(328539655);
fileSaveItem.ShortcutKeys = Keys.O | Keys.Control;
fileSaveItem.Size = new System.Drawing.Size(189, 22);
fileSaveItem.Text = ResourceStrings.Lookup(328539768);
fileSaveItem.Click += new EventHandler(saveMenuItem_Click);
fileCopyAllItem.Name = ResourceStrings.Lookup(328539713);
fileCopyAllItem.Size = new System.Drawing.Size(189, 22);
fileCopyAllItem.Text = ResourceStrings.Lookup(328535796);
fileCopyAllItem.Click += new EventHandler(copyAllMenuItem_Click);
fileSeparator1.Name = ResourceStrings.Lookup(328540095);
fileSeparator1.Size = new System.Drawing.Size(222, 6);
fileInsertSeparatorItem.Name = ResourceStrings.Lookup(328540138);
fileInsertSeparatorItem.ShortcutKeys = Keys.F10;
fileInsertSeparatorItem.Size = new System.Drawing.Size(225, 22);
fileInsertSeparatorItem.Text = ResourceStrings.Lookup(328539357);
fileInsertSeparatorItem.Click += new EventHandler(insertSeparator_Click);
fileInsertTagItem.Name = ResourceStrings.Lookup(328540104);
fileInsertTagItem.ShortcutKeys = Keys.F10 | Keys.Control;
fileInsertTagItem.Size = new System.Drawing.Size(225, 22);
fileInsertTagItem.Text = ResourceStrings.Lookup(328539939);
fileInsertTagItem.Click += new EventHandler(insertTag_Click);
fileInsertMenu.DropDownItems.AddRange(new ToolStripItem[] { fileInsertDateItem, fileInsertTimeItem, fileInsertWeekdayItem, fileInsertSeparator1, fileInsertDateTimeItem, fileInsertDateWeekdayItem, fileInsertDateTimeWeekdayItem, fileInsertSeparator2, fileInsertPickDateItem });
fileInsertMenu.Name = ResourceStrings.Lookup(328539916);
fileInsertMenu.Size = new System.Drawing.Size(225, 22);
fileInsertMenu.Text = ResourceStrings.Lookup(328540012);
fileInsertDateItem.Name = ResourceStrings.Lookup(328539971);
fileInsertDateItem.ShortcutKeys = Keys.F5;
fileInsertDateItem.Size = new System.Drawing.Size(244, 22);
fileInsertDateItem.Text = ResourceStrings.Lookup(328538278);
fileInsertDateItem.Click += new EventHandler(insertDate_Click);
fileInsertTimeItem.Name = ResourceStrings.Lookup(328538243);
fileInsertTimeItem.ShortcutKeys = Keys.F6;
fileInsertTimeItem.Size = new System.Drawing.Size(244, 22);
fileInsertTimeItem.Text = ResourceStrings.Lookup(328538342);
fileInsertTimeItem.Click += new EventHandler(insertTime_Click);
fileInsertWeekdayItem.Name = ResourceStrings.Lookup(328538307);
fileInsertWeekdayItem.ShortcutKeys = Keys.F7;
fileInsertWeekdayItem.Size = new System.Drawing.Size(244, 22);
fileInsertWeekdayItem.Text = ResourceStrings.Lookup(328538150);
fileInsertWeekdayItem.Click += new EventHandler(insertWeekday_Click);
fileInsertSeparator1.Name = ResourceStrings.Lookup(328538115);
fileInsertSeparator1.Size = new System.Drawing.Size(241, 6);
fileInsertDateTimeItem.Name = ResourceStrings.Lookup(328538224);
fileInsertDateTimeItem.Size = new System.Drawing.Size(244, 22);
fileInsertDateTimeItem.Text = ResourceStrings.Lookup(328538542);
fileInsertDateTimeItem.Click += new EventHandler(insertDateTime_Click);
fileInsertDateWeekdayItem.Name = ResourceStrings.Lookup(328538509);
fileInsertDateWeekdayItem.Size = new System.Drawing.Size(244, 22);
fileInsertDateWeekdayItem.Text = ResourceStrings.Lookup(328538619);
fileInsertDateWeekdayItem.Click += new EventHandler(insertDateWeekday_Click);
fileInsertDateTimeWeekdayItem.Name = ResourceStrings.Lookup(328538590);
fileInsertDateTimeWeekdayItem.Size = new System.Drawing.Size(244, 22);
fileInsertDateTimeWeekdayItem.Text = ResourceStrings.Lookup(328538383);
fileInsertDateTimeWeekdayItem.Click += new EventHandler(insertDateTimeWeekday_Click);
fileInsertSeparator2.Name = ResourceStrings.Lookup(328538468);
fileInsertSeparator2.Size = new System.Drawing.Size(241, 6);
fileInsertPickDateItem.Name = ResourceStrings.Lookup(328538454);
fileInsertPickDateItem.Size = new System.Drawing.Size(244, 22);
fileInsertPickDateItem.Text = ResourceStrings.Lookup(328538765);
fileInsertPickDateItem.Click += new EventHandler(insertPickedDate_Click);
fileEditMenu.DropDownItems.AddRange(new ToolStripItem[] { fileEditUndoItem, fileEditRedoItem, fileEditSeparator1, fileEditCutItem, fileEditCopyItem, fileEditPasteItem, fileEditSeparator2, fileEditSelectAllItem });
fileEditMenu.Name = ResourceStrings.Lookup(328538874);
fileEditMenu.Size = new System.Drawing.Size(225, 22);
fileEditMenu.Text = ResourceStrings.Lookup(328538823);
fileEditUndoItem.Name = ResourceStrings.Lookup(328538670);
fileEditUndoItem.ShortcutKeys = Keys.Z | Keys.Control;
fileEditUndoItem.Size = new System.Drawing.Size(153, 22);
fileEditUndoItem.Text = ResourceStrings.Lookup(328536640);
fileEditUndoItem.Click += new EventHandler(undo_Click);
fileEditRedoItem.Name = ResourceStrings.Lookup(328538635);
fileEditRedoItem.ShortcutKeys = Keys.Y | Keys.Control;
fileEditRedoItem.Size = new System.Drawing.Size(153, 22);
fileEditRedoItem.Text = ResourceStrings.Lookup(328537011);
fileEditRedoItem.Click += new EventHandler(redo_Click);
fileEditSeparator1.Name = ResourceStrings.Lookup(328538644);
fileEditSeparator1.Size = new System.Drawing.Size(150, 6);
fileEditCutItem.Name = ResourceStrings.Lookup(328538696);
fileEditCutItem.ShortcutKeys = Keys.X | Keys.Control;
fileEditCutItem.Size = new System.Drawing.Size(153, 22);
fileEditCutItem.Text = ResourceStrings.Lookup(328537024);
fileEditCutItem.Click += new EventHandler(cut_Click);
fileEditCopyItem.Name = ResourceStrings.Lookup(328538708);
fileEditCopyItem.ShortcutKeys = Keys.C | Keys.Control;
fileEditCopyItem.Size = new System.Drawing.Size(153, 22);
fileEditCopyItem.Text = ResourceStrings.Lookup(328536883);
fileEditCopyItem.Click += new EventHandler(copy_Click);
fileEditPasteItem.Name = ResourceStrings.Lookup(328539057);
fileEditPasteItem.ShortcutKeys = Keys.V | Keys.Control;
fileEditPasteItem.Size = new System.Drawing.Size(153, 22);
fileEditPasteItem.Text = ResourceStrings.Lookup(328536931);
fileEditPasteItem.Click += new EventHandler(paste_Click);
fileEditSeparator2.Name = ResourceStrings.Lookup(328539027);
fileEditSeparator2.Size = new System.Drawing.Size(150, 6);
fileEditSelectAllItem.Name = ResourceStrings.Lookup(328539086);
fileEditSelectAllItem.ShortcutKeys = Keys.A | Keys.Control;
fileEditSelectAllItem.Size = new System.Drawing.Size(153, 22);
fileEditSelectAllItem.Text = ResourceStrings.Lookup(328539266);
fileEditSelectAllItem.Click += new EventHandler(selectAll_Click);
fileSeparator2.Name = ResourceStrings.Lookup(328538924);
fileSeparator2.Size = new System.Drawing.Size(222, 6);
fileClearItem.Name = ResourceStrings.Lookup(328538885);
fileClearItem.Size = new System.Drawing.Size(225, 22);
fileClearItem.Text = ResourceStrings.Lookup(328538983);
fileClearItem.Click += new EventHandler(clearMenuItem_Click);
fileRestoreItem.Name = ResourceStrings.Lookup(328538954);
fileRestoreItem.Size = new System.Drawing.Size(225, 22);
fileRestoreItem.Text = ResourceStrings.Lookup(328541355);
fileRestoreItem.Click += new EventHandler(restoreMenuItem_Click);
fileSeparator3.Name = ResourceStrings.Lookup(328541320);
fileSeparator3.Size = new System.Drawing.Size(222, 6);
fileExitItem.Name = ResourceStrings.Lookup(328541408);
fileExitItem.Size = new System.Drawing.Size(225, 22);
fileExitItem.Text = ResourceStrings.Lookup(328541388);
fileExitItem.Click += new EventHandler(exitMenuItem_Click);
viewMenu.DropDownItems.AddRange(new ToolStripItem[] { viewFindItem });
viewMenu.Name = ResourceStrings.Lookup(328541395);
viewMenu.Size = new System.Drawing.Size(59, 20);
viewMenu.Text = ResourceStrings.Lookup(328541245);
viewFindItem.CheckOnClick = true;
viewFindItem.Name = ResourceStrings.Lookup(328541184);
viewFindItem.ShortcutKeys = Keys.F | Keys.Control;
viewFindItem.Size = new System.Drawing.Size(189, 22);
viewFindItem.Text = ResourceStrings.Lookup(328541293);
viewFindItem.CheckedChanged += new EventHandler(findMenuItem_CheckedChanged);
toolsMenu.DropDownItems.AddRange(new ToolStripItem[] { toolsAllSourceItem, toolsSelectedSourceItem, toolsSeparator1, toolsPreviewItem, toolsSeparator2, toolsLinkItem });
toolsMenu.Name = ResourceStrings.Lookup(328541258);
toolsMenu.Size = new System.Drawing.Size(59, 20);
toolsMenu.Text = ResourceStrings.Lookup(328541270);
toolsAllSourceItem.Name = ResourceStrings.Lookup(328541605);
toolsAllSourceItem.ShortcutKeys = Keys.F8;
toolsAllSourceItem.Size = new System.Drawing.Size(195, 22);
toolsAllSourceItem.Text = ResourceStrings.Lookup(328541573);
toolsAllSourceItem.Click += new EventHandler(showAllSource_Click);
toolsSelectedSourceItem.Name = ResourceStrings.Lookup(328541670);
toolsSelectedSourceItem.ShortcutKeys = Keys.F9;
toolsSelectedSourceItem.Size = new System.Drawing.Size(195, 22);
toolsSelectedSourceItem.Text = ResourceStrings.Lookup(328541639);
toolsSelectedSourceItem.Click += new EventHandler(showSelectedSource_Click);
toolsSeparator1.Name = ResourceStrings.Lookup(328541476);
toolsSeparator1.Size = new System.Drawing.Size(192, 6);
toolsPreviewItem.Name = ResourceStrings.Lookup(328541471);
toolsPreviewItem.Size = new System.Drawing.Size(195, 22);
toolsPreviewItem.Text = ResourceStrings.Lookup(328541564);
toolsPreviewItem.Click += new EventHandler(previewFilesMenuItem_Click);
toolsSeparator2.Name = ResourceStrings.Lookup(328541529);
toolsSeparator2.Size = new System.Drawing.Size(192, 6);
toolsLinkItem.Name = ResourceStrings.Lookup(328541876);
toolsLinkItem.Size = new System.Drawing.Size(195, 22);
toolsLinkItem.Text = ResourceStrings.Lookup(328541847);
toolsLinkItem.Click += new EventHandler(linkMenuItem_Click);
optionsMenu.DropDownItems.AddRange(new ToolStripItem[] { optionsOpacityItem, optionsSettingsItem });
optionsMenu.Name = ResourceStrings.Lookup(328541938);
optionsMenu.Size = new System.Drawing.Size(59, 20);
optionsMenu.Text = ResourceStrings.Lookup(328541917);
optionsOpacityItem.Name = ResourceStrings.Lookup(328541728);
optionsOpacityItem.Size = new System.Drawing.Size(214, 22);
optionsOpacityItem.Text = ResourceStrings.Lookup(328541696);
optionsOpacityItem.Click += new EventHandler(opacityMenuItem_Click);
optionsSettingsItem.Name = ResourceStrings.Lookup(328541819);
optionsSettingsItem.Size = new System.Drawing.Size(214, 22);
optionsSettingsItem.Text = ResourceStrings.Lookup(328541787);
optionsSettingsItem.Click += new EventHandler(settingsMenuItem_Click);
helpMenu.DropDownItems.AddRange(new ToolStripItem[] { helpAboutMenuItem, helpMenuSeparator, helpSoftwareMenuItem, helpCupisMenuItem });
helpMenu.Name = ResourceStrings.Lookup(328542136);
helpMenu.Size = new System.Drawing.Size(59, 20);
helpMenu.Text = ResourceStrings.Lookup(328542084);
helpAboutMenuItem.Name = ResourceStrings.Lookup(328542187);
helpAboutMenuItem.Size = new System.Drawing.Size(178, 22);
helpAboutMenuItem.Text = ResourceStrings.Lookup(328542197);
helpAboutMenuItem.Click += new EventHandler(aboutMenuItem_Click);
helpMenuSeparator.Name = ResourceStrings.Lookup(328541986);
helpMenuSeparator.Size = new System.Drawing.Size(175, 6);
helpSoftwareMenuItem.Name = ResourceStrings.Lookup(328541977);
helpSoftwareMenuItem.Size = new System.Drawing.Size(178, 22);
helpSoftwareMenuItem.Text = ResourceStrings.Lookup(328542079);
helpSoftwareMenuItem.Click += new EventHandler(softwareMenuItem_Click);
helpCupisMenuItem.Name = ResourceStrings.Lookup(328542022);
helpCupisMenuItem.Size = new System.Drawing.Size(178, 22);
helpCupisMenuItem.Text = ResourceStrings.Lookup(328540320);
helpCupisMenuItem.Click += new EventHandler(cupisMenuItem_Click);
tagComboBox.Alignment = ToolStripItemAlignment.Right;
tagComboBox.AutoToolTip = true;
tagComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
tagComboBox.Name = ResourceStrings.Lookup(328540299);
tagComboBox.Size = new System.Drawing.Size(121, 20);
tagComboBox.DropDown += new EventHandler(tagComboBox_DropDown);
tagComboBox.DropDownClosed += new EventHandler(tagComboBox_DropDownClosed);
toolStrip.Dock = DockStyle.None;
toolStrip.ImageScalingSize = new System.Drawing.Size(48, 48);
toolStrip.Items.AddRange(new ToolStripItem[] { helpSplitButton, clearButton, importDropDown, exportDropDown, toolStripSeparator1, findButton, insertSplitButton, editDropDown, sourceSplitButton, toolStripSeparator2, settingsButton });
toolStrip.Location = new System.Drawing.Point(0, 24);
toolStrip.Name = ResourceStrings.Lookup(328540392);
toolStrip.Size = new System.Drawing.Size(624, 67);
toolStrip.Stretch = true;
toolStrip.TabIndex = 0;
toolStrip.Text = ResourceStrings.Lookup(328539227);
helpSplitButton.Alignment = ToolStripItemAlignment.Right;
helpSplitButton.DropDownItems.AddRange(new ToolStripItem[] { helpAboutItem, helpSplitSeparator, helpSoftwareItem, helpCupisItem });
helpSplitButton.Image = Resources2.dv();
helpSplitButton.ImageTransparentColor = Color.Magenta;
helpSplitButton.Name = ResourceStrings.Lookup(328540406);
helpSplitButton.Size = new System.Drawing.Size(64, 64);
helpSplitButton.Text = ResourceStrings.Lookup(328540374);
helpSplitButton.TextImageRelation = TextImageRelation.ImageAboveText;
helpSplitButton.ButtonClick += new EventHandler(aboutMenuItem_Click);
helpAboutItem.Name = ResourceStrings.Lookup(328540205);
helpAboutItem.Size = new System.Drawing.Size(178, 22);
helpAboutItem.Text = ResourceStrings.Lookup(328542197);
helpAboutItem.Click += new EventHandler(aboutMenuItem_Click);
helpSplitSeparator.Name = ResourceStrings.Lookup(328540174);
helpSplitSeparator.Size = new System.Drawing.Size(175, 6);
helpSoftwareItem.Name = ResourceStrings.Lookup(328540260);
helpSoftwareItem.Size = new System.Drawing.Size(178, 22);
helpSoftwareItem.Text = ResourceStrings.Lookup(328542079);
helpSoftwareItem.Click += new EventHandler(softwareMenuItem_Click);
helpCupisItem.Name = ResourceStrings.Lookup(328540229);
helpCupisItem.Size = new System.Drawing.Size(178, 22);
helpCupisItem.Text = ResourceStrings.Lookup(328540320);
helpCupisItem.Click += new EventHandler(cupisMenuItem_Click);
clearButton.Image = Resources2.dw();
clearButton.ImageTransparentColor = Color.Magenta;
clearButton.Name = ResourceStrings.Lookup(328540582);
clearButton.Size = new System.Drawing.Size(52, 64);
clearButton.Text = ResourceStrings.Lookup(328533551);
clearButton.TextImageRelation = TextImageRelation.ImageAboveText;
clearButton.Click += new EventHandler(clearMenuItem_Click);
importDropDown.DropDownItems.AddRange(new ToolStripItem[] { importOpenItem, importClipboardItem });
importDropDown.Image = Resources2.dx();
importDropDown.ImageTransparentColor = Color.Magenta;
importDropDown.Name = ResourceStrings.Lookup(328540559);
importDropDown.Size = new System.Drawing.Size(61, 64);
importDropDown.Text = ResourceStrings.Lookup(328540642);
importDropDown.TextImageRelation = TextImageRelation.ImageAboveText;
importOpenItem.Name = ResourceStrings.Lookup(328540665);
importOpenItem.Size = new System.Drawing.Size(160, 22);
importOpenItem.Text = ResourceStrings.Lookup(328539610);
importOpenItem.Click += new EventHandler(openMenuItem_Click);
importClipboardItem.Name = ResourceStrings.Lookup(328540626);
importClipboardItem.Size = new System.Drawing.Size(160, 22);
importClipboardItem.Text = ResourceStrings.Lookup(328539422);
importClipboardItem.Click += new EventHandler(loadClipboardMenuItem_Click);
exportDropDown.DropDownItems.AddRange(new ToolStripItem[] { exportSaveItem, exportClipboardItem });
exportDropDown.Image = Resources2.dz();
exportDropDown.ImageTransparentColor = Color.Magenta;
exportDropDown.Name = ResourceStrings.Lookup(328540424);
exportDropDown.Size = new System.Drawing.Size(61, 64);
exportDropDown.Text = ResourceStrings.Lookup(328540524);
exportDropDown.TextImageRelation = TextImageRelation.ImageAboveText;
exportSaveItem.Name = ResourceStrings.Lookup(328540539);
exportSaveItem.Size = new System.Drawing.Size(160, 22);
exportSaveItem.Text = ResourceStrings.Lookup(328539768);
exportSaveItem.Click += new EventHandler(saveMenuItem_Click);
exportClipboardItem.Name = ResourceStrings.Lookup(328540511);
exportClipboardItem.Size = new System.Drawing.Size(160, 22);
exportClipboardItem.Text = ResourceStrings.Lookup(328535796);
exportClipboardItem.Click += new EventHandler(copyAllMenuItem_Click);
toolStripSeparator1.Name = ResourceStrings.Lookup(328540852);
toolStripSeparator1.Size = new System.Drawing.Size(6, 67);
findButton.CheckOnClick = true;
findButton.Image = Resources2.ea();
findButton.ImageTransparentColor = Color.Magenta;
findButton.Name = ResourceStrings.Lookup(328540909);
findButton.Size = new System.Drawing.Size(52, 64);
findButton.Text = ResourceStrings.Lookup(328540873);
findButton.TextImageRelation = TextImageRelation.ImageAboveText;
findButton.CheckedChanged += new EventHandler(findButton_CheckedChanged);
insertSplitButton.DropDownItems.AddRange(new ToolStripItem[] { insertDateItem, insertTimeItem, insertWeekdayItem, insertSeparator1, insertDateTimeItem, insertDateWeekdayItem, insertDateTimeWeekdayItem, insertSeparator2, insertPickDateItem });
insertSplitButton.Image = Resources2.dp();
insertSplitButton.ImageTransparentColor = Color.Magenta;
insertSplitButton.Name = ResourceStrings.Lookup(328540868);
insertSplitButton.Size = new System.Drawing.Size(64, 64);
insertSplitButton.Text = ResourceStrings.Lookup(328540731);
insertSplitButton.TextImageRelation = TextImageRelation.ImageAboveText;
insertSplitButton.ToolTipText = ResourceStrings.Lookup(328540726);
insertSplitButton.ButtonClick += new EventHandler(insertDate_Click);
insertDateItem.Name = ResourceStrings.Lookup(328540699);
insertDateItem.Size = new System.Drawing.Size(244, 22);
insertDateItem.Text = ResourceStrings.Lookup(328538278);
insertDateItem.Click += new EventHandler(insertDate_Click);
insertTimeItem.Name = ResourceStrings.Lookup(328540793);
insertTimeItem.Size = new System.Drawing.Size(244, 22);
insertTimeItem.Text = ResourceStrings.Lookup(328538342);
insertTimeItem.Click += new EventHandler(insertTime_Click);
insertWeekdayItem.Name = ResourceStrings.Lookup(328540767);
insertWeekdayItem.Size = new System.Drawing.Size(244, 22);
insertWeekdayItem.Text = ResourceStrings.Lookup(328538150);
insertWeekdayItem.Click += new EventHandler(insertWeekday_Click);
insertSeparator1.Name = ResourceStrings.Lookup(328541117);
insertSeparator1.Size = new System.Drawing.Size(241, 6);
insertDateTimeItem.Name = ResourceStrings.Lookup(328541165);
insertDateTimeItem.Size = new System.Drawing.Size(244, 22);
insertDateTimeItem.Text = ResourceStrings.Lookup(328538542);
insertDateTimeItem.Click += new EventHandler(insertDateTime_Click);
insertDateWeekdayItem.Name = ResourceStrings.Lookup(328541146);
insertDateWeekdayItem.Size = new System.Drawing.Size(244, 22);
insertDateWeekdayItem.Text = ResourceStrings.Lookup(328538619);
insertDateWeekdayItem.Click += new EventHandler(insertDateWeekday_Click);
insertDateTimeWeekdayItem.Name = ResourceStrings.Lookup(328540979);
insertDateTimeWeekdayItem.Size = new System.Drawing.Size(244, 22);
insertDateTimeWeekdayItem.Text = ResourceStrings.Lookup(328538383);
insertDateTimeWeekdayItem.Click += new EventHandler(insertDateTimeWeekday_Click);
insertSeparator2.Name = ResourceStrings.Lookup(328541027);
insertSeparator2.Size = new System.Drawing.Size(241, 6);
insertPickDateItem.Name = ResourceStrings.Lookup(328541020);
insertPickDateItem.Size = new System.Drawing.Size(244, 22);
insertPickDateItem.Text = ResourceStrings.Lookup(328538765);
insertPickDateItem.Click += new EventHandler(insertPickedDate_Click);
editDropDown.DropDownItems.AddRange(new ToolStripItem[] { editInsertSeparatorItem, editInsertTagItem, editSeparator1, editUndoItem, editRedoItem, editSeparator2, editCutItem, editCopyItem, editPasteItem, editSeparator3, editSelectAllItem, editClearItem, editSeparator4, editRestoreItem, editSeparator5, editOpacityItem });
editDropDown.Image = Resources2.dq();
editDropDown.ImageTransparentColor = Color.Magenta;
editDropDown.Name = ResourceStrings.Lookup(328543370);
editDropDown.Size = new System.Drawing.Size(61, 64);
editDropDown.Text = ResourceStrings.Lookup(328532610);
editDropDown.TextImageRelation = TextImageRelation.ImageAboveText;
editInsertSeparatorItem.Name = ResourceStrings.Lookup(328543464);
editInsertSeparatorItem.Size = new System.Drawing.Size(214, 22);
editInsertSeparatorItem.Text = ResourceStrings.Lookup(328539357);
editInsertSeparatorItem.Click += new EventHandler(insertSeparator_Click);
editInsertTagItem.Name = ResourceStrings.Lookup(328543433);
editInsertTagItem.Size = new System.Drawing.Size(214, 22);
editInsertTagItem.Text = ResourceStrings.Lookup(328539939);
editInsertTagItem.Click += new EventHandler(insertTag_Click);
editSeparator1.Name = ResourceStrings.Lookup(328543265);
editSeparator1.Size = new System.Drawing.Size(211, 6);
editUndoItem.Name = ResourceStrings.Lookup(328543248);
editUndoItem.Size = new System.Drawing.Size(214, 22);
editUndoItem.Text = ResourceStrings.Lookup(328536640);
editUndoItem.Click += new EventHandler(undo_Click);
editRedoItem.Name = ResourceStrings.Lookup(328543357);
editRedoItem.Size = new System.Drawing.Size(214, 22);
editRedoItem.Text = ResourceStrings.Lookup(328537011);
editRedoItem.Click += new EventHandler(redo_Click);
editSeparator2.Name = ResourceStrings.Lookup(328543326);
editSeparator2.Size = new System.Drawing.Size(211, 6);
editCutItem.Name = ResourceStrings.Lookup(328543666);
editCutItem.Size = new System.Drawing.Size(214, 22);
editCutItem.Text = ResourceStrings.Lookup(328537024);
editCutItem.Click += new EventHandler(cut_Click);
editCopyItem.Name = ResourceStrings.Lookup(328543646);
editCopyItem.Size = new System.Drawing.Size(214, 22);
editCopyItem.Text = ResourceStrings.Lookup(328536883);
editCopyItem.Click += new EventHandler(copy_Click);
editPasteItem.Name = ResourceStrings.Lookup(328543739);
editPasteItem.Size = new System.Drawing.Size(214, 22);
editPasteItem.Text = ResourceStrings.Lookup(328536931);
editPasteItem.Click += new EventHandler(paste_Click);
editSeparator3.Name = ResourceStrings.Lookup(328543685);
editSeparator3.Size = new System.Drawing.Size(211, 6);
editSelectAllItem.Name = ResourceStrings.Lookup(328543536);
editSelectAllItem.Size = new System.Drawing.Size(214, 22);
editSelectAllItem.Text = ResourceStrings.Lookup(328539266);
editSelectAllItem.Click += new EventHandler(selectAll_Click);
editClearItem.Name = ResourceStrings.Lookup(328543510);
editClearItem.Size = new System.Drawing.Size(214, 22);
editClearItem.Text = ResourceStrings.Lookup(328538983);
editClearItem.Click += new EventHandler(clearMenuItem_Click);
editSeparator4.Name = ResourceStrings.Lookup(328543603);
editSeparator4.Size = new System.Drawing.Size(211, 6);
editRestoreItem.Name = ResourceStrings.Lookup(328543913);
editRestoreItem.Size = new System.Drawing.Size(214, 22);
editRestoreItem.Text = ResourceStrings.Lookup(328541355);
editRestoreItem.Click += new EventHandler(restoreMenuItem_Click);
editSeparator5.Name = ResourceStrings.Lookup(328543881);
editSeparator5.Size = new System.Drawing.Size(211, 6);
editOpacityItem.Name = ResourceStrings.Lookup(328543973);
editOpacityItem.Size = new System.Drawing.Size(214, 22);
editOpacityItem.Text = ResourceStrings.Lookup(328541696);
editOpacityItem.Click += new EventHandler(opacityMenuItem_Click);
sourceSplitButton.DropDownItems.AddRange(new ToolStripItem[] { sourceAllItem, sourceSelectedItem, sourceSeparator, sourcePreviewItem });
sourceSplitButton.Image = Resources2.dm();
sourceSplitButton.ImageTransparentColor = Color.Magenta;
sourceSplitButton.Name = ResourceStrings.Lookup(328543940);
sourceSplitButton.Size = new System.Drawing.Size(64, 64);
sourceSplitButton.Text = ResourceStrings.Lookup(328536738);
sourceSplitButton.TextImageRelation = TextImageRelation.ImageAboveText;
sourceSplitButton.ButtonClick += new EventHandler(showSource_Click);
sourceAllItem.Name = ResourceStrings.Lookup(328543780);
sourceAllItem.Size = new System.Drawing.Size(178, 22);
sourceAllItem.Text = ResourceStrings.Lookup(328541573);
sourceAllItem.Click += new EventHandler(showAllSource_Click);
sourceSelectedItem.Name = ResourceStrings.Lookup(328543770);
sourceSelectedItem.Size = new System.Drawing.Size(178, 22);
sourceSelectedItem.Text = ResourceStrings.Lookup(328541639);
sourceSelectedItem.Click += new EventHandler(showSelectedSource_Click);
sourceSeparator.Name = ResourceStrings.Lookup(328543867);
sourceSeparator.Size = new System.Drawing.Size(175, 6);
sourcePreviewItem.Name = ResourceStrings.Lookup(328543837);
sourcePreviewItem.Size = new System.Drawing.Size(178, 22);
sourcePreviewItem.Text = ResourceStrings.Lookup(328541564);
sourcePreviewItem.Click += new EventHandler(previewFilesMenuItem_Click);
toolStripSeparator2.Name = ResourceStrings.Lookup(328544189);
toolStripSeparator2.Size = new System.Drawing.Size(6, 67);
settingsButton.Image = Resources2.dy();
settingsButton.ImageTransparentColor = Color.Magenta;
settingsButton.Name = ResourceStrings.Lookup(328544148);
settingsButton.Size = new System.Drawing.Size(52, 64);
settingsButton.Text = ResourceStrings.Lookup(328532595);
settingsButton.TextImageRelation = TextImageRelation.ImageAboveText;
settingsButton.Click += new EventHandler(settingsMenuItem_Click);
findToolStrip.Dock = DockStyle.None;
findToolStrip.Items.AddRange(new ToolStripItem[] { findLabel, findTextBox, findCloseButton, findSeparator1, matchCaseButton, findSeparator2, findResultLabel, findPreviousButton, findNextButton });
findToolStrip.Location = new System.Drawing.Point(0, 91);
findToolStrip.Name = ResourceStrings.Lookup(328544241);
findToolStrip.Size = new System.Drawing.Size(597, 25);
findToolStrip.Stretch = true;
findToolStrip.TabIndex = 1;
findToolStrip.Text = ResourceStrings.Lookup(328540873);
findToolStrip.Visible = false;
findLabel.Name = ResourceStrings.Lookup(328544197);
findLabel.Size = new System.Drawing.Size(65, 22);
findLabel.Text = ResourceStrings.Lookup(328544034);
findTextBox.BackColor = SystemColors.Window;
findTextBox.BorderStyle = BorderStyle.FixedSingle;
findTextBox.Name = ResourceStrings.Lookup(328544049);
findTextBox.Size = new System.Drawing.Size(125, 25);
findTextBox.TextChanged += new EventHandler(findTextBox_TextChanged);
findCloseButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
findCloseButton.ImageTransparentColor = Color.Magenta;
findCloseButton.Name = ResourceStrings.Lookup(328544028);
findCloseButton.Size = new System.Drawing.Size(23, 22);
findCloseButton.Text = ResourceStrings.Lookup(328544103);
findCloseButton.ToolTipText = ResourceStrings.Lookup(328544127);
findCloseButton.Click += new EventHandler(findCloseButton_Click);
findSeparator1.Name = ResourceStrings.Lookup(328544066);
findSeparator1.Size = new System.Drawing.Size(6, 25);
matchCaseButton.CheckOnClick = true;
matchCaseButton.Image = Resources2.du();
matchCaseButton.ImageTransparentColor = Color.Magenta;
matchCaseButton.Name = ResourceStrings.Lookup(328542395);
matchCaseButton.Size = new System.Drawing.Size(85, 22);
matchCaseButton.Text = ResourceStrings.Lookup(328542362);
matchCaseButton.CheckedChanged += new EventHandler(matchCaseButton_CheckedChanged);
findSeparator2.Name = ResourceStrings.Lookup(328542443);
findSeparator2.Size = new System.Drawing.Size(6, 25);
findResultLabel.ForeColor = System.Drawing.Color.Red;
findResultLabel.Image = Resources2.dr();
findResultLabel.Name = ResourceStrings.Lookup(328542400);
findResultLabel.Size = new System.Drawing.Size(105, 22);
findResultLabel.Text = ResourceStrings.Lookup(328542243);
findPreviousButton.Alignment = ToolStripItemAlignment.Right;
findPreviousButton.Enabled = false;
findPreviousButton.Image = Resources2.dt();
findPreviousButton.ImageTransparentColor = Color.Magenta;
findPreviousButton.Name = ResourceStrings.Lookup(328542260);
findPreviousButton.Size = new System.Drawing.Size(85, 22);
findPreviousButton.Text = ResourceStrings.Lookup(328542312);
findPreviousButton.Click += new EventHandler(findPreviousButton_Click);
findNextButton.Alignment = ToolStripItemAlignment.Right;
findNextButton.Enabled = false;
findNextButton.Image = Resources2.ds();
findNextButton.ImageTransparentColor = Color.Magenta;
findNextButton.Name = ResourceStrings.Lookup(328542329);
findNextButton.Size = new System.Drawing.Size(85, 22);
findNextButton.Text = ResourceStrings.Lookup(328542301);
findNextButton.Click += new EventHandler(findNextButton_Click);
openFileDialog.Filter = ResourceStrings.Lookup(328532281);
openFileDialog.Multiselect = true;
saveFileDialog.Filter = ResourceStrings.Lookup(328532281);
timer.Enabled = true;
timer.Interval = 1000;
timer.Tick += new EventHandler(timer_Tick);
AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
AutoScaleMode = AutoScaleMode.Font;
ClientSize = new System.Drawing.Size(624, 444);
Controls.Add(toolStripContainer);
Icon = (Icon)componentResourceManager.GetObject(ResourceStrings.Lookup(328532508));
MainMenuStrip = menuStrip;
Name = ResourceStrings.Lookup(328542626);
StartPosition = FormStartPosition.Manual;
Text = ResourceStrings.Lookup(328542653);
Load += new EventHandler(MainForm_Load);
SizeChanged += new EventHandler(MainForm_SizeChanged);
FormClosed += new FormClosedEventHandler(MainForm_FormClosed);
LocationChanged += new EventHandler(MainForm_LocationChanged);
toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
toolStripContainer.BottomToolStripPanel.PerformLayout();
toolStripContainer.ContentPanel.ResumeLayout(false);
toolStripContainer.TopToolStripPanel.ResumeLayout(false);
toolStripContainer.TopToolStripPanel.PerformLayout();
toolStripContainer.ResumeLayout(false);
toolStripContainer.PerformLayout();
statusStrip.ResumeLayout(false);
statusStrip.PerformLayout();
contextMenuStrip.ResumeLayout(false);
menuStrip.ResumeLayout(false);
menuStrip.PerformLayout();
toolStrip.ResumeLayout(false);
toolStrip.PerformLayout();
findToolStrip.ResumeLayout(false);
findToolStrip.PerformLayout();
ResumeLayout(false);
}

/// <summary>
/// Writes the document to one file and, if asked, reports success; any exception is shown as a
/// failure message instead of propagating, and false is returned.
/// </summary>
private bool SaveToFile(string filename, bool showMessage)
{
try
{
try
{
// A case-insensitive ".rtf" ending keeps the colours by saving rich text; any other name gets
// plain text.
if (filename.ToLower().EndsWith(".rtf"))
{
richTextBox.SaveFile(filename, RichTextBoxStreamType.RichNoOleObjs);
}
else
{
// Copies the text line by line in the system default encoding, so every line, the last included,
// ends with a line terminator and all formatting is dropped.
StreamWriter streamWriter = new StreamWriter(filename, false, Encoding.Default);
StringReader stringReader = new StringReader(richTextBox.Text);
string str;
while ((str = stringReader.ReadLine()) != null)
{
streamWriter.WriteLine(str);
}
streamWriter.Close();
stringReader.Close();
}
if (showMessage)
{
MessageBox.Show("成功！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
}
return true;
}
catch (Exception exception)
{
MessageBox.Show("失败 ！ 错误信息：" + exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
return false;
}
}
finally
{
richTextBox.Focus();
}
}

/// <summary>
/// Loads one or more files and either replaces the document or, with insert set, puts the joined
/// content at the caret. When silent is set, errors are swallowed without a message, which the
/// start-up auto-load relies on when the file does not yet exist.
/// </summary>
private void LoadFiles(string[] filenames, bool silent, bool insert)
{
try
{
try
{
// Both flags are cleared so the text assignment and its selections do not trigger the partial
// recolour or the selection totals before the final full recolour.
selectionStatsEnabled = false;
textChangedEnabled = false;
bool separate = false;
StringBuilder builder = new StringBuilder();
// A hidden RichTextBox is used only to turn RTF files into plain text; colours in the loaded files
// are not kept.
RichTextBox rtfBox = new RichTextBox();
foreach (string filename in filenames)
{
// From the second file onward, a separator line is placed before the content, so files a, b and c
// become a, separator line, b, separator line, c.
if (separate)
{
builder.AppendLine(MoneyMEMO.Properties.Settings.Default.SepReSep);
}
else
{
separate = true;
}
if (filename.ToLower().EndsWith(".rtf"))
{
rtfBox.LoadFile(filename, RichTextBoxStreamType.RichText);
builder.Append(rtfBox.Text);
}
else
{
StreamReader streamReader = new StreamReader(filename, Encoding.Default);
builder.Append(streamReader.ReadToEnd());
streamReader.Close();
}
}
rtfBox.Dispose();
if (insert)
{
// In insert mode the block is wrapped in separators on both sides and left selected after
// insertion.
InsertAtCaret(MoneyMEMO.Properties.Settings.Default.SepReSep + builder.ToString() + MoneyMEMO.Properties.Settings.Default.SepReSep, true);
}
else
{
this.richTextBox.Text = builder.ToString();
}
this.richTextBox.Focus();
textChangedEnabled = true;
// The flag is restored before the full recolour because richTextBox_TextChanged(true) sets it
// again itself at the end.
richTextBox_TextChanged(true);
selectionStatsEnabled = true;
}
catch (Exception exception)
{
// A file that fails to load must not leave typing without recolouring and totals.
selectionStatsEnabled = textChangedEnabled = true;
if (!silent)
{
MessageBox.Show("打开文件时发生错误！错误信息：" + exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
}
}
}
finally
{
richTextBox.Focus();
}
}

/// <summary>
/// Takes text from the clipboard and either replaces the document or inserts it at the caret
/// wrapped in separators, as file loading does. When the clipboard holds no text format, nothing
/// changes.
/// </summary>
private void LoadClipboard(bool insert)
{
IDataObject dataObject = Clipboard.GetDataObject();
if (dataObject.GetDataPresent(DataFormats.Text))
{
string str = (string) dataObject.GetData(DataFormats.Text);
textChangedEnabled = false;
if (insert)
{
InsertAtCaret(MoneyMEMO.Properties.Settings.Default.SepReSep + str + MoneyMEMO.Properties.Settings.Default.SepReSep, true);
}
else
{
richTextBox.Text = str;
}
textChangedEnabled = true;
richTextBox_TextChanged(true);
richTextBox.Focus();
}
}

/// <summary>
/// Hands a path or link to the shell with Process.Start; on failure the path and error text go into
/// a message box.
/// </summary>
private void OpenFile(string path)
{
try
{
Process.Start(path);
}
catch (Exception exception)
{
MessageBox.Show(ResourceStrings.Lookup(328542517) + path + ResourceStrings.Lookup(328542470) + exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
}
}

/// <summary>
/// Inserts text at the caret, first removing any selected text. With selection set, the inserted
/// text stays selected; otherwise the caret moves to just after it. Rebuilding Text drops all
/// colouring, so it always ends with a full recolour.
/// </summary>
private void InsertAtCaret(string text, bool selection)
{
textChangedEnabled = false;
if (richTextBox.SelectionLength > 0)
{
richTextBox.SelectedText = string.Empty;
}
int selectionStart = richTextBox.SelectionStart;
this.richTextBox.Text = this.richTextBox.Text.Insert(selectionStart, text);
if (selection)
{
richTextBox.Select(selectionStart, text.Length);
}
else
{
richTextBox.SelectionStart = selectionStart + text.Length;
}
richTextBox.Focus();
richTextBox_TextChanged(true);
this.trackWindowSize = true;
}

/// <summary>
/// Recolours the text and recomputes the status totals. With recolorAll set, the whole text
/// is reset to OtherColor and every match is coloured. Otherwise only the stretch between the "^-"
/// markers around the caret is reset, and only matches with no "^-" between them and the caret are
/// recoloured. The totals are always summed over the whole text.
/// </summary>
private void richTextBox_TextChanged(bool recolorAll)
{
selectionStatsEnabled = textChangedEnabled = false;
try
{
double income = 0;
double expense = 0;
int selectionStart = this.richTextBox.SelectionStart;
if (recolorAll)
{
richTextBox.SelectAll();
richTextBox.SelectionColor = MoneyMEMO.Properties.Settings.Default.OtherColor;
}
else
{
// For text "ab^-cd^-ef" with the caret at 5, the last "^-" before it is at 2, giving start 3; the
// next one is 1 char into the rest, giving end 1+5-1=5, so indices 3 to 5 are reset. With no
// earlier marker, start becomes 0.
int start = this.richTextBox.Text.Substring(0, selectionStart).LastIndexOf("^-") + 1;
start = start >= 0 ? start : 0;
int length = this.richTextBox.Text.Substring(selectionStart).IndexOf("^-");
if (length < 0)
{
// With no later marker, the reset stretch runs to the last character of the text.
length = this.richTextBox.Text.Length - 1;
}
else
{
length += selectionStart - 1;
}
this.richTextBox.Select(start, length - start + 1);
this.richTextBox.SelectionColor = MoneyMEMO.Properties.Settings.Default.OtherColor;
}
richTextBox.SelectionStart = selectionStart;
// SharedState.InputPattern is used as a regular expression pattern; each of its matches counts as
// one income entry.
MatchCollection matchCollection = new Regex(SharedState.InputPattern).Matches(richTextBox.Text);
for (int i = 0; i < matchCollection.Count; i++)
{
// The gap between the match start and the caret is searched for "^-"; if there is none, both lie
// in the same section and the match is recoloured.
if (recolorAll || (richTextBox.Text.Substring((matchCollection[i].Index < selectionStart) ? matchCollection[i].Index : selectionStart, Math.Abs(matchCollection[i].Index - selectionStart)).IndexOf("^-") == -1))
{
richTextBox.Select(matchCollection[i].Index, matchCollection[i].Length);
richTextBox.SelectionColor = MoneyMEMO.Properties.Settings.Default.InputColor;
// An empty selection just past the match is set back to OtherColor, so typing right after a
// coloured entry does not carry on its colour.
richTextBox.Select(matchCollection[i].Index + matchCollection[i].Length, 0);
richTextBox.SelectionColor = MoneyMEMO.Properties.Settings.Default.OtherColor;
}
// The amount is the first RegexBasic match within the entry, converted with the current culture.
// If RegexBasic finds nothing, the indexer throws; the event wrapper then shows the error in the
// status label.
income += Convert.ToDouble(new Regex(MoneyMEMO.Properties.Settings.Default.RegexBasic).Matches(matchCollection[i].Value)[0].Value);
}
// Expense entries are found, coloured and summed in the same way using SharedState.OutputPattern
// and OutputColor.
matchCollection = new Regex(SharedState.OutputPattern).Matches(richTextBox.Text);
for (int j = 0; j < matchCollection.Count; j++)
{
if (recolorAll || (richTextBox.Text.Substring((matchCollection[j].Index < selectionStart) ? matchCollection[j].Index : selectionStart, Math.Abs(matchCollection[j].Index - selectionStart)).IndexOf("^-") == -1))
{
richTextBox.Select(matchCollection[j].Index, matchCollection[j].Length);
richTextBox.SelectionColor = MoneyMEMO.Properties.Settings.Default.OutputColor;
richTextBox.Select(matchCollection[j].Index + matchCollection[j].Length, 0);
richTextBox.SelectionColor = MoneyMEMO.Properties.Settings.Default.OtherColor;
}
expense += Convert.ToDouble(new Regex(MoneyMEMO.Properties.Settings.Default.RegexBasic).Matches(matchCollection[j].Value)[0].Value);
}
// Stamps matching RegexDateTime are only coloured and never counted.
matchCollection = new Regex(MoneyMEMO.Properties.Settings.Default.RegexDateTime).Matches(richTextBox.Text);
for (int k = 0; k < matchCollection.Count; k++)
{
if (recolorAll || (richTextBox.Text.Substring((matchCollection[k].Index < selectionStart) ? matchCollection[k].Index : selectionStart, Math.Abs(matchCollection[k].Index - selectionStart)).IndexOf("^-") == -1))
{
richTextBox.Select(matchCollection[k].Index, matchCollection[k].Length);
richTextBox.SelectionColor = MoneyMEMO.Properties.Settings.Default.TimeColor;
richTextBox.Select(matchCollection[k].Index + matchCollection[k].Length, 0);
richTextBox.SelectionColor = MoneyMEMO.Properties.Settings.Default.OtherColor;
}
}
// The caret goes back to where it was, with no selection and OtherColor set, so the next typed
// characters are not tinted.
richTextBox.SelectionStart = selectionStart;
richTextBox.SelectionLength = 0;
richTextBox.SelectionColor = MoneyMEMO.Properties.Settings.Default.OtherColor;
// The balance is income minus expense; for 120 income and 45.5 expense the label shows 120.00,
// 45.50 and 74.50.
this.summaryLabel.Text = ResourceStrings.Lookup(328534260) + income.ToString("0.00") + "   支出合计: " + expense.ToString("0.00") + "   总计: " + (income - expense).ToString("0.00") + ResourceStrings.Lookup(328542545);
}
finally
{
// Set again even when an amount fails to convert, so later typing is still recoloured and totalled.
selectionStatsEnabled = textChangedEnabled = true;
}
}

private void softwareMenuItem_Click(object sender, EventArgs e)
{
OpenFile(MoneyMEMO.Properties.Settings.Default.SuchSofts);
}

private void cupisMenuItem_Click(object sender, EventArgs e)
{
OpenFile(MoneyMEMO.Properties.Settings.Default.Cupis);
}

/// <summary>
/// Clearing only happens after a Yes answer; the Text assignment then runs the normal TextChanged
/// path, which recolours and updates the totals.
/// </summary>
private void clearMenuItem_Click(object sender, EventArgs e)
{
if (MessageBox.Show("是否要清空当前文本框中的内容？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
{
richTextBox.Text = string.Empty;
richTextBox.Focus();
}
}

private void aboutMenuItem_Click(object sender, EventArgs e)
{
new AboutForm().ShowDialog();
}

/// <summary>
/// Applies opacity, background and word wrap only when settingsForm.WasApplied() returns true.
/// The separator is captured before the dialog opens, so a change can be detected and the old
/// separators replaced throughout the text if the user agrees.
/// </summary>
private void settingsMenuItem_Click(object sender, EventArgs e)
{
SettingsForm settingsForm = new SettingsForm(base.Opacity);
string oldSeparator = MoneyMEMO.Properties.Settings.Default.SepReSep;
settingsForm.ShowDialog();
if (settingsForm.WasApplied())
{
base.Opacity = MoneyMEMO.Properties.Settings.Default.Opacity;
this.richTextBox.BackColor = MoneyMEMO.Properties.Settings.Default.BackColor;
this.richTextBox.WordWrap = MoneyMEMO.Properties.Settings.Default.WordWrap;
if (oldSeparator != MoneyMEMO.Properties.Settings.Default.SepReSep)
{
if (MessageBox.Show("分隔符有所改变，有必要将文档中已存在的分隔符都进行更改吗？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
{
this.richTextBox.Text = this.richTextBox.Text.Replace(oldSeparator, MoneyMEMO.Properties.Settings.Default.SepReSep);
MessageBox.Show("替换已完成.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
}
}
// A full recolour is needed because the colour and pattern settings may have changed and the
// Replace above rebuilt the text.
richTextBox_TextChanged(true);
}
this.richTextBox.Focus();
}

/// <summary>
/// Start-up order matters: the window state and colours are restored first, the password prompt
/// runs before any content is loaded, and the prefix file is read or created before the auto-save
/// file is coloured with its patterns. Archiving runs last, and originalText is taken only after
/// all of that.
/// </summary>
private void MainForm_Load(object sender, EventArgs e)
{
selectionStatsEnabled = false;
Opacity = MoneyMEMO.Properties.Settings.Default.Opacity;
Size = MoneyMEMO.Properties.Settings.Default.WindowSize;
Location = MoneyMEMO.Properties.Settings.Default.StartPosition;
WindowState = MoneyMEMO.Properties.Settings.Default.Maximize ? FormWindowState.Maximized : FormWindowState.Normal;
tagComboBox.Items.Add(MoneyMEMO.Properties.Settings.Default.TagSelectText);
tagComboBox.SelectedIndex = 0;
richTextBox.BackColor = MoneyMEMO.Properties.Settings.Default.BackColor;
trackWindowSize = true;
// The prompt is shown modally, so loading continues only after it closes.
if (MoneyMEMO.Properties.Settings.Default.UsePassword)
{
new PromptForm().ShowDialog();
}
string prefixFile = MoneyMEMO.Properties.Settings.Default.ApplicationPath + MoneyMEMO.Properties.Settings.Default.PrefixFile;
if (File.Exists(prefixFile))
{
string[] inputPrefixes;
string[] outputPrefixes;
SharedState.ReadPrefixes(prefixFile, out inputPrefixes, out outputPrefixes, true);
SharedState.InputPattern = SharedState.BuildPattern(inputPrefixes);
SharedState.OutputPattern = SharedState.BuildPattern(outputPrefixes);
}
else
{
string[] inputPrefixes = new string[] { ResourceStrings.Lookup(328532962) };
string[] outputPrefixes = new string[] { ResourceStrings.Lookup(328532986) };
SharedState.WritePrefixes(prefixFile, inputPrefixes, outputPrefixes, true);
SharedState.InputPattern = SharedState.BuildPattern(inputPrefixes);
SharedState.OutputPattern = SharedState.BuildPattern(outputPrefixes);
}
if (MoneyMEMO.Properties.Settings.Default.AutoSave)
{
textChangedEnabled = false;
if (MoneyMEMO.Properties.Settings.Default.AutoSaveDefault)
{
// The load is silent, so a missing auto-save file on first run leaves the box empty without a
// message.
LoadFiles(new string[] { MoneyMEMO.Properties.Settings.Default.ApplicationPath + MoneyMEMO.Properties.Settings.Default.AutoSaveDefaultFileName }, true, false);
}
else
{
LoadFiles(new string[] { MoneyMEMO.Properties.Settings.Default.AutoSavePath }, true, false);
}
textChangedEnabled = true;
richTextBox_TextChanged(true);
if (MoneyMEMO.Properties.Settings.Default.AutoArchive)
{
// The archive offer is made at most on the first launch of a day after the last close, and only on
// a Monday in weekly mode or on the 1st of the month otherwise; a close on Sunday followed by a
// Monday launch in weekly mode asks.
if (MoneyMEMO.Properties.Settings.Default.LastModified.Date < DateTime.Now.Date)
{
bool archive = false;
if (MoneyMEMO.Properties.Settings.Default.ArchiveByWeek && DateTime.Now.Date.DayOfWeek == DayOfWeek.Monday)
{
// The current totals from summaryLabel are embedded in the question, so the user sees what is
// being archived.
if (MessageBox.Show(ResourceStrings.Lookup(328542931) + summaryLabel.Text + ResourceStrings.Lookup(328542748), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
{
archive = true;
}
}
else if (!MoneyMEMO.Properties.Settings.Default.ArchiveByWeek)
{
if (DateTime.Now.Day == 1 && MessageBox.Show(ResourceStrings.Lookup(328542793) + summaryLabel.Text + ResourceStrings.Lookup(328542748), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
{
archive = true;
}
}
// After a Yes answer the user still picks the archive file; only a save that succeeds clears the
// document, which starts the new period empty.
if (archive && saveFileDialog.ShowDialog() == DialogResult.OK && SaveToFile(saveFileDialog.FileName, true))
{
richTextBox.Text = string.Empty;
}
}
}
}
// Setting both Checked values raises their CheckedChanged handlers, and these show or hide the
// find strip to match the saved setting.
viewFindItem.Checked = findButton.Checked = MoneyMEMO.Properties.Settings.Default.FindVisible;
originalText = richTextBox.Text;
selectionStatsEnabled = true;
}

/// <summary>
/// Clearing the search box first runs findTextBox_TextChanged, which resets the highlight colour,
/// so highlights are not written into an RTF auto-save. LastModified is always stamped and saved;
/// the next launch compares it for the archive check.
/// </summary>
private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
{
findTextBox.Text = string.Empty;
if (MoneyMEMO.Properties.Settings.Default.AutoSave && saveOnExit)
{
if (MoneyMEMO.Properties.Settings.Default.AutoSaveDefault)
{
SaveToFile(MoneyMEMO.Properties.Settings.Default.ApplicationPath + MoneyMEMO.Properties.Settings.Default.AutoSaveDefaultFileName, false);
}
else
{
SaveToFile(MoneyMEMO.Properties.Settings.Default.AutoSavePath, false);
}
}
MoneyMEMO.Properties.Settings.Default.LastModified = DateTime.Now;
MoneyMEMO.Properties.Settings.Default.Save();
}

private void insertDate_Click(object sender, EventArgs e)
{
// Builds a bracketed date from a formatted year, month and day joined by a separator string. The
// brackets let the stamp match RegexDateTime and let the tag list strip exactly one character from
// each end.
InsertAtCaret("[" + DateTime.Now.Year.ToString(ResourceStrings.Lookup(328536185)) + ResourceStrings.Lookup(328536180) + DateTime.Now.Month.ToString(ResourceStrings.Lookup(328536140)) + ResourceStrings.Lookup(328536180) + DateTime.Now.Day.ToString(ResourceStrings.Lookup(328536140)) + "]", false);
}

private void insertTime_Click(object sender, EventArgs e)
{
// Same bracketed layout for hour, minute and second, using a separate time separator string.
InsertAtCaret("[" + DateTime.Now.Hour.ToString(ResourceStrings.Lookup(328536140)) + ResourceStrings.Lookup(328543114) + DateTime.Now.Minute.ToString(ResourceStrings.Lookup(328536140)) + ResourceStrings.Lookup(328543114) + DateTime.Now.Second.ToString(ResourceStrings.Lookup(328536140)) + "]", false);
}

private void insertWeekday_Click(object sender, EventArgs e)
{
// The weekday name comes from the current culture's DateTimeFormat.
InsertAtCaret("[" + CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DateTime.Now.DayOfWeek) + "]", false);
}

private void insertDateTime_Click(object sender, EventArgs e)
{
InsertAtCaret("[" + DateTime.Now.Year.ToString(ResourceStrings.Lookup(328536185)) + ResourceStrings.Lookup(328536180) + DateTime.Now.Month.ToString(ResourceStrings.Lookup(328536140)) + ResourceStrings.Lookup(328536180) + DateTime.Now.Day.ToString(ResourceStrings.Lookup(328536140))
+ ResourceStrings.Lookup(328543106) + DateTime.Now.Hour.ToString(ResourceStrings.Lookup(328536140)) + ResourceStrings.Lookup(328543114) + DateTime.Now.Minute.ToString(ResourceStrings.Lookup(328536140)) + ResourceStrings.Lookup(328543114) + DateTime.Now.Second.ToString(ResourceStrings.Lookup(328536140)) + "]", false);
}

private void insertDateWeekday_Click(object sender, EventArgs e)
{
InsertAtCaret("[" + DateTime.Now.Year.ToString(ResourceStrings.Lookup(328536185)) + ResourceStrings.Lookup(328536180) + DateTime.Now.Month.ToString(ResourceStrings.Lookup(328536140)) + ResourceStrings.Lookup(328536180) + DateTime.Now.Day.ToString(ResourceStrings.Lookup(328536140))
+ ResourceStrings.Lookup(328543106) + CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DateTime.Now.DayOfWeek) + "]", false);
}

private void insertDateTimeWeekday_Click(object sender, EventArgs e)
{
InsertAtCaret("[" + DateTime.Now.Year.ToString(ResourceStrings.Lookup(328536185)) + ResourceStrings.Lookup(328536180) + DateTime.Now.Month.ToString(ResourceStrings.Lookup(328536140)) + ResourceStrings.Lookup(328536180) + DateTime.Now.Day.ToString(ResourceStrings.Lookup(328536140))
+ ResourceStrings.Lookup(328543106) + DateTime.Now.Hour.ToString(ResourceStrings.Lookup(328536140)) + ResourceStrings.Lookup(328543114) + DateTime.Now.Minute.ToString(ResourceStrings.Lookup(328536140)) + ResourceStrings.Lookup(328543114) + DateTime.Now.Second.ToString(ResourceStrings.Lookup(328536140))
+ ResourceStrings.Lookup(328543106) + CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DateTime.Now.DayOfWeek) + "]", false);
}

/// <summary>
/// Runs only when textChangedEnabled is set, so user typing reaches it but programmatic edits do
/// not. Search highlights are refreshed first while the find strip is visible, and any exception
/// from recolouring goes into the status label instead of a dialog.
/// </summary>
private void richTextBox_TextChanged(object sender, EventArgs e)
{
if (textChangedEnabled)
{
if (findToolStrip.Visible)
{
findTextBox_TextChanged(null, null);
}
try
{
richTextBox_TextChanged(false);
}
catch (Exception exception)
{
summaryLabel.Text = "意外错误 错误信息：" + exception.Message;
}
}
}

private void richTextBox_LinkClicked(object sender, LinkClickedEventArgs e)
{
OpenFile(e.LinkText);
}

private void openMenuItem_Click(object sender, EventArgs e)
{
if (openFileDialog.ShowDialog() == DialogResult.OK)
{
LoadFiles(openFileDialog.FileNames, false, false);
}
}

private void saveMenuItem_Click(object sender, EventArgs e)
{
if (saveFileDialog.ShowDialog() == DialogResult.OK)
{
SaveToFile(saveFileDialog.FileName, true);
}
}

private void loadClipboardMenuItem_Click(object sender, EventArgs e)
{
LoadClipboard(false);
}

/// <summary>
/// Puts the whole text on the clipboard line by line, so every line ends with a terminator and no
/// formatting is carried.
/// </summary>
private void copyAllMenuItem_Click(object sender, EventArgs e)
{
try
{
try
{
StringBuilder builder = new StringBuilder();
StringWriter writer = new StringWriter(builder);
StringReader reader = new StringReader(richTextBox.Text);
string textLine;
while ((textLine = reader.ReadLine()) != null)
{
writer.WriteLine(textLine);
}
writer.Close();
reader.Close();
Clipboard.SetDataObject(builder.ToString());
MessageBox.Show("成功", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
}
catch (Exception exception)
{
MessageBox.Show("失败" + exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
}
}
finally
{
richTextBox.Focus();
}
}

/// <summary>
/// With a non-empty selection, SharedState.ParseEntry fills income and expense for the selected
/// text, and the label shows them in the same layout as the whole-text totals.
/// </summary>
private void richTextBox_SelectionChanged(object sender, EventArgs e)
{
if (!selectionStatsEnabled)
{
return;
}
if (richTextBox.SelectedText != string.Empty)
{
double income;
double expense;
SharedState.ParseEntry(richTextBox.SelectedText, out income, out expense);
summaryLabel.Text = ResourceStrings.Lookup(328543180) + income.ToString("0.00") + "   支出合计: " + expense.ToString("0.00") + "   总计: " + (income - expense).ToString("0.00") + ResourceStrings.Lookup(328542545);
}
else if (summaryLabel.Text.StartsWith("文件"))
{
richTextBox_TextChanged(sender, e);
}
}

/// <summary>
/// The ReportForm overload that also takes the separator is used only when the selected text
/// contains it.
/// </summary>
private void showSelectedSource_Click(object sender, EventArgs e)
{
if (richTextBox.SelectedText.IndexOf(MoneyMEMO.Properties.Settings.Default.SepReSep) != -1)
{
new ReportForm("原文内容", richTextBox.SelectedText, MoneyMEMO.Properties.Settings.Default.SepReSep).ShowDialog();
}
else
{
new ReportForm("原文内容", richTextBox.SelectedText).ShowDialog();
}
richTextBox.Focus();
}

private void showAllSource_Click(object sender, EventArgs e)
{
if (richTextBox.Text.IndexOf(MoneyMEMO.Properties.Settings.Default.SepReSep) != -1)
{
new ReportForm("全部原文内容", richTextBox.Text, MoneyMEMO.Properties.Settings.Default.SepReSep).ShowDialog();
}
else
{
new ReportForm("全部原文内容", richTextBox.Text).ShowDialog();
}
richTextBox.Focus();
}

/// <summary>
/// With nothing selected it shows the whole text, otherwise the selection, choosing the separator
/// overload in the same way as the two handlers above.
/// </summary>
private void showSource_Click(object sender, EventArgs e)
{
if (string.Empty == richTextBox.SelectedText)
{
if (richTextBox.Text.IndexOf(MoneyMEMO.Properties.Settings.Default.SepReSep) != -1)
{
new ReportForm("全部原文内容", richTextBox.Text, MoneyMEMO.Properties.Settings.Default.SepReSep).ShowDialog();
}
else
{
new ReportForm("全部原文内容", richTextBox.Text).ShowDialog();
}
}
else if (richTextBox.SelectedText.IndexOf(MoneyMEMO.Properties.Settings.Default.SepReSep) != -1)
{
new ReportForm("原文内容", richTextBox.SelectedText, MoneyMEMO.Properties.Settings.Default.SepReSep).ShowDialog();
}
else
{
new ReportForm("原文内容", richTextBox.SelectedText).ShowDialog();
}
}

private void findButton_CheckedChanged(object sender, EventArgs e)
{
// A chained assignment keeps the button, menu item, setting and strip visibility in step. Setting
// viewFindItem.Checked raises that item's handler, which mirrors this one; once the values agree,
// no further change events fire and the chain stops. Hiding clears the search box, which removes
// the highlights.
if (findToolStrip.Visible = MoneyMEMO.Properties.Settings.Default.FindVisible = viewFindItem.Checked = findButton.Checked)
{
findTextBox.Focus();
}
else
{
findTextBox.Text = string.Empty;
}
}

/// <summary>
/// Recomputes every match of the search text and highlights them. It first paints the whole text
/// back to the box's background, so old highlights go even when the search text is empty. The
/// caret and selection are put back afterwards, as typing runs this before the partial recolour.
/// </summary>
private void findTextBox_TextChanged(object sender, EventArgs e)
{
if (!searchEnabled)
{
return;
}
findNextButton.Enabled = findPreviousButton.Enabled = false;
searchEnabled = selectionStatsEnabled = false;
int selectionStart = richTextBox.SelectionStart, selectionLength = richTextBox.SelectionLength;
string str = this.richTextBox.Text;
string text = findTextBox.Text;
bool matchCase = matchCaseButton.Checked;
richTextBox.SelectAll();
richTextBox.SelectionBackColor = this.richTextBox.BackColor;
int search;
if (text != string.Empty)
{
searchIndex = -1;
searchPositions = new List<int>();
int count = 0;
search = 0;
while (true)
{
// Match Case chooses ordinal or ordinal case-insensitive comparison; advancing by the search
// length makes the matches non-overlapping, so "aa" in "aaaa" is found at 0 and 2 only.
if ((search = str.IndexOf(text, search, matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase)) == -1)
{
break;
}
searchPositions.Add(search);
richTextBox.Select(search, text.Length);
richTextBox.SelectionBackColor = MoneyMEMO.Properties.Settings.Default.FindColor;
search += text.Length;
count++;
}
if (count > 0)
{
findNextButton.Enabled = findPreviousButton.Enabled = true;
findResultLabel.ForeColor = Color.Green;
findResultLabel.Text = "找到 " + count + " 个内容";
}
else
{
findResultLabel.ForeColor = Color.Blue;
findResultLabel.Text = "该窗口能搜索到相匹配的内容";
}
}
else
{
findResultLabel.ForeColor = Color.Red;
findResultLabel.Text = "没有找到任何内容";
}
richTextBox.Select(selectionStart, selectionLength);
searchEnabled = selectionStatsEnabled = true;
}

/// <summary>
/// Case sensitivity changes the result, so the search is simply run again.
/// </summary>
private void matchCaseButton_CheckedChanged(object sender, EventArgs e)
{
findTextBox_TextChanged(null, null);
}

/// <summary>
/// Undo can restore text of any shape, so the partial handler is bypassed and the whole text is
/// recoloured afterwards; redo, cut and paste follow the same sequence.
/// </summary>
private void undo_Click(object sender, EventArgs e)
{
textChangedEnabled = false;
this.richTextBox.Undo();
textChangedEnabled = true;
richTextBox_TextChanged(true);
this.richTextBox.Focus();
}

private void cut_Click(object sender, EventArgs e)
{
textChangedEnabled = false;
richTextBox.Cut();
textChangedEnabled = true;
richTextBox_TextChanged(true);
richTextBox.Focus();
}

private void copy_Click(object sender, EventArgs e)
{
richTextBox.Copy();
richTextBox.Focus();
}

private void paste_Click(object sender, EventArgs e)
{
textChangedEnabled = false;
richTextBox.Paste();
textChangedEnabled = true;
richTextBox_TextChanged(true);
richTextBox.Focus();
}

private void selectAll_Click(object sender, EventArgs e)
{
richTextBox.SelectAll();
richTextBox.Focus();
}

/// <summary>
/// Minimized states are ignored; the size is stored only in the normal state, so restoring from
/// maximized keeps the last normal size.
/// </summary>
private void MainForm_SizeChanged(object sender, EventArgs e)
{
if (trackWindowSize)
{
if (WindowState == FormWindowState.Maximized)
{
MoneyMEMO.Properties.Settings.Default.Maximize = true;
}
else if (WindowState == FormWindowState.Normal)
{
MoneyMEMO.Properties.Settings.Default.Maximize = false;
MoneyMEMO.Properties.Settings.Default.WindowSize = Size;
}
}
}

/// <summary>
/// Only normal-state positions are kept, so the saved position is never the maximized or minimized
/// one.
/// </summary>
private void MainForm_LocationChanged(object sender, EventArgs e)
{
if (WindowState == FormWindowState.Normal)
{
MoneyMEMO.Properties.Settings.Default.StartPosition = Location;
}
}

private void opacityMenuItem_Click(object sender, EventArgs e)
{
OpacityForm opacityForm = new OpacityForm(Opacity);
opacityForm.ShowDialog();
// Only when opacityForm.WasSaved() returns true does the value from GetOpacity() become both the
// form's opacity and the saved setting.
if (opacityForm.WasSaved())
{
Opacity = MoneyMEMO.Properties.Settings.Default.Opacity = opacityForm.GetOpacity();
}
richTextBox.Focus();
}

private void insertSeparator_Click(object sender, EventArgs e)
{
InsertAtCaret(MoneyMEMO.Properties.Settings.Default.SepReSep, false);
}

/// <summary>
/// Runs every 1000 ms and shows date, time and weekday in the same layout as the combined stamp,
/// without brackets.
/// </summary>
private void timer_Tick(object sender, EventArgs e)
{
this.clockLabel.Text = DateTime.Now.Year.ToString(ResourceStrings.Lookup(328536185)) + ResourceStrings.Lookup(328536180) + DateTime.Now.Month.ToString(ResourceStrings.Lookup(328536140)) + ResourceStrings.Lookup(328536180) + DateTime.Now.Day.ToString(ResourceStrings.Lookup(328536140))
+ ResourceStrings.Lookup(328543106) + DateTime.Now.Hour.ToString(ResourceStrings.Lookup(328536140)) + ResourceStrings.Lookup(328543114) + DateTime.Now.Minute.ToString(ResourceStrings.Lookup(328536140)) + ResourceStrings.Lookup(328543114) + DateTime.Now.Second.ToString(ResourceStrings.Lookup(328536140))
+ ResourceStrings.Lookup(328543106) + CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DateTime.Now.DayOfWeek);
}

/// <summary>
/// Clicking the clock or the menu item opens the picker set to today; a cancelled pick only gives
/// focus back to the text.
/// </summary>
private void insertPickedDate_Click(object sender, EventArgs e)
{
DatePickerForm datePicker = new DatePickerForm(DateTime.Now);
datePicker.ShowDialog();
if (datePicker.IsAccepted())
{
InsertAtCaret("[" + datePicker.GetSelectedDate() + "]", false);
}
else
{
this.richTextBox.Focus();
}
}

/// <summary>
/// Puts back the text captured at the end of MainForm_Load, recolours it fully and moves the caret
/// to the end.
/// </summary>
private void restoreMenuItem_Click(object sender, EventArgs e)
{
if (MessageBox.Show("是否要从头开始执行日期/时间？按默认格式。", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
{
textChangedEnabled = false;
richTextBox.Text = originalText;
richTextBox_TextChanged(true);
textChangedEnabled = true;
this.richTextBox.Select(this.richTextBox.Text.Length, 0);
this.richTextBox.Focus();
}
}

private void findMenuItem_CheckedChanged(object sender, EventArgs e)
{
if (findToolStrip.Visible = MoneyMEMO.Properties.Settings.Default.FindVisible = findButton.Checked = viewFindItem.Checked)
{
findTextBox.Focus();
}
else
{
findTextBox.Text = string.Empty;
}
}

private void redo_Click(object sender, EventArgs e)
{
textChangedEnabled = false;
richTextBox.Redo();
textChangedEnabled = true;
richTextBox_TextChanged(true);
richTextBox.Focus();
}

/// <summary>
/// Reads the chosen files the same way LoadFiles does, but joins them without a line break after
/// the separator and only shows the result in a ReportForm; the document is not changed.
/// </summary>
private void previewFilesMenuItem_Click(object sender, EventArgs e)
{
if (openFileDialog.ShowDialog() == DialogResult.OK)
{
try
{
try
{
StringBuilder builder = new StringBuilder();
bool separate = false;
RichTextBox rtfBox;
StreamReader streamReader;
foreach (string filename in openFileDialog.FileNames)
{
if (separate)
{
builder.Append(MoneyMEMO.Properties.Settings.Default.SepReSep);
}
else
{
separate = true;
}
if (filename.ToLower().EndsWith(".rtf"))
{
rtfBox = new RichTextBox();
rtfBox.LoadFile(filename, RichTextBoxStreamType.RichText);
builder.Append(rtfBox.Text);
rtfBox.Dispose();
}
else
{
streamReader = new StreamReader(filename, Encoding.Default);
builder.Append(streamReader.ReadToEnd());
streamReader.Close();
}
}
if (builder.ToString().IndexOf(MoneyMEMO.Properties.Settings.Default.SepReSep) != -1)
{
new ReportForm("打开之后想要插入的文档内容", builder.ToString(), MoneyMEMO.Properties.Settings.Default.SepReSep).ShowDialog();
}
else
{
new ReportForm("打开之后想要插入的文档内容", builder.ToString()).ShowDialog();
}
}
catch (Exception exception)
{
MessageBox.Show("打开文件时发生错误！错误信息：" + exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
}
}
finally
{
richTextBox.Focus();
}
}
}

private void exitMenuItem_Click(object sender, EventArgs e)
{
// Close, not Application.Exit: under Mono, Exit closes the window without raising FormClosed, which
// writes the auto-save file and the settings. Closing the main window ends Application.Run as well.
Close();
}

/// <summary>
/// The list is rebuilt from the current text each time it opens; the placeholder item is removed,
/// so indexes line up with tagPositions.
/// </summary>
private void tagComboBox_DropDown(object sender, EventArgs e)
{
tagPositions = new List<int>();
tagComboBox.Items.Clear();
MatchCollection matchCollection = new Regex(MoneyMEMO.Properties.Settings.Default.RegexDateTime).Matches(richTextBox.Text);
for (int i = 0; i < matchCollection.Count; i++)
{
tagPositions.Add(matchCollection[i].Index);
// The first and last characters are stripped; a match "[12:30]" at index 5 is listed as "12:30".
tagComboBox.Items.Add(richTextBox.Text.Substring(matchCollection[i].Index + 1, matchCollection[i].Length - 2));
}
}

private void tagComboBox_DropDownClosed(object sender, EventArgs e)
{
if (tagComboBox.SelectedIndex >= 0)
{
// The selected stamp is selected in the text with its brackets restored, so "12:30" at 5 selects 7
// characters from 5.
richTextBox.Select(tagPositions[tagComboBox.SelectedIndex], tagComboBox.SelectedItem.ToString().Length + 2);
richTextBox.Focus();
}
// The placeholder comes back as the only item, so the box always shows it while closed.
tagComboBox.Items.Clear();
tagComboBox.Items.Add(MoneyMEMO.Properties.Settings.Default.TagSelectText);
this.tagComboBox.SelectedIndex = 0;
}

/// <summary>
/// Inserts the default tag text at the caret and selects it without its first and last characters,
/// so the user can type straight over the inside. For a 6-character tag inserted at 10, the caret
/// sits at 16 and characters 11 to 14 are selected.
/// </summary>
private void insertTag_Click(object sender, EventArgs e)
{
InsertAtCaret(MoneyMEMO.Properties.Settings.Default.DefaultCustomTagText, false);
richTextBox.Select(richTextBox.SelectionStart - MoneyMEMO.Properties.Settings.Default.DefaultCustomTagText.Length + 1, MoneyMEMO.Properties.Settings.Default.DefaultCustomTagText.Length - 2);
}

private void findNextButton_Click(object sender, EventArgs e)
{
if (searchPositions.Count > 0)
{
// Moves forward and wraps from the last match to the first; after a new search, searchIndex is -1,
// so the first Next goes to match 0.
richTextBox.Select(searchPositions[searchIndex = (searchIndex + 1 < searchPositions.Count) ? (searchIndex + 1) : 0], findTextBox.Text.Length);
richTextBox.Focus();
}
}

private void findPreviousButton_Click(object sender, EventArgs e)
{
if (searchPositions.Count > 0)
{
// Moves backward and wraps; from a fresh search (-1), Previous goes straight to the last match,
// for example index 2 of 3.
richTextBox.Select(searchPositions[searchIndex = (searchIndex - 1 >= 0) ? (searchIndex - 1) : searchPositions.Count - 1], findTextBox.Text.Length);
richTextBox.Focus();
}
}

private void appendFilesMenuItem_Click(object sender, EventArgs e)
{
if (openFileDialog.ShowDialog() == DialogResult.OK)
{
LoadFiles(openFileDialog.FileNames, false, true);
}
}

private void appendClipboardMenuItem_Click(object sender, EventArgs e)
{
LoadClipboard(true);
}

private void linkMenuItem_Click(object sender, EventArgs e)
{
OpenFile(ResourceStrings.Lookup(328545408));
}

/// <summary>
/// Clearing the box runs the search handler, which removes all highlights; the strip itself stays
/// visible.
/// </summary>
private void findCloseButton_Click(object sender, EventArgs e)
{
findTextBox.Text = string.Empty;
}
}
