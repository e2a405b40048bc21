/*
 * Holds a property dialog for one tree node or a list-view selection of nodes. HandleLoad reads
 * the node's TreeItem bit flags into check boxes and labels, copies its result entries into
 * NodeList and gives each entry a NodeState snapshot in its Cookie. The preview area, its menu and
 * drag and drop then edit only those copies: CurrentIndex picks the shown entry, OriginalIndex
 * picks the one to keep as current, and ShowNodePreview with LoadPreview draws it. On OK,
 * OnOkClick calls ApplyNodeChanges between BeginTreeUpdate and EndTreeUpdate for the node or for
 * each selected node, which writes flags, entries and snapshots back. ShowNodePreview casts each
 * shown entry's Cookie to NodeState, so the handlers here that add entries create one for them.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using App.FileTree;
using NodeEntry = App.FileTree.ClassDataControl.NodeEntry;

namespace App.Ui
{
	/// <summary>
	/// Several layouts share this form. A node with a visible parent or Created bit 0x2 gets the
	/// full per-node layout. Other nodes get the virtual folder layout, unless IsGlobalMode is
	/// true, which selects the collection layout. A null node means a multiple selection. OnOkClick
	/// also reads IsGlobalMode, with a node, to update ItemCatalog.SavedFlags before the node
	/// changes are applied.
	/// </summary>
	public class NodePropertiesForm : Form
	{
		/// <summary>
		/// Chooses between the virtual folder and collection layouts in HandleLoad, and makes
		/// OnOkClick write the collection options into SavedFlags instead of checking the title.
		/// </summary>
		public bool IsGlobalMode;
		/// <summary>
		/// The node being edited, or null for a multiple selection; most handlers branch on it, and
		/// the lock and pack handlers read its Tag without a null check, so they may only fire
		/// while it is set.
		/// </summary>
		public TreeNode CurrentNode;
        /// <summary>
        /// Index of the entry that ApplyNodeChanges stores as Context.CurrentIndex; ShowNodePreview
        /// marks the shown entry when CurrentIndex equals it, and OnSetCurrentClick moves it to the
        /// shown entry.
        /// </summary>
        public int OriginalIndex;
        /// <summary>
        /// List view items whose Tag holds a TreeNode; read by HandleLoad, OnOkClick and
        /// OnMenuOpening when CurrentNode is null.
        /// </summary>
        public ListView.SelectedListViewItemCollection SelectedItems;
		/// <summary>
		/// Working copy of the node's result entries; the preview handlers add, remove and browse
		/// it, and ApplyNodeChanges writes it into the node only when the results group is visible
		/// and resultsCheckBox is checked. It stays empty in multiple-selection mode unless entries
		/// are pasted or dropped.
		/// </summary>
		public List<TreeNode> NodeList = new List<TreeNode>();
		/// <summary>
		/// Replaced in HandleLoad by a copy of the node's Hashes list, so edits from the history
		/// dialog act on that copy; ApplyNodeChanges stores a copy of it back.
		/// </summary>
		public List<ulong> HistoryStamps = new List<ulong>();
		/// <summary>
		/// Set by OnOkClick after the changes are written: ChangesApplied becomes true and the
		/// other two take the final states of ignoreCompareCheckBox and monitorCheckBox.
		/// </summary>
		public bool ChangesApplied, ApplyOptionOne, ApplyOptionTwo;
        /// <summary>
        /// Index into NodeList of the entry shown in the preview; it must stay inside NodeList
        /// while the list is non-empty, because several handlers index with it without a range
        /// check.
        /// </summary>
        public int CurrentIndex;
        /// <summary>
        /// False until the end of HandleLoad, so the TextChanged raised while HandleLoad fills
        /// titleTextBox cannot enable okButton through OnSettingChanged; each handler that enables
        /// okButton assigns this value.
        /// </summary>
        public bool CanConfirm;
        /// <summary>
        /// Comment box colour captured right after InitializeComponent, used to undo the gray set
        /// in HandleLoad when another entry is shown. The new modifier hides the inherited static
        /// Control.DefaultForeColor property.
        /// </summary>
        public new Color DefaultForeColor;

		/// <summary>
		/// InitializeComponent must run first so commentTextBox exists before its colour is read.
		/// The node may be null; OriginalIndex then starts at 0.
		/// </summary>
		public NodePropertiesForm(bool isGlobalMode, TreeNode node, ListView.SelectedListViewItemCollection selectedItems)
		{
            // setup the form
            InitializeComponent();

            // save the default fore color of the comment box
            DefaultForeColor = commentTextBox.ForeColor;

            // save the passed parameters
            IsGlobalMode = isGlobalMode;
            CurrentNode = node;
            // For a node whose Context.CurrentIndex is 2, OriginalIndex here and CurrentIndex
            // later in HandleLoad both start at 2, so the dialog opens on the stored current entry
            // with its mark drawn.
            OriginalIndex = node != null ? ((TreeItem)node.Tag).Context.CurrentIndex : 0;
            SelectedItems = selectedItems;
		}

        //! <summary>
        //! fills the dialog when it is loaded
        //! </summary>
        void HandleLoad(object sender, EventArgs e)
		{
            // set the user defined font if it is available
            if (fenbeTix.fenbeTix.DialogFont != null) this.Font = fenbeTix.fenbeTix.DialogFont;

            // initial variables
            int firstCount = 0;
            // Both counts are filled by reference from CountAndTagNodes in each single-node branch
            // and shown in firstCountLabel and secondCountLabel where that branch displays counts.
            int secondCount = 0;

            // set the initial node
            TreeNode node = CurrentNode;

            // show and close the menu once so that it is created
            previewMenu.Show(fenbeTix.fenbeTix.OffscreenPosition, fenbeTix.fenbeTix.OffscreenPosition);
            // Closing raises the Closed event, and OnMenuClosed then stores true in
            // menuToggleButton.Tag when the cursor is not over that button, so the first toggle
            // click opens the menu instead of only closing it.
            previewMenu.Close();

            // allow drag and drop on the preview
            previewPictureBox.AllowDrop = true;

            // A null node means a multiple selection: the else branch reads SelectedItems, and
            // NodeList stays empty, so no preview entry is loaded below.
            if (node != null)
            {
                // display the node title
                titleTextBox.Text = CurrentNode.Text;

                // check the lock
                lockCheckBox.Checked = (((TreeItem)CurrentNode.Tag).Created & 0x2000000L) != 0;

                // check the packaging
                packCheckBox.Checked = (((TreeItem)CurrentNode.Tag).Created & 0x10000000L) != 0;

                // save the history stamps
                HistoryStamps = new List<ulong>(((TreeItem)CurrentNode.Tag).Hashes);

                // display the comment
                if ((commentTextBox.Text = ((TreeItem)CurrentNode.Tag).Context.CurrentName) != Resources.StringTable.GetString0() && (((TreeItem)CurrentNode.Tag).Context.Offset & 0x20000000000L) != 0) commentTextBox.ForeColor = Color.Gray;

                // check if an image exists or it is a virtual folder
                if (global::Explorer.NodeHelper.GetVisibleParent(CurrentNode) != null || (((TreeItem)CurrentNode.Tag).Created & 0x00000002) != 0)
                {
                    // display the image
                    iconPictureBox.Image = global::Explorer.ExplorerView.GetNodeBitmap(CurrentNode);

				    // count all sub folders and files
				    fenbeTix.fenbeTix.ItemCatalog.CountAndTagNodes(node, true, -1, ref firstCount, ref secondCount, null);

                    // determine if the comment and results should be visible and the title editable
                    bool editable = (((TreeItem)CurrentNode.Tag).Created & 0x00000002) == 0 | global::Explorer.NodeHelper.HasFlag(CurrentNode, 0x00000002, false);
                    // The non-short-circuit | evaluates HasFlag even when Created bit 0x2 is
                    // clear. When the result is false, the comment and results areas are hidden
                    // and the title cannot be edited.
                    commentLabel.Visible = commentTextBox.Visible = resultsGroupBox.Visible = editable;
                    titleTextBox.ReadOnly = !editable;
				
				    // check if a leaf node
				    if (((TreeItem)CurrentNode.Tag).Kind == 1)
                    {
                        // determine if the modified stamp should be displayed
                        modifiedLabel.Visible = modifiedValueLabel.Visible = (((TreeItem)CurrentNode.Tag).Created & 0x00200000) != 0;

                        // determine if the contents options should be displayed
                        contentsGroupBox.Visible = contentsCheckBox.Visible = (((TreeItem)CurrentNode.Tag).Created & 0x00000001) != 0 | global::Explorer.NodeHelper.HasFlag(CurrentNode, 0x00000003, false);

                        // display the file location
                        directoryTextBox.Text = Resources.StringTable.GetString20() + System.IO.Path.GetDirectoryName(CurrentNode.FullPath);

                        // check if this is a normal file
                        if ((((TreeItem)CurrentNode.Tag).Created & 0x00000004) == 0)
                        {
                            // display the linked file
                            if ((linkedFileTextBox.Text = ((TreeItem)CurrentNode.Tag).FullPath) != Resources.StringTable.GetString0() && (((TreeItem)CurrentNode.Tag).Total & 0x00000002) != 0) { linkedFileTextBox.ForeColor = Color.Gray; }

                            // display the file stamp
                            modifiedValueLabel.Text = System.DateTime.FromBinary(((TreeItem)CurrentNode.Tag).Modified).ToString(fenbeTix.fenbeTix.DateFormat);

                            // check the monitor option
                            monitorCheckBox.Checked = (((TreeItem)CurrentNode.Tag).Created & 0x04000000) != 0;
                            // Enabled when Created has bit 0x1 or 0x2; for example Created 0x1
                            // gives 0x1 & 0x3 = 1, so enabled. The Checked and Enabled values set
                            // here are overwritten after the leaf branch ends.
                            monitorCheckBox.Enabled = (((TreeItem)CurrentNode.Tag).Created & 0x00000003) != 0;
                        }
                        else
                        {
                            // check if this is a link
                            if ((((TreeItem)CurrentNode.Tag).Created & 0x2) != 0)
                            {
                                // show the keep link options
                                keepLinkCheckBox.Enabled = (((TreeItem)CurrentNode.Tag).Total & 0x00000080) == 0;
                                // keepLinkCheckBox is usable only while Total bit 0x80 is clear.
                                // linkGroupBox stays disabled from the designer until
                                // OnKeepLinkCheckedChanged enables it, and showing it makes
                                // ApplyNodeChanges drop the node's sub nodes.
                                keepLinkCheckBox.Visible = linkGroupBox.Visible = true;
                            }

                            // hide the linked file
                            linkedFileLabel.Visible = linkedFileTextBox.Visible = false;
                        }

                        // display the author
                        authorTextBox.Text = global::Explorer.NodeHelper.BuildNodeTags(CurrentNode);

                        // determine if the file options should be displayed
                        fileGroupBox.Visible = contentsCheckBox.Visible = (((TreeItem)CurrentNode.Tag).Created & 1) != 0;
					
					    // check for a folder, collection or link
					    if ((((TreeItem)CurrentNode.Tag).Created & 0x6) != 0)
					    {
						    // use the check box texts as group titles
						    contentsGroupBox.Text = contentsCheckBox.Text.Substring(0, contentsCheckBox.Text.Length - 4);
						    // Substring drops the last four characters of each check box text, so
						    // both texts must be at least four characters long or
						    // ArgumentOutOfRangeException is thrown; the folder branch trims the
						    // same way.
						    resultsGroupBox.Text = resultsCheckBox.Text.Substring(0, resultsCheckBox.Text.Length - 4);

                            // check if the results may be edited
                            resultsGroupBox.Enabled = global::Explorer.NodeHelper.HasFlag(node, 0x00000002, true);
						
						    // hide the controls that do not apply
						    contentsCheckBox.Visible = resultsCheckBox.Visible = ignoreDuplicatesCheckBox.Visible = sizeCaptionLabel.Visible = typeCaptionLabel.Visible = false;
					    }
					    else
					    {
						    // check if not a normal file
						    if ((((TreeItem)CurrentNode.Tag).Created & 0x1) == 0)
						    {
                                // use the check box text as group title
                                resultsGroupBox.Text = resultsCheckBox.Text.Substring(0, resultsCheckBox.Text.Length - 4);
                            }

                            // display the counts
                            firstCountLabel.Text = firstCount.ToString();
                            secondCountLabel.Text = secondCount.ToString();
					    }

                        // enable the contents options when the duplicates option is hidden
                        contentsGroupBox.Enabled = !ignoreDuplicatesCheckBox.Visible;

                        // save the index and the entries
                        CurrentIndex = ((TreeItem)CurrentNode.Tag).Context.CurrentIndex;
                        // NodeList becomes a separate list holding the same TreeNode objects as
                        // Context.Nodes. Adding or removing entries in the dialog therefore leaves
                        // the node's own list unchanged until ApplyNodeChanges clears it and adds
                        // NodeList back.
                        NodeList = new List<TreeNode>(((TreeItem)CurrentNode.Tag).Context.Nodes);
                    }
                    else
                    {
                        // check if the node is a normal folder
                        contentsGroupBox.Visible = contentsCheckBox.Checked = modifiedLabel.Visible = modifiedValueLabel.Visible = resultsCheckBox.Checked = (((TreeItem)CurrentNode.Tag).Created & 2) == 0;
                        // The chained assignment gives all five properties the same bool: true for
                        // a folder with Created bit 0x2 clear. Checking contents and results here
                        // fires their CheckedChanged handlers, which enable the two groups that
                        // ApplyNodeChanges tests.
                        contentsCheckBox.Visible = resultsCheckBox.Visible = false;
                        contentsGroupBox.Text = contentsCheckBox.Text.Substring(0, contentsCheckBox.Text.Length - 4);
                        resultsGroupBox.Text = resultsCheckBox.Text.Substring(0, resultsCheckBox.Text.Length - 4);

                        // determine the node location
                        if ((((TreeItem)CurrentNode.Tag).Created & 2) == 0)
                        {
                            // The parent's Tag is cast to TreeNode and its FullPath shown, so the
                            // parent must exist and carry a TreeNode tag; NestAllDirectly instead
                            // takes the directory part of this node's own FullPath.
                            directoryTextBox.Text = fenbeTix.fenbeTix.NestAllDirectly ? Resources.StringTable.GetString20() + System.IO.Path.GetDirectoryName(CurrentNode.FullPath) : Resources.StringTable.GetString20() + ((TreeNode)CurrentNode.Parent.Tag).FullPath;
                        }
                        else
                        {
                            // display the parent location
                            directoryTextBox.Text = Resources.StringTable.GetString20() + ((TreeNode)CurrentNode.Parent.Tag).FullPath;
                        }

                        // display the linked location
                        linkedFileTextBox.Text = ((TreeItem)CurrentNode.Tag).FullPath;
                        // Gray marks a linked location when Total bit 0x2 is set, as in the leaf
                        // branch.
                        if ((((TreeItem)CurrentNode.Tag).Total & 0x00000002) != 0) { linkedFileTextBox.ForeColor = Color.Gray; }
                        modifiedValueLabel.Text = System.DateTime.FromBinary(((TreeItem)CurrentNode.Tag).Modified).ToString(fenbeTix.fenbeTix.DateFormat);

                        // display the author
                        authorTextBox.Text = global::Explorer.NodeHelper.BuildNodeTags(CurrentNode);
                        typeCaptionLabel.Visible = sizeCaptionLabel.Visible = ignoreDuplicatesCheckBox.Visible = fileGroupBox.Visible = false;

                        // save the index and the entries
                        CurrentIndex = ((TreeItem)CurrentNode.Tag).Context.CurrentIndex;
                        NodeList = new List<TreeNode>(((TreeItem)CurrentNode.Tag).Context.Nodes);
                    }

                    // display the compare, monitor and execute settings
                    ignoreCompareCheckBox.Checked = (((TreeItem)CurrentNode.Tag).Created & 0x08000000) != 0;
                    // These run for both leaf and folder nodes of this branch and replace the
                    // monitor state set in the leaf branch above.
                    monitorCheckBox.Checked = (((TreeItem)CurrentNode.Tag).Created & 0x04000000) != 0;
                    executeCheckBox.Checked = (((TreeItem)CurrentNode.Tag).Created & 0x01000000) != 0;
                    // Entries whose Order is 2 cannot change the compare option. Monitoring also
                    // needs Created bit 0x200000 clear, the same bit ApplyNodeChanges checks
                    // before it sets the monitor bit.
                    ignoreCompareCheckBox.Enabled = ((TreeItem)CurrentNode.Tag).Order != 2;
                    monitorCheckBox.Enabled = (((TreeItem)CurrentNode.Tag).Created & 0x00200000) == 0 && ((TreeItem)CurrentNode.Tag).Order != 2;
                }
                else if (!IsGlobalMode)
                {
				    // display the image for a virtual folder
                    iconPictureBox.Image = global::Explorer.ExplorerView.GetNodeBitmap(CurrentNode);

				    // count all sub folders and files
				    fenbeTix.fenbeTix.ItemCatalog.CountAndTagNodes(node, true, -1, ref firstCount, ref secondCount, null);

				    // allow editing the node title
                    titleTextBox.ReadOnly = false;

                    // display the author for the new virtual folder
                    authorTextBox.Text = Resources.StringTable.aKK() + fenbeTix.fenbeTix.BuildFlagsSuffix();

                    // display the directory
                    directoryTextBox.Text = Resources.StringTable.GetString20();

				    // display the linked location
				    if ((linkedFileTextBox.Text = ((TreeItem)CurrentNode.Tag).FullPath) != Resources.StringTable.GetString0() && (((TreeItem)CurrentNode.Tag).Total & 0x00000002) != 0) { linkedFileTextBox.ForeColor = Color.Gray; }

				    // hide the controls that do not apply
				    modifiedLabel.Visible = contentsGroupBox.Visible = contentsCheckBox.Visible = fileGroupBox.Visible = false;

                    // display the counts
                    firstCountLabel.Text = firstCount.ToString();
                    secondCountLabel.Text = secondCount.ToString();

                    // save the index and the entries
                    CurrentIndex = ((TreeItem)CurrentNode.Tag).Context.CurrentIndex;
                    // As in the other branches, CurrentIndex must be a valid index into this copy
                    // for the preview step below.
                    NodeList = new List<TreeNode>(((TreeItem)CurrentNode.Tag).Context.Nodes);
                }
                else
                {
				    // display the image for a collection
                    iconPictureBox.Image = (Image)IconResources.au().ToBitmap();
				
				    // count all sub folders and files
				    fenbeTix.fenbeTix.ItemCatalog.CountAndTagNodes(node, true, -1, ref firstCount, ref secondCount, null);

                    // lock the node title
                    titleTextBox.ReadOnly = true;

                    // display the collection file
				    linkedFileTextBox.Text = ((TreeItem)CurrentNode.TreeView.Tag).FullPath;

				    // display the collection file stamp
				    modifiedValueLabel.Text = System.DateTime.FromBinary(((TreeItem)CurrentNode.TreeView.Tag).Modified).ToString(fenbeTix.fenbeTix.DateFormat) + (fenbeTix.fenbeTix.ItemCatalog.Depth != 0 ? Resources.StringTable.aKk() + fenbeTix.fenbeTix.FormatDateCode(fenbeTix.fenbeTix.ItemCatalog.Depth) + Resources.StringTable.GetString51() : Resources.StringTable.GetString0());

				    // display the file name as title
				    titleTextBox.Text = System.IO.Path.GetFileName(linkedFileTextBox.Text);

                    // display the directory
                    directoryTextBox.Text = Resources.StringTable.GetString20() + System.IO.Path.GetFileNameWithoutExtension(linkedFileTextBox.Text);

				    // display the author
				    authorTextBox.Text = Resources.StringTable.CachedString787() + (fenbeTix.fenbeTix.ItemCatalog.SavedVersion != 0 ? Resources.StringTable.aKL() + fenbeTix.fenbeTix.FormatDateCode(fenbeTix.fenbeTix.ItemCatalog.SavedVersion) + Resources.StringTable.GetString51() : Resources.StringTable.GetString0());

				    // hide the controls that do not apply to a collection
				    commentLabel.Visible = commentTextBox.Visible = resultsCheckBox.Visible = contentsCheckBox.Visible = fileGroupBox.Visible = resultsGroupBox.Visible = contentsGroupBox.Visible = ignoreDuplicatesCheckBox.Visible = false;

                    // display the counts
                    firstCountLabel.Text = firstCount.ToString();
                    secondCountLabel.Text = secondCount.ToString();
				
				    // display the collection options
				    multipleAssignCheckBox.Visible = destinationOnlyCheckBox.Visible = true;

				    // check the collection options
				    multipleAssignCheckBox.Checked = (fenbeTix.fenbeTix.ItemCatalog.SavedFlags & global::Explorer.NodeHelper.ExtendedScanMask) != 0;
				    // The inner assignment checks the box from ArchiveScanMask in SavedFlags and
				    // the outer one disables it when checked, so once that flag is saved it cannot
				    // be cleared here; OnOkClick acts on the option only while the box is enabled.
				    destinationOnlyCheckBox.Enabled = !(destinationOnlyCheckBox.Checked = (fenbeTix.fenbeTix.ItemCatalog.SavedFlags & global::Explorer.NodeHelper.ArchiveScanMask) != 0);

                    // save the index and the entries
                    CurrentIndex = ((TreeItem)CurrentNode.Tag).Context.CurrentIndex;
                    // The collection layout still takes its entries from CurrentNode's own
                    // Context.
                    NodeList = new List<TreeNode>(((TreeItem)CurrentNode.Tag).Context.Nodes);
                }

                // keep a copy of the state of every entry
                foreach (TreeNode entry in NodeList) ((TreeItem)entry.Tag).Cookie = new NodeState(new List<TreeNode>(((TreeItem)entry.Tag).Context.Nodes), ((TreeItem)entry.Tag).Created);
            }
            else
            {
                // display the author for a multiple selection
                authorTextBox.Text = Resources.StringTable.aKl();

                // enable the confirm button
                okButton.Enabled = true;

                // flags for the kinds of selected items
                bool hasFiles = false, hasOrdered = false, hasFolders = false, hasLocked = false;
					
                // check the kinds of all selected items
                foreach (ListViewItem listItem in SelectedItems)
                {
                    // initial variables
                    TreeItem item = ((TreeItem)((TreeNode)listItem.Tag).Tag);

                    // Each selected item falls into exactly one category. The tests run in this
                    // order: Order 2 first, then a leaf with any of Created bits 0x00200003, then
                    // other leaves, then everything else.
                    if (item.Order == 2)
                    {
                        hasOrdered = true;
                    }
                    else if ((item.Created & 0x00200003) != 0 && item.Kind == 1)
                    {
                        hasLocked = true;
                    }
                    else if (item.Kind == 1)
                    {
                        hasFiles = true;
                    }
                    else
                    {
                        hasFolders = true;
                    }
                }

                // determine if the contents options should be displayed
                contentsCheckBox.Visible = contentsGroupBox.Visible = !hasFiles & (hasFolders ^ (hasLocked = hasLocked ^ hasOrdered));
				
				// display the results options
				resultsGroupBox.Visible = resultsCheckBox.Visible = true;

                // enable the options that apply
				ignoreCompareCheckBox.Enabled = !hasOrdered;
                // hasLocked was replaced by hasLocked XOR hasOrdered inside the visibility
                // expression above, so with ordered and locked items both present it is false
                // here, while hasOrdered alone disables monitoring. The contents box shows only
                // without plain files and when exactly one of folders and that combined value is
                // true. Folders alone give !false & (true ^ false) = true.
                monitorCheckBox.Enabled = !hasOrdered & !hasLocked;

                // disable the groups until their options are checked
                resultsGroupBox.Enabled = contentsGroupBox.Enabled = monitorCheckBox.Checked = false;
				
				// hide the controls that do not apply
				typeCaptionLabel.Visible = sizeCaptionLabel.Visible = commentLabel.Visible = commentTextBox.Visible = fileGroupBox.Visible = titleTextBox.Visible = linkedFileLabel.Visible = modifiedLabel.Visible = directoryLabel.Visible = ignoreDuplicatesCheckBox.Visible = false;
				
				// set the execute option
				executeCheckBox.Checked = fenbeTix.fenbeTix.ExtensionRegistry.epb;
			}

            // attach the text box menu to the title
            titleTextBox.ContextMenuStrip = new global::App.Dialogs.ShellUtils.TextBoxContextMenu(titleTextBox, false);

            // place the overlay icons
            linkIconLabel.Location = new System.Drawing.Point(0, 3);
            // The locations are set before the labels move into previewPictureBox and are kept as
            // coordinates inside it. The icons therefore sit at its left edge, 3 and 20 pixels
            // from the top.
            monitorIconLabel.Location = new System.Drawing.Point(0, 20);

            // put the overlay icons on the preview
            monitorIconLabel.Parent = previewPictureBox;
            linkIconLabel.Parent = previewPictureBox;

            // initial variables
            string previewPath = Resources.StringTable.GetString0(), linkPath = Resources.StringTable.GetString0();

            // only do this when there are entries
            if (NodeList.Count != 0)
            {
                // display the current entry
                TreeNode current = NodeList[CurrentIndex];
                // CurrentIndex comes from the node's Context and is used here without a range
                // check.
                if (current != null)
                {
                    // ShowNodePreview casts the entry's Cookie to NodeState, so this relies on the
                    // snapshot loop above having run for every entry.
                    ShowNodePreview(current, out previewPath, out linkPath);
                }
            }

            // display the preview
            commentTextBox.Text = LoadPreview(previewPath, linkPath, false);

            // set the dialog buttons
            AcceptButton = okButton;
            CancelButton = cancelButton;
            // AcceptButton makes Enter click okButton, while keyboard focus starts on
            // cancelButton.
            ActiveControl = cancelButton;
            CanConfirm = true;

            // display the history button text
            UpdateHistoryButton();
        }

        /// <summary>
        /// Picks between two captions by whether HistoryStamps holds any stamps; called at the end
        /// of HandleLoad and after the history dialog closes.
        /// </summary>
        public void UpdateHistoryButton()
        {
            if (HistoryStamps.Count != 0)
            {
                historyButton.Text = Resources.StringTable.uu();
                return;
            }
            historyButton.Text = Resources.StringTable.uV();
        }

        /// <summary>
        /// Applies the same test and the same two captions as UpdateHistoryButton.
        /// </summary>
        public void RefreshHistoryButton()
        {
            if (HistoryStamps.Count != 0)
            {
                historyButton.Text = Resources.StringTable.uu();
                return;
            }
            historyButton.Text = Resources.StringTable.uV();
        }

        /// <summary>
        /// Loads up to two images: the linked file into linkPictureBox when linkPath is given, then
        /// path into previewPictureBox. Paths with the shortcut extension are resolved first, and
        /// an archive entry, when GetDirectoryEntry finds one, is read into a MemoryStream for
        /// LoadImage. Error codes are 8 for an unresolved shortcut, 7 when entry.o() is true, 6 for
        /// an exception while reading, and otherwise whatever LoadImage reports. The method also
        /// refreshes the navigation buttons and the error label, and returns path or GetString0().
        /// </summary>
        public string LoadPreview(string path, string linkPath, bool requireImage)
        {
            // initial variables
            int error = 0; System.IO.MemoryStream stream = null; global::App.Dialogs.ShellUtils.FileItem handler; string target = path, linkTarget = linkPath, resolved; ArchiveEntry entry;

            // display the link preview only when there is a link
            linkPictureBox.Visible = linkTarget != Resources.StringTable.GetString0();

            if (linkTarget != Resources.StringTable.GetString0())
            {
                // resolve a shortcut
                if (System.IO.Path.GetExtension(linkTarget).Equals(Resources.StringTable.FO(), StringComparison.OrdinalIgnoreCase))
                {
                    // A result equal to GetString0() counts as unresolved: linkTarget keeps the
                    // shortcut path and error becomes 8, which skips loading the link image.
                    if ((resolved = global::App.Dialogs.ShellUtils.ResolveShortcutPath(linkTarget, 1000)) != Resources.StringTable.GetString0()) linkTarget = resolved;
                    else error = 8;
                }

                // get the handler for the file type
                if ((handler = fenbeTix.fenbeTix.ExtensionRegistry.GetFileItem(System.IO.Path.GetExtension(linkTarget).ToLower())) != null)
                {
                    // get the archive entry
                    entry = fenbeTix.fenbeTix.ItemCatalog.GetDirectoryEntry(linkPath, false, true);
                    // Only the archive read is guarded; an exception is logged as message and
                    // stack trace and turns into error 6.
                    try
                    {
                        if (entry != null)
                        {
                            if (entry.o()) error = 7;

                            // read the entry into memory
                            else entry.a(stream = new System.IO.MemoryStream());
                        }
                    }
                    catch (Exception ex)
                    {
                        fenbeTix.fenbeTix.LogMessage(0, true, Resources.StringTable.xL() + ex.Message); fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace); error = 6;
                    }

                    // Any error recorded so far clears the picture instead of loading it.
                    if (error == 0)
                    {
                        // lock both image caches
                        lock (global::Explorer.BrowserForm.PageIndex)
                        {
                            // Both load sites here take BrowserForm.PageIndex before
                            // thumbnailCache; keeping that order wherever both locks are held
                            // prevents two threads from each waiting on the lock the other holds.
                            lock (fenbeTix.fenbeTix.thumbnailCache)
                            {
                                // load the image
                                linkPictureBox.Image = fenbeTix.fenbeTix.LoadImage(handler, linkTarget, 2000, false, false, false, out error, stream);
                            }
                        }
                    }
                    else linkPictureBox.Image = null;
                }
                else linkPictureBox.Visible = false;
            }

            // resolve a shortcut
            if (System.IO.Path.GetExtension(target).Equals(Resources.StringTable.FO(), StringComparison.OrdinalIgnoreCase))
            {
                // Same shortcut resolution as for the link, applied to the main target.
                if ((resolved = global::App.Dialogs.ShellUtils.ResolveShortcutPath(target, 1000)) != Resources.StringTable.GetString0()) target = resolved;
                else error = 8;
            }

            // get the handler for the file type
            if ((handler = fenbeTix.fenbeTix.ExtensionRegistry.GetFileItem(System.IO.Path.GetExtension(target).ToLower())) != null)
            {
                // get the archive entry
                entry = fenbeTix.fenbeTix.ItemCatalog.GetDirectoryEntry(path, false, true);
                try
                {
                    if (entry != null)
                    {
                        if (entry.o()) error = 7;

                        // read the entry into memory
                        else entry.a(stream = new System.IO.MemoryStream());
                    }
                }
                catch (Exception ex) { fenbeTix.fenbeTix.LogMessage(0, true, Resources.StringTable.xL() + ex.Message); fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace); error = 6; }

                if (error == 0)
                {
                    // lock both image caches
                    lock (global::Explorer.BrowserForm.PageIndex)
                    {
                        lock (fenbeTix.fenbeTix.thumbnailCache)
                        {
                            // load the image
                            previewPictureBox.Image = fenbeTix.fenbeTix.LoadImage(handler, target, 2000, false, false, false, out error, stream);
                        }
                    }
                }
                else previewPictureBox.Image = null;
            }
            else previewPictureBox.Image = null;

            // hide or display the error text
            previewErrorLabel.Text = Resources.StringTable.GetString0();
            // The label text is cleared here and refilled only on the path-returning branch below.
            previewErrorLabel.Visible = error != 0;

            // enable the navigation buttons
            previousButton.Enabled = CurrentIndex != 0 && NodeList.Count > 1;
            // With three entries and CurrentIndex 0 only Next is enabled; at index 2 only
            // Previous; with a single entry neither.
            nextButton.Enabled = CurrentIndex != NodeList.Count - 1 && NodeList.Count > 1;

            // return the path and display the error text
            if (path != Resources.StringTable.GetString0() && (!requireImage || previewPictureBox.Image != null))
            {
                // LoadErrorMessages is indexed by the error code, so every code set in this method (0, 6, 7, 8)
                // and every code returned by LoadImage must be a valid index into it.
                previewErrorLabel.Text = fenbeTix.fenbeTix.LoadErrorMessages[error];
                return path;
            }
            // Returned when path equals GetString0(), or when an image was required but none
            // loaded; every caller here passes false for requireImage and puts the result into
            // commentTextBox.
            return Resources.StringTable.GetString0();
        }

        /// <summary>
        /// Chooses what the preview shows from the entry's NodeState. When its A list is non-empty
        /// and the first node there has a FullPath other than GetString0(), previewPath is that
        /// node's path and linkPath is the entry's own FullPath, with the CE icon. Otherwise
        /// previewPath is the entry's own FullPath, linkPath stays GetString0(), and the CN icon is
        /// used. It also marks the entry at OriginalIndex and sets the monitor overlay from the gag
        /// bits; callers pass both paths on to LoadPreview.
        /// </summary>
        public void ShowNodePreview(TreeNode node, out string previewPath, out string linkPath)
        {
            // initial variables
            linkPath = Resources.StringTable.GetString0();
			
			// show the link icon when there are entries
			linkIconLabel.Visible = NodeList.Count != 0;
			
			// check if there is at least one linked entry
			if (((NodeState)((TreeItem)node.Tag).Cookie).A.Count != 0)
            {
                // check if the linked entry has a path
                if ((previewPath = ((TreeItem)((NodeState)((TreeItem)node.Tag).Cookie).A[0].Tag).FullPath) != Resources.StringTable.GetString0()) { linkIconLabel.Image = IconResources.CE(); linkPath = ((TreeItem)node.Tag).FullPath; }

                // no linked path
                else { linkIconLabel.Image = IconResources.CN(); previewPath = ((TreeItem)node.Tag).FullPath; }
            }
            else
            {
                // the entry has no link
                linkIconLabel.Image = IconResources.CN(); previewPath = ((TreeItem)node.Tag).FullPath;
            }
			
			// mark the current entry
			if (OriginalIndex == CurrentIndex) using (Graphics graphics = Graphics.FromImage(linkIconLabel.Image))
				{
					// The mark is drawn straight into the image object now held by linkIconLabel;
					// the mark image is disposed after drawing and the Graphics by the enclosing
					// using.
					using (Image mark = IconResources.cp()) graphics.DrawImage(mark, 0, 0, mark.Width, mark.Height);
				}

            // check if the entry is monitored
            monitorIconLabel.Visible = (((NodeState)((TreeItem)node.Tag).Cookie).gag & 0x0400000000L) == 0;
        }

        /// <summary>
        /// Maps each given node to a new list holding its Context.Nodes; Dictionary.Add throws
        /// ArgumentException when the same node is passed twice.
        /// </summary>
        public Dictionary<TreeNode, List<TreeNode>> SnapshotChildren(List<TreeNode> nodes)
        {
            // initial variables
            Dictionary<TreeNode, List<TreeNode>> snapshot = new Dictionary<TreeNode, List<TreeNode>>();

            // save the entries of all nodes
            foreach (TreeNode node in nodes) snapshot.Add(node, new List<TreeNode>(((TreeItem)node.Tag).Context.Nodes));
            return snapshot;
        }

        /// <summary>
        /// Writes the dialog state into root and, while ignoreDuplicatesCheckBox is checked, into
        /// each further node returned by FindAdjacentNode. Per node it sets Offset bit 131072 and
        /// then applies, each only when its group is active, the contents option bits, the result
        /// entries, the lock and pack bits with the history stamps, and the link removal. It saves
        /// the node through ApplyNodeColor, and saves again after setting bit 0x4000000000000000
        /// when RefreshNodeState reports a change. If root's lock bit 0x2000000 differs from its
        /// value on entry, the sub nodes are rewritten afterwards. Each step is bracketed by
        /// ActiveEntry.AddNode start and end calls carrying ChangeCount.
        /// </summary>
        public void ApplyNodeChanges(TreeNode root)
        {
            // save the lock bit flag
            long lockFlag = ((TreeItem)root.Tag).Created & 0x2000000;

            // initial variables
            TreeNode node = root, next;

            // notify the start of the changes
            fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.CachedString930(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, root);
            // The body runs once for root. It repeats for the next node from FindAdjacentNode only
            // while ignoreDuplicatesCheckBox is checked, and stops when that call returns null.
            do
            {
                // notify the start of the node change
                fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.aKM(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, node);

                ((TreeItem)node.Tag).Context.Offset |= 131072;

                // Skipped for nodes with Created bit 0x4. Example: ignore compare and monitor are
                // checked, execute is unchecked, and the node has bit 0x200000. The three option
                // bits are cleared and only 0x08000000 is set back, and the Context is then
                // rebuilt from the new Created value.
                if (contentsGroupBox.Enabled && (((TreeItem)node.Tag).Created & 4) == 0)
                {
                    // clear the option bit flags
                    ((TreeItem)node.Tag).Created &= ~(0x08000000 | 0x04000000 | 0x01000000);

                    // set the compare, monitor and execute bit flags
                    ((TreeItem)node.Tag).Created |= ignoreCompareCheckBox.Checked ? 0x08000000 : 0;
                    ((TreeItem)node.Tag).Created |= (monitorCheckBox.Checked && (((TreeItem)node.Tag).Created & 0x200000) == 0) ? 0x04000000 : 0;
                    ((TreeItem)node.Tag).Created |= executeCheckBox.Checked ? 0x01000000 : 0;

                    // rebuild the context with the new bit flags
                    ((TreeItem)node.Tag).Context = fenbeTix.fenbeTix.ItemCatalog.InternNode(((TreeItem)node.Tag).Order, ((TreeItem)node.Tag).Created, ((TreeItem)node.Tag).FullPath, ((TreeItem)node.Tag).Context);

                    // mark the node as changed
                    ((TreeItem)node.Tag).Created |= 0x4000000000000000;
                }

                // check if the results may be replaced
                if (resultsGroupBox.Visible && resultsCheckBox.Checked)
                {
                    // clear all existing results
                    ((TreeItem)node.Tag).Context.Nodes.Clear();
                    // A single node gets NodeList itself plus OriginalIndex as its index. Each
                    // entry's Created and Context.Nodes are then reset from its NodeState
                    // snapshot, so monitor toggles and link edits made in the dialog land on the
                    // entries here. For a multiple selection, each selected node gets its own
                    // copies instead.
                    if (CurrentNode != null)
                    {
                        // save the new results
                        ((TreeItem)node.Tag).Context.Nodes.AddRange(NodeList);

                        // also save the new index
                        ((TreeItem)node.Tag).Context.CurrentIndex = OriginalIndex;

                        // restore the saved state of every entry
                        foreach (TreeNode entry in ((TreeItem)node.Tag).Context.Nodes)
                        {
                            ((TreeItem)entry.Tag).Context.Nodes.Clear();
                            ((TreeItem)entry.Tag).Context.CurrentIndex = 0;
                            ((TreeItem)entry.Tag).Created = ((NodeState)((TreeItem)entry.Tag).Cookie).gag;
                            ((TreeItem)entry.Tag).Context.Nodes.AddRange(((NodeState)((TreeItem)entry.Tag).Cookie).A);
                        }
                    }
                    else
                    {
                        // add a copy of every entry
                        foreach (TreeNode entry in NodeList)
                        {
                            // Each selected node receives a clone of every TreeNode, tagged with a
                            // new TreeItem built from the entry's TreeItem, so no two selected
                            // nodes share an entry object.
                            TreeNode copy = (TreeNode)entry.Clone();
                            copy.Tag = new TreeItem((TreeItem)entry.Tag);
                            ((TreeItem)node.Tag).Context.Nodes.Add(copy);
                        }
                    }

                    // update the result bit flags
                    ((TreeItem)node.Tag).Context.Offset &= ~0x20000000000L; ((TreeItem)node.Tag).Context.Offset |= 0x1000000;

		            // mark the node as changed
                    ((TreeItem)node.Tag).Created |= 0x4000000000000000;
                }
				
			    // check if the file options apply to a normal file
			    if (fileGroupBox.Visible && (((TreeItem)node.Tag).Created & 0x1) != 0 && (((TreeItem)node.Tag).Kind & 0x1) != 0)
                {
				    // clear and set the lock and packaging bit flags
				    ((TreeItem)node.Tag).Created &= ~((lockCheckBox.Enabled ? 0x2000000 : 0) | 0x10000000);
				    ((TreeItem)node.Tag).Created |= (lockCheckBox.Checked && lockCheckBox.Enabled ? 0x2000000 : 0) | (packCheckBox.Checked && packCheckBox.Enabled ? 0x10000000 : 0);

				    // save the history stamps
				    if (historyButton.Enabled) ((TreeItem)node.Tag).Hashes = new List<ulong>(HistoryStamps);
				    // The lock bit is cleared only while lockCheckBox is enabled. With packing
				    // checked, which disables the lock box, the stored lock bit therefore stays as
				    // it was while the pack bit is rewritten. Hashes are replaced by a copy of
				    // HistoryStamps only while historyButton is enabled.
				    fenbeTix.fenbeTix.ItemCatalog.RefreshNodeFlags(node, true, true);
                }
				
				// Control.Visible reads false while any parent is hidden, and linkGroupBox sits
				// inside contentsGroupBox, so this runs only when both are shown. Sub nodes are
				// rebuilt only with the keep duplicates choice and at least one ItemId, looking
				// the first id up in PrimaryEntries before SecondaryItems. The link path is
				// cleared either way.
				if (linkGroupBox.Visible)
                {
                    // remove all sub nodes
                    node.Nodes.Clear();

                    // clear the link bit flag
                    ((TreeItem)node.Tag).Created &= ~0x2;
					
					// check if duplicates are kept and there are stamps
					if (keepDuplicatesRadioButton.Checked && ((TreeItem)node.Tag).Context.ItemIds.Count != 0)
                    {
                        // initial variables
                        ulong id = ((TreeItem)node.Tag).Context.ItemIds[0]; NodeEntry found;

                        // look the entry up in both lists
                        if ((found = global::App.FileTree.ClassDataControl.FindEntryById(id, fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries)) != null || (found = global::App.FileTree.ClassDataControl.FindEntryById(id, fenbeTix.fenbeTix.ItemCatalog.SecondaryItems)) != null)
                        {
                            // build the sub nodes
                            fenbeTix.fenbeTix.ItemCatalog.AddEntries(node, found.Path, false);
                        }
                    }

                    // clear the link path
                    ((TreeItem)node.Tag).FullPath = Resources.StringTable.GetString0();
                }

                // save the node
                fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(node, false, false);

                // check if at least one change was made
                if (fenbeTix.fenbeTix.ItemCatalog.RefreshNodeState(node, true, false, true, 0))
                {
                    // mark the node as changed
                    ((TreeItem)node.Tag).Created |= 0x4000000000000000;

                    // save the node
                    fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(node, false, false);
                }

                // notify the end of the node change
                fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.aKM(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, node);

                // check if duplicates are ignored
                if (!ignoreDuplicatesCheckBox.Checked) break;

                // get the next node
                next = global::Explorer.NodeHelper.FindAdjacentNode(root, true, true, true, false, true, node);
            }
            while ((node = next) != null);

            // check if the lock bit flag has changed
            if (lockFlag != (((TreeItem)root.Tag).Created & 0x2000000))
            {
                // update all sub nodes
                bool visitChildren = false, changed = false; node = root;
                // The first call passes visitChildren false and every later call true. When root
                // ended up unlocked, each visited node gets Created bit 0x00040000 and loses Total
                // bit 0x400; when locked, the reverse, and changed becomes true.
                while ((node = global::Explorer.NodeHelper.FindAdjacentNode(root, true, true, visitChildren, false, true, node)) != null)
                {
                    // notify the start of the node change
                    fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.aKm(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, node);
						
				    // update the lock bit flags
				    ((TreeItem)node.Tag).Created &= ~0x4000000000000000;
				    if ((((TreeItem)root.Tag).Created & 0x2000000) == 0x0) { ((TreeItem)node.Tag).Created |= 0x00040000; ((TreeItem)node.Tag).Total &= ~0x00000400; }
                    else { ((TreeItem)node.Tag).Created &= ~0x00040000; ((TreeItem)node.Tag).Total |= 0x00000400; changed = true; }

                    // save the node
                    fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(node, false, false);

				    // mark the node as changed and save it again
				    if (changed = changed | fenbeTix.fenbeTix.ItemCatalog.RefreshNodeState(node, true, false, true, 0))
                    {
                        ((TreeItem)node.Tag).Created |= 0x4000000000000000;
                        // changed is never reset inside the loop. After the first node that is
                        // locked or reports a change, every later node is therefore marked with
                        // bit 0x4000000000000000 and saved a second time.
                        fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(node, false, false);
                    }

                    // visit the sub nodes from now on
                    visitChildren = true;

                    // notify the end of the node change
                    fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.aKm(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, node);
                }
            }
			
			// mark the root as changed
			((TreeItem)root.Tag).Created |= 0x4000000000000000;

            // notify the end of the changes
            fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.CachedString930(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, root);
        }

        //
        // event handlers
        //

        void OnOkClick(object sender, EventArgs e)
		{
            // stop monitoring while saving
            fenbeTix.fenbeTix.HandlersEnabled = false;

            // check if only one item was selected
            if (CurrentNode != null)
            {
                // check if a collection
                if (IsGlobalMode)
                {
				    // notify the start of the flags change
				    fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddObject(Resources.StringTable.CachedString787(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, fenbeTix.fenbeTix.ItemCatalog.SavedFlags);

				    // set the multiple assignments flag
				    fenbeTix.fenbeTix.ItemCatalog.SavedFlags &= ~global::Explorer.NodeHelper.ExtendedScanMask; fenbeTix.fenbeTix.ItemCatalog.SavedFlags |= multipleAssignCheckBox.Checked ? global::Explorer.NodeHelper.ExtendedScanMask : 0;

                    // check if the destination only option is requested
                    if (destinationOnlyCheckBox.Enabled & destinationOnlyCheckBox.Checked)
                    {
					    // notify the start of the list change
					    fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddValue(Resources.StringTable.CachedString782(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, true, fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries);

					    // set the destination only flag
					    fenbeTix.fenbeTix.ItemCatalog.SavedFlags |= destinationOnlyCheckBox.Checked ? global::Explorer.NodeHelper.ArchiveScanMask : 0;

                        // clear the entries
					    fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries = new List<NodeEntry>();

                        // copy the registered entries
                        foreach (NodeEntry entry in fenbeTix.fenbeTix.ExtensionRegistry.SelectedItems)
                        {
                            // skip the dividers
                            if (entry.Path != Resources.StringTable.GetString0()) fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries.Add(new NodeEntry(2, Resources.StringTable.aKN() + entry.Path.Substring(Resources.StringTable.aKn().Length), entry.IsExpanded, entry.Stamp, entry.Tag.Id, entry.Tag.IsChecked, entry.Tag.Path));
                        }

                        // add the separator to the list
                        fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries.Add(new NodeEntry(0, Resources.StringTable.GetString0(), false, 0, 0, false, Resources.StringTable.GetString0()));
					
					    // notify the end of the list change
					    fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddValue(Resources.StringTable.CachedString782(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, true, fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries);
                    }
				
				    // notify the end of the flags change
				    fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddObject(Resources.StringTable.CachedString787(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, fenbeTix.fenbeTix.ItemCatalog.SavedFlags);
                }
			    else
                {
                    // check if the title was changed
                    if (titleTextBox.Text != CurrentNode.Text)
                    {
                        // check if the title does not contain a directory separator
                        if (titleTextBox.Text.IndexOf(Resources.StringTable.GetString20()) == -1)
                        {
				            // set the new title
				            CurrentNode.Text = titleTextBox.Text;

				            // mark the title as user defined
				            ((TreeItem)CurrentNode.Tag).Total |= 0x00001000;
                        }
                        else
                        {
				            // show the invalid title error
				            global::App.Dialogs.MessageDialog dialog = new global::App.Dialogs.MessageDialog(Resources.StringTable.aKO(), Resources.StringTable.GetString0(), Resources.StringTable.aKo(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
				            // The error dialog is modal and disposed right after it closes; the
				            // rejected title is then put back into titleTextBox.
				            dialog.ShowDialog(); dialog.Dispose();

				            // restore the previous title
				            titleTextBox.Text = CurrentNode.Text;

                            // allow monitoring again
                            fenbeTix.fenbeTix.HandlersEnabled = true;

                            // DialogResult is left unset, so the form stays open and nothing has
                            // been written to the node yet.
                            return;
                        }
                    }
                }

                // show the hour glass cursor
                Cursor previousCursor = Cursor.Current;
                // Reached in global mode after SavedFlags is updated, and in node mode once the
                // title is unchanged or accepted; both then apply the changes to CurrentNode.
                Cursor.Current = Cursors.WaitCursor;
                // BeginTreeUpdate and EndTreeUpdate bracket the ApplyNodeChanges calls in both
                // branches.
                fenbeTix.fenbeTix.ItemCatalog.BeginTreeUpdate();

                // save the node
                ApplyNodeChanges(CurrentNode);

                fenbeTix.fenbeTix.ItemCatalog.EndTreeUpdate();

                // restore the previous cursor
                Cursor.Current = previousCursor;
            }
            else
            {
                // show the hour glass cursor
                Cursor previousCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                fenbeTix.fenbeTix.ItemCatalog.BeginTreeUpdate();

                // save all selected nodes
                foreach (object listItem in SelectedItems) ApplyNodeChanges((TreeNode)((ListViewItem)listItem).Tag);

                fenbeTix.fenbeTix.ItemCatalog.EndTreeUpdate();

                // restore the previous cursor
                Cursor.Current = previousCursor;
            }

            // set the update flag
            fenbeTix.fenbeTix.ItemCatalog.ChangeCount |= 1;
 
            // save the chosen options
            ChangesApplied = true; ApplyOptionOne = ignoreCompareCheckBox.Checked; ApplyOptionTwo = monitorCheckBox.Checked;

            // close the dialog
            DialogResult = DialogResult.OK;

            // allow monitoring again
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Only sets DialogResult, which closes the modal form. The node fields that
        /// ApplyNodeChanges writes stay as they were, while NodeList, HistoryStamps and the
        /// NodeState objects stored in entry Cookies keep any edits made in the dialog.
        /// </summary>
        void OnCancelClick(object sender, EventArgs e)
		{
            // close the dialog
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// multipleAssignCheckBox is made visible only by the collection branch of HandleLoad, so
        /// its visibility selects the collection help topic over the node topic.
        /// </summary>
        void OnHelpClick(object sender, EventArgs e) { fenbeTix.fenbeTix.ShowHelpTopic(multipleAssignCheckBox.Visible ? fenbeTix.fenbeTix.CollectionPropertiesHelpTopic : fenbeTix.fenbeTix.NodePropertiesHelpTopic); }

        /// <summary>
        /// menuToggleButton.Tag decides the action: true opens the menu and stores false, and
        /// anything else closes it and stores true. OnMenuClosed rewrites the Tag whenever the menu
        /// closes, so a click on the button that dismisses the open menu leaves the menu closed.
        /// </summary>
        void OnMenuToggleClick(object sender, EventArgs e)
		{
            // get the toggle state
            object state = menuToggleButton.Tag;
            if (state is bool && (bool)state)
            {
                menuToggleButton.Tag = false;

                // display the menu
                previewMenu.Show(menuToggleButton, new Point(0, menuToggleButton.Height));
            }
            else
            {
                menuToggleButton.Tag = true;

                // hide the menu
                previewMenu.Close();
            }
		}

        /// <summary>
        /// Rebuilds ItemCatalog.NodesByKey from the first root node of the catalog's TreeView, so
        /// that tree must hold at least one node. It then shows the history dialog for CurrentNode
        /// with HistoryStamps and the catalog lists, and afterwards refreshes the button caption
        /// from the possibly changed stamp list.
        /// </summary>
        void OnHistoryClick(object sender, EventArgs e)
		{
            // initial variables
            int folderCount, fileCount;

            // count the sub folders and files of the root
            fenbeTix.fenbeTix.ItemCatalog.NodesByKey = fenbeTix.fenbeTix.ItemCatalog.IndexNodesById(fenbeTix.fenbeTix.ItemCatalog.TreeView.Nodes[0], false, true, -1, out folderCount, out fileCount);
            // NodeCounter takes the folder and file totals from the same walk; 4 folders and 10
            // files give 14.
            fenbeTix.fenbeTix.ItemCatalog.NodeCounter = folderCount + fileCount;

            // display the history dialog
            fenbeTix.fenbeTix.NodeOptionsWindow.ShowNodeDetails(Resources.StringTable.GetString48() + CurrentNode.Text + Resources.StringTable.aKP(), null, true, false, false, false, false, false, true, true, false, false, fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries, fenbeTix.fenbeTix.ItemCatalog.SecondaryItems, fenbeTix.fenbeTix.ItemCatalog.Entries, HistoryStamps, fenbeTix.fenbeTix.ItemCatalog.NodesByKey);
            // Only an OK result from the history dialog enables okButton.
            if (fenbeTix.fenbeTix.NodeOptionsWindow.ShowDialog() == DialogResult.OK) okButton.Enabled = CanConfirm;

            // update the button text
            UpdateHistoryButton();
        }

        /// <summary>
        /// This also fires when HandleLoad sets Checked from the node's pack bit; the new state
        /// then equals that bit and no tip appears. The non-short-circuit &amp; reads
        /// CurrentNode.Tag even when the tip is off, so CurrentNode must be set whenever this
        /// fires. Checking the dialog's third option turns eou off, and checking pack disables
        /// lockCheckBox.
        /// </summary>
        void OnPackCheckedChanged(object sender, EventArgs e)
		{
            // check if the tip is enabled and the option has changed
            if (fenbeTix.fenbeTix.ExtensionRegistry.eou & !(packCheckBox.Checked == ((((TreeItem)CurrentNode.Tag).Created & 0x10000000) != 0)))
            {
                // display the tip
                global::App.Dialogs.MessageDialog dialog = new global::App.Dialogs.MessageDialog(Resources.StringTable.aKp(), Resources.StringTable.GetString0(), Resources.StringTable.aKQ(), Font, SystemIcons.Warning, 3, DialogResult.None, DialogResult.None, DialogResult.OK, Resources.StringTable.GetString0(), Resources.StringTable.GetString0(), false, Resources.StringTable.gj(), Resources.StringTable.gK(), false); dialog.ShowDialog();
                
                // keep showing the tip depending on the user's choice
                fenbeTix.fenbeTix.ExtensionRegistry.eou = !dialog.ThirdOptionChecked; dialog.Dispose();
            }

            // enable or disable the lock option
            lockCheckBox.Enabled = !packCheckBox.Checked;
        }

        /// <summary>
        /// Mirrors OnPackCheckedChanged for lock bit 0x2000000 and the eot setting; packCheckBox is
        /// usable only while the lock is checked.
        /// </summary>
        void OnLockCheckedChanged(object sender, EventArgs e)
		{
            // check if the tip is enabled and the option has changed
            if (fenbeTix.fenbeTix.ExtensionRegistry.eot & !(lockCheckBox.Checked == ((((TreeItem)CurrentNode.Tag).Created & 0x2000000) != 0)))
            {
                // display the tip
                global::App.Dialogs.MessageDialog dialog = new global::App.Dialogs.MessageDialog(Resources.StringTable.aKq(), Resources.StringTable.GetString0(), Resources.StringTable.aKR(), Font, SystemIcons.Warning, 3, DialogResult.None, DialogResult.None, DialogResult.OK, Resources.StringTable.GetString0(), Resources.StringTable.GetString0(), false, Resources.StringTable.gj(), Resources.StringTable.gK(), false); dialog.ShowDialog();
                
                // keep showing the tip depending on the user's choice
                fenbeTix.fenbeTix.ExtensionRegistry.eot = !dialog.ThirdOptionChecked; dialog.Dispose();
            }
			
			// enable or disable the pack option
			packCheckBox.Enabled = lockCheckBox.Checked;
        }

        /// <summary>
        /// Shared Click handler of the option boxes and TextChanged handler of the title; assigning
        /// CanConfirm keeps it from enabling okButton until HandleLoad has finished.
        /// </summary>
        void OnSettingChanged(object sender, EventArgs e)
		{
			// enable the confirm button
			okButton.Enabled = CanConfirm;
		}

        /// <summary>
        /// Shared by removeMenuItem and cutLinkMenuItem: both clear the A list of the shown entry's
        /// NodeState, and only the remove item also deletes the entry from NodeList. OnMenuOpening
        /// disables both items when no entry is shown, since this handler indexes NodeList without
        /// a check. Afterwards the preview shows the entry now at CurrentIndex and resultsCheckBox
        /// is checked.
        /// </summary>
        public void OnRemoveItem(object sender, EventArgs e)
		{
			// get the current entry
			TreeNode current = NodeList[CurrentIndex];
			if (current != null)
            {
			    // clear the link of the entry
			    ((NodeState)((TreeItem)current.Tag).Cookie).A.Clear();
				
				// remove the entry itself from the list
				if (sender == removeMenuItem)
				{
					// Removing at index 2 of 3 leaves 2 entries and steps back to index 1;
					// removing at index 0 keeps index 0, which now shows the former second entry.
					NodeList.RemoveAt(CurrentIndex);
					if (CurrentIndex != 0) CurrentIndex--;
				}
            }

            // initial variables
            string previewPath = Resources.StringTable.GetString0(), linkPath = Resources.StringTable.GetString0();

            // display the current entry or hide the icons
            TreeNode shown = NodeList.Count != 0 ? NodeList[CurrentIndex] : null;
			// When the list is now empty, both overlay icons are hidden and LoadPreview receives
			// GetString0() paths, so it returns GetString0().
			if (shown != null) { ShowNodePreview(shown, out previewPath, out linkPath); }
            else linkIconLabel.Visible = monitorIconLabel.Visible = false;

            // enable the confirm button
            okButton.Enabled = CanConfirm;

            // display the preview
            commentTextBox.ForeColor = DefaultForeColor; commentTextBox.Text = LoadPreview(previewPath, linkPath, false);

            // the results were changed
            resultsCheckBox.Checked = true;
		}

        /// <summary>
        /// copyPathMenuItem copies the shown entry's own FullPath, and copyLinkPathMenuItem copies
        /// the FullPath of the first node in its NodeState's A list. The path goes to the clipboard
        /// as a one-item file drop list.
        /// </summary>
        void OnCopyPathClick(object sender, EventArgs e)
		{
            // the entry whose path is copied
            TreeNode target = null;

            // get the current entry
            TreeNode current = NodeList[CurrentIndex];
            if (current != null)
            {
                if (sender == copyPathMenuItem) { target = NodeList[CurrentIndex]; }
                else
                {
                    // get the linked entry
                    List<TreeNode> links = ((NodeState)((TreeItem)current.Tag).Cookie).A;
                    if (links != null && links.Count != 0) target = links[0];
                }
            }

            // Any exception thrown in this block is logged with message and stack trace instead of
            // propagating.
            try
            {
                // put the file on the clipboard
                Clipboard.Clear(); Clipboard.SetFileDropList(new StringCollection { ((TreeItem)target.Tag).FullPath });
            }
            catch (Exception ex) { fenbeTix.fenbeTix.LogMessage(0, true, Resources.StringTable.aKr() + ex.Message); fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace); }
        }

		/// <summary>
		/// Shared by assignLocationMenuItem, which adds chosen files to NodeList for the node, and
		/// assignLinkMenuItem, which adds one chosen file to the shown entry's A list. It seeds and
		/// shows openFileDialog, processes each chosen file, and then refreshes the preview from
		/// CurrentIndex.
		/// </summary>
		void OnAssignLocationClick(object sender, EventArgs e)
        {
			if (CurrentNode != null)
			{
				// FileName is preset to the node's Context.CurrentName. Only when that equals
				// GetString0() and Created has bit 0x1 or 0x2 does the dialog open in the node's
				// FullPath.
				if ((openFileDialog.FileName = ((TreeItem)CurrentNode.Tag).Context.CurrentName) == Resources.StringTable.GetString0() && (((TreeItem)CurrentNode.Tag).Created & 0x00000003) != 0) openFileDialog.InitialDirectory = ((TreeItem)CurrentNode.Tag).FullPath;
			}
			else openFileDialog.FileName = Resources.StringTable.GetString0();

			// add the supported file types
			string filter = fenbeTix.fenbeTix.ExtensionRegistry.A(true);
			if (filter != Resources.StringTable.GetString0()) filter = Resources.StringTable.aKS() + filter;
			
			// set up the file dialog
			openFileDialog.Title = sender == assignLinkMenuItem ? Resources.StringTable.CachedString827() : Resources.StringTable.aKs();
			// OpenFileDialog filter indices start at 1, so the first filter pair is preselected.
			openFileDialog.FilterIndex = 1; openFileDialog.Filter = (filter + Resources.StringTable.gH());
            // Only the location item allows several files; the link item picks one.
            openFileDialog.Multiselect = sender == assignLocationMenuItem;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				// initial variables
				bool askAgain = true, proceed = true;

				// show the hour glass cursor
                Cursor previousCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

				// check if a link is being assigned
				bool assignLink = sender == assignLinkMenuItem;

				// proceed and askAgain are declared outside the loop and passed by reference, so
				// answers given for one file carry over to the next; a No result from AddFileNode
				// stops the loop.
				foreach (string fileName in openFileDialog.FileNames)
                {
					// Link mode changes the shown entry's NodeState; location mode adds entries to
					// NodeList.
					if (assignLink)
					{
						// get the current entry
						TreeNode current = NodeList[CurrentIndex];
						if (current != null)
						{
							// do not assign the current location again
							if (fileName.Equals(((TreeItem)current.Tag).FullPath, StringComparison.OrdinalIgnoreCase)) break;
							
							// get the node of the linked file
							TreeNode linked = fenbeTix.fenbeTix.ItemCatalog.CreateNodeForPath(fileName, 0x200000000);
							if (linked != null)
							{
								// initial variables
								fenbeTix.fenbeTix.NodeDragDrop dragDrop = new fenbeTix.fenbeTix.NodeDragDrop();

								dragDrop.A(null, linked);

								// check if the node may be pasted
								if (dragDrop.CanPasteNodes(null, null, true, false, false, true))
								{
									// check if the same file is already linked
									List<TreeNode> links = ((NodeState)((TreeItem)current.Tag).Cookie).A;
									// A file equal to the first linked node's Context.CurrentName
									// is rejected with an error dialog and ends the loop; choosing
									// the entry's own FullPath already ended it silently above.
									if (links.Count != 0 && fileName.Equals(((TreeItem)links[0].Tag).Context.CurrentName, StringComparison.OrdinalIgnoreCase))
									{
										// show the error
										global::App.Dialogs.MessageDialog dialog = new global::App.Dialogs.MessageDialog(Resources.StringTable.aKT(), Resources.StringTable.GetString0(), Resources.StringTable.aKt(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
										dialog.ShowDialog(); dialog.Dispose();

										break;
									}

									// add the linked file
									if (dragDrop.AddFileNode(fenbeTix.fenbeTix.ItemCatalog, current, Resources.StringTable.uX(), fileName, links, -1, true, true, true, !(openFileDialog.FileNames.Length == 1), false, ref proceed, ref askAgain, new List<object>()) == DialogResult.No) break;

									// save the new link state
									((TreeItem)current.Tag).Cookie = new NodeState(new List<TreeNode>(links), ((TreeItem)current.Tag).Created);
								}
							}
						}
					}
					else
					{
						// add the new files
						if (fenbeTix.fenbeTix.ClipboardSelection.AddFileNode(fenbeTix.fenbeTix.ItemCatalog, CurrentNode, Resources.StringTable.uX(), fileName, NodeList, -1, true, true, true, !(openFileDialog.FileNames.Length == 1), false, ref proceed, ref askAgain, new List<object>()) == DialogResult.No) break;

						// select the last entry and save its state
						if (NodeList.Count != 0)
						{
							// The last entry of NodeList becomes current and gets a new NodeState
							// from its Context.Nodes and Created, which ShowNodePreview and
							// ApplyNodeChanges read.
							CurrentIndex = NodeList.Count - 1; ((TreeItem)NodeList[CurrentIndex].Tag).Cookie = new NodeState(new List<TreeNode>(((TreeItem)NodeList[CurrentIndex].Tag).Context.Nodes), ((TreeItem)NodeList[CurrentIndex].Tag).Created);
						}
					}
                }

                // display the current entry
				commentTextBox.ForeColor = DefaultForeColor;
				string previewPath = Resources.StringTable.GetString0(), linkPath = Resources.StringTable.GetString0();
                // The preview is refreshed, OK enabled and resultsCheckBox checked only when a
                // current entry exists; checking resultsCheckBox is what makes ApplyNodeChanges
                // write NodeList back.
                if (NodeList.Count != 0) { TreeNode current; if ((current = NodeList[CurrentIndex]) != null) { ShowNodePreview(current, out previewPath, out linkPath); commentTextBox.Text = LoadPreview(previewPath, linkPath, false); okButton.Enabled = CanConfirm; resultsCheckBox.Checked = true; } }

                // restore the previous cursor
                Cursor.Current = previousCursor;
			}
		}

		/// <summary>
		/// Shared by pasteMenuItem and pasteLinkMenuItem. The link variant, taken only with a node,
		/// pastes clipboard files into a new list that becomes the shown entry's A list. Otherwise
		/// the files are pasted into NodeList and each new entry gets a NodeState. When something
		/// changed, the current entry is shown again and resultsCheckBox is checked.
		/// </summary>
		void OnPasteClick(object sender, EventArgs e)
        {
            // initial variables
            bool changed = false;
 
			// check if the paste goes to the link
			bool pasteLink = sender == pasteLinkMenuItem;

			bool askAgain = true;

            // get the current count
			int oldCount = NodeList.Count;
			if (pasteLink && CurrentNode != null)
			{
				// get the current entry
				TreeNode current = NodeList[CurrentIndex];
				// The new list replaces the entry's NodeState only when ConfirmPaste returns Yes,
				// and the new NodeState takes the entry's Created value.
				if (current != null && fenbeTix.fenbeTix.ClipboardSelection.CanPasteNodes(null, null, true, false, false, true))
                {
					// initial variables
					List<TreeNode> links = new List<TreeNode>();

                    // paste the files from the clipboard as link
                    if (changed = fenbeTix.fenbeTix.ClipboardSelection.ConfirmPaste(fenbeTix.fenbeTix.ItemCatalog, current, null, Resources.StringTable.uX(), links, -1, true, true, true, true, true, ref askAgain, true, true, false, new List<object>()) == DialogResult.Yes) ((TreeItem)current.Tag).Cookie = new NodeState(links, ((TreeItem)current.Tag).Created);
                }
			}
			else
			{
				// paste the files from the clipboard
				fenbeTix.fenbeTix.ClipboardSelection.ConfirmPaste(fenbeTix.fenbeTix.ItemCatalog, CurrentNode, null, Resources.StringTable.uX(), NodeList, -1, true, true, true, true, true, ref askAgain, true, true, false, new List<object>());
				// Success is judged by a change in NodeList.Count. Example: 2 entries before and 5
				// after gives NodeStates for indices 2, 3 and 4 and leaves CurrentIndex at 4.
				if (changed = !(oldCount == NodeList.Count))
				{
					// save the state of the new entries
					CurrentIndex = oldCount; while (CurrentIndex < NodeList.Count) { ((TreeItem)NodeList[CurrentIndex].Tag).Cookie = new NodeState(new List<TreeNode>(((TreeItem)NodeList[CurrentIndex].Tag).Context.Nodes), ((TreeItem)NodeList[CurrentIndex].Tag).Created); CurrentIndex++; }
					CurrentIndex = NodeList.Count - 1;
				}
			}

			// check if the entries changed
			if (changed)
            {
                // show the hour glass cursor
                Cursor previousCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

				commentTextBox.ForeColor = DefaultForeColor;

				// display the current entry
				string previewPath = Resources.StringTable.GetString0(), linkPath = Resources.StringTable.GetString0();
				if (NodeList.Count != 0) { TreeNode current; if ((current = NodeList[CurrentIndex]) != null) { ShowNodePreview(current, out previewPath, out linkPath); commentTextBox.Text = LoadPreview(previewPath, linkPath, false); okButton.Enabled = CanConfirm; resultsCheckBox.Checked = true; } }
				
                // restore the previous cursor
                Cursor.Current = previousCursor;
            }
		}

		/// <summary>
		/// Recomputes every item state from the clipboard, the shown entry and its NodeState each
		/// time previewMenu opens, including the hidden opening during HandleLoad.
		/// </summary>
		void OnMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
			// initial variables
			bool canPaste = false;
			bool hasLinks = false;
			
			if (CurrentNode != null)
			{
				// In single mode pasting is checked against NodeList. In multiple-selection mode
				// every selected node's Context.Nodes must pass, the loop stopping at the first
				// that fails; with no selected items canPaste stays false.
				canPaste = fenbeTix.fenbeTix.ClipboardSelection.CanPasteNodes(NodeList, null, false, false, true, false);
                hasLinks = global::Explorer.NodeHelper.IsVisibleRoot(CurrentNode);
			}
			else
			{
                // check all selected nodes
                foreach (object listItem in SelectedItems)
                {
					TreeNode node = (TreeNode)((ListViewItem)listItem).Tag;
					if (!(canPaste = fenbeTix.fenbeTix.ClipboardSelection.CanPasteNodes(((TreeItem)node.Tag).Context.Nodes, null, false, false, true, false))) break;
                }
			}
			
			// allow setting the current entry
			setCurrentMenuItem.Enabled = CurrentNode != null && NodeList.Count != 0 && !(OriginalIndex == CurrentIndex);
			
			// allow pasting from the clipboard
			pasteMenuItem.Enabled = canPaste && fenbeTix.fenbeTix.ClipboardSelection.CanPasteNodes(NodeList, null, false, true, false, false);

            // get the current entry
            TreeNode current = NodeList.Count != 0 ? NodeList[CurrentIndex] : null;

			// the monitor option
			monitorMenuItem.Enabled = current != null;
			// Checked when gag bit 0x0400000000 is clear, matching the monitor overlay that
			// ShowNodePreview shows in that case.
			monitorMenuItem.Checked = current != null && (((NodeState)((TreeItem)current.Tag).Cookie).gag & 0x0400000000L) == 0;

            // the entry options
            copyPathMenuItem.Enabled = current != null && System.IO.File.Exists(((TreeItem)current.Tag).FullPath);
            removeMenuItem.Enabled = current != null;

            // the link options
            linkSeparator.Visible = hasLinks;
            // The assignment to Visible sits on the left of &&, so it always runs. The item is
            // hidden whenever hasLinks is false, which includes every multiple selection.
            assignLinkMenuItem.Enabled = (assignLinkMenuItem.Visible = hasLinks) && current != null;

            TreeNode link = current != null && ((NodeState)((TreeItem)current.Tag).Cookie).A.Count != 0 ? ((NodeState)((TreeItem)current.Tag).Cookie).A[0] : null;
            copyLinkPathMenuItem.Enabled = (copyLinkPathMenuItem.Visible = hasLinks) && link != null && System.IO.File.Exists(((TreeItem)link.Tag).FullPath);
            // Pasting a link is tested against a list of the entry's A nodes with the entry itself
            // appended.
            pasteLinkMenuItem.Enabled = (pasteLinkMenuItem.Visible = hasLinks) && current != null && fenbeTix.fenbeTix.ClipboardSelection.CanPasteNodes(new List<TreeNode>(((NodeState)((TreeItem)current.Tag).Cookie).A) { current }, null, false, true, true, true);
            cutLinkMenuItem.Enabled = (cutLinkMenuItem.Visible = hasLinks) && link != null;
        }

        /// <summary>
        /// Tag becomes true unless the cursor is over menuToggleButton when the menu closes.
        /// </summary>
        void OnMenuClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // show the menu again unless the toggle was clicked
            menuToggleButton.Tag = !menuToggleButton.ClientRectangle.Contains(menuToggleButton.PointToClient(Cursor.Position));
        }

        /// <summary>
        /// Adds the dropped data to NodeList through ConfirmPaste. When the count changed, each
        /// entry from the old count onwards gets a NodeState, the last entry is shown, and
        /// resultsCheckBox is checked.
        /// </summary>
        void OnPreviewDragDrop(object sender, DragEventArgs e)
        {
			// get the count
			int oldCount = NodeList.Count;

			bool askAgain = true;

            // add the dropped files
            fenbeTix.fenbeTix.ClipboardSelection.ConfirmPaste(fenbeTix.fenbeTix.ItemCatalog, CurrentNode, e.Data, Resources.StringTable.uX(), NodeList, -1, true, true, true, true, true, ref askAgain, true, true, false, new List<object>());

            // check if something was added
            if (oldCount != NodeList.Count)
			{
				// save the state of the new entries
				CurrentIndex = oldCount; 
				while (CurrentIndex < NodeList.Count) 
				{ 
					((TreeItem)NodeList[CurrentIndex].Tag).Cookie = new NodeState(new List<TreeNode>(((TreeItem)NodeList[CurrentIndex].Tag).Context.Nodes), ((TreeItem)NodeList[CurrentIndex].Tag).Created); CurrentIndex++; 
				}
				CurrentIndex = NodeList.Count - 1;
				
				// show the hour glass cursor
				Cursor previousCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				
				commentTextBox.ForeColor = DefaultForeColor;
				
				// display the current entry
				string previewPath = Resources.StringTable.GetString0(), linkPath = Resources.StringTable.GetString0();
				if (NodeList.Count != 0) { TreeNode current; if ((current = NodeList[CurrentIndex]) != null) { ShowNodePreview(current, out previewPath, out linkPath); commentTextBox.Text = LoadPreview(previewPath, linkPath, false); okButton.Enabled = CanConfirm; resultsCheckBox.Checked = true; } }
				
				// restore the previous cursor
				Cursor.Current = previousCursor;
			}
		}

        /// <summary>
        /// In single mode the drop is tested against the node's Context.Nodes rather than NodeList;
        /// with no node null is passed. An effect of None refuses the drop.
        /// </summary>
        void OnPreviewDragEnter(object sender, DragEventArgs e)
		{
			// check the dragged data
			e.Effect = fenbeTix.fenbeTix.ClipboardSelection.CanPasteNodes(CurrentNode != null ? ((TreeItem)CurrentNode.Tag).Context.Nodes : null, e.Data, false, false, false, false) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		/// <summary>
		/// Checking contents enables the group whose Enabled state ApplyNodeChanges tests before
		/// writing the option bits.
		/// </summary>
		void OnContentsCheckedChanged(object sender, EventArgs e)
        {
            // enable or disable the contents options
			contentsGroupBox.Enabled = contentsCheckBox.Checked;
		}

        /// <summary>
        /// The keep duplicates and keep previous choices become usable only while keepLinkCheckBox
        /// is checked.
        /// </summary>
        void OnKeepLinkCheckedChanged(object sender, EventArgs e)
        {
            // enable or disable the link options
            linkGroupBox.Enabled = keepLinkCheckBox.Checked;
        }

        /// <summary>
        /// Enables the preview group; ApplyNodeChanges itself tests resultsCheckBox.Checked rather
        /// than this group's Enabled state.
        /// </summary>
        void OnResultsCheckedChanged(object sender, EventArgs e)
        {
            // enable or disable the results box
			resultsGroupBox.Enabled = resultsCheckBox.Checked;
		}
		
		/// <summary>
		/// Lock stays usable only while both ignore duplicates and packing are unchecked; checking
		/// packing alone already disables it.
		/// </summary>
		void OnIgnoreDuplicatesCheckedChanged(object sender, EventArgs e)
        {
			// enable or disable the lock option
			lockCheckBox.Enabled = !ignoreDuplicatesCheckBox.Checked & !packCheckBox.Checked;
		}
		
		/// <summary>
		/// Steps back one entry when not at the first, reloads the preview and checks
		/// resultsCheckBox.
		/// </summary>
		void OnPreviousClick(object sender, EventArgs e)
        {
            // only if this is not the first entry
            if (CurrentIndex != 0)
            {
                // initial variables
                commentTextBox.ForeColor = DefaultForeColor;
                string previewPath = Resources.StringTable.GetString0(), linkPath = Resources.StringTable.GetString0();
                // The prefix decrement moves CurrentIndex before the entry is read.
                if (NodeList.Count != 0) { TreeNode current; if ((current = NodeList[--CurrentIndex]) != null) { ShowNodePreview(current, out previewPath, out linkPath); } }
                
                // display the preview
                commentTextBox.Text = LoadPreview(previewPath, linkPath, false);

                // Browsing checks resultsCheckBox, so ApplyNodeChanges writes NodeList back even
                // if another entry was only looked at; the stored index still comes from
                // OriginalIndex, not CurrentIndex.
                resultsCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// With an empty NodeList, Count - 1 is -1, so the guard passes with CurrentIndex 0. The
        /// inner Count check then keeps the list from being indexed, and LoadPreview receives
        /// GetString0() paths.
        /// </summary>
        void OnNextClick(object sender, EventArgs e)
        {
            // only if this is not the last entry
            if (CurrentIndex != NodeList.Count - 1)
            {
                // initial variables
                commentTextBox.ForeColor = DefaultForeColor;
                string previewPath = Resources.StringTable.GetString0(), linkPath = Resources.StringTable.GetString0();
                if (NodeList.Count != 0) { TreeNode current; if ((current = NodeList[++CurrentIndex]) != null) { ShowNodePreview(current, out previewPath, out linkPath); } }

                // display the preview
                commentTextBox.Text = LoadPreview(previewPath, linkPath, false);

                resultsCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// Makes the shown entry the one ApplyNodeChanges stores as Context.CurrentIndex. Because
        /// CurrentIndex now equals OriginalIndex, ShowNodePreview draws the current-entry mark.
        /// </summary>
        void OnSetCurrentClick(object sender, EventArgs e)
        {
			// initial variables
			string previewPath = Resources.StringTable.GetString0(), linkPath = Resources.StringTable.GetString0();
			
			// make the shown entry the current one
			OriginalIndex = CurrentIndex;

			// get the entry
			TreeNode current = NodeList[CurrentIndex]; if (current != null)
            {
                // enable the confirm button
                okButton.Enabled = CanConfirm;

                // display the entry
                ShowNodePreview(current, out previewPath, out linkPath);
            }

            // display the preview
            commentTextBox.Text = LoadPreview(previewPath, linkPath, false);

            resultsCheckBox.Checked = true;
         }

        /// <summary>
        /// Flips gag bit 0x0400000000 in the shown entry's NodeState with XOR; ApplyNodeChanges
        /// copies gag into the entry's Created when the results are written. Example: with the bit
        /// clear the monitor overlay is visible, and after the toggle it is hidden.
        /// </summary>
        void OnToggleMonitorClick(object sender, EventArgs e)
        {
			// initial variables
			string previewPath = Resources.StringTable.GetString0(), linkPath = Resources.StringTable.GetString0();
			
			// get the entry
			TreeNode current = NodeList[CurrentIndex]; if (current != null)
			{
				// enable the confirm button
				okButton.Enabled = CanConfirm;
					
				// toggle the monitor flag
				((NodeState)((TreeItem)current.Tag).Cookie).gag ^= 0x0400000000L;
						
				// display the entry
				ShowNodePreview(current, out previewPath, out linkPath);
			}
				
			// Unlike the other entry handlers, this one does not reload the preview image; only
			// the overlay icons change.
			resultsCheckBox.Checked = true;
        }

		//! <summary>
		//! free resources that are being used
		//! </summary>
		protected override void Dispose(bool disposing)
		{
            // components is the container given to the tool tip and the preview menu when they
            // were created.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

		/// <summary>
		/// Builds the controls, places the lock, pack and history controls in fileGroupBox and the
		/// preview controls in resultsGroupBox, wires each handler and attaches HandleLoad to Load.
		/// The designer defaults matter: okButton and resultsGroupBox start disabled,
		/// keepPreviousRadioButton starts checked, and the contents, link and collection controls
		/// start hidden until HandleLoad shows them.
		/// </summary>
		void InitializeComponent()
		{
			// create the designer
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodePropertiesForm));

			// create the tooltips
			toolTip = new System.Windows.Forms.ToolTip(components);

			// create the buttons
			ignoreDuplicatesCheckBox = new CheckBox();
			contentsCheckBox = new System.Windows.Forms.CheckBox();
			ignoreCompareCheckBox = new System.Windows.Forms.CheckBox();
			monitorCheckBox = new System.Windows.Forms.CheckBox();
			executeCheckBox = new System.Windows.Forms.CheckBox();
			destinationOnlyCheckBox = new System.Windows.Forms.CheckBox();
			multipleAssignCheckBox = new System.Windows.Forms.CheckBox();
			resultsCheckBox = new System.Windows.Forms.CheckBox();
			menuToggleButton = new System.Windows.Forms.Button();
			previewPictureBox = new System.Windows.Forms.PictureBox();
			packCheckBox = new System.Windows.Forms.CheckBox();
			historyButton = new System.Windows.Forms.Button();
			lockCheckBox = new System.Windows.Forms.CheckBox();
			helpButton = new System.Windows.Forms.Button();
			okButton = new Button();
			cancelButton = new System.Windows.Forms.Button();
			titleTextBox = new System.Windows.Forms.TextBox();
            keepLinkCheckBox = new System.Windows.Forms.CheckBox();
            nextButton = new System.Windows.Forms.Button();
            previousButton = new System.Windows.Forms.Button();
            linkIconLabel = new System.Windows.Forms.Label();
            monitorIconLabel = new System.Windows.Forms.Label();

			// create the open file dialog
			openFileDialog = new OpenFileDialog();

			// create the labels
			authorTextBox = new System.Windows.Forms.TextBox();
			commentTextBox = new System.Windows.Forms.TextBox();
			commentLabel = new System.Windows.Forms.Label();
			contentsGroupBox = new System.Windows.Forms.GroupBox();
            linkGroupBox = new System.Windows.Forms.GroupBox();
            keepDuplicatesRadioButton = new System.Windows.Forms.RadioButton();
            keepPreviousRadioButton = new System.Windows.Forms.RadioButton();
			resultsGroupBox = new System.Windows.Forms.GroupBox();
			linkPictureBox = new System.Windows.Forms.PictureBox();
			previewErrorLabel = new System.Windows.Forms.Label();
			previewMenu = new System.Windows.Forms.ContextMenuStrip(components);
			setCurrentMenuItem = new global::App.FileTree.MenuItem();
			monitorMenuItem = new global::App.FileTree.MenuItem();
			menuSeparator = new System.Windows.Forms.ToolStripSeparator();
			copyPathMenuItem = new global::App.FileTree.MenuItem();
			pasteMenuItem = new global::App.FileTree.MenuItem();
			assignLocationMenuItem = new global::App.FileTree.MenuItem();
			removeMenuItem = new global::App.FileTree.MenuItem();
			linkSeparator = new System.Windows.Forms.ToolStripSeparator();
			copyLinkPathMenuItem = new global::App.FileTree.MenuItem();
			pasteLinkMenuItem = new global::App.FileTree.MenuItem();
			assignLinkMenuItem = new global::App.FileTree.MenuItem();
			cutLinkMenuItem = new global::App.FileTree.MenuItem();
			fileGroupBox = new System.Windows.Forms.GroupBox();
			linkedFileTextBox = new System.Windows.Forms.TextBox();
			linkedFileLabel = new System.Windows.Forms.Label();
			bannerLabel = new System.Windows.Forms.Label();
			directoryTextBox = new System.Windows.Forms.TextBox();
			modifiedValueLabel = new System.Windows.Forms.Label();
			secondCountLabel = new System.Windows.Forms.Label();
			firstCountLabel = new System.Windows.Forms.Label();
			modifiedLabel = new System.Windows.Forms.Label();
			authorLabel = new System.Windows.Forms.Label();
			topSeparator = new System.Windows.Forms.GroupBox();
			typeCaptionLabel = new System.Windows.Forms.Label();
			sizeCaptionLabel = new System.Windows.Forms.Label();
			directoryLabel = new System.Windows.Forms.Label();
			iconPictureBox = new System.Windows.Forms.PictureBox();
			bottomSeparator = new System.Windows.Forms.GroupBox();
			
			// suspend all layouts
			((System.ComponentModel.ISupportInitialize)(previewPictureBox)).BeginInit();
			contentsGroupBox.SuspendLayout();
            linkGroupBox.SuspendLayout();
			resultsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(linkPictureBox)).BeginInit();
			previewMenu.SuspendLayout();
			fileGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(iconPictureBox)).BeginInit();
			SuspendLayout();

			//
			// toolTip
			//
			toolTip.AutoPopDelay = 10000;
			toolTip.InitialDelay = 500;
			toolTip.ReshowDelay = 100;
        
			//
			// ignoreDuplicatesCheckBox
			//
            ignoreDuplicatesCheckBox.AutoSize = true;
			ignoreDuplicatesCheckBox.Location = new System.Drawing.Point(18, 362);
			ignoreDuplicatesCheckBox.Name = Resources.StringTable.aKU();
            ignoreDuplicatesCheckBox.Size = new System.Drawing.Size(252, 16);
			ignoreDuplicatesCheckBox.TabIndex = 53;
            ignoreDuplicatesCheckBox.Text = Resources.StringTable.aKu();
			toolTip.SetToolTip(ignoreDuplicatesCheckBox, Resources.StringTable.aKV());
			ignoreDuplicatesCheckBox.UseVisualStyleBackColor = true;
            ignoreDuplicatesCheckBox.CheckedChanged += new System.EventHandler(this.OnIgnoreDuplicatesCheckedChanged);
			ignoreDuplicatesCheckBox.Click += new System.EventHandler(this.OnSettingChanged);
			
			//
			// contentsCheckBox
			//
            contentsCheckBox.AutoSize = true;
			contentsCheckBox.Location = new System.Drawing.Point(24, 202);
			contentsCheckBox.Name = Resources.StringTable.aKv();
            contentsCheckBox.Size = new System.Drawing.Size(89, 16);
			contentsCheckBox.TabIndex = 0;
            contentsCheckBox.Text = Resources.StringTable.aKW();
			toolTip.SetToolTip(contentsCheckBox, Resources.StringTable.aKw());
			contentsCheckBox.UseVisualStyleBackColor = true;
			contentsCheckBox.Visible = false;
			contentsCheckBox.CheckedChanged += new System.EventHandler(this.OnContentsCheckedChanged);
			contentsCheckBox.Click += new System.EventHandler(this.OnSettingChanged);
			
			//
			// ignoreCompareCheckBox
			//
			ignoreCompareCheckBox.Location = new System.Drawing.Point(16, 19);
			ignoreCompareCheckBox.Name = Resources.StringTable.vG();
			ignoreCompareCheckBox.Size = new System.Drawing.Size(162, 19);
			ignoreCompareCheckBox.TabIndex = 1;
            ignoreCompareCheckBox.Text = Resources.StringTable.vg();
            toolTip.SetToolTip(ignoreCompareCheckBox, Resources.StringTable.aKX());
			ignoreCompareCheckBox.Click += new System.EventHandler(this.OnSettingChanged);
			
			//
			// monitorCheckBox
			//
			monitorCheckBox.Location = new System.Drawing.Point(16, 35);
			monitorCheckBox.Name = Resources.StringTable.aKx();
            monitorCheckBox.Size = new System.Drawing.Size(120, 19);
			monitorCheckBox.TabIndex = 2;
            monitorCheckBox.Text = Resources.StringTable.vj();
			toolTip.SetToolTip(monitorCheckBox, Resources.StringTable.aKY());
			monitorCheckBox.Click += new System.EventHandler(this.OnSettingChanged);

			//
			// executeCheckBox
			//
			executeCheckBox.Location = new System.Drawing.Point(16, 52);
			executeCheckBox.Name = Resources.StringTable.vD();
            executeCheckBox.Size = new System.Drawing.Size(120, 19);
			executeCheckBox.TabIndex = 3;
            executeCheckBox.Text = Resources.StringTable.vd();
			toolTip.SetToolTip(executeCheckBox, Resources.StringTable.aKy());
			executeCheckBox.Click += new System.EventHandler(this.OnSettingChanged);
			
			//
			// destinationOnlyCheckBox
			//
            destinationOnlyCheckBox.AutoSize = true;
			destinationOnlyCheckBox.Location = new System.Drawing.Point(24, 224);
			destinationOnlyCheckBox.Name = Resources.StringTable.aKZ();
            destinationOnlyCheckBox.Size = new System.Drawing.Size(200, 16);
			destinationOnlyCheckBox.TabIndex = 50;
            destinationOnlyCheckBox.Text = Resources.StringTable.aKz();
			toolTip.SetToolTip(destinationOnlyCheckBox, Resources.StringTable.akA());
			destinationOnlyCheckBox.UseVisualStyleBackColor = true;
			destinationOnlyCheckBox.Visible = false;
			destinationOnlyCheckBox.Click += new System.EventHandler(this.OnSettingChanged);
			
			//
			// multipleAssignCheckBox
			//
            multipleAssignCheckBox.AutoSize = true;
			multipleAssignCheckBox.Location = new System.Drawing.Point(24, 206);
			multipleAssignCheckBox.Name = Resources.StringTable.aka();
            multipleAssignCheckBox.Size = new System.Drawing.Size(167, 16);
			multipleAssignCheckBox.TabIndex = 55;
            multipleAssignCheckBox.Text = Resources.StringTable.akB();
			toolTip.SetToolTip(multipleAssignCheckBox, resources.GetString(Resources.StringTable.akb()));
			multipleAssignCheckBox.UseVisualStyleBackColor = true;
			multipleAssignCheckBox.Visible = false;
			multipleAssignCheckBox.Click += new System.EventHandler(this.OnSettingChanged);
			
			//
			// resultsCheckBox
			//
            resultsCheckBox.AutoSize = true;
			resultsCheckBox.Location = new System.Drawing.Point(222, 202);
			resultsCheckBox.Name = Resources.StringTable.akC();
            resultsCheckBox.Size = new System.Drawing.Size(123, 16);
			resultsCheckBox.TabIndex = 0;
            resultsCheckBox.Text = Resources.StringTable.akc();
			toolTip.SetToolTip(resultsCheckBox, Resources.StringTable.akD());
			resultsCheckBox.UseVisualStyleBackColor = true;
			resultsCheckBox.CheckedChanged += new System.EventHandler(this.OnResultsCheckedChanged);
			resultsCheckBox.Click += new System.EventHandler(this.OnSettingChanged);
			
			//
			// menuToggleButton
			//
            menuToggleButton.Location = new System.Drawing.Point(30, 18);
			menuToggleButton.Name = Resources.StringTable.akd();
			menuToggleButton.Size = new System.Drawing.Size(61, 23);
			menuToggleButton.TabIndex = 1;
			menuToggleButton.Text = Resources.StringTable.akE();
			toolTip.SetToolTip(menuToggleButton, Resources.StringTable.ake());
			menuToggleButton.UseVisualStyleBackColor = true;
			menuToggleButton.Click += new System.EventHandler(this.OnMenuToggleClick);
			
			//
			// previewPictureBox
			//
			previewPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            previewPictureBox.BackColor = System.Drawing.Color.Transparent;
			previewPictureBox.BackgroundImage = IconResources.Cm();
			previewPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			previewPictureBox.Location = new System.Drawing.Point(6, 39);
			previewPictureBox.Name = Resources.StringTable.akF();
			previewPictureBox.Size = new System.Drawing.Size(108, 108);
			previewPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			previewPictureBox.TabIndex = 28;
			previewPictureBox.TabStop = false;
			toolTip.SetToolTip(previewPictureBox, Resources.StringTable.akf());
			previewPictureBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnPreviewDragDrop);
			previewPictureBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnPreviewDragEnter);
			
			//
			// packCheckBox
			//
			packCheckBox.Location = new System.Drawing.Point(16, 32);
			packCheckBox.Name = Resources.StringTable.vS();
			packCheckBox.Size = new System.Drawing.Size(120, 19);
			packCheckBox.TabIndex = 1;
            packCheckBox.Text = Resources.StringTable.akG();
            toolTip.SetToolTip(packCheckBox, Resources.StringTable.akg());
			packCheckBox.CheckedChanged += new System.EventHandler(this.OnPackCheckedChanged);
			packCheckBox.Click += new System.EventHandler(this.OnSettingChanged);
			
			//
			// historyButton
			//
			historyButton.Location = new System.Drawing.Point(16, 48);
			historyButton.Name = Resources.StringTable.vb();
			historyButton.Size = new System.Drawing.Size(162, 22);
			historyButton.TabIndex = 2;
			historyButton.Text = Resources.StringTable.akH();
			toolTip.SetToolTip(historyButton, Resources.StringTable.akh());
			historyButton.UseVisualStyleBackColor = true;
			historyButton.Click += new System.EventHandler(this.OnHistoryClick);
			
			//
			// lockCheckBox
			//
			lockCheckBox.Location = new System.Drawing.Point(16, 16);
			lockCheckBox.Name = Resources.StringTable.ve();
			lockCheckBox.Size = new System.Drawing.Size(120, 19);
			lockCheckBox.TabIndex = 0;
            lockCheckBox.Text = Resources.StringTable.akI();
            toolTip.SetToolTip(lockCheckBox, Resources.StringTable.aki());
			lockCheckBox.CheckedChanged += new System.EventHandler(this.OnLockCheckedChanged);
			lockCheckBox.Click += new System.EventHandler(this.OnSettingChanged);

			//
			// helpButton
			//
			helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			helpButton.Location = new System.Drawing.Point(111, 398);
			helpButton.Name = Resources.StringTable.um();
			helpButton.Size = new System.Drawing.Size(75, 23);
			helpButton.TabIndex = 34;
			helpButton.Text = Resources.StringTable.pY();
			toolTip.SetToolTip(helpButton, Resources.StringTable.akJ());
			helpButton.UseVisualStyleBackColor = true;
            helpButton.Click += new EventHandler(OnHelpClick);
			
			//
			// okButton
			//
			okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			okButton.Enabled = false;
			okButton.Location = new System.Drawing.Point(261, 398);
			okButton.Name = Resources.StringTable.yd();
			okButton.Size = new System.Drawing.Size(75, 23);
			okButton.TabIndex = 38;
			okButton.Text = Resources.StringTable.akj();
			toolTip.SetToolTip(okButton, Resources.StringTable.akK());
			okButton.Click += new System.EventHandler(this.OnOkClick);
			
			//
			// cancelButton
			//
			cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			cancelButton.Location = new System.Drawing.Point(186, 398);
			cancelButton.Name = Resources.StringTable.un();
			cancelButton.Size = new System.Drawing.Size(75, 23);
			cancelButton.TabIndex = 35;
			cancelButton.Text = Resources.StringTable.CachedString962();
			toolTip.SetToolTip(cancelButton, Resources.StringTable.akk());
			cancelButton.Click += new System.EventHandler(this.OnCancelClick);
			
			//
			// titleTextBox
			//
			titleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			titleTextBox.Location = new System.Drawing.Point(80, 38);
			titleTextBox.Name = Resources.StringTable.akL();
			titleTextBox.Size = new System.Drawing.Size(256, 19);
			titleTextBox.TabIndex = 28;
			toolTip.SetToolTip(titleTextBox, Resources.StringTable.akl());
			titleTextBox.TextChanged += new System.EventHandler(this.OnSettingChanged);
			
			//
			// keepLinkCheckBox
			//
            keepLinkCheckBox.AutoSize = true;
			keepLinkCheckBox.Location = new System.Drawing.Point(24, 202);
			keepLinkCheckBox.Name = Resources.StringTable.akM();
            keepLinkCheckBox.Size = new System.Drawing.Size(134, 16);
			keepLinkCheckBox.TabIndex = 56;
            keepLinkCheckBox.Text = Resources.StringTable.akm();
			toolTip.SetToolTip(keepLinkCheckBox, Resources.StringTable.aKw());
			keepLinkCheckBox.UseVisualStyleBackColor = true;
			keepLinkCheckBox.Visible = false;
			keepLinkCheckBox.CheckedChanged += new System.EventHandler(this.OnKeepLinkCheckedChanged);
			keepLinkCheckBox.Click += new System.EventHandler(this.OnSettingChanged);
			
			//
			// nextButton
			//
			nextButton.Location = new System.Drawing.Point(90, 18);
			nextButton.Name = Resources.StringTable.akN();
			nextButton.Size = new System.Drawing.Size(25, 23);
			nextButton.TabIndex = 30;
			nextButton.Text = Resources.StringTable.akn();
			toolTip.SetToolTip(nextButton, Resources.StringTable.akO());
			nextButton.UseVisualStyleBackColor = true;
			nextButton.Click += new System.EventHandler(this.OnNextClick);
			
			//
			// previousButton
			//
			previousButton.Location = new System.Drawing.Point(6, 18);
			previousButton.Name = Resources.StringTable.ako();
			previousButton.Size = new System.Drawing.Size(25, 23);
			previousButton.TabIndex = 29;
			previousButton.Text = Resources.StringTable.akP();
			toolTip.SetToolTip(previousButton, Resources.StringTable.akp());
			previousButton.UseVisualStyleBackColor = true;
			previousButton.Click += new System.EventHandler(this.OnPreviousClick);

			//
			// linkIconLabel
			//
			linkIconLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			linkIconLabel.ForeColor = Color.Transparent;
			linkIconLabel.Image = IconResources.CD();
			linkIconLabel.Location = new System.Drawing.Point(6, 40);
			linkIconLabel.Margin = new System.Windows.Forms.Padding(0);
			linkIconLabel.Name = Resources.StringTable.akQ();
			linkIconLabel.Size = new System.Drawing.Size(16, 16);
			linkIconLabel.TabIndex = 62;
			toolTip.SetToolTip(linkIconLabel, Resources.StringTable.akq());
			linkIconLabel.Visible = false;

			//
			// monitorIconLabel
			//
			monitorIconLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			monitorIconLabel.ForeColor = Color.Transparent;
			monitorIconLabel.Image = IconResources.CJ();
			monitorIconLabel.Location = new System.Drawing.Point(6, 54);
			monitorIconLabel.Margin = new System.Windows.Forms.Padding(0);
			monitorIconLabel.Name = Resources.StringTable.akR();
			monitorIconLabel.Size = new System.Drawing.Size(16, 16);
			monitorIconLabel.TabIndex = 61;
			toolTip.SetToolTip(monitorIconLabel, Resources.StringTable.akr());
			monitorIconLabel.Visible = false;

			//
			// openFileDialog
			//
			openFileDialog.FileName = Resources.StringTable.We();
			
			//
			// authorTextBox
			//
			authorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			authorTextBox.BackColor = SystemColors.Control;
			authorTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			authorTextBox.Location = new System.Drawing.Point(86, 80);
			authorTextBox.Name = Resources.StringTable.akS();
			authorTextBox.ReadOnly = true;
			authorTextBox.Size = new System.Drawing.Size(250, 12);
			authorTextBox.TabIndex = 32;
			authorTextBox.TabStop = false;
			
			//
			// commentTextBox
			//
			commentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			commentTextBox.BackColor = SystemColors.Control;
			commentTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			commentTextBox.Location = new System.Drawing.Point(86, 127);
			commentTextBox.Name = Resources.StringTable.aks();
			commentTextBox.ReadOnly = true;
			commentTextBox.Size = new System.Drawing.Size(250, 12);
			commentTextBox.TabIndex = 41;
			commentTextBox.TabStop = false;
			
			//
			// commentLabel
			//
			commentLabel.Location = new System.Drawing.Point(16, 127);
			commentLabel.Name = Resources.StringTable.akT();
			commentLabel.Size = new System.Drawing.Size(72, 19);
			commentLabel.TabIndex = 40;
			commentLabel.Text = Resources.StringTable.HG();
			
			//
			// contentsGroupBox
			//
			contentsGroupBox.Controls.Add(linkGroupBox);
			contentsGroupBox.Controls.Add(executeCheckBox);
			contentsGroupBox.Controls.Add(monitorCheckBox);
			contentsGroupBox.Controls.Add(ignoreCompareCheckBox);
			contentsGroupBox.Location = new System.Drawing.Point(18, 204);
			contentsGroupBox.Name = Resources.StringTable.akt();
			contentsGroupBox.Size = new System.Drawing.Size(192, 74);
			contentsGroupBox.TabIndex = 49;
			contentsGroupBox.TabStop = false;
			contentsGroupBox.Text = Resources.StringTable.akU();
			contentsGroupBox.Visible = false;

            //
            // linkGroupBox
            //
            linkGroupBox.Controls.Add(keepDuplicatesRadioButton);
            linkGroupBox.Controls.Add(keepPreviousRadioButton);
            linkGroupBox.Enabled = false;
            linkGroupBox.Location = new System.Drawing.Point(0, 0);
            linkGroupBox.Name = Resources.StringTable.aku();
            linkGroupBox.Size = new System.Drawing.Size(192, 74);
            linkGroupBox.TabIndex = 57;
            linkGroupBox.TabStop = false;
            linkGroupBox.Text = Resources.StringTable.akU();
            linkGroupBox.Visible = false;

            //
            // keepDuplicatesRadioButton
            //
            keepDuplicatesRadioButton.AutoSize = true;
            keepDuplicatesRadioButton.Location = new System.Drawing.Point(16, 38);
            keepDuplicatesRadioButton.Name = Resources.StringTable.akV();
            keepDuplicatesRadioButton.Size = new System.Drawing.Size(100, 16);
            keepDuplicatesRadioButton.TabIndex = 5;
            keepDuplicatesRadioButton.TabStop = true;
            keepDuplicatesRadioButton.Text = Resources.StringTable.akv();
            keepDuplicatesRadioButton.UseVisualStyleBackColor = true;
            
            //
            // keepPreviousRadioButton
            //
            keepPreviousRadioButton.AutoSize = true;
            keepPreviousRadioButton.Checked = true;
            keepPreviousRadioButton.Location = new System.Drawing.Point(16, 18);
            keepPreviousRadioButton.Name = Resources.StringTable.akW();
            keepPreviousRadioButton.Size = new System.Drawing.Size(93, 16);
            keepPreviousRadioButton.TabIndex = 4;
            keepPreviousRadioButton.TabStop = true;
            keepPreviousRadioButton.Text = Resources.StringTable.akw();
            keepPreviousRadioButton.UseVisualStyleBackColor = true;
            
			//
			// resultsGroupBox
			//
			resultsGroupBox.Controls.Add(linkIconLabel);
			resultsGroupBox.Controls.Add(monitorIconLabel);
			resultsGroupBox.Controls.Add(linkPictureBox);
            resultsGroupBox.Controls.Add(previousButton);
            resultsGroupBox.Controls.Add(nextButton);
			resultsGroupBox.Controls.Add(previewErrorLabel);
			resultsGroupBox.Controls.Add(menuToggleButton);
			resultsGroupBox.Controls.Add(previewPictureBox);
			resultsGroupBox.Enabled = false;
			resultsGroupBox.Location = new System.Drawing.Point(216, 204);
			resultsGroupBox.Name = Resources.StringTable.akX();
			resultsGroupBox.Size = new System.Drawing.Size(120, 152);
			resultsGroupBox.TabIndex = 52;
			resultsGroupBox.TabStop = false;
			resultsGroupBox.Text = Resources.StringTable.akx();
			
			//
			// linkPictureBox
			//
			linkPictureBox.BackColor = Color.Transparent;
			linkPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			linkPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			linkPictureBox.Location = new System.Drawing.Point(64, 97);
			linkPictureBox.Name = Resources.StringTable.akY();
			linkPictureBox.Size = new System.Drawing.Size(50, 50);
			linkPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			linkPictureBox.TabIndex = 6;
			linkPictureBox.TabStop = false;
			linkPictureBox.Visible = false;

			//
			// previewErrorLabel
			//
			previewErrorLabel.Location = new System.Drawing.Point(17, 110);
			previewErrorLabel.Name = Resources.StringTable.Ek();
			previewErrorLabel.Size = new System.Drawing.Size(86, 36);
			previewErrorLabel.TabIndex = 2;
			previewErrorLabel.Text = Resources.StringTable.aky();
			previewErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			//
			// previewMenu
			//
			previewMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.setCurrentMenuItem,
						this.monitorMenuItem,
						this.menuSeparator,
						this.copyPathMenuItem,
						this.pasteMenuItem,
						this.assignLocationMenuItem,
						this.removeMenuItem,
						this.linkSeparator,
						this.copyLinkPathMenuItem,
						this.pasteLinkMenuItem,
						this.assignLinkMenuItem,
						this.cutLinkMenuItem});
			previewMenu.Name = Resources.StringTable.akZ();
			previewMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			previewMenu.Size = new System.Drawing.Size(250, 236);
			previewMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.OnMenuClosed);
			previewMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnMenuOpening);
			
			//
			// setCurrentMenuItem
			//
			setCurrentMenuItem.Image = IconResources.cP();
			setCurrentMenuItem.ImageTransparentColor = Color.Silver;
			setCurrentMenuItem.Name = Resources.StringTable.oF();
			setCurrentMenuItem.Size = new System.Drawing.Size(249, 22);
			setCurrentMenuItem.Text = Resources.StringTable.akz();
			setCurrentMenuItem.Click += new System.EventHandler(this.OnSetCurrentClick);
			
			//
			// monitorMenuItem
			//
			monitorMenuItem.Image = IconResources.Cg();
			monitorMenuItem.ImageTransparentColor = Color.Silver;
			monitorMenuItem.Name = Resources.StringTable.aLA();
			monitorMenuItem.Size = new System.Drawing.Size(249, 22);
			monitorMenuItem.Text = Resources.StringTable.aLa();
			monitorMenuItem.Click += new System.EventHandler(this.OnToggleMonitorClick);

			//
			// menuSeparator
			//
			menuSeparator.Name = Resources.StringTable.Qx();
			menuSeparator.Size = new System.Drawing.Size(246, 6);
			
			//
			// copyPathMenuItem
			//
			copyPathMenuItem.Image = IconResources.aO();
			copyPathMenuItem.ImageTransparentColor = Color.Magenta;
			copyPathMenuItem.Name = Resources.StringTable.lC();
			copyPathMenuItem.Size = new System.Drawing.Size(249, 22);
			copyPathMenuItem.Text = Resources.StringTable.aLB();
			copyPathMenuItem.Click += new System.EventHandler(this.OnCopyPathClick);
			
			//
			// pasteMenuItem
			//
			pasteMenuItem.Image = IconResources.Cm();
			pasteMenuItem.ImageTransparentColor = Color.Silver;
			pasteMenuItem.Name = Resources.StringTable.RE();
			pasteMenuItem.Size = new System.Drawing.Size(249, 22);
			pasteMenuItem.Text = Resources.StringTable.Re();
			pasteMenuItem.Click += new System.EventHandler(this.OnPasteClick);
			
			//
			// assignLocationMenuItem
			//
			assignLocationMenuItem.Image = IconResources.cL();
			assignLocationMenuItem.ImageTransparentColor = Color.Magenta;
			assignLocationMenuItem.Name = Resources.StringTable.aLb();
			assignLocationMenuItem.Size = new System.Drawing.Size(249, 22);
			assignLocationMenuItem.Text = Resources.StringTable.aLC();
			assignLocationMenuItem.Click += new System.EventHandler(this.OnAssignLocationClick);
			
			//
			// removeMenuItem
			//
			removeMenuItem.Image = IconResources.@as();
			removeMenuItem.ImageTransparentColor = Color.Magenta;
			removeMenuItem.Name = Resources.StringTable.xX();
			removeMenuItem.Size = new System.Drawing.Size(249, 22);
			removeMenuItem.Text = Resources.StringTable.xx();
			removeMenuItem.Click += new System.EventHandler(this.OnRemoveItem);

			//
			// linkSeparator
			//
			linkSeparator.Name = Resources.StringTable.aLc();
			linkSeparator.Size = new System.Drawing.Size(246, 6);
			
			//
			// copyLinkPathMenuItem
			//
			copyLinkPathMenuItem.Image = IconResources.aO();
			copyLinkPathMenuItem.ImageTransparentColor = Color.Magenta;
			copyLinkPathMenuItem.Name = Resources.StringTable.aLD();
			copyLinkPathMenuItem.Size = new System.Drawing.Size(249, 22);
			copyLinkPathMenuItem.Text = Resources.StringTable.aLd();
			copyLinkPathMenuItem.Click += new System.EventHandler(this.OnCopyPathClick);
			
			//
			// pasteLinkMenuItem
			//
			pasteLinkMenuItem.Image = IconResources.CB();
			pasteLinkMenuItem.ImageTransparentColor = Color.Silver;
			pasteLinkMenuItem.Name = Resources.StringTable.xU();
			pasteLinkMenuItem.Size = new System.Drawing.Size(249, 22);
			pasteLinkMenuItem.Text = Resources.StringTable.aLE();
			pasteLinkMenuItem.Click += new System.EventHandler(this.OnPasteClick);
			
			//
			// assignLinkMenuItem
			//
			assignLinkMenuItem.Image = IconResources.cL();
			assignLinkMenuItem.ImageTransparentColor = Color.Magenta;
			assignLinkMenuItem.Name = Resources.StringTable.aLe();
			assignLinkMenuItem.Size = new System.Drawing.Size(249, 22);
			assignLinkMenuItem.Text = Resources.StringTable.aLF();
			assignLinkMenuItem.Click += new System.EventHandler(this.OnAssignLocationClick);
			
			//
			// cutLinkMenuItem
			//
			cutLinkMenuItem.Image = IconResources.CC();
			cutLinkMenuItem.ImageTransparentColor = Color.Silver;
			cutLinkMenuItem.Name = Resources.StringTable.LC();
			cutLinkMenuItem.Size = new System.Drawing.Size(249, 22);
			cutLinkMenuItem.Text = Resources.StringTable.aLf();
			cutLinkMenuItem.Click += new System.EventHandler(this.OnRemoveItem);
			
			//
			// fileGroupBox
			//
			fileGroupBox.Controls.Add(historyButton);
			fileGroupBox.Controls.Add(packCheckBox);
			fileGroupBox.Controls.Add(lockCheckBox);
			fileGroupBox.Location = new System.Drawing.Point(18, 282);
			fileGroupBox.Name = Resources.StringTable.aLG();
			fileGroupBox.Size = new System.Drawing.Size(192, 74);
			fileGroupBox.TabIndex = 51;
			fileGroupBox.TabStop = false;
			fileGroupBox.Text = Resources.StringTable.aLg();
			fileGroupBox.Visible = false;

			//
			// linkedFileTextBox
			//
			linkedFileTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			linkedFileTextBox.BackColor = SystemColors.Control;
			linkedFileTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			linkedFileTextBox.Location = new System.Drawing.Point(86, 112);
			linkedFileTextBox.Name = Resources.StringTable.aLH();
			linkedFileTextBox.ReadOnly = true;
			linkedFileTextBox.Size = new System.Drawing.Size(250, 12);
			linkedFileTextBox.TabIndex = 39;
			linkedFileTextBox.TabStop = false;
			
			//
			// linkedFileLabel
			//
			linkedFileLabel.Location = new System.Drawing.Point(16, 112);
			linkedFileLabel.Name = Resources.StringTable.aLh();
			linkedFileLabel.Size = new System.Drawing.Size(64, 19);
			linkedFileLabel.TabIndex = 37;
			linkedFileLabel.Text = Resources.StringTable.aLI();
			
			//
			// bannerLabel
			//
			bannerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			bannerLabel.BackColor = SystemColors.InfoText;
			bannerLabel.ForeColor = SystemColors.Control;
			bannerLabel.Location = new System.Drawing.Point(0, 0);
			bannerLabel.Name = Resources.StringTable.EJ();
			bannerLabel.Size = new System.Drawing.Size(352, 23);
			bannerLabel.TabIndex = 54;
            bannerLabel.Text = Resources.StringTable.aLi();
			bannerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			//
			// directoryTextBox
			//
			directoryTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			directoryTextBox.BackColor = SystemColors.Control;
			directoryTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			directoryTextBox.Location = new System.Drawing.Point(86, 96);
			directoryTextBox.Name = Resources.StringTable.aKe();
			directoryTextBox.ReadOnly = true;
			directoryTextBox.Size = new System.Drawing.Size(250, 12);
			directoryTextBox.TabIndex = 36;
			directoryTextBox.TabStop = false;
			
			//
			// modifiedValueLabel
			//
			modifiedValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			modifiedValueLabel.Location = new System.Drawing.Point(86, 143);
			modifiedValueLabel.Name = Resources.StringTable.aLJ();
			modifiedValueLabel.Size = new System.Drawing.Size(250, 14);
			modifiedValueLabel.TabIndex = 43;
			modifiedValueLabel.UseMnemonic = false;
			
			//
			// secondCountLabel
			//
			secondCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			secondCountLabel.Location = new System.Drawing.Point(86, 175);
			secondCountLabel.Name = Resources.StringTable.YY();
			secondCountLabel.Size = new System.Drawing.Size(250, 14);
			secondCountLabel.TabIndex = 47;
			secondCountLabel.UseMnemonic = false;
			
			//
			// firstCountLabel
			//
			firstCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			firstCountLabel.Location = new System.Drawing.Point(86, 159);
			firstCountLabel.Name = Resources.StringTable.aLj();
			firstCountLabel.Size = new System.Drawing.Size(250, 14);
			firstCountLabel.TabIndex = 45;
			firstCountLabel.UseMnemonic = false;
			
			//
			// modifiedLabel
			//
			modifiedLabel.Location = new System.Drawing.Point(16, 143);
			modifiedLabel.Name = Resources.StringTable.Xq();
			modifiedLabel.Size = new System.Drawing.Size(48, 19);
			modifiedLabel.TabIndex = 42;
			modifiedLabel.Text = Resources.StringTable.aLK();
			
			//
			// authorLabel
			//
			authorLabel.Location = new System.Drawing.Point(16, 80);
			authorLabel.Name = Resources.StringTable.aLk();
			authorLabel.Size = new System.Drawing.Size(40, 19);
			authorLabel.TabIndex = 31;
			authorLabel.Text = Resources.StringTable.wj();
			
			//
			// topSeparator
			//
			topSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			topSeparator.Location = new System.Drawing.Point(16, 64);
			topSeparator.Name = Resources.StringTable.wH();
			topSeparator.Size = new System.Drawing.Size(320, 8);
			topSeparator.TabIndex = 30;
			topSeparator.TabStop = false;
			
			//
			// typeCaptionLabel
			//
			typeCaptionLabel.Location = new System.Drawing.Point(16, 175);
			typeCaptionLabel.Name = Resources.StringTable.aLL();
			typeCaptionLabel.Size = new System.Drawing.Size(56, 19);
			typeCaptionLabel.TabIndex = 46;
            typeCaptionLabel.Text = Resources.StringTable.Ei();
			
			//
			// sizeCaptionLabel
			//
			sizeCaptionLabel.Location = new System.Drawing.Point(16, 159);
			sizeCaptionLabel.Name = Resources.StringTable.aLl();
			sizeCaptionLabel.Size = new System.Drawing.Size(56, 19);
			sizeCaptionLabel.TabIndex = 44;
			sizeCaptionLabel.Text = Resources.StringTable.aLM();
			
			//
			// directoryLabel
			//
			directoryLabel.Location = new System.Drawing.Point(16, 96);
			directoryLabel.Name = Resources.StringTable.aLm();
			directoryLabel.Size = new System.Drawing.Size(56, 19);
			directoryLabel.TabIndex = 33;
			directoryLabel.Text = Resources.StringTable.aLN();
			
			//
			// iconPictureBox
			//
			iconPictureBox.Location = new System.Drawing.Point(24, 32);
			iconPictureBox.Name = Resources.StringTable.aLn();
			iconPictureBox.Size = new System.Drawing.Size(32, 32);
			iconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			iconPictureBox.TabIndex = 29;
			iconPictureBox.TabStop = false;
			
			//
			// bottomSeparator
			//
			bottomSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			bottomSeparator.Location = new System.Drawing.Point(16, 192);
			bottomSeparator.Name = Resources.StringTable.Uy();
			bottomSeparator.Size = new System.Drawing.Size(320, 8);
			bottomSeparator.TabIndex = 48;
			bottomSeparator.TabStop = false;
			
			//
			// the dialog itself
			//
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			ClientSize = new System.Drawing.Size(352, 430);
			Controls.Add(contentsCheckBox);
			Controls.Add(keepLinkCheckBox);
			Controls.Add(typeCaptionLabel);
			Controls.Add(sizeCaptionLabel);
			Controls.Add(modifiedLabel);
			Controls.Add(commentLabel);
			Controls.Add(linkedFileLabel);
			Controls.Add(directoryLabel);
			Controls.Add(secondCountLabel);
			Controls.Add(firstCountLabel);
			Controls.Add(modifiedValueLabel);
			Controls.Add(commentTextBox);
			Controls.Add(linkedFileTextBox);
			Controls.Add(directoryTextBox);
			Controls.Add(authorTextBox);
			Controls.Add(contentsGroupBox);
			Controls.Add(resultsCheckBox);
			Controls.Add(ignoreDuplicatesCheckBox);
			Controls.Add(destinationOnlyCheckBox);
			Controls.Add(multipleAssignCheckBox);
			Controls.Add(resultsGroupBox);
			Controls.Add(fileGroupBox);
			Controls.Add(helpButton);
			Controls.Add(bannerLabel);
			Controls.Add(authorLabel);
			Controls.Add(topSeparator);
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			Controls.Add(titleTextBox);
			Controls.Add(iconPictureBox);
			Controls.Add(bottomSeparator);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject(Resources.StringTable.rj());
			MaximizeBox = false;
			MinimizeBox = false;
			Name = Resources.StringTable.aLO();
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = Resources.StringTable.aLo();
			Load += new System.EventHandler(this.HandleLoad);
			
			((System.ComponentModel.ISupportInitialize)(previewPictureBox)).EndInit();
			contentsGroupBox.ResumeLayout(false);
            linkGroupBox.ResumeLayout(false);
            linkGroupBox.PerformLayout();
			resultsGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(linkPictureBox)).EndInit();
			previewMenu.ResumeLayout(false);
			fileGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(iconPictureBox)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

        System.ComponentModel.IContainer components;
        System.Windows.Forms.ToolTip toolTip;
        System.Windows.Forms.OpenFileDialog openFileDialog;
        System.Windows.Forms.TextBox authorTextBox;
        System.Windows.Forms.CheckBox ignoreDuplicatesCheckBox;
        System.Windows.Forms.TextBox commentTextBox;
        System.Windows.Forms.Label commentLabel;
        /// <summary>
        /// Contains the compare, monitor and execute boxes and linkGroupBox; ApplyNodeChanges
        /// writes the option bits only while it is enabled.
        /// </summary>
        System.Windows.Forms.GroupBox contentsGroupBox;
        System.Windows.Forms.CheckBox contentsCheckBox;
        System.Windows.Forms.CheckBox ignoreCompareCheckBox;
        System.Windows.Forms.CheckBox monitorCheckBox;
        System.Windows.Forms.CheckBox executeCheckBox;
        System.Windows.Forms.CheckBox destinationOnlyCheckBox;
        System.Windows.Forms.CheckBox multipleAssignCheckBox;
        /// <summary>
        /// Holds the preview, the navigation buttons, the error label and the overlay labels. It
        /// starts disabled, and OnResultsCheckedChanged and the folder-link branch of HandleLoad
        /// enable it.
        /// </summary>
        System.Windows.Forms.GroupBox resultsGroupBox;
        System.Windows.Forms.CheckBox resultsCheckBox;
        System.Windows.Forms.Label previewErrorLabel;
        /// <summary>
        /// Its Tag holds the bool that OnMenuToggleClick and OnMenuClosed pass between them.
        /// </summary>
        System.Windows.Forms.Button menuToggleButton;
        System.Windows.Forms.PictureBox previewPictureBox;
        System.Windows.Forms.GroupBox fileGroupBox;
        System.Windows.Forms.CheckBox packCheckBox;
        System.Windows.Forms.Button historyButton;
        System.Windows.Forms.CheckBox lockCheckBox;
        System.Windows.Forms.Button helpButton;
        System.Windows.Forms.TextBox linkedFileTextBox;
        System.Windows.Forms.Label linkedFileLabel;
        System.Windows.Forms.Label bannerLabel;
        System.Windows.Forms.TextBox directoryTextBox;
        System.Windows.Forms.Label modifiedValueLabel;
        System.Windows.Forms.Label secondCountLabel;
        System.Windows.Forms.Label firstCountLabel;
        System.Windows.Forms.Label modifiedLabel;
        System.Windows.Forms.Label authorLabel;
        System.Windows.Forms.GroupBox topSeparator;
        System.Windows.Forms.Button okButton;
        System.Windows.Forms.Button cancelButton;
        public System.Windows.Forms.Label typeCaptionLabel;
        System.Windows.Forms.Label sizeCaptionLabel;
        System.Windows.Forms.Label directoryLabel;
        System.Windows.Forms.TextBox titleTextBox;
        System.Windows.Forms.PictureBox iconPictureBox;
        System.Windows.Forms.GroupBox bottomSeparator;
        System.Windows.Forms.CheckBox keepLinkCheckBox;
        /// <summary>
        /// Child of contentsGroupBox at its origin with the same size, so when shown it covers the
        /// compare, monitor and execute boxes; it starts disabled and hidden.
        /// </summary>
        System.Windows.Forms.GroupBox linkGroupBox;
        System.Windows.Forms.RadioButton keepDuplicatesRadioButton;
        System.Windows.Forms.RadioButton keepPreviousRadioButton;
        /// <summary>
        /// Opened from menuToggleButton; its Opening handler recomputes every item state from the
        /// shown entry.
        /// </summary>
        System.Windows.Forms.ContextMenuStrip previewMenu;
        global::App.FileTree.MenuItem copyPathMenuItem;
        global::App.FileTree.MenuItem pasteMenuItem;
        System.Windows.Forms.Button nextButton;
        System.Windows.Forms.Button previousButton;
        global::App.FileTree.MenuItem assignLocationMenuItem;
        global::App.FileTree.MenuItem pasteLinkMenuItem;
        System.Windows.Forms.ToolStripSeparator linkSeparator;
        global::App.FileTree.MenuItem assignLinkMenuItem;
        global::App.FileTree.MenuItem removeMenuItem;
        global::App.FileTree.MenuItem copyLinkPathMenuItem;
        global::App.FileTree.MenuItem cutLinkMenuItem;
        global::App.FileTree.MenuItem setCurrentMenuItem;
        System.Windows.Forms.ToolStripSeparator menuSeparator;
        global::App.FileTree.MenuItem monitorMenuItem;
        System.Windows.Forms.PictureBox linkPictureBox;
        /// <summary>
        /// Reparented onto previewPictureBox in HandleLoad; ShowNodePreview shows it when the
        /// entry's gag bit 0x0400000000 is clear.
        /// </summary>
        System.Windows.Forms.Label monitorIconLabel;
        /// <summary>
        /// Reparented onto previewPictureBox in HandleLoad; ShowNodePreview swaps its image between
        /// the CE and CN icons and draws the current-entry mark on it.
        /// </summary>
        System.Windows.Forms.Label linkIconLabel;
    }
}
