/*
 * Fills the numbered context menus for the current view style, opens standalone browser, folder
 * and node-list windows, and runs the form's document commands. Numbered menu entries carry an int
 * Tag from 10 to 100, which the shared SetPriority handler reads. Folder and node-list windows
 * copy image lists from dockWindows[0] and are registered in dockWindows or nodeLists; browsers go
 * into browsers. Most command handlers set IsBusy to false on entry and back to true before
 * leaving. Most edits to ItemCatalog open an ActionContext, record the object before the dialog,
 * and on OK set ChangeCount's low bit, record it again and push the BeginRange result; a cancel
 * calls BeginRange and pushes nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using Explorer;
using MenuItem = App.FileTree.MenuItem;
using StringTable = Resources.StringTable;

namespace fenbeTix
{
    public partial class fenbeTix : Form
    {
        /// <summary>
        /// Rebuilds the menu for the current view style. The style number picks one of six layouts,
        /// 0 to 5; any other number yields only the setup entry, a separator and the category
        /// entry. Labels come from the document's Progress numbering when its SavedFlags has
        /// AltSourceFlag set, which OnPropertiesClick toggles, and from the registry default
        /// otherwise. Styles 0 to 4 insert each entry at index 0, so the last one built (Tag 100)
        /// ends up first. Style 5 appends but computes its Tags in descending order.
        /// </summary>
        private void BuildContextMenu(ContextMenuStrip menu)
        {
            //initialize indent
            string indent = StringTable.GetString0();

            //get view settings
            NodeHelper document = NodeHelper.GetOwnerFileTree(RootNode);

            //get numbering symbol settings
            CommandMenuItem numbering = ((ItemCatalog.SavedFlags & NodeHelper.AltSourceFlag) != 0) ? document.Progress : ExtensionRegistry.DefaultScale;

            //empty the navigation menu items
            menu.Items.Clear();

            //initialize its view
            int view = TreeController.ColumnSettings.Scale;

            //node to get view from
            if (CurrentNode != null)
            {
                // The view keeps the controller's column Scale when CurrentNode is null or has no
                // display node.
                TreeNode sn = NodeHelper.GetDisplayNode(CurrentNode);

                if (sn != null)
                {
                    // A node's own Scale is read only when PerNodeSettings is on and the
                    // controller is not in tree mode. Otherwise the controller's Scale is used,
                    // the same as the default above.
                    view = ExtensionRegistry.PerNodeSettings && !TreeController.InTreeMode ? ((ViewSettings)((TreeItem)sn.Tag).Payload).Scale : TreeController.ColumnSettings.Scale;
                }
            }

            //add setup item
            MenuItem setupItem = new MenuItem(StringTable.CachedString761());
            // Tag 0 marks the setup entry for SetPriority. Every numbered entry built below gets a
            // Tag between 10 and 100.
            setupItem.Tag = 0;
            setupItem.ShowCheckMark = ExtensionRegistry.MenuStyle;
            setupItem.Click += new EventHandler(SetPriority);
            menu.Items.Add(setupItem);

            // level counts entries from 1 and drives the label, while t advances by step up to 10
            // and drives the Tag. With step 2 only five entries are made: t = 2, 4, 6, 8, 10 with
            // levels 1 to 5.
            int level, step, t;
            MenuItem item;

            // Style 2 inserts into the menu passed in, ahead of the setup entry. The other styles,
            // the trailing separator and the category entry go to cmbView.
            switch (view)
            {
                case 2:
                    level = 1;
                    // SingleStep gives ten entries with Tags 10, 20 … 100. Without it, step 2
                    // gives Tags 20, 40, 60, 80, 100.
                    step = numbering.Level2SingleStep ? 1 : 2;

                    t = step;
                    while (t <= 10)
                    {
                        // indent is never reset in this style, so each entry's suffix has one more
                        // Level2Mark than the entry before. Level2Break is added once, before the
                        // sixth mark, and a sixth pass happens only with step 1.
                        if (level == 6)
                        {
                            indent += numbering.Level2Break;
                        }
                        indent += numbering.Level2Mark;

                        // Level 10 takes its own label string; levels 1 to 9 use String539 plus
                        // the digit. The String539-to-String540 swap applies only to the label
                        // text, not to indent itself, which keeps accumulating unchanged.
                        item = new MenuItem(
                            ((level == 10) ? StringTable.CachedString762()
                            : StringTable.String539() + (level % 10).ToString()) +
                            StringTable.CachedString763() +
                            indent.Replace(StringTable.String539(), StringTable.String540()));
                        // Example: with step 2 the third pass has t = 6 and level 3, so the Tag is
                        // 60.
                        item.Tag = t * 10;
                        item.ShowCheckMark = ExtensionRegistry.MenuStyle;
                        item.Click += new EventHandler(SetPriority);
                        // Inserting at index 0 puts each entry above all earlier ones, including
                        // the setup entry.
                        menu.Items.Insert(0, item);

                        //bump
                        t += step;
                        level++;
                    }
                    break;

                case 3:
                    level = 1;
                    step = numbering.Level3SingleStep ? 1 : 2;

                    t = step;
                    while (t <= 10)
                    {
                        // Half-step labels are used only when both SingleStep and Halves are set.
                        // In this style indent is rebuilt from scratch on every pass.
                        if (numbering.Level3SingleStep && numbering.Level3Halves)
                        {
                            //is column whole or fraction
                            if (level % 2 != 0)
                            {
                                // Odd levels use integer division: level 3 gives 3 / 2 = 1,
                                // followed by CachedString764.
                                indent = (level / 2).ToString() + StringTable.CachedString764();
                            }
                            else
                            {
                                // Even levels: level 4 gives 2 followed by CachedString765.
                                // Consecutive levels therefore alternate suffixes, while the
                                // number rises every second level.
                                indent = (level / 2).ToString() + StringTable.CachedString765();
                            }

                            // level % 10 maps level 10 to 0 and leaves levels 1 to 9 as they are.
                            indent = indent + StringTable.CachedString766() + (level % 10).ToString() + StringTable.GetString51();
                        }
                        else
                        {
                            // Without halves, level 10 puts CachedString767 in place of
                            // GetString21 before the digit, and % 10 again turns 10 into 0.
                            indent =
                                ((level == 10) ? StringTable.CachedString767()
                                : StringTable.GetString21()) +
                                StringTable.String539() +
                                (level % 10).ToString();
                        }

                        // Level3Prefix decides whether the symbol goes before or after the
                        // numbering text. Either way it is joined by GetString21, with String539
                        // swapped for String540 in the symbol.
                        if (numbering.Level3Prefix)
                        {
                            indent = numbering.Level3Symbol.Replace(StringTable.String539(), StringTable.String540()) + StringTable.GetString21() + indent;
                        }
                        else
                        {
                            indent = indent + StringTable.GetString21() + numbering.Level3Symbol.Replace(StringTable.String539(), StringTable.String540());
                        }

                        item = new MenuItem(indent);
                        item.Tag = t * 10;
                        item.ShowCheckMark = ExtensionRegistry.MenuStyle;
                        item.Click += new EventHandler(SetPriority);
                        // Inserted at index 0 as in style 2, but into cmbView.
                        cmbView.Items.Insert(0, item);

                        //bump
                        t += step;
                        level++;
                    }
                    break;

                case 5:
                    level = 1;
                    step = numbering.Level5SingleStep ? 1 : 2;

                    t = step;
                    while (t <= 10)
                    {
                        // Same gating as style 3: halves need both Level5SingleStep and
                        // Level5Halves.
                        if (numbering.Level5SingleStep && numbering.Level5Halves)
                        {
                            //is column whole or fraction
                            if (level % 2 != 0)
                            {
                                // Odd levels round up: level 1 gives 1 and level 3 gives 3 / 2 + 1
                                // = 2.
                                indent = (level / 2 + 1).ToString();
                            }
                            else
                            {
                                // Even levels put Level5HalfMark before the half count, so level 4
                                // gives HalfMark followed by 2.
                                indent = numbering.Level5HalfMark + (level / 2).ToString();
                            }

                            indent = indent + StringTable.CachedString766() + (level % 10).ToString() + StringTable.GetString51();
                        }
                        else
                        {
                            indent =
                                ((level == 10) ? StringTable.CachedString767()
                                : StringTable.GetString21()) +
                                StringTable.String539() +
                                (level % 10).ToString();
                        }

                        // Level5Prefix places the cleaned symbol before or after the text,
                        // mirroring style 3.
                        if (numbering.Level5Prefix)
                        {
                            indent = numbering.Level5Symbol.Replace(StringTable.String539(), StringTable.String540()) + StringTable.GetString21() + indent;
                        }
                        else
                        {
                            indent = indent + StringTable.GetString21() + numbering.Level5Symbol.Replace(StringTable.String539(), StringTable.String540());
                        }

                        item = new MenuItem(indent);
                        // Tags run downward here. With step 1 the first pass (t = 1) gets 100 and
                        // the tenth gets 10. With step 2 the Tags are 100, 80, 60, 40, 20. Because
                        // Add appends, entries still appear in the order 100 downward as they are
                        // built.
                        item.Tag = 100 - (t - step) * 10;
                        item.ShowCheckMark = ExtensionRegistry.MenuStyle;
                        item.Click += new EventHandler(SetPriority);
                        cmbView.Items.Add(item);

                        //bump
                        t += step;
                        level++;
                    }
                    break;

                case 4:
                    level = 1;
                    // step again decides between ten entries and five.
                    step = numbering.Level4SingleStep ? 1 : 2;

                    t = step;
                    while (t <= 10)
                    {
                        // Level4Labels is indexed by t - 1, so step 1 reads indexes 0 to 9 and
                        // step 2 reads only 1, 3, 5, 7 and 9. The array needs at least ten
                        // elements for step 1.
                        item = new MenuItem(
                            ((level == 10) ? StringTable.CachedString762()
                            : StringTable.String539() + (level % 10).ToString()) +
                            StringTable.CachedString763() +
                            (numbering.Level4Prefix
                            ? numbering.Level4Symbol.Replace(StringTable.String539(), StringTable.String540()) + StringTable.GetString21() + numbering.Level4Labels[t - 1]
                            : numbering.Level4Labels[t - 1] + StringTable.GetString21() + numbering.Level4Symbol.Replace(StringTable.String539(), StringTable.String540())));
                        item.Tag = t * 10;
                        item.ShowCheckMark = ExtensionRegistry.MenuStyle;
                        item.Click += new EventHandler(SetPriority);
                        cmbView.Items.Insert(0, item);

                        //bump
                        t += step;
                        level++;
                    }
                    break;

                case 1:
                    // The submenu gets one String591 entry here. It serves as DropDown for the
                    // setup entry and for the nine entries below 100.
                    cmbViewSubmenu.Items.Add(StringTable.String591());

                    // Style 1 ignores step: counter always yields ten entries with Tags 10 to 100.
                    // The label shows counter / 10 (30 gives 3) plus String428, or CachedString768
                    // for 100.
                    for (int counter = 10; counter <= 100; counter += 10)
                    {
                        item = new MenuItem(
                            ((counter == 100) ? StringTable.CachedString768()
                            : StringTable.String539() + (counter / 10).ToString() + StringTable.String428())
                            + StringTable.GetString21() +
                            numbering.Level1Symbol.Replace(StringTable.String539(), StringTable.String540()));
                        item.Tag = counter;
                        item.ShowCheckMark = ExtensionRegistry.MenuStyle;
                        item.Click += new EventHandler(SetPriority);

                        // Only the entry with Tag 100 has no drop-down.
                        if (counter != 100)
                        {
                            item.DropDown = cmbViewSubmenu;
                        }

                        cmbView.Items.Insert(0, item);
                    }

                    setupItem.DropDown = cmbViewSubmenu;

                    // The heading is inserted last at index 0, so it sits above all ten entries.
                    // Its click goes to OnSetValueClick rather than SetPriority, and it carries no
                    // Tag.
                    MenuItem heading = new MenuItem(StringTable.CachedString769());
                    heading.ShowCheckMark = ExtensionRegistry.MenuStyle;
                    cmbView.Items.Insert(0, heading);
                    heading.Click += new EventHandler(OnSetValueClick);
                    break;

                case 0:
                    level = 1;
                    step = numbering.Level0SingleStep ? 1 : 2;

                    t = step;
                    while (t <= 10)
                    {
                        // Style 0 takes whole labels from Level0Labels[t - 1], using the same
                        // index pattern as style 4.
                        item = new MenuItem(
                            ((level == 10) ? StringTable.CachedString762()
                            : StringTable.String539() + (level % 10).ToString()) +
                            StringTable.CachedString763() +
                            numbering.Level0Labels[t - 1].Replace(StringTable.String539(), StringTable.String540()));
                        item.Tag = t * 10;
                        item.ShowCheckMark = ExtensionRegistry.MenuStyle;
                        item.Click += new EventHandler(SetPriority);
                        cmbView.Items.Insert(0, item);

                        //bump
                        t += step;
                        level++;
                    }
                    break;
            }

            //append items
            cmbView.Items.Add(new ToolStripSeparator());

            // The category entry is enabled only when PerNodeSettings is on, the same switch that
            // lets a node's own Scale be read above.
            MenuItem categoryItem = new MenuItem(StringTable.CachedString770());
            categoryItem.ShowCheckMark = ExtensionRegistry.MenuStyle;
            categoryItem.Click += new EventHandler(ChangeCategory);
            categoryItem.Enabled = ExtensionRegistry.PerNodeSettings;

            cmbView.Items.Add(categoryItem);
        }

        /// <summary>
        /// Checks the option matching view 0, 1 or 2 and clears the other two; any other value
        /// leaves all three unchecked.
        /// </summary>
        public void SetViewMode(int view)
        {
            viewOption1.Checked = (view == 1);
            viewOption2.Checked = (view == 2);
            viewOption0.Checked = (view == 0);
        }

        /// <summary>
        /// Opens a standalone BrowserForm. When listing is given, a listing view is built first,
        /// and node and item are resolved against it before OpenItem receives them.
        /// </summary>
        public void OpenNodeWindow(TreeNode source, object listing, TreeNode node, ListViewItem item, bool activate)
        {
            ExplorerView view = null;

            if (listing != null)
            {
                bool refresh = false;
                bool created;

                // refresh and created are filled by BuildListing but not read afterwards here.
                view = BuildListing(null, node, null, null, listing, ExtensionRegistry.SortColumn, ExtensionRegistry.SortDirection, 0L, 0, 0,
                    false, false, false, false, false, false, false, true, true, ref refresh, out created);

                // item's Tag is cast to TreeNode; a null item passes null to the lookup. view?.
                // yields null when BuildListing returned null.
                ListViewItem match = view?.FindItemForNode((TreeNode)item?.Tag);

                // Resolution order: a matching row replaces both item and node. Failing that, a
                // NodeListForm listing takes node from item's Tag and keeps item. Otherwise item
                // becomes the first row of the view's list, or null when the list is absent or
                // empty, and node stays as passed.
                if (match != null)
                {
                    item = match;
                    node = (TreeNode)item.Tag;
                }
                else if (listing is NodeListForm)
                {
                    node = (TreeNode)item?.Tag;
                }
                else
                {
                    ListView list = view != null ? view.ItemList : null;
                    item = list != null && list.Items.Count != 0 ? list.Items[0] : null;
                }
            }

            BrowserForm browser = new BrowserForm(StringTable.CachedString771());
            browser.SaveLayoutOnClose = false;
            browser.AllowDocking = false;
            browser.InTreeMode = ExtensionRegistry.TreeModeDefault;
            browser.ShowInTaskbar = true;
            browser.TabText = StringTable.CachedString772();
            browser.WindowType = DisplayMode.Standalone;
            browser.PreviewIndex = 0;
            browser.Width = ExtensionRegistry.BrowserWidth;
            browser.Height = ExtensionRegistry.BrowserHeight;
            browser.SortColumn = ExtensionRegistry.SortColumn;
            browser.SortOrder = ExtensionRegistry.SortDirection;
            browser.SourceNode = source;

            // A nonzero result from the first call is treated as failure. The same value is then
            // set with attribute 20 on the handle of the content's top-level control.
            if (DwmSetWindowAttribute(browser.Handle, 19, new int[] { 1 }, 4) != 0)
            {
                DwmSetWindowAttribute(browser.Content.TopLevelControl.Handle, 20, new int[] { 1 }, 4);
            }

            browser.ThumbnailStrip.Visible = true;
            browser.InfoBar.Visible = true;

            // The browser is registered in browsers before its view options are applied and the
            // item is opened.
            browsers.Add(browser);

            browser.SetActive(true);
            browser.SetColumn(0, ViewDefaults.ColumnWidth);
            browser.SetFontOption(ViewDefaults.FontSize);
            browser.SetBackOption(ViewDefaults.BackColor);
            browser.SetColorOption(ViewDefaults.TextColor);
            browser.SetPreviewImage(ViewDefaults.PreviewSource, null);
            browser.SetLayoutOption(ViewDefaults.LayoutMode);
            browser.SetDisplayOption(ViewDefaults.DisplayStyle);
            browser.SetLayoutOption(ViewDefaults.LayoutSpacing);
            browser.SetDisplayOption(ViewDefaults.DisplayScale);
            browser.SetDetailOption(ExtensionRegistry.DetailMode);
            browser.SetWrapOption(ExtensionRegistry.WrapMode);
            browser.SetDetailOption(ViewDefaults.DetailLevel);
            browser.SetEdgeOption(ViewDefaults.EdgeStyle);
            browser.SetFrameOption(ViewDefaults.FrameStyle);
            browser.SetFontOption(ViewDefaults.FontStyle);
            browser.SetWrapOption(ViewDefaults.WrapText);
            browser.SetGridVisible(false);
            browser.SetGapOption(ViewDefaults.GapSize);
            browser.SetHoverOption(ViewDefaults.HoverDelay);
            browser.SetHeightOption(ViewDefaults.RowHeight);
            browser.SetBackOption(ViewDefaults.BackImageMode);
            browser.SetIconOption(ViewDefaults.IconSize);
            browser.SetIndentOption(ViewDefaults.IndentSize);
            browser.SetEdgeOption(ViewDefaults.EdgeWidth);
            browser.SetJustifyOption(ViewDefaults.JustifyMode);
            browser.SetFrameOption(ViewDefaults.FrameWidth);
            browser.SetKeyOption(ViewDefaults.KeyMode);

            Panel panel = browser.ContentPanel;
            browser.ToolBar.Enabled = true;
            panel.Enabled = true;

            // The host's Tag is set to the browser itself, as CreateFolderView and
            // FindOrCreateNodeWindow also do for their windows.
            browser.ParentHost.Tag = browser;

            // view is still null here when no listing was passed.
            OpenItem(view, browser, node, item);

            A(true, false);
        }

        /// <summary>
        /// Opens a standalone ExplorerView on source, registers it in dockWindows, and selects
        /// selectNode's row if one is found. dockWindows[0] must exist, because its view index,
        /// compact flag and image lists are copied.
        /// </summary>
        public ExplorerView CreateFolderView(TreeNode source, TreeNode selectNode)
        {
            ExplorerView view = new ExplorerView();
            view.SaveLayoutOnClose = false;
            view.StateKey = StringTable.CachedString773();
            view.InTreeMode = ExtensionRegistry.TreeModeDefault;
            // With per-node settings the column settings come from source's TreeItem payload;
            // otherwise the registry defaults are used.
            view.ColumnSettings = ExtensionRegistry.PerNodeSettings ? (ViewSettings)((TreeItem)source.Tag).Payload : ExtensionRegistry.DefaultViewSettings;
            view.ActiveViewIndex = dockWindows[0].ActiveViewIndex;
            view.IsCompact = dockWindows[0].IsCompact;
            view.ShowInTaskbar = true;
            view.TabText = StringTable.String749() + ItemCatalog.TabText + StringTable.GetString51();
            view.Owner = ItemCatalog;
            view.CurrentNode = source;
            // The icon is built from source's image index through a Bitmap and its HICON.
            view.Icon = Icon.FromHandle(new Bitmap(IconLookup.GetImage(source.ImageIndex)).GetHicon());
            view.WindowType = DisplayMode.Standalone;

            ((TreeItem)source.Tag).PrevNode = null;

            // The view is added before SetActive and LoadNode, so it is already in dockWindows
            // while it loads.
            dockWindows.Add(view);

            view.SetActive(true);
            view.ResetLayout();
            view.ItemList.BackColor = ExtensionRegistry.ListBackColor;
            view.ItemList.FullRowSelect = ExtensionRegistry.FullRowSelect;
            view.ApplyToolTipDelay();

            // Using the first window's ImageList objects makes the same image indexes show the
            // same icons in both views.
            view.ItemList.SmallImageList = dockWindows[0].ItemList.SmallImageList;
            view.ItemList.LargeImageList = dockWindows[0].ItemList.LargeImageList;

            view.AddressBox.Enabled = false;
            view.ParentHost.Tag = view;

            // The node is loaded before the list is searched for selectNode below.
            view.LoadNode(source, null, false, false, true, true);

            //first select
            view.ItemList.Focus();

            // TreeController switches to the new view only if the list actually took focus.
            if (view.ItemList.Focused)
            {
                TreeController = view;
            }

            // A null result, meaning selectNode has no row, leaves nothing selected.
            ListViewItem l = ExplorerView.FindListViewItem(view.ItemList, selectNode, false);

            if (l != null)
            {
                l.Selected = true;
                l.EnsureVisible();
            }

            A(true, false);

            return view;
        }

        /// <summary>
        /// Returns the window already registered in nodeLists for source, or builds a new one; a
        /// null source returns null. A window built with a non-null alternateRoot is never
        /// registered, so every such call builds a fresh window.
        /// </summary>
        public static NodeListForm FindOrCreateNodeWindow(TreeNode source, TreeNode selectNode, TreeNode alternateRoot, bool activate)
        {
            if (source == null)
            {
                return null;
            }

            if ((alternateRoot == null) && nodeLists.ContainsValue(source))
            {
                // nodeLists maps each window to its source, so the window is found by value.
                // ContainsValue above ensures First() has a match.
                NodeListForm existing = nodeLists.First(pair => pair.Value == source).Key;

                // A null key falls through to the final return null.
                if (existing != null)
                {
                    // Prior selection is cleared so that only selectNode's row, if found, ends up
                    // selected.
                    existing.ItemList.SelectedItems.Clear();

                    ListViewItem l = ExplorerView.FindListViewItem(existing.ItemList, selectNode, false);

                    if (l != null)
                    {
                        l.Selected = true;
                        l.EnsureVisible();
                    }

                    // Both branches return the same window; activate adds only activation and the
                    // host Tag.
                    if (activate)
                    {
                        existing.ActivateView(true);
                        existing.ParentHost.Tag = existing;
                        return existing;
                    }
                    else
                    {
                        return existing;
                    }
                }
            }
            else
            {
                // The 6 passed here is the same index used below for TreeRoot,
                // ShowAlternateDefaults and ColumnSetDefaults.
                NodeListForm window = new NodeListForm(StringTable.CachedString774(), 6);

                window.SaveLayoutOnClose = false;
                window.AllowDocking = false;
                window.AllowDrop = true;
                window.IsDetached = true;
                window.ShowInTaskbar = true;
                window.TabText = StringTable.CachedString775() + ItemCatalog.TabText + StringTable.GetString51();
                window.RootNode = source;
                window.AlternateRootNode = alternateRoot;
                window.Icon = Icon.FromHandle(new Bitmap(IconLookup.GetImage(source.ImageIndex)).GetHicon());
                window.WindowType = DisplayMode.Standalone;
                // source.Tag must be a TreeItem, since NodeList comes from its Context.
                window.NodeList = ((TreeItem)source.Tag).Context.Items;

                window.RootNode = source;

                // The tag string passed to ShowNodes is String567, then the tags built for source,
                // then String618.
                window.ShowNodes(0L, 0L,
                    StringTable.String567() +
                    NodeHelper.BuildNodeTags(source) +
                    StringTable.String618(),
                    false, true, true);

                // One chained assignment sets Visible to true on every listed item. The refresh
                // pair and the items in the next assignment are set to false separately.
                window.LabelMenuItem.Visible = window.LabelButton.Visible = window.RefreshMenuItem.Visible =
                window.ResetItemsMenuItem.Visible = window.ResetItemsButton.Visible =
                window.PropertiesMenuItem.Visible = window.PropertiesButton.Visible =
                window.HelpMenuItem.Visible = window.HelpButton.Visible =
                window.FilterMenuItem.Visible = window.FilterButton.Visible =
                window.GroupMenuItem.Visible = window.GroupButton.Visible =
                window.SearchMenuItem.Visible = window.RatingMenuItem.Visible =
                window.NavigateMenuItem.Visible = window.NavigateDropDown.Visible =
                window.SpacerMenuItem.Visible = window.CopyMenuItem.Visible = window.PasteMenuItem.Visible =
                window.RenameItem.Visible = window.DeleteButton.Visible =
                window.MoveMenuItem.Visible = window.MoveButton.Visible =
                window.ResetEntriesMenuItem.Visible = window.NewMenuButton.Visible =
                window.OpenItemMenuItem.Visible = window.SortMenuButton.Visible =
                window.ViewButton.Visible = window.ZoomButton.Visible =
                window.ToolbarSeparator1.Visible = window.ToolbarSeparator2.Visible = true;

                window.RefreshItem.Visible = window.RefreshButton.Visible = false;

                // One bitmap object is shared by the button and the menu entry.
                Bitmap refreshImage = IconResources.RefreshIcon();
                window.RefreshButton.Image = refreshImage;
                window.RefreshItem.Image = refreshImage;
                window.RefreshItem.Text = window.RefreshButton.Text = StringTable.String460();
                window.RefreshButton.ToolTipText = StringTable.String467();

                // Column widths 1 to 19 are copied one by one from TreeRoot[6].
                window.Column1Width = TreeRoot[6].Column1Width;
                window.Column2Width = TreeRoot[6].Column2Width;
                window.Column3Width = TreeRoot[6].Column3Width;
                window.Column4Width = TreeRoot[6].Column4Width;
                window.Column5Width = TreeRoot[6].Column5Width;
                window.Column6Width = TreeRoot[6].Column6Width;
                window.Column7Width = TreeRoot[6].Column7Width;
                window.Column8Width = TreeRoot[6].Column8Width;
                window.Column9Width = TreeRoot[6].Column9Width;
                window.Column10Width = TreeRoot[6].Column10Width;
                window.Column11Width = TreeRoot[6].Column11Width;
                window.Column12Width = TreeRoot[6].Column12Width;
                window.Column13Width = TreeRoot[6].Column13Width;
                window.Column14Width = TreeRoot[6].Column14Width;
                window.Column15Width = TreeRoot[6].Column15Width;
                window.Column16Width = TreeRoot[6].Column16Width;
                window.Column17Width = TreeRoot[6].Column17Width;
                window.Column18Width = TreeRoot[6].Column18Width;
                window.Column19Width = TreeRoot[6].Column19Width;

                window.SaveButton.Visible = window.OpenMenuItem.Visible = window.OpenButton.Visible =
                window.ViewMenu.Items[1].Visible = window.ViewMenu.Items[7].Visible =
                window.SortMenu.Items[1].Visible = window.SortMenu.Items[7].Visible =
                window.IncludeMenuItem.Visible = window.ExcludeMenuItem.Visible = false;

                window.StatusLabel.Text = StringTable.String472();

                // Column order is applied after all widths are set.
                window.ApplyColumnOrder();

                window.ShowAlternate = ExtensionRegistry.ShowAlternateDefaults[6];
                window.ColumnSetIndex = ExtensionRegistry.ColumnSetDefaults[6];

                if (activate)
                {
                    window.ActivateView(true);
                    window.ParentHost.Tag = window;
                }

                window.ItemList.BackColor = ExtensionRegistry.NodeListBackColor;
                window.ItemList.SmallImageList = dockWindows[0].ItemList.SmallImageList;
                window.ItemList.LargeImageList = dockWindows[0].ItemList.LargeImageList;
                window.ItemList.MultiSelect = true;
                window.ItemList.AllowDrop = true;

                // Only windows without an alternate root are registered, and the new one also
                // becomes lastNodeWindow.
                if (alternateRoot == null)
                {
                    nodeLists.Add(lastNodeWindow = window, source);
                }

                window.SetViewMode(TreeRoot[6].ViewStyle, TreeRoot[6].ViewSubMode, TreeRoot[6].ImageMode);

                // Focus is requested only when activating.
                if (activate)
                {
                    window.ItemList.Focus();
                }

                // The new window's rows are searched for selectNode after the view mode is set.
                ListViewItem found = ExplorerView.FindListViewItem(window.ItemList, selectNode, false);

                if (found != null)
                {
                    found.Selected = true;
                    found.EnsureVisible();
                }
                else
                {
                    UiStyle.A(true, false);
                }

                return window;
            }

            // This is reached only when the registered pair's window key is null.
            return null;
        }

        /// <summary>
        /// Passes documentCounter to AddDocument without advancing it, then refreshes status and
        /// closes all windows.
        /// </summary>
        private void OnPreviousClick(object sender, EventArgs e)
        {
            IsBusy = false;
            AddDocument(documentCounter);
            RefreshStatus();
            CloseAllWindows();
            IsBusy = true;
        }

        private void OnDeleteClick2(object sender, EventArgs e)
        {
            IsBusy = false;

            MessageDialog dialog = new MessageDialog(StringTable.CachedString776(), StringTable.GetString0(), StringTable.CachedString777(), Font,
                SystemIcons.Question, 2, DialogResult.None, DialogResult.Yes, DialogResult.No)
            {
                ShowInTaskbar = ShowInTaskbar
            };
            DialogResult result = dialog.ShowDialog();
            dialog.Dispose();

            // && short-circuits, so AddDocument runs only after a Yes, and a false result skips
            // both the flagging and the save.
            if (result == DialogResult.Yes && AddDocument(documentCounter))
            {
                // The ExtendedScanMask bits set here are what OnRenameClick tests before asking to
                // confirm a rescan.
                ItemCatalog.SavedFlags |= NodeHelper.ExtendedScanMask;

                // documentCounter advances only when the save succeeds. On failure ItemCatalog is
                // removed from treePages and closed.
                if (SaveDocumentAs())
                {
                    documentCounter++;
                }
                else
                {
                    treePages.Remove(ItemCatalog);
                    ItemCatalog.Close();
                }
            }

            IsBusy = true;
        }

        private void OnNextClick(object sender, EventArgs e)
        {
            IsBusy = false;
            // The post-increment passes the current counter and advances it whatever the dialog
            // returns.
            ShowOpenDialog(documentCounter++);
            RefreshStatus();
            CloseAllWindows();
            IsBusy = true;
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            IsBusy = false;
            SaveDocument();
            IsBusy = true;
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            IsBusy = false;
            SaveDocumentAs();
            IsBusy = true;
        }

        private void OnSaveAsClick(object sender, EventArgs e)
        {
            IsBusy = false;

            // The title wraps the file name of the root TreeItem's FullPath in two table strings.
            viewSettingsDialog.LoadItems(StringTable.CachedString778() + Path.GetFileName(((TreeItem)ItemCatalog.TreeView.Tag).FullPath) + StringTable.CachedString779(), ItemCatalog.ViewOptions);

            // The third argument is true exactly when UndoLevels is nonzero.
            ItemCatalog.ActiveEntry = new ActionContext(StringTable.CachedString780(), ItemCatalog.ChangeCount, ExtensionRegistry.UndoLevels != 0, null);
            // ViewOptions is recorded with true before the dialog can change it; the matching call
            // with false comes only after OK.
            ItemCatalog.ActiveEntry.AddObject(StringTable.CachedString780(), ItemCatalog.ChangeCount, true, ItemCatalog.ViewOptions);

            if (DialogResult.OK == viewSettingsDialog.ShowDialog())
            {
                // |= 1 sets the lowest bit: 4 becomes 5, while 5 stays 5.
                ItemCatalog.ChangeCount |= 1;
                ItemCatalog.RefreshNodes(CurrentNode, false, false);
                ItemCatalog.ActiveEntry.AddObject(StringTable.CachedString780(), ItemCatalog.ChangeCount, false, ItemCatalog.ViewOptions);
                // BeginRange's result is pushed only here; the cancel branch calls BeginRange and
                // discards the result.
                ItemCatalog.PushHistory(ItemCatalog.ActiveEntry.BeginRange(ItemCatalog.ChangeCount, false));
                B(ItemCatalog);
                CloseAllWindows();
            }
            else
            {
                ItemCatalog.ActiveEntry.BeginRange(ItemCatalog.ChangeCount, false);
            }

            A(true, false);
            IsBusy = true;
        }

        private void OnExportClick(object sender, EventArgs e)
        {
            IsBusy = false;

            int folders, files;
            // The id index is rebuilt from the first root node, and folders plus files become
            // NodeCounter before the details dialog receives NodesByKey.
            ItemCatalog.NodesByKey = ItemCatalog.IndexNodesById(ItemCatalog.TreeView.Nodes[0], false, true, -1L, out folders, out files);
            ItemCatalog.NodeCounter = folders + files;

            // The dialog receives this list empty.
            List<ulong> selectedIds = new List<ulong>();

            NodeOptionsWindow.ShowNodeDetails(StringTable.CachedString778() + Path.GetFileName(((TreeItem)ItemCatalog.TreeView.Tag).FullPath) + StringTable.CachedString781(),
                null, true, false, false, false, false, false, true, false, true, false,
                ItemCatalog.PrimaryEntries, ItemCatalog.SecondaryItems, ItemCatalog.Entries, selectedIds, ItemCatalog.NodesByKey);

            ItemCatalog.ActiveEntry = new ActionContext(StringTable.CachedString782(), ItemCatalog.ChangeCount, ExtensionRegistry.UndoLevels != 0, null);

            // PrimaryEntries is recorded only when ArchiveScanMask bits are set. The same test
            // guards the later record, so the two calls pair up.
            if ((ItemCatalog.SavedFlags & NodeHelper.ArchiveScanMask) != 0)
            {
                ItemCatalog.ActiveEntry.AddObject(StringTable.CachedString782(), ItemCatalog.ChangeCount, true, ItemCatalog.PrimaryEntries);
            }

            ItemCatalog.ActiveEntry.AddObject(StringTable.CachedString782(), ItemCatalog.ChangeCount, true, ItemCatalog.SecondaryItems);
            ItemCatalog.ActiveEntry.AddObject(StringTable.CachedString782(), ItemCatalog.ChangeCount, true, ItemCatalog.Entries);

            if (NodeOptionsWindow.ShowDialog() == DialogResult.OK)
            {
                Cursor previous = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Links are cleared before marks and renames are reapplied.
                ItemCatalog.ClearLinks();

                Dictionary<ulong, List<ClassDataControl.NodeEntry>> primary = new Dictionary<ulong, List<ClassDataControl.NodeEntry>>();
                AddEntriesById(primary, ItemCatalog.PrimaryEntries, false);

                // all starts as a copy of primary's pairs, then secondary items and entries are
                // added. Only all is passed to ApplyMarks.
                Dictionary<ulong, List<ClassDataControl.NodeEntry>> all = new Dictionary<ulong, List<ClassDataControl.NodeEntry>>(primary);
                AddEntriesById(all, ItemCatalog.SecondaryItems, false);
                AddEntriesById(all, ItemCatalog.Entries, false);

                ItemCatalog.ApplyMarks(false, all, ItemCatalog.TreeView.Nodes[0], true);
                ItemCatalog.ChangeCount |= 1;

                if ((ItemCatalog.SavedFlags & NodeHelper.ArchiveScanMask) != 0)
                {
                    ItemCatalog.ActiveEntry.AddObject(StringTable.CachedString782(), ItemCatalog.ChangeCount, false, ItemCatalog.PrimaryEntries);
                }

                ItemCatalog.ActiveEntry.AddObject(StringTable.CachedString782(), ItemCatalog.ChangeCount, false, ItemCatalog.SecondaryItems);
                ItemCatalog.ActiveEntry.AddObject(StringTable.CachedString782(), ItemCatalog.ChangeCount, false, ItemCatalog.Entries);

                // Renames come from the dialog's link records. Visible nodes, the current node,
                // the root and the counts are then refreshed in that order.
                ItemCatalog.ApplyRenames(NodeOptionsWindow.NodeTree.linkRecords);
                ItemCatalog.RefreshVisibleNodes(ItemCatalog.TreeView.Nodes[0], true);
                ItemCatalog.RefreshNodes(CurrentNode, false, false);
                ItemCatalog.RefreshNodes(ItemCatalog.TreeView.Nodes[0], false, true);
                ItemCatalog.UpdateCounts();

                // The previous cursor is restored before the history push.
                Cursor.Current = previous;

                ItemCatalog.PushHistory(ItemCatalog.ActiveEntry.BeginRange(ItemCatalog.ChangeCount, false));
            }
            else
            {
                ItemCatalog.ActiveEntry.BeginRange(ItemCatalog.ChangeCount, false);
            }

            // ReloadView and CloseAllWindows run after both OK and cancel.
            ReloadView(ItemCatalog, null, null, true, true, true, false, true, true, true, false);
            CloseAllWindows();
            A(true, false);
            IsBusy = true;
        }

        private void OnPropertiesClick(object sender, EventArgs e)
        {
            IsBusy = false;

            // The dialog starts from the document's Progress settings and from whether
            // AltSourceFlag is currently set.
            OptionsForm dialog = new OptionsForm(StringTable.CachedString778() + Path.GetFileName(((TreeItem)ItemCatalog.TreeView.Tag).FullPath) + StringTable.CachedString783(),
                ItemCatalog.Progress, (ItemCatalog.SavedFlags & NodeHelper.AltSourceFlag) != 0)
            {
                ShowInTaskbar = ShowInTaskbar
            };

            ItemCatalog.ActiveEntry = new ActionContext(StringTable.String616(), ItemCatalog.ChangeCount, ExtensionRegistry.UndoLevels != 0, null);
            ItemCatalog.ActiveEntry.AddObject(StringTable.String616(), ItemCatalog.ChangeCount, true, ItemCatalog.Progress);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Clearing and then conditionally setting the flag makes AltSourceFlag match
                // AdvancedEnabled in either direction. BuildContextMenu reads this flag to choose
                // Progress over the registry default.
                ItemCatalog.SavedFlags &= ~NodeHelper.AltSourceFlag;
                ItemCatalog.SavedFlags |= dialog.AdvancedEnabled ? NodeHelper.AltSourceFlag : 0;
                ItemCatalog.ChangeCount |= 1;
                ItemCatalog.ActiveEntry.AddObject(StringTable.String616(), ItemCatalog.ChangeCount, false, ItemCatalog.Progress);
                ItemCatalog.PushHistory(ItemCatalog.ActiveEntry.BeginRange(ItemCatalog.ChangeCount, false));
                B(ItemCatalog);
                CloseAllWindows();
            }
            else
            {
                ItemCatalog.ActiveEntry.BeginRange(ItemCatalog.ChangeCount, false);
            }

            // The dialog is disposed on both the OK and cancel paths.
            dialog.Dispose();
            IsBusy = true;
        }

        private void OnRenameClick(object sender, EventArgs e)
        {
            IsBusy = false;

            // The dialog edits ItemCatalog.DefaultView, whose state is recorded with true just
            // below.
            FolderSettingsForm dialog = new FolderSettingsForm(StringTable.CachedString778() + Path.GetFileName(((TreeItem)ItemCatalog.TreeView.Tag).FullPath) + StringTable.CachedString784(),
                ItemCatalog.DefaultView)
            {
                ShowInTaskbar = ShowInTaskbar
            };

            ItemCatalog.ActiveEntry = new ActionContext(StringTable.CachedString785(), ItemCatalog.ChangeCount, ExtensionRegistry.UndoLevels != 0, null);
            ItemCatalog.ActiveEntry.AddObject(StringTable.CachedString785(), ItemCatalog.ChangeCount, true, ItemCatalog.DefaultView);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                DialogResult answer = DialogResult.Yes;
                bool rescan = true;

                // The dialog's settings are first saved into a separate UpdateSettings, so
                // ScanEnabled can be checked before DefaultView is touched.
                UpdateSettings settings = new UpdateSettings();
                dialog.FolderTree.SaveSettings(settings);

                // Confirmation is asked only when scanning is enabled, the document has
                // ExtendedScanMask bits and ConfirmRescan is on; otherwise answer stays Yes.
                if (settings.ScanEnabled && (ItemCatalog.SavedFlags & NodeHelper.ExtendedScanMask) != 0 && ExtensionRegistry.ConfirmRescan)
                {
                    answer = ItemCatalog.ConfirmOverwrite(ref rescan, StringTable.CachedString786(), dialog.FolderTree.PathTextBox.Text, true, true, false, true, null);
                }

                if (answer == DialogResult.Yes)
                {
                    dialog.FolderTree.SaveSettings(ItemCatalog.DefaultView);
                    ItemCatalog.DefaultView.NormalizeEntries();

                    // ActiveHeader is recorded before it is replaced and again after, with the
                    // same true/false pairing as the AddObject calls.
                    ItemCatalog.ActiveEntry.AddValue(StringTable.CachedString785(), ItemCatalog.ChangeCount, true, true, ItemCatalog.ActiveHeader);
                    // ActiveHeader becomes DefaultView only if its scan is enabled; otherwise it
                    // becomes the registry's DefaultSettings.
                    ItemCatalog.ActiveHeader = ItemCatalog.DefaultView.ScanEnabled ? ItemCatalog.DefaultView : ExtensionRegistry.DefaultSettings;
                    ItemCatalog.ActiveEntry.AddValue(StringTable.CachedString785(), ItemCatalog.ChangeCount, false, true, ItemCatalog.ActiveHeader);

                    ItemCatalog.ChangeCount |= 1;
                    // The scanner restarts after ChangeCount is marked and before the final
                    // DefaultView record.
                    folderScanner.Restart();

                    ItemCatalog.ActiveEntry.AddObject(StringTable.CachedString785(), ItemCatalog.ChangeCount, false, ItemCatalog.DefaultView);
                    ItemCatalog.PushHistory(ItemCatalog.ActiveEntry.BeginRange(ItemCatalog.ChangeCount, false));
                    B(ItemCatalog);
                    CloseAllWindows();
                }
                else
                {
                    // Declining the confirmation ends like a cancelled dialog: BeginRange is
                    // called and nothing is pushed.
                    ItemCatalog.ActiveEntry.BeginRange(ItemCatalog.ChangeCount, false);
                }
            }
            else
            {
                ItemCatalog.ActiveEntry.BeginRange(ItemCatalog.ChangeCount, false);
            }

            dialog.Dispose();
            A(true, false);
            IsBusy = true;
        }

        private void OnNewFolderClick(object sender, EventArgs e)
        {
            IsBusy = false;

            TreeNode root = ItemCatalog.TreeView.Nodes[0];

            // The dialog opens on the first root node. No object is recorded into the entry
            // beforehand, so on OK only BeginRange's result is pushed.
            NodePropertiesForm dialog = new NodePropertiesForm(true, root, null)
            {
                ShowInTaskbar = ShowInTaskbar
            };

            ItemCatalog.ActiveEntry = new ActionContext(StringTable.CachedString787(), ItemCatalog.ChangeCount, ExtensionRegistry.UndoLevels != 0, null);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ItemCatalog.PushHistory(ItemCatalog.ActiveEntry.BeginRange(ItemCatalog.ChangeCount, false));
                ItemCatalog.RefreshVisibleNodes(ItemCatalog.TreeView.Nodes[0], true);
                B(ItemCatalog);
                CloseAllWindows();
            }
            else
            {
                ItemCatalog.ActiveEntry.BeginRange(ItemCatalog.ChangeCount, false);
            }

            dialog.Dispose();
            IsBusy = true;
        }

        private void OnOpenItemClick(object sender, EventArgs e)
        {
            IsBusy = false;

            string path = StringTable.GetString0();
            // Tag is the index into SelectedNames; the cast throws unless Tag is a boxed int.
            int index = (int)((MenuItem)sender).Tag;

            // An index at or beyond Count leaves path at GetString0().
            if (ExtensionRegistry.SelectedNames.Count > index)
            {
                path = ExtensionRegistry.SelectedNames[index];
            }

            // documentCounter advances whether or not the document opens.
            if (!OpenDocument(path, documentCounter++))
            {
                MessageDialog dialog = new MessageDialog(path + StringTable.CachedString788(), StringTable.CachedString789(), StringTable.CachedString790(), Font,
                    SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No)
                {
                    ShowInTaskbar = ShowInTaskbar
                };
                DialogResult result = dialog.ShowDialog();
                dialog.Dispose();

                // A Yes marks path as not selected and rebuilds the recent-file buttons. A No
                // leaves the list unchanged.
                if (result == DialogResult.Yes)
                {
                    ExtensionRegistry.SetItemSelected(path, false);
                    LoadRecentButtons();
                }
            }

            RefreshStatus();
            CloseAllWindows();
            IsBusy = true;
        }

        private void OnExitClick(object sender, EventArgs e)
        {
            IsBusy = false;

            MessageDialog dialog = new MessageDialog(StringTable.CachedString791(), StringTable.CachedString792(), StringTable.CachedString793(), Font,
                SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No)
            {
                ShowInTaskbar = ShowInTaskbar
            };
            DialogResult result = dialog.ShowDialog();
            dialog.Dispose();

            if (DialogResult.Yes == result)
            {
                // exitConfirmed is set before Close(), so it is already true while the form
                // closes. A No leaves the form open.
                exitConfirmed = true;
                Close();
            }

            IsBusy = true;
        }

        private void OnSelectAndClose(object sender, EventArgs e)
        {
            IsBusy = false;

            // Stores the clicked entry's int Tag, then sets IsBusy back to true before closing.
            selectedLevel = (int)((MenuItem)sender).Tag;

            IsBusy = true;

            Close();
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            // Closes without touching IsBusy or exitConfirmed.
            Close();
        }
    }
}
