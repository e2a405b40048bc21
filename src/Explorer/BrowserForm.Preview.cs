/*
 * Refreshes a docked preview pane for a tree node and lets the user move through, zoom, rotate and
 * copy what it shows. UpdatePreview does most of the work. It takes a node plus a caption,
 * details, a path, and an image or stream. It sets the enabled state, visibility, text and icon of
 * many paired toolbar, context-menu and overlay controls, then shows either a picture in imageBox
 * or text in infoTextBox. Shared fields carry state between UpdatePreview, SelectItemAt and the
 * mouse handlers; these include currentNode, currentCount, shownPath, pageNodes, folderNodes,
 * browseMode, imageShown and delayedUpdateActive. Most handlers clear fenbeTix.HandlersEnabled
 * while they run: some restore the earlier value and others set it back to true.
 */
using System;
using App.Dialogs;
using App.FileTree;
using Resources;

namespace Explorer {
    public partial class BrowserForm : DockForm {

        /// <summary>
        /// Only redraws when previewEnabled is set and node already equals currentNode, though
        /// several steps run before that check. Any exception in the main block is logged with its
        /// stack trace, the preview is cleared and the deferred state is reset. GC.Collect runs on
        /// every exit through finally.
        /// </summary>
        public void UpdatePreview(System.Windows.Forms.TreeNode node, string caption, bool isImage, string details, string path, int itemCount, bool highQuality, bool pageMode, System.Drawing.Image image, System.IO.Stream stream, double zoomLevel) {
            // A pending clear resets shownPath, so the path comparison further down treats any
            // path as new and reloads it. This happens even when previewing stays disabled.
            if (clearPathPending) {
                clearPathPending = false;
                shownPath = StringTable.GetString0();
            }
            if (!previewEnabled) {
                return;
            }

            // followSelectionSnapshot, refreshPending and pageModeActive are updated before the
            // node check below, so they change even when the call returns without redrawing.
            followSelectionSnapshot = followSelection;
            if (popupForm != null && popupForm.Visible) {
                popupForm.Close();
            }

            // Closes the shared active menu only when it is open over a Label or PictureBox,
            // leaving menus opened from other controls alone.
            if (fenbeTix.fenbeTix.UiStyle.ActiveMenu != null && fenbeTix.fenbeTix.UiStyle.ActiveMenu.Visible && (fenbeTix.fenbeTix.UiStyle.ActiveMenu.SourceControl is System.Windows.Forms.Label || fenbeTix.fenbeTix.UiStyle.ActiveMenu.SourceControl is System.Windows.Forms.PictureBox)) {
                fenbeTix.fenbeTix.UiStyle.ActiveMenu.Close();
            }

            refreshPending |= refreshOnShow;
            pageModeActive = pageMode;
            if (currentNode != node) {
                return;
            }

            // A changed item count discards cachedPages; currentCount is stored later so the next
            // call compares against this one.
            if (currentCount != itemCount) {
                cachedPages = null;
            }

            try {
                // Deferred mode starts only when not already deferring and a wheel navigation has
                // set pendingUiRefresh. The timer is stopped with 0 before restarting at 2000.
                // While delayedUpdateActive is set, OnMouseActivate ignores further wheel
                // navigation, until the flag is cleared near the end.
                if (fenbeTix.fenbeTix.ExtensionRegistry.DeferPreview && !delayedUpdateActive && pendingUiRefresh && fenbeTix.fenbeTix.UiStyle.DelayedUpdates) {
                    SetHideTimer(0);
                    delayedUpdateActive = true;
                    SetHideTimer(2000);
                }

                // treeNode is set only when the owning list is a NodeListForm in Mode 6; its Text
                // later becomes overlayButton1's label in the root branch.
                System.Windows.Forms.TreeNode treeNode = null;
                // Chooses overlayButton3's label from whatever owns the current item's list view.
                // A ListViewItem gives its node's text. A TreeNode gives its text, or the
                // search-results text outside browseMode 0. A NodeListForm gives its tab text.
                // Otherwise the item's visible parent is used, and when there is none a message is
                // logged and the label gets the GetString0 value.
                if (currentItem?.Tag != null) {
                    System.Windows.Forms.ListViewItem listViewItem = currentItem.ListView?.Tag as System.Windows.Forms.ListViewItem;
                    if (listViewItem != null) {
                        overlayButton3.Text = ((System.Windows.Forms.TreeNode)listViewItem.Tag).Text;
                    } else {
                        System.Windows.Forms.TreeNode treeNode2 = currentItem.ListView?.Tag as System.Windows.Forms.TreeNode;
                        if (treeNode2 != null) {
                            overlayButton3.Text = ((browseMode == 0) ? treeNode2.Text : StringTable.SearchResultsText());
                        } else {
                            NodeListForm treeListView = currentItem.ListView?.Tag as NodeListForm;
                            if (treeListView != null) {
                                if (treeListView.Mode == 6) {
                                    overlayButton1.Enabled = (treeListView.ParentHost2?.FindItemForNode(currentNode) != null);
                                    treeNode = treeListView.RootNode;
                                } else {
                                    overlayButton1.Enabled = (NodeHelper.IsVisibleRoot((System.Windows.Forms.TreeNode)currentItem.Tag) || NodeHelper.GetVisibleParent((System.Windows.Forms.TreeNode)currentItem.Tag) != null);
                                }
                                overlayButton3.Text = ((DockForm)treeListView).TabText;
                            } else {
                                System.Windows.Forms.TreeNode treeNode3 = NodeHelper.GetVisibleParent((System.Windows.Forms.TreeNode)currentItem.Tag);
                                if (treeNode3 != null) {
                                    overlayButton3.Text = treeNode3.Text;
                                } else {
                                    fenbeTix.fenbeTix.LogMessage(0, true, StringTable.NoParentMessage());
                                    overlayButton3.Text = StringTable.GetString0();
                                }
                            }
                        }
                    }
                }
                // Chained assignment copies infoLabel1.Tag to both contextItem20 and
                // overlayButton1, and infoLabel2.Tag to contextItem21 and overlayButton2. Each
                // command pair therefore shares the TagRefresher read just below.
                overlayButton1.Tag = (contextItem20.Tag = infoLabel1.Tag);
                overlayButton2.Tag = (contextItem21.Tag = infoLabel2.Tag);
                toolbarItem25.Visible = (toolbarItem36.Visible = (contextItem23.Visible = (contextItem28.Visible = true)));
                // The page-mode items show only when pageMode is set and browseMode is non-zero;
                // the non-short-circuit & evaluates both sides.
                subMenuItem2.Visible = (toolbarItem18.Visible = (browseMode != 0 & pageMode));
                TagRefresher primaryRefresher = contextItem20.Tag as TagRefresher;
                TagRefresher secondaryRefresher = contextItem21.Tag as TagRefresher;
                // Shows only when node is not pagedNode, not in page mode, viewStyle is not 2, and
                // something is available. That means paged nodes outside browseMode 0, items in
                // the node's context, or items under either refresher's node at index 1. A
                // refresher node whose Tag is null still counts, since a null count compared with
                // != 0 is true.
                toolbarItem34.Visible = (pagedNode != node && (pageNodes.Count != 0 && browseMode != 0 || ((TreeItem)node.Tag).Context.Items.Count != 0 || (primaryRefresher != null && primaryRefresher.Nodes[1] != null && ((TreeItem)primaryRefresher.Nodes[1].Tag)?.Context.Items.Count != 0) || (secondaryRefresher != null && secondaryRefresher.Nodes[1] != null && ((TreeItem)secondaryRefresher.Nodes[1]?.Tag)?.Context.Items.Count != 0)) && !pageMode && viewStyle != 2);
                // Root branch for browseMode 0: overlayButton1 becomes the folder command and
                // overlayButton3 the up command. Up needs a visible parent, or the parent's parent
                // when node is the current item's own node. The list must also not belong to a
                // NodeListForm, unless the owner is a different ListViewItem whose own list is not
                // a NodeListForm.
                if (browseMode == 0 && NodeHelper.IsVisibleRoot(node)) {
                    overlayButton1.Image = IconResources.FolderImage();
                    overlayButton1.Enabled = (NodeHelper.IsVisibleRoot((System.Windows.Forms.TreeNode)currentItem?.Tag) && ((TreeItem)((System.Windows.Forms.TreeNode)currentItem?.Tag).Tag).Kind != 2 && currentNode == currentItem?.Tag);
                    overlayButton3.Image = IconResources.UpImage();
                    System.Windows.Forms.ListViewItem ownerItem = currentItem?.ListView?.Tag as System.Windows.Forms.ListViewItem;
                    overlayButton3.Enabled = (toolbarItem36.Enabled = (contextItem23.Enabled = (((node == currentItem?.Tag) ? NodeHelper.GetVisibleParent(node)?.Parent : NodeHelper.GetVisibleParent(node)) != null && (!(currentItem?.ListView?.Tag is NodeListForm) || (ownerItem != null && ownerItem != currentItem && !(ownerItem.ListView?.Tag is NodeListForm))))));
                    overlayButton2.Text = StringTable.GetString0();
                    // Without a current item tag, the folder command is disabled and
                    // overlayButton3 shows the current node's own text instead of a parent's.
                    if (currentItem?.Tag == null) {
                        overlayButton1.Enabled = false;
                        overlayButton3.Text = currentNode.Text;
                    }
                    contextItem28.Enabled = (toolbarItem25.Enabled = overlayButton1.Enabled);
                    // Label priority: the Mode 6 root node first. Next, when the button is
                    // enabled, the current item's node if it is a visible root, or else its
                    // visible parent. Otherwise the GetString0 value.
                    overlayButton1.Text = ((treeNode != null) ? treeNode.Text : (overlayButton1.Enabled && currentItem != null) ? (NodeHelper.IsVisibleRoot((System.Windows.Forms.TreeNode)currentItem.Tag) ? ((System.Windows.Forms.TreeNode)currentItem.Tag).Text : NodeHelper.GetVisibleParent((System.Windows.Forms.TreeNode)currentItem.Tag)?.Text) : StringTable.GetString0());
                    subMenuItem2.Enabled = (toolbarItem18.Enabled = false);
                    contextItem22.Enabled = (toolbarItem34.Enabled = toolbarItem34.Visible);
                } else {
                    // Non-root branch: in browseMode 0, folderNodes is refreshed from the node's
                    // context so the pageNodes comparisons below use the current folder list.
                    if (browseMode == 0) {
                        folderNodes = ((TreeItem)node.Tag).Context.CopyItems();
                    }
                    overlayButton1.Image = (overlayButton2.Image = (pageMode ? IconResources.PageImage() : IconResources.NextImage()));
                    overlayButton3.Image = IconResources.UpImage();
                    toolbarItem25.Enabled = NodeHelper.IsVisibleRoot((System.Windows.Forms.TreeNode)currentItem?.Tag);
                    // primaryEnabled is true outside browseMode 0. In browseMode 0 it needs a
                    // TagRefresher on infoLabel1, and is true when pageNodes equals folderNodes.
                    // Otherwise it depends on the refresher's node at index 1: false when missing,
                    // true when its Tag is null, else whether that TreeItem's context has items.
                    // For example, a Tag with 0 context items gives false.
                    bool primaryEnabled;
                    if (browseMode == 0) {
                        TagRefresher refresher = infoLabel1.Tag as TagRefresher;
                        if (refresher != null) {
                            if (pageNodes != folderNodes) {
                                if (refresher.Nodes[1] != null) {
                                    TreeItem item = (TreeItem)refresher.Nodes[1].Tag;
                                    if (item == null) {
                                        primaryEnabled = true;
                                    } else {
                                        primaryEnabled = (item.Context.Items.Count != 0);
                                    }
                                } else {
                                    primaryEnabled = false;
                                }
                            } else {
                                primaryEnabled = true;
                            }
                        } else {
                            primaryEnabled = false;
                        }
                    } else {
                        primaryEnabled = true;
                    }
                    contextItem20.Enabled = primaryEnabled;
                    overlayButton1.Enabled = primaryEnabled;
                    // secondaryEnabled applies the same checks to infoLabel2's refresher but is
                    // forced false in page mode, whatever the browse mode.
                    bool secondaryEnabled;
                    if (!pageMode) {
                        TagRefresher refresher = infoLabel2.Tag as TagRefresher;
                        if (refresher != null) {
                            if (pageNodes != folderNodes) {
                                if (refresher.Nodes[1] != null) {
                                    TreeItem item = (TreeItem)refresher.Nodes[1].Tag;
                                    if (item != null) {
                                        secondaryEnabled = (item.Context.Items.Count != 0);
                                    } else {
                                        secondaryEnabled = true;
                                    }
                                } else {
                                    secondaryEnabled = false;
                                }
                            } else {
                                secondaryEnabled = true;
                            }
                        } else {
                            secondaryEnabled = false;
                        }
                    } else {
                        secondaryEnabled = false;
                    }
                    contextItem21.Enabled = secondaryEnabled;
                    overlayButton2.Enabled = secondaryEnabled;
                    contextItem22.Enabled = (toolbarItem34.Enabled = true);
                    // Up is enabled with any current item, except in browseMode 0 when the item's
                    // list belongs to a NodeListForm.
                    overlayButton3.Enabled = (toolbarItem36.Enabled = (contextItem23.Enabled = (currentItem != null && (browseMode != 0 || !(currentItem?.ListView?.Tag is NodeListForm)))));
                    subMenuItem2.Enabled = (toolbarItem18.Enabled = (browseMode != 0 | pageMode));
                    // In page mode, overlayButton1 gets the page-mode label and overlayButton2
                    // none. Otherwise, with a refresher on infoLabel2, overlayButton1 reads as
                    // return and overlayButton2 as forward. Forward's enabled state repeats the
                    // secondaryEnabled rule, and its text stays when either button is enabled.
                    // Without a refresher, overlayButton1 reads as back.
                    if (pageMode) {
                        overlayButton1.Text = StringTable.PageModeText();
                        overlayButton2.Text = StringTable.GetString0();
                    } else {
                        TagRefresher refresher = infoLabel2.Tag as TagRefresher;
                        if (refresher != null) {
                            overlayButton1.Text = StringTable.ReturnText();
                            bool forwardEnabled;
                            if (pageNodes != folderNodes) {
                                if (refresher.Nodes[1] != null) {
                                    TreeItem item = (TreeItem)refresher.Nodes[1].Tag;
                                    if (item == null) {
                                        forwardEnabled = true;
                                    } else {
                                        forwardEnabled = (item.Context.Items.Count != 0);
                                    }
                                } else {
                                    forwardEnabled = false;
                                }
                            } else {
                                forwardEnabled = true;
                            }
                            overlayButton2.Enabled = forwardEnabled;
                            overlayButton2.Text = ((forwardEnabled || overlayButton1.Enabled) ? StringTable.ForwardText() : StringTable.GetString0());
                        } else {
                            overlayButton2.Text = StringTable.GetString0();
                            overlayButton1.Text = StringTable.BackText();
                        }
                    }
                }
                // text only receives an out value from FindNeighborItem and is not read
                // afterwards.
                string text;
                // flag and flag2 say whether a following item exists; flag3 says whether a
                // preceding one does. Outside browseMode 0, flag and flag2 are the same page test.
                // With 5 paged nodes, pageIndex 4 gives false because 5 equals 4 + 1, while
                // pageIndex 2 gives true if pageLimit is below 5. In browseMode 0 both come from
                // FindNeighborItem: flag with the group and parent filters (off while filterPaused
                // or searchActive), flag2 with both filters off.
                bool flag = ((browseMode != 0) ? (pageLimit < pageNodes.Count && pageNodes.Count != pageIndex + 1) : (fenbeTix.fenbeTix.FindNeighborItem(null, currentItem, StringTable.GetString0(), viewStyle, FilterFlags, FilterRecursive, groupFilterEnabled && !filterPaused && !searchActive, parentFilterEnabled && !filterPaused && !searchActive, 1, node != currentItem?.Tag, false, false, false, false, pageNodes, -1, out text, out _, out _) != null));
                bool flag2 = ((browseMode != 0) ? (pageLimit < pageNodes.Count && pageNodes.Count != pageIndex + 1) : (fenbeTix.fenbeTix.FindNeighborItem(null, currentItem, StringTable.GetString0(), viewStyle, FilterFlags, FilterRecursive, false, false, 1, node != currentItem?.Tag, false, false, false, false, pageNodes, -1, out text, out _, out _) != null));
                // Outside browseMode 0, flag3 is true past the first page. In browseMode 0 it
                // needs node to be the current item's node and scrubBar above its Minimum.
                bool flag3 = (browseMode != 0) ? (pageIndex != 0) : (node == currentItem?.Tag && scrubBar.Minimum != scrubBar.Value);
                // The reversed setting, local or default, swaps which flag drives the next and
                // previous command groups. Unreversed, next uses flag and previous uses flag3;
                // reversed, next uses flag3 and previous uses flag. leftButton and rightButton
                // ignore the reversal and always use flag2 and flag3.
                bool nextEnabled = (useLocalDirection ? localReversed : defaultReversed) ? flag3 : flag;
                sideButton2.Enabled = (toolbarItem30.Enabled = (contextItem13.Enabled = (contextItem15.Enabled = (toolbarItem5.Enabled = nextEnabled))));
                toolbarItem27.Enabled = (contextItem16.Enabled = ((useLocalDirection ? localReversed : defaultReversed) ? flag3 : flag2));
                leftButton.Enabled = flag2;
                toolbarItem26.Enabled = (contextItem17.Enabled = ((useLocalDirection ? localReversed : defaultReversed) ? flag2 : flag3));
                rightButton.Enabled = flag3;
                bool previousEnabled = (useLocalDirection ? localReversed : defaultReversed) ? flag : flag3;
                sideButton1.Enabled = (toolbarItem31.Enabled = (contextItem12.Enabled = (contextItem14.Enabled = (toolbarItem6.Enabled = previousEnabled))));
                dropDown10Item1.Enabled = (dropDown10Item2.Enabled = overlayButton3.Enabled && browseMode == 0);
                subMenuItem3.Enabled = (toolbarItem13.Enabled = overlayButton3.Enabled && browseMode == 0);
                toolbarItem12.Enabled = (subMenuItem4.Enabled = !pageMode && browseMode != 2);
                toolbarItem8.Enabled = (subMenuItem5.Enabled = browseMode == 0);
                contextItem26.Enabled = (toolbarItem22.Enabled = true);
                // toolbarItem14 enables unless viewStyle is 2, and needs items or a non-zero
                // browse mode; the text branch below can recompute it.
                toolbarItem14.Enabled = (contextItem9.Enabled = viewStyle != 2 && (itemCount != 0 || browseMode != 0));
                if (currentItem != null) {
                    toolbarItem11.Enabled = (subMenuItem6.Enabled = (itemCount != 0 || browseMode == 2 || toolbarItem27.Enabled || toolbarItem26.Enabled));
                } else {
                    toolbarItem11.Enabled = false;
                }
                currentNode = node;
                currentCount = itemCount;
                zoom = zoomLevel;
                previewTitle = caption;
                previewSubtitle = details;
                // Hover state is recomputed from the current cursor position converted to
                // contentPanel client coordinates.
                UpdateHoverState(contentPanel.PointToClient(new System.Drawing.Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y)));
                // This replaces the value set for toolbarItem12 and subMenuItem4 a few steps
                // above; only the visible-parent test decides their final state.
                toolbarItem12.Enabled = subMenuItem4.Enabled = (NodeHelper.GetVisibleParent(node) != null);
                // Text mode is used when path equals the GetString0 value, or for an image in
                // browseMode 0 when viewStyle is 2. Otherwise content reloads only when path
                // differs from shownPath. A repeated path leaves the current picture or text
                // untouched, and only the command states above change.
                if (path == StringTable.GetString0() || (isImage && browseMode == 0 && viewStyle == 2)) {
                    SetImageMode(false);
                    SetPanelMode(2);
                    imageShown = false;
                    infoTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Both;
                    imageBox.Hide();
                    toolbarItem15.Enabled = (contextItem6.Enabled = true);
                    // The count is folderNodes.Count in browseMode 2 and itemCount otherwise. More
                    // than one gives the list icon. Otherwise it is the file icon when path equals
                    // the node's FullPath ignoring case, or the link icon. For example, browseMode
                    // 2 with 3 folder nodes gives the list icon.
                    contextItem9.Visible = (toolbarItem14.Visible = (contextItem9.Enabled = (toolbarItem14.Enabled = viewStyle != 2 && (browseMode != 2 ? itemCount : folderNodes.Count) != 0)));
                    toolbarItem14.Image = (contextItem9.Image = ((viewStyle != 2 && (browseMode != 2 ? itemCount : folderNodes.Count) > 1) ? IconResources.ListImage() : ((string.Compare(path, ((TreeItem)node.Tag).FullPath, true) == 0) ? IconResources.FileImage() : IconResources.LinkImage())));
                    // Text commands enable only when details differ from the GetString0 value. In
                    // that case shownPath is reset and tabs become tabWidth spaces; otherwise
                    // GetString21 is shown.
                    if (toolbarItem16.Enabled = (contextItem7.Enabled = (contextItem8.Enabled = (details != StringTable.GetString0())))) {
                        shownPath = StringTable.GetString0();
                        infoTextBox.Text = details.Replace(StringTable.TabCharacter(), new string(' ', tabWidth));
                    } else {
                        infoTextBox.Text = StringTable.GetString21();
                    }
                    infoTextBox.Show();
                } else if (shownPath != path) {
                    // Recording the path and clearing the text resets the view. The error paths
                    // below set shownPath back to the GetString0 value, so a later call with the
                    // same path tries again.
                    shownPath = path;
                    infoTextBox.Text = StringTable.GetString0();
                    textScrollLine = 0;
                    infoTextBox.Hide();
                    if (isImage) {
                        imageShown = true;
                        imageScrolled = false;
                        // sizeModeIndex 2 sets zoom to -1.0 before loading; sizeModes maps the
                        // index to a PictureBoxSizeMode.
                        if (sizeModeIndex == 2) {
                            zoom = -1.0;
                        }
                        SetImageMode(true);
                        SetPanelMode(0);
                        imageBox.SizeMode = (System.Windows.Forms.PictureBoxSizeMode)sizeModes[sizeModeIndex];
                        dropDown2.Enabled = (contextItem4.Enabled = (dropDown3.Enabled = (contextItem5.Enabled = (toolbarItem4.Enabled = (contextItem1.Enabled = true)))));
                        toolbarItem2.Enabled = (contextItem3.Enabled = (toolbarItem1.Enabled = (dropDown1.Enabled = (contextItem2.Enabled = (toolbarItem3.Enabled = true)))));
                        toolbarItem14.Image = (contextItem9.Image = ((viewStyle == 2 || (browseMode != 2 ? itemCount : folderNodes.Count) <= 0) ? null : IconResources.ListImage()));
                        toolbarItem14.Visible = (contextItem9.Visible = (toolbarItem14.Image != null));
                        imageBox.Show();
                        int num = 0;
                        // Shortcut files with no supplied image are followed to their target. The
                        // target is the resolved path, or the node's Name when resolution gives
                        // the GetString0 value. It replaces path if that file exists; otherwise
                        // num becomes 8.
                        if (image == null && System.IO.Path.GetExtension(path).Equals(StringTable.ShortcutExtension(), System.StringComparison.OrdinalIgnoreCase)) {
                            string text2;
                            if ((text2 = ShellUtils.ResolveShortcutPath(path, 1000)) == StringTable.GetString0()) {
                                text2 = ((TreeItem)node.Tag).Name;
                            }
                            if (text2 != StringTable.GetString0()) {
                                if (System.IO.File.Exists(text2)) {
                                    path = text2;
                                } else {
                                    num = 8;
                                }
                            }
                        }
                        // num is the load result code, 0 meaning success. With neither a stream
                        // nor an image it becomes 10, overwriting an earlier 8. Otherwise the
                        // supplied image is used, or LoadImage is called with the handler
                        // registered for the lower-cased extension and writes its own code to num.
                        if (stream == null && image == null) {
                            num = 10;
                        } else {
                            currentImage = (image ?? fenbeTix.fenbeTix.LoadImage(fenbeTix.fenbeTix.ExtensionRegistry.GetFileItem(System.IO.Path.GetExtension(path).ToLower()), path, 100000, true, highQuality, false, out num, stream));
                            // A loaded image is turned to the current rotation before FitImage
                            // sizes it.
                            if (currentImage != null) {
                                RotateTo(rotation, currentImage);
                                FitImage();
                                contextItem8.Enabled = true;
                            }
                        }
                        // Any non-zero code disables every image command, clears imageShown and
                        // shownPath, and shows the error in the text box. Code 10 shows details;
                        // other codes index LoadErrorMessages.
                        if (num != 0) {
                            dropDown2.Enabled = (toolbarItem2.Enabled = (toolbarItem3.Enabled = (dropDown3.Enabled = (contextItem1.Enabled = (toolbarItem1.Enabled = (contextItem4.Enabled = (contextItem2.Enabled = (contextItem3.Enabled = (dropDown1.Enabled = false)))))))));
                            imageShown = (contextItem8.Enabled = false);
                            shownPath = StringTable.GetString0();
                            infoTextBox.Text = StringTable.LoadErrorPrefix() + (num == 10 ? details : fenbeTix.fenbeTix.LoadErrorMessages[num]) + StringTable.LoadErrorSuffix();
                            infoTextBox.Show();
                            imageBox.Hide();
                        }
                    } else {
                        SetImageMode(false);
                        SetPanelMode(2);
                        infoTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Both;
                        toolbarItem14.Image = (contextItem9.Image = ((viewStyle == 2 || (browseMode != 2 ? itemCount : folderNodes.Count) <= 0) ? null : IconResources.ListImage()));
                        toolbarItem14.Visible = (contextItem9.Visible = (toolbarItem14.Image != null));
                        // All text commands enable only when a stream was supplied.
                        contextItem7.Enabled = (toolbarItem16.Enabled = (contextItem6.Enabled = (toolbarItem15.Enabled = contextItem8.Enabled = (stream != null))));
                        if (toolbarItem16.Enabled) {
                            try {
                                long num2 = stream.Length % 100000000L;
                                byte[] array = new byte[num2];
                                stream.Read(array, 0, (int)num2);
                                System.Text.Encoding encoding;
                                // The encoding comes from a byte-order mark if found, else from
                                // DetectLegacyEncoding. When both give null the text box keeps its
                                // cleared text. Trailing NUL characters are trimmed and tabs
                                // expanded to tabWidth spaces.
                                if ((encoding = ShellUtils.DetectBomEncoding(array)) == null) {
                                    encoding = ShellUtils.DetectLegacyEncoding(array);
                                }
                                if (encoding != null) {
                                    string text3 = encoding.GetString(array).TrimEnd('\0');
                                    infoTextBox.Text = text3.Replace(StringTable.TabCharacter(), new string(' ', tabWidth));
                                }
                            } catch (System.Exception ex) {
                                fenbeTix.fenbeTix.LogMessage(0, true, StringTable.ReadErrorPrefix() + ex.Message);
                                fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                                infoTextBox.Text = StringTable.GetString0();
                            }
                        }
                        imageShown = false;
                        imageBox.Hide();
                        infoTextBox.Show();
                    }
                }
                // The deferred timer is stopped. If deferring was active with a pending wheel
                // refresh, DoEvents pumps queued messages while delayedUpdateActive is still true,
                // so wheel events handled then skip navigation. The flag is then cleared.
                SetHideTimer(0);
                if (delayedUpdateActive && pendingUiRefresh && fenbeTix.fenbeTix.UiStyle.DelayedUpdates) {
                    System.Windows.Forms.Application.DoEvents();
                    pendingUiRefresh = false;
                }
                delayedUpdateActive = false;
                UpdateNavigationState(wheelNavigates);
                // Text commands follow the final imageShown, which a failed image load has already
                // set false.
                EnableTextCommands(!imageShown);
                ShowTextCommands(!imageShown);
                ResetPreviewTimer(false);
                UpdateStatusBar();
            } catch (System.Exception ex2) {
                fenbeTix.fenbeTix.LogMessage(0, true, StringTable.PreviewErrorPrefix() + ex2.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, ex2.StackTrace);
                ClearPreview();
                SetHideTimer(0);
                delayedUpdateActive = false;
            } finally {
                GC.Collect();
            }
        }

        /// <summary>
        /// Moves to the paged item at index when browseMode is non-zero and index is below
        /// pageNodes.Count. Otherwise, when wheelNavigates is set, forward presses overlayButton2,
        /// backward presses overlayButton1, and Shift alone presses overlayButton3.
        /// </summary>
        private void SelectItemAt(int index, bool forward) {
            if (browseMode != 0 && index < pageNodes.Count) {
                pagedNode = null;
                if (openInList) {
                    // When pageNodes is the same list as folderNodes, the current item is reused;
                    // otherwise the node at index is looked up in the current item's list view.
                    System.Windows.Forms.ListViewItem listViewItem = (pageNodes == folderNodes) ? currentItem : ExplorerView.FindListViewItem(currentItem?.ListView, pageNodes[index], false);
                    if (listViewItem != null) {
                        object source = listViewItem.Tag;
                        System.Windows.Forms.ListViewItem openedItem = listViewItem;
                        System.Windows.Forms.ListViewItem listViewItem2 = listViewItem;
                        // The listing source is the item's Tag, or the item itself when its list
                        // view's Tag is a NodeListForm, ListViewItem or TreeNode.
                        if (listViewItem.ListView?.Tag is NodeListForm || listViewItem.ListView?.Tag is System.Windows.Forms.ListViewItem || listViewItem.ListView?.Tag is System.Windows.Forms.TreeNode) {
                            source = listViewItem;
                        }
                        ExplorerView view = ownerContext;
                        // A visible root opens a new listing, expanded when expandListing is set,
                        // and stores its node in listingNode. In folder mode the target is looked
                        // up again in the new listing's ItemList, falling back to the old item.
                        // The listing is then registered under ownerContext.
                        if (NodeHelper.IsVisibleRoot((System.Windows.Forms.TreeNode)listViewItem.Tag)) {
                            view = fenbeTix.fenbeTix.CreateListing(null, listingNode = (System.Windows.Forms.TreeNode)listViewItem.Tag, null, expandListing ? ((System.Windows.Forms.TreeNode)listViewItem.Tag) : null, source, SortColumn, SortOrder, 0L, 0, 0, false, false, false, false, false, false, false, true, true, out _);
                            if (pageNodes == folderNodes) {
                                listViewItem2 = (ExplorerView.FindListViewItem(view.ItemList, pageNodes[index], false) ?? listViewItem);
                            }
                            if (listViewItem2 != null) {
                                listViewItem = (openedItem = listViewItem2);
                            }
                            fenbeTix.fenbeTix.RegisterDocument(view, ownerContext);
                        } else if (followSelection && !searchActive) {
                            string text;
                            listViewItem2 = fenbeTix.fenbeTix.FindNeighborItem(currentItem, StringTable.GetString0(), viewStyle, FilterFlags, FilterRecursive, followSelection, false, (currentItem?.Index < listViewItem.Index) ? 1 : -1, false, false, false, false, false, listViewItem, browseMode == 2 ? folderNodes : pageNodes, -1, out text, out _, out _);
                            if (listViewItem2 != null) {
                                listViewItem = (openedItem = listViewItem2);
                            }
                        }
                        // shownPath, currentNode and the page offset are reset before OpenItem, so
                        // the next preview treats the opened item's path as new.
                        shownPath = StringTable.GetString0();
                        currentNode = null;
                        SetPageOffset(0);
                        fenbeTix.fenbeTix.OpenItem(view, this, (System.Windows.Forms.TreeNode)listViewItem.Tag, openedItem);
                        FocusItemList();
                    } else {
                        toolbarItem30.Enabled = (contextItem13.Enabled = (contextItem15.Enabled = (toolbarItem5.Enabled = !(pageNodes.Count == pageIndex + 1))));
                        toolbarItem31.Enabled = (contextItem12.Enabled = (contextItem14.Enabled = (toolbarItem6.Enabled = pageIndex != 0)));
                        fenbeTix.fenbeTix.PopulateListItem(ownerContext, this, currentNode, currentItem, previewTitle, StringTable.GetString0(), pageNodes, index);
                    }
                } else {
                    toolbarItem30.Enabled = (contextItem13.Enabled = (contextItem15.Enabled = (toolbarItem5.Enabled = !(pageNodes.Count == pageIndex + 1))));
                    toolbarItem31.Enabled = (contextItem12.Enabled = (contextItem14.Enabled = (toolbarItem6.Enabled = pageIndex != 0)));
                    // Without openInList the same happens, but PopulateListItem gets null instead
                    // of the current item.
                    fenbeTix.fenbeTix.PopulateListItem(ownerContext, this, currentNode, null, previewTitle, StringTable.GetString0(), pageNodes, index);
                }
            } else if (wheelNavigates) {
                // The test matches Shift held alone; Shift combined with another modifier counts
                // as not held.
                if (System.Windows.Forms.Control.ModifierKeys != System.Windows.Forms.Keys.Shift) {
                    if (forward) {
                        if (overlayButton2.Enabled) {
                            OnCommandClick(overlayButton2, new EventArgs());
                        }
                    } else if (overlayButton1.Enabled) {
                        OnCommandClick(overlayButton1, new EventArgs());
                    }
                } else if (overlayButton3.Enabled && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift) {
                    OnCommandClick(overlayButton3, new EventArgs());
                }
            }
        }

        /// <summary>
        /// The menu item's Tag indexes zoomSteps, whose percentage is divided by 100. When
        /// sizeModeIndex is non-zero, a step below fitZoom clamps zoom to fitZoom; a 50 step with
        /// fitZoom 0.8 gives 0.8. In that case zoomStepIndex changes only if zoom was not already
        /// fitZoom. ApplyZoomStep always receives the chosen index, and the view is then rescrolled
        /// to its current position.
        /// </summary>
        private void OnZoomChanged(object sender, System.EventArgs e) {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            int num = (int)((MenuItem)sender).Tag;
            if (sizeModeIndex != 0) {
                if (zoomSteps[num] / 100.0 < fitZoom) {
                    if (zoom != fitZoom) {
                        zoomStepIndex = num;
                        zoom = fitZoom;
                    }
                } else {
                    zoom = zoomSteps[zoomStepIndex = num] / 100.0;
                }
            }
            ApplyZoomStep(sizeModeIndex, num);
            ScrollTo(contentPanel.AutoScrollPosition.X, contentPanel.AutoScrollPosition.Y);
            UpdateStatusBar();
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// The wheel navigates when wheelNavigates is set and Control is not the pressed key, or
        /// when wheelNavigates is off and Control is pressed. Navigation is skipped during a
        /// deferred update; when it does run, it sets pendingUiRefresh for UpdatePreview.
        /// Otherwise, with an image shown, it zooms at the cursor. The sign of Delta times scroll
        /// lines divided by 120 picks the direction: -120 with 3 lines gives -3 and false, and 0
        /// gives true.
        /// </summary>
        public void OnMouseActivate(object sender, System.Windows.Forms.MouseEventArgs e) {
            bool handlersEnabled = fenbeTix.fenbeTix.HandlersEnabled;
            fenbeTix.fenbeTix.HandlersEnabled = false;
            StopHoverTimer();
            if (wheelNavigates == (PressedKey != System.Windows.Forms.Keys.ControlKey)) {
                if (!delayedUpdateActive) {
                    OnMouseWheelScroll(sender, e);
                    pendingUiRefresh = true;
                }
            } else if (imageShown) {
                ZoomAt(e.Delta * System.Windows.Forms.SystemInformation.MouseWheelScrollLines / 120 >= 0, e.X, e.Y);
                UpdateStatusBar();
            }
            fenbeTix.fenbeTix.HandlersEnabled = handlersEnabled;
        }

        /// <summary>
        /// Wheel direction is compared with != against the reversed setting. Unreversed, a positive
        /// Delta triggers toolbarItem31 and a negative one toolbarItem30. Reversed, +120 fails the
        /// first test (true != true is false) and passes the second, triggering toolbarItem30.
        /// Either item acts only if enabled.
        /// </summary>
        private void OnMouseWheelScroll(object sender, System.Windows.Forms.MouseEventArgs e) {
            bool handlersEnabled = fenbeTix.fenbeTix.HandlersEnabled;
            fenbeTix.fenbeTix.HandlersEnabled = false;
            if (e.Delta > 0 != (useLocalDirection ? localReversed : defaultReversed) && toolbarItem31.Enabled) {
                OnNavigateClick(toolbarItem31, e);
            } else if (e.Delta < 0 != (useLocalDirection ? localReversed : defaultReversed) && toolbarItem30.Enabled) {
                OnNavigateClick(toolbarItem30, e);
            }
            fenbeTix.fenbeTix.HandlersEnabled = handlersEnabled;
        }

        /// <summary>
        /// Calls ZoomAt with true only when the sender is toolbarItem2 or contextItem2, and false
        /// for any other sender, at the panel's current AutoScrollPosition.
        /// </summary>
        private void OnScrollPositionChanged(object sender, System.EventArgs e) {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            ZoomAt(sender.Equals(toolbarItem2) || sender.Equals(contextItem2), contentPanel.AutoScrollPosition.X, contentPanel.AutoScrollPosition.Y);
            UpdateStatusBar();
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// For an image, the file behind the node at index 1 of contextItem28's refresher is
        /// copied, provided its FullPath differs from the GetString0 value. For text,
        /// RichTextBox.Copy copies the current selection.
        /// </summary>
        private void CopySelection(object sender, System.EventArgs e) {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            if (imageShown) {
                TagRefresher refresher = contextItem28.Tag as TagRefresher;
                if (refresher != null && refresher.Nodes[1] != null) {
                    string fullPath = ((TreeItem)refresher.Nodes[1].Tag).FullPath;
                    if (fullPath != StringTable.GetString0()) {
                        NodeHelper.CopyFileToClipboard(fullPath);
                    }
                }
            } else {
                infoTextBox.Copy();
            }
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Saves and restores HandlersEnabled around refreshing the status bar and then refitting
        /// the image.
        /// </summary>
        private void RefreshLayout(object sender, System.EventArgs e) {
            bool handlersEnabled = fenbeTix.fenbeTix.HandlersEnabled;
            fenbeTix.fenbeTix.HandlersEnabled = false;
            UpdateStatusBar();
            FitImage();
            fenbeTix.fenbeTix.HandlersEnabled = handlersEnabled;
        }

        /// <summary>
        /// TagNumber also receives the current rotation; its result is passed to RotateTo together
        /// with currentImage.
        /// </summary>
        private void SetZoomFromTag(object sender, System.EventArgs e) {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            // The rotation comes from the menu item's string Tag.
            RotateTo(TagNumber(((MenuItem)sender).Tag, rotation), currentImage);
            UpdateStatusBar();
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Steps rotation by one quarter and wraps with % 4, so 3 becomes 0.
        /// </summary>
        private void RotateImage(object sender, System.EventArgs e) {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            RotateTo((rotation + 1) % 4, currentImage);
            UpdateStatusBar();
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Only shows the help topic held in fenbeTix.HelpTopic.
        /// </summary>
        private void ApplyCurrentSetting(object sender, System.EventArgs e) {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            fenbeTix.fenbeTix.ShowHelpTopic(fenbeTix.fenbeTix.HelpTopic);
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Marks the preview focused. For images it focuses contentPanel; for text it focuses
        /// infoTextBox, unless keepListFocus is set or the box already has focus.
        /// </summary>
        public void FocusPreview(object sender, System.EventArgs e) {
            bool handlersEnabled = fenbeTix.fenbeTix.HandlersEnabled;
            fenbeTix.fenbeTix.HandlersEnabled = false;
            fenbeTix.fenbeTix.UiStyle.SetFocusState(true, false);
            previewFocused = true;
            if (imageShown) {
                contentPanel.Focus();
            } else if (!keepListFocus && !infoTextBox.Focused) {
                infoTextBox.Focus();
            }
            fenbeTix.fenbeTix.HandlersEnabled = handlersEnabled;
        }

        /// <summary>
        /// Clears previewFocused; if the image box or its panel has focus, focus is set on
        /// imageBox.
        /// </summary>
        private void ReleaseFocus(object sender, System.EventArgs e) {
            previewFocused = false;
            if (imageBox.Focused || contentPanel.Focused) {
                imageBox.Focus();
            }
        }
    }
}
