/*
 * Builds and refreshes TreeView nodes from folders on disk and from archive files, and shows live
 * progress in its own labels and progress bar. The recursive walks (CountEntries,
 * BuildDirectoryNode, AddArchiveEntries, RescanNode, MarkMatchingNodes) and the flat walks over
 * FindAdjacentNode (UpdateNodeFlags, RefreshNodeTree) run synchronously. They call
 * Application.DoEvents so the panel repaints and key presses are seen. Each walk calls
 * ShouldContinue at checkpoints, and most callers pass a false or -1 result straight up so the
 * whole walk unwinds. The six public counters are shared by all these methods and accumulate
 * across calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using D = System.Drawing.Imaging;
using System.Resources;
using System.IO;
using Explorer;
using App.Dialogs;
using System.Media;
using App.FileTree;
using Resources;

namespace App.Ui {
  /// <summary>
  /// UserControl holding a path label, three count labels and a progress bar. The scan methods
  /// write to these controls directly, so they have to be called on the thread that owns the
  /// control.
  /// </summary>
  public class ScanProgressPanel : UserControl {

    /// <summary>
    /// Running totals written by every scan method. Nothing in this class resets them. The *Visited
    /// counters count processed items. FoldersFound and FilesFound are raised by CountEntries and
    /// by archive file entries, and are shown after the visited count when nonzero.
    /// </summary>
    public int FoldersVisited, FilesVisited, FoldersFound, FilesFound, DirectoriesScanned, ItemsMatched;

    private IContainer components;
    private Label matchedCaptionLabel;
    private Label fileCaptionLabel;
    private Label folderCaptionLabel;
    public Label CurrentPathLabel;
    /// <summary>
    /// Stepped once per processed item by every scan method. BuildDirectoryNode and RescanNode
    /// raise Maximum by archive.v() before walking an archive.
    /// </summary>
    public ProgressBar ProgressBar;
    public Label MatchedCountLabel;
    public Label FileCountLabel;
    public Label FolderCountLabel;
    private BackgroundWorker backgroundWorker;

    public ScanProgressPanel() {
      InitializeComponent();
    }

    public void HandleLoad(object sender, EventArgs e) {
    }

    /// <summary>
    /// Writes the visited count, then StringTable.GetString19() and the found count when the found
    /// count is nonzero, or else appends StringTable.GetString0(). For example, FilesVisited 12 and
    /// FilesFound 40 give "12" + GetString19() + "40". The scan methods repeat this expression
    /// inline.
    /// </summary>
    public void RefreshCounters() {
      FileCountLabel.Text = FilesVisited.ToString() + (FilesFound != 0 ? StringTable.GetString19() + FilesFound.ToString() : StringTable.GetString0());
      FolderCountLabel.Text = FoldersVisited.ToString() + (FoldersFound != 0 ? StringTable.GetString19() + FoldersFound.ToString() : StringTable.GetString0());
    }

    /// <summary>
    /// Returns false only when fenbeTix.fenbeTix.JobKeyPressed is Escape and ConfirmDialog returns
    /// true. Because &amp;&amp; short-circuits, no dialog is shown unless Escape was pressed.
    /// </summary>
    public bool ShouldContinue(string caption) {
      if (fenbeTix.fenbeTix.JobKeyPressed == Keys.Escape && fenbeTix.fenbeTix.ConfirmDialog(caption, StringTable.Ea(), caption + StringTable.EB())) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Counts folders and files under path, recursing by the depth rule below, and adds them to
    /// FoldersFound, FilesFound and count. It returns the new count, or -1 when the user aborts, in
    /// which case proceed is also set to false. An exception while listing path is reported and the
    /// count so far is returned, so one unreadable folder does not end the count.
    /// </summary>
    public int CountEntries(string caption, int count, bool stepFiles, int depth, bool skipFiles, string path, ref bool proceed) {
      try {
        DirectoryInfo directory = new DirectoryInfo(path);
        DirectoryInfo[] subDirectories = directory.GetDirectories();
        FileInfo[] files = directory.GetFiles();
        if (subDirectories.Length != 0) {
          // The post-decrement tests the old value, then the decremented one. Depth 3 becomes 2
          // and recurses with 2. Depth 1 becomes 0 and stops, and depth 0 becomes -1 and stops. A
          // negative depth never reaches zero, so it means no limit. Only folders accepted by
          // AcceptPath are counted or entered.
          if (depth-- != 0 && depth != 0) {
            foreach (DirectoryInfo subDirectory in subDirectories) {
              if (fenbeTix.fenbeTix.AcceptPath(subDirectory.FullName)) {
                FoldersFound++;
                count++;
                // The child's return value replaces count, so it carries the running total. A -1
                // ends this level at once, skipping the ShouldContinue check below.
                if ((count = CountEntries(caption, count, stepFiles, depth, skipFiles, subDirectory.FullName, ref proceed)) == -1) {
                  return -1;
                }
              }
            }
          }
        }
        if (files.Length != 0 && skipFiles == false) {
          // With stepFiles, each file is counted singly with a DoEvents after each one. Otherwise
          // the whole array is added in one step.
          if (stepFiles) {
            foreach (FileInfo file in files) {
              FilesFound++;
              count++;
              Application.DoEvents();
            }
          } else {
            FilesFound += files.Length;
            count += files.Length;
          }
        }
      } catch (Exception ex) {
        DockHelper.ShowMainFormWithText(true, StringTable.Eb() + ex.Message);
        DockHelper.ShowMainFormWithText(false, ex.StackTrace);
      }
      // The labels are refreshed with the found totals once per folder, after its subfolders and
      // files.
      FileCountLabel.Text = FilesFound.ToString();
      FolderCountLabel.Text = FoldersFound.ToString();
      Application.DoEvents();
      if (ShouldContinue(caption) == false) {
        proceed = false;
        return -1;
      }
      return count;
    }

    /// <summary>
    /// Adds a node under parent for each accepted subfolder of path and, unless filtered out, a
    /// node for each file. It recurses into subfolders with depth - 1; depth 0 adds no subfolder
    /// nodes, and a negative depth never reaches 0, so -1 is unlimited. It returns false only when
    /// the user aborts. An I/O error marks parent as failed and returns true, so the caller goes on
    /// with the siblings. Archive files are opened here and, with scanArchives, filled through
    /// AddArchiveEntries.
    /// </summary>
    public bool BuildDirectoryNode(string caption, int level, TreeNode parent, bool expand, bool skipFiles, long stateFlag, int depth, string path, long folderFlags,
      long fileFlags, bool filterByExtension, List<ulong> keys, Dictionary<string, List<ulong>> extensionKeys, bool includeArchives, bool scanArchives, int index, List<ulong> tags, int order) {
      try {
        DirectoryInfo directory = new DirectoryInfo(path);
        DirectoryInfo[] subDirectories = directory.GetDirectories();
        DirectoriesScanned++;
        Application.DoEvents();
        if (ShouldContinue(caption) == false) {
          return false;
        }
        if (subDirectories.Length != 0) {
          if (depth != 0) {
            foreach (DirectoryInfo subDirectory in subDirectories) {
              if (fenbeTix.fenbeTix.AcceptPath(subDirectory.FullName)) {
                Application.DoEvents();
                // The folder node is created before the recursion so the recursive call can attach
                // children to it. The progress bar and FoldersVisited count the folder even when
                // the recursion is skipped.
                TreeNode folderNode = fenbeTix.fenbeTix.ItemCatalog.AddFileNode(parent, -1, index, 0L, stateFlag, fenbeTix.fenbeTix.GetLastSegment(subDirectory.FullName), subDirectory.FullName, 0, folderFlags, filterByExtension, keys, new List<ulong>(), Directory.GetLastWriteTime(subDirectory.FullName), new FileInfo(subDirectory.FullName).Attributes, 0, StringTable.GetString0(), tags, order);
                ProgressBar.PerformStep();
                FoldersVisited++;
                CurrentPathLabel.Text = subDirectory.FullName;
                FolderCountLabel.Text = FoldersVisited.ToString() + (FoldersFound != 0 ? StringTable.GetString19() + FoldersFound.ToString() : StringTable.GetString0());
                // The value 2 in folderFlags stops descent: the folder node is still added, but
                // its contents are not scanned. ItemsMatched rises for each added folder whether
                // or not the recursion ran.
                if ((folderFlags & 2) == 0) {
                  if (BuildDirectoryNode(caption, level + 1, folderNode, expand, skipFiles, stateFlag, depth - 1, subDirectory.FullName, folderFlags, fileFlags, filterByExtension, keys, extensionKeys, includeArchives, scanArchives, index, tags, order) == false) {
                    return false;
                  }
                }
                ItemsMatched++;
                MatchedCountLabel.Text = ItemsMatched.ToString();
              }
            }
          }
        }
        // && binds tighter than ||. Files are therefore listed when includeArchives is set, or
        // when 268435456 is clear and skipFiles is false. With only includeArchives, the loop
        // looks for archives, and ordinary file nodes still need the second condition at the inner
        // check.
        if (includeArchives || (folderFlags & 268435456L) == 0 && skipFiles == false) {
          FileInfo[] files = directory.GetFiles();
          if (files.Length != 0) {
            // When the parent's Created has none of the bits in 2097159, those bits are cleared
            // from fileFlags for every file in this folder. fileFlags is a value parameter, so the
            // caller's value is unchanged.
            if ((((TreeItem)parent.Tag).Created & 2097159L) == 0) {
              fileFlags &= ~2097159L;
            }
            foreach (FileInfo file in files) {
              if (ShouldContinue(caption) == false) {
                return false;
              }
              // With filterByExtension, only files whose lower-cased extension
              // (FileInfo.Extension, including the dot) is a key of extensionKeys are handled at
              // all. This filter also applies to archives.
              if (filterByExtension == false || extensionKeys.ContainsKey(file.Extension.ToLower())) {
                if ((folderFlags & 268435456L) == 0 && skipFiles == false) {
                  FilesVisited++;
                  CurrentPathLabel.Text = file.FullName;
                  TreeNode fileNode = fenbeTix.fenbeTix.ItemCatalog.AddFolderNode(parent, -1, index, fenbeTix.fenbeTix.CreationStamps.b(file.FullName), stateFlag, file.FullName, 1, fileFlags, File.GetLastWriteTime(file.FullName), new FileInfo(file.FullName).Length, new FileInfo(file.FullName).Attributes, 0, StringTable.GetString0(), StringTable.GetString0(), new Dictionary<string, List<ulong>>(), tags, order);
                  // The extension's key list is merged with Union, so each id ends up on the node
                  // once.
                  if (extensionKeys.ContainsKey(file.Extension.ToLower())) {
                    ((TreeItem)fileNode.Tag).Context.ItemIds = ((TreeItem)fileNode.Tag).Context.ItemIds.Union(extensionKeys[file.Extension.ToLower()]).ToList();
                  }
                }
                // The archive test lower-cases the extension, replaces StringTable.GetString312()
                // with StringTable.EC(), and requires the result to equal StringTable.EC().
                if (includeArchives && file.Extension.ToLower().Replace(StringTable.GetString312(), StringTable.EC()) == StringTable.EC()) {
                  Archive2 archive;
                  if ((archive = fenbeTix.fenbeTix.ItemCatalog.OpenArchive(file.FullName, true, true)) != null) {
                    // The archive gets its node through AddFileNode, the call used for folders,
                    // with 2097152 and 2 added to folderFlags and 1 removed. The node is added
                    // even when scanArchives is off, in which case it has no entries.
                    TreeNode archiveNode = fenbeTix.fenbeTix.ItemCatalog.AddFileNode(parent, -1, index, 0L, stateFlag, fenbeTix.fenbeTix.GetLastSegment(file.FullName), file.FullName, 0, (folderFlags | 2097152 | 2) & ~1, filterByExtension, keys, new List<ulong>(), File.GetLastWriteTime(file.FullName), new FileInfo(file.FullName).Attributes, 0, StringTable.GetString0(), tags, order);
                    if (scanArchives) {
                      // Maximum is raised by archive.v() before AddArchiveEntries steps the bar. A
                      // -1 result means the user aborted inside the archive: only that archive
                      // node is removed, and this loop goes on to its next ShouldContinue check.
                      ProgressBar.Maximum += archive.v();
                      archive.b(true);
                      if (AddArchiveEntries(caption, level + 1, archive, archiveNode, expand, skipFiles, stateFlag, depth - 1, file.FullName, file.FullName, folderFlags, fileFlags, filterByExtension, keys, extensionKeys, scanArchives,
                        0, index) == -1) {
                        archiveNode.Remove();
                      }
                    }
                  }
                }
              }
              ProgressBar.PerformStep();
              FileCountLabel.Text = FilesVisited.ToString() + (FilesFound != 0 ? StringTable.GetString19() + FilesFound.ToString() : StringTable.GetString0());
              MatchedCountLabel.Text = ItemsMatched.ToString();
              // DoEvents runs when FilesVisited is a multiple of 1000. FilesVisited only grows
              // when a file node is added, so a run of filtered files at such a value, including
              // 0, calls DoEvents on each of them.
              if ((FilesVisited % 1000) == 0) {
                Application.DoEvents();
              }
            }
          }
        }
      } catch (Exception ex) {
        // Listing or node creation failed. The message and stack are shown, parent gets 2048 in
        // Total and 4611686018427387904 in Created and is recoloured, and 1 is set in ChangeCount.
        // Nodes added before the error stay in the tree.
        DockHelper.ShowMainFormWithText(true, StringTable.Ec() + ex.Message);
        DockHelper.ShowMainFormWithText(false, ex.StackTrace);
        ((TreeItem)parent.Tag).Total |= 2048L;
        ((TreeItem)parent.Tag).Created |= 4611686018427387904L;
        fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(parent, false, false);
        fenbeTix.fenbeTix.ItemCatalog.ChangeCount |= 1;
      }
      Application.DoEvents();
      if (ShouldContinue(caption) == false) {
        return false;
      }
      // Expansion happens only after all children exist and only when the walk was not aborted.
      if (expand) {
        parent.Expand();
      }
      return true;
    }

    /// <summary>
    /// Adds nodes under parent for archive entries read with archive.C, from position until
    /// position equals archive.v(). Each entry is placed by its path relative to basePath.
    /// Intermediate folders that are not yet under parent get nodes and are filled by a recursive
    /// call restarting at 0. Each level therefore re-reads the whole entry list and keeps only the
    /// entries below its own path. The method returns the final position, or -1 when the user
    /// aborts.
    /// </summary>
    public int AddArchiveEntries(string caption, int level, Archive2 archive, TreeNode parent, bool expand, bool skipFiles, long stateFlag, int depth, string archivePath, string basePath, long folderFlags,
      long fileFlags, bool filterByExtension, List<ulong> keys, Dictionary<string, List<ulong>> extensionKeys, bool scanArchives, int position, int order) {
      Dictionary<string, TreeNode> created = new Dictionary<string, TreeNode>();
      string folderName;
      int prefixLength;
      Application.DoEvents();
      // & does not short-circuit. The loop stops when position equals archive.v() or when position
      // is -1, and a caller passing -1 gets -1 back unchanged.
      while (!(archive.v() == position) & position != -1) {
        ArchiveEntry entry = archive.C(position++);
        // prefixLength skips basePath plus one separator character. Example: archivePath and
        // basePath C:\a.zip with entry name dir/x.txt give entryPath C:\a.zip\dir\x.txt and
        // prefixLength 9. The remainder dir\x.txt is handed to NodeHelper.GetFirstSegment.
        prefixLength = basePath.Length + 1;
        string entryPath = Path.Combine(archivePath, entry.g().Replace('/', '\\'));
        // IndexOf(basePath) == 0 keeps only entries starting with basePath. String.IndexOf(string)
        // is a culture-sensitive, case-sensitive test.
        if (entryPath.IndexOf(basePath) == 0 && entryPath.Length > prefixLength) {
          if ((folderName = NodeHelper.GetFirstSegment(entryPath.Substring(prefixLength, entryPath.Length - prefixLength))) != StringTable.GetString0()) {
            string folderPath = basePath + StringTable.GetString20() + folderName;
            // Nodes.Find with false searches only the direct children of parent for the key
            // folderPath. A folder that is already present is neither added again nor recursed
            // into from here.
            if (parent.Nodes.Find(folderPath, false).Length == 0) {
              TreeNode folderNode = fenbeTix.fenbeTix.ItemCatalog.AddFileNode(parent, -1, order, 0L, stateFlag, fenbeTix.fenbeTix.GetLastSegment(folderPath), folderPath, 0, folderFlags | 2097152, filterByExtension, keys, new List<ulong>(), entry.b(), entry.f(), 0, StringTable.GetString0(), new List<ulong>(), 0);
              created.Add(entryPath, folderNode);
              FoldersVisited++;
              FolderCountLabel.Text = FoldersVisited.ToString() + (FoldersFound != 0 ? StringTable.GetString19() + FoldersFound.ToString() : StringTable.GetString0());
              // An abort in a subfolder is passed up from here.
              if (AddArchiveEntries(caption, level + 1, archive, folderNode, expand, skipFiles, stateFlag, depth - 1, archivePath, folderPath, folderFlags, fileFlags, filterByExtension, keys, extensionKeys, scanArchives, 0, order) == -1) {
                return -1;
              }
            }
          }
        }
        // When entry.O() is true, the last character of entryPath is dropped before the
        // parent-directory test below.
        if (entry.O()) {
          entryPath = entryPath.Remove(entryPath.Length - 1);
        }
        // The entry itself is handled here only when its directory is basePath, or when basePath
        // equals StringTable.GetString0(). Deeper entries are left to the recursive calls.
        if (!(Path.GetDirectoryName(entryPath) != basePath & basePath != StringTable.GetString0())) {
          ProgressBar.PerformStep();
          CurrentPathLabel.Text = entryPath;
          if (entry.O()) {
            // If a node with this key already exists under parent, only its Modified and FileFlags
            // are updated from the entry.
            TreeNode[] found = parent.Nodes.Find(entryPath, false);
            if (found.Length != 0) {
              ((TreeItem)found[0].Tag).Modified = entry.b().ToBinary();
              ((TreeItem)found[0].Tag).FileFlags = entry.f();
            } else {
              TreeNode node = fenbeTix.fenbeTix.ItemCatalog.AddFileNode(parent, -1, order, 0L, stateFlag, fenbeTix.fenbeTix.GetLastSegment(entryPath), entryPath, 0, folderFlags | 2097152, filterByExtension, keys, new List<ulong>(), entry.b(), entry.f(), 0, StringTable.GetString0(), new List<ulong>(), 0);
              created.Add(entryPath, node);
              FoldersVisited++;
              FolderCountLabel.Text = FoldersVisited.ToString() + (FoldersFound != 0 ? StringTable.GetString19() + FoldersFound.ToString() : StringTable.GetString0());
              if (AddArchiveEntries(caption, level + 1, archive, node, expand, skipFiles, stateFlag, depth - 1, archivePath, entryPath, folderFlags, fileFlags, filterByExtension, keys, extensionKeys, scanArchives, 0, order) == -1) {
                return -1;
              }
            }
          } else {
            // File entries become nodes only when 268435456 is clear in folderFlags and skipFiles
            // is false. Each one raises both FilesVisited and FilesFound.
            if ((folderFlags & 268435456L) == 0 && skipFiles == false) {
              fenbeTix.fenbeTix.ItemCatalog.AddFolderNode(parent, -1, order, 0L, stateFlag, entryPath, 1, fileFlags | 2097152, entry.b(), entry.m(), entry.f(), 0, StringTable.GetString0(), StringTable.GetString0(), new Dictionary<string, List<ulong>>(), new List<ulong>(), 0);
              FilesVisited++;
              FilesFound++;
              FileCountLabel.Text = FilesVisited.ToString() + (FilesFound != 0 ? StringTable.GetString19() + FilesFound.ToString() : StringTable.GetString0());
              if (ShouldContinue(caption) == false) {
                return -1;
              }
              if (scanArchives) {
                // Nested archives are opened by the entry's combined path and walked from position
                // 0, with that path as both archivePath and basePath.
                if (Path.GetExtension(entryPath).ToLower().Replace(StringTable.GetString312(), StringTable.EC()) == StringTable.EC()) {
                  Archive2 nested;
                  if ((nested = fenbeTix.fenbeTix.ItemCatalog.OpenArchive(entryPath, true, true)) != null) {
                    ProgressBar.Maximum += nested.v();
                    TreeNode nestedNode = fenbeTix.fenbeTix.ItemCatalog.AddFileNode(parent, -1, order, 0L, stateFlag, fenbeTix.fenbeTix.GetLastSegment(entryPath), entryPath, 0, folderFlags | 2097152, filterByExtension, keys, new List<ulong>(), entry.b(), entry.f(), 0, StringTable.GetString0(), new List<ulong>(), 0);
                    AddArchiveEntries(caption, level + 1, nested, nestedNode, expand, skipFiles, stateFlag, depth - 1, entryPath, entryPath, folderFlags, fileFlags, filterByExtension, keys, extensionKeys, scanArchives, 0, order);
                  }
                }
              }
            }
          }
        }
      }
      // Returns where reading stopped. Callers in this class only compare it with -1.
      return position;
    }

    /// <summary>
    /// Re-applies filters and state to an existing node and, for folders with recurse, to their
    /// children. With checkDisk it also reconciles the children with the disk: missing subfolders,
    /// files and archives are added, and duplicate nodes for one path are removed, setting changed.
    /// Nodes with 262144 in Created are left alone and return true. It returns false only on abort.
    /// An exception marks the node, unless force is off and 134217728 is set in Created.
    /// </summary>
    public bool RescanNode(string caption, int level, TreeNode node, bool expand, long stateFlag, Dictionary<ulong, List<ClassDataControl.NodeEntry>> entries, bool filterByExtension, List<ulong> keys,
      bool includeArchives, bool scanArchives, bool checkDisk, bool force, int mode, bool recurse, int index, ref bool changed) {
      long skipMask = 262144L;
      if ((((TreeItem)node.Tag).Created & skipMask) != 0) {
        return true;
      }
      Application.DoEvents();
      if (ShouldContinue(caption) == false) {
        return false;
      }
      try {
        // AddNode is called with true here and with false at the end of the try block, around the
        // node's update.
        fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(StringTable.ED(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, node);
        if (((TreeItem)node.Tag).Kind == 2) {
          if ((((TreeItem)node.Tag).Created & skipMask) == 0) {
            Dictionary<string, List<ulong>> extensionKeys = fenbeTix.fenbeTix.MapKeysByExtension(entries, keys);
            ProgressBar.PerformStep();
            FilesVisited++;
            FileCountLabel.Text = FilesVisited.ToString();
            MatchedCountLabel.Text = ItemsMatched.ToString();
            CurrentPathLabel.Text = node.Text;
            // visible records a change in the filter outcome. A file newly excluded (524288 was
            // clear) or newly included (524288 was set) counts as changed even if RefreshNodeState
            // reports nothing. Exclusion clears 1024 in Total and sets one constant in Created,
            // the sum of 524288 and 4611686018427387904.
            bool visible = false;
            if (filterByExtension && extensionKeys.ContainsKey(Path.GetExtension(((TreeItem)node.Tag).FullPath).ToLower()) == false) {
              if ((((TreeItem)node.Tag).Created & 524288L) == 0) {
                visible = true;
              }
              ((TreeItem)node.Tag).Total &= ~1024L;
              ((TreeItem)node.Tag).Created |= 4611686018427912192L;
            } else {
              if ((((TreeItem)node.Tag).Created & 524288L) != 0) {
                ((TreeItem)node.Tag).Total |= 1024L;
                visible = true;
              }
              ((TreeItem)node.Tag).Created &= ~524288L;
            }
            fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(node, false, false);
            ((TreeItem)node.Tag).Total &= ~stateFlag;
            ((TreeItem)node.Tag).Total &= ~35184372088832L;
            // |= on bool always evaluates its right side, so RefreshNodeState runs even when
            // visible is already true. On true, the node is counted and Index becomes index + 1.
            // Context.Mode is set as well when 35184372088832 is in Total; that bit was cleared
            // just above, so only a fresh set by RefreshNodeState counts.
            if (visible |= fenbeTix.fenbeTix.ItemCatalog.RefreshNodeState(node, !force, true, true, mode)) {
              ItemsMatched++;
              ((TreeItem)node.Tag).Index = index + 1;
              if ((((TreeItem)node.Tag).Total & 35184372088832L) != 0) {
                ((TreeItem)node.Tag).Context.Mode = index + 1;
              }
              ((TreeItem)node.Tag).Total |= stateFlag;
              ((TreeItem)node.Tag).Created |= 4611686018427387904L;
              fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(node, false, false);
              fenbeTix.fenbeTix.ItemCatalog.ChangeCount |= 1;
            }
          }
        } else {
          // Folders are matched the same way, without the extension filter. After a match the
          // colour is re-applied only if HighlightColor is still NodeHelper.DefaultColor, and the
          // folder is expanded through ExpandNode.
          ProgressBar.PerformStep();
          FoldersVisited++;
          fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(node, false, false);
          ((TreeItem)node.Tag).Total &= ~stateFlag;
          ((TreeItem)node.Tag).Total &= ~35184372088832L;
          bool visible;
          if (visible = fenbeTix.fenbeTix.ItemCatalog.RefreshNodeState(node, !force, true, true, mode)) {
            ItemsMatched++;
            ((TreeItem)node.Tag).Index = index + 1;
            if ((((TreeItem)node.Tag).Total & 35184372088832L) != 0) {
              ((TreeItem)node.Tag).Context.Mode = index + 1;
            }
            ((TreeItem)node.Tag).Total |= stateFlag;
            ((TreeItem)node.Tag).Created |= 4611686018427387904L;
            if (((TreeItem)node.Tag).Context.HighlightColor == NodeHelper.DefaultColor) {
              fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(node, false, false);
            }
            fenbeTix.fenbeTix.ItemCatalog.ChangeCount |= 1;
            fenbeTix.fenbeTix.ItemCatalog.ExpandNode(node);
          }
          FolderCountLabel.Text = FoldersVisited.ToString();
          MatchedCountLabel.Text = ItemsMatched.ToString();
          CurrentPathLabel.Text = node.Text;
          // folderPaths collects the lower-cased paths of child folder nodes and of folders added
          // from disk. The archive step below uses it to skip an archive whose path already has a
          // folder node here.
          List<string> folderPaths = new List<string>();
          if (recurse) {
            Dictionary<string, List<ulong>> extensionKeys = fenbeTix.fenbeTix.MapKeysByExtension(entries, keys);
            // Child folders are revisited only when this node has 33554432 in Created. A child is
            // skipped if it has 262144, or if this node has 2 or 4 (mask 6) in Created. A child's
            // own Hashes become its keys and turn its extension filter on when non-empty.
            if ((((TreeItem)node.Tag).Created & 33554432L) != 0) {
              foreach (TreeNode child in node.Nodes) {
                if (((TreeItem)child.Tag).Kind == 1) {
                  folderPaths.Add(((TreeItem)child.Tag).FullPath.ToLower());
                  if ((((TreeItem)child.Tag).Created & skipMask) == 0 && (((TreeItem)node.Tag).Created & 6L) == 0) {
                    if (RescanNode(caption, level + 1, child, expand, stateFlag, entries, ((TreeItem)child.Tag).Hashes.Count != 0, ((TreeItem)child.Tag).Hashes, includeArchives, scanArchives, checkDisk, force, mode, recurse, index, ref changed) == false) {
                      return false;
                    }
                  }
                }
              }
            }
            bool anyChanged = false;
            int counter = 0;
            // Every file child (Kind 2, without 262144) then goes through the same filter and
            // state steps as the single-file branch above, except that exclusion sets only 524288
            // in Created. DoEvents runs on every 1000th child, and ShouldContinue runs on each
            // child.
            foreach (TreeNode item in ((TreeItem)node.Tag).Node.Nodes) {
              if ((counter++ % 1000) == 0) {
                Application.DoEvents();
              }
              if (ShouldContinue(caption) == false) {
                return false;
              }
              fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(StringTable.Ed(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, item);
              if (((TreeItem)item.Tag).Kind == 2 && (((TreeItem)item.Tag).Created & skipMask) == 0) {
                ProgressBar.PerformStep();
                FilesVisited++;
                FileCountLabel.Text = FilesVisited.ToString();
                MatchedCountLabel.Text = ItemsMatched.ToString();
                CurrentPathLabel.Text = item.Text;
                new NodeSnapshot(StringTable.Ed(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, false, item);
                visible = false;
                if (filterByExtension == false || (filterByExtension && extensionKeys.ContainsKey(Path.GetExtension(((TreeItem)item.Tag).FullPath).ToLower()))) {
                  if ((((TreeItem)item.Tag).Created & 524288L) != 0) {
                    ((TreeItem)item.Tag).Total |= 1024L;
                    visible = true;
                  }
                  ((TreeItem)item.Tag).Created &= ~524288L;
                } else {
                  if ((((TreeItem)item.Tag).Created & 524288L) == 0) {
                    visible = true;
                  }
                  ((TreeItem)item.Tag).Total &= ~1024L;
                  ((TreeItem)item.Tag).Created |= 524288L;
                }
                fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(item, false, false);
                ((TreeItem)item.Tag).Total &= ~stateFlag;
                ((TreeItem)item.Tag).Total &= ~35184372088832L;
                if (visible |= fenbeTix.fenbeTix.ItemCatalog.RefreshNodeState(item, !force, true, true, mode)) {
                  anyChanged = true;
                  ItemsMatched++;
                  ((TreeItem)item.Tag).Index = index + 1;
                  if ((((TreeItem)item.Tag).Total & 35184372088832L) != 0) {
                    ((TreeItem)item.Tag).Context.Mode = index + 1;
                  }
                  ((TreeItem)item.Tag).Total |= stateFlag;
                  ((TreeItem)item.Tag).Created |= 4611686018427387904L;
                  if (((TreeItem)item.Tag).Context.HighlightColor == NodeHelper.DefaultColor) {
                    fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(item, false, false);
                  }
                  fenbeTix.fenbeTix.ItemCatalog.ChangeCount |= 1;
                }
              }
              fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(StringTable.Ed(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, item);
            }
            // The folder is expanded once if any file child matched.
            if (anyChanged) {
              fenbeTix.fenbeTix.ItemCatalog.ExpandNode(node);
            }
            // The disk comparison runs only with checkDisk, 1 in this node's Created, and no
            // 262144. It clears the 2048 mark left by an earlier failure. If the folder no longer
            // exists, nothing is added or removed.
            if (checkDisk && (((TreeItem)node.Tag).Created & 1L) != 0 && (((TreeItem)node.Tag).Created & skipMask) == 0) {
              ((TreeItem)node.Tag).Total &= ~2048L;
              if (Directory.Exists(((TreeItem)node.Tag).FullPath)) {
                DirectoryInfo directory = new DirectoryInfo(((TreeItem)node.Tag).FullPath);
                DirectoryInfo[] subDirectories = directory.GetDirectories();
                FileInfo[] files = directory.GetFiles();
                if (subDirectories.Length != 0 && (((TreeItem)node.Tag).Created & 33554432L) != 0) {
                  int dirCounter = 0;
                  // For each accepted subfolder, all children are scanned. The first folder node
                  // with the same path, ignoring case, is kept; later ones are collected and
                  // removed after the inner loop. dirCounter spans all these passes for the
                  // DoEvents spacing.
                  foreach (DirectoryInfo subDirectory in subDirectories) {
                    if (fenbeTix.fenbeTix.AcceptPath(subDirectory.FullName)) {
                      bool found = false;
                      List<TreeNode> duplicates = new List<TreeNode>();
                      foreach (TreeNode existing in node.Nodes) {
                        if ((dirCounter++ % 1000) == 0) {
                          Application.DoEvents();
                        }
                        if (ShouldContinue(caption) == false) {
                          return false;
                        }
                        if (((TreeItem)existing.Tag).Kind == 1 && string.Equals(((TreeItem)existing.Tag).FullPath, subDirectory.FullName, StringComparison.OrdinalIgnoreCase)) {
                          if (found) {
                            duplicates.Add(existing);
                            changed = true;
                          }
                          found = true;
                        }
                      }
                      foreach (TreeNode duplicate in duplicates) {
                        duplicate.Remove();
                      }
                      // A subfolder without a node gets one whose flags are this node's Created
                      // masked by 520093696, plus 1. BuildDirectoryNode then fills it with depth
                      // -1 (unlimited) when its Created has 33554432, or depth 0 (files only)
                      // otherwise. BuildDirectoryNode returns false only on abort, so false is
                      // returned here too.
                      if (found == false) {
                        folderPaths.Add(subDirectory.FullName.ToLower());
                        TreeNode folderNode = fenbeTix.fenbeTix.ItemCatalog.AddFileNode(node, -1, index, 0L, stateFlag, fenbeTix.fenbeTix.GetLastSegment(subDirectory.FullName), subDirectory.FullName, 0, ((TreeItem)node.Tag).Created & 520093696L | 1L, filterByExtension, keys, new List<ulong>(), Directory.GetLastWriteTime(subDirectory.FullName), new FileInfo(subDirectory.FullName).Attributes, 0, StringTable.GetString0(), new List<ulong>(), 0);
                        FoldersVisited++;
                        ItemsMatched++;
                        CurrentPathLabel.Text = folderNode.Text;
                        FolderCountLabel.Text = FoldersVisited.ToString();
                        MatchedCountLabel.Text = ItemsMatched.ToString();
                        if (BuildDirectoryNode(caption, level + 1, folderNode, true, false, stateFlag, ((((TreeItem)folderNode.Tag).Created & 33554432L) != 0 ? -1 : 0), subDirectory.FullName, ((TreeItem)folderNode.Tag).Created & 520093696L | 1L, ((TreeItem)folderNode.Tag).Created & 218103808L | 1L, filterByExtension, keys, fenbeTix.fenbeTix.MapKeysByExtension(entries, keys), includeArchives, scanArchives, index + 1, new List<ulong>(), 0) == true) {
                          folderNode.Expand();
                        } else {
                          return false;
                        }
                        node.Expand();
                      }
                    }
                  }
                }
                if (files.Length != 0) {
                  int fileCounter = 0;
                  // Files are matched against the children of TreeItem.Node in the same way, and
                  // duplicates are removed. A missing file is added only if it passes the
                  // extension filter and this node lacks 268435456. Its Context.ItemIds is set to
                  // a copy of the extension's key list.
                  foreach (FileInfo file in files) {
                    bool found = false;
                    List<TreeNode> duplicates = new List<TreeNode>();
                    foreach (TreeNode existing in ((TreeItem)node.Tag).Node.Nodes) {
                      if ((fileCounter++ % 1000) == 0) {
                        Application.DoEvents();
                      }
                      if (ShouldContinue(caption) == false) {
                        return false;
                      }
                      if (((TreeItem)existing.Tag).Kind == 2 && string.Equals(((TreeItem)existing.Tag).FullPath, file.FullName, StringComparison.OrdinalIgnoreCase)) {
                        if (found) {
                          duplicates.Add(existing);
                          changed = true;
                        }
                        found = true;
                      }
                    }
                    foreach (TreeNode duplicate in duplicates) {
                      duplicate.Remove();
                    }
                    if (found == false) {
                      if (filterByExtension == false || extensionKeys.ContainsKey(file.Extension.ToLower())) {
                        if ((((TreeItem)node.Tag).Created & 268435456L) == 0) {
                          TreeNode fileNode = fenbeTix.fenbeTix.ItemCatalog.AddFolderNode(node, -1, index, fenbeTix.fenbeTix.CreationStamps.b(file.FullName), stateFlag, file.FullName, 1, ((TreeItem)node.Tag).Created & 218103808L | 1L, File.GetLastWriteTime(file.FullName), new FileInfo(file.FullName).Length, new FileInfo(file.FullName).Attributes, 0, StringTable.GetString0(), StringTable.GetString0(), new Dictionary<string, List<ulong>>(), new List<ulong>(), 0);
                          FilesVisited++;
                          ItemsMatched++;
                          FileCountLabel.Text = FilesVisited.ToString();
                          MatchedCountLabel.Text = ItemsMatched.ToString();
                          CurrentPathLabel.Text = fileNode.Text;
                          if (extensionKeys.ContainsKey(file.Extension.ToLower())) {
                            ((TreeItem)fileNode.Tag).Context.ItemIds = new List<ulong>(extensionKeys[file.Extension.ToLower()]);
                          }
                          node.Expand();
                        }
                      }
                    }
                    // Archives are checked whether or not a file node already matched. One whose
                    // lower-cased path is in folderPaths is skipped; otherwise it gets a node.
                    // With scanArchives its entries are added, with depth -1 or 0 chosen as for
                    // subfolders, and an abort inside removes only that archive node.
                    if (includeArchives && file.Extension.ToLower().Replace(StringTable.GetString312(), StringTable.EC()) == StringTable.EC()) {
                      if (!folderPaths.Contains(file.FullName.ToLower())) {
                        Archive2 archive;
                        if ((archive = fenbeTix.fenbeTix.ItemCatalog.OpenArchive(file.FullName, true, true)) != null) {
                          TreeNode archiveNode = fenbeTix.fenbeTix.ItemCatalog.AddFileNode(node, -1, index, 0L, stateFlag, fenbeTix.fenbeTix.GetLastSegment(file.FullName), file.FullName, 0, (((TreeItem)node.Tag).Created | 2097152 | 2) & ~1, filterByExtension, keys, new List<ulong>(), File.GetLastWriteTime(file.FullName), new FileInfo(file.FullName).Attributes, 0, StringTable.GetString0(), new List<ulong>(), 0);
                          FoldersVisited++;
                          ItemsMatched++;
                          FolderCountLabel.Text = FoldersVisited.ToString();
                          MatchedCountLabel.Text = ItemsMatched.ToString();
                          CurrentPathLabel.Text = archiveNode.Text;
                          if (scanArchives) {
                            ProgressBar.Maximum += archive.v();
                            archive.b(true);
                            if (AddArchiveEntries(caption, level + 1, archive, archiveNode, expand, false, stateFlag, ((((TreeItem)archiveNode.Tag).Created & 33554432L) != 0 ? -1 : 0), file.FullName, file.FullName, ((TreeItem)archiveNode.Tag).Created & 520093696L | 1L, ((TreeItem)archiveNode.Tag).Created & 218103808L | 1L, filterByExtension, keys, extensionKeys, scanArchives, 0, index) == -1) {
                              archiveNode.Remove();
                            }
                          }
                          node.Expand();
                        }
                      }
                    }
                  }
                  // After the loop, FilesVisited also grows by the number of all children of
                  // TreeItem.Node, folders included.
                  FilesVisited += ((TreeItem)node.Tag).Node.Nodes.Count;
                  FileCountLabel.Text = FilesVisited.ToString();
                }
              }
            }
          }
        }
        fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(StringTable.ED(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, node);
      } catch (Exception ex) {
        // On an exception the node gets stateFlag and 2048 in Total and 4611686018427387904 in
        // Created, and it is refreshed with the third argument false. This happens when force is
        // set or when 134217728 is clear in Created. Either way the method continues to the final
        // ShouldContinue and returns true unless the user aborts.
        DockHelper.ShowMainFormWithText(true, StringTable.EE() + ex.Message);
        DockHelper.ShowMainFormWithText(false, ex.StackTrace);
        if (force || ((((TreeItem)node.Tag).Created & 134217728L) == 0)) {
          ((TreeItem)node.Tag).Total |= stateFlag;
          ((TreeItem)node.Tag).Total |= 2048L;
          ((TreeItem)node.Tag).Created |= 4611686018427387904L;
          fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(node, false, false);
          fenbeTix.fenbeTix.ItemCatalog.ChangeCount |= 1;
          fenbeTix.fenbeTix.ItemCatalog.RefreshNodeState(node, !force, false, true, mode);
        }
      }
      Application.DoEvents();
      if (ShouldContinue(caption) == false) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Walks path on disk and records, for each target node, the disk entries with the same name
    /// (ignoring case). With compareOffset set, entries whose CreationStamps value equals the node's Offset
    /// are recorded as well. Folder targets only match folders, and other targets only match files.
    /// </summary>
    public bool MarkMatchingNodes(string caption, string path, bool compareOffset, Dictionary<TreeNode, TimestampCache> targets) {
      try {
        DirectoryInfo directory = new DirectoryInfo(path);
        DirectoryInfo[] subDirectories = directory.GetDirectories();
        DirectoriesScanned++;
        Application.DoEvents();
        if (ShouldContinue(caption) == false) {
          return false;
        }
        if (subDirectories.Length != 0) {
          foreach (DirectoryInfo subDirectory in subDirectories) {
            if (fenbeTix.fenbeTix.AcceptPath(subDirectory.FullName)) {
              Application.DoEvents();
              // Every folder is compared with every Kind 1 target. A match is recorded only when
              // the target's Created has none of the bits in 2097153, together with the value
              // CreationStamps.C returns for that folder.
              foreach (TreeNode target in targets.Keys) {
                if (((TreeItem)target.Tag).Kind == 1) {
                  if (Path.GetFileName(((TreeItem)target.Tag).FullPath).ToLower() == subDirectory.Name.ToLower() || (compareOffset && ((TreeItem)target.Tag).Offset == fenbeTix.fenbeTix.CreationStamps.C(subDirectory.FullName))) {
                    if ((((TreeItem)target.Tag).Created & 2097153L) == 0) {
                      targets[target].Put(subDirectory.FullName, false, fenbeTix.fenbeTix.CreationStamps.C(subDirectory.FullName));
                    }
                  }
                }
              }
              ProgressBar.PerformStep();
              FoldersVisited++;
              CurrentPathLabel.Text = subDirectory.FullName;
              FolderCountLabel.Text = FoldersVisited.ToString() + (FoldersFound != 0 ? StringTable.GetString19() + FoldersFound.ToString() : StringTable.GetString0());
              if (MarkMatchingNodes(caption, subDirectory.FullName, compareOffset, targets) == false) {
                return false;
              }
            }
          }
        }
        FileInfo[] files = directory.GetFiles();
        if (files.Length != 0) {
          foreach (FileInfo file in files) {
            Application.DoEvents();
            if (ShouldContinue(caption) == false) {
              return false;
            }
            ProgressBar.PerformStep();
            FilesVisited++;
            FileCountLabel.Text = FilesVisited.ToString() + (FilesFound != 0 ? StringTable.GetString19() + FilesFound.ToString() : StringTable.GetString0());
            CurrentPathLabel.Text = file.FullName;
            // ItemsMatched and its label rise for every listed file, whether or not it matches any
            // target.
            ItemsMatched++;
            MatchedCountLabel.Text = ItemsMatched.ToString();
            foreach (TreeNode target in targets.Keys) {
              if (((TreeItem)target.Tag).Kind != 1) {
                if (Path.GetFileName(((TreeItem)target.Tag).FullPath).ToLower() == file.Name.ToLower() ||
                  (compareOffset && ((TreeItem)target.Tag).Offset == fenbeTix.fenbeTix.CreationStamps.b(file.FullName))) {
                  // File targets are skipped when their Created has any of the bits in 2097155.
                  if ((((TreeItem)target.Tag).Created & 2097155L) == 0) {
                    targets[target].Put(file.FullName, false, fenbeTix.fenbeTix.CreationStamps.b(file.FullName));
                  }
                }
              }
            }
          }
        }
      } catch (Exception ex) {
        // An error in one folder is reported and the method returns true, so the caller still
        // searches the sibling folders.
        DockHelper.ShowMainFormWithText(true, StringTable.Ee() + ex.Message);
        DockHelper.ShowMainFormWithText(false, ex.StackTrace);
      }
      Application.DoEvents();
      if (ShouldContinue(caption) == false) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Starts at root and visits each node NodeHelper.FindAdjacentNode yields after it, until that
    /// returns null. Each node is re-run through RefreshNodeState with mode 0, and stateFlag is set
    /// or cleared in Total from the result. File nodes are skipped, keeping their flags, when
    /// extensionKeys has entries but lacks the file's lower-cased extension; an empty map lets
    /// every file through. Nodes of other kinds are refreshed without counters. Returns false only
    /// on abort.
    /// </summary>
    public bool UpdateNodeFlags(string caption, TreeNode root, long stateFlag, Dictionary<ulong, List<ClassDataControl.NodeEntry>> entries, List<ulong> keys) {
      TreeNode current = root;
      Dictionary<string, List<ulong>> extensionKeys = fenbeTix.fenbeTix.MapKeysByExtension(entries, keys);
      do {
        bool skip = false;
        ProgressBar.PerformStep();
        if (((TreeItem)current.Tag).Kind == 1) {
          Application.DoEvents();
          FoldersVisited++;
          CurrentPathLabel.Text = current.Text;
          FolderCountLabel.Text = FoldersVisited.ToString();
        } else {
          if (((TreeItem)current.Tag).Kind == 2) {
            if (extensionKeys.Count == 0 || extensionKeys.ContainsKey(Path.GetExtension(((TreeItem)current.Tag).FullPath).ToLower())) {
              FilesVisited++;
              FileCountLabel.Text = FilesVisited.ToString();
              CurrentPathLabel.Text = current.Text;
            } else {
              skip = true;
            }
          }
        }
        if (skip == false) {
          fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(current, false, false);
          if (fenbeTix.fenbeTix.ItemCatalog.RefreshNodeState(current, true, true, true, 0)) {
            ((TreeItem)current.Tag).Total |= stateFlag;
            MatchedCountLabel.Text = ItemsMatched.ToString();
          } else {
            ((TreeItem)current.Tag).Total &= ~stateFlag;
          }
        }
        if (ShouldContinue(caption) == false) {
          return false;
        }
        // The next node comes from FindAdjacentNode given root and current. Since current starts
        // at root, root is always processed first.
        TreeNode next = NodeHelper.FindAdjacentNode(root, true, true, true, false, true, current);
        current = next;
      } while (current != null);
      Application.DoEvents();
      return true;
    }

    /// <summary>
    /// Walks the same node sequence as UpdateNodeFlags. Folders with 1 in Created are first
    /// rescanned through RescanNode when checkDisk is set, using the folder's own Hashes as keys
    /// and index 0. With filterByExtension, every file node is skipped. Other nodes are refreshed
    /// with mode, and stateFlag is only ever added here, never cleared.
    /// </summary>
    public bool RefreshNodeTree(string caption, int level, TreeNode root, bool expand, long stateFlag, Dictionary<ulong, List<ClassDataControl.NodeEntry>> entries, bool filterByExtension, bool includeArchives,
      bool scanArchives, bool checkDisk, bool force, int mode, bool recurse) {
      TreeNode current = root;
      do {
        bool skip = false;
        bool changed = false;
        ProgressBar.PerformStep();
        if (((TreeItem)current.Tag).Kind == 1) {
          Application.DoEvents();
          FoldersVisited++;
          CurrentPathLabel.Text = current.Text;
          FolderCountLabel.Text = FoldersVisited.ToString();
          if ((((TreeItem)current.Tag).Created & 1L) != 0 & checkDisk) {
            if (RescanNode(caption, level + 1, current, expand, stateFlag, entries, filterByExtension, ((TreeItem)current.Tag).Hashes, includeArchives, scanArchives, checkDisk, force, mode, recurse, 0, ref changed) == false) {
              return false;
            }
          }
        } else {
          if (((TreeItem)current.Tag).Kind == 2) {
            if (filterByExtension == false) {
              FilesVisited++;
              FileCountLabel.Text = FilesVisited.ToString();
              CurrentPathLabel.Text = current.Text;
            } else {
              skip = true;
            }
          }
        }
        if (skip == false) {
          fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(current, false, false);
          if (fenbeTix.fenbeTix.ItemCatalog.RefreshNodeState(current, true, true, true, mode)) {
            ((TreeItem)current.Tag).Total |= stateFlag;
            MatchedCountLabel.Text = ItemsMatched.ToString();
          }
        }
        if (ShouldContinue(caption) == false) {
          return false;
        }
        TreeNode next = NodeHelper.FindAdjacentNode(root, true, true, true, false, true, current);
        current = next;
      } while (current != null);
      Application.DoEvents();
      return true;
    }

    /// <summary>
    /// Disposes the designer components only when disposing is true. base.Dispose handles the child
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Puts the path label across the top (40 px tall, 3D border), the folder, file and matched
    /// captions and counts in one row at y 48, and the progress bar at y 64, in a 427 by 81 panel.
    /// Anchors stretch the path label and bar with the width and keep the matched pair on the
    /// right. UseMnemonic is off so an &amp; in a path is shown as is rather than as an access key.
    /// </summary>
    private void InitializeComponent() {
      ProgressBar = new ProgressBar();
      MatchedCountLabel = new Label();
      matchedCaptionLabel = new Label();
      FileCountLabel = new Label();
      fileCaptionLabel = new Label();
      folderCaptionLabel = new Label();
      FolderCountLabel = new Label();
      CurrentPathLabel = new Label();
      backgroundWorker = new BackgroundWorker();
      SuspendLayout();
      ProgressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      ProgressBar.Location = new Point(0, 64);
      ProgressBar.Name = StringTable.EF();
      ProgressBar.Size = new Size(424, 16);
      ProgressBar.TabIndex = 19;
      MatchedCountLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      MatchedCountLabel.Location = new Point(336, 48);
      MatchedCountLabel.Name = StringTable.Ef();
      MatchedCountLabel.Size = new Size(88, 16);
      MatchedCountLabel.TabIndex = 18;
      MatchedCountLabel.Text = StringTable.EG();
      matchedCaptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      matchedCaptionLabel.Location = new Point(288, 48);
      matchedCaptionLabel.Name = StringTable.Eg();
      matchedCaptionLabel.Size = new Size(48, 16);
      matchedCaptionLabel.TabIndex = 17;
      matchedCaptionLabel.Text = StringTable.EH();
      FileCountLabel.Anchor = AnchorStyles.Top;
      FileCountLabel.Location = new Point(184, 48);
      FileCountLabel.Name = StringTable.Eh();
      FileCountLabel.Size = new Size(112, 16);
      FileCountLabel.TabIndex = 16;
      FileCountLabel.Text = StringTable.EG();
      fileCaptionLabel.Anchor = AnchorStyles.Top;
      fileCaptionLabel.Location = new Point(128, 48);
      fileCaptionLabel.Name = StringTable.EI();
      fileCaptionLabel.Size = new Size(56, 16);
      fileCaptionLabel.TabIndex = 15;
      fileCaptionLabel.Text = StringTable.Ei();
      folderCaptionLabel.Location = new Point(0, 48);
      folderCaptionLabel.Name = StringTable.EJ();
      folderCaptionLabel.Size = new Size(56, 16);
      folderCaptionLabel.TabIndex = 14;
      folderCaptionLabel.Text = StringTable.Ej();
      FolderCountLabel.Location = new Point(56, 48);
      FolderCountLabel.Name = StringTable.EK();
      FolderCountLabel.Size = new Size(80, 16);
      FolderCountLabel.TabIndex = 13;
      FolderCountLabel.Text = StringTable.EG();
      CurrentPathLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      CurrentPathLabel.BorderStyle = BorderStyle.Fixed3D;
      CurrentPathLabel.Location = new Point(0, 0);
      CurrentPathLabel.Name = StringTable.Ek();
      CurrentPathLabel.Size = new Size(424, 40);
      CurrentPathLabel.TabIndex = 12;
      CurrentPathLabel.UseMnemonic = false;
      AutoScaleMode = AutoScaleMode.None;
      Controls.Add(ProgressBar);
      Controls.Add(MatchedCountLabel);
      Controls.Add(matchedCaptionLabel);
      Controls.Add(FileCountLabel);
      Controls.Add(fileCaptionLabel);
      Controls.Add(folderCaptionLabel);
      Controls.Add(FolderCountLabel);
      Controls.Add(CurrentPathLabel);
      Name = StringTable.EL();
      Size = new Size(427, 81);
      Load += new EventHandler(HandleLoad);
      ResumeLayout(false);
    }
  }
}
