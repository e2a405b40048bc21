/*
 * Hosts a dockable search panel that finds tree nodes of the shared catalogue in five modes, each
 * chosen by a radio button: content text, file name, attribute filters, duplicate grouping, and a
 * conflict check through NodeHelper.GetConflictKind. Toolbar buttons and their twin context-menu
 * items call RunSearch. RunSearch turns the checked boxes into Int64 masks and hands them to
 * SearchNodes or FindNextMatch. SearchNodes walks nodes with NodeHelper.FindAdjacentNode and asks
 * MatchNodeCriteria about each node, which clears every flag bit the node satisfies. Find-next
 * runs stop at the first hit and store it in fenbeTix.FocusedNode as the next start point, while
 * find-all runs list every hit in TreeRoot[1] between BeginFill and EndFill. UpdateControlStates
 * keeps the options' enabled states in step with the mode, and the click, mode-change and
 * selection handlers clear fenbeTix.HandlersEnabled while they work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using App.Dialogs;
using App.FileTree;
using Explorer;
using Resources;

namespace AppWindows
{
    /// <summary>
    /// State shared between runs lives in IncludeSubfolders, LastMatchNode and Results here, and in
    /// static members of fenbeTix such as FocusedNode and TreeRoot[1].
    /// </summary>
    public class SearchForm : DockForm
    {
        /// <summary>
        /// Holds every ContextMenuBlocker that ApplyColorScheme attaches to a combo box's drop-down
        /// list window, so each one stays referenced while it is assigned to that handle; this
        /// class only adds to the list.
        /// </summary>
        public List<ShellUtils.ContextMenuBlocker> matchedHandles = new List<ShellUtils.ContextMenuBlocker>();

        public const Int64 NoFlags = 0;

        /// <summary>
        /// Text-mode bits for typeOptions. RunSearch puts exactly one of them in the mask, and
        /// MatchNodeCriteria tests them before any other bit, so a text search never reaches the
        /// attribute tests.
        /// </summary>
        public const Int64 MatchContent = 0x00001000;
        public const Int64 MatchFileName = 0x00002000;
        /// <summary>
        /// Attribute bits for typeOptions in filter mode. MatchNodeCriteria clears each bit when
        /// its own test on the node's TreeItem passes, so the bits left over tell SearchNodes which
        /// selected tests failed.
        /// </summary>
        public const Int64 FilterFlagOne = 0x00010000;
        public const Int64 FilterFlagTwo = 0x00020000;
        public const Int64 FilterFlagThree = 0x00040000;
        public const Int64 FilterFlagFour = 0x00080000;
        public const Int64 FilterFlagFive = 0x00100000;
        public const Int64 FilterFlagSix = 0x00200000;
        public const Int64 FilterFlagSeven = 0x00400000;
        public const Int64 FilterFlagEight = 0x00800000;
        public const Int64 FilterFlagNine = 0x01000000;
        public const Int64 FilterFlagTen = 0x02000000;
        public const Int64 FilterFlagEleven = 0x04000000;
        public const Int64 FilterFlagTwelve = 0x08000000;
        public const Int64 FilterFlagThirteen = 0x10000000;
        public const Int64 FilterFlagFourteen = 0x20000000;
        public const Int64 FilterFlagFifteen = 0x40000000;
        public const Int64 FilterFlagSixteen = 0x80000000;
        public const Int64 FilterFlagSeventeen = 0x100000000;
        public const Int64 FilterFlagEighteen = 0x200000000;
        public const Int64 FilterFlagNineteen = 0x400000000;
        public const Int64 FilterFlagTwenty = 0x800000000;
        public const Int64 FilterFlagTwentyOne = 0x1000000000;
        public const Int64 FilterFlagTwentyTwo = 0x2000000000;
        public const Int64 FilterFlagTwentyThree = 0x4000000000;
        public const Int64 FilterFlagTwentyFour = 0x8000000000;
        public const Int64 FilterFlagTwentyFive = 0x10000000000;
        public const Int64 FilterFlagTwentySix = 0x20000000000;
        public const Int64 FilterFlagTwentySeven = 0x40000000000;
        /// <summary>
        /// Size-bucket bits for a separate mask, negativeOptions, which BuildFilterMask builds and
        /// MatchesSizeFilter reads. The values 1 to 16 are the base buckets; 32 to 512 are the
        /// extended ones, added only when includeExtended is true.
        /// </summary>
        public const Int64 SearchScopeSixteen = 0x10;
        public const Int64 SearchScopeEight = 0x08;
        public const Int64 SearchScopeFour = 0x04;
        public const Int64 SearchScopeTwo = 0x02;
        public const Int64 SearchScopeOne = 0x01;
        public const Int64 SearchScope512 = 0x0200;
        public const Int64 SearchScope256 = 0x0100;
        public const Int64 SearchScope128 = 0x0080;
        public const Int64 SearchScope64 = 0x0040;
        public const Int64 SearchScope32 = 0x0020;
        /// <summary>
        /// High bits for the tree mode, the path mode and the keyword-id test. FindNextMatch reads
        /// TwentyEight to ThirtyOne, and MatchNodeCriteria reads ThirtyTwo to ThirtyFour.
        /// </summary>
        public const Int64 FilterFlagTwentyEightBig = 0x40000000000;
        public const Int64 FilterFlagTwentyNineBig = 0x80000000000;
        public const Int64 FilterFlagThirtyBig = 0x100000000000;
        public const Int64 FilterFlagThirtyOneBig = 0x200000000000;
        public const Int64 FilterFlagThirtyTwoBig = 0x400000000000;
        public const Int64 FilterFlagThirtyThreeBig = 0x800000000000;
        public const Int64 FilterFlagThirtyFourBig = 0x1000000000000;
        public const Int64 FilterFlagThirtyFiveBig = 0x100000000000000;
        public const bool UseRegex = false;
        public const bool UseWholeWord = false;
        public const bool UseCase = false;

        public const Int32 DefaultMode = 0;
        public const Int32 DefaultDepth = 8;

        /// <summary>
        /// Passed to BeginFill as its list. OnFindAllClick fills it with only the scope node of the
        /// run (ActiveNode or the catalogue root), while the hits themselves go to TreeRoot[1]
        /// through AddNodeItem.
        /// </summary>
        public List<TreeNode> Results;

        /// <summary>True while the search runs as a filter over the list views.</summary>
        public bool IsFiltering { get { return filterRadio.Checked; } }

        /// <summary>The nodes the last search found.</summary>
        public System.Collections.IList MatchedNodes { get { return Results; } }
        /// <summary>
        /// SearchNodes sets this to every node that passes, so after a find-all it is the last hit
        /// in traversal order and after a find-next it is the single hit.
        /// </summary>
        public TreeNode LastMatchNode;
        /// <summary>
        /// In this class only UpdateDependentControls sets it. RunSearch passes it to SearchNodes'
        /// matchCase parameter and to BuildFilterMask as includeExtended, and UpdateControlStates
        /// enables optionCheckBox21 to 25 only while it is true.
        /// </summary>
        public bool IncludeSubfolders;

        private const Int32 MaxEntries = 8;

        /// <summary>
        /// Win32 ShowWindow. TryFocusHost calls it with command 8, SW_SHOWNA, which shows the host
        /// form in its current state without activating it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int ShowWindow(
        IntPtr hWnd, uint Msg);

        /// <summary>
        /// Managed image of the Win32 COMBOBOXINFO structure, declared as a sequential-layout class
        /// so that GetComboBoxInfo receives it as a pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class ComboBoxInfo
        {
            /// <summary>
            /// Must hold the structure's byte size before GetComboBoxInfo is called, because that
            /// API requires cbSize to be set first.
            /// </summary>
            public int Size;
            /// <summary>
            /// Each Rectangle has four ints like the native RECT, so the handle fields after them
            /// land at the native offsets; the native values are left, top, right, bottom rather
            /// than X, Y, Width, Height.
            /// </summary>
            public Rectangle ItemRect, ButtonRect;
            public int ButtonState;
            /// <summary>
            /// ListHandle is the drop-down list window, which ApplyColorScheme themes and hooks
            /// with a ContextMenuBlocker.
            /// </summary>
            public IntPtr ComboHandle, EditHandle, ListHandle;

            /// <summary>
            /// Does the same as the inline Marshal.SizeOf assignment in ApplyColorScheme; call it
            /// before passing the object to GetComboBoxInfo.
            /// </summary>
            public void UpdateSize()
            {
                Size = Marshal.SizeOf(this);
            }
        }

        /// <summary>
        /// Returns false when the call fails, and ApplyColorScheme then leaves the list window
        /// alone.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool GetComboBoxInfo(
        IntPtr hWnd, ComboBoxInfo info);

        /// <summary>
        /// Owns the tool tip, the image list and the context menu, which are created with it;
        /// Dispose disposes them through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ImageList imageList;
        public ToolStrip toolBar;
        /// <summary>
        /// Each toolbar button has a twin menu item in contextMenu that is bound to the same click
        /// handler.
        /// </summary>
        private ToggleItem findNextButton;
        private ToggleItem findNextDeepButton;
        private ToggleItem findAllInNodeButton;
        private ToggleItem findAllButton;
        private ToggleItem helpButton;
        private ContextMenuStrip contextMenu;
        private App.FileTree.MenuItem findNextMenuItem;
        private App.FileTree.MenuItem findNextDeepMenuItem;
        private App.FileTree.MenuItem findAllInNodeMenuItem;
        private App.FileTree.MenuItem findAllMenuItem;
        private App.FileTree.MenuItem helpMenuItem;
        /// <summary>
        /// Parent of every option control and both combo boxes; ApplyColorScheme walks only its
        /// direct children.
        /// </summary>
        public ResultsPanelBase resultsPanel;
        /// <summary>
        /// The numbered boxes get their meaning in RunSearch, which maps each box to a flag (for
        /// example box 13 to FilterFlagOne, box 30 to SearchScopeOne through BuildFilterMask), and
        /// in UpdateControlStates, which enables them by mode.
        /// </summary>
        public CheckBox optionCheckBox01;
        public CheckBox optionCheckBox02;
        public CheckBox optionCheckBox03;
        public CheckBox optionCheckBox04;
        public CheckBox optionCheckBox05;
        public CheckBox optionCheckBox06;
        public CheckBox optionCheckBox07;
        public CheckBox optionCheckBox08;
        public CheckBox optionCheckBox09;
        public RadioButton contentRadio;
        public RadioButton fileNameRadio;
        public CheckBox optionCheckBox10;
        public RadioButton filterRadio;
        public CheckBox optionCheckBox11;
        public CheckBox optionCheckBox12;
        /// <summary>
        /// In filter mode, checking this makes a node pass every selected test rather than any one
        /// of them, because RunSearch passes its inverse as acceptPartial.
        /// </summary>
        public CheckBox useSubtreeCheck;
        public CheckBox optionCheckBox13;
        public CheckBox optionCheckBox14;
        public CheckBox optionCheckBox15;
        /// <summary>
        /// Read only in file-name mode: when unchecked, name matching ignores case.
        /// </summary>
        public CheckBox matchCaseCheck;
        public CheckBox optionCheckBox16;
        public CheckBox optionCheckBox17;
        public CheckBox optionCheckBox18;
        /// <summary>
        /// Read only in content mode: when unchecked, content matching ignores case.
        /// </summary>
        public CheckBox wholeWordCheck;
        public CheckBox optionCheckBox19;
        public CheckBox optionCheckBox20;
        public ToolTip toolTip;
        public CheckBox optionCheckBox21;
        public CheckBox optionCheckBox22;
        public CheckBox optionCheckBox23;
        public CheckBox optionCheckBox24;
        public CheckBox optionCheckBox25;
        public CheckBox optionCheckBox26;
        public CheckBox optionCheckBox27;
        public CheckBox optionCheckBox28;
        public CheckBox optionCheckBox29;
        public CheckBox optionCheckBox30;
        public CheckBox optionCheckBox31;
        public RadioButton treeRadio;
        public CheckBox optionCheckBox32;
        public RadioButton pathRadio;
        public CheckBox optionCheckBox33;
        public CheckBox optionCheckBox34;
        public CheckBox optionCheckBox35;
        public CheckBox optionCheckBox36;
        public CheckBox optionCheckBox37;
        public CheckBox optionCheckBox38;
        public CheckBox optionCheckBox39;
        public CheckBox optionCheckBox40;
        public CheckBox optionCheckBox41;
        /// <summary>
        /// The pattern text for content mode. Its items form the history that AddToHistory reorders
        /// and SaveOptions writes back.
        /// </summary>
        public ComboBoxEx patternComboBox;
        public ComboBoxEx fileNameComboBox;
        /// <summary>
        /// Labels laid over the combo boxes. LayoutSearchBoxes shows each label, carrying its
        /// combo's text, whenever that combo is disabled.
        /// </summary>
        public LabelControl fileNameOverlay;
        public LabelControl patternOverlay;

        /// <summary>
        /// Results is created after InitializeComponent, so it is non-null from construction on.
        /// </summary>
        public SearchForm()
        {
            InitializeComponent();

            Results = new List<TreeNode>();
        }

        /// <summary>
        /// Applies font, theme and control states once the form loads; SetActiveState repeats this
        /// when a closed form is opened again.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            RefreshView();
        }

        /// <summary>
        /// Reapplies the font, the text-box menus, the control states and the theme. The work is
        /// bracketed by AdjustLock(1) and AdjustLock(-1) on Content, and both lock calls are
        /// skipped when Content is null.
        /// </summary>
        public void RefreshView()
        {
            // Runs before the context menu is shown below, so the menu already has the dialog font
            // when it first opens.
            ApplyFont();

            // Opens the menu once at fenbeTix.OffscreenPosition and closes it again, before any
            // user opens it.
            contextMenu.Show(fenbeTix.fenbeTix.OffscreenPosition, fenbeTix.fenbeTix.OffscreenPosition);
            contextMenu.Close();
            contextMenu.Close();

            UpdateControlStates();

            base.Content?.AdjustLock(1);

            // Each call replaces both text-box menus with new CustomTextContextMenu instances
            // built with the current ExtensionRegistry.erl value, the same flag that picks the
            // theme below.
            patternComboBox.ContextMenuStrip = new ShellUtils.CustomTextContextMenu(patternComboBox, fenbeTix.fenbeTix.ExtensionRegistry.erl);
            fileNameComboBox.ContextMenuStrip = new ShellUtils.CustomTextContextMenu(fileNameComboBox, fenbeTix.fenbeTix.ExtensionRegistry.erl);

            // When erl is set, ApplyColorScheme themes the controls; otherwise the toolbar gets a
            // professional renderer with square edges.
            if (fenbeTix.fenbeTix.ExtensionRegistry.erl)
            {
                ApplyColorScheme();
            }
            else
            {
                toolBar.Renderer = new ToolStripProfessionalRenderer { RoundedEdges = false };
            }

            base.Content?.AdjustLock(-1);
        }

        /// <summary>
        /// Switches to the dark chrome colours. It first themes the panel and the five toolbar
        /// buttons, then handles the panel's direct children by type; controls nested deeper are
        /// untouched.
        /// </summary>
        public void ApplyColorScheme()
        {
            // The panel, check boxes, radio buttons and combo list windows all get the
            // CachedString976 theme name, while the combo box itself gets aQo.
            SetWindowTheme(resultsPanel.Handle, StringTable.CachedString976(), null);
            resultsPanel.BackColor = NodeHelper.DeepChromeColor;
            findNextButton.DarkMode = true;
            findNextButton.BackColor = NodeHelper.DarkChromeColor;
            findNextDeepButton.DarkMode = true;
            findNextDeepButton.BackColor = NodeHelper.DarkChromeColor;
            findAllInNodeButton.DarkMode = true;
            findAllInNodeButton.BackColor = NodeHelper.DarkChromeColor;
            findAllButton.DarkMode = true;
            findAllButton.BackColor = NodeHelper.DarkChromeColor;
            helpButton.DarkMode = true;
            helpButton.BackColor = NodeHelper.DarkChromeColor;

            foreach (Control control in resultsPanel.Controls)
            {
                // The switch matches on runtime type. Labels turn gray, check boxes and radio
                // buttons get the theme and Control-coloured text, and combo boxes also get their
                // drop-down list themed; any other control keeps its colours.
                switch (control)
                {
                    case Label label:
                        label.ForeColor = Color.Gray;
                        break;
                    case CheckBox box:
                        SetWindowTheme(box.Handle, StringTable.CachedString976(), null);
                        box.ForeColor = SystemColors.Control;
                        // This paint hook draws the text of disabled check boxes in gray (see
                        // OnCheckBoxPaint).
                        box.Paint += new PaintEventHandler(OnCheckBoxPaint);
                        break;
                    case RadioButton button:
                        SetWindowTheme(button.Handle, StringTable.CachedString976(), null);
                        button.ForeColor = SystemColors.Control;
                        break;
                    case ComboBoxEx comboBox:
                    {
                        SetWindowTheme(comboBox.Handle,
                            StringTable.aQo(), null);
                        comboBox.ForeColor = SystemColors.Control;
                        comboBox.BackColor = NodeHelper.DeepChromeColor;

                        ComboBoxInfo comboBoxInfo = new ComboBoxInfo();
                        // Size is set from Marshal.SizeOf before the call, which GetComboBoxInfo
                        // requires.
                        comboBoxInfo.Size = Marshal.SizeOf(comboBoxInfo);

                        if (GetComboBoxInfo(comboBox.Handle, comboBoxInfo))
                        {
                            // The blocker subclasses the list window through AssignHandle and is
                            // kept in matchedHandles so the reference outlives this loop.
                            ShellUtils.ContextMenuBlocker blocker = new ShellUtils.ContextMenuBlocker();
                            SetWindowTheme(comboBoxInfo.ListHandle, StringTable.CachedString976(), null);
                            blocker.AssignHandle(comboBoxInfo.ListHandle);

                            matchedHandles.Add(blocker);
                        }

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Leaves the designer fonts in place when DialogFont is null. Otherwise the chained
        /// assignment gives the form, toolbar, panel and context menu the same font object.
        /// </summary>
        public void ApplyFont()
        {
            if (fenbeTix.fenbeTix.DialogFont != null)
            {
                contextMenu.Font = resultsPanel.Font = toolBar.Font = Font = fenbeTix.fenbeTix.DialogFont;
            }
        }

        /// <summary>
        /// Does nothing when active is false. Otherwise a form that is neither nested in a pane nor
        /// open is first marked open and refreshed, and ActivateContent then runs in either case.
        /// </summary>
        public void SetActiveState(bool active)
        {
            if (active)
            {
                if (!IsNestedInPane && !IsOpen)
                {
                    IsOpen = true; RefreshView();
                }

                ActivateContent();
            }
        }

        /// <summary>
        /// Returns false and does nothing unless the form is open and focus is requested. Otherwise
        /// it brings the host forward and returns true.
        /// </summary>
        public bool TryFocusHost(bool focus)
        {
            if (IsOpen && focus)
            {
                if (IsNestedInPane)
                {
                    // Inside a pane whose top-level control is the fenbeTix window, it returns
                    // true without any further call.
                    if (Content.TopLevelControl is fenbeTix.fenbeTix)
                    {
                        return true;
                    }
                    else if (Content.FindForm() != null)
                    {
                        // Shows the owning form without activating it; when there is no owning
                        // form, the content takes focus instead.
                        ShowWindow(Content.FindForm().Handle, 0x8);
                    }
                    else
                    {
                        Content.Focus();
                    }
                }
                else if (Content.FindForm() != null)
                {
                    ShowWindow(Content.FindForm().Handle, 0x8);
                }
                else
                {
                    ActivateContent();
                }

                return true;
            }
            else { return false; }
        }

        /// <summary>
        /// Copies three check states and the stored history lists from ExtensionRegistry into the
        /// controls. Slots exf to exg minus 1 are read in order and null slots are skipped, so the
        /// items are packed: exd = [x, null, y] with exf 0 and exg 3 adds x then y.
        /// </summary>
        public void LoadOptions()
        {
            matchCaseCheck.Checked = fenbeTix.fenbeTix.ExtensionRegistry.ba;
            wholeWordCheck.Checked = fenbeTix.fenbeTix.ExtensionRegistry.bA;
            optionCheckBox09.Checked = fenbeTix.fenbeTix.ExtensionRegistry.bB;

            for (Int32 i = fenbeTix.fenbeTix.ExtensionRegistry.exf; i < fenbeTix.fenbeTix.ExtensionRegistry.exg; i++)
            {
                if (fenbeTix.fenbeTix.ExtensionRegistry.exd[i] != null)
                {
                    fileNameComboBox.Items.Add(fenbeTix.fenbeTix.ExtensionRegistry.exd[i]);
                }

                if (fenbeTix.fenbeTix.ExtensionRegistry.exe[i] != null)
                {
                    patternComboBox.Items.Add(fenbeTix.fenbeTix.ExtensionRegistry.exe[i]);
                }
            }
        }

        /// <summary>
        /// The inverse of LoadOptions. For each slot i from exf to exg minus 1, it stores item i of
        /// each combo when the combo has more than i items; slots past the item count keep their
        /// old value, so two items with range 0 to 8 overwrite only slots 0 and 1.
        /// </summary>
        public void SaveOptions()
        {
            fenbeTix.fenbeTix.ExtensionRegistry.ba = matchCaseCheck.Checked;
            fenbeTix.fenbeTix.ExtensionRegistry.bA = wholeWordCheck.Checked;
            fenbeTix.fenbeTix.ExtensionRegistry.bB = optionCheckBox09.Checked;

            for (Int32 i = fenbeTix.fenbeTix.ExtensionRegistry.exf; i < fenbeTix.fenbeTix.ExtensionRegistry.exg; i++)
            {
                if (fileNameComboBox.Items.Count > i)
                {
                    fenbeTix.fenbeTix.ExtensionRegistry.exd[i] = fileNameComboBox.Items[i].ToString();
                }

                if (patternComboBox.Items.Count > i)
                {
                    fenbeTix.fenbeTix.ExtensionRegistry.exe[i] = patternComboBox.Items[i].ToString();
                }
            }
        }

        /// <summary>
        /// Lists in TreeRoot[1] the nodes under topNode, or the whole catalogue when topNode is
        /// null, that pass caller-supplied masks. The heading includes advKeywordOption formatted
        /// with aXk and, when there is a top node, its tags and text.
        /// </summary>
        public void AddResultNode(TreeNode topNode, Int64 typeOptions, UInt64 advKeywordOption, Int64 advNegativeOption, bool defTypeOpts, bool defAdvOpts)
        {
            fenbeTix.fenbeTix.TreeRoot[1].BeginFill(Results, StringTable.aXK() + String.Format(StringTable.aXk(), advKeywordOption) + StringTable.GetString51() + (topNode != null ? StringTable.Fx() + NodeHelper.BuildNodeTags(topNode) + StringTable.gb() + topNode.Text + StringTable.CachedString870() : StringTable.aXL()));

            // Argument order matters here: IncludeSubfolders fills matchCase, defTypeOpts fills
            // deepSearch, defAdvOpts fills stopAtFirst, the keyword is the GetString0 value, and
            // acceptPartial is the inverse of useSubtreeCheck.
            SearchNodes(topNode, typeOptions, advKeywordOption, advNegativeOption, this.IncludeSubfolders, defTypeOpts, defAdvOpts, StringTable.GetString0(), !useSubtreeCheck.Checked);

            // The status line is aXl when nothing was added; otherwise it is the item count
            // followed by aXM, so 12 hits give 12 then aXM.
            string statusText = StringTable.aXl();

            if (fenbeTix.fenbeTix.TreeRoot[1].ItemCount() != 0) { statusText = fenbeTix.fenbeTix.TreeRoot[1].ItemCount() + StringTable.aXM(); }

            fenbeTix.fenbeTix.TreeRoot[1].EndFill(statusText);
            fenbeTix.fenbeTix.TreeRoot[1].ShowFrame(true);
            fenbeTix.fenbeTix.TreeRoot[1].RecordListView.BeginUpdate();
            fenbeTix.fenbeTix.TreeRoot[1].RecordListView.EndUpdate();
        }

        /// <summary>
        /// Groups the nodes met in the traversal by a compare text and lists in TreeRoot[1] every
        /// node whose text is shared with another node in the same group.
        /// </summary>
        public TreeNode FindNextMatch(TreeNode topNode, Int64 typeOptions, bool matchCase)
        {
            // A null topNode starts at the first root node of ItemCatalog.TreeView.
            TreeNode treeNode = topNode ?? fenbeTix.fenbeTix.ItemCatalog.TreeView.Nodes[0];

            bool hasDuplicates = false;
            // Two levels of grouping. The outer key is the visible parent's FullPath when
            // FilterFlagThirtyOneBig is set, and the single aeO key otherwise; the inner key is
            // the compare text, which maps to every node that produced it.
            Dictionary<String, Dictionary<String, List<TreeNode>>> groups = new Dictionary<String, Dictionary<String, List<TreeNode>>>();

            // The start node itself is examined first. The loop then follows FindAdjacentNode,
            // given topNode and the matchCase argument (RunSearch's deepSearch), until it returns
            // null.
            do
            {
                try
                {
                    // Lower-casing makes the grouping case-insensitive, so Docs\A.txt and
                    // docs\a.TXT get one key.
                    String compareText = ((TreeItem)treeNode.Tag).FullPath.ToLower();

                    if (compareText != StringTable.GetString0())
                    {
                        // Kind 1 nodes take part only when FilterFlagTwentyEightBig is set, and
                        // nodes with bit 0 of Created set take part only when
                        // FilterFlagTwentyNineBig is set.
                        if ((((TreeItem)treeNode.Tag).Kind != 1) || ((typeOptions & FilterFlagTwentyEightBig) != 0))
                        {
                            if (((((TreeItem)treeNode.Tag).Created & 1L) == 0) || ((typeOptions & FilterFlagTwentyNineBig) != 0))
                            {
                                // With FilterFlagThirtyBig set, only the file name is compared, so
                                // a.txt in two different folders counts as a duplicate. Without
                                // it, the full lower-cased path is compared, and only paths that
                                // differ in case collide.
                                if ((typeOptions & FilterFlagThirtyBig) != 0) { compareText = Path.GetFileName(compareText); }

                                // Applied after the file-name cut, so Kind 1 keys keep the Ft
                                // prefix even in name-only mode.
                                if (((TreeItem)treeNode.Tag).Kind == 1) { compareText = StringTable.Ft() + compareText; }

                                String groupKey = (typeOptions & FilterFlagThirtyOneBig) != 0 ?
                                    NodeHelper.GetVisibleParent(treeNode).FullPath : StringTable.aeO();

                                if (!groups.ContainsKey(groupKey)) {
                                    groups.Add(groupKey, new Dictionary<String, List<TreeNode>>()); }

                                // A second node with the same key in the same group sets
                                // hasDuplicates. The first node stays in the list, so every copy
                                // is reported, not only the later ones.
                                if (groups[groupKey].ContainsKey(compareText))
                                {
                                    groups[groupKey][compareText].Add(treeNode);

                                    hasDuplicates = true;
                                } else {
                                    groups[groupKey].Add(
                                        compareText, new List<TreeNode> { treeNode }); }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, such as a Tag that is not a TreeItem, logs the message and
                    // stack trace and returns null. Nothing is listed then, because listing
                    // happens only after the loop.
                    fenbeTix.fenbeTix.LogMessage(0x0, true, StringTable.aXm() + ex.Message);
                    fenbeTix.fenbeTix.LogMessage(0x0, false, ex.StackTrace);

                    return null;
                }
            } while ((treeNode = NodeHelper.FindAdjacentNode(topNode, matchCase, true, true, false, true, treeNode)) != null);

            // Rows are added in dictionary enumeration order of groups and keys, and within one
            // key in traversal order.
            if (hasDuplicates)
            {
                foreach (var group in groups.Values)
                {
                    foreach (var nodes in group.Values)
                    {
                        // Keys seen only once are skipped, so keys a.txt with 2 nodes and b.txt
                        // with 1 node add exactly two rows.
                        if (nodes.Count > 1)
                        {
                            foreach (var duplicateNode in nodes)
                            {
                                Boolean flag = false;

                                // flag is a scratch ref argument for BuildAttributeText and is not
                                // read afterwards.
                                fenbeTix.fenbeTix.TreeRoot[1].AddNodeItem(duplicateNode, fenbeTix.fenbeTix.ItemCatalog.BuildAttributeText(duplicateNode, ref flag));
                            }
                        }
                    }
                }
            }

            // The loop ends only when FindAdjacentNode returns null, so treeNode is null here and
            // callers get null from both exits.
            return treeNode;
        }

        /// <summary>
        /// Stores the new state and enables the five extended size boxes (21 to 25) only when the
        /// state is true and filter mode is on, the same rule UpdateControlStates uses.
        /// </summary>
        public void UpdateDependentControls(bool enabled)
        {
            IncludeSubfolders = enabled;
            optionCheckBox25.Enabled = optionCheckBox24.Enabled = optionCheckBox23.Enabled = optionCheckBox22.Enabled = optionCheckBox21.Enabled = enabled && filterRadio.Checked;
        }

        /// <summary>
        /// Boxes 30, 29, 28, 27 and 26 give SearchScopeOne, Two, Four, Eight and Sixteen; boxes 25
        /// to 21 give SearchScope32 to 512 only when includeExtended is true. For example, boxes 30
        /// and 24 give 0x01 | 0x40 = 0x41 with includeExtended true, and 0x01 with it false.
        /// </summary>
        public Int64 BuildFilterMask(bool includeExtended)
        {
            return (optionCheckBox30.Checked ? SearchScopeOne : 0) | (optionCheckBox29.Checked ? SearchScopeTwo : 0) | (optionCheckBox28.Checked ? SearchScopeFour : 0) | (optionCheckBox27.Checked ? SearchScopeEight : 0) | (optionCheckBox26.Checked ? SearchScopeSixteen : 0) | (optionCheckBox25.Checked && includeExtended ? SearchScope32 : 0) | (optionCheckBox24.Checked && includeExtended ? SearchScope64 : 0) | (optionCheckBox23.Checked && includeExtended ? SearchScope128 : 0) | (optionCheckBox22.Checked && includeExtended ? SearchScope256 : 0) | (optionCheckBox21.Checked && includeExtended ? SearchScope512 : 0);
        }

        /// <summary>
        /// Maps value to a bucket number and returns true when a bit in mask covers that bucket; a
        /// zero value never matches.
        /// </summary>
        public bool MatchesSizeFilter(bool precise, Int64 mask, Int32 value)
        {
            if (value != 0)
            {
                // Rounds down to a multiple of ten and subtracts one, so 37 becomes 29, 100
                // becomes 99 and 5 becomes -1.
                value = ((value / 10) * 10) - 1;

                // Precise mode gives one bucket per ten: 29 gives 2, 99 gives 9, and -1 gives 0
                // because integer division truncates toward zero. The other mode folds pairs of
                // tens into odd numbers: 29 gives 3, 99 gives 9, and -1 gives 1.
                value = precise ? (value / 10) : ((value / 20) * 2) + 1;

                // In both modes, the base bits cover the odd buckets 9, 7, 5, 3 and 1. Values
                // above 99 match no bit: 150 gives 14 in precise mode and 15 in the other.
                if (((mask & SearchScopeOne) != 0) && (value == 9)) { return true; }
                else if (((mask & SearchScopeTwo) != 0) && (value == 7)) { return true; }
                else if (((mask & SearchScopeFour) != 0) && (value == 5)) { return true; }
                else if (((mask & SearchScopeEight) != 0) && (value == 3)) { return true; }
                else if (((mask & SearchScopeSixteen) != 0) && (value == 1)) { return true; }

                // In precise mode, the extended bits cover the even buckets 8, 6, 4, 2 and 0. The
                // other mode yields only odd numbers, so there each extended bit covers the same
                // bucket as one base bit.
                if ((mask & SearchScope32) != 0)
                {
                    if ((value == 8) || (!precise && (value == 9))) { return true; }
                }

                if ((mask & SearchScope64) != 0)
                {
                    if ((value == 6) || (!precise && (value == 7))) { return true; }
                }

                if ((mask & SearchScope128) != 0)
                {
                    if ((value == 4) || (!precise && (value == 5))) { return true; }
                }

                if ((mask & SearchScope256) != 0)
                {
                    if ((value == 2) || (!precise && (value == 3))) { return true; }
                }

                if ((mask & SearchScope512) != 0)
                {
                    if ((value == 0) || (!precise && (value == 1))) { return true; }
                }
            }

            return false;
        }

        /// <summary>
        /// Walks nodes from startNode, or from the catalogue root when startNode is null. It either
        /// stops at the first node that passes or adds every passing node to TreeRoot[1], returning
        /// the hit in stop-at-first mode and null once the walk runs out.
        /// </summary>
        public TreeNode SearchNodes(TreeNode startNode, Int64 typeOptions, UInt64 advKeywordOption, Int64 advNegativeOption, bool matchCase, bool deepSearch, bool stopAtFirst, String keyword, bool acceptPartial)
        {
            // firstNode marks the one node that is never tested. With stopAtFirst false and a null
            // startNode it stays null, so the root is tested; with a start node given, that node
            // is skipped.
            TreeNode firstNode = startNode;
            TreeNode currentNode = startNode ?? fenbeTix.fenbeTix.ItemCatalog.TreeView.Nodes[0];
            Int64 remainingFlags = typeOptions;

            // In stop-at-first mode the current node is skipped, so a find-next from the last hit
            // moves on to a different node. startNode is cleared, so FindAdjacentNode receives
            // null as its first argument.
            if (stopAtFirst)
            {
                firstNode = currentNode;
                startNode = null;
            }

            do
            {
                if (firstNode != currentNode)
                {
                    // The mask is reset for every node, because MatchNodeCriteria clears bits
                    // through its ref argument.
                    remainingFlags = typeOptions;

                    // wholeWordCheck unchecked makes content matching ignore case, matchCaseCheck
                    // unchecked does the same for names, and optionCheckBox09 selects full-path
                    // matching over file-name matching.
                    if (!MatchNodeCriteria(currentNode, ref remainingFlags, !wholeWordCheck.Checked, optionCheckBox09.Checked, !matchCaseCheck.Checked, advKeywordOption,
                         advNegativeOption, matchCase, keyword))
                    {
                        // continue in a do-while jumps to the while condition, so the walk still
                        // advances to the next node.
                        continue;
                    }

                    // Unless acceptPartial is true, every selected bit must be cleared. With
                    // FilterFlagOne | FilterFlagFive selected and only the first test passing,
                    // 0x00100000 remains and the node is rejected; with acceptPartial true the
                    // node is accepted.
                    if (remainingFlags != 0 && !acceptPartial) continue;

                    LastMatchNode = currentNode;

                    if (stopAtFirst)
                    {
                        // The hit is recorded for navigation and selected in the catalogue, with
                        // FocusedNode set to it. The content is then activated, and the loop ends
                        // with currentNode still on the hit.
                        fenbeTix.fenbeTix.ItemCatalog.RecordNavigation(fenbeTix.fenbeTix.ItemCatalog, null, currentNode);
                        // FocusedNode records the hit and is the start point for the next find-next click.
                        fenbeTix.fenbeTix.ItemCatalog.TrySelectNode(true,
                            null, fenbeTix.fenbeTix.FocusedNode = currentNode, false, true);
                        ActivateContent();

                        break;
                    }
                    else
                    {
                        Boolean flag = false;
                        fenbeTix.fenbeTix.TreeRoot[1].AddNodeItem(currentNode,
                            fenbeTix.fenbeTix.ItemCatalog.BuildAttributeText(currentNode, ref flag));
                    }
                }
            } while ((currentNode = NodeHelper.FindAdjacentNode(
                startNode, deepSearch, true, true, false, true, currentNode)) != null);

            // Null unless the loop ended by break, because the while condition exits only on a
            // null node.
            return currentNode;
        }

        /// <summary>
        /// Tests one node against the bits in flags, clears each bit whose test passes, and returns
        /// true when any test passed. The content, file-name, path-conflict and keyword-id tests
        /// form an else-if chain, so at most one of them runs; the final block runs its attribute
        /// tests side by side only when no earlier condition holds.
        /// </summary>
        public bool MatchNodeCriteria(TreeNode node, ref Int64 flags, bool ignoreContentCase,
            bool matchFullPath, bool ignoreNameCase, UInt64 keywordOption, Int64 negativeOption, bool matchCase, String keyword)
        {
            bool matched = false;


            try
            {
                if ((flags & MatchContent) != 0)
                {
                    flags &= ~MatchContent;
                    // flags is cleared before matching, so in content mode no bit is ever left
                    // behind, and a failed match is reported only through the false return.
                    matched = fenbeTix.fenbeTix.MatchesFilter(keyword, node.Text, ignoreContentCase ? RegexOptions.IgnoreCase : RegexOptions.None, false, false);
                }
                else if ((flags & MatchFileName) != 0)
                {
                    flags &= ~MatchFileName;
                    // For a node whose path is C:\a\b.txt, the text matched is the full path when
                    // matchFullPath is set, and b.txt otherwise.
                    matched = matchFullPath ? fenbeTix.fenbeTix.MatchesFilter(keyword, ((TreeItem)node.Tag).FullPath, ignoreNameCase ? RegexOptions.IgnoreCase : RegexOptions.None, false, false) : fenbeTix.fenbeTix.MatchesFilter(keyword, Path.GetFileName(((TreeItem)node.Tag).FullPath), ignoreNameCase ? RegexOptions.IgnoreCase : RegexOptions.None, false, false);
                }
                else if (((flags & FilterFlagThirtyTwoBig) != 0) && ((fenbeTix.fenbeTix.ItemCatalog.SavedFlags & NodeHelper.ExtendedScanMask) != 0))
                {
                    // Path mode passes when GetConflictKind, given the parent directory of the
                    // catalogue root's FullPath, returns non-zero. This bit is never cleared, so a
                    // node is accepted only because RunSearch's path mode passes acceptPartial
                    // true.
                    matched = NodeHelper.GetConflictKind(ShellUtils.GetParentDirectory(((TreeItem)fenbeTix.fenbeTix.ItemCatalog.TreeView.Tag).FullPath, false), true, node, false) != 0;
                }
                else if (((flags & FilterFlagThirtyFourBig) != 0) && ((TreeItem)node.Tag).Context.ItemIds.Contains(keywordOption))
                {
                    // Passes when the node's ItemIds contain keywordOption. RunSearch always
                    // passes 0 as that option, so other values come only through AddResultNode.
                    flags &= ~FilterFlagThirtyFourBig;
                    matched = true;
                }
                else
                {
                    // Each test below checks one bit or bit group of the node's Created, Total,
                    // Order or Context fields and clears only its own flag. Passing any single
                    // test sets matched.
                    if (((flags & FilterFlagOne) != 0) && (((TreeItem)node.Tag).Created & 0x08000000L) != 0)
                    {
                        flags &= ~FilterFlagOne;
                        matched = true;
                    }

                    if (((flags & FilterFlagTwo) != 0) && (((TreeItem)node.Tag).Created & 0x04000000L) != 0)
                    {
                        flags &= ~FilterFlagTwo;
                        matched = true;
                    }

                    if (((flags & FilterFlagThree) != 0) && ((TreeItem)node.Tag).Context.CurrentName != StringTable.GetString0())
                    {
                        flags &= ~FilterFlagThree;
                        matched = true;
                    }

                    if (((flags & FilterFlagFour) != 0) && ((TreeItem)node.Tag).Context.HighlightColor != NodeHelper.DefaultColor)
                    {
                        flags &= ~FilterFlagFour;
                        matched = true;
                    }

                    if (((flags & FilterFlagFive) != 0) && ((TreeItem)node.Tag).Context.ItemIds.Count != 0)
                    {
                        flags &= ~FilterFlagFive;
                        matched = true;
                    }

                    if (((flags & FilterFlagSix) != 0) && (((TreeItem)node.Tag).Order & 2) != 0)
                    {
                        // FilterFlagSix and FilterFlagTwentySeven are two alternative tests for
                        // one box (optionCheckBox12 sets both). Whichever passes clears both, so
                        // the other test is not run.
                        flags &= ~(FilterFlagSix | FilterFlagTwentySeven);
                        matched = true;
                    }

                    if (((flags & FilterFlagTwentySeven) != 0) && ((TreeItem)node.Tag).Context.Title != StringTable.GetString0())
                    {
                        flags &= ~(FilterFlagSix | FilterFlagTwentySeven);
                        matched = true;
                    }

                    if (((flags & FilterFlagSeven) != 0) && ((TreeItem)node.Tag).Hashes.Count != 0)
                    {
                        flags &= ~FilterFlagSeven;
                        matched = true;
                    }

                    if (((flags & FilterFlagEight) != 0) && (((TreeItem)node.Tag).Created & 0x80000L) != 0)
                    {
                        flags &= ~FilterFlagEight;
                        matched = true;
                    }

                    if (((flags & FilterFlagNine) != 0) && (((TreeItem)node.Tag).Total & 0x1000000000000000L) != 0)
                    {
                        flags &= ~FilterFlagNine;
                        matched = true;
                    }

                    if (((flags & FilterFlagTen) != 0) && (((TreeItem)node.Tag).Created & 0x20L) != 0)
                    {
                        flags &= ~FilterFlagTen;
                        matched = true;
                    }

                    if (((flags & FilterFlagEleven) != 0) && (((TreeItem)node.Tag).Total & 0x08L) != 0)
                    {
                        flags &= ~FilterFlagEleven;
                        matched = true;
                    }

                    if (((flags & FilterFlagTwelve) != 0) && (((TreeItem)node.Tag).Total & 0x04L) != 0)
                    {
                        flags &= ~FilterFlagTwelve;
                        matched = true;
                    }

                    if (((flags & FilterFlagThirteen) != 0) && (((TreeItem)node.Tag).Total & 0x20L) != 0)
                    {
                        flags &= ~FilterFlagThirteen;
                        matched = true;
                    }

                    if (((flags & FilterFlagFourteen) != 0) && (((TreeItem)node.Tag).Total & 0x10L) != 0)
                    {
                        flags &= ~FilterFlagFourteen;
                        matched = true;
                    }

                    if (((flags & FilterFlagFifteen) != 0) && (((TreeItem)node.Tag).Total & 0x02L) != 0)
                    {
                        flags &= ~FilterFlagFifteen;
                        matched = true;
                    }

                    // Two masks are combined: the node passes on any bit of the first mask in
                    // Total or any bit of the second in Context.Offset.
                    if (((flags & FilterFlagSixteen) != 0) && ((((TreeItem)node.Tag).Total & 1099511627777L) != 0 || (((TreeItem)node.Tag).Context.Offset & 2199023255552L) != 0))
                    {
                        flags &= ~FilterFlagSixteen;
                        matched = true;
                    }

                    if (((flags & FilterFlagSeventeen) != 0) && (((TreeItem)node.Tag).Created & 786432L) != 0)
                    {
                        flags &= ~FilterFlagSeventeen;
                        matched = true;
                    }

                    if (((flags & FilterFlagEighteen) != 0) && (((TreeItem)node.Tag).Created & 2097152L) != 0)
                    {
                        flags &= ~FilterFlagEighteen;
                        matched = true;
                    }

                    if (((flags & FilterFlagNineteen) != 0) && (((TreeItem)node.Tag).Total & 52776558133248L) != 0)
                    {
                        flags &= ~FilterFlagNineteen;
                        matched = true;
                    }

                    if (((flags & FilterFlagThirtyThreeBig) != 0) && ((((TreeItem)node.Tag).Total & 52806664097852L) != 0 || (((TreeItem)node.Tag).Context.Offset & 35218757730304L) != 0))
                    {
                        flags &= ~FilterFlagThirtyThreeBig;
                        matched = true;
                    }

                    // Size test. It picks a scale, takes precise from
                    // ItemCatalog.Progress.A(scale) == 10, and hands negativeOption and
                    // Context.Sequence to MatchesSizeFilter; RunSearch sets this bit only when the
                    // size mask is non-zero.
                    if ((flags & FilterFlagTwentySix) != 0)
                    {
                        int scale;
                        TreeNode parentNode;

                        // The visible parent's own ViewSettings.Scale is used only when esp is
                        // set, tree mode is off and a visible parent exists; otherwise the Scale
                        // from the column settings is used.
                        if (fenbeTix.fenbeTix.ExtensionRegistry.esp && !fenbeTix.fenbeTix.TreeController.InTreeMode && (parentNode = NodeHelper.GetVisibleParent(node)) != null)
                        {
                            scale = ((ViewSettings)((TreeItem)parentNode.Tag).Payload).Scale;
                        }
                        else
                        {
                            scale = fenbeTix.fenbeTix.TreeController.ColumnSettings.Scale;
                        }

                        if (MatchesSizeFilter(fenbeTix.fenbeTix.ItemCatalog.Progress.A(scale) == 10, negativeOption, ((TreeItem)node.Tag).Context.Sequence))
                        {
                            flags &= ~FilterFlagTwentySix;
                            matched = true;
                        }
                    }

                    // The tests for FilterFlagTwenty to TwentyFive depend on Order. Bit 0 set uses
                    // the hns and hnv header arguments, bits 0 and 1 both clear use B, and a node
                    // with only bit 1 set is not tested by any of them.
                    if (((flags & FilterFlagTwenty) != 0) && (((TreeItem)node.Tag).Order & 0x01) != 0)
                    {
                        // Passes when FindMatchingPath returns anything other than the GetString0
                        // value. The first argument is true when bit 0x4000 of hns is clear.
                        if (fenbeTix.fenbeTix.ItemCatalog.FindMatchingPath((fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hns & 0x00004000) == 0, false, true, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hnv, null, new List<String>(), null, ((TreeItem)node.Tag).FullPath, null, out _) != StringTable.GetString0())
                        {
                            flags &= ~FilterFlagTwenty;

                            matched = true;
                        }
                    }

                    if (((flags & FilterFlagTwentyOne) != 0) && (((TreeItem)node.Tag).Order & 0x03) == 0)
                    {
                        if (fenbeTix.fenbeTix.ItemCatalog.FindMatchingPath(false, false, true, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.B, null, new List<String>(), null, ((TreeItem)node.Tag).FullPath, null, out _) != StringTable.GetString0())
                        {
                            flags &= ~FilterFlagTwentyOne;

                            matched = true;
                        }
                    }

                    if ((flags & FilterFlagTwentyTwo) != 0)
                    {
                        if ((((TreeItem)node.Tag).Order & 0x01) != 0)
                        {
                            // Here the test is inverted: the bit clears only when FindMatchingPath
                            // returns null, and the hny list is passed instead of an empty one.
                            if (fenbeTix.fenbeTix.ItemCatalog.FindMatchingPath((fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hns & 0x00004000) == 0, false, true, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hnv, null, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hny, null, ((TreeItem)node.Tag).FullPath, null, out _) == null)
                            {
                                flags &= ~FilterFlagTwentyTwo;

                                matched = true;
                            }
                        }
                        else if ((((TreeItem)node.Tag).Order & 0x02) == 0)
                        {
                            if (fenbeTix.fenbeTix.ItemCatalog.FindMatchingPath(false, false, true, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.B, null, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hny, null, ((TreeItem)node.Tag).FullPath, null, out _) == null)
                            {
                                flags &= ~FilterFlagTwentyTwo;

                                matched = true;
                            }
                        }
                    }

                    if ((flags & FilterFlagTwentyThree) != 0)
                    {
                        if ((((TreeItem)node.Tag).Order & 0x01) != 0)
                        {
                            // Uses the same arguments as the TwentyTwo test plus the GetString0
                            // value in the tenth position, and passes on any result other than
                            // that value.
                            if (fenbeTix.fenbeTix.ItemCatalog.FindMatchingPath((fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hns & 0x00004000) == 0, false, true, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hnv, null, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hny, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out _) != StringTable.GetString0())
                            {
                                flags &= ~FilterFlagTwentyThree;

                                matched = true;
                            }
                        }
                        else if ((((TreeItem)node.Tag).Order & 0x02) == 0)
                        {
                            if (fenbeTix.fenbeTix.ItemCatalog.FindMatchingPath(false, false, true, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.B, null, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hny, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out _) != StringTable.GetString0())
                            {
                                flags &= ~FilterFlagTwentyThree;

                                matched = true;
                            }
                        }
                    }

                    if ((flags & FilterFlagTwentyFour) != 0)
                    {
                        if ((((TreeItem)node.Tag).Order & 0x01) != 0)
                        {
                            // Uses the hnz list with fE in the tenth position, and passes only
                            // when the result equals fE; C# string == compares by value.
                            if (fenbeTix.fenbeTix.ItemCatalog.FindMatchingPath((fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hns & 0x00004000) == 0, false, true, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hnv, null, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hnz, null, ((TreeItem)node.Tag).FullPath, StringTable.fE(), out _) == StringTable.fE())
                            {
                                flags &= ~FilterFlagTwentyFour;

                                matched = true;
                            }
                        }
                        else if ((((TreeItem)node.Tag).Order & 0x02) == 0)
                        {
                            if (fenbeTix.fenbeTix.ItemCatalog.FindMatchingPath(false, false, true, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.B, null, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hnz, null, ((TreeItem)node.Tag).FullPath, StringTable.fE(), out _) == StringTable.fE())
                            {
                                flags &= ~FilterFlagTwentyFour;

                                matched = true;
                            }
                        }
                    }

                    if ((flags & FilterFlagTwentyFive) != 0)
                    {
                        if ((((TreeItem)node.Tag).Order & 0x01) != 0)
                        {
                            if (fenbeTix.fenbeTix.ItemCatalog.FindMatchingPath((fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hns & 0x00004000) == 0, false, true, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hnv, null, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hnz, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out _) != StringTable.GetString0())
                            {
                                flags &= ~FilterFlagTwentyFive;

                                matched = true;
                            }
                        }
                        else if ((((TreeItem)node.Tag).Order & 0x02) == 0)
                        {
                            if (fenbeTix.fenbeTix.ItemCatalog.FindMatchingPath(false, false, true, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.B, null, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hnz, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out _) != StringTable.GetString0())
                            {
                                flags &= ~FilterFlagTwentyFive;

                                matched = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception returns false. flags may already have lost some bits, but
                // SearchNodes resets its mask before the next node.
                fenbeTix.fenbeTix.LogMessage(0x0, true, StringTable.aXN() + ex.Message);
                fenbeTix.fenbeTix.LogMessage(0x0, false, ex.StackTrace);

                return false;
            }

            return matched;
        }

        /// <summary>
        /// Turns the selected mode and boxes into masks and runs the matching search. When a text
        /// mode's combo text equals the GetString0 value, no search runs and null is returned.
        /// </summary>
        private TreeNode RunSearch(TreeNode startNode, bool deepSearch, bool stopAtFirst)
        {
            TreeNode result = null;
            Int64 typeOptions = 0;
            Int64 negativeOptions = 0;

            // Content and file-name modes each pass a single text bit, 0x1000 (MatchContent) or
            // 0x2000 (MatchFileName), with acceptPartial true.
            if (contentRadio.Checked)
            {
                if (patternComboBox.Text != StringTable.GetString0())
                {
                    typeOptions = 0x00001000;

                    result = SearchNodes(startNode, typeOptions, 0, negativeOptions, IncludeSubfolders, deepSearch, stopAtFirst, patternComboBox.Text, true);
                }
            }
            else if (fileNameRadio.Checked)
            {
                if (fileNameComboBox.Text != StringTable.GetString0())
                {
                    typeOptions = 0x00002000;

                    result = SearchNodes(startNode, typeOptions, 0, negativeOptions, IncludeSubfolders, deepSearch, stopAtFirst, fileNameComboBox.Text, true);
                }
            }
            else if (filterRadio.Checked)
            {
                // Boxes are not mapped in number order: box 13 sets FilterFlagOne, while box 01
                // sets FilterFlagEighteen.
                if (optionCheckBox13.Checked) typeOptions |= FilterFlagOne;
                if (optionCheckBox18.Checked) typeOptions |= FilterFlagTwo;
                if (optionCheckBox19.Checked) typeOptions |= FilterFlagThree;
                if (optionCheckBox11.Checked) typeOptions |= FilterFlagFour;
                if (optionCheckBox16.Checked) typeOptions |= FilterFlagFive;
                if (optionCheckBox12.Checked) typeOptions |= FilterFlagSix | FilterFlagTwentySeven;
                if (optionCheckBox17.Checked) typeOptions |= FilterFlagSeven;
                if (optionCheckBox02.Checked) typeOptions |= FilterFlagEight;
                if (optionCheckBox03.Checked) typeOptions |= FilterFlagNine;
                if (optionCheckBox10.Checked) typeOptions |= FilterFlagTen;
                if (optionCheckBox14.Checked) typeOptions |= FilterFlagEleven;
                if (optionCheckBox05.Checked) typeOptions |= FilterFlagTwelve;
                if (optionCheckBox06.Checked) typeOptions |= FilterFlagThirteen;
                if (optionCheckBox07.Checked) typeOptions |= FilterFlagFourteen;
                if (optionCheckBox15.Checked) typeOptions |= FilterFlagFifteen;
                if (optionCheckBox04.Checked) typeOptions |= FilterFlagSixteen;
                if (optionCheckBox08.Checked) typeOptions |= FilterFlagSeventeen;
                if (optionCheckBox01.Checked) typeOptions |= FilterFlagEighteen;
                if (optionCheckBox20.Checked) typeOptions |= FilterFlagNineteen;
                if (optionCheckBox41.Checked) typeOptions |= FilterFlagThirtyThreeBig;

                // Boxes 35 to 40 count only when the active header's hnr is set, which is also the
                // only time UpdateControlStates enables them.
                if (fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hnr)
                {
                    if (optionCheckBox38.Checked) typeOptions |= FilterFlagTwentyTwo;
                    if (optionCheckBox36.Checked) typeOptions |= FilterFlagTwentyThree;
                    if (optionCheckBox35.Checked) typeOptions |= FilterFlagTwentyFour;
                    if (optionCheckBox39.Checked) typeOptions |= FilterFlagTwentyFive;
                    if (optionCheckBox37.Checked) typeOptions |= FilterFlagTwentyOne;
                    if (optionCheckBox40.Checked) typeOptions |= FilterFlagTwenty;
                }

                // The size mask includes the extended buckets only when IncludeSubfolders is true.
                // FilterFlagTwentySix is added only when some bucket is chosen, so otherwise no
                // size test runs.
                negativeOptions = BuildFilterMask(IncludeSubfolders);

                if (negativeOptions != 0) typeOptions |= FilterFlagTwentySix;

                // acceptPartial is the inverse of useSubtreeCheck: when it is unchecked a node
                // needs any one selected test, and when checked it needs all of them.
                result = SearchNodes(startNode, typeOptions, 0, negativeOptions, IncludeSubfolders, deepSearch, stopAtFirst, StringTable.GetString0(), !useSubtreeCheck.Checked);
            }
            else if (treeRadio.Checked)
            {
                // Tree mode ignores stopAtFirst and always lists duplicates through FindNextMatch,
                // passing deepSearch as its matchCase argument.
                if (optionCheckBox31.Checked) typeOptions |= FilterFlagTwentyEightBig;
                if (optionCheckBox32.Checked) typeOptions |= FilterFlagTwentyNineBig;
                if (optionCheckBox33.Checked) typeOptions |= FilterFlagThirtyBig;
                if (optionCheckBox34.Checked) typeOptions |= FilterFlagThirtyOneBig;

                result = FindNextMatch(startNode, typeOptions, deepSearch);
            }
            else if (pathRadio.Checked)
            {
                // Path mode uses only FilterFlagThirtyTwoBig, with acceptPartial true.
                typeOptions = FilterFlagThirtyTwoBig;

                result = SearchNodes(startNode, typeOptions, 0, negativeOptions, IncludeSubfolders, deepSearch, stopAtFirst, StringTable.GetString0(), true);
            }

            return result;
        }

        /// <summary>
        /// Moves the active text mode's combo text to the top of its item list, removing an earlier
        /// copy and, when the list is full, the item at MaxDropDownItems - 1. With MaxDropDownItems
        /// 2, items [b, c] and text a become [a, b], while text b turns [b, c] into [c] and then
        /// [b, c].
        /// </summary>
        private void AddToHistory()
        {
            if (contentRadio.Checked)
            {
                if (patternComboBox.Text != StringTable.GetString0())
                {
                    // The text is captured before the removals and written back after the insert,
                    // so removing the matching item cannot lose it.
                    String pattern = patternComboBox.Text;

                    if (patternComboBox.Items.Contains(patternComboBox.Text)) { patternComboBox.Items.RemoveAt(patternComboBox.Items.IndexOf(patternComboBox.Text)); }
                    if (patternComboBox.Items.Count >= patternComboBox.MaxDropDownItems) { patternComboBox.Items.RemoveAt(patternComboBox.MaxDropDownItems - 1); }

                    patternComboBox.Items.Insert(0x0, pattern); patternComboBox.Text = pattern;
                }
            }
            else if (fileNameRadio.Checked)
            {
                if (fileNameComboBox.Text != StringTable.GetString0())
                {
                    String fileName = fileNameComboBox.Text;

                    if (fileNameComboBox.Items.Contains(fileNameComboBox.Text)) { fileNameComboBox.Items.RemoveAt(fileNameComboBox.Items.IndexOf(fileNameComboBox.Text)); }

                    if (fileNameComboBox.Items.Count >= fileNameComboBox.MaxDropDownItems)
                    {
                        fileNameComboBox.Items.RemoveAt(fileNameComboBox.MaxDropDownItems - 1);
                    }

                    fileNameComboBox.Items.Insert(0x0, fileName);

                    fileNameComboBox.Text = fileName;
                }
            }
        }

        /// <summary>
        /// Places each overlay label over its combo box, 1 pixel right, 2 down and 4 shorter, and
        /// copies the combo's text into it. A combo is enabled only when its mode is selected and
        /// enabled is true, and its overlay is visible exactly when the combo is not.
        /// </summary>
        public void LayoutSearchBoxes(bool enabled)
        {
            patternOverlay.Left = patternComboBox.Left + 1;
            patternOverlay.Top = patternComboBox.Top + 2;
            patternOverlay.Height = patternComboBox.Height - 4;

            patternOverlay.Text = patternComboBox.Text;

            // The chained assignment also ties wholeWordCheck to content mode, and the file-name
            // line ties matchCaseCheck and optionCheckBox09 to file-name mode, the modes whose
            // MatchNodeCriteria branches read them.
            patternOverlay.Visible = !(patternComboBox.Enabled = wholeWordCheck.Enabled = contentRadio.Checked && enabled);

            fileNameOverlay.Left = fileNameComboBox.Left + 1;
            fileNameOverlay.Top = fileNameComboBox.Top + 2;
            fileNameOverlay.Height = fileNameComboBox.Height - 4;

            fileNameOverlay.Text = fileNameComboBox.Text;

            fileNameOverlay.Visible = !(fileNameComboBox.Enabled = optionCheckBox09.Enabled = matchCaseCheck.Enabled = fileNameRadio.Checked && enabled);
        }

        /// <summary>
        /// Sets every option's enabled state from the selected radio button and IncludeSubfolders;
        /// OnModeChanged and RefreshView call it.
        /// </summary>
        public void UpdateControlStates()
        {
            LayoutSearchBoxes(true);

            optionCheckBox20.Enabled = optionCheckBox41.Enabled =
                optionCheckBox01.Enabled = optionCheckBox08.Enabled = optionCheckBox04.Enabled = optionCheckBox15.Enabled =
                optionCheckBox07.Enabled = optionCheckBox06.Enabled = optionCheckBox05.Enabled = optionCheckBox14.Enabled =
                optionCheckBox10.Enabled = optionCheckBox03.Enabled = optionCheckBox02.Enabled = optionCheckBox17.Enabled =
                optionCheckBox12.Enabled = optionCheckBox16.Enabled = optionCheckBox11.Enabled = optionCheckBox19.Enabled =
                optionCheckBox18.Enabled = optionCheckBox13.Enabled = useSubtreeCheck.Enabled =
                filterRadio.Checked;

            optionCheckBox39.Enabled = optionCheckBox35.Enabled = optionCheckBox36.Enabled = optionCheckBox38.Enabled =
                optionCheckBox37.Enabled = optionCheckBox40.Enabled = fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.hnr && filterRadio.Checked;

            optionCheckBox26.Enabled = optionCheckBox27.Enabled =
                optionCheckBox28.Enabled = optionCheckBox29.Enabled = optionCheckBox30.Enabled = filterRadio.Checked;

            // Boxes 21 to 25 also need IncludeSubfolders, since without it BuildFilterMask leaves
            // out their bits.
            optionCheckBox21.Enabled = optionCheckBox22.Enabled =
                optionCheckBox23.Enabled = optionCheckBox24.Enabled = optionCheckBox25.Enabled = filterRadio.Checked && IncludeSubfolders;

            optionCheckBox34.Enabled = optionCheckBox33.Enabled = optionCheckBox32.Enabled = optionCheckBox31.Enabled = treeRadio.Checked;

            // The find-next commands are disabled in tree mode, because RunSearch's tree branch
            // ignores stopAtFirst.
            findNextButton.Enabled = findNextDeepButton.Enabled = findNextMenuItem.Enabled = findNextDeepMenuItem.Enabled = !treeRadio.Checked;
        }

        /// <summary>
        /// Same as OnHelpButtonClick, for the context-menu item.
        /// </summary>
        private void OnHelpMenuClick(object sender, EventArgs e)
        {
            // HandlersEnabled is cleared for the length of each handler and set again afterwards.
            fenbeTix.fenbeTix.HandlersEnabled = false;
            fenbeTix.fenbeTix.ShowHelpTopic(fenbeTix.fenbeTix.co);
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Copies the combo's text into its ContextMenuStrip's Tag whenever the selected value
        /// changes.
        /// </summary>
        private void OnComboSelectedValueChanged(object sender, EventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            ((ComboBoxEx)sender).ContextMenuStrip.Tag = ((ComboBoxEx)sender).Text;
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Every radio button except pathRadio is wired here. Selecting pathRadio still unchecks
        /// another radio in the same panel, and that radio's CheckedChanged then runs this handler.
        /// </summary>
        private void OnModeChanged(object sender, EventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            UpdateControlStates();
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Shared by the find-all button and menu item and by their in-node twins, which the sender
        /// check below tells apart. Each run clears Results, writes a heading, lists all hits in
        /// TreeRoot[1] and sets a status line.
        /// </summary>
        private void OnFindAllClick(object sender, EventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;

            // dockWindows[0] becomes the TreeController before d() is called on it; both find-next
            // handlers do the same first.
            fenbeTix.fenbeTix.TreeController = fenbeTix.fenbeTix.dockWindows[0x0];
            fenbeTix.fenbeTix.TreeController.d();

            Results.Clear();

            // Only the in-node commands limit the search to the selected node ActiveNode; the others
            // search the whole catalogue.
            TreeNode startNode = sender == findAllInNodeButton || sender == findAllInNodeMenuItem ? fenbeTix.fenbeTix.ActiveNode : null;

            // Results holds only the scope node, ActiveNode or the root, and is the list BeginFill
            // receives.
            Results.Add(startNode != null ? fenbeTix.fenbeTix.ActiveNode : fenbeTix.fenbeTix.ItemCatalog.TreeView.Nodes[0]);

            // History is updated before the search, so the searched text is at the top of the
            // combo list.
            AddToHistory();

            fenbeTix.fenbeTix.TreeRoot[1].BeginFill(Results,
                startNode != null ? StringTable.Fx() + NodeHelper.BuildNodeTags(startNode) + StringTable.gb() + startNode.Text + StringTable.CachedString870() : StringTable.aXL());

            // deepSearch true and stopAtFirst false, so every passing node is listed; the return
            // value is not used.
            RunSearch(startNode, true, false);

            string statusText = StringTable.aXl();

            if (fenbeTix.fenbeTix.TreeRoot[0x1].ItemCount() != 0) { statusText = fenbeTix.fenbeTix.TreeRoot[1].ItemCount() + StringTable.aXM(); }

            fenbeTix.fenbeTix.TreeRoot[0x1].EndFill(statusText);
            fenbeTix.fenbeTix.TreeRoot[0x1].ShowFrame(true);

            fenbeTix.fenbeTix.TreeRoot[0x1].RecordListView.BeginUpdate();
            fenbeTix.fenbeTix.TreeRoot[0x1].RecordListView.EndUpdate();

            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Runs one stop-at-first search from FocusedNode with deepSearch false, then calls E on
        /// dockWindows[0].
        /// </summary>
        private void OnFindNextClick(object sender, EventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;

            fenbeTix.fenbeTix.TreeController = fenbeTix.fenbeTix.dockWindows[0x0];
            fenbeTix.fenbeTix.TreeController.d();

            AddToHistory();

            // Continues from the last hit stored in FocusedNode.
            RunSearch(fenbeTix.fenbeTix.FocusedNode, false, true);

            fenbeTix.fenbeTix.dockWindows[0].E();

            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Same as OnFindNextClick except that deepSearch is true, which SearchNodes passes on to
        /// FindAdjacentNode.
        /// </summary>
        private void OnFindNextDeepClick(object sender, EventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;

            fenbeTix.fenbeTix.TreeController = fenbeTix.fenbeTix.dockWindows[0x0];
            fenbeTix.fenbeTix.TreeController.d();

            AddToHistory();

            RunSearch(fenbeTix.fenbeTix.FocusedNode, true, true);

            fenbeTix.fenbeTix.dockWindows[0].E();

            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        private void OnHelpButtonClick(object sender, EventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;

            fenbeTix.fenbeTix.ShowHelpTopic(fenbeTix.fenbeTix.co);

            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Handles panel clicks, form activation and context-menu opening. It restores
        /// HandlersEnabled to its previous value rather than to true, so a call made during another
        /// handler leaves the flag cleared.
        /// </summary>
        private void OnFocusPanel(object sender, EventArgs e)
        {
            bool previousState = fenbeTix.fenbeTix.HandlersEnabled;

            fenbeTix.fenbeTix.HandlersEnabled = false;

            if (!resultsPanel.Focused) { resultsPanel.Focus(); }

            fenbeTix.fenbeTix.HandlersEnabled = previousState;
        }

        /// <summary>
        /// Hooked only in ApplyColorScheme. While erl is set and the box is disabled, it draws the
        /// text in gray, 16 pixels right of the clip rectangle's left edge and 1 pixel down, on top
        /// of the default drawing.
        /// </summary>
        private void OnCheckBoxPaint(object sender, PaintEventArgs e)
        {
            if (fenbeTix.fenbeTix.ExtensionRegistry.erl)
            {
                var checkBox = (CheckBox)sender;

                if (!checkBox.Enabled)
                {
                    TextRenderer.DrawText(
                        e.Graphics,
                        checkBox.Text, checkBox.Font,
                        new Point(e.ClipRectangle.Left + 16,
                        e.ClipRectangle.Top + 1), Color.Gray);
                }
            }
        }

        /// <summary>
        /// Owner-draw for both combos: the background, then the item text in the combo's font and
        /// ForeColor within the item bounds, then the focus rectangle.
        /// </summary>
        private void OnComboDrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            e.Graphics.DrawString(((ComboBoxEx)sender).Items[e.Index].ToString(),
                ((ComboBoxEx)sender).Font, new SolidBrush(((ComboBoxEx)sender).ForeColor),
                new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Disabling resultsPanel disables both combos and shows their overlays; when the panel is
        /// enabled again, the selected mode decides.
        /// </summary>
        private void OnPanelEnabledChanged(object sender, EventArgs e)
        {
            LayoutSearchBoxes(resultsPanel.Enabled);
        }

        void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires the events. contentRadio starts checked,
        /// optionCheckBox14 starts hidden, and both find-all commands and their menu items share
        /// OnFindAllClick. The overlays are added to resultsPanel before the combos, so they sit in
        /// front of them.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchForm));
            toolTip = new System.Windows.Forms.ToolTip(components);
            optionCheckBox01 = new System.Windows.Forms.CheckBox();
            optionCheckBox02 = new System.Windows.Forms.CheckBox();
            optionCheckBox03 = new System.Windows.Forms.CheckBox();
            optionCheckBox04 = new System.Windows.Forms.CheckBox();
            optionCheckBox05 = new System.Windows.Forms.CheckBox();
            optionCheckBox06 = new System.Windows.Forms.CheckBox();
            optionCheckBox07 = new System.Windows.Forms.CheckBox();
            optionCheckBox08 = new System.Windows.Forms.CheckBox();
            optionCheckBox09 = new System.Windows.Forms.CheckBox();
            contentRadio = new System.Windows.Forms.RadioButton();
            fileNameRadio = new System.Windows.Forms.RadioButton();
            optionCheckBox10 = new System.Windows.Forms.CheckBox();
            filterRadio = new System.Windows.Forms.RadioButton();
            optionCheckBox11 = new System.Windows.Forms.CheckBox();
            optionCheckBox12 = new System.Windows.Forms.CheckBox();
            useSubtreeCheck = new System.Windows.Forms.CheckBox();
            optionCheckBox13 = new System.Windows.Forms.CheckBox();
            optionCheckBox14 = new System.Windows.Forms.CheckBox();
            optionCheckBox15 = new System.Windows.Forms.CheckBox();
            matchCaseCheck = new System.Windows.Forms.CheckBox();
            optionCheckBox16 = new System.Windows.Forms.CheckBox();
            optionCheckBox17 = new System.Windows.Forms.CheckBox();
            optionCheckBox18 = new System.Windows.Forms.CheckBox();
            wholeWordCheck = new System.Windows.Forms.CheckBox();
            optionCheckBox19 = new System.Windows.Forms.CheckBox();
            optionCheckBox20 = new System.Windows.Forms.CheckBox();
            optionCheckBox21 = new System.Windows.Forms.CheckBox();
            optionCheckBox22 = new System.Windows.Forms.CheckBox();
            optionCheckBox23 = new System.Windows.Forms.CheckBox();
            optionCheckBox24 = new System.Windows.Forms.CheckBox();
            optionCheckBox25 = new System.Windows.Forms.CheckBox();
            optionCheckBox26 = new System.Windows.Forms.CheckBox();
            optionCheckBox27 = new System.Windows.Forms.CheckBox();
            optionCheckBox28 = new System.Windows.Forms.CheckBox();
            optionCheckBox29 = new System.Windows.Forms.CheckBox();
            optionCheckBox30 = new System.Windows.Forms.CheckBox();
            treeRadio = new System.Windows.Forms.RadioButton();
            optionCheckBox31 = new System.Windows.Forms.CheckBox();
            optionCheckBox32 = new System.Windows.Forms.CheckBox();
            pathRadio = new System.Windows.Forms.RadioButton();
            optionCheckBox33 = new System.Windows.Forms.CheckBox();
            optionCheckBox34 = new System.Windows.Forms.CheckBox();
            optionCheckBox36 = new System.Windows.Forms.CheckBox();
            optionCheckBox35 = new System.Windows.Forms.CheckBox();
            optionCheckBox37 = new System.Windows.Forms.CheckBox();
            optionCheckBox38 = new System.Windows.Forms.CheckBox();
            optionCheckBox39 = new System.Windows.Forms.CheckBox();
            optionCheckBox40 = new System.Windows.Forms.CheckBox();
            optionCheckBox41 = new System.Windows.Forms.CheckBox();
            imageList = new System.Windows.Forms.ImageList(components);
            toolBar = new System.Windows.Forms.ToolStrip();
            findNextButton = new ToggleItem();
            findNextDeepButton = new ToggleItem();
            findAllInNodeButton = new ToggleItem();
            findAllButton = new ToggleItem();
            helpButton = new ToggleItem();
            contextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            findNextMenuItem = new App.FileTree.MenuItem();
            findNextDeepMenuItem = new App.FileTree.MenuItem();
            findAllInNodeMenuItem = new App.FileTree.MenuItem();
            findAllMenuItem = new App.FileTree.MenuItem();
            helpMenuItem = new App.FileTree.MenuItem();
            resultsPanel = new ResultsPanelBase();
            fileNameOverlay = new LabelControl();
            patternOverlay = new LabelControl();
            fileNameComboBox = new ComboBoxEx();
            patternComboBox = new ComboBoxEx();
            toolBar.SuspendLayout();
            contextMenu.SuspendLayout();
            resultsPanel.SuspendLayout();
            SuspendLayout();
            // 
            // optionCheckBox01
            // 
            optionCheckBox01.Location = new System.Drawing.Point(108, 243);
            optionCheckBox01.Name = StringTable.aXn();
            optionCheckBox01.Size = new System.Drawing.Size(162, 19);
            optionCheckBox01.TabIndex = 28;
            optionCheckBox01.Text = StringTable.aXO();
            toolTip.SetToolTip(optionCheckBox01, StringTable.aXo());
            // 
            // optionCheckBox02
            // 
            optionCheckBox02.Location = new System.Drawing.Point(271, 163);
            optionCheckBox02.Name = StringTable.aXP();
            optionCheckBox02.Size = new System.Drawing.Size(162, 19);
            optionCheckBox02.TabIndex = 19;
            optionCheckBox02.Text = StringTable.aXp();
            toolTip.SetToolTip(optionCheckBox02, StringTable.aXQ());
            // 
            // optionCheckBox03
            // 
            optionCheckBox03.Location = new System.Drawing.Point(108, 179);
            optionCheckBox03.Name = StringTable.agJ();
            optionCheckBox03.Size = new System.Drawing.Size(162, 19);
            optionCheckBox03.TabIndex = 20;
            optionCheckBox03.Text = StringTable.aXq();
            toolTip.SetToolTip(optionCheckBox03, StringTable.aXR());
            // 
            // optionCheckBox04
            // 
            optionCheckBox04.Location = new System.Drawing.Point(271, 211);
            optionCheckBox04.Name = StringTable.aXr();
            optionCheckBox04.Size = new System.Drawing.Size(162, 19);
            optionCheckBox04.TabIndex = 25;
            optionCheckBox04.Text = StringTable.aXS();
            toolTip.SetToolTip(optionCheckBox04, StringTable.aXs());
            // 
            // optionCheckBox05
            // 
            optionCheckBox05.Location = new System.Drawing.Point(271, 179);
            optionCheckBox05.Name = StringTable.aXT();
            optionCheckBox05.Size = new System.Drawing.Size(162, 19);
            optionCheckBox05.TabIndex = 21;
            optionCheckBox05.Text = StringTable.aXt();
            toolTip.SetToolTip(optionCheckBox05, StringTable.aXU());
            // 
            // optionCheckBox06
            // 
            optionCheckBox06.Location = new System.Drawing.Point(108, 195);
            optionCheckBox06.Name = StringTable.aXu();
            optionCheckBox06.Size = new System.Drawing.Size(162, 19);
            optionCheckBox06.TabIndex = 22;
            optionCheckBox06.Text = StringTable.aXV();
            toolTip.SetToolTip(optionCheckBox06, StringTable.aXv());
            // 
            // optionCheckBox07
            // 
            optionCheckBox07.Location = new System.Drawing.Point(271, 195);
            optionCheckBox07.Name = StringTable.aXW();
            optionCheckBox07.Size = new System.Drawing.Size(162, 19);
            optionCheckBox07.TabIndex = 23;
            optionCheckBox07.Text = StringTable.aXw();
            toolTip.SetToolTip(optionCheckBox07, StringTable.aXX());
            // 
            // optionCheckBox08
            // 
            optionCheckBox08.Location = new System.Drawing.Point(108, 227);
            optionCheckBox08.Name = StringTable.aXx();
            optionCheckBox08.Size = new System.Drawing.Size(162, 19);
            optionCheckBox08.TabIndex = 26;
            optionCheckBox08.Text = StringTable.aXY();
            toolTip.SetToolTip(optionCheckBox08, StringTable.aXy());
            // 
            // optionCheckBox09
            // 
            optionCheckBox09.Location = new System.Drawing.Point(271, 72);
            optionCheckBox09.Name = StringTable.aXZ();
            optionCheckBox09.Size = new System.Drawing.Size(162, 19);
            optionCheckBox09.TabIndex = 10;
            optionCheckBox09.Text = StringTable.aXz();
            toolTip.SetToolTip(optionCheckBox09, StringTable.axA());
            // 
            // contentRadio
            // 
            contentRadio.Checked = true;
            contentRadio.Location = new System.Drawing.Point(12, 12);
            contentRadio.Name = StringTable.axa();
            contentRadio.Size = new System.Drawing.Size(90, 19);
            contentRadio.TabIndex = 0;
            contentRadio.TabStop = true;
            contentRadio.Text = StringTable.axB();
            toolTip.SetToolTip(contentRadio, StringTable.axb());
            contentRadio.CheckedChanged += new System.EventHandler(OnModeChanged);
            // 
            // fileNameRadio
            // 
            fileNameRadio.Location = new System.Drawing.Point(12, 52);
            fileNameRadio.Name = StringTable.axC();
            fileNameRadio.Size = new System.Drawing.Size(90, 19);
            fileNameRadio.TabIndex = 1;
            fileNameRadio.Text = StringTable.axc();
            toolTip.SetToolTip(fileNameRadio, StringTable.axD());
            fileNameRadio.CheckedChanged += new System.EventHandler(OnModeChanged);
            // 
            // optionCheckBox10
            // 
            optionCheckBox10.Location = new System.Drawing.Point(271, 227);
            optionCheckBox10.Name = StringTable.axd();
            optionCheckBox10.Size = new System.Drawing.Size(162, 19);
            optionCheckBox10.TabIndex = 27;
            optionCheckBox10.Text = StringTable.axE();
            toolTip.SetToolTip(optionCheckBox10, StringTable.axe());
            // 
            // filterRadio
            // 
            filterRadio.Location = new System.Drawing.Point(12, 92);
            filterRadio.Name = StringTable.axF();
            filterRadio.Size = new System.Drawing.Size(90, 19);
            filterRadio.TabIndex = 2;
            filterRadio.Text = StringTable.axf();
            toolTip.SetToolTip(filterRadio, StringTable.axG());
            filterRadio.CheckedChanged += new System.EventHandler(OnModeChanged);
            // 
            // optionCheckBox11
            // 
            optionCheckBox11.Location = new System.Drawing.Point(271, 131);
            optionCheckBox11.Name = StringTable.axg();
            optionCheckBox11.Size = new System.Drawing.Size(162, 19);
            optionCheckBox11.TabIndex = 15;
            optionCheckBox11.Text = StringTable.axH();
            toolTip.SetToolTip(optionCheckBox11, StringTable.axh());
            // 
            // optionCheckBox12
            // 
            optionCheckBox12.Location = new System.Drawing.Point(271, 147);
            optionCheckBox12.Name = StringTable.axI();
            optionCheckBox12.Size = new System.Drawing.Size(162, 19);
            optionCheckBox12.TabIndex = 17;
            optionCheckBox12.Text = StringTable.axi();
            toolTip.SetToolTip(optionCheckBox12, StringTable.axJ());
            // 
            // useSubtreeCheck
            // 
            useSubtreeCheck.AutoSize = true;
            useSubtreeCheck.Location = new System.Drawing.Point(108, 93);
            useSubtreeCheck.Name = StringTable.axj();
            useSubtreeCheck.Size = new System.Drawing.Size(228, 16);
            useSubtreeCheck.TabIndex = 11;
            useSubtreeCheck.Text = StringTable.axK();
            toolTip.SetToolTip(useSubtreeCheck, StringTable.axk());
            useSubtreeCheck.UseVisualStyleBackColor = true;
            // 
            // optionCheckBox13
            // 
            optionCheckBox13.Location = new System.Drawing.Point(108, 115);
            optionCheckBox13.Name = StringTable.vG();
            optionCheckBox13.Size = new System.Drawing.Size(162, 19);
            optionCheckBox13.TabIndex = 12;
            optionCheckBox13.Text = StringTable.vg();
            toolTip.SetToolTip(optionCheckBox13, StringTable.axL());
            // 
            // optionCheckBox14
            // 
            optionCheckBox14.Location = new System.Drawing.Point(7, 243);
            optionCheckBox14.Name = StringTable.axl();
            optionCheckBox14.Size = new System.Drawing.Size(148, 19);
            optionCheckBox14.TabIndex = 3;
            optionCheckBox14.Text = StringTable.axM();
            toolTip.SetToolTip(optionCheckBox14, StringTable.axm());
            optionCheckBox14.Visible = false;
            // 
            // optionCheckBox15
            // 
            optionCheckBox15.Location = new System.Drawing.Point(108, 211);
            optionCheckBox15.Name = StringTable.axN();
            optionCheckBox15.Size = new System.Drawing.Size(162, 19);
            optionCheckBox15.TabIndex = 24;
            optionCheckBox15.Text = StringTable.axn();
            toolTip.SetToolTip(optionCheckBox15, StringTable.axO());
            // 
            // matchCaseCheck
            // 
            matchCaseCheck.Location = new System.Drawing.Point(108, 72);
            matchCaseCheck.Name = StringTable.axo();
            matchCaseCheck.Size = new System.Drawing.Size(162, 19);
            matchCaseCheck.TabIndex = 9;
            matchCaseCheck.Text = StringTable.axP();
            toolTip.SetToolTip(matchCaseCheck, StringTable.axp());
            // 
            // optionCheckBox16
            // 
            optionCheckBox16.Location = new System.Drawing.Point(108, 147);
            optionCheckBox16.Name = StringTable.axQ();
            optionCheckBox16.Size = new System.Drawing.Size(162, 19);
            optionCheckBox16.TabIndex = 16;
            optionCheckBox16.Text = StringTable.axq();
            toolTip.SetToolTip(optionCheckBox16, StringTable.axR());
            // 
            // optionCheckBox17
            // 
            optionCheckBox17.Location = new System.Drawing.Point(108, 163);
            optionCheckBox17.Name = StringTable.axr();
            optionCheckBox17.Size = new System.Drawing.Size(148, 19);
            optionCheckBox17.TabIndex = 18;
            optionCheckBox17.Text = StringTable.axS();
            toolTip.SetToolTip(optionCheckBox17, StringTable.axs());
            // 
            // optionCheckBox18
            // 
            optionCheckBox18.Location = new System.Drawing.Point(271, 115);
            optionCheckBox18.Name = StringTable.axT();
            optionCheckBox18.Size = new System.Drawing.Size(162, 19);
            optionCheckBox18.TabIndex = 13;
            optionCheckBox18.Text = StringTable.vj();
            toolTip.SetToolTip(optionCheckBox18, StringTable.axt());
            // 
            // wholeWordCheck
            // 
            wholeWordCheck.Location = new System.Drawing.Point(108, 32);
            wholeWordCheck.Name = StringTable.axU();
            wholeWordCheck.Size = new System.Drawing.Size(162, 19);
            wholeWordCheck.TabIndex = 7;
            wholeWordCheck.Text = StringTable.axu();
            toolTip.SetToolTip(wholeWordCheck, StringTable.axp());
            // 
            // optionCheckBox19
            // 
            optionCheckBox19.Location = new System.Drawing.Point(108, 131);
            optionCheckBox19.Name = StringTable.akC();
            optionCheckBox19.Size = new System.Drawing.Size(162, 19);
            optionCheckBox19.TabIndex = 14;
            optionCheckBox19.Text = StringTable.axV();
            toolTip.SetToolTip(optionCheckBox19, StringTable.axv());
            // 
            // optionCheckBox20
            // 
            optionCheckBox20.Location = new System.Drawing.Point(271, 243);
            optionCheckBox20.Name = StringTable.axW();
            optionCheckBox20.Size = new System.Drawing.Size(162, 19);
            optionCheckBox20.TabIndex = 29;
            optionCheckBox20.Text = StringTable.axw();
            toolTip.SetToolTip(optionCheckBox20, StringTable.aXy());
            // 
            // optionCheckBox21
            // 
            optionCheckBox21.AutoSize = true;
            optionCheckBox21.Location = new System.Drawing.Point(271, 349);
            optionCheckBox21.Name = StringTable.axX();
            optionCheckBox21.Size = new System.Drawing.Size(139, 16);
            optionCheckBox21.TabIndex = 40;
            optionCheckBox21.Tag = StringTable.oQ();
            optionCheckBox21.Text = StringTable.axx();
            toolTip.SetToolTip(optionCheckBox21, StringTable.axY());
            optionCheckBox21.UseVisualStyleBackColor = true;
            // 
            // optionCheckBox22
            // 
            optionCheckBox22.AutoSize = true;
            optionCheckBox22.Location = new System.Drawing.Point(271, 332);
            optionCheckBox22.Name = StringTable.axy();
            optionCheckBox22.Size = new System.Drawing.Size(140, 16);
            optionCheckBox22.TabIndex = 38;
            optionCheckBox22.Tag = StringTable.@or();
            optionCheckBox22.Text = StringTable.axZ();
            toolTip.SetToolTip(optionCheckBox22, StringTable.axz());
            optionCheckBox22.UseVisualStyleBackColor = true;
            // 
            // optionCheckBox23
            // 
            optionCheckBox23.AutoSize = true;
            optionCheckBox23.Location = new System.Drawing.Point(271, 315);
            optionCheckBox23.Name = StringTable.aYA();
            optionCheckBox23.Size = new System.Drawing.Size(140, 16);
            optionCheckBox23.TabIndex = 36;
            optionCheckBox23.Tag = StringTable.oT();
            optionCheckBox23.Text = StringTable.aYa();
            toolTip.SetToolTip(optionCheckBox23, StringTable.aYB());
            optionCheckBox23.UseVisualStyleBackColor = true;
            // 
            // optionCheckBox24
            // 
            optionCheckBox24.AutoSize = true;
            optionCheckBox24.Location = new System.Drawing.Point(271, 298);
            optionCheckBox24.Name = StringTable.aYb();
            optionCheckBox24.Size = new System.Drawing.Size(140, 16);
            optionCheckBox24.TabIndex = 34;
            optionCheckBox24.Tag = StringTable.ou();
            optionCheckBox24.Text = StringTable.aYC();
            toolTip.SetToolTip(optionCheckBox24, StringTable.aYc());
            optionCheckBox24.UseVisualStyleBackColor = true;
            // 
            // optionCheckBox25
            // 
            optionCheckBox25.AutoSize = true;
            optionCheckBox25.Location = new System.Drawing.Point(271, 281);
            optionCheckBox25.Name = StringTable.aYD();
            optionCheckBox25.Size = new System.Drawing.Size(140, 16);
            optionCheckBox25.TabIndex = 32;
            optionCheckBox25.Tag = StringTable.auo();
            optionCheckBox25.Text = StringTable.aYd();
            toolTip.SetToolTip(optionCheckBox25, StringTable.aYE());
            optionCheckBox25.UseVisualStyleBackColor = true;
            // 
            // optionCheckBox26
            // 
            optionCheckBox26.AutoSize = true;
            optionCheckBox26.Location = new System.Drawing.Point(108, 349);
            optionCheckBox26.Name = StringTable.aYe();
            optionCheckBox26.Size = new System.Drawing.Size(126, 16);
            optionCheckBox26.TabIndex = 39;
            optionCheckBox26.Tag = StringTable.ps();
            optionCheckBox26.Text = StringTable.aYF();
            toolTip.SetToolTip(optionCheckBox26, StringTable.aYf());
            optionCheckBox26.UseVisualStyleBackColor = true;
            // 
            // optionCheckBox27
            // 
            optionCheckBox27.AutoSize = true;
            optionCheckBox27.Location = new System.Drawing.Point(108, 332);
            optionCheckBox27.Name = StringTable.aYG();
            optionCheckBox27.Size = new System.Drawing.Size(126, 16);
            optionCheckBox27.TabIndex = 37;
            optionCheckBox27.Tag = StringTable.auM();
            optionCheckBox27.Text = StringTable.aYg();
            toolTip.SetToolTip(optionCheckBox27, StringTable.aYH());
            optionCheckBox27.UseVisualStyleBackColor = true;
            // 
            // optionCheckBox28
            // 
            optionCheckBox28.AutoSize = true;
            optionCheckBox28.Location = new System.Drawing.Point(108, 315);
            optionCheckBox28.Name = StringTable.aYh();
            optionCheckBox28.Size = new System.Drawing.Size(126, 16);
            optionCheckBox28.TabIndex = 35;
            optionCheckBox28.Tag = StringTable.oT();
            optionCheckBox28.Text = StringTable.aYI();
            toolTip.SetToolTip(optionCheckBox28, StringTable.aYi());
            optionCheckBox28.UseVisualStyleBackColor = true;
            // 
            // optionCheckBox29
            // 
            optionCheckBox29.AutoSize = true;
            optionCheckBox29.Location = new System.Drawing.Point(108, 298);
            optionCheckBox29.Name = StringTable.aYJ();
            optionCheckBox29.Size = new System.Drawing.Size(126, 16);
            optionCheckBox29.TabIndex = 33;
            optionCheckBox29.Tag = StringTable.aun();
            optionCheckBox29.Text = StringTable.aYj();
            toolTip.SetToolTip(optionCheckBox29, StringTable.aYK());
            optionCheckBox29.UseVisualStyleBackColor = true;
            // 
            // optionCheckBox30
            // 
            optionCheckBox30.AutoSize = true;
            optionCheckBox30.Location = new System.Drawing.Point(108, 281);
            optionCheckBox30.Name = StringTable.aYk();
            optionCheckBox30.Size = new System.Drawing.Size(131, 16);
            optionCheckBox30.TabIndex = 31;
            optionCheckBox30.Tag = StringTable.MA();
            optionCheckBox30.Text = StringTable.aYL();
            toolTip.SetToolTip(optionCheckBox30, StringTable.aYl());
            optionCheckBox30.UseVisualStyleBackColor = true;
            // 
            // treeRadio
            // 
            treeRadio.Location = new System.Drawing.Point(12, 425);
            treeRadio.Name = StringTable.aYM();
            treeRadio.Size = new System.Drawing.Size(90, 19);
            treeRadio.TabIndex = 4;
            treeRadio.Text = StringTable.aYm();
            toolTip.SetToolTip(treeRadio, StringTable.aYN());
            treeRadio.CheckedChanged += new System.EventHandler(OnModeChanged);
            // 
            // optionCheckBox31
            // 
            optionCheckBox31.Location = new System.Drawing.Point(108, 425);
            optionCheckBox31.Name = StringTable.aYn();
            optionCheckBox31.Size = new System.Drawing.Size(162, 19);
            optionCheckBox31.TabIndex = 47;
            optionCheckBox31.Text = StringTable.aYO();
            toolTip.SetToolTip(optionCheckBox31, StringTable.aYo());
            // 
            // optionCheckBox32
            // 
            optionCheckBox32.Location = new System.Drawing.Point(271, 426);
            optionCheckBox32.Name = StringTable.aYP();
            optionCheckBox32.Size = new System.Drawing.Size(162, 19);
            optionCheckBox32.TabIndex = 48;
            optionCheckBox32.Text = StringTable.aYp();
            toolTip.SetToolTip(optionCheckBox32, StringTable.aYQ());
            // 
            // pathRadio
            // 
            pathRadio.Location = new System.Drawing.Point(12, 463);
            pathRadio.Name = StringTable.aYq();
            pathRadio.Size = new System.Drawing.Size(184, 19);
            pathRadio.TabIndex = 5;
            pathRadio.Text = StringTable.aYR();
            toolTip.SetToolTip(pathRadio, StringTable.aYr());
            // 
            // optionCheckBox33
            // 
            optionCheckBox33.Location = new System.Drawing.Point(108, 441);
            optionCheckBox33.Name = StringTable.aYS();
            optionCheckBox33.Size = new System.Drawing.Size(162, 19);
            optionCheckBox33.TabIndex = 49;
            optionCheckBox33.Text = StringTable.aYs();
            toolTip.SetToolTip(optionCheckBox33, StringTable.aYT());
            // 
            // optionCheckBox34
            // 
            optionCheckBox34.Location = new System.Drawing.Point(271, 442);
            optionCheckBox34.Name = StringTable.aYt();
            optionCheckBox34.Size = new System.Drawing.Size(162, 19);
            optionCheckBox34.TabIndex = 50;
            optionCheckBox34.Text = StringTable.aYU();
            toolTip.SetToolTip(optionCheckBox34, StringTable.aYu());
            // 
            // optionCheckBox36
            // 
            optionCheckBox36.Location = new System.Drawing.Point(271, 387);
            optionCheckBox36.Name = StringTable.aYV();
            optionCheckBox36.Size = new System.Drawing.Size(162, 19);
            optionCheckBox36.TabIndex = 44;
            optionCheckBox36.Text = StringTable.aYv();
            toolTip.SetToolTip(optionCheckBox36, StringTable.aYW());
            // 
            // optionCheckBox35
            // 
            optionCheckBox35.Location = new System.Drawing.Point(108, 403);
            optionCheckBox35.Name = StringTable.aYw();
            optionCheckBox35.Size = new System.Drawing.Size(162, 19);
            optionCheckBox35.TabIndex = 45;
            optionCheckBox35.Text = StringTable.sA();
            toolTip.SetToolTip(optionCheckBox35, StringTable.aYX());
            // 
            // optionCheckBox37
            // 
            optionCheckBox37.Location = new System.Drawing.Point(108, 371);
            optionCheckBox37.Name = StringTable.aYx();
            optionCheckBox37.Size = new System.Drawing.Size(162, 19);
            optionCheckBox37.TabIndex = 41;
            optionCheckBox37.Text = StringTable.aYY();
            toolTip.SetToolTip(optionCheckBox37, StringTable.aYy());
            // 
            // optionCheckBox38
            // 
            optionCheckBox38.Location = new System.Drawing.Point(108, 387);
            optionCheckBox38.Name = StringTable.aYZ();
            optionCheckBox38.Size = new System.Drawing.Size(162, 19);
            optionCheckBox38.TabIndex = 43;
            optionCheckBox38.Text = StringTable.SZ();
            toolTip.SetToolTip(optionCheckBox38, StringTable.aYz());
            // 
            // optionCheckBox39
            // 
            optionCheckBox39.Location = new System.Drawing.Point(271, 403);
            optionCheckBox39.Name = StringTable.ayA();
            optionCheckBox39.Size = new System.Drawing.Size(162, 19);
            optionCheckBox39.TabIndex = 46;
            optionCheckBox39.Text = StringTable.aya();
            toolTip.SetToolTip(optionCheckBox39, StringTable.ayB());
            // 
            // optionCheckBox40
            // 
            optionCheckBox40.Location = new System.Drawing.Point(271, 371);
            optionCheckBox40.Name = StringTable.ayb();
            optionCheckBox40.Size = new System.Drawing.Size(162, 19);
            optionCheckBox40.TabIndex = 42;
            optionCheckBox40.Text = StringTable.ayC();
            toolTip.SetToolTip(optionCheckBox40, StringTable.ayc());
            // 
            // optionCheckBox41
            // 
            optionCheckBox41.Location = new System.Drawing.Point(108, 259);
            optionCheckBox41.Name = StringTable.ayD();
            optionCheckBox41.Size = new System.Drawing.Size(162, 19);
            optionCheckBox41.TabIndex = 30;
            optionCheckBox41.Text = StringTable.ayd();
            toolTip.SetToolTip(optionCheckBox41, StringTable.ayE());
            // 
            // imageList
            // 
            imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            imageList.ImageSize = new System.Drawing.Size(16, 16);
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolBar
            // 
            toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            findNextButton,
            findNextDeepButton,
            findAllInNodeButton,
            findAllButton,
            helpButton});
            toolBar.Location = new System.Drawing.Point(0, 0);
            toolBar.Name = StringTable.aye();
            toolBar.Size = new System.Drawing.Size(441, 25);
            toolBar.Stretch = true;
            toolBar.TabIndex = 0;
            toolBar.Text = StringTable.aye();
            // 
            // findNextButton
            // 
            findNextButton.Image = IconResources.DF();
            findNextButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            findNextButton.ImageTransparentColor = System.Drawing.Color.Silver;
            findNextButton.Name = StringTable.ayF();
            findNextButton.Size = new System.Drawing.Size(79, 22);
            findNextButton.Text = StringTable.ayf();
            findNextButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            findNextButton.ToolTipText = StringTable.ayG();
            findNextButton.Click += new System.EventHandler(this.OnFindNextClick);
            // 
            // findNextDeepButton
            // 
            findNextDeepButton.Image = IconResources.Dd();
            findNextDeepButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            findNextDeepButton.ImageTransparentColor = System.Drawing.Color.Silver;
            findNextDeepButton.Name = StringTable.ayg();
            findNextDeepButton.Size = new System.Drawing.Size(79, 22);
            findNextDeepButton.Text = StringTable.ayH();
            findNextDeepButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            findNextDeepButton.ToolTipText = StringTable.ayh();
            findNextDeepButton.Click += new System.EventHandler(this.OnFindNextDeepClick);
            // 
            // findAllInNodeButton
            // 
            findAllInNodeButton.Image = IconResources.M();
            findAllInNodeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            findAllInNodeButton.ImageTransparentColor = System.Drawing.Color.Silver;
            findAllInNodeButton.Name = StringTable.ayI();
            findAllInNodeButton.Size = new System.Drawing.Size(91, 22);
            findAllInNodeButton.Text = StringTable.ayi();
            findAllInNodeButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            findAllInNodeButton.ToolTipText = StringTable.ayJ();
            findAllInNodeButton.Click += new System.EventHandler(this.OnFindAllClick);
            // 
            // findAllButton
            // 
            findAllButton.Image = IconResources.l();
            findAllButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            findAllButton.ImageTransparentColor = System.Drawing.Color.Silver;
            findAllButton.Name = StringTable.ayj();
            findAllButton.Size = new System.Drawing.Size(79, 22);
            findAllButton.Text = StringTable.ayK();
            findAllButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            findAllButton.ToolTipText = StringTable.ayk();
            findAllButton.Click += new System.EventHandler(this.OnFindAllClick);
            // 
            // helpButton
            // 
            helpButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            helpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            helpButton.Image = IconResources.bQ();
            helpButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            helpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            helpButton.Name = StringTable.yP();
            helpButton.Size = new System.Drawing.Size(23, 22);
            helpButton.Text = StringTable.pY();
            helpButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            helpButton.ToolTipText = StringTable.akJ();
            helpButton.Click += new System.EventHandler(this.OnHelpButtonClick);
            // 
            // contextMenu
            // 
            contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            findNextMenuItem,
            findNextDeepMenuItem,
            findAllInNodeMenuItem,
            findAllMenuItem,
            helpMenuItem});
            contextMenu.Name = StringTable.NG();
            contextMenu.Size = new System.Drawing.Size(139, 114);
            contextMenu.Opening += new System.ComponentModel.CancelEventHandler(OnContextMenuOpening);
            contextMenu.Opened += new System.EventHandler(this.OnFocusPanel);
            // 
            // findNextMenuItem
            // 
            findNextMenuItem.Image = IconResources.DF();
            findNextMenuItem.ImageTransparentColor = System.Drawing.Color.Silver;
            findNextMenuItem.Name = StringTable.ayL();
            findNextMenuItem.Size = new System.Drawing.Size(138, 22);
            findNextMenuItem.Text = StringTable.ayf();
            findNextMenuItem.Click += new System.EventHandler(this.OnFindNextClick);
            // 
            // findNextDeepMenuItem
            // 
            findNextDeepMenuItem.Image = IconResources.Dd();
            findNextDeepMenuItem.ImageTransparentColor = System.Drawing.Color.Silver;
            findNextDeepMenuItem.Name = StringTable.ayl();
            findNextDeepMenuItem.Size = new System.Drawing.Size(138, 22);
            findNextDeepMenuItem.Text = StringTable.ayH();
            findNextDeepMenuItem.Click += new System.EventHandler(this.OnFindNextDeepClick);
            // 
            // findAllInNodeMenuItem
            // 
            findAllInNodeMenuItem.Image = IconResources.M();
            findAllInNodeMenuItem.ImageTransparentColor = System.Drawing.Color.Silver;
            findAllInNodeMenuItem.Name = StringTable.ayM();
            findAllInNodeMenuItem.Size = new System.Drawing.Size(138, 22);
            findAllInNodeMenuItem.Text = StringTable.ayi();
            findAllInNodeMenuItem.Click += new System.EventHandler(this.OnFindAllClick);
            // 
            // findAllMenuItem
            // 
            findAllMenuItem.Image = IconResources.l();
            findAllMenuItem.ImageTransparentColor = System.Drawing.Color.Silver;
            findAllMenuItem.Name = StringTable.aym();
            findAllMenuItem.Size = new System.Drawing.Size(138, 22);
            findAllMenuItem.Text = StringTable.ayK();
            findAllMenuItem.Click += new System.EventHandler(this.OnFindAllClick);
            // 
            // helpMenuItem
            // 
            helpMenuItem.Image = IconResources.bQ();
            helpMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            helpMenuItem.Name = StringTable.px();
            helpMenuItem.Size = new System.Drawing.Size(138, 22);
            helpMenuItem.Text = StringTable.pY();
            helpMenuItem.Click += new System.EventHandler(this.OnHelpMenuClick);
            // 
            // resultsPanel
            // 
            resultsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            resultsPanel.AutoScroll = true;
            resultsPanel.ContextMenuStrip = contextMenu;
            resultsPanel.Controls.Add(fileNameOverlay);
            resultsPanel.Controls.Add(patternOverlay);
            resultsPanel.Controls.Add(fileNameComboBox);
            resultsPanel.Controls.Add(patternComboBox);
            resultsPanel.Controls.Add(optionCheckBox41);
            resultsPanel.Controls.Add(optionCheckBox01);
            resultsPanel.Controls.Add(optionCheckBox08);
            resultsPanel.Controls.Add(optionCheckBox15);
            resultsPanel.Controls.Add(optionCheckBox06);
            resultsPanel.Controls.Add(optionCheckBox03);
            resultsPanel.Controls.Add(optionCheckBox17);
            resultsPanel.Controls.Add(optionCheckBox16);
            resultsPanel.Controls.Add(optionCheckBox19);
            resultsPanel.Controls.Add(optionCheckBox13);
            resultsPanel.Controls.Add(optionCheckBox35);
            resultsPanel.Controls.Add(optionCheckBox39);
            resultsPanel.Controls.Add(optionCheckBox36);
            resultsPanel.Controls.Add(optionCheckBox38);
            resultsPanel.Controls.Add(optionCheckBox37);
            resultsPanel.Controls.Add(optionCheckBox40);
            resultsPanel.Controls.Add(optionCheckBox34);
            resultsPanel.Controls.Add(optionCheckBox33);
            resultsPanel.Controls.Add(pathRadio);
            resultsPanel.Controls.Add(optionCheckBox32);
            resultsPanel.Controls.Add(optionCheckBox31);
            resultsPanel.Controls.Add(treeRadio);
            resultsPanel.Controls.Add(optionCheckBox21);
            resultsPanel.Controls.Add(optionCheckBox22);
            resultsPanel.Controls.Add(optionCheckBox23);
            resultsPanel.Controls.Add(optionCheckBox24);
            resultsPanel.Controls.Add(optionCheckBox25);
            resultsPanel.Controls.Add(optionCheckBox26);
            resultsPanel.Controls.Add(optionCheckBox27);
            resultsPanel.Controls.Add(optionCheckBox28);
            resultsPanel.Controls.Add(optionCheckBox29);
            resultsPanel.Controls.Add(optionCheckBox30);
            resultsPanel.Controls.Add(optionCheckBox20);
            resultsPanel.Controls.Add(optionCheckBox10);
            resultsPanel.Controls.Add(optionCheckBox04);
            resultsPanel.Controls.Add(optionCheckBox07);
            resultsPanel.Controls.Add(optionCheckBox05);
            resultsPanel.Controls.Add(optionCheckBox02);
            resultsPanel.Controls.Add(optionCheckBox12);
            resultsPanel.Controls.Add(optionCheckBox11);
            resultsPanel.Controls.Add(optionCheckBox18);
            resultsPanel.Controls.Add(optionCheckBox09);
            resultsPanel.Controls.Add(contentRadio);
            resultsPanel.Controls.Add(fileNameRadio);
            resultsPanel.Controls.Add(filterRadio);
            resultsPanel.Controls.Add(useSubtreeCheck);
            resultsPanel.Controls.Add(optionCheckBox14);
            resultsPanel.Controls.Add(matchCaseCheck);
            resultsPanel.Controls.Add(wholeWordCheck);
            resultsPanel.Location = new System.Drawing.Point(0, 24);
            resultsPanel.Name = StringTable.ayN();
            resultsPanel.Size = new System.Drawing.Size(441, 496);
            resultsPanel.TabIndex = 1;
            resultsPanel.EnabledChanged += new System.EventHandler(this.OnPanelEnabledChanged);
            resultsPanel.Click += new System.EventHandler(this.OnFocusPanel);
            // 
            // fileNameOverlay
            // 
            fileNameOverlay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            fileNameOverlay.Location = new System.Drawing.Point(110, 52);
            fileNameOverlay.Name = StringTable.ayn();
            fileNameOverlay.Size = new System.Drawing.Size(285, 16);
            fileNameOverlay.TabIndex = 54;
            fileNameOverlay.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            fileNameOverlay.Visible = false;
            // 
            // patternOverlay
            // 
            patternOverlay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            patternOverlay.Location = new System.Drawing.Point(110, 12);
            patternOverlay.Name = StringTable.aRX();
            patternOverlay.Size = new System.Drawing.Size(285, 16);
            patternOverlay.TabIndex = 53;
            patternOverlay.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            patternOverlay.Visible = false;
            // 
            // fileNameComboBox
            // 
            fileNameComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            fileNameComboBox.HighlightColor = System.Drawing.Color.SteelBlue;
            fileNameComboBox.HighlightMode = ComboBoxEx.HighlightStyle.Standard;
            fileNameComboBox.FormattingEnabled = true;
            fileNameComboBox.Location = new System.Drawing.Point(108, 50);
            fileNameComboBox.Name = StringTable.ayO();
            fileNameComboBox.Size = new System.Drawing.Size(305, 20);
            fileNameComboBox.TabIndex = 8;
            fileNameComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(OnComboDrawItem);
            fileNameComboBox.SelectedValueChanged += new System.EventHandler(this.OnComboSelectedValueChanged);
            // 
            // patternComboBox
            // 
            patternComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            patternComboBox.BackColor = System.Drawing.SystemColors.Window;
            patternComboBox.HighlightColor = System.Drawing.Color.SteelBlue;
            patternComboBox.HighlightMode = ComboBoxEx.HighlightStyle.Standard;
            patternComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            patternComboBox.FormattingEnabled = true;
            patternComboBox.Location = new System.Drawing.Point(108, 10);
            patternComboBox.Name = StringTable.ayo();
            patternComboBox.Size = new System.Drawing.Size(305, 20);
            patternComboBox.TabIndex = 6;
            patternComboBox.Tag = StringTable.GetString0();
            patternComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(OnComboDrawItem);
            patternComboBox.SelectedValueChanged += new System.EventHandler(this.OnComboSelectedValueChanged);
            // 
            // SearchForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(441, 517);
            Controls.Add(toolBar);
            Controls.Add(resultsPanel);
            WindowType = DisplayMode.Docked;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            ShowCloseButton = true;
            Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.rj())));
            IsOpen = true;
            Name = StringTable.ayP();
            TabText = StringTable.ayp();
            Text = StringTable.ayp();
            Activated += new System.EventHandler(this.OnFocusPanel);
            Load += new System.EventHandler(this.OnFormLoad);
            toolBar.ResumeLayout(false);
            toolBar.PerformLayout();
            contextMenu.ResumeLayout(false);
            resultsPanel.ResumeLayout(false);
            resultsPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
