/*
 * Runs the main window's startup when the form loads, and maps saved dock-state keys back to the
 * app's dock windows. HandleLoad works in a fixed order. It reads command-line arguments into
 * flags and paths, loads settings from ExtensionRegistry, and applies the dark theme. It then
 * checks the settings version, license and data folder, and restores window placement. Next it
 * opens documents and restores the dock layout, column widths, per-root settings and viewer
 * options. While opening documents it swaps the shared ItemCatalog between freshly created
 * catalogs, then puts the first one back. FindControlByKeys compares a key pair against each dock
 * window in turn and returns the first match.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using Explorer;
using Resources;

namespace fenbeTix
{
    public partial class fenbeTix : Form
    {
        /// <summary>
        /// Load handler for the main form. Any step that fails hard (settings not loading, an
        /// aborted version prompt, a failed Verify) ends the process with exit code 0 before the
        /// later steps run.
        /// </summary>
        private void HandleLoad(object sender, EventArgs e)
        {
            // contextMenu1 and contextMenu23 are each shown at OffscreenPosition and closed right
            // away, so both have been displayed once before the user opens them.
            contextMenu1.Show(OffscreenPosition, OffscreenPosition);
            contextMenu1.Close();
            contextMenu1.Close();
            contextMenu23.Show(OffscreenPosition, OffscreenPosition);
            contextMenu23.Close();
            contextMenu23.Close();
            ItemCatalog.TreeView.Scrollable = true;
            // Element 0 of GetCommandLineArgs is the program path, so both passes over the
            // arguments start at index 1.
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                for (int index = 1; index < args.Length; index++)
                {
                    // First pass: each argument is tested in order against two file extensions and
                    // then four exact switch strings, and the first test that matches wins.
                    // Arguments matching none are ignored here; documents with a third extension
                    // are picked up by the second pass below.
                    if (Path.GetExtension(args[index]) == StringTable.String480())
                    {
                        // A matching path becomes the settings database path before
                        // ExtensionRegistry.Load runs at the next step, so it decides which
                        // database is read.
                        ExtensionRegistry.DatabasePath = args[index];
                    }
                    else if (Path.GetExtension(args[index]) == StringTable.String481())
                    {
                        commandLineImport = args[index];
                    }
                    else if (args[index] == StringTable.String482())
                    {
                        commandLineSwitch = true;
                    }
                    else if (args[index] == StringTable.String483())
                    {
                        Bootstrap.ShowDialogs = true;
                    }
                    else if (args[index] == StringTable.String484())
                    {
                        Bootstrap.ReservedFlag = true;
                    }
                    else if (args[index] == StringTable.String485())
                    {
                        Bootstrap.LoggingEnabled = true;
                        // The log message is built from the flag values at this point in the loop.
                        // If the ReservedFlag switch appears after this switch on the command
                        // line, it is not yet set and the message uses the other branch of the
                        // conditional. ShowDialogs is likewise only true here if its switch came
                        // earlier.
                        Bootstrap.WriteLog(Bootstrap.ShowDialogs, appTitle + StringTable.String486() + (Bootstrap.ReservedFlag ? StringTable.String487() : StringTable.GetString0()) + StringTable.String488(), false);
                    }
                }
            }
            // If settings cannot be loaded, the process exits with code 0 before any window or
            // theme state is changed.
            if (!ExtensionRegistry.Load())
            {
                Environment.Exit(0);
            }
            if (ExtensionRegistry.DarkMode)
            {
                // Dark mode: DwmSetWindowAttribute is called with attribute 19 and a single 4-byte
                // int set to 1. A nonzero return is a failing HRESULT, and only then is the same
                // value sent with attribute 20.
                if (DwmSetWindowAttribute(this.FindForm().Handle, 19, new int[] { 1 }, 4) != 0)
                {
                    DwmSetWindowAttribute(this.FindForm().Handle, 20, new int[] { 1 }, 4);
                }
                dockHost.ApplyDarkTheme();
                SearchWindow.ApplyColorScheme();
                NodeOptionsPanel.SetCustomDrawn(true);
                // The accent color is set to ARGB (0,0,0,0), which is fully transparent black.
                ExtensionRegistry.DarkAccentColor = Color.FromArgb(0, 0, 0, 0);
                contextMenu1.DarkMode = true;
                // Walks the 30 context menus; the as-cast skips any item that is not an
                // App.FileTree.MenuItem, such as separators or other item types, so only those
                // items get ShowCheckMark.
                foreach (ContextMenuStrip menu in new List<ContextMenuStrip>
                {
                    contextMenu1,contextMenu2,contextMenu3,contextMenu4,contextMenu5,contextMenu6,contextMenu7,contextMenu8,contextMenu9,contextMenu10,contextMenu11,contextMenu12,contextMenu13,contextMenu14,contextMenu15,contextMenu16,contextMenu17,contextMenu18,contextMenu19,contextMenu20,contextMenu21,contextMenu22,contextMenu23,contextMenu24,contextMenu25,contextMenu26,contextMenu27,contextMenu28,contextMenu29,contextMenu30
                })
                {
                    foreach (object menuObject in menu.Items)
                    {
                        App.FileTree.MenuItem menuItem = menuObject as App.FileTree.MenuItem;
                        if (menuItem != null)
                        {
                            menuItem.ShowCheckMark = true;
                        }
                    }
                }
                // The chained assignment evaluates right to left, so every listed drop-down button
                // and both text boxes end up with DarkMode set to true.
                dropDownButton1.DarkMode = dropDownButton2.DarkMode = dropDownButton3.DarkMode = dropDownButton4.DarkMode = dropDownButton5.DarkMode = dropDownButton6.DarkMode = dropDownButton7.DarkMode = searchBox.DarkMode = addressBox.DarkMode = true;
                // ManagerRenderMode makes mainToolStrip draw through ToolStripManager.Renderer,
                // which is replaced just below with the dark-tinted renderer.
                mainToolStrip.RenderMode = ToolStripRenderMode.ManagerRenderMode;
                statusPanel.ForeColor = SystemColors.Highlight;
                statusPanel.BackColor = NodeHelper.DarkChromeColor;
                statusPanel.BorderColor = SystemColors.ControlDarkDark;
                // Setting ToolStripManager.Renderer is process-wide: every tool strip and menu
                // using ManagerRenderMode picks up this renderer, whose color table is
                // DarkColorTable and whose edges are square.
                ToolStripManager.Renderer = new TintedMenuRenderer(Color.FromArgb(241, 241, 241), new DarkColorTable())
                {
                    RoundedEdges = false
                };
                ToolStripManager.VisualStylesEnabled = true;
            }
            // Settings at version 21700 or below trigger a warning dialog. Abort exits the app.
            // Any other result disposes the dialog and empties LayoutXml, which makes the check at
            // 343 fall back to the default size and layout.
            if (ExtensionRegistry.Version <= 21700)
            {
                MessageDialog dialog = new MessageDialog(StringTable.String489(), StringTable.String490(), StringTable.String491(), Font, SystemIcons.Warning, 2, DialogResult.None, DialogResult.Abort, DialogResult.Yes);
                if (dialog.ShowDialog() == DialogResult.Abort)
                {
                    Environment.Exit(0);
                }
                dialog.Dispose();
                ExtensionRegistry.LayoutXml = StringTable.GetString0();
            }
            // IsModified is cleared only after the registry writes above, including the LayoutXml
            // reset, so the flag's state starts from this point.
            ExtensionRegistry.IsModified = false;
            // FontSizeIndex indexes the FontSizes array directly, so a stored index outside its
            // bounds throws here.
            boldFont = new Font(baseFont.Name, FontSizes[ExtensionRegistry.FontSizeIndex], FontStyle.Bold);
            // License state: a key matching either registered key hides the register button.
            // Otherwise hideRegistration takes the value of !registrationRequired. When that is
            // true, the key is emptied and the owner reset to defaultLicenseOwner. The button is
            // therefore visible only for an unmatched key when registrationRequired is set.
            if (ExtensionRegistry.LicenseKey != registeredKey1 && ExtensionRegistry.LicenseKey != registeredKey2)
            {
                if (hideRegistration = !registrationRequired)
                {
                    ExtensionRegistry.LicenseKey = StringTable.GetString0();
                    ExtensionRegistry.LicenseOwner = defaultLicenseOwner;
                }
            }
            else
            {
                hideRegistration = true;
            }
            registerButton.Visible = !hideRegistration;
            // If the configured data folder does not exist, an error dialog shows the path and the
            // setting is switched to Application.StartupPath.
            if (!Directory.Exists(ExtensionRegistry.DataFolder))
            {
                MessageDialog dialog = new MessageDialog(StringTable.String492() + ExtensionRegistry.DataFolder + StringTable.String493(), StringTable.GetString0(), StringTable.String494(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
                {
                    ShowInTaskbar = ShowInTaskbar
                };
                dialog.ShowDialog();
                dialog.Dispose();
                ExtensionRegistry.DataFolder = Application.StartupPath;
            }
            // ImageList.Images.Add(Image, Color) treats Color.Silver as the transparent color and
            // returns the new index, which is kept in customImageIndex for the small list.
            customImageIndex = IconLookup.GetImageList().Images.Add(IconResources.CustomIcon(), Color.Silver);
            // The large icons get the same first image: both caches hand out image 0 for a key
            // that the shell gives no icon for, and a save writes it for each custom picture.
            LargeIconLookup.GetImageList().Images.Add(IconResources.CustomIcon(), Color.Silver);
            // Full-row select and tree lines are set as opposites: one is on exactly when the
            // other is off.
            ItemCatalog.TreeView.FullRowSelect = ExtensionRegistry.TreeFullRowSelect;
            ItemCatalog.TreeView.ShowLines = !ExtensionRegistry.TreeFullRowSelect;
            // Owner-drawn trees take ownerDrawImageList and OwnerDrawText; otherwise the shared
            // small icon list and normal drawing are used.
            ItemCatalog.TreeView.ImageList = ExtensionRegistry.TreeOwnerDraw ? ownerDrawImageList : IconLookup.GetImageList();
            ItemCatalog.TreeView.DrawMode = ExtensionRegistry.TreeOwnerDraw ? TreeViewDrawMode.OwnerDrawText : TreeViewDrawMode.Normal;
            TreeController.List.FullRowSelect = ExtensionRegistry.ListFullRowSelect;
            TreeController.GridLines = ExtensionRegistry.GridLines;
            // In light mode only, the details list gets the GradientActiveCaption background.
            if (!ExtensionRegistry.DarkMode)
            {
                TreeController.DetailsList.BackColor = SystemColors.GradientActiveCaption;
            }
            option1Item.Checked = ExtensionRegistry.Option1;
            option2Item.Checked = ExtensionRegistry.Option2;
            // Chained assignment: option4Item.Checked takes Option4, and that same value enables
            // or disables option6Item and option7Item. Their own checked states are set separately
            // on the next two lines.
            option6Item.Enabled = option7Item.Enabled = option4Item.Checked = ExtensionRegistry.Option4;
            option7Item.Checked = ExtensionRegistry.Option7;
            option6Item.Checked = ExtensionRegistry.Option6;
            // Option5 both checks option5Item and sets the Enabled state of option2Item,
            // option9Item and option11Item.
            option2Item.Enabled = option9Item.Enabled = option11Item.Enabled = option5Item.Checked = ExtensionRegistry.Option5;
            option8Item.Checked = ExtensionRegistry.Option8;
            option10Item.Checked = ExtensionRegistry.Option10;
            option9Item.Checked = ExtensionRegistry.Option9;
            option11Item.Checked = ExtensionRegistry.Option11;
            option3Item.Checked = ExtensionRegistry.Option3;
            // The details menu item and the details toolbar button share one checked value from
            // ShowDetails.
            detailsMenuItem.Checked = detailsButton.Checked = ExtensionRegistry.ShowDetails;
            treeOption1Item.Checked = ExtensionRegistry.TreeOption1;
            treeOption2Item.Checked = ExtensionRegistry.TreeOption2;
            option12Item.Checked = ExtensionRegistry.Option12;
            option13Item.Checked = ExtensionRegistry.Option13;
            ApplyViewAndRefresh(documentCounter);
            // The saved location is applied only if its top-left point lies inside some screen's
            // working area. With one 1920x1080 screen and a saved left of -3000, no screen matches
            // and the form keeps its default location. Width and height are applied in every case.
            Rectangle windowBounds = new Rectangle(ExtensionRegistry.WindowLeft, ExtensionRegistry.WindowTop, ExtensionRegistry.WindowWidth, ExtensionRegistry.WindowHeight);
            foreach (Screen screen in Screen.AllScreens)
            {
                Rectangle workingArea = screen.WorkingArea;
                if (workingArea.Contains(windowBounds.X, windowBounds.Y))
                {
                    Location = windowBounds.Location;
                    break;
                }
            }
            Width = ExtensionRegistry.WindowWidth;
            Height = ExtensionRegistry.WindowHeight;
            // Rebuilds the recent, search, file, history and favorite button sets from the loaded
            // settings.
            LoadRecentButtons();
            LoadSearchButtons();
            RefreshFileButtons();
            RefreshHistoryButtons();
            RefreshFavoriteButtons();
            UpdateViewChecks(ExtensionRegistry.ViewMode);
            NodeOptionsPanel.RefreshLayout();
            autoRefreshButton.Checked = autoRefresh = ExtensionRegistry.AutoRefresh;
            // extraSources maps each loaded path to its catalog for the second and later
            // documents. initialSource holds the catalog present before loading; the first
            // successful file loads into it, and it is put back at 311.
            Dictionary<string, NodeHelper> extraSources = new Dictionary<string, NodeHelper>();
            NodeHelper initialSource = ItemCatalog;
            string firstFile = StringTable.GetString0();
            // The status dialog is top-level with no owner and centered on screen, so it can
            // appear before the main window is shown.
            statusDialog = new StatusDialog()
            {
                TopLevel = true,
                StartPosition = FormStartPosition.CenterScreen,
                Owner = null
            };
            bool anyLoaded = false;
            // CreationStamps is cleared before the documents are opened and again at 314 after
            // they are, so stamps recorded during loading do not carry over.
            CreationStamps.ClearAll();
            // Second pass over the arguments: only arguments with this document extension are
            // opened, in command-line order.
            if (args.Length > 1)
            {
                statusDialog.SetTitle(StringTable.String495());
                for (int index = 1; index < args.Length; index++)
                {
                    if (Path.GetExtension(args[index]) == StringTable.String496())
                    {
                        // Duplicates are detected by exact string comparison against the first
                        // file and the keys of extraSources. A repeat shows an error dialog and is
                        // skipped.
                        if (firstFile == args[index] || extraSources.ContainsKey(args[index]))
                        {
                            MessageDialog dialog = new MessageDialog(Path.GetFileName(args[index]) + StringTable.String497(), StringTable.GetString0(), StringTable.String498(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
                            {
                                ShowInTaskbar = ShowInTaskbar
                            };
                            dialog.ShowDialog();
                            dialog.Dispose();
                        }
                        else if (CheckFileExists(args[index]))
                        {
                            statusDialog.SetStatus(args[index]);
                            statusDialog.KeepOpen = true;
                            statusDialog.Show();
                            statusDialog.Focus();
                            // documentCounter++ passes the current value and then increments it,
                            // so every load attempt uses up one number even if it fails. Example:
                            // with a.x then b.x given, a.x loads into initialSource and becomes
                            // firstFile. ItemCatalog is replaced by a new catalog, b.x loads into
                            // it and is stored under its path in extraSources, and another new
                            // catalog is created.
                            if (SaveToPath(args[index], true, documentCounter++))
                            {
                                ItemCatalog.TabText = ItemCatalog.Text = Path.GetFileNameWithoutExtension(args[index]);
                                // hasLegacyCatalog is latched true once any loaded catalog reports
                                // a SavedVersion below 20800, and is never reset here.
                                if (!hasLegacyCatalog && ItemCatalog.SavedVersion < 20800)
                                {
                                    hasLegacyCatalog = true;
                                }
                                if (anyLoaded)
                                {
                                    extraSources.Add(args[index], ItemCatalog);
                                }
                                else
                                {
                                    anyLoaded = true;
                                    firstFile = args[index];
                                }
                                ItemCatalog = new NodeHelper();
                                // After a successful load, treeCounter is passed and then
                                // incremented. After a failed one, BuildTree gets the unchanged
                                // treeCounter and the already advanced documentCounter.
                                BuildTree(treeCounter++, documentCounter);
                            }
                            else
                            {
                                BuildTree(treeCounter, documentCounter);
                            }
                        }
                    }
                }
            }
            // The saved open-file list is reopened only when no command-line document loaded. It
            // follows the same path as the command-line pass, and also copies TreeOption1 into the
            // catalog's TreeOption1 and TreeOption1Default.
            if (ExtensionRegistry.ReopenFiles && !anyLoaded)
            {
                statusDialog.SetTitle(StringTable.String499());
                foreach (string file in ExtensionRegistry.OpenFiles)
                {
                    if (firstFile == file || extraSources.ContainsKey(file))
                    {
                        MessageDialog dialog = new MessageDialog(Path.GetFileName(file) + StringTable.String497(), StringTable.GetString0(), StringTable.String498(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
                        {
                            ShowInTaskbar = ShowInTaskbar
                        };
                        dialog.ShowDialog();
                        dialog.Dispose();
                    }
                    else if (CheckFileExists(file))
                    {
                        statusDialog.SetStatus(file);
                        statusDialog.KeepOpen = true;
                        statusDialog.Show();
                        statusDialog.Focus();
                        if (SaveToPath(file, true, documentCounter++))
                        {
                            ItemCatalog.TabText = ItemCatalog.Text = Path.GetFileNameWithoutExtension(file);
                            ItemCatalog.TreeOption1Default = ItemCatalog.TreeOption1 = ExtensionRegistry.TreeOption1;
                            if (!hasLegacyCatalog && ItemCatalog.SavedVersion < 20800)
                            {
                                hasLegacyCatalog = true;
                            }
                            if (anyLoaded)
                            {
                                extraSources.Add(file, ItemCatalog);
                            }
                            else
                            {
                                anyLoaded = true;
                                firstFile = file;
                            }
                            ItemCatalog = new NodeHelper();
                            BuildTree(treeCounter++, documentCounter);
                        }
                        else
                        {
                            BuildTree(treeCounter, documentCounter);
                        }
                    }
                }
                // The reopen list is consumed: ReopenFiles is turned off and OpenFiles emptied
                // once it has been processed.
                ExtensionRegistry.ReopenFiles = false;
                ExtensionRegistry.OpenFiles.Clear();
            }
            else
            {
                // When the reopen branch does not run, statusDialog is set to null and treeCounter
                // advanced, so the close-and-restore block below is skipped.
                statusDialog = null;
                treeCounter++;
            }
            if (statusDialog != null)
            {
                // If anything loaded, the OK button is disabled and messages are pumped ten times
                // with 50 ms sleeps (about half a second) so the dialog can repaint before it
                // closes.
                statusDialog.SetOkEnabled(false);
                if (anyLoaded)
                {
                    for (int index = 0; index < 10; index++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                }
                statusDialog.Close();
                // Puts back the catalog that received the first loaded file, so later steps work
                // on it rather than on the last empty catalog.
                ItemCatalog = initialSource;
                statusDialog = null;
            }
            CreationStamps.ClearAll();
            // The tree update is opened here with normal drawing. The owner-draw mode is restored
            // and the update ended at 594-595, after layout and all settings are applied.
            ItemCatalog.BeginTreeUpdate();
            ItemCatalog.TreeView.DrawMode = TreeViewDrawMode.Normal;
            DockingHost.AllowDocking = ExtensionRegistry.AllowDocking;
            DockingHost.IsLocked = ExtensionRegistry.LockLayout;
            DockingHost.HasChanges = ExtensionRegistry.LayoutChanged;
            // A stored layout equal to String500 is answered with a message and cleared. Any other
            // text is turned into UTF-16 bytes (Encoding.Unicode) and read by the dock host as a
            // layout stream.
            if (ExtensionRegistry.LayoutXml != StringTable.GetString0())
            {
                if (ExtensionRegistry.LayoutXml == StringTable.String500())
                {
                    MessageDialog dialog = new MessageDialog(StringTable.String501(), StringTable.GetString0(), StringTable.String502(), Font, SystemIcons.Exclamation, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
                    {
                        ShowInTaskbar = ShowInTaskbar
                    };
                    dialog.ShowDialog();
                    dialog.Dispose();
                    ExtensionRegistry.LayoutXml = StringTable.GetString0();
                }
                else
                {
                    MemoryStream layoutStream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(ExtensionRegistry.LayoutXml));
                    dockHost.LoadLayout(layoutStream);
                    // A layout that placed no window (under the string stand-in the dock names it
                    // was written with are not the placeholders it is read against) gives way to
                    // the default layout; the saved window size stays.
                    if (TreeController.ParentHost == null)
                        dockHost.LoadLayoutFile(IconResources.ResourceText331());
                }
            }
            // An empty layout, whether never saved or cleared at 107 or 330, gives the default
            // 998x692 window and the default layout resource.
            if (ExtensionRegistry.LayoutXml == StringTable.GetString0())
            {
                Width = 998;
                Height = 692;
                dockHost.LoadLayoutFile(IconResources.ResourceText331());
            }
            // If the layout left the document area with no active content, the current catalog is
            // added filling it. IsAttaching is true only for the duration of the AddContent call.
            if (documentHost.DockArea.ActiveContent == null)
            {
                ItemCatalog.IsAttaching = true;
                documentHost.DockArea.AddContent(ItemCatalog, DockStyle.Fill);
                ItemCatalog.IsAttaching = false;
            }
            // Each column's width is its saved width when visible and 0 when hidden. A hidden
            // column is also moved to DisplayIndex 10. Column 1 alone has a minimum: a visible
            // width of 90 becomes 128, while a visible saved width of 0 stays 0 with its display
            // index unchanged.
            ColumnHeader column1 = TreeController.Column1;
            int width1 = ExtensionRegistry.Columns.Column1Visible ? ExtensionRegistry.Columns.Column1Width : 0;
            column1.Width = width1;
            if (width1 == 0)
            {
                if (!ExtensionRegistry.Columns.Column1Visible)
                {
                    TreeController.Column1.DisplayIndex = 10;
                }
            }
            else if (TreeController.Column1.Width < 128)
            {
                TreeController.Column1.Width = 128;
            }
            // Columns 2 to 10 repeat the column 1 rule without the 128 minimum.
            ColumnHeader column2 = TreeController.Column2;
            int width2 = ExtensionRegistry.Columns.Column2Visible ? ExtensionRegistry.Columns.Column2Width : 0;
            column2.Width = width2;
            if (width2 == 0 && !ExtensionRegistry.Columns.Column2Visible)
            {
                TreeController.Column2.DisplayIndex = 10;
            }
            ColumnHeader column3 = TreeController.Column3;
            int width3 = ExtensionRegistry.Columns.Column3Visible ? ExtensionRegistry.Columns.Column3Width : 0;
            column3.Width = width3;
            if (width3 == 0 && !ExtensionRegistry.Columns.Column3Visible)
            {
                TreeController.Column3.DisplayIndex = 10;
            }
            ColumnHeader column4 = TreeController.Column4;
            int width4 = ExtensionRegistry.Columns.Column4Visible ? ExtensionRegistry.Columns.Column4Width : 0;
            column4.Width = width4;
            if (width4 == 0 && !ExtensionRegistry.Columns.Column4Visible)
            {
                TreeController.Column4.DisplayIndex = 10;
            }
            ColumnHeader column5 = TreeController.Column5;
            int width5 = ExtensionRegistry.Columns.Column5Visible ? ExtensionRegistry.Columns.Column5Width : 0;
            column5.Width = width5;
            if (width5 == 0 && !ExtensionRegistry.Columns.Column5Visible)
            {
                TreeController.Column5.DisplayIndex = 10;
            }
            ColumnHeader column6 = TreeController.Column6;
            int width6 = ExtensionRegistry.Columns.Column6Visible ? ExtensionRegistry.Columns.Column6Width : 0;
            column6.Width = width6;
            if (width6 == 0 && !ExtensionRegistry.Columns.Column6Visible)
            {
                TreeController.Column6.DisplayIndex = 10;
            }
            ColumnHeader column7 = TreeController.Column7;
            int width7 = ExtensionRegistry.Columns.Column7Visible ? ExtensionRegistry.Columns.Column7Width : 0;
            column7.Width = width7;
            if (width7 == 0 && !ExtensionRegistry.Columns.Column7Visible)
            {
                TreeController.Column7.DisplayIndex = 10;
            }
            ColumnHeader column8 = TreeController.Column8;
            int width8 = ExtensionRegistry.Columns.Column8Visible ? ExtensionRegistry.Columns.Column8Width : 0;
            column8.Width = width8;
            if (width8 == 0 && !ExtensionRegistry.Columns.Column8Visible)
            {
                TreeController.Column8.DisplayIndex = 10;
            }
            ColumnHeader column9 = TreeController.Column9;
            int width9 = ExtensionRegistry.Columns.Column9Visible ? ExtensionRegistry.Columns.Column9Width : 0;
            column9.Width = width9;
            if (width9 == 0 && !ExtensionRegistry.Columns.Column9Visible)
            {
                TreeController.Column9.DisplayIndex = 10;
            }
            ColumnHeader column10 = TreeController.Column10;
            int width10 = ExtensionRegistry.Columns.Column10Visible ? ExtensionRegistry.Columns.Column10Width : 0;
            column10.Width = width10;
            if (width10 == 0 && !ExtensionRegistry.Columns.Column10Visible)
            {
                TreeController.Column10.DisplayIndex = 10;
            }
            // Seven tree roots are configured; each RootSetting array and both panel-size arrays
            // must hold at least seven entries. ApplyStyle runs after the nineteen settings are
            // copied, and the panel sizes are set after it.
            for (int index = 0; index < 7; index++)
            {
                TreeRoot[index].Setting11 = ExtensionRegistry.RootSetting11[index];
                TreeRoot[index].Setting12 = ExtensionRegistry.RootSetting12[index];
                TreeRoot[index].Setting13 = ExtensionRegistry.RootSetting13[index];
                TreeRoot[index].Setting14 = ExtensionRegistry.RootSetting14[index];
                TreeRoot[index].Setting15 = ExtensionRegistry.RootSetting15[index];
                TreeRoot[index].Setting16 = ExtensionRegistry.RootSetting16[index];
                TreeRoot[index].Setting17 = ExtensionRegistry.RootSetting18[index];
                TreeRoot[index].Setting18 = ExtensionRegistry.RootSetting17[index];
                TreeRoot[index].Setting19 = ExtensionRegistry.RootSetting19[index];
                TreeRoot[index].Setting1 = ExtensionRegistry.RootSetting1[index];
                TreeRoot[index].Setting2 = ExtensionRegistry.RootSetting2[index];
                TreeRoot[index].Setting3 = ExtensionRegistry.RootSetting3[index];
                TreeRoot[index].Setting4 = ExtensionRegistry.RootSetting4[index];
                TreeRoot[index].Setting5 = ExtensionRegistry.RootSetting5[index];
                TreeRoot[index].Setting6 = ExtensionRegistry.RootSetting6[index];
                TreeRoot[index].Setting7 = ExtensionRegistry.RootSetting7[index];
                TreeRoot[index].Setting8 = ExtensionRegistry.RootSetting8[index];
                TreeRoot[index].Setting9 = ExtensionRegistry.RootSetting9[index];
                TreeRoot[index].Setting10 = ExtensionRegistry.RootSetting10[index];
                TreeRoot[index].ApplyStyle();
                TreeRoot[index].PanelSize = ExtensionRegistry.RootPanelSize[index];
                TreeRoot[index].PanelSizeAlt = ExtensionRegistry.RootPanelSizeAlt[index];
            }
            // Applies settings to each dock window. NodeOptionsPanel.RefreshLayout runs once after
            // roots 0-2 and again after roots 3-6.
            ItemCatalog.InitializeComponent();
            TreeController.ApplySettings();
            documentHost.ApplySettings();
            SearchWindow.RefreshView();
            ViewDefaults.ApplySettings();
            ListViewWriter.ApplySettings();
            ViewerLauncher.ApplySettings();
            TreeRoot[0].ApplySettings();
            TreeRoot[1].ApplySettings();
            TreeRoot[2].ApplySettings();
            NodeOptionsPanel.RefreshLayout();
            TreeRoot[3].ApplySettings();
            TreeRoot[4].ApplySettings();
            TreeRoot[5].ApplySettings();
            TreeRoot[6].ApplySettings();
            NodeOptionsPanel.RefreshLayout();
            // Saved view column, order and flag are restored per window. The numbered settings do
            // not follow root index order: set 2 goes to root 2 and set 3 to root 1, and the back
            // colors below use the same mapping.
            TreeController.SetDetailsVisible(ExtensionRegistry.ShowDetails);
            TreeController.RestoreView(ExtensionRegistry.ViewColumn0, ExtensionRegistry.ViewOrder0, ExtensionRegistry.ViewFlag0);
            TreeRoot[0].RestoreView(ExtensionRegistry.ViewColumn1, ExtensionRegistry.ViewOrder1, ExtensionRegistry.ViewFlag1);
            TreeRoot[2].RestoreView(ExtensionRegistry.ViewColumn2, ExtensionRegistry.ViewOrder2, ExtensionRegistry.ViewFlag2);
            TreeRoot[1].RestoreView(ExtensionRegistry.ViewColumn3, ExtensionRegistry.ViewOrder3, ExtensionRegistry.ViewFlag3);
            TreeRoot[3].RestoreView(ExtensionRegistry.ViewColumn4, ExtensionRegistry.ViewOrder4, ExtensionRegistry.ViewFlag4);
            TreeRoot[4].RestoreView(ExtensionRegistry.ViewColumn5, ExtensionRegistry.ViewOrder5, ExtensionRegistry.ViewFlag5);
            TreeRoot[5].RestoreView(ExtensionRegistry.ViewColumn6, ExtensionRegistry.ViewOrder6, ExtensionRegistry.ViewFlag6);
            TreeRoot[6].RestoreView(ExtensionRegistry.ViewColumn7, ExtensionRegistry.ViewOrder7, ExtensionRegistry.ViewFlag7);
            TreeController.List.BackColor = ExtensionRegistry.ListBackColor;
            TreeRoot[0].ContentPanel.BackColor = ExtensionRegistry.RootBackColor1;
            TreeRoot[2].ContentPanel.BackColor = ExtensionRegistry.RootBackColor2;
            TreeRoot[1].ContentPanel.BackColor = ExtensionRegistry.RootBackColor3;
            TreeRoot[3].ContentPanel.BackColor = ExtensionRegistry.RootBackColor4;
            TreeRoot[4].ContentPanel.BackColor = ExtensionRegistry.RootBackColor5;
            TreeRoot[5].ContentPanel.BackColor = ExtensionRegistry.RootBackColor6;
            TreeRoot[6].ContentPanel.BackColor = ExtensionRegistry.RootBackColor7;
            // The three viewer blocks call the same setter sequence in the same order. Several
            // setters, such as SetOption5 and SetOption7, are called twice with two different
            // registry values in turn, so the order of these calls must be kept.
            ViewDefaults.SetOption1(0, ExtensionRegistry.Viewer1Option01);
            ViewDefaults.SetOption2(ExtensionRegistry.Viewer1Option02);
            ViewDefaults.SetOption3(ExtensionRegistry.Viewer1Option03);
            ViewDefaults.SetOption4(ExtensionRegistry.Viewer1Option04);
            // SetBackground is called first with this viewer's own setting and no image, then
            // again at 515 with the shared background and image.
            ViewDefaults.SetBackground(ExtensionRegistry.Viewer1Option05, null);
            ViewDefaults.SetOption5(ExtensionRegistry.Viewer1Option06);
            ViewDefaults.SetOption6(ExtensionRegistry.Viewer1Option07);
            ViewDefaults.SetOption5(ExtensionRegistry.Viewer1Option08);
            ViewDefaults.SetOption6(ExtensionRegistry.Viewer1Option09);
            ViewDefaults.SetOption7(ExtensionRegistry.Viewer1Option10);
            ViewDefaults.SetOption8(ExtensionRegistry.Viewer1Option11);
            ViewDefaults.SetOption7(ExtensionRegistry.Viewer1Option12);
            ViewDefaults.SetOption8(ExtensionRegistry.Viewer1Option13);
            ViewDefaults.SetOption9(ExtensionRegistry.Viewer1Option14);
            ViewDefaults.SetOption10(ExtensionRegistry.Viewer1Option15);
            ViewDefaults.SetOption2(ExtensionRegistry.Viewer1Option16);
            ViewDefaults.SetOption11(ExtensionRegistry.Viewer1Option17);
            ViewDefaults.SetOption12(ExtensionRegistry.Viewer1Option18);
            ViewDefaults.SetOption13(ExtensionRegistry.Viewer1Option19);
            ViewDefaults.SetOption14(ExtensionRegistry.Viewer1Option20);
            ViewDefaults.SetOption3(ExtensionRegistry.Viewer1Option21);
            ViewDefaults.SetOption15(ExtensionRegistry.Viewer1Option22);
            ViewDefaults.SetOption16(ExtensionRegistry.Viewer1Option23);
            ViewDefaults.SetOption17(ExtensionRegistry.Viewer1Option24);
            ViewDefaults.SetOption9(ExtensionRegistry.Viewer1Option25);
            ViewDefaults.SetBackground(ExtensionRegistry.SharedBackground, ExtensionRegistry.SharedBackgroundImage);
            ViewDefaults.SetOption18(ExtensionRegistry.Viewer1Option26);
            ViewDefaults.SetOption10(ExtensionRegistry.Viewer1Option27);
            ViewDefaults.SetOption19(ExtensionRegistry.Viewer1Option28);
            ViewDefaults.SetOption20(ExtensionRegistry.Viewer1Option29);
            // Second viewer: same setter sequence as the first, fed from the Viewer2 settings. It
            // has no SetOption4 call.
            ListViewWriter.SetOption1(0, ExtensionRegistry.Viewer2Option01);
            ListViewWriter.SetOption2(ExtensionRegistry.Viewer2Option02);
            ListViewWriter.SetOption3(ExtensionRegistry.Viewer2Option03);
            ListViewWriter.SetBackground(ExtensionRegistry.Viewer2Option04, null);
            ListViewWriter.SetOption5(ExtensionRegistry.Viewer2Option05);
            ListViewWriter.SetOption6(ExtensionRegistry.Viewer2Option06);
            ListViewWriter.SetOption7(ExtensionRegistry.Viewer2Option07);
            ListViewWriter.SetOption8(ExtensionRegistry.Viewer2Option08);
            ListViewWriter.SetOption7(ExtensionRegistry.Viewer2Option09);
            ListViewWriter.SetOption8(ExtensionRegistry.Viewer2Option10);
            ListViewWriter.SetOption9(ExtensionRegistry.Viewer2Option11);
            ListViewWriter.SetOption10(ExtensionRegistry.Viewer2Option12);
            ListViewWriter.SetOption2(ExtensionRegistry.Viewer2Option13);
            ListViewWriter.SetOption11(ExtensionRegistry.Viewer2Option14);
            ListViewWriter.SetOption12(ExtensionRegistry.Viewer2Option15);
            ListViewWriter.SetOption13(ExtensionRegistry.Viewer2Option16);
            ListViewWriter.SetOption14(ExtensionRegistry.Viewer2Option17);
            ListViewWriter.SetOption3(ExtensionRegistry.Viewer2Option18);
            ListViewWriter.SetOption15(ExtensionRegistry.Viewer2Option19);
            ListViewWriter.SetOption16(ExtensionRegistry.Viewer2Option20);
            ListViewWriter.SetOption17(ExtensionRegistry.Viewer2Option21);
            ListViewWriter.SetOption9(ExtensionRegistry.Viewer2Option22);
            ListViewWriter.SetBackground(ExtensionRegistry.SharedBackground, ExtensionRegistry.SharedBackgroundImage);
            ListViewWriter.SetOption18(ExtensionRegistry.Viewer2Option23);
            ListViewWriter.SetOption10(ExtensionRegistry.Viewer2Option24);
            ListViewWriter.SetOption19(ExtensionRegistry.Viewer2Option25);
            ListViewWriter.SetOption20(ExtensionRegistry.Viewer2Option26);
            // Third viewer: same sequence again from the Viewer3 settings. It has neither
            // SetOption4 nor a first SetBackground with its own setting.
            ViewerLauncher.SetOption1(0, ExtensionRegistry.Viewer3Option01);
            ViewerLauncher.SetOption2(ExtensionRegistry.Viewer3Option02);
            ViewerLauncher.SetOption3(ExtensionRegistry.Viewer3Option03);
            ViewerLauncher.SetOption5(ExtensionRegistry.Viewer3Option04);
            ViewerLauncher.SetOption6(ExtensionRegistry.Viewer3Option05);
            ViewerLauncher.SetOption7(ExtensionRegistry.Viewer3Option06);
            ViewerLauncher.SetOption8(ExtensionRegistry.Viewer3Option07);
            ViewerLauncher.SetOption7(ExtensionRegistry.Viewer3Option08);
            ViewerLauncher.SetOption8(ExtensionRegistry.Viewer3Option09);
            ViewerLauncher.SetOption9(ExtensionRegistry.Viewer3Option10);
            ViewerLauncher.SetOption10(ExtensionRegistry.Viewer3Option11);
            ViewerLauncher.SetOption2(ExtensionRegistry.Viewer3Option12);
            ViewerLauncher.SetOption11(ExtensionRegistry.Viewer3Option13);
            ViewerLauncher.SetOption12(ExtensionRegistry.Viewer3Option14);
            ViewerLauncher.SetOption13(ExtensionRegistry.Viewer3Option15);
            ViewerLauncher.SetOption14(ExtensionRegistry.Viewer3Option16);
            ViewerLauncher.SetOption3(ExtensionRegistry.Viewer3Option17);
            ViewerLauncher.SetOption15(ExtensionRegistry.Viewer3Option18);
            ViewerLauncher.SetOption16(ExtensionRegistry.Viewer3Option19);
            ViewerLauncher.SetOption17(ExtensionRegistry.Viewer3Option20);
            ViewerLauncher.SetOption9(ExtensionRegistry.Viewer3Option21);
            ViewerLauncher.SetBackground(ExtensionRegistry.SharedBackground, ExtensionRegistry.SharedBackgroundImage);
            ViewerLauncher.SetOption18(ExtensionRegistry.Viewer3Option22);
            ViewerLauncher.SetOption10(ExtensionRegistry.Viewer3Option23);
            ViewerLauncher.SetOption19(ExtensionRegistry.Viewer3Option24);
            ViewerLauncher.SetOption20(ExtensionRegistry.Viewer3Option25);
            PreviewTip.HideIntervalMs = ExtensionRegistry.TipDelay;
            PreviewTip.ShowIntervalMs = ExtensionRegistry.TipDuration;
            // Tooltip colors follow the theme: white text on RGB (62,62,64) in dark mode, black on
            // SystemColors.Info otherwise.
            PreviewTip.TextColor = ExtensionRegistry.DarkMode ? Color.White : Color.Black;
            PreviewTip.BackgroundColor = ExtensionRegistry.DarkMode ? Color.FromArgb(62, 62, 64) : SystemColors.Info;
            TextTip.TextColor = ExtensionRegistry.DarkMode ? Color.White : Color.Black;
            TextTip.BackgroundColor = ExtensionRegistry.DarkMode ? Color.FromArgb(62, 62, 64) : SystemColors.Info;
            TextTip.ItemFont = ExtensionRegistry.ewy;
            SetViewIcon();
            option14Item.Checked = ExtensionRegistry.Option14;
            option15Item.Checked = ExtensionRegistry.Option15;
            BrowserForm.LoadDelayMs = ExtensionRegistry.LoadDelay;
            // If the registry fails Verify, an error naming DatabasePath is shown and the process
            // exits with code 0, even though the UI has already been set up.
            if (!ExtensionRegistry.Verify())
            {
                MessageDialog dialog = new MessageDialog(ExtensionRegistry.DatabasePath + StringTable.String503(), StringTable.String504(), StringTable.String505(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
                {
                    ShowInTaskbar = ShowInTaskbar
                };
                dialog.ShowDialog();
                dialog.Dispose();
                Environment.Exit(0);
            }
            ItemCatalog.TreeView.DrawMode = ExtensionRegistry.TreeOwnerDraw ? TreeViewDrawMode.OwnerDrawText : TreeViewDrawMode.Normal;
            ItemCatalog.EndTreeUpdate();
            // Each extra catalog is attached the same way: the tree update is opened with normal
            // drawing, the catalog is docked with IsAttaching set, added to treePages, given its
            // title from the file name, and its drawing mode restored. Afterwards ItemCatalog
            // refers to the last catalog attached here, or to initialSource if there were none.
            foreach (string file in extraSources.Keys)
            {
                ItemCatalog = extraSources[file];
                ItemCatalog.BeginTreeUpdate();
                ItemCatalog.TreeView.DrawMode = TreeViewDrawMode.Normal;
                ItemCatalog.IsAttaching = true;
                documentHost.DockArea.AddContent(ItemCatalog, DockStyle.Fill);
                ItemCatalog.IsAttaching = false;
                treePages.Add(ItemCatalog);
                ItemCatalog.TabText = ItemCatalog.Text = Path.GetFileNameWithoutExtension(file);
                ItemCatalog.TreeView.DrawMode = ExtensionRegistry.TreeOwnerDraw ? TreeViewDrawMode.OwnerDrawText : TreeViewDrawMode.Normal;
                ItemCatalog.EndTreeUpdate();
            }
            // Node capture runs on whichever catalog ItemCatalog refers to after the attach loop.
            CaptureTreeNodes(ItemCatalog);
            NodeOptionsPanel.RebuildKeyMap(true);
            // Both file dialogs start in the application's startup folder.
            OpenDialog.InitialDirectory = SaveDialog.InitialDirectory = Application.StartupPath;
            // modeIndex is 1 in alternate mode and 0 otherwise, and it picks modeButton1's label.
            // modeButton1.Tag holds the other mode's number, while buttons 2-4 carry the fixed
            // tags 2-4.
            modeIndex = ExtensionRegistry.AlternateMode ? 1 : 0;
            modeButton1.Text = modeLabels[modeIndex];
            modeButton1.Tag = ExtensionRegistry.AlternateMode ? 0 : 1;
            modeButton2.Tag = 2;
            modeButton3.Tag = 3;
            modeButton4.Tag = 4;
            // Hooks form deactivation for the options panel, search window, the three viewers and
            // all seven tree roots.
            dockHost.HookFormDeactivate(NodeOptionsPanel);
            dockHost.HookFormDeactivate(SearchWindow);
            dockHost.HookFormDeactivate(ViewDefaults);
            dockHost.HookFormDeactivate(ListViewWriter);
            dockHost.HookFormDeactivate(ViewerLauncher);
            dockHost.HookFormDeactivate(TreeRoot[0]);
            dockHost.HookFormDeactivate(TreeRoot[2]);
            dockHost.HookFormDeactivate(TreeRoot[1]);
            dockHost.HookFormDeactivate(TreeRoot[3]);
            dockHost.HookFormDeactivate(TreeRoot[4]);
            dockHost.HookFormDeactivate(TreeRoot[5]);
            dockHost.HookFormDeactivate(TreeRoot[6]);
            // The first dock window is stored in its parent host's Tag. A null ParentHost at this
            // point throws.
            dockWindows[0].ParentHost.Tag = dockWindows[0];
        }
        /// <summary>
        /// Sets a non-public instance property, named by the string table, to true through
        /// reflection. Nothing is done if that property does not exist on the control's runtime
        /// type.
        /// </summary>
        public static void EnableDoubleBuffering(System.Windows.Forms.Control control)
        {
            // The member is named by a hidden string; it is absent under the string stand-in (and may be under Mono), so nothing is set then.
            if (control.GetType().GetProperty(StringTable.String506(), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic) == null) return;
            (control).GetType().InvokeMember(StringTable.String506(), System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, control, new object[] { true });
        }
        /// <summary>
        /// Tests each dock window's StateKey and StateKeyAlt against the two arguments in a fixed
        /// order and returns the first window matching both. Tree roots are tried in index order 0
        /// to 6, and null is returned when none match.
        /// </summary>
        public static DockForm FindControlByKeys(string key, string altKey)
        {
            // Each match on the catalog's keys increments restoreCounter before the catalog is
            // returned, counting how many times it has been resolved.
            if (key == ItemCatalog.StateKey && altKey == ItemCatalog.StateKeyAlt)
            {
                restoreCounter++;
                return ItemCatalog;
            }
            else if (key == NodeOptionsPanel.StateKey && altKey == NodeOptionsPanel.StateKeyAlt)
            {
                return NodeOptionsPanel;
            }
            else if (key == documentHost.StateKey && altKey == documentHost.StateKeyAlt)
            {
                return documentHost;
            }
            else if (key == TreeController.StateKey && altKey == TreeController.StateKeyAlt)
            {
                return TreeController;
            }
            else if (key == ViewDefaults.StateKey && altKey == ViewDefaults.StateKeyAlt)
            {
                return ViewDefaults;
            }
            else if (key == ListViewWriter.StateKey && altKey == ListViewWriter.StateKeyAlt)
            {
                return ListViewWriter;
            }
            else if (key == ViewerLauncher.StateKey && altKey == ViewerLauncher.StateKeyAlt)
            {
                return ViewerLauncher;
            }
            else if (key == NodeOptionsPanel.StateKey && altKey == NodeOptionsPanel.StateKeyAlt)
            {
                return NodeOptionsPanel;
            }
            else if (key == SearchWindow.StateKey && altKey == SearchWindow.StateKeyAlt)
            {
                return SearchWindow;
            }
            else if (key == TreeRoot[0].StateKey && altKey == TreeRoot[0].StateKeyAlt)
            {
                return TreeRoot[0];
            }
            else if (key == TreeRoot[1].StateKey && altKey == TreeRoot[1].StateKeyAlt)
            {
                return TreeRoot[1];
            }
            else if (key == TreeRoot[2].StateKey && altKey == TreeRoot[2].StateKeyAlt)
            {
                return TreeRoot[2];
            }
            else if (key == TreeRoot[3].StateKey && altKey == TreeRoot[3].StateKeyAlt)
            {
                return TreeRoot[3];
            }
            else if (key == TreeRoot[4].StateKey && altKey == TreeRoot[4].StateKeyAlt)
            {
                return TreeRoot[4];
            }
            else if (key == TreeRoot[5].StateKey && altKey == TreeRoot[5].StateKeyAlt)
            {
                return TreeRoot[5];
            }
            else if (key == TreeRoot[6].StateKey && altKey == TreeRoot[6].StateKeyAlt)
            {
                return TreeRoot[6];
            }
            // No window has both keys matching.
            return null;
        }
    }
}
