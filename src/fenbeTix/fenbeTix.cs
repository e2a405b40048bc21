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
        private void HandleLoad(object sender, EventArgs e)
        {
            // Showing each menu once off-screen and closing it makes WinForms create its handle
            // and lay out its items before the user first opens it.
            contextMenu1.Show(offscreenPosition, offscreenPosition);
            contextMenu1.Close();
            contextMenu1.Close();
            contextMenu23.Show(offscreenPosition, offscreenPosition);
            contextMenu23.Close();
            contextMenu23.Close();
            SourceSelector.Tree.Scrollable = true;
            // args[0] is the executable path, so both passes over the arguments start at index 1.
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                for (int index = 1; index < args.Length; index++)
                {
                    // Arguments are told apart by file extension or by an exact, case-sensitive
                    // string match. An argument matching none of these is ignored in this pass.
                    if (Path.GetExtension(args[index]) == StringTable.String480())
                    {
                        AppSettings.DatabasePath = args[index];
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
                        // The log line reads ReservedFlag and ShowDialogs at the moment this
                        // switch is parsed, so flags placed after it on the command line are not
                        // reflected in the message.
                        Bootstrap.WriteLog(Bootstrap.ShowDialogs, appTitle + StringTable.String486() + (Bootstrap.ReservedFlag ? StringTable.String487() : StringTable.GetString0()) + StringTable.String488(), false);
                    }
                }
            }
            // Nothing below can run without loaded settings, so a failed load ends the process at
            // once.
            if (!AppSettings.Load())
            {
                Environment.Exit(0);
            }
            if (AppSettings.DarkMode)
            {
                // DwmSetWindowAttribute returns an HRESULT where 0 means success. Attribute 19 is
                // tried first, and 20 is used only when 19 is rejected, so the dark title bar is
                // requested under either attribute id.
                if (DwmSetWindowAttribute(this.FindForm().Handle, 19, new int[] { 1 }, 4) != 0)
                {
                    DwmSetWindowAttribute(this.FindForm().Handle, 20, new int[] { 1 }, 4);
                }
                dockHost.ApplyDarkTheme();
                searchWindow.ApplyDarkMode(true);
                statusWindow.ApplyDarkMode(true);
                AppSettings.DarkAccentColor = Color.FromArgb(0, 0, 0, 0);
                contextMenu1.DarkMode = true;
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
                dropDownButton1.DarkMode = dropDownButton2.DarkMode = dropDownButton3.DarkMode = dropDownButton4.DarkMode = dropDownButton5.DarkMode = dropDownButton6.DarkMode = dropDownButton7.DarkMode = searchBox.DarkMode = addressBox.DarkMode = true;
                mainToolStrip.RenderMode = ToolStripRenderMode.ManagerRenderMode;
                statusPanel.ForeColor = SystemColors.Highlight;
                statusPanel.BackColor = NodeHelper.DarkBackColor;
                statusPanel.BorderColor = SystemColors.ControlDarkDark;
                ToolStripManager.Renderer = new TintedMenuRenderer(Color.FromArgb(241, 241, 241), new DarkColorTable())
                {
                    RoundedEdges = false
                };
                ToolStripManager.VisualStylesEnabled = true;
            }
            // Settings at or below 21700 get a warning. Abort exits, and any other answer discards
            // the saved layout so the default layout is loaded further down.
            if (AppSettings.Version <= 21700)
            {
                MessageDialog dialog = new MessageDialog(StringTable.String489(), StringTable.String490(), StringTable.String491(), Font, SystemIcons.Warning, 2, DialogResult.None, DialogResult.Abort, DialogResult.Yes);
                if (dialog.ShowDialog() == DialogResult.Abort)
                {
                    Environment.Exit(0);
                }
                dialog.Dispose();
                AppSettings.LayoutXml = StringTable.GetString0();
            }
            // Everything assigned to AppSettings up to here comes from startup itself, so the
            // modified flag is reset and these changes do not count as user edits.
            AppSettings.IsModified = false;
            boldFont = new Font(baseFont.Name, fontSizes[AppSettings.FontSizeIndex], FontStyle.Bold);
            // A key equal to either registered key always hides the register button. For any other
            // key, hideRegistration takes the value of !registrationRequired. When registration is
            // not required, the key is cleared and the default owner is set.
            if (AppSettings.LicenseKey != registeredKey1 && AppSettings.LicenseKey != registeredKey2)
            {
                // This is an assignment inside the condition: hideRegistration is set here whether
                // or not the branch runs.
                if (hideRegistration = !registrationRequired)
                {
                    AppSettings.LicenseKey = StringTable.GetString0();
                    AppSettings.LicenseOwner = defaultLicenseOwner;
                }
            }
            else
            {
                hideRegistration = true;
            }
            registerButton.Visible = !hideRegistration;
            // A missing data folder is reported once and replaced by the program folder. The new
            // path is not checked again.
            if (!Directory.Exists(AppSettings.DataFolder))
            {
                MessageDialog dialog = new MessageDialog(StringTable.String492() + AppSettings.DataFolder + StringTable.String493(), StringTable.GetString0(), StringTable.String494(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
                {
                    ShowInTaskbar = ShowInTaskbar
                };
                dialog.ShowDialog();
                dialog.Dispose();
                AppSettings.DataFolder = Application.StartupPath;
            }
            customImageIndex = IconCache.GetImageList().Images.Add(IconResources.CustomIcon(), Color.Silver);
            SourceSelector.Tree.FullRowSelect = AppSettings.TreeFullRowSelect;
            SourceSelector.Tree.ShowLines = !AppSettings.TreeFullRowSelect;
            // Owner-drawn trees use their own image list. The normal tree uses the shared icon
            // cache, which also receives customImageIndex above.
            SourceSelector.Tree.ImageList = AppSettings.TreeOwnerDraw ? ownerDrawImageList : IconCache.GetImageList();
            SourceSelector.Tree.DrawMode = AppSettings.TreeOwnerDraw ? TreeViewDrawMode.OwnerDrawText : TreeViewDrawMode.Normal;
            Explorer2.List.FullRowSelect = AppSettings.ListFullRowSelect;
            Explorer2.GridLines = AppSettings.GridLines;
            if (!AppSettings.DarkMode)
            {
                Explorer2.DetailsList.BackColor = SystemColors.GradientActiveCaption;
            }
            option1Item.Checked = AppSettings.Option1;
            option2Item.Checked = AppSettings.Option2;
            // A chained assignment: option6 and option7 are enabled only while Option4 is on, and
            // the same holds for option2, option9 and option11 with Option5.
            option6Item.Enabled = option7Item.Enabled = option4Item.Checked = AppSettings.Option4;
            option7Item.Checked = AppSettings.Option7;
            option6Item.Checked = AppSettings.Option6;
            option2Item.Enabled = option9Item.Enabled = option11Item.Enabled = option5Item.Checked = AppSettings.Option5;
            option8Item.Checked = AppSettings.Option8;
            option10Item.Checked = AppSettings.Option10;
            option9Item.Checked = AppSettings.Option9;
            option11Item.Checked = AppSettings.Option11;
            option3Item.Checked = AppSettings.Option3;
            detailsMenuItem.Checked = detailsButton.Checked = AppSettings.ShowDetails;
            treeOption1Item.Checked = AppSettings.TreeOption1;
            treeOption2Item.Checked = AppSettings.TreeOption2;
            option12Item.Checked = AppSettings.Option12;
            option13Item.Checked = AppSettings.Option13;
            ApplyViewAndRefresh(documentCounter);
            // The saved position is used only when its top-left corner falls inside some screen's
            // working area. Otherwise the form keeps its default location. The saved size is
            // applied in every case.
            Rectangle windowBounds = new Rectangle(AppSettings.WindowLeft, AppSettings.WindowTop, AppSettings.WindowWidth, AppSettings.WindowHeight);
            foreach (Screen screen in Screen.AllScreens)
            {
                Rectangle workingArea = screen.WorkingArea;
                if (workingArea.Contains(windowBounds.X, windowBounds.Y))
                {
                    Location = windowBounds.Location;
                    break;
                }
            }
            Width = AppSettings.WindowWidth;
            Height = AppSettings.WindowHeight;
            LoadRecentButtons();
            LoadSearchButtons();
            RefreshFileButtons();
            RefreshHistoryButtons();
            RefreshFavoriteButtons();
            UpdateViewChecks(AppSettings.ViewMode);
            navigationWindow.Prepare();
            autoRefreshButton.Checked = autoRefresh = AppSettings.AutoRefresh;
            // The first catalog that loads fills initialSource, which is the original
            // SourceSelector. Only later catalogs go into extraSources, keyed by the path exactly
            // as given, and each gets its own NodeHelper.
            Dictionary<string, NodeHelper> extraSources = new Dictionary<string, NodeHelper>();
            NodeHelper initialSource = SourceSelector;
            string firstFile = StringTable.GetString0();
            statusDialog = new StatusDialog()
            {
                TopLevel = true,
                StartPosition = FormStartPosition.CenterScreen,
                Owner = null
            };
            bool anyLoaded = false;
            pathRegistry.ClearAll();
            if (args.Length > 1)
            {
                statusDialog.SetTitle(StringTable.String495());
                for (int index = 1; index < args.Length; index++)
                {
                    if (Path.GetExtension(args[index]) == StringTable.String496())
                    {
                        // Duplicates are caught only by exact string equality, so the same file
                        // written with a different path spelling is not detected.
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
                            // documentCounter is passed before it is incremented, so every attempt
                            // uses up a number whether or not it succeeds. treeCounter advances
                            // only on success.
                            if (SaveToPath(args[index], true, documentCounter++))
                            {
                                SourceSelector.TabText = SourceSelector.Text = Path.GetFileNameWithoutExtension(args[index]);
                                // The flag is set once any loaded catalog has FormatVersion below
                                // 20800 and is never cleared here.
                                if (!hasLegacyCatalog && SourceSelector.FormatVersion < 20800)
                                {
                                    hasLegacyCatalog = true;
                                }
                                if (anyLoaded)
                                {
                                    extraSources.Add(args[index], SourceSelector);
                                }
                                else
                                {
                                    anyLoaded = true;
                                    firstFile = args[index];
                                }
                                // A fresh NodeHelper is made ready for the next file, so the one
                                // just filled stays attached to firstFile or to its entry in
                                // extraSources.
                                SourceSelector = new NodeHelper();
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
            // Saved catalogs are reopened only when the setting asks for it and no command-line
            // catalog loaded. The list is then emptied, so a later start reopens nothing unless
            // the list is saved again.
            if (AppSettings.ReopenFiles && !anyLoaded)
            {
                statusDialog.SetTitle(StringTable.String499());
                foreach (string file in AppSettings.OpenFiles)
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
                            SourceSelector.TabText = SourceSelector.Text = Path.GetFileNameWithoutExtension(file);
                            // Reopened catalogs also take the global TreeOption1 as their default.
                            // Catalogs from the command line skip this step.
                            SourceSelector.TreeOption1Default = SourceSelector.TreeOption1 = AppSettings.TreeOption1;
                            if (!hasLegacyCatalog && SourceSelector.FormatVersion < 20800)
                            {
                                hasLegacyCatalog = true;
                            }
                            if (anyLoaded)
                            {
                                extraSources.Add(file, SourceSelector);
                            }
                            else
                            {
                                anyLoaded = true;
                                firstFile = file;
                            }
                            SourceSelector = new NodeHelper();
                            BuildTree(treeCounter++, documentCounter);
                        }
                        else
                        {
                            BuildTree(treeCounter, documentCounter);
                        }
                    }
                }
                AppSettings.ReopenFiles = false;
                AppSettings.OpenFiles.Clear();
            }
            else
            {
                // Dropping the reference makes the close block below skip. treeCounter is still
                // advanced, just as when a catalog loads.
                statusDialog = null;
                treeCounter++;
            }
            if (statusDialog != null)
            {
                statusDialog.SetOkEnabled(false);
                if (anyLoaded)
                {
                    // Ten passes of 50 ms pump messages for about 500 ms, so the status dialog can
                    // paint its last state before it closes.
                    for (int index = 0; index < 10; index++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                }
                statusDialog.Close();
                // SourceSelector was left pointing at a new, empty NodeHelper, so it is switched
                // back to the first catalog's selector.
                SourceSelector = initialSource;
                statusDialog = null;
            }
            pathRegistry.ClearAll();
            // BeginLoad and EndLoad bracket all of the layout and settings work below. The tree
            // draws normally in between and gets its owner-draw mode back only just before
            // EndLoad.
            SourceSelector.BeginLoad();
            SourceSelector.Tree.DrawMode = TreeViewDrawMode.Normal;
            DockingHost.AllowDocking = AppSettings.AllowDocking;
            DockingHost.IsLocked = AppSettings.LockLayout;
            DockingHost.HasChanges = AppSettings.LayoutChanged;
            // An empty layout string means "use the default". One specific stored value is
            // reported to the user and then treated as empty.
            if (AppSettings.LayoutXml != StringTable.GetString0())
            {
                if (AppSettings.LayoutXml == StringTable.String500())
                {
                    MessageDialog dialog = new MessageDialog(StringTable.String501(), StringTable.GetString0(), StringTable.String502(), Font, SystemIcons.Exclamation, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
                    {
                        ShowInTaskbar = ShowInTaskbar
                    };
                    dialog.ShowDialog();
                    dialog.Dispose();
                    AppSettings.LayoutXml = StringTable.GetString0();
                }
                else
                {
                    // The layout is held as a string and turned into UTF-16 bytes, so LoadLayout
                    // has to read it with that encoding.
                    MemoryStream layoutStream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(AppSettings.LayoutXml));
                    dockHost.LoadLayout(layoutStream);
                }
            }
            // This also catches a layout cleared above, and the settings upgrade path. The default
            // layout comes with a fixed 998 x 692 window size.
            if (AppSettings.LayoutXml == StringTable.GetString0())
            {
                Width = 998;
                Height = 692;
                dockHost.LoadLayoutFile(IconResources.DefaultLayout());
            }
            // When the layout did not place any document content, the main selector is docked by
            // hand. IsAttaching is set only for the length of the AddContent call.
            if (documentHost.DockArea.ActiveContent == null)
            {
                SourceSelector.IsAttaching = true;
                documentHost.DockArea.AddContent(SourceSelector, DockStyle.Fill);
                SourceSelector.IsAttaching = false;
            }
            // A hidden column gets width 0 and DisplayIndex 10, which moves it behind the visible
            // ones. Only Column1 has a minimum width: a visible width under 128, for example 90,
            // is raised to 128.
            ColumnHeader column1 = Explorer2.Column1;
            int width1 = AppSettings.Columns.Column1Visible ? AppSettings.Columns.Column1Width : 0;
            column1.Width = width1;
            if (width1 == 0)
            {
                if (!AppSettings.Columns.Column1Visible)
                {
                    Explorer2.Column1.DisplayIndex = 10;
                }
            }
            else if (Explorer2.Column1.Width < 128)
            {
                Explorer2.Column1.Width = 128;
            }
            ColumnHeader column2 = Explorer2.Column2;
            int width2 = AppSettings.Columns.Column2Visible ? AppSettings.Columns.Column2Width : 0;
            column2.Width = width2;
            if (width2 == 0 && !AppSettings.Columns.Column2Visible)
            {
                Explorer2.Column2.DisplayIndex = 10;
            }
            ColumnHeader column3 = Explorer2.Column3;
            int width3 = AppSettings.Columns.Column3Visible ? AppSettings.Columns.Column3Width : 0;
            column3.Width = width3;
            if (width3 == 0 && !AppSettings.Columns.Column3Visible)
            {
                Explorer2.Column3.DisplayIndex = 10;
            }
            ColumnHeader column4 = Explorer2.Column4;
            int width4 = AppSettings.Columns.Column4Visible ? AppSettings.Columns.Column4Width : 0;
            column4.Width = width4;
            if (width4 == 0 && !AppSettings.Columns.Column4Visible)
            {
                Explorer2.Column4.DisplayIndex = 10;
            }
            ColumnHeader column5 = Explorer2.Column5;
            int width5 = AppSettings.Columns.Column5Visible ? AppSettings.Columns.Column5Width : 0;
            column5.Width = width5;
            if (width5 == 0 && !AppSettings.Columns.Column5Visible)
            {
                Explorer2.Column5.DisplayIndex = 10;
            }
            ColumnHeader column6 = Explorer2.Column6;
            int width6 = AppSettings.Columns.Column6Visible ? AppSettings.Columns.Column6Width : 0;
            column6.Width = width6;
            if (width6 == 0 && !AppSettings.Columns.Column6Visible)
            {
                Explorer2.Column6.DisplayIndex = 10;
            }
            ColumnHeader column7 = Explorer2.Column7;
            int width7 = AppSettings.Columns.Column7Visible ? AppSettings.Columns.Column7Width : 0;
            column7.Width = width7;
            if (width7 == 0 && !AppSettings.Columns.Column7Visible)
            {
                Explorer2.Column7.DisplayIndex = 10;
            }
            ColumnHeader column8 = Explorer2.Column8;
            int width8 = AppSettings.Columns.Column8Visible ? AppSettings.Columns.Column8Width : 0;
            column8.Width = width8;
            if (width8 == 0 && !AppSettings.Columns.Column8Visible)
            {
                Explorer2.Column8.DisplayIndex = 10;
            }
            ColumnHeader column9 = Explorer2.Column9;
            int width9 = AppSettings.Columns.Column9Visible ? AppSettings.Columns.Column9Width : 0;
            column9.Width = width9;
            if (width9 == 0 && !AppSettings.Columns.Column9Visible)
            {
                Explorer2.Column9.DisplayIndex = 10;
            }
            ColumnHeader column10 = Explorer2.Column10;
            int width10 = AppSettings.Columns.Column10Visible ? AppSettings.Columns.Column10Width : 0;
            column10.Width = width10;
            if (width10 == 0 && !AppSettings.Columns.Column10Visible)
            {
                Explorer2.Column10.DisplayIndex = 10;
            }
            // There are exactly seven tree roots, so every RootSetting, RootPanelSize and
            // RootPanelSizeAlt array needs at least seven entries. ApplyStyle runs after the
            // nineteen settings and before the panel sizes.
            for (int index = 0; index < 7; index++)
            {
                TreeRoot[index].Setting11 = AppSettings.RootSetting11[index];
                TreeRoot[index].Setting12 = AppSettings.RootSetting12[index];
                TreeRoot[index].Setting13 = AppSettings.RootSetting13[index];
                TreeRoot[index].Setting14 = AppSettings.RootSetting14[index];
                TreeRoot[index].Setting15 = AppSettings.RootSetting15[index];
                TreeRoot[index].Setting16 = AppSettings.RootSetting16[index];
                TreeRoot[index].Setting17 = AppSettings.RootSetting18[index];
                TreeRoot[index].Setting18 = AppSettings.RootSetting17[index];
                TreeRoot[index].Setting19 = AppSettings.RootSetting19[index];
                TreeRoot[index].Setting1 = AppSettings.RootSetting1[index];
                TreeRoot[index].Setting2 = AppSettings.RootSetting2[index];
                TreeRoot[index].Setting3 = AppSettings.RootSetting3[index];
                TreeRoot[index].Setting4 = AppSettings.RootSetting4[index];
                TreeRoot[index].Setting5 = AppSettings.RootSetting5[index];
                TreeRoot[index].Setting6 = AppSettings.RootSetting6[index];
                TreeRoot[index].Setting7 = AppSettings.RootSetting7[index];
                TreeRoot[index].Setting8 = AppSettings.RootSetting8[index];
                TreeRoot[index].Setting9 = AppSettings.RootSetting9[index];
                TreeRoot[index].Setting10 = AppSettings.RootSetting10[index];
                TreeRoot[index].ApplyStyle();
                TreeRoot[index].PanelSize = AppSettings.RootPanelSize[index];
                TreeRoot[index].PanelSizeAlt = AppSettings.RootPanelSizeAlt[index];
            }
            // The ApplySettings calls follow the order of the dock windows rather than the array
            // index. TreeRoot[0..2] come before navigationWindow and [3..6] after it.
            SourceSelector.ApplySettings();
            Explorer2.ApplySettings();
            documentHost.ApplySettings();
            searchWindow.ApplySettings();
            ViewDefaults.ApplySettings();
            ListViewWriter.ApplySettings();
            ViewerLauncher.ApplySettings();
            TreeRoot[0].ApplySettings();
            TreeRoot[1].ApplySettings();
            TreeRoot[2].ApplySettings();
            navigationWindow.ApplySettings();
            TreeRoot[3].ApplySettings();
            TreeRoot[4].ApplySettings();
            TreeRoot[5].ApplySettings();
            TreeRoot[6].ApplySettings();
            statusWindow.ApplySettings();
            Explorer2.SetDetailsVisible(AppSettings.ShowDetails);
            Explorer2.RestoreView(AppSettings.ViewColumn0, AppSettings.ViewOrder0, AppSettings.ViewFlag0);
            // Saved view slots 1 to 7 map to roots 0, 2, 1, 3, 4, 5, 6. Slots 2 and 3 cross over,
            // and the BackColor and HookFormDeactivate lists below use the same order.
            TreeRoot[0].RestoreView(AppSettings.ViewColumn1, AppSettings.ViewOrder1, AppSettings.ViewFlag1);
            TreeRoot[2].RestoreView(AppSettings.ViewColumn2, AppSettings.ViewOrder2, AppSettings.ViewFlag2);
            TreeRoot[1].RestoreView(AppSettings.ViewColumn3, AppSettings.ViewOrder3, AppSettings.ViewFlag3);
            TreeRoot[3].RestoreView(AppSettings.ViewColumn4, AppSettings.ViewOrder4, AppSettings.ViewFlag4);
            TreeRoot[4].RestoreView(AppSettings.ViewColumn5, AppSettings.ViewOrder5, AppSettings.ViewFlag5);
            TreeRoot[5].RestoreView(AppSettings.ViewColumn6, AppSettings.ViewOrder6, AppSettings.ViewFlag6);
            TreeRoot[6].RestoreView(AppSettings.ViewColumn7, AppSettings.ViewOrder7, AppSettings.ViewFlag7);
            Explorer2.List.BackColor = AppSettings.ListBackColor;
            TreeRoot[0].ContentPanel.BackColor = AppSettings.RootBackColor1;
            TreeRoot[2].ContentPanel.BackColor = AppSettings.RootBackColor2;
            TreeRoot[1].ContentPanel.BackColor = AppSettings.RootBackColor3;
            TreeRoot[3].ContentPanel.BackColor = AppSettings.RootBackColor4;
            TreeRoot[4].ContentPanel.BackColor = AppSettings.RootBackColor5;
            TreeRoot[5].ContentPanel.BackColor = AppSettings.RootBackColor6;
            TreeRoot[6].ContentPanel.BackColor = AppSettings.RootBackColor7;
            // Each viewer is set up by a long sequence of setter calls on saved values. Some
            // setters appear more than once, so within each sequence the later call is the one
            // that remains in effect. The shared background is applied after the viewer's own
            // background.
            ViewDefaults.SetOption1(0, AppSettings.Viewer1Option01);
            ViewDefaults.SetOption2(AppSettings.Viewer1Option02);
            ViewDefaults.SetOption3(AppSettings.Viewer1Option03);
            ViewDefaults.SetOption4(AppSettings.Viewer1Option04);
            ViewDefaults.SetBackground(AppSettings.Viewer1Option05, null);
            ViewDefaults.SetOption5(AppSettings.Viewer1Option06);
            ViewDefaults.SetOption6(AppSettings.Viewer1Option07);
            ViewDefaults.SetOption5(AppSettings.Viewer1Option08);
            ViewDefaults.SetOption6(AppSettings.Viewer1Option09);
            ViewDefaults.SetOption7(AppSettings.Viewer1Option10);
            ViewDefaults.SetOption8(AppSettings.Viewer1Option11);
            ViewDefaults.SetOption7(AppSettings.Viewer1Option12);
            ViewDefaults.SetOption8(AppSettings.Viewer1Option13);
            ViewDefaults.SetOption9(AppSettings.Viewer1Option14);
            ViewDefaults.SetOption10(AppSettings.Viewer1Option15);
            ViewDefaults.SetOption2(AppSettings.Viewer1Option16);
            ViewDefaults.SetOption11(AppSettings.Viewer1Option17);
            ViewDefaults.SetOption12(AppSettings.Viewer1Option18);
            ViewDefaults.SetOption13(AppSettings.Viewer1Option19);
            ViewDefaults.SetOption14(AppSettings.Viewer1Option20);
            ViewDefaults.SetOption3(AppSettings.Viewer1Option21);
            ViewDefaults.SetOption15(AppSettings.Viewer1Option22);
            ViewDefaults.SetOption16(AppSettings.Viewer1Option23);
            ViewDefaults.SetOption17(AppSettings.Viewer1Option24);
            ViewDefaults.SetOption9(AppSettings.Viewer1Option25);
            ViewDefaults.SetBackground(AppSettings.SharedBackground, AppSettings.SharedBackgroundImage);
            ViewDefaults.SetOption18(AppSettings.Viewer1Option26);
            ViewDefaults.SetOption10(AppSettings.Viewer1Option27);
            ViewDefaults.SetOption19(AppSettings.Viewer1Option28);
            ViewDefaults.SetOption20(AppSettings.Viewer1Option29);
            ListViewWriter.SetOption1(0, AppSettings.Viewer2Option01);
            ListViewWriter.SetOption2(AppSettings.Viewer2Option02);
            ListViewWriter.SetOption3(AppSettings.Viewer2Option03);
            ListViewWriter.SetBackground(AppSettings.Viewer2Option04, null);
            ListViewWriter.SetOption5(AppSettings.Viewer2Option05);
            ListViewWriter.SetOption6(AppSettings.Viewer2Option06);
            ListViewWriter.SetOption7(AppSettings.Viewer2Option07);
            ListViewWriter.SetOption8(AppSettings.Viewer2Option08);
            ListViewWriter.SetOption7(AppSettings.Viewer2Option09);
            ListViewWriter.SetOption8(AppSettings.Viewer2Option10);
            ListViewWriter.SetOption9(AppSettings.Viewer2Option11);
            ListViewWriter.SetOption10(AppSettings.Viewer2Option12);
            ListViewWriter.SetOption2(AppSettings.Viewer2Option13);
            ListViewWriter.SetOption11(AppSettings.Viewer2Option14);
            ListViewWriter.SetOption12(AppSettings.Viewer2Option15);
            ListViewWriter.SetOption13(AppSettings.Viewer2Option16);
            ListViewWriter.SetOption14(AppSettings.Viewer2Option17);
            ListViewWriter.SetOption3(AppSettings.Viewer2Option18);
            ListViewWriter.SetOption15(AppSettings.Viewer2Option19);
            ListViewWriter.SetOption16(AppSettings.Viewer2Option20);
            ListViewWriter.SetOption17(AppSettings.Viewer2Option21);
            ListViewWriter.SetOption9(AppSettings.Viewer2Option22);
            ListViewWriter.SetBackground(AppSettings.SharedBackground, AppSettings.SharedBackgroundImage);
            ListViewWriter.SetOption18(AppSettings.Viewer2Option23);
            ListViewWriter.SetOption10(AppSettings.Viewer2Option24);
            ListViewWriter.SetOption19(AppSettings.Viewer2Option25);
            ListViewWriter.SetOption20(AppSettings.Viewer2Option26);
            ViewerLauncher.SetOption1(0, AppSettings.Viewer3Option01);
            ViewerLauncher.SetOption2(AppSettings.Viewer3Option02);
            ViewerLauncher.SetOption3(AppSettings.Viewer3Option03);
            ViewerLauncher.SetOption5(AppSettings.Viewer3Option04);
            ViewerLauncher.SetOption6(AppSettings.Viewer3Option05);
            ViewerLauncher.SetOption7(AppSettings.Viewer3Option06);
            ViewerLauncher.SetOption8(AppSettings.Viewer3Option07);
            ViewerLauncher.SetOption7(AppSettings.Viewer3Option08);
            ViewerLauncher.SetOption8(AppSettings.Viewer3Option09);
            ViewerLauncher.SetOption9(AppSettings.Viewer3Option10);
            ViewerLauncher.SetOption10(AppSettings.Viewer3Option11);
            ViewerLauncher.SetOption2(AppSettings.Viewer3Option12);
            ViewerLauncher.SetOption11(AppSettings.Viewer3Option13);
            ViewerLauncher.SetOption12(AppSettings.Viewer3Option14);
            ViewerLauncher.SetOption13(AppSettings.Viewer3Option15);
            ViewerLauncher.SetOption14(AppSettings.Viewer3Option16);
            ViewerLauncher.SetOption3(AppSettings.Viewer3Option17);
            ViewerLauncher.SetOption15(AppSettings.Viewer3Option18);
            ViewerLauncher.SetOption16(AppSettings.Viewer3Option19);
            ViewerLauncher.SetOption17(AppSettings.Viewer3Option20);
            ViewerLauncher.SetOption9(AppSettings.Viewer3Option21);
            ViewerLauncher.SetBackground(AppSettings.SharedBackground, AppSettings.SharedBackgroundImage);
            ViewerLauncher.SetOption18(AppSettings.Viewer3Option22);
            ViewerLauncher.SetOption10(AppSettings.Viewer3Option23);
            ViewerLauncher.SetOption19(AppSettings.Viewer3Option24);
            ViewerLauncher.SetOption20(AppSettings.Viewer3Option25);
            previewTip.Delay = AppSettings.TipDelay;
            previewTip.Duration = AppSettings.TipDuration;
            // Tooltip colours are picked here for the current theme.
            previewTip.TextColor = AppSettings.DarkMode ? Color.White : Color.Black;
            previewTip.BackgroundColor = AppSettings.DarkMode ? Color.FromArgb(62, 62, 64) : SystemColors.Info;
            infoTip.TextColor = AppSettings.DarkMode ? Color.White : Color.Black;
            infoTip.BackgroundColor = AppSettings.DarkMode ? Color.FromArgb(62, 62, 64) : SystemColors.Info;
            SetViewIcon();
            option14Item.Checked = AppSettings.Option14;
            option15Item.Checked = AppSettings.Option15;
            BrowserForm.LoadDelayMs = AppSettings.LoadDelay;
            // Verify runs only after every window and setting has been applied. When it fails, the
            // program shows the database path and exits.
            if (!AppSettings.Verify())
            {
                MessageDialog dialog = new MessageDialog(AppSettings.DatabasePath + StringTable.String503(), StringTable.String504(), StringTable.String505(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
                {
                    ShowInTaskbar = ShowInTaskbar
                };
                dialog.ShowDialog();
                dialog.Dispose();
                Environment.Exit(0);
            }
            SourceSelector.Tree.DrawMode = AppSettings.TreeOwnerDraw ? TreeViewDrawMode.OwnerDrawText : TreeViewDrawMode.Normal;
            SourceSelector.EndLoad();
            // Extra catalogs are docked as further document tabs after the main one, in dictionary
            // enumeration order. Each one is bracketed by BeginLoad and EndLoad with the same
            // draw-mode switch as the main one.
            foreach (string file in extraSources.Keys)
            {
                SourceSelector = extraSources[file];
                SourceSelector.BeginLoad();
                SourceSelector.Tree.DrawMode = TreeViewDrawMode.Normal;
                SourceSelector.IsAttaching = true;
                documentHost.DockArea.AddContent(SourceSelector, DockStyle.Fill);
                SourceSelector.IsAttaching = false;
                openSources.Add(SourceSelector);
                SourceSelector.TabText = SourceSelector.Text = Path.GetFileNameWithoutExtension(file);
                SourceSelector.Tree.DrawMode = AppSettings.TreeOwnerDraw ? TreeViewDrawMode.OwnerDrawText : TreeViewDrawMode.Normal;
                SourceSelector.EndLoad();
            }
            // After that loop SourceSelector is the last extra catalog when any exist, and
            // otherwise the first one.
            CaptureTreeNodes(SourceSelector);
            navigationWindow.UpdateView(true);
            openDialog.InitialDirectory = saveDialog.InitialDirectory = Application.StartupPath;
            // modeIndex selects the label, and modeButton1's Tag holds the index of the other
            // mode. For example, AlternateMode on gives label 1 and Tag 0.
            modeIndex = AppSettings.AlternateMode ? 1 : 0;
            modeButton1.Text = modeLabels[modeIndex];
            modeButton1.Tag = AppSettings.AlternateMode ? 0 : 1;
            modeButton2.Tag = 2;
            modeButton3.Tag = 3;
            modeButton4.Tag = 4;
            // Every dockable tool window gets the form-deactivate hook, in the same root order
            // used above.
            dockHost.HookFormDeactivate(navigationWindow);
            dockHost.HookFormDeactivate(searchWindow);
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
            dockWindows[0].ParentHost.Tag = dockWindows[0];
        }
        /// <summary>
        /// Sets a non-public instance property, named by the string table, to true through
        /// reflection. The call throws if that property does not exist on the control's runtime
        /// type.
        /// </summary>
        public static void EnableDoubleBuffering(System.Windows.Forms.Control control)
        {
            (control).GetType().InvokeMember(StringTable.String506(), System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, control, new object[] { true });
        }
        /// <summary>
        /// Maps a saved pair of layout keys to the live window. Both keys must match exactly, and
        /// the first window that matches wins. Unknown keys return null. Each match on
        /// SourceSelector increases restoreCounter, so it counts how often the layout refers to
        /// that window.
        /// </summary>
        public static DockForm FindControlByKeys(string key, string altKey)
        {
            if (key == SourceSelector.StateKey && altKey == SourceSelector.StateKeyAlt)
            {
                restoreCounter++;
                return SourceSelector;
            }
            else if (key == outputWindow.StateKey && altKey == outputWindow.StateKeyAlt)
            {
                return outputWindow;
            }
            else if (key == documentHost.StateKey && altKey == documentHost.StateKeyAlt)
            {
                return documentHost;
            }
            else if (key == Explorer2.StateKey && altKey == Explorer2.StateKeyAlt)
            {
                return Explorer2;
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
            else if (key == navigationWindow.StateKey && altKey == navigationWindow.StateKeyAlt)
            {
                return navigationWindow;
            }
            else if (key == searchWindow.StateKey && altKey == searchWindow.StateKeyAlt)
            {
                return searchWindow;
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
            return null;
        }
    }
}
