/*
 * Lets the user pick one file or folder for each tree node from a set of candidate paths, and
 * writes the choices back into the nodes when OK is used. The upper list shows the nodes from
 * NodeItems that have at least one path passing the filter check boxes. Selecting one node fills
 * the lower list with its paths, and pathListView.Tag remembers which node row is shown there.
 * Checking boxes in either list updates the Enabled flags inside the shared TimestampCache
 * objects, and SuppressEvents blocks the ItemChecked handlers while lists are rebuilt or boxes are
 * set in code. On closing after OK, each checked node takes the path and timestamp of its first
 * enabled entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.FileTree;
using Resources;
using Explorer;
using fenbeTix;

namespace App.Ui {
/// <summary>
/// Dialog zur Dateizuordnung der Nodes.
/// </summary>
public class FileSelectionDialog : Form {

  /// <summary>Nodes mit zugeordneten Dateien.</summary>
  public Dictionary<TreeNode, TimestampCache> NodeItems;
  /// <summary>Unterdrückt die Behandlung der Listenereignisse.</summary>
  public bool SuppressEvents;
  /// <summary>Benutzer hat <see cref="okButton"/> verwendet.</summary>
  public bool Confirmed;
  /// <summary>Ordner statt Dateien zuordnen.</summary>
  public bool FolderMode;
  /// <summary>Basisverzeichnis.</summary>
  public string StartPath;

  /// <summary>Sortiert Nodes.</summary>
  public ColumnSorter FileSorter;
  /// <summary>Sortiert Dateien.</summary>
  public ColumnSorter FolderSorter;

  #region Comps

  private IContainer              components;
  private SplitContainer          splitContainer;
  /// <summary>
  /// Each row's Tag is the TreeNode that the handlers use as the key into NodeItems.
  /// </summary>
  private ListView                nodeListView;
  /// <summary>
  /// Tag holds the node-list row whose paths are shown, or null when none is shown. The second
  /// column of each row holds the full path, which is the key into the node's Entries.
  /// </summary>
  private ListView                pathListView;
  private ColumnHeader            nodeNameColumn;
  private ColumnHeader            nodeCountColumn;
  private ColumnHeader            nodePathColumn;
  private ColumnHeader            pathNameColumn;
  private ColumnHeader            pathColumn;
  private Label                   pathCountLabel
     ,                            pathTitleLabel
     ,                            nodeCountLabel
     ,                            nodeTitleLabel
     ,                            filterLabel
     ,                            nodeOptionsLabel
     ,                            pathOptionsLabel
     ;
  private CheckBox                sameFolderCheckBox
     ,                            sameTimestampCheckBox
     ,                            includeDefaultCheckBox
     ,                            showLabelCheckBox
     ,                            pathSortCheckBox
     ,                            flaggedOnlyCheckBox
     ;
  private Button                  helpButton
     ,                            cancelButton
     ,                            okButton
     ,                            addFolderButton
     ,                            addFilesButton
     ;
  private ContextMenuStrip        contextMenu;
  private ToolTip                 toolTip;
  private App.FileTree.MenuItem   checkMenuItem
     ,                            uncheckMenuItem
     ,                            showLabelMenuItem
     ,                            flaggedOnlyMenuItem
     ,                            sameTimestampMenuItem
     ,                            sameFolderMenuItem
     ,                            includeDefaultMenuItem
     ,                            fullPathSortMenuItem
     ,                            addFilesMenuItem
     ,                            addFolderMenuItem
     ;
  private ToolStripSeparator      menuSeparator1
     ,                            menuSeparator2
     ;
  private FolderBrowserDialog     folderBrowserDialog;
  private OpenFileDialog          openFileDialog;

  #endregion

  #region .ctor

  /// <summary>
  /// Keeps the caller's dictionary itself, so Enabled flags and paths added here change the
  /// caller's TimestampCache objects. Both lists share one image list. Each list gets its own
  /// ColumnSorter whose kinds are indexed by column: name, count and path for nodes; file name and
  /// full path for paths.
  /// </summary>
  public FileSelectionDialog(string startPath, Dictionary<TreeNode, TimestampCache> nodeItems) {
    this.InitializeComponent();

    StartPath                  = startPath;
    NodeItems                  = nodeItems;
    nodeListView.SmallImageList
    = pathListView.SmallImageList
                               = fenbeTix.fenbeTix.IconLookup.A();

    ColumnSorter sorter        = new ColumnSorter();
    sorter.SetKinds(new ColumnSorter.ColumnAlignment[] {
        ColumnSorter.ColumnAlignment.NameNatural
      , ColumnSorter.ColumnAlignment.SizeOrdinal
      , ColumnSorter.ColumnAlignment.NameNatural
    });
    this.FileSorter            = sorter;
    nodeListView.ListViewItemSorter
                               = FileSorter;
    sorter                     = new ColumnSorter();
    sorter.SetKinds(new ColumnSorter.ColumnAlignment[] {
        ColumnSorter.ColumnAlignment.Plain
      , ColumnSorter.ColumnAlignment.Path
    });
    this.FolderSorter          = sorter;
    pathListView.ListViewItemSorter
                               = FolderSorter;
  }

  #endregion

  #region Events

  /// <summary>
  /// Runs once before the dialog shows. PopulateNodes is called here with markDefaults true, the
  /// only such call, so default entries are marked and every cache not skipped by the flagged-only
  /// filter is set Enabled. Setting pathSortCheckBox in code raises no Click, so the path column
  /// keeps the Path kind set in the constructor. The add buttons stay disabled until a single node
  /// row is selected.
  /// </summary>
  private void FileSelectionDialog_Load(object sender, EventArgs e) {
    if (fenbeTix.fenbeTix.DialogFont != null) Font
                               = contextMenu.Font
                               = fenbeTix.fenbeTix.DialogFont;

    AcceptButton               = cancelButton;
    CancelButton               = cancelButton;
    ActiveControl              = cancelButton;

    PopulateNodes(null, NodeItems, true);

    pathSortCheckBox.Checked   = true;
    folderBrowserDialog.SelectedPath
                               = StartPath;
    openFileDialog.InitialDirectory
                               = StartPath;
    addFilesButton.Enabled
       = addFolderButton.Enabled
                               = false;
  }

  /// <summary>
  /// Handles every close, including the title bar button. Only a close reached through
  /// OkButton_Click has Confirmed set and writes anything back. For each checked node row, the loop
  /// takes the first Enabled entry in dictionary order and copies its path and timestamp into the
  /// node's TreeItem. It then refreshes the node, sets fixed flag bits and recolors the node.
  /// BeginTreeUpdate and EndTreeUpdate bracket all changes.
  /// </summary>
  private void FileSelectionDialog_FormClosing(object sender, FormClosingEventArgs e) {
      Cursor cursor;
      if (Confirmed) {
         cursor                = Cursor.Current;
         Cursor.Current        = Cursors.WaitCursor;
         fenbeTix.fenbeTix.ItemCatalog.BeginTreeUpdate();

         foreach (ListViewItem item in nodeListView.Items) {
           if (item.Checked) {
             TreeNode node     = (TreeNode)item.Tag;
             TimestampCache cache
                               = NodeItems[node];

             // A checked node with no Enabled entry is left unchanged. The break below makes sure
             // that only one entry is applied per node.
             foreach (string path in cache.Entries.Keys) {
               if (cache.Entries[path].Enabled) {
                 ((TreeItem)node.Tag).FullPath
                               = path;
                 ((TreeItem)node.Tag).Offset
                               = cache.Entries[path].Timestamp;
                 fenbeTix.fenbeTix.ItemCatalog.RefreshNodeState(node, true, true, true, 0);
                 fenbeTix.fenbeTix.ItemCatalog.ChangeCount
                    |= 1;
                 ((TreeItem)node.Tag).Total
                    |= 32768L;
                 ((TreeItem)node.Tag).Total
                    |= 1152921504606846976L;
                 ((TreeItem)node.Tag).Created
                    |= 4611686018427387904L;
                 fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(node, false, false);
                 break;
               }
             }
           }
         }

         fenbeTix.fenbeTix.ItemCatalog.EndTreeUpdate();
         Cursor.Current        = cursor;
         DialogResult          = DialogResult.OK;

      } else {
         DialogResult          = DialogResult.Cancel;
      }
  }

  public void DoNothing() {
  }

  #endregion

  #region Methods

  /// <summary>
  /// Sortiert die Knoten-Listansicht und aktualisiert die Spaltenbeschriftungen.
  /// </summary>
  public void SortNodeColumn(int column, bool toggle) {
    // The sorter is reassigned before sorting. With toggle the column goes through
    // ChangeSortColumn, otherwise through SetColumn. The headers are relabelled afterwards so the
    // marker follows the sort column.
    nodeListView.ListViewItemSorter
                               = FileSorter;
    if (toggle) FileSorter.ChangeSortColumn(column);
    else        FileSorter.SetColumn(column);
    nodeListView.Sort();
    this.UpdateNodeHeaders();
  }
  public void UpdateNodeHeaders() {
    // Resets all three captions to their plain text first. Then only the current sort column is
    // prefixed with one of two marker strings chosen by FileSorter.Order, so an old marker never
    // stays on a column that is no longer sorted.
    nodeListView.Columns[0].Text
                               = StringTable.si();
    nodeListView.Columns[1].Text
                               = StringTable.aLP();
    nodeListView.Columns[2].Text
                               = StringTable.aLp();
    nodeListView.Columns[FileSorter.SortColumn].Text
       = (FileSorter.Order == SortOrder.Descending ? StringTable.wk() : StringTable.wK())
       + nodeListView.Columns[FileSorter.SortColumn].Text;
  }

  /// <summary>
  /// Sortiert die Datei-Listansicht und aktualisiert die Spaltenbeschriftungen.
  /// </summary>
  public void SortPathColumn(int column, bool toggle) {
    pathListView.ListViewItemSorter
                               = FolderSorter;
    if (toggle) FolderSorter.ChangeSortColumn(column);
    else        FolderSorter.SetColumn(column);
    pathListView.Sort();
    this.UpdatePathHeaders();
  }
  public void UpdatePathHeaders() {
    // Same scheme as UpdateNodeHeaders, applied to the two path columns.
    pathListView.Columns[0].Text
                               = StringTable.eC();
    pathListView.Columns[1].Text
                               = StringTable.aLQ();
    pathListView.Columns[FolderSorter.SortColumn].Text
       = (FolderSorter.Order == SortOrder.Descending ? StringTable.wk() : StringTable.wK())
       + pathListView.Columns[FolderSorter.SortColumn].Text;
  }

  /// <summary>
  /// Aktualisiert den Inhalt der Node-Listansicht.
  /// </summary>
  /// <param name="selected">selektierter Node</param>
  /// <param name="items">Nodes und Dateien</param>
  /// <param name="markDefaults">(true) Default-Dateien finden und markieren.</param>
  public void PopulateNodes(TreeNode selected, Dictionary<TreeNode, TimestampCache> items, bool markDefaults) {
    // Rebuilds the node list from items and clears the path list, dropping the link in
    // pathListView.Tag so that no path rows refer to a removed node row. SuppressEvents is held
    // while rows are created so that creating rows does not run the check handlers.
    nodeListView.BeginUpdate();
    nodeListView.Items.Clear();
    pathListView.Items.Clear();

    pathListView.Tag           = null;
    SuppressEvents             = true;

    foreach (TreeNode node in items.Keys) {  // alle Nodes
        // Flagged-only filter: a node is skipped when its TreeItem.Total has neither bit 1 nor bit
        // 2 set. Skipped nodes are not evaluated, so markDefaults leaves them untouched.
        if (flaggedOnlyCheckBox.Checked) {
           if ((((TreeItem)node.Tag).Total & (1L | 2L)) == 0) {
             continue;
           }
        }

        bool isDefault;
        int count              = 0;
        string lastPath        = StringTable.GetString0();
        // EvaluateNode counts the entries that pass MatchesFilter. With markDefaults, it also
        // enables the entry equal to the node's current path, or the sole entry.
        isDefault              = EvaluateNode(node, items[node], markDefaults, ref lastPath, ref count);

        // On the first fill, every evaluated cache is set Enabled, even one whose node gets no row
        // below.
        if (markDefaults) {
          items[node].Enabled  = true;
        }

        // Nodes with no entry passing the filters get no row. The row is checked only when a
        // matching entry is enabled and the cache itself is Enabled. Its columns are the label,
        // the matching count and the current path.
        if (count != 0) {
          ListViewItem item    = new ListViewItem(
                                    (showLabelCheckBox.Checked ? NodeHelper.GetNodeFullPath(node)
                                                               : node.Text))
                                    {
                                      Checked
                                        = isDefault
                                            & items[node].Enabled
                                    };

          item.SubItems  .Add(count.ToString());

          item.SubItems  .Add(((TreeItem)node.Tag).FullPath);

          // selected is compared by reference. Every call in this class passes null, so no row is
          // preselected.
          item.Selected        = ((object)node == (object)selected);
          item.ImageIndex      = node.ImageIndex;
          item.Tag             = node;

          nodeListView.Items  .Add(item);
        }
    }

    SuppressEvents             = false;
    nodeCountLabel.Text        = nodeListView.Items.Count.ToString();
    pathCountLabel.Text        = StringTable.GetString0();

    // OK needs at least one checked node. The same test is repeated after every change to a check
    // box.
    okButton.Enabled           = nodeListView.CheckedIndices.Count != 0;
    if (nodeListView.SelectedItems.Count != 0) {
      nodeListView.EnsureVisible(nodeListView.SelectedIndices[0]);
    }
    nodeListView.EndUpdate();
  }

  /// <summary>
  /// Aktualisiert den Inhalt der Datei-Listansicht.
  /// </summary>
  /// <param name="nodeItem">Node</param>
  /// <param name="cache">Dateien</param>
  /// <returns>Anzahl der gemachten Einträge</returns>
  public int PopulatePaths(ListViewItem nodeItem, TimestampCache cache) {
    // Fills the lower list with the entries of one node that pass MatchesFilter, and returns how
    // many were added. Rows are checked from the entries' Enabled flags.
    int count                  = 0;

    pathListView.BeginUpdate();
    pathListView.Items.Clear();

    foreach (string path in cache.Entries.Keys) {  // alle Pfade
      if (this.MatchesFilter((TreeNode)nodeItem.Tag, path, cache.Entries[path]) == 0) continue;
      count                   += 1;
      ListViewItem item        = new ListViewItem(Path.GetFileName(path));
      item.SubItems.Add(path);
      if (cache.Entries[path].Enabled) {
        item.Checked           = true;
      }
      item.ImageIndex          = fenbeTix.fenbeTix.IconLookup.a(path);
      pathListView.Items.Add(item);
    }

    pathCountLabel.Text        = pathListView.Items.Count.ToString();
    // Links the lower list to its node row. The path check handler, the add buttons and drag and
    // drop all read the owning node through this Tag.
    pathListView.Tag           = nodeItem;

    // The chained assignment also sets FolderMode itself, from whether GetLocalPath for the node
    // differs from the StringTable.GetString0() value. The folder button is then enabled in folder
    // mode and the files button otherwise.
    addFolderButton.Enabled    = FolderMode
                               = NodeHelper.GetLocalPath((TreeNode)nodeItem.Tag) != StringTable.GetString0();
    addFilesButton.Enabled     = !FolderMode;

    // Re-sorts on the full path column and relabels the headers. Toggle is passed only when the
    // current order is descending.
    this.SortPathColumn(1, FolderSorter.Order == SortOrder.Descending);

    pathListView.EndUpdate();
    return count;
  }

  /// <param name="markDefault">Default markieren.</param>
  /// <param name="count">Anzahl der zutreffenden Dateien.</param>
  /// <param name="lastPath">letzter Dateipfad.</param>
  /// <returns>Option für die Checkbox (Default).</returns>
  public bool EvaluateNode(TreeNode node, TimestampCache cache, bool markDefault, ref string lastPath, ref int count) {
    // Walks every entry of the cache. Entries passing MatchesFilter raise count, become lastPath
    // in enumeration order, and make the result true when they are Enabled. With markDefault, any
    // entry, filtered or not, whose path equals the node's FullPath ignoring case is set Enabled
    // and makes the result true. The sole entry of a one-entry cache is treated the same way.
    // Example: entries c:\a\x.txt and c:\b\x.txt, node path C:\A\X.TXT, markDefault true: the
    // first entry is enabled and true is returned, even when a filter hides it. count is only
    // incremented and lastPath only overwritten, so callers reset both before each call.
    bool isDefault             = false;
    string defaultPath         = ((TreeItem)node.Tag).FullPath.ToLower();

    foreach (string path in cache.Entries.Keys) {
      if (this.MatchesFilter(node, path, cache.Entries[path]) != 0) {
        count                 += 1;
        lastPath               = path;

        if (cache.Entries[path].Enabled) {
          isDefault            = true;  // Default ist vorhanden
        }
      }

      if (markDefault) {  // Default vergeben
        if (defaultPath        == path.ToLower()
          ||
            cache.Entries.Count
                               == 1)
             isDefault
           = cache.Entries[path].Enabled
                               = true;
      }
    }

    return isDefault;
  }

  /// <summary>
  /// Makes selectedPath the only Enabled entry. The comparison is exact and case-sensitive, so a
  /// path that differs only in case enables nothing.
  /// </summary>
  public void SelectOnlyPath(TimestampCache cache, string selectedPath) {
    foreach (string path in cache.Entries.Keys) {
      cache.Entries[path].Enabled
                               = path == selectedPath;
    }
  }

  /// <summary>
  /// Prüft, ob der Eintrag einem Node zugeordnet werden kann.
  /// </summary>
  /// <param name="flag">Zeitstempel des Eintrags.</param>
  /// <returns>1 (ja) oder 0 (nein)</returns>
  public int MatchesFilter(TreeNode node, string path, TimedFlag flag) {
    // The lowered path is compared with lowered node paths, so every test below ignores case. The
    // method returns 0 at the first filter that fails. Same folder: the entry needs a non-null
    // GetParentFolderName result equal to the one for the node's FullPath. Same timestamp: the
    // node's Offset must equal the entry's Timestamp. When includeDefaultCheckBox is clear, the
    // node's own current path is excluded.
    path                       = path.ToLower();
    if (sameFolderCheckBox.Checked) {  // nur gleicher Ordner
      if (  fenbeTix.fenbeTix.GetParentFolderName(path)
                               == null
        ||  
            fenbeTix.fenbeTix.GetParentFolderName(((TreeItem)node.Tag).FullPath.ToLower())
                               != fenbeTix.fenbeTix.GetParentFolderName(path)) {
        return 0;
      }
    }
    if (sameTimestampCheckBox.Checked) {  // nur gleicher Zeitstempel
      if (((TreeItem)node.Tag).Offset
                               != flag.Timestamp) {
        return 0;
      }
    }
    if (!includeDefaultCheckBox.Checked) {  // gar nicht Default verwenden
      if (((TreeItem)node.Tag).FullPath.ToLower()
                               == path) {
        return 0;
      }
    }

    return 1;
  }

  /// <summary>
  /// Counts how many successive levels both paths share. Each round compares the
  /// GetParentFolderName results of both lowered paths and stops on a difference; otherwise both
  /// paths move one directory up with Path.GetDirectoryName. The loop ends when either path becomes
  /// null, which GetDirectoryName returns for a root.
  /// </summary>
  public int CommonDirectoryDepth(string first, string second) {
    int depth                  = 0;
    first                      = first.ToLower();
    second                     = second.ToLower();

    do {
      if (fenbeTix.fenbeTix.GetParentFolderName(first)
                               != fenbeTix.fenbeTix.GetParentFolderName(second)) break;
      first                    = Path.GetDirectoryName(first);
      second                   = Path.GetDirectoryName(second);
      depth                   += 1;
    } while (first             != null
             &&
             second            != null);

    return depth;
  }

  /// <summary>
  /// Handles clicks on the filter and label check boxes. The list is rebuilt without markDefaults,
  /// so the user's Enabled flags are kept.
  /// </summary>
  private void FilterCheckBox_Click(object sender, EventArgs e) {
    this.PopulateNodes(null, NodeItems, false);
  }

  /// <summary>
  /// Only a single selection fills the lower list. No selection, or several, clears it, unlinks
  /// pathListView.Tag and disables the add buttons. SuppressEvents keeps PopulatePaths from
  /// triggering PathListView_ItemChecked.
  /// </summary>
  private void NodeListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
    if (nodeListView.SelectedItems.Count == 1) {
      SuppressEvents           = true;
      this.PopulatePaths(nodeListView.SelectedItems[0], NodeItems[(TreeNode)nodeListView.SelectedItems[0].Tag]);
      SuppressEvents           = false;
    } else {
      pathListView.Items.Clear();
      pathListView.Tag         = null;
      addFilesButton.Enabled
         = addFolderButton.Enabled
                               = false;
    }
  }

  /// <summary>
  /// Keeps at most one checked path per node. First all entries of the node are disabled, then only
  /// the clicked row's entry takes the row's check state. Other checked rows are unchecked while
  /// SuppressEvents stops this handler from running again. Finally EvaluateNode recomputes the node
  /// row's check and the cache's Enabled, so unchecking the last path also unchecks the node.
  /// </summary>
  private void PathListView_ItemChecked(object sender, ItemCheckedEventArgs e) {
    if (!SuppressEvents) {
      SuppressEvents           = true;
      TreeNode node
                               = (TreeNode)((ListViewItem)pathListView.Tag).Tag;

      foreach (string path in NodeItems[node].Entries.Keys) {
        NodeItems[node].Entries[path].Enabled
                               = false;
      }

      foreach (ListViewItem item in pathListView.Items) {
        if ((object)item       == (object)e.Item) {
          NodeItems[node].Entries[item.SubItems[1].Text].Enabled
                               = e.Item.Checked;
        } else if (item.Checked) {
          item.Checked         = false;
        }
      }

      int count                = 0;
      string lastPath          = StringTable.GetString0();
      ((ListViewItem)pathListView.Tag).Checked
         = NodeItems[node].Enabled
                               = this.EvaluateNode(node, NodeItems[node], false, ref lastPath, ref count);
      ((ListViewItem)pathListView.Tag).Selected
                               = true;
      nodeListView.EnsureVisible(((ListViewItem)pathListView.Tag).Index);

      okButton.Enabled         = nodeListView.CheckedIndices.Count != 0;

      SuppressEvents           = false;
    }
  }

  private void NodeListView_ColumnClick(object sender, ColumnClickEventArgs e) {
    this.SortNodeColumn(e.Column, true);
  }
  private void PathListView_ColumnClick(object sender, ColumnClickEventArgs e) {
    this.SortPathColumn(e.Column, true);
  }

  /// <summary>
  /// If the node already has an enabled matching entry, the row's check state is copied into the
  /// cache's Enabled. Otherwise, because &amp; binds looser than ==, the row stays checked only
  /// when Checked &amp; (count == 1) holds. In that case the single matching entry, lastPath,
  /// becomes the only Enabled one, and the path list is refilled if it shows this node. Example:
  /// with count 2 and no entry enabled, checking the row clears it again.
  /// </summary>
  private void NodeListView_ItemChecked(object sender, ItemCheckedEventArgs e) {
    if (!SuppressEvents) {
      SuppressEvents           = true;
      TreeNode node            = (TreeNode)e.Item.Tag;
      int count                = 0;
      string lastPath          = StringTable.GetString0();

      if (this.EvaluateNode(node, NodeItems[node], false, ref lastPath, ref count)) {
        NodeItems[node].Enabled = e.Item.Checked = e.Item.Checked;
      } else {
        if (NodeItems[node].Enabled
         = e.Item.Checked      = e.Item.Checked
                                       &
                                         count
                               == 1) {
            this.SelectOnlyPath(NodeItems[node], lastPath);
            if ((object)pathListView.Tag
                               == (object)e.Item) {
               this.PopulatePaths(e.Item, NodeItems[node]);
            }
        }
      }

      okButton.Enabled         = nodeListView.CheckedIndices.Count != 0;
      SuppressEvents           = false;
    }
  }

  /// <summary>
  /// Benutzer übernimmt Einträge.
  /// </summary>
  private void OkButton_Click(object sender, EventArgs e) {
    // Confirmed is set before Close so that FormClosing writes the choices back and returns OK.
    Confirmed                  = true;
    Close();
  }

  private void CancelButton_Click(object sender, EventArgs e) {
    Confirmed                  = false;
    Close();
  }

  /// <summary>
  /// Hilfe anzeigen.
  /// </summary>
  private void HelpButton_Click(object sender, EventArgs e) {
    fenbeTix.fenbeTix.ShowHelpTopic(fenbeTix.fenbeTix.FileSelectionHelpTopic);
  }

  /// <summary>
  /// Checks every selected row of whichever list has focus. Each change raises that list's
  /// ItemChecked handler, which applies its own rules, so a node row may end up unchecked again.
  /// </summary>
  private void CheckMenuItem_Click(object sender, EventArgs e) {
    Cursor cursor              = Cursor.Current;
    Cursor.Current             = Cursors.WaitCursor;

    if (nodeListView.Focused) {
       nodeListView.BeginUpdate();
       foreach (ListViewItem item in nodeListView.SelectedItems) {
          item.Checked         = true;
       }
       nodeListView.EndUpdate();

    } else if (pathListView.Focused) {
       pathListView.BeginUpdate();
       foreach (ListViewItem item in pathListView.SelectedItems) {
          item.Checked         = true;
       }
       pathListView.EndUpdate();
    }

    Cursor.Current             = cursor;
  }

  /// <summary>
  /// Unchecks the selected rows of the focused list; the same ItemChecked handlers react to each
  /// change.
  /// </summary>
  private void UncheckMenuItem_Click(object sender, EventArgs e) {
    Cursor cursor              = Cursor.Current;
    Cursor.Current             = Cursors.WaitCursor;

    if (nodeListView.Focused) {
       nodeListView.BeginUpdate();
       foreach (ListViewItem item in nodeListView.SelectedItems) {
         item.Checked          = false;
       }
       nodeListView.EndUpdate();
    } else if (pathListView.Focused) {
       pathListView.BeginUpdate();
       foreach (ListViewItem item in pathListView.SelectedItems) {
          item.Checked         = false;
       }
       pathListView.EndUpdate();
    }

    Cursor.Current             = cursor;
  }

  /// <summary>
  /// Mirrors the context menu filter items onto their check boxes. Setting Checked in code raises
  /// no Click, so the node list is rebuilt here, again without marking defaults.
  /// </summary>
  private void FilterMenuItem_Click(object sender, EventArgs e) {
    if        ((object)sender  == (object)showLabelMenuItem) {
      showLabelCheckBox.Checked
                               = !showLabelCheckBox.Checked;
    } else if ((object)sender  == (object)flaggedOnlyMenuItem) {
      flaggedOnlyCheckBox.Checked
                               = !flaggedOnlyCheckBox.Checked;
    } else if ((object)sender  == (object)sameTimestampMenuItem) {
      sameTimestampCheckBox.Checked
                               = !sameTimestampCheckBox.Checked;
    } else if ((object)sender  == (object)sameFolderMenuItem) {
      sameFolderCheckBox.Checked
                               = !sameFolderCheckBox.Checked;
    } else if ((object)sender  == (object)includeDefaultMenuItem) {
      includeDefaultCheckBox.Checked
                               = !includeDefaultCheckBox.Checked;
    }

    this.PopulateNodes(null, NodeItems, false);
  }

  /// <summary>
  /// On the path list, check and uncheck follow the first selected row, and the add entries depend
  /// on a node being shown and on FolderMode. On the node list, a single row uses the same rule as
  /// NodeListView_ItemChecked: check without an enabled entry is offered only when exactly one path
  /// passes the filters. Several rows enable both items, and no rows disable both. The filter and
  /// sort items reflect the check boxes each time the menu opens.
  /// </summary>
  private void ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
    if ((object)((ContextMenuStrip)sender).SourceControl == (object)pathListView) {
       if (pathListView.SelectedIndices.Count != 0) {
         uncheckMenuItem.Enabled
                               = pathListView.SelectedItems[0].Checked;
         checkMenuItem.Enabled = !pathListView.SelectedItems[0].Checked;
       } else {
         checkMenuItem.Enabled
            = uncheckMenuItem.Enabled
                               = false;
       }

       if (pathListView.Tag != null) {
         addFolderMenuItem.Enabled
                               = FolderMode;
         addFilesMenuItem.Enabled
                               = !FolderMode;
       } else {
         addFilesMenuItem.Enabled
            = addFolderMenuItem.Enabled
                               = false;
       }

    } else {  // nodeListView

      if (nodeListView.SelectedIndices.Count == 1) {
        TreeNode node          = (TreeNode)nodeListView.SelectedItems[0].Tag;
        int count              = 0;
        string lastPath        = StringTable.GetString0();

        if (this.EvaluateNode(node, NodeItems[node], false, ref lastPath, ref count)) {
          uncheckMenuItem.Enabled
                               = nodeListView.SelectedItems[0].Checked;
          checkMenuItem.Enabled
                               = !nodeListView.SelectedItems[0].Checked;
        } else {
          checkMenuItem.Enabled
             = !nodeListView.SelectedItems[0].Checked
               &
               count           == 1;
          uncheckMenuItem.Enabled
             = nodeListView.SelectedItems[0].Checked;
        }
      } else {
        checkMenuItem.Enabled
           = uncheckMenuItem.Enabled
                               = nodeListView.SelectedIndices.Count > 1;
      }


      addFilesMenuItem.Enabled
         = addFolderMenuItem.Enabled
                               = false;
    }

    showLabelMenuItem.Checked  = showLabelCheckBox.Checked;
    flaggedOnlyMenuItem.Checked
                               = flaggedOnlyCheckBox.Checked;
    sameTimestampMenuItem.Checked
                               = sameTimestampCheckBox.Checked;
    sameFolderMenuItem.Checked = sameFolderCheckBox.Checked;
    includeDefaultMenuItem.Checked
                               = includeDefaultCheckBox.Checked;

    fullPathSortMenuItem.Checked
                               = pathSortCheckBox.Checked;
  }

  /// <summary>
  /// Serves both the check box and the menu item; only the menu item needs the box toggled here.
  /// Column 1 of the path sorter becomes Path or TextIgnoreCase by writing into the array GetKinds
  /// returns, and then the list is re-sorted.
  /// </summary>
  private void PathSort_Click(object sender, EventArgs e) {
    if ((object)sender         == (object)fullPathSortMenuItem) {
        pathSortCheckBox.Checked
                               = !pathSortCheckBox.Checked;
    }

    FolderSorter.GetKinds()[1]        = pathSortCheckBox.Checked ? ColumnSorter.ColumnAlignment.Path
                                                          : ColumnSorter.ColumnAlignment.TextIgnoreCase;
    this.SortPathColumn(1, FolderSorter.Order == SortOrder.Descending);
  }

  /// <summary>
  /// Ordner zuordnen.
  /// </summary>
  private void AddFolder_Click(object sender, EventArgs e) {
    // Adds the chosen folder to the node shown in the lower list, unless the exact path string is
    // already a key. The new entry has Enabled false and a stamp from CreationStamps.C. After the
    // refill, the node row's count column shows the number of path rows, which, like EvaluateNode,
    // counts only entries that pass the filters.
    folderBrowserDialog.Description
                               = StringTable.aLq();
    folderBrowserDialog.ShowNewFolderButton
                               = false;

    if (folderBrowserDialog.ShowDialog()
                               == DialogResult.OK) {
      TreeNode node
                               = (TreeNode)((ListViewItem)pathListView.Tag).Tag;

      if (!NodeItems[node].Entries.ContainsKey(folderBrowserDialog.SelectedPath)) {
        NodeItems[node].Entries.Add(folderBrowserDialog.SelectedPath,
          new TimedFlag(false
              , fenbeTix.fenbeTix.CreationStamps.C(folderBrowserDialog.SelectedPath)
          )
        );
      }

      this.PopulatePaths((ListViewItem)pathListView.Tag, NodeItems[node]);
      ((ListViewItem)pathListView.Tag).SubItems[1].Text
                               = pathListView.Items.Count.ToString();
      ((ListViewItem)pathListView.Tag).Selected
                               = true;
      nodeListView.EnsureVisible(((ListViewItem)pathListView.Tag).Index);

    }
  }

  /// <summary>
  /// Dateien zuordnen.
  /// </summary>
  private void AddFiles_Click(object sender, EventArgs e) {
    // Proposes the node's current file name and allows several files. Each selected file that is
    // not already a key is added disabled, with a stamp from CreationStamps.b. The refill and
    // count update match AddFolder_Click.
    TreeNode node              = (TreeNode)((ListViewItem)pathListView.Tag).Tag;
    openFileDialog.FileName    = Path.GetFileName(((TreeItem)node.Tag).FullPath);
    openFileDialog.Title       = StringTable.aLR();
    openFileDialog.Multiselect = true;
    openFileDialog.FilterIndex = 1;
    openFileDialog.Filter      = StringTable.gH();
    openFileDialog.RestoreDirectory
                               = false;

    if (openFileDialog.ShowDialog()
                               == DialogResult.OK
        && openFileDialog.FileNames.Length
           != 0) {

      Cursor cursor            = Cursor.Current;
      Cursor.Current           = Cursors.WaitCursor;

      foreach (string path in openFileDialog.FileNames) {
        if (!NodeItems[node].Entries.ContainsKey(path)) {
          NodeItems[node].Entries.Add(path,
            new TimedFlag(false, fenbeTix.fenbeTix.CreationStamps.b(path))
          );
        }
      }

      Cursor.Current           = cursor;
      this.PopulatePaths((ListViewItem)pathListView.Tag, NodeItems[node]);
      ((ListViewItem)pathListView.Tag).SubItems[1].Text
                               = pathListView.Items.Count.ToString();
      ((ListViewItem)pathListView.Tag).Selected
                               = true;
      nodeListView.EnsureVisible(((ListViewItem)pathListView.Tag).Index);
    }
  }

  /// <summary>
  /// Takes dropped paths for the node shown in the lower list. Existing keys are skipped. In folder
  /// mode only existing directories are added, otherwise only existing files; anything else is
  /// ignored without notice. The refill and count update match AddFolder_Click.
  /// </summary>
  private void PathListView_DragDrop(object sender, DragEventArgs e) {
    if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
      object data;
      if ((data                = 
           e.
           Data.
           GetData(DataFormats.FileDrop, false)) != null) {

        string[] paths         = (string[])data;
        TreeNode node          = (TreeNode)((ListViewItem)pathListView.Tag).Tag;
        if (paths.Length != 0) {
          Cursor cursor        = Cursor.Current;
          Cursor.Current       = Cursors.WaitCursor;

          foreach (string path in paths) {
            if (!NodeItems[node].Entries.ContainsKey(path)) {
              if (FolderMode && Directory.Exists(path)) {
                NodeItems[node].Entries.Add(path,
                  new TimedFlag(false, fenbeTix.fenbeTix.CreationStamps.C(path))
                );
              } else if (!FolderMode && File.Exists(path)) {
                NodeItems[node].Entries.Add(path,
                  new TimedFlag(false, fenbeTix.fenbeTix.CreationStamps.b(path))
                );
              }
            }
          }

          Cursor.Current       = cursor;
          this.PopulatePaths((ListViewItem)pathListView.Tag, NodeItems[node]);
          ((ListViewItem)pathListView.Tag).SubItems[1].Text
                               = pathListView.Items.Count.ToString();
          ((ListViewItem)pathListView.Tag).Selected
                               = true;
          nodeListView.EnsureVisible(((ListViewItem)pathListView.Tag).Index);
        }
      }
    }
  }

  /// <summary>
  /// Offers a copy only when a node is shown in the lower list and the drop carries a non-empty
  /// file list. Otherwise the effect stays None and no drop reaches PathListView_DragDrop.
  /// </summary>
  private void PathListView_DragEnter(object sender, DragEventArgs e) {
    if (     e.
             Data.
             GetDataPresent(DataFormats.FileDrop)
        &&   pathListView.Tag != null) {
        
      object data;
      if ((data                = 
           e.
           Data.
           GetData(DataFormats.FileDrop, false)) != null) {
        if (((string[])data).Length != 0) {
          e.Effect             = DragDropEffects.Copy;
        } else {
          e.Effect             = DragDropEffects.None;
        }
      } else {
        e.Effect               = DragDropEffects.None;
      }

    } else {
      e.Effect                 = DragDropEffects.None;
    }
  }

  #endregion

  #region UI

  /// <summary>
  /// Disposes the designer container, which owns the context menu and the tool tip created with it.
  /// </summary>
  protected override void Dispose(bool disposing) {
    if (disposing && (components != null)) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  #region Vom Windows Form-Designer generierter Code

  /// <summary>
  /// Builds and lays out the controls and wires every handler. The filter check boxes share
  /// FilterCheckBox_Click, the filter menu items share FilterMenuItem_Click, and both lists share
  /// one context menu. The path list allows only a single selection and accepts drops, while the
  /// node list allows several selections.
  /// </summary>
  private void InitializeComponent() {
    components                 = new Container();
    ComponentResourceManager resources
                               = new ComponentResourceManager(typeof(FileSelectionDialog));

    splitContainer             = new SplitContainer();
    includeDefaultCheckBox     = new CheckBox();
    sameFolderCheckBox         = new CheckBox();
    sameTimestampCheckBox      = new CheckBox();
    flaggedOnlyCheckBox        = new CheckBox();
    showLabelCheckBox          = new CheckBox();
    nodeOptionsLabel           = new Label();
    filterLabel                = new Label();
    nodeCountLabel             = new Label();
    nodeTitleLabel             = new Label();
    nodeListView               = new ListView();
    nodeNameColumn             = new ColumnHeader();
    nodeCountColumn            = new ColumnHeader();
    nodePathColumn             = new ColumnHeader();

    contextMenu                = new ContextMenuStrip(components);
    checkMenuItem              = new App.FileTree.MenuItem();
    uncheckMenuItem            = new App.FileTree.MenuItem();
    menuSeparator1             = new ToolStripSeparator();
    showLabelMenuItem          = new App.FileTree.MenuItem();
    flaggedOnlyMenuItem        = new App.FileTree.MenuItem();
    sameTimestampMenuItem      = new App.FileTree.MenuItem();
    sameFolderMenuItem         = new App.FileTree.MenuItem();
    includeDefaultMenuItem     = new App.FileTree.MenuItem();
    menuSeparator2             = new ToolStripSeparator();
    fullPathSortMenuItem       = new App.FileTree.MenuItem();
    addFilesMenuItem           = new App.FileTree.MenuItem();
    addFolderMenuItem          = new App.FileTree.MenuItem();

    pathSortCheckBox           = new CheckBox();
    addFolderButton            = new Button();
    addFilesButton             = new Button();
    pathOptionsLabel           = new Label();
    pathCountLabel             = new Label();
    pathTitleLabel             = new Label();

    pathListView               = new ListView();
    pathNameColumn             = new ColumnHeader();
    pathColumn                 = new ColumnHeader();

    helpButton                 = new Button();
    cancelButton               = new Button();
    okButton                   = new Button();

    toolTip                    = new ToolTip(components);
    folderBrowserDialog        = new FolderBrowserDialog();
    openFileDialog             = new OpenFileDialog();


    splitContainer.Panel1.
        SuspendLayout();
    splitContainer.Panel2.
        SuspendLayout();
    splitContainer.SuspendLayout();

    contextMenu.SuspendLayout();
    this.SuspendLayout();

    // 
    // splitContainer
    // 
    splitContainer.Anchor      = ((AnchorStyles.Top
                                 | AnchorStyles.Bottom)
                                 | AnchorStyles.Left)
                                      | AnchorStyles.Right;
    splitContainer.FixedPanel  = FixedPanel.Panel2;
    splitContainer.Location    = new Point(0, 0);
    splitContainer.Name        = StringTable.ajQ();
    splitContainer.Orientation = Orientation.Horizontal;

    // 
    // splitContainer.Panel1
    // 
    splitContainer.Panel1.AutoScroll
                               = true;

    splitContainer.Panel1.
        Controls.
        Add(includeDefaultCheckBox);
    splitContainer.Panel1.
        Controls.
        Add(sameFolderCheckBox);
    splitContainer.Panel1.
        Controls.
        Add(sameTimestampCheckBox);
    splitContainer.Panel1.
        Controls.
        Add(flaggedOnlyCheckBox);
    splitContainer.Panel1.
        Controls.
        Add(showLabelCheckBox);
    splitContainer.Panel1.
        Controls.
        Add(nodeOptionsLabel);
    splitContainer.Panel1.
        Controls.
        Add(filterLabel);
    splitContainer.Panel1.
        Controls.
        Add(nodeCountLabel);
    splitContainer.Panel1.
        Controls.
        Add(nodeTitleLabel);

    splitContainer.Panel1.
        Controls.
        Add(nodeListView);
    splitContainer.Panel1MinSize
                               = 76;

    // 
    // splitContainer.Panel2
    // 
    splitContainer.Panel2.AutoScroll
                               = true;

    splitContainer.Panel2.
        Controls.
        Add(pathSortCheckBox);
    splitContainer.Panel2.
        Controls.
        Add(addFolderButton);
    splitContainer.Panel2.
        Controls.
        Add(addFilesButton);
    splitContainer.Panel2.
        Controls.
        Add(pathOptionsLabel);
    splitContainer.Panel2.
        Controls.
        Add(pathCountLabel);
    splitContainer.Panel2.
        Controls.
        Add(pathTitleLabel);
    splitContainer.Panel2.
        Controls.
        Add(pathListView);
    splitContainer.Panel2MinSize
                               = 112;
    splitContainer.Size        = new Size(787, 372);
    splitContainer.SplitterDistance
                               = 256;
    splitContainer.TabIndex    = 0;

    // 
    // includeDefaultCheckBox
    // 
    includeDefaultCheckBox.AutoSize
                               = true;
    includeDefaultCheckBox.Location
                               = new Point(659, 15);
    includeDefaultCheckBox.Name
                               = StringTable.aLr();
    includeDefaultCheckBox.Size
                               = new Size(121, 16);
    includeDefaultCheckBox.TabIndex
                               = 8;
    includeDefaultCheckBox.Text
                               = StringTable.aLS();
    toolTip.SetToolTip(includeDefaultCheckBox, StringTable.aLs());
    includeDefaultCheckBox.UseVisualStyleBackColor
                               = true;
    includeDefaultCheckBox.Click
                               += 
      (EventHandler)this.FilterCheckBox_Click;

    // 
    // sameFolderCheckBox
    // 
    sameFolderCheckBox.AutoSize
                               = true;
    sameFolderCheckBox.Location
                               = new Point(568, 15);
    sameFolderCheckBox.Name    = StringTable.aLT();
    sameFolderCheckBox.Size    = new Size(86, 16);
    sameFolderCheckBox.TabIndex
                               = 7;
    sameFolderCheckBox.Text    = StringTable.aLt();
    toolTip.SetToolTip(sameFolderCheckBox, StringTable.aLU());
    sameFolderCheckBox.UseVisualStyleBackColor
                               = true;
    sameFolderCheckBox.Click   += 
      (EventHandler)this.FilterCheckBox_Click;

    // 
    // sameTimestampCheckBox
    // 
    sameTimestampCheckBox.AutoSize
                               = true;
    sameTimestampCheckBox.Location
                               = new Point(475, 15);
    sameTimestampCheckBox.Name = StringTable.aLu();
    sameTimestampCheckBox.Size = new Size(88, 16);
    sameTimestampCheckBox.TabIndex
                               = 6;
    sameTimestampCheckBox.Text = StringTable.aLV();
    toolTip.SetToolTip(sameTimestampCheckBox, StringTable.aLv());
    sameTimestampCheckBox.UseVisualStyleBackColor
                               = true;
    sameTimestampCheckBox.Click
                               += 
      (EventHandler)this.FilterCheckBox_Click;

    // 
    // flaggedOnlyCheckBox
    // 
    flaggedOnlyCheckBox.AutoSize
                               = true;
    flaggedOnlyCheckBox.Location
                               = new Point(369, 15);
    flaggedOnlyCheckBox.Name   = StringTable.aLW();
    flaggedOnlyCheckBox.Size   = new Size(101, 16);
    flaggedOnlyCheckBox.TabIndex
                               = 5;
    flaggedOnlyCheckBox.Text   = StringTable.aLw();
    toolTip.SetToolTip(flaggedOnlyCheckBox, StringTable.aLX());
    flaggedOnlyCheckBox.UseVisualStyleBackColor
                               = true;
    flaggedOnlyCheckBox.Click  += 
      (EventHandler)this.FilterCheckBox_Click;

    // 
    // showLabelCheckBox
    // 
    showLabelCheckBox.AutoSize = true;
    showLabelCheckBox.Location = new Point(199, 15);
    showLabelCheckBox.Name     = StringTable.aLx();
    showLabelCheckBox.Size     = new Size(88, 16);
    showLabelCheckBox.TabIndex = 3;
    showLabelCheckBox.Text     = StringTable.aLY();
    toolTip.SetToolTip(showLabelCheckBox, StringTable.aLy());
    showLabelCheckBox.UseVisualStyleBackColor
                               = true;
    showLabelCheckBox.Click    += 
      (EventHandler)this.FilterCheckBox_Click;

    // 
    // nodeOptionsLabel
    // 
    nodeOptionsLabel.AutoSize  = true;
    nodeOptionsLabel.Location  = new Point(134, 16);
    nodeOptionsLabel.Name      = StringTable.XR();
    nodeOptionsLabel.Size      = new Size(59, 12);
    nodeOptionsLabel.TabIndex  = 2;
    nodeOptionsLabel.Text      = StringTable.aLZ();

    // 
    // filterLabel
    // 
    filterLabel.AutoSize       = true;
    filterLabel.Location       = new Point(304, 16);
    filterLabel.Name           = StringTable.EJ();
    filterLabel.Size           = new Size(59, 12);
    filterLabel.TabIndex       = 4;
    filterLabel.Text           = StringTable.aLz();

    // 
    // nodeCountLabel
    // 
    nodeCountLabel.AutoSize    = true;
    nodeCountLabel.Location    = new Point(73, 16);
    nodeCountLabel.Name        = StringTable.alA();
    nodeCountLabel.Size        = new Size(11, 12);
    nodeCountLabel.TabIndex    = 1;
    nodeCountLabel.Text        = StringTable.EG();

    // 
    // nodeTitleLabel
    // 
    nodeTitleLabel.AutoSize    = true;
    nodeTitleLabel.Location    = new Point(3, 16);
    nodeTitleLabel.Name        = StringTable.Uz();
    nodeTitleLabel.Size        = new Size(64, 12);
    nodeTitleLabel.TabIndex    = 0;
    nodeTitleLabel.Text        = StringTable.ala();

    // 
    // nodeListView
    // 
    nodeListView.Anchor        = ((AnchorStyles.Top
                                  | AnchorStyles.Bottom)
                                  | AnchorStyles.Left)
                                       | AnchorStyles.Right;
    nodeListView.CheckBoxes    = true;

    nodeListView.Columns.AddRange(new
      ColumnHeader[] {
        nodeNameColumn
      , nodeCountColumn
      , nodePathColumn
    });
    nodeListView.ContextMenuStrip
                               = contextMenu;
    nodeListView.FullRowSelect = true;
    nodeListView.GridLines     = true;
    nodeListView.HideSelection = false;
    nodeListView.LabelWrap     = false;
    nodeListView.Location      = new Point(3, 34);
    nodeListView.Name          = StringTable.alB();
    nodeListView.ShowItemToolTips
                               = true;
    nodeListView.Size          = new Size(781, 219);
    nodeListView.TabIndex      = 9;
    toolTip.SetToolTip(nodeListView, StringTable.alb());
    nodeListView.UseCompatibleStateImageBehavior
                               = false;
    nodeListView.View          = View.Details;

    nodeListView.ColumnClick   += 
      (ColumnClickEventHandler)this.NodeListView_ColumnClick;
    nodeListView.ItemChecked   += 
      (ItemCheckedEventHandler)this.NodeListView_ItemChecked;
    nodeListView.ItemSelectionChanged
                               += 
      (ListViewItemSelectionChangedEventHandler)this.NodeListView_ItemSelectionChanged;

    // 
    // nodeNameColumn
    // 
    nodeNameColumn.Text        = StringTable.si();
    nodeNameColumn.Width       = 246;

    // 
    // nodeCountColumn
    // 
    nodeCountColumn.Text       = StringTable.aLP();
    nodeCountColumn.TextAlign  = HorizontalAlignment.Right;

    // 
    // nodePathColumn
    // 
    nodePathColumn.Text        = StringTable.aLp();
    nodePathColumn.Width       = 450;

    // 
    // contextMenu
    // 
    contextMenu.Items.AddRange(new ToolStripItem[] {
        checkMenuItem
      , uncheckMenuItem
      , menuSeparator1
      , showLabelMenuItem
      , flaggedOnlyMenuItem
      , sameTimestampMenuItem
      , sameFolderMenuItem
      , includeDefaultMenuItem
      , menuSeparator2
      , fullPathSortMenuItem
      , addFilesMenuItem
      , addFolderMenuItem
    });
    contextMenu.Name           = StringTable.NG();
    contextMenu.RenderMode     = ToolStripRenderMode.Professional;
    contextMenu.Size           = new Size(235, 236);

    contextMenu.Opening        += 
      (System.ComponentModel.CancelEventHandler)this.ContextMenu_Opening;

    // 
    // checkMenuItem
    // 
    checkMenuItem.Name         = StringTable.alC();
    checkMenuItem.Size         = new Size(234, 22);
    checkMenuItem.Text         = StringTable.alc();
    checkMenuItem.Click        += 
      (EventHandler)this.CheckMenuItem_Click;

    // 
    // uncheckMenuItem
    // 
    uncheckMenuItem.Name       = StringTable.alD();
    uncheckMenuItem.Size       = new Size(234, 22);
    uncheckMenuItem.Text       = StringTable.ald();
    uncheckMenuItem.Click      += 
      (EventHandler)this.UncheckMenuItem_Click;

    // 
    // menuSeparator1
    // 
    menuSeparator1.Name        = StringTable.Qq();
    menuSeparator1.Size        = new Size(231, 6);

    // 
    // showLabelMenuItem
    // 
    showLabelMenuItem.Name     = StringTable.alE();
    showLabelMenuItem.Size     = new Size(234, 22);
    showLabelMenuItem.Text     = StringTable.ale();
    showLabelMenuItem.Click    += 
      (EventHandler)this.FilterMenuItem_Click;

    // 
    // flaggedOnlyMenuItem
    // 
    flaggedOnlyMenuItem.Name   = StringTable.alF();
    flaggedOnlyMenuItem.Size   = new Size(234, 22);
    flaggedOnlyMenuItem.Text   = StringTable.alf();
    flaggedOnlyMenuItem.Click  += 
      (EventHandler)this.FilterMenuItem_Click;

    // 
    // sameTimestampMenuItem
    // 
    sameTimestampMenuItem.Name = StringTable.alG();
    sameTimestampMenuItem.Size = new Size(234, 22);
    sameTimestampMenuItem.Text = StringTable.alg();
    sameTimestampMenuItem.Click
                               += 
      (EventHandler)this.FilterMenuItem_Click;

    // 
    // sameFolderMenuItem
    // 
    sameFolderMenuItem.Name    = StringTable.alH();
    sameFolderMenuItem.Size    = new Size(234, 22);
    sameFolderMenuItem.Text    = StringTable.alh();
    sameFolderMenuItem.Click   += 
      (EventHandler)this.FilterMenuItem_Click;

    // 
    // includeDefaultMenuItem
    // 
    includeDefaultMenuItem.Name
                               = StringTable.alI();
    includeDefaultMenuItem.Size
                               = new Size(234, 22);
    includeDefaultMenuItem.Text
                               = StringTable.ali();
    includeDefaultMenuItem.Click
                               += 
      (EventHandler)this.FilterMenuItem_Click;

    // 
    // menuSeparator2
    // 
    menuSeparator2.Name        = StringTable.Qx();
    menuSeparator2.Size        = new Size(231, 6);

    // 
    // fullPathSortMenuItem
    // 
    fullPathSortMenuItem.Name  = StringTable.alJ();
    fullPathSortMenuItem.Size  = new Size(234, 22);
    fullPathSortMenuItem.Text  = StringTable.alj();
    fullPathSortMenuItem.Click += 
      (EventHandler)this.PathSort_Click;

    // 
    // addFilesMenuItem
    // 
    addFilesMenuItem.Name      = StringTable.alK();
    addFilesMenuItem.Size      = new Size(234, 22);
    addFilesMenuItem.Text      = StringTable.alk();
    addFilesMenuItem.Click     += 
      (EventHandler)this.AddFiles_Click;

    // 
    // addFolderMenuItem
    // 
    addFolderMenuItem.Name     = StringTable.alL();
    addFolderMenuItem.Size     = new Size(234, 22);
    addFolderMenuItem.Text     = StringTable.all();
    addFolderMenuItem.Click    += 
      (EventHandler)this.AddFolder_Click;



    // 
    // pathSortCheckBox
    // 
    pathSortCheckBox.AutoSize  = true;
    pathSortCheckBox.Location  = new Point(199, 8);
    pathSortCheckBox.Name      = StringTable.alM();
    pathSortCheckBox.Size      = new Size(107, 16);
    pathSortCheckBox.TabIndex  = 3;
    pathSortCheckBox.Text      = StringTable.alm();
    toolTip.SetToolTip(pathSortCheckBox, StringTable.alN());
    pathSortCheckBox.UseVisualStyleBackColor
                               = true;
    pathSortCheckBox.Click     += 
      (EventHandler)this.PathSort_Click;

    // 
    // addFolderButton
    // 
    addFolderButton.Anchor     = (AnchorStyles.Top
                                  | AnchorStyles.Right);
    addFolderButton.Location   = new Point(671, 3);
    addFolderButton.Name       = StringTable.aln();
    addFolderButton.Size       = new Size(113, 23);
    addFolderButton.TabIndex   = 5;
    addFolderButton.Text       = StringTable.alO();
    toolTip.SetToolTip(addFolderButton, StringTable.alo());
    addFolderButton.UseVisualStyleBackColor
                               = true;
    addFolderButton.Click      += 
      (EventHandler)this.AddFolder_Click;

    // 
    // addFilesButton
    // 
    addFilesButton.Anchor      = (AnchorStyles.Top | 
                                  AnchorStyles.Right);
    addFilesButton.CausesValidation
                               = false;
    addFilesButton.Location    = new Point(558, 3);
    addFilesButton.Name        = StringTable.alP();
    addFilesButton.Size        = new Size(113, 23);
    addFilesButton.TabIndex    = 4;
    addFilesButton.Text        = StringTable.alp();
    toolTip.SetToolTip(addFilesButton, StringTable.alQ());
    addFilesButton.UseVisualStyleBackColor
                               = true;
    addFilesButton.Click       += 
      (EventHandler)this.AddFiles_Click;

    // 
    // pathOptionsLabel
    // 
    pathOptionsLabel.AutoSize  = true;
    pathOptionsLabel.Location  = new Point(134, 9);
    pathOptionsLabel.Name      = StringTable.Xk();
    pathOptionsLabel.Size      = new Size(59, 12);
    pathOptionsLabel.TabIndex  = 2;
    pathOptionsLabel.Text      = StringTable.aLZ();

    // 
    // pathCountLabel
    // 
    pathCountLabel.AutoSize    = true;
    pathCountLabel.Location    = new Point(68, 9);
    pathCountLabel.Name        = StringTable.alq();
    pathCountLabel.Size        = new Size(11, 12);
    pathCountLabel.TabIndex    = 1;
    pathCountLabel.Text        = StringTable.EG();

    // 
    // pathTitleLabel
    // 
    pathTitleLabel.AutoSize    = true;
    pathTitleLabel.Location    = new Point(3, 9);
    pathTitleLabel.Name        = StringTable.dZ();
    pathTitleLabel.Size        = new Size(59, 12);
    pathTitleLabel.TabIndex    = 0;
    pathTitleLabel.Text        = StringTable.alR();

    // 
    // pathListView
    // 
    pathListView.AllowDrop     = true;
    pathListView.Anchor        = ((AnchorStyles.Top
                                  | AnchorStyles.Bottom)
                                  | AnchorStyles.Left)
                                       | AnchorStyles.Right;
    pathListView.CheckBoxes    = true;

    pathListView.Columns.AddRange(new
      ColumnHeader[] {
        pathNameColumn
      , pathColumn
    });
    pathListView.ContextMenuStrip
                               = contextMenu;
    pathListView.FullRowSelect = true;
    pathListView.GridLines     = true;
    pathListView.HideSelection = false;
    pathListView.LabelWrap     = false;
    pathListView.Location      = new Point(3, 27);
    pathListView.MultiSelect   = false;
    pathListView.Name          = StringTable.alr();
    pathListView.ShowItemToolTips
                               = true;
    pathListView.Size          = new Size(781, 82);
    pathListView.TabIndex      = 6;
    toolTip.SetToolTip(pathListView, StringTable.alS());
    pathListView.UseCompatibleStateImageBehavior
                               = false;
    pathListView.View          = View.Details;

    pathListView.ColumnClick   += 
      (ColumnClickEventHandler)this.PathListView_ColumnClick;
    pathListView.ItemChecked   += 
      (ItemCheckedEventHandler)this.PathListView_ItemChecked;
    pathListView.DragDrop      += 
      (DragEventHandler)this.PathListView_DragDrop;
    pathListView.DragEnter     += 
      (DragEventHandler)this.PathListView_DragEnter;

    // 
    // pathNameColumn
    // 
    pathNameColumn.Text        = StringTable.eC();
    pathNameColumn.Width       = 306;

    // 
    // pathColumn
    // 
    pathColumn.Text            = StringTable.aLQ();
    pathColumn.Width           = 450;



    // 
    // helpButton
    // 
    helpButton.Anchor          = (AnchorStyles.Bottom 
                                  | AnchorStyles.Right);
    helpButton.Location        = new Point(558, 378);
    helpButton.Name            = StringTable.um();
    helpButton.Size            = new Size(75, 25);
    helpButton.TabIndex        = 3;
    helpButton.Text            = StringTable.pY();
    toolTip.SetToolTip(helpButton, StringTable.YW());
    helpButton.UseVisualStyleBackColor
                               = true;
    helpButton.Click           += 
      (EventHandler)this.HelpButton_Click;

    // 
    // cancelButton
    // 
    cancelButton.Anchor        = (AnchorStyles.Bottom | 
                                  AnchorStyles.Right);
    cancelButton.Location      = new Point(633, 378);
    cancelButton.Name          = StringTable.un();
    cancelButton.Size          = new Size(75, 25);
    cancelButton.TabIndex      = 2;
    cancelButton.Text          = StringTable.CachedString962();
    toolTip.SetToolTip(cancelButton, StringTable.als());
    cancelButton.Click         += 
      (EventHandler)this.CancelButton_Click;

    // 
    // okButton
    // 
    okButton.Anchor            = (AnchorStyles.Bottom 
                                  | AnchorStyles.Right);
    okButton.Location          = new Point(708, 378);
    okButton.Name              = StringTable.ud();
    okButton.Size              = new Size(75, 25);
    okButton.TabIndex          = 1;
    okButton.Text              = StringTable.akj();
    toolTip.SetToolTip(okButton, StringTable.alT());
    okButton.Click             += 
      (EventHandler)this.OkButton_Click;

    AutoScaleMode              = AutoScaleMode.None;
    ClientSize                 = new Size(787, 408);

    Controls.Add(helpButton);
    Controls.Add(cancelButton);
    Controls.Add(okButton);

    Controls.Add(splitContainer);

    Icon                       = ((Icon)(resources
                                 .GetObject(StringTable.rj())));

    MinimizeBox                = false;
    this.MinimumSize           = new Size(803, 268);
    Name                       = StringTable.alt();
    StartPosition              = FormStartPosition.CenterParent;
    Text                       = StringTable.alU();

    FormClosing                += 
      (FormClosingEventHandler)this.FileSelectionDialog_FormClosing;
    Load                       += 
      (EventHandler)this.FileSelectionDialog_Load;

    splitContainer.Panel1.
        ResumeLayout(false);
    splitContainer.Panel1.
        PerformLayout();
    splitContainer.Panel2.
        ResumeLayout(false);
    splitContainer.Panel2.
        PerformLayout();
    splitContainer.ResumeLayout(false);

    contextMenu.ResumeLayout(false);
    this.ResumeLayout(false);
  }

  #endregion

  #endregion
}

} // App.Ui
