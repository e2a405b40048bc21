/*
 * Rebuilds tree view nodes from a saved index file, either replacing the whole tree or loading a
 * copy of it under one existing node. LoadIndex opens the file as binary, or as text in code page
 * 932 when the binary header does not match. It checks the header and version, reads the entry
 * lists and settings, and then hands the open reader to AddNodes. AddNodes reads node records
 * depth first, recursing whenever a node may own children, and returns false on the first failure
 * so that every level unwinds. The two methods share the read position through
 * fenbeTix.fenbeTix.ReadNodePath, NodesRead and NodesInFile, and NodesById is emptied before and
 * after each load. AddEntries separately builds nested nodes from catalog entries, looked up by
 * path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Resources;
using App.FileTree;
using App.Dialogs;

namespace Explorer
{
    public partial class NodeHelper : DockForm
    {
        // ファイル一覧を表示する関数（再帰的に呼ばれる）
        public bool AddNodes(
            object reader,                            // ファイルストリーム
            TreeNode parentNode,                      // parentのツリーノード
            int version,                              // ファイルフォーマットバージョン
            bool isFirst,
            bool lightMode,
            string baseFolder,                        // インデックス作成フォルダ（yen付き）
            Dictionary<ulong, List<ClassDataControl.NodeEntry>> entriesById,   // 再インデクシング：ファイルID別レコードの内部参照コレクション
            List<string> missingPaths,
            string parentPath,                        // ファイルパス
            int displayFlags,
            int headerFlags
            )
        {
            // Reads the records of one tree level from a reader that LoadIndex has already moved
            // past the header. The path of the record about to be read must already be in
            // fenbeTix.fenbeTix.ReadNodePath. Each record is read field by field in a fixed order,
            // and many fields are present only from a given version, so changing any check or its
            // order moves every later read. Returns true when the level ends normally and false
            // after an exception or a cancel.
            bool expanded;
            bool succeeded = true;
            // Every read below passes wideFormat in the same argument slot where LoadIndex passes
            // isBinary, so records of version 20000 and above are read with that flag set and
            // older ones without it. The value is computed once, from the version passed in.
            bool wideFormat = version >= 20000;

            // The wait cursor is used only when ProgressWindow is absent.
            if (fenbeTix.fenbeTix.UiStyle.ProgressWindow == null)
                Cursor.Current = Cursors.WaitCursor;

            // Keep reading sibling records while the current path's parent equals parentPath. The
            // very first pass is let in by isFirst. The loop stops on a failed record, or when ReadNodePath
            // reaches the GetString20 value that marks the end of all records.
            while ((fenbeTix.fenbeTix.GetParentPath(fenbeTix.fenbeTix.ReadNodePath) == parentPath | isFirst) & succeeded && fenbeTix.fenbeTix.ReadNodePath != StringTable.GetString20())
            {
                // On the first pass the record describes parentNode itself, so no node is created,
                // NodesRead is not advanced and no cancel check runs. Later passes create a child
                // named after the last segment of the record's path.
                TreeNode node;
                if (isFirst)
                    node = parentNode;
                else
                {
                    // Keeps NodesRead from passing NodesInFile even if the file holds more records than it
                    // declared.
                    if (fenbeTix.fenbeTix.NodesRead < fenbeTix.fenbeTix.NodesInFile) fenbeTix.fenbeTix.NodesRead++;
                    node = new TreeNode(fenbeTix.fenbeTix.GetLastSegment(fenbeTix.fenbeTix.ReadNodePath));

                    // Progress refreshes every (NodesInFile / 1000 + 10) nodes, and the +10 keeps the
                    // divisor above zero. For example, NodesInFile = 50000 refreshes every 60th node, and
                    // NodesInFile = 0 every 10th.
                    if (fenbeTix.fenbeTix.NodesRead % (fenbeTix.fenbeTix.NodesInFile / 1000 + 10) == 0)
                    {
                        // The detail label shows NodesRead, then NodesInFile, then the new node's
                        // text, joined by StringTable strings. Update repaints it at once, without
                        // waiting for the message loop.
                        if (fenbeTix.fenbeTix.UiStyle.ProgressWindow != null)
                        {
                            fenbeTix.fenbeTix.UiStyle.ProgressWindow.DetailLabel.Text = fenbeTix.fenbeTix.NodesRead.ToString() + StringTable.GetString19() + fenbeTix.fenbeTix.NodesInFile.ToString() + StringTable.WS() + node.Text;
                            fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Value = fenbeTix.fenbeTix.NodesRead;
                            fenbeTix.fenbeTix.UiStyle.ProgressWindow.DetailLabel.Update();
                        }
                        else
                            fenbeTix.fenbeTix.UiStyle.ProgressBar.Value = fenbeTix.fenbeTix.NodesRead;

                        // Lets queued window messages run, so the progress display repaints during
                        // this long synchronous read.
                        Application.DoEvents();
                    }

                    // When ProgressWindow exists and its eki is false, the method returns false at once.
                    // Every level of the recursion then returns false as well.
                    if (fenbeTix.fenbeTix.UiStyle.ProgressWindow != null && !fenbeTix.fenbeTix.UiStyle.ProgressWindow.KeepOpen)
                        return false;
                }

                // NodesById is keyed by NodesRead and is cleared in LoadIndex's finally, so these ids are
                // valid only during a single load.
                NodesById.Add(fenbeTix.fenbeTix.NodesRead, node);

                // Every node starts with a fresh TreeItem holding zero and empty values. The reads
                // below fill its fields, and a field that a given version does not store keeps its
                // default.
                node.Tag = new TreeItem(node, displayFlags, 0L, 0, 0, 0L, null, StringTable.GetString0(), 0L, 0L, StringTable.GetString0(), FileAttributes.Normal, null, null, 0, StringTable.GetString0(), 0L);

                // Any exception while reading this record is logged in the catch below and ends
                // this level with succeeded false. The caller then returns false as well.
                try
                {
                    // The stored expanded flag is applied only at the end of this record, after
                    // the node's children have been read.
                    expanded = ReadBoolean2(reader, wideFormat);

                    // The root record puts this color straight into ForeColor. A child keeps it as
                    // HighlightColor, which may later become DefaultColor.
                    Color color = Color.FromArgb(ReadInt322(reader, wideFormat));

                    if (isFirst)
                    {
                        node.ForeColor = color;

                        // When version is 0, the root record's integer is taken as the version
                        // instead of as Kind. The new value governs the remaining reads in this
                        // call and is passed down to the recursive calls.
                        if (version == 0)
                            version = ReadInt322(reader, wideFormat);
                        else
                            ((TreeItem)node.Tag).Kind = ReadInt322(reader, wideFormat);

                        ((TreeItem)node.Tag).Created = Flag33554432;
                    }
                    else
                    {
                        ((TreeItem)node.Tag).Context.HighlightColor = color;
                        ((TreeItem)node.Tag).Kind = ReadInt322(reader, wideFormat);
                        ((TreeItem)node.Tag).Created = 0;
                    }

                    ((TreeItem)node.Tag).Order = ReadInt322(reader, wideFormat);

                    // Created gains extra bits by version: a 64-bit value from 20800, a 32-bit
                    // value from 1100. Before 20000, Created as a whole is then masked with a
                    // fixed constant, so some of its bits are dropped, including any set above.
                    if (version >= 1100)
                        if (version >= 20800)
                            ((TreeItem)node.Tag).Created |= ReadInt642(reader, wideFormat);
                        else
                        {
                            ((TreeItem)node.Tag).Created |= ReadInt322(reader, wideFormat);
                            if (version < 20000)
                                ((TreeItem)node.Tag).Created &= -1912602625L;
                        }

                    // Owner is read from 20400 and lowercased. An empty value skips the whole
                    // block. If the file exists, Owner ends up replaced by the key from
                    // DescribeFile. Otherwise the path is given to both lookups together with
                    // whether version exceeds 20400, and it is recorded once in missingPaths,
                    // which later limits the display names a reindex accepts.
                    if (version >= 20400)
                    {
                        ((TreeItem)node.Tag).Owner = ReadString2(reader, wideFormat).ToLower();

                        if (((TreeItem)node.Tag).Owner != StringTable.GetString0())
                        {
                            if (File.Exists(((TreeItem)node.Tag).Owner))
                            {
                                // Both lookups are queried with the original Owner path before
                                // Owner is replaced. The results are then passed, together with
                                // ownerKey and 3, to the A methods of the same lookups.
                                int iconIndex = fenbeTix.fenbeTix.IconLookup.a(((TreeItem)node.Tag).Owner),
                                    smallIconIndex = fenbeTix.fenbeTix.LargeIconLookup.a(((TreeItem)node.Tag).Owner);

                                var ownerKey = fenbeTix.fenbeTix.DescribeFile(((TreeItem)node.Tag).Owner);

                                fenbeTix.fenbeTix.IconLookup.A(ownerKey, iconIndex, 3);
                                fenbeTix.fenbeTix.LargeIconLookup.A(ownerKey, smallIconIndex, 3);

                                // ownerKey enters OwnerIconKeys at most once, and only when
                                // IconLookup.a returns a nonzero value for it.
                                if (fenbeTix.fenbeTix.IconLookup.a(ownerKey) != 0 && !fenbeTix.fenbeTix.OwnerIconKeys.Contains(ownerKey))
                                    fenbeTix.fenbeTix.OwnerIconKeys.Add(ownerKey);

                                // DisplayNames keeps the first name stored for a key. That name is
                                // the ExtensionRegistry entry's Name when the Owner path is listed
                                // in ItemsByName, and otherwise the file-name part of that path.
                                if (!DisplayNames.ContainsKey(ownerKey))
                                    DisplayNames.Add(ownerKey, fenbeTix.fenbeTix.ExtensionRegistry.ItemsByName.ContainsKey(((TreeItem)node.Tag).Owner) ? fenbeTix.fenbeTix.ExtensionRegistry.ItemsByName[((TreeItem)node.Tag).Owner].Name : Path.GetFileName(((TreeItem)node.Tag).Owner));

                                ((TreeItem)node.Tag).Owner = ownerKey;
                            }
                            else
                            {
                                fenbeTix.fenbeTix.IconLookup.A(((TreeItem)node.Tag).Owner, version > 20400);
                                fenbeTix.fenbeTix.LargeIconLookup.A(((TreeItem)node.Tag).Owner, version > 20400);

                                if (!missingPaths.Contains(((TreeItem)node.Tag).Owner)) missingPaths.Add(((TreeItem)node.Tag).Owner);
                            }
                        }
                    }

                    // settingsFlag is read for every record from version 1200. From 21700, a value
                    // of 1 introduces a ViewSettings block and any other value reads nothing more.
                    // Before 21700 the integer is packed, and only the root or a Kind 1 node
                    // unpacks it: Layout takes the low three bits, Compact the 8 bit, and Gap the
                    // value shifted right by four. For example, 91 (binary 1011011) gives Layout
                    // 3, Compact true and Gap 5.
                    if (version >= 1200)
                    {
                        int settingsFlag = ReadInt322(reader, wideFormat);

                        if (version >= 21700)
                        {
                            // The block holds 28 values read exactly in the order below: two
                            // 16-bit values, fourteen 32-bit values and twelve booleans,
                            // interleaved as written. Adding or moving one field misaligns the
                            // rest of the file.
                            if (settingsFlag == 1)
                            {
                                ((TreeItem)node.Tag).Payload = new ViewSettings();

                                ((ViewSettings)((TreeItem)node.Tag).Payload).Layout = (ReadInt162(reader, wideFormat));
                                ((ViewSettings)((TreeItem)node.Tag).Payload).Padding = (ReadInt162(reader, wideFormat));
                                ((ViewSettings)((TreeItem)node.Tag).Payload).Gap = ReadInt322(reader, wideFormat);

                                ((ViewSettings)((TreeItem)node.Tag).Payload).Compact = (ReadBoolean2(reader, wideFormat));
                                ((ViewSettings)((TreeItem)node.Tag).Payload).Margin = (ReadInt322(reader, wideFormat));


                                ((ViewSettings)((TreeItem)node.Tag).Payload).Scale = ReadInt322(reader, wideFormat);
                                ((ViewSettings)((TreeItem)node.Tag).Payload).Quality = ReadInt322(reader, wideFormat);
                                ((ViewSettings)((TreeItem)node.Tag).Payload).Limit = ReadInt322(reader, wideFormat);

                                ((ViewSettings)((TreeItem)node.Tag).Payload).Brightness = ReadInt322(reader, wideFormat);
                                ((ViewSettings)((TreeItem)node.Tag).Payload).Contrast = ReadInt322(reader, wideFormat);
                                ((ViewSettings)((TreeItem)node.Tag).Payload).Saturation = ReadInt322(reader, wideFormat);

                                ((ViewSettings)((TreeItem)node.Tag).Payload).Tint = ReadInt322(reader, wideFormat);
                                ((ViewSettings)((TreeItem)node.Tag).Payload).Sharpness = ReadInt322(reader, wideFormat);
                                ((ViewSettings)((TreeItem)node.Tag).Payload).Warmth = ReadInt322(reader, wideFormat);

                                ((ViewSettings)((TreeItem)node.Tag).Payload).Vibrance = ReadInt322(reader, wideFormat);
                                ((ViewSettings)((TreeItem)node.Tag).Payload).Exposure = ReadInt322(reader, wideFormat);
                                ((ViewSettings)((TreeItem)node.Tag).Payload).Clarity = ReadInt322(reader, wideFormat);

                                ((ViewSettings)((TreeItem)node.Tag).Payload).ShowIcons = ReadBoolean2(reader, wideFormat);
                                ((ViewSettings)((TreeItem)node.Tag).Payload).ShowLabels = ReadBoolean2(reader, wideFormat);
                                ((ViewSettings)((TreeItem)node.Tag).Payload).ShowSizes = ReadBoolean2(reader, wideFormat);
                                ((ViewSettings)((TreeItem)node.Tag).Payload).ShowDates = ReadBoolean2(reader, wideFormat);
                                ((ViewSettings)((TreeItem)node.Tag).Payload).ShowHidden = ReadBoolean2(reader, wideFormat);

                                ((ViewSettings)((TreeItem)node.Tag).Payload).ShowThumbs = ReadBoolean2(reader, wideFormat);
                                ((ViewSettings)((TreeItem)node.Tag).Payload).ShowFolders = ReadBoolean2(reader, wideFormat);
                                ((ViewSettings)((TreeItem)node.Tag).Payload).ShowExtensions = ReadBoolean2(reader, wideFormat);
                                ((ViewSettings)((TreeItem)node.Tag).Payload).ShowPreviews = ReadBoolean2(reader, wideFormat);
                                ((ViewSettings)((TreeItem)node.Tag).Payload).ShowStatus = ReadBoolean2(reader, wideFormat);

                                ((ViewSettings)((TreeItem)node.Tag).Payload).ShowToolbar = ReadBoolean2(reader, wideFormat);
                            }
                        }
                        else
                            if (isFirst || ((TreeItem)node.Tag).Kind == 1)
                            {
                                ((TreeItem)node.Tag).Payload = new ViewSettings();

                                ((ViewSettings)((TreeItem)node.Tag).Payload).Layout = (settingsFlag & 7);
                                ((ViewSettings)((TreeItem)node.Tag).Payload).Gap = settingsFlag >> 4;

                                ((ViewSettings)((TreeItem)node.Tag).Payload).Compact = ((settingsFlag & 8) != 0);
                            }
                    }

                    // Modified is present from 6100. Up to 20700 it is stored as text: a non-empty
                    // string that DateTime.TryParse accepts is stored through ToBinary and also
                    // sets FlagPinned, while a string it rejects leaves Modified unchanged. Later
                    // versions store the 64-bit value directly.
                    if (version >= 6100)
                    {
                        if (version <= 20700)
                        {
                            string text = ReadString2(reader, wideFormat);
                            string dateText = text;

                            DateTime date;

                            if (text != StringTable.GetString0() && DateTime.TryParse(dateText, out date))
                            {
                                ((TreeItem)node.Tag).Modified = (date.ToBinary());
                                ((TreeItem)node.Tag).Created |= FlagPinned;
                            }
                        }
                        else
                            ((TreeItem)node.Tag).Modified = (ReadInt642(reader, wideFormat));
                    }

                    // Offset is stored only from 20800. Older records keep the default from the
                    // constructor.
                    if (version >= 20800)
                        ((TreeItem)node.Tag).Offset = ReadInt642(reader, wideFormat);

                    // FullPath is read for every record, and an empty value skips the rewriting
                    // below. For 21500 and earlier, an Order with the 2 bit set adds
                    // ChildrenChangedFlag and replaces the path with StringTable.CachedString799
                    // followed by the absolute Modified value. For example, Modified -42 gives
                    // that string followed by "42". Every StringTable.aEO occurrence is then
                    // replaced by baseFolder.
                    if ((((TreeItem)node.Tag).FullPath = ReadString2(reader, wideFormat)) != StringTable.GetString0())
                    {
                        if (version <= 21500)
                            if ((((TreeItem)node.Tag).Order & 2) != 0)
                            {
                                ((TreeItem)node.Tag).Created |= ChildrenChangedFlag;
                                ((TreeItem)node.Tag).FullPath = (StringTable.CachedString799() + Math.Abs(((TreeItem)node.Tag).Modified).ToString());
                            }

                        ((TreeItem)node.Tag).FullPath = (((TreeItem)node.Tag).FullPath.Replace(StringTable.aEO(), baseFolder));
                    }

                    // From 20000 a record also carries Length and a 32-bit FileFlags value cast to
                    // FileAttributes. Sequence follows from 21100, then Name from 31900, then the
                    // linked-path data.
                    if (version >= 20000)
                    {
                        ((TreeItem)node.Tag).Length = ReadInt642(reader, wideFormat);
                        ((TreeItem)node.Tag).FileFlags = (FileAttributes)(int)ReadUInt322(reader, wideFormat);

                        if (version >= 21100)
                            ((TreeItem)node.Tag).Context.Sequence = (ReadInt322(reader, wideFormat));

                        if (version >= 31900)
                        {
                            // Name gets the same baseFolder substitution as FullPath. Then, if
                            // FullPath's extension equals StringTable.FO() ignoring case and
                            // ResolveShortcutPath(FullPath, 1000) returns a non-empty string, that
                            // string replaces Name.
                            if ((((TreeItem)node.Tag).Name = ReadString2(reader, wideFormat)) != StringTable.GetString0())
                                ((TreeItem)node.Tag).Name = (((TreeItem)node.Tag).Name.Replace(StringTable.aEO(), baseFolder));

                            string target;
                            if (Path.GetExtension(((TreeItem)node.Tag).FullPath).Equals(StringTable.FO(), StringComparison.OrdinalIgnoreCase))
                                if ((target = ShellUtils.ResolveShortcutPath(((TreeItem)node.Tag).FullPath, 1000)) != StringTable.GetString0())
                                    ((TreeItem)node.Tag).Name = target;
                        }

                        // sizeValue is read only for versions 20800 through 30099, and only the
                        // single linked path in the older branch below uses it. From 30100, each
                        // linked path carries its own 64-bit position.
                        long sizeValue = 0;
                        if (version >= 20800 && version < 30100)
                            sizeValue = ReadInt642(reader, wideFormat);

                        // From 30100 the record holds CurrentIndex, then a list of linked paths
                        // ended by an empty string. Each item is a path, a 64-bit position, a
                        // Created value from 30200, and from 31900 a name, a CurrentIndex and a
                        // nested list. The node made by CreateNodeForPath goes to AddNodeIfAbsent,
                        // and the position is passed to SetPosition under the substituted path.
                        if (version >= 30100)
                        {
                            ((TreeItem)node.Tag).Context.CurrentIndex = (ReadInt322(reader, wideFormat));
                            string line;
                            while ((line = ReadString2(reader, wideFormat)) != StringTable.GetString0())
                            {
                                string linkedPath = (line.Replace(StringTable.aEO(), baseFolder));

                                TreeNode linkedNode;
                                ((TreeItem)node.Tag).Context.AddNodeIfAbsent((linkedNode = CreateNodeForPath(linkedPath, ExpandableFlag)));

                                ((TreeItem)node.Tag).Context.SetPosition(linkedPath, ReadInt642(reader, wideFormat));

                                // The stored Created value is masked with the same constant used
                                // for nested items below, so the file cannot set the bits that
                                // mask removes.
                                if (version >= 30200)
                                {
                                    ((TreeItem)linkedNode.Tag).Created = ReadInt642(reader, wideFormat);
                                    ((TreeItem)linkedNode.Tag).Created &= -16777217L;
                                }

                                // The name gets the baseFolder substitution. If the linked path's
                                // extension matches StringTable.FO(), a non-empty result from
                                // ResolveShortcutPath replaces the name, the same rule used for
                                // the node's own Name.
                                if (version >= 31900)
                                {
                                    if ((line = ReadString2(reader, wideFormat)) != StringTable.GetString0())
                                        line = (line.Replace(StringTable.aEO(), baseFolder));

                                    ((TreeItem)linkedNode.Tag).Name = line;

                                    if (Path.GetExtension(linkedPath).Equals(StringTable.FO(), StringComparison.OrdinalIgnoreCase))
                                    {
                                        string target;
                                        if ((target = ShellUtils.ResolveShortcutPath(linkedPath, 1000)) != StringTable.GetString0())
                                            ((TreeItem)linkedNode.Tag).Name = target;
                                    }

                                    ((TreeItem)linkedNode.Tag).Context.CurrentIndex = (ReadInt322(reader, wideFormat));
                                    // Nested items use the same empty-string terminator and the
                                    // same fields, except that Created is always present and they
                                    // carry no CurrentIndex and no deeper list. The list is
                                    // therefore at most two levels deep.
                                    while ((line = ReadString2(reader, wideFormat)) != StringTable.GetString0())
                                    {
                                        linkedPath = (line.Replace(StringTable.aEO(), baseFolder));

                                        TreeNode subNode;
                                        ((TreeItem)linkedNode.Tag).Context.AddNodeIfAbsent((subNode = CreateNodeForPath(linkedPath, ExpandableFlag)));

                                        ((TreeItem)linkedNode.Tag).Context.SetPosition(linkedPath, ReadInt642(reader, wideFormat));

                                        ((TreeItem)subNode.Tag).Created = ReadInt642(reader, wideFormat);
                                        ((TreeItem)subNode.Tag).Created &= -16777217L;

                                        if ((line = ReadString2(reader, wideFormat)) != StringTable.GetString0())
                                            line = (line.Replace(StringTable.aEO(), baseFolder));

                                        ((TreeItem)subNode.Tag).Name = line;

                                        string subTarget;
                                        if (Path.GetExtension(linkedPath).Equals(StringTable.FO(), StringComparison.OrdinalIgnoreCase))
                                            if ((subTarget = ShellUtils.ResolveShortcutPath(linkedPath, 1000)) != StringTable.GetString0())
                                                ((TreeItem)subNode.Tag).Name = subTarget;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Versions 20000 to 30099 store at most one linked path, and an empty
                            // string means none. Its position is sizeValue, which stays 0 before
                            // 20800.
                            string line;
                            if ((line = ReadString2(reader, wideFormat)) != StringTable.GetString0())
                            {
                                string linkedPath = (line.Replace(StringTable.aEO(), baseFolder));

                                ((TreeItem)node.Tag).Context.AddNodeIfAbsent(CreateNodeForPath(linkedPath, ExpandableFlag));
                                ((TreeItem)node.Tag).Context.SetPosition(linkedPath, sizeValue);
                            }
                        }
                    }

                    string reportLine;
                    // When the first string equals StringTable.GetString6095, a multi-line Title
                    // follows, ended by StringTable.GetString6096. For example, the strings
                    // GetString6095, "a", "b", GetString6096 append "a", a newline and "b" to
                    // Title. Any other first string becomes the whole Title.
                    if ((reportLine = ReadString2(reader, wideFormat)) == StringTable.GetString6095())
                    {
                        ((TreeItem)node.Tag).Context.Title += ReadString2(reader, wideFormat);

                        while ((reportLine = ReadString2(reader, wideFormat)) != StringTable.GetString6096())
                        {
                            ((TreeItem)node.Tag).Context.Title += Environment.NewLine;
                            ((TreeItem)node.Tag).Context.Title += reportLine;
                        }
                    }
                    else
                        ((TreeItem)node.Tag).Context.Title = reportLine;

                    // From 20000, two id lists follow, each a 32-bit count and then that many
                    // 64-bit ids. A nonzero TryInsertEntry result keeps the id, in ItemIds for the
                    // first list and in Hashes for the second. A result of 2 also sets DirtyFlag
                    // or CheckedFlag in Total. Older records have no lists, and a Kind 1 node
                    // there gets Flag33554432 instead.
                    if (version >= 20000)
                    {
                        int count = ReadInt322(reader, wideFormat);

                        if (count != 0)
                            for (int i = 0; i < count; i++)
                            {
                                int insertResult;
                                ulong id;
                                if ((insertResult = TryInsertEntry(Entries, StringTable.awP(), entriesById, id = ReadUInt642(reader, wideFormat))) != 0)
                                    ((TreeItem)node.Tag).Context.ItemIds.Add(id);

                                if (insertResult == 2)
                                    ((TreeItem)node.Tag).Total |= DirtyFlag;
                            }

                        count = ReadInt322(reader, wideFormat);

                        if (count != 0)
                            for (int i = 0; i < count; i++)
                            {
                                int insertResult;
                                ulong id;
                                if ((insertResult = TryInsertEntry(Entries, StringTable.GetString6093(), entriesById, id = ReadUInt642(reader, wideFormat))) != 0)
                                    ((TreeItem)node.Tag).Hashes.Add(id);

                                if (insertResult == 2)
                                    ((TreeItem)node.Tag).Total |= CheckedFlag;
                            }
                    }
                    else if (((TreeItem)node.Tag).Kind == 1)
                        ((TreeItem)node.Tag).Created |= Flag33554432;

                    ((TreeItem)node.Tag).Context = (InternNode(((TreeItem)node.Tag).Order, ((TreeItem)node.Tag).Created, ((TreeItem)node.Tag).FullPath, ((TreeItem)node.Tag).Context));

                    // Context now holds the object InternNode returned for this node's Order,
                    // Created and FullPath, so the steps below act on that object. Only child
                    // records are attached here, since the root record describes parentNode, which
                    // is already in the tree. A child goes under parentNode when NestAllDirectly
                    // is set or its Kind is 1, and otherwise under the node held in the parent's
                    // TreeItem.Node.
                    if (!isFirst)
                    {
                        // For 21500 and earlier, a record color other than DefaultColor is copied
                        // into HighlightColor, overriding what the interned Context held.
                        if (version <= 21500 && color != DefaultColor)
                            ((TreeItem)node.Tag).Context.HighlightColor = color;

                        // ノード階層
                        if (fenbeTix.fenbeTix.NestAllDirectly || ((TreeItem)node.Tag).Kind == 1)
                            parentNode.Nodes.Add(node);
                        else ((TreeItem)parentNode.Tag).Node.Nodes.Add(node);
                    }

                    // DefaultColor, or any version before 3000, resets the node through
                    // ApplyNodeColor. Any other HighlightColor is shown directly as ForeColor. For
                    // the root record, either branch can replace the color set at the top.
                    if (((TreeItem)node.Tag).Context.HighlightColor == DefaultColor || version < 3000)
                    {
                        ((TreeItem)node.Tag).Context.HighlightColor = DefaultColor;
                        ApplyNodeColor(node, true, false);
                    }
                    else node.ForeColor = ((TreeItem)node.Tag).Context.HighlightColor;

                    // A true result from RefreshNode makes the node expanded, recoloured and
                    // counted in ChangeCount. AutoExpandFlag also copies the index into gvs.
                    if (RefreshNode(node, (((TreeItem)node.Tag).Created & 134217728L) != 0L, false, true, fenbeTix.fenbeTix.ExtensionRegistry.epj))
                    {
                        ((TreeItem)node.Tag).Index = displayFlags + 1;

                        // Context.Mode receives the same displayFlags + 1 value as Index, but only
                        // when Total carries AutoExpandFlag.
                        if ((((TreeItem)node.Tag).Total & AutoExpandFlag) != 0L)
                            ((TreeItem)node.Tag).Context.Mode = displayFlags + 1;

                        ((TreeItem)node.Tag).Created |= 4611686018427387904L;
                        ApplyNodeColor(node, false, false);
                        node.Expand();
                        ChangeCount |= 1;
                    }

                    // ファイル一覧表示
                    if (fenbeTix.fenbeTix.NodesInFile != fenbeTix.fenbeTix.NodesRead)
                    {
                        // The next record's path is read at the end of this record, because both
                        // the recursive call and this level's loop test need it before the next
                        // record body. Once NodesRead equals NodesInFile, no path is read, and
                        // ReadNodePath becomes StringTable.GetString20, which stops the loop at
                        // every level.
                        string previousPath = fenbeTix.fenbeTix.ReadNodePath;
                        // Read the next record's path, prefixed with ReadFolderPath. previousPath is this
                        // node's own path, so it becomes the parentPath that decides which
                        // following records are children of this node.
                        fenbeTix.fenbeTix.ReadNodePath = fenbeTix.fenbeTix.ReadFolderPath + ReadString2(reader, wideFormat);

                        // Only the root, any node under NestAllDirectly, or a Kind 1 node recurse.
                        // For any other node, the next path is left for this level's loop to test
                        // as a sibling. A false result from the recursion, whether from a cancel
                        // or a failed read, is returned at once without reading further.
                        if ((isFirst || fenbeTix.fenbeTix.NestAllDirectly || ((TreeItem)node.Tag).Kind == 1) && !(succeeded = AddNodes(reader, node, version, false, lightMode, baseFolder, entriesById, missingPaths, previousPath, displayFlags, headerFlags)))
                            return false;
                    }
                    else
                        fenbeTix.fenbeTix.ReadNodePath = StringTable.GetString20();

                    // Applied after the recursion, so the node is expanded with its children
                    // already added.
                    if (expanded)
                        node.Expand();

                    // Every later iteration creates a new child node and must pass the parent-path
                    // test to continue.
                    isFirst = false;
                }
                catch (Exception ex)
                {
                    // The message gets a StringTable prefix, and the stack trace is logged
                    // separately. succeeded false ends the loop, and the method returns false.
                    fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetString6097() + ex.Message);
                    fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                    succeeded = false;
                }
            }

            return succeeded;
        }

        /// <summary>
        /// Loads the index at filePath and returns whether the load succeeded. It returns false for
        /// a missing file, a bad header, a newer version, an exception or a failed node read. With
        /// targetNode null, the tree is rebuilt and the file's lists, settings and header values
        /// replace the stored ones. Otherwise the file's tree is loaded into a new child of
        /// targetNode, and that child is removed again if the load fails.
        /// </summary>
        public bool LoadIndex(
            string filePath,                           // ファイルパス
            TreeNode targetNode,                       // 再インデクシング更新するノード（通常はnull）
            bool lightMode,
            int displayFlags
            )
        {
            DirectoryTimes.Clear();

            // The three lists receive the file's three entry lists in order. entriesById is handed
            // to AddEntriesById, to LoadEntries and, through AddNodes, to TryInsertEntry.
            List<ClassDataControl.NodeEntry> fileEntries = new List<ClassDataControl.NodeEntry>();
            List<ClassDataControl.NodeEntry> secondaryEntries = new List<ClassDataControl.NodeEntry>();
            List<ClassDataControl.NodeEntry> linkEntries = new List<ClassDataControl.NodeEntry>();
            Dictionary<ulong, List<ClassDataControl.NodeEntry>> entriesById = new Dictionary<ulong, List<ClassDataControl.NodeEntry>>();
            bool result = true;
            bool isReindex = false;
            bool isBinary = true;
            bool headerValid = true;

            if (fenbeTix.fenbeTix.UiStyle.ProgressWindow == null) fenbeTix.fenbeTix.UiStyle.ProgressBar.Visible = true;

            // NodesById is cleared here and again in the finally below, because AddNodes keys it
            // by NodesRead, which restarts at 0 for each load.
            NodesById.Clear();

            if (File.Exists(filePath))
            {
                object reader;
                int headerFlags;   // 設定値
                // The file's last write time is taken before the read and stored on the TreeView's
                // TreeItem after a full load.
                long lastWrite = File.GetLastWriteTime(filePath).ToBinary();

                // ファイルを開きファイルストリームを得る
                FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                // The first read assumes the binary layout with UTF-8 strings. The header check
                // below may replace this reader.
                reader = new BinaryReader(stream, Encoding.UTF8);

                // 砂時計カーソルにする
                Cursor previousCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                fenbeTix.fenbeTix.NodesRead = 0;

                int version, depth;

                // A full load empties the first root node and keeps it, removes every other root
                // node, and reads paths with an empty prefix. Iterating over a ToList copy lets
                // roots be removed during the loop.
                if (targetNode == null)
                {
                    foreach (TreeNode rootNode in TreeView.Nodes.Cast<TreeNode>().ToList())
                        if (rootNode.Index == 0)
                            rootNode.Nodes.Clear();
                        else
                            rootNode.Remove();

                    fenbeTix.fenbeTix.ReadFolderPath = StringTable.GetString0();
                    targetNode = TreeView.Nodes[0];
                }
                else
                {
                    // A reindex reads nodes into a new empty-text child of targetNode, and every
                    // record path is prefixed with targetNode.FullPath plus
                    // StringTable.GetString20. A fresh entriesById replaces the one made above.
                    isReindex = true;
                    entriesById = new Dictionary<ulong, List<ClassDataControl.NodeEntry>>();

                    fenbeTix.fenbeTix.ReadFolderPath = targetNode.FullPath + StringTable.GetString20();

                    TreeNode folderNode;
                    targetNode.Nodes.Add((folderNode = new TreeNode(StringTable.GetString0())));
                    targetNode = folderNode;
                }

                depth = 0;

                try
                {
                    // If the first string read in binary mode is not CatalogHeader, the binary
                    // reader is closed and the file is reopened as text in code page 932 with
                    // isBinary false. The second header check then decides headerValid.
                    if (ReadString2(reader, isBinary) != fenbeTix.fenbeTix.CatalogHeader)
                    {
                        CloseReader(reader, isBinary);
                        isBinary = false;
                        reader = new StreamReader(filePath, Encoding.GetEncoding(932));
                        headerValid = (ReadString2(reader, isBinary) == fenbeTix.fenbeTix.CatalogHeader);
                    }

                    List<string> missingPaths;
                    string baseFolder;

                    // ヘッダーチェックに合格したら
                    if (headerValid == true)
                    {
                        // バージョン
                        if ((version = Convert.ToInt32(ReadString2(reader, isBinary))) > fenbeTix.fenbeTix.byq)
                        {
                            // A version above fenbeTix.fenbeTix.byq is refused. The dialog shows
                            // both values through FormatDateCode, the reader is closed, the UI is
                            // enabled again, and false is returned before any node record is read.
                            MessageDialog versionDialog = new MessageDialog(filePath + StringTable.GetString6098() + fenbeTix.fenbeTix.FormatDateCode(fenbeTix.fenbeTix.byq) + StringTable.GetString6099() + fenbeTix.fenbeTix.FormatDateCode(version) + StringTable.GetString6100(), StringTable.GetString6101(), StringTable.gE(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                            versionDialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
                            versionDialog.ShowDialog();
                            versionDialog.Dispose();

                            CloseReader(reader, isBinary);

                            Enabled = true;
                            fenbeTix.fenbeTix.UiStyle.Enabled = true;
                            fenbeTix.fenbeTix.UiStyle.ProgressBar.Visible = false;

                            return false;
                        }

                        // depth is stored only from 31900 and otherwise stays 0. It is copied to
                        // Depth after a full load.
                        if (version >= 31900)
                            depth = Convert.ToInt32(ReadString2(reader, isBinary));

                        fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = (StringTable.Ft() + filePath + (isReindex ? StringTable.GetString6103() : StringTable.GetString6102()))
                            .Replace(StringTable.Fj(), StringTable.FK());

                        // headerFlags is read for every version. Its ArchiveScanMask bits decide
                        // below whether the file's primary list replaces PrimaryEntries. Its
                        // ExtendedScanMask bits decide whether StringTable.aEO in stored paths
                        // becomes the index file's parent folder or StringTable.GetString0().
                        headerFlags = ReadInt322(reader, isBinary);

                        // From 20000, three entry lists follow, read in order by LoadEntries. A
                        // full load replaces SecondaryItems and Entries with the new lists
                        // (listModes 3 and 4). It replaces PrimaryEntries only when
                        // ArchiveScanMask bits are set (listMode 2); otherwise the current
                        // PrimaryEntries are added to entriesById and the file's list is read with
                        // listMode 0. A reindex adds all three current lists and reads each file
                        // list with listMode 0.
                        if (version >= 20000)
                        {
                            int listMode = 0;

                            if (!isReindex)
                            {
                                if ((headerFlags & ArchiveScanMask) != 0)
                                {
                                    PrimaryEntries = fileEntries;
                                    listMode = 2;
                                }
                                else
                                    fenbeTix.fenbeTix.AddEntriesById(entriesById, PrimaryEntries, false);
                            }
                            else
                            {
                                fenbeTix.fenbeTix.AddEntriesById(entriesById, PrimaryEntries, false);
                                fenbeTix.fenbeTix.AddEntriesById(entriesById, SecondaryItems, false);
                                fenbeTix.fenbeTix.AddEntriesById(entriesById, Entries, false);
                            }

                            LoadEntries(reader, version, true, listMode, isReindex, isBinary, 0, fileEntries, entriesById, StringTable.GetString0());

                            if (!isReindex)
                            {
                                SecondaryItems = secondaryEntries;
                                listMode = 3;
                            }
                            else listMode = 0;

                            LoadEntries(reader, version, true, listMode, isReindex, isBinary, 0, secondaryEntries, entriesById, StringTable.GetString0());

                            if (!isReindex)
                            {
                                Entries = linkEntries;
                                listMode = 4;
                            }
                            else listMode = 0;

                            LoadEntries(reader, version, true, listMode, isReindex, isBinary, 0, linkEntries, entriesById, StringTable.GetString0());

                            // From 22000, a default view block follows: one boolean, two integers
                            // and seven strings. A full load stores these in DefaultView, applying
                            // the same aEO substitution to BaseDirectory, and picks ActiveHeader.
                            // A reindex reads the same ten values and discards them so that later
                            // reads stay aligned.
                            if (version >= 22000)
                            {
                                if (!isReindex)
                                {
                                    DefaultView.ScanEnabled = ReadBoolean2(reader, isBinary);
                                    DefaultView.Priority = ReadInt322(reader, isBinary);

                                    DefaultView.Mode = ReadInt322(reader, isBinary);

                                    DefaultView.BaseDirectory = ReadString2(reader, isBinary).Replace(StringTable.aEO(), (headerFlags & ExtendedScanMask) != 0 ? fenbeTix.fenbeTix.GetParentPath(filePath) : StringTable.GetString0());

                                    DefaultView.PrimaryEntries = ReadString2(reader, isBinary);
                                    DefaultView.SecondaryEntries = ReadString2(reader, isBinary);
                                    DefaultView.TertiaryEntries = ReadString2(reader, isBinary);
                                    DefaultView.QuaternaryEntries = ReadString2(reader, isBinary);
                                    DefaultView.QuinaryEntries = ReadString2(reader, isBinary);
                                    DefaultView.SenaryEntries = ReadString2(reader, isBinary);

                                    DefaultView.NormalizeEntries();
                                    // ActiveHeader is DefaultView only when ScanEnabled is set,
                                    // and otherwise ExtensionRegistry.DefaultSettings.
                                    ActiveHeader = DefaultView.ScanEnabled ? DefaultView : fenbeTix.fenbeTix.ExtensionRegistry.DefaultSettings;
                                }
                                else
                                {
                                    ReadBoolean2(reader, isBinary);
                                    ReadInt322(reader, isBinary);
                                    ReadInt322(reader, isBinary);

                                    for (int i = 0; i < 7; i++)
                                        ReadString2(reader, isBinary);
                                }
                            }
                        }

                        // ファイル数
                        fenbeTix.fenbeTix.NodesInFile = ReadInt322(reader, isBinary);
                    }
                    else
                    {
                        // A header that fails both checks is reported together with
                        // CatalogVersionText. The reader is closed, the UI is enabled again, and
                        // false is returned.
                        MessageDialog headerDialog = new MessageDialog(filePath + StringTable.GetString6104() + fenbeTix.fenbeTix.CatalogVersionText + StringTable.GetString6105(), StringTable.GetString6101(), StringTable.gE(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);

                        headerDialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
                        headerDialog.ShowDialog();
                        headerDialog.Dispose();

                        CloseReader(reader, isBinary);

                        Enabled = true;
                        fenbeTix.fenbeTix.UiStyle.Enabled = true;
                        fenbeTix.fenbeTix.UiStyle.ProgressBar.Visible = false;

                        return false;
                    }

                    // On its first pass, AddNodes fills this same TreeItem from the root record
                    // instead of creating a new node.
                    targetNode.Tag = new TreeItem(targetNode, displayFlags, 0L, 0, 0, 0L, null, StringTable.GetString0(), 0L, 0L, StringTable.GetString0(), FileAttributes.Normal, null, null, 0, StringTable.GetString0(), 0L);

                    // Setting ReadNodePath to ReadFolderPath lets the first AddNodes pass begin at the root prefix.
                    fenbeTix.fenbeTix.ReadNodePath = fenbeTix.fenbeTix.ReadFolderPath;

                    // The progress maximum is NodesInFile, the upper bound AddNodes keeps
                    // NodesRead under. Without a progress window, the form is disabled for the
                    // load and enabled again at the end.
                    if (fenbeTix.fenbeTix.UiStyle.ProgressWindow != null)
                    {
                        fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Value = 0;
                        fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Minimum = 0;
                        fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Step = 1;
                        fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Maximum = fenbeTix.fenbeTix.NodesInFile;
                    }
                    else
                    {
                        Enabled = false;
                        fenbeTix.fenbeTix.UiStyle.ProgressBar.Value = 0;
                        fenbeTix.fenbeTix.UiStyle.ProgressBar.Minimum = 0;
                        fenbeTix.fenbeTix.UiStyle.ProgressBar.Step = 1;
                        fenbeTix.fenbeTix.UiStyle.ProgressBar.Maximum = fenbeTix.fenbeTix.NodesInFile;
                    }

                    missingPaths = new List<string>();
                    // baseFolder uses the same headerFlags test as DefaultView.BaseDirectory, and
                    // AddNodes puts it in place of StringTable.aEO in node paths.
                    baseFolder = (headerFlags & ExtendedScanMask) != 0 ? fenbeTix.fenbeTix.GetParentPath(filePath) : StringTable.GetString0();

                    // From 20800, archive timestamps follow as a count and then path and 64-bit
                    // pairs. Their paths use the lowercased baseFolder. A path already present in
                    // ArchiveTimestamps keeps its existing value.
                    if (version >= 20800)
                    {
                        int timestampCount = ReadInt322(reader, isBinary);
                        string lowerBaseFolder = baseFolder.ToLower();

                        for (int i = 0; i < timestampCount; i++)
                        {
                            string archivePath = ReadString2(reader, isBinary).Replace(StringTable.aEO(), lowerBaseFolder);
                            long timestamp = ReadInt642(reader, isBinary);

                            if (!ArchiveTimestamps.ContainsKey(archivePath))
                                ArchiveTimestamps.Add(archivePath, timestamp);
                        }
                    }

                    // ノードのテキストを格納
                    targetNode.Text = ReadString2(reader, isBinary);

                    // ここでファイル一覧
                    if (result = AddNodes(reader, targetNode, version, true, lightMode, baseFolder, entriesById, missingPaths, targetNode.FullPath, displayFlags, headerFlags))
                    {
                        // Each icon entry holds a lowercased key, a kind, then large and small
                        // image bytes, each preceded by its length. Kind 3 keys are also added to
                        // OwnerIconKeys once.
                        if (version >= 20500)
                        {
                            int imageCount, nameCount;
                            {
                                imageCount = ReadInt322(reader, isBinary);

                                int i = 0;
                                for (; i < imageCount; i++)
                                {
                                    string key = ReadString2(reader, isBinary).ToLower();
                                    int kind = ReadInt322(reader, isBinary);
                                    // largeSize and smallSize tell ReadBytes2 how many bytes
                                    // belong to each image, so a wrong size misaligns every later
                                    // read.
                                    int largeSize = ReadInt322(reader, isBinary);

                                    Image largeImage;
                                    using (MemoryStream largeStream = new MemoryStream(ReadBytes2(reader, largeSize)))
                                        largeImage = Image.FromStream(largeStream);

                                    fenbeTix.fenbeTix.IconLookup.A(key, largeImage, Color.Transparent, kind);

                                    int smallSize = ReadInt322(reader, isBinary);
                                    Image smallImage;
                                    using (MemoryStream smallStream = new MemoryStream(ReadBytes2(reader, smallSize)))
                                        smallImage = Image.FromStream(smallStream);

                                    fenbeTix.fenbeTix.LargeIconLookup.A(key, smallImage, Color.Transparent, kind);

                                    if (kind == 3 && !fenbeTix.fenbeTix.OwnerIconKeys.Contains(key))
                                        fenbeTix.fenbeTix.OwnerIconKeys.Add(key);
                                }
                            }

                            {
                                // Display names follow as a count and then key and name pairs,
                                // with the keys lowercased. A full load accepts every key, while a
                                // reindex accepts only keys that AddNodes put into missingPaths.
                                // The first name stored for a key wins.
                                nameCount = ReadInt322(reader, isBinary);

                                int i = 0;
                                for (; i < nameCount; i++)
                                {
                                    string key = ReadString2(reader, isBinary).ToLower();
                                    string name = ReadString2(reader, isBinary);

                                    if (!isReindex || missingPaths.Contains(key))
                                        if (!DisplayNames.ContainsKey(key))
                                            DisplayNames.Add(key, name);
                                }
                            }

                        }

                        // From 21700, a menu settings block follows. A full load writes it into
                        // Progress, and a reindex reads it into a throwaway CommandMenuItem so the
                        // fields are consumed without changing Progress. The two fields added in
                        // 22000 sit between Level2SingleStep and Level3Symbol, and each label
                        // array takes exactly ten strings.
                        if (version >= 21700)
                        {
                            CommandMenuItem menuItem = isReindex ? new CommandMenuItem() : Progress;
                            menuItem.Kind = ReadInt322(reader, isBinary);
                            menuItem.Level2Mark = ReadString2(reader, isBinary);
                            menuItem.Value2 = ReadString2(reader, isBinary);
                            menuItem.Level2SingleStep = ReadBoolean2(reader, isBinary);

                            if (version >= 22000)
                            {
                                menuItem.Level2BreakFlag = ReadBoolean2(reader, isBinary);
                                menuItem.Level2Break = ReadString2(reader, isBinary);
                            }

                            menuItem.Level3Symbol = ReadString2(reader, isBinary);
                            menuItem.Level3SingleStep = ReadBoolean2(reader, isBinary);
                            menuItem.Level3Prefix = ReadBoolean2(reader, isBinary);
                            menuItem.Level3Halves = ReadBoolean2(reader, isBinary);
                            menuItem.Level4Symbol = ReadString2(reader, isBinary);
                            menuItem.Level4SingleStep = ReadBoolean2(reader, isBinary);
                            menuItem.Level4Prefix = ReadBoolean2(reader, isBinary);

                            for (int i = 0; i < 10; i++)
                                menuItem.Level4Labels[i] = ReadString2(reader, isBinary);

                            menuItem.Level5Symbol = ReadString2(reader, isBinary);

                            menuItem.Level5SingleStep = ReadBoolean2(reader, isBinary);
                            menuItem.Level5Prefix = ReadBoolean2(reader, isBinary);

                            menuItem.Level5Halves = ReadBoolean2(reader, isBinary);
                            menuItem.Level5HalfMark = ReadString2(reader, isBinary);
                            menuItem.Level1Symbol = ReadString2(reader, isBinary);

                            menuItem.Value19 = ReadBoolean2(reader, isBinary);
                            menuItem.Value20 = ReadBoolean2(reader, isBinary);
                            menuItem.Level0SingleStep = ReadBoolean2(reader, isBinary);

                            for (int i = 0; i < 10; i++)
                                menuItem.Level0Labels[i] = ReadString2(reader, isBinary);
                        }

                        // A full load then reads further top-level trees while PeekValue is not
                        // -1, each into a new root node named by its path. The loop ends when
                        // ReadNodePath is StringTable.GetString20 or ExtensionRegistry.eoo is
                        // false, and result holds only the outcome of the last call.
                        if (!isReindex && PeekValue(reader, isBinary) != -1)
                        {
                            while (fenbeTix.fenbeTix.ReadNodePath != StringTable.GetString20() && fenbeTix.fenbeTix.ExtensionRegistry.eoo)
                            {
                                TreeNode rootNode;
                                TreeView.Nodes.Add(rootNode = new TreeNode(fenbeTix.fenbeTix.ReadNodePath));
                                result = AddNodes(reader, rootNode, version, true, lightMode, baseFolder, entriesById, missingPaths, rootNode.FullPath, displayFlags, headerFlags);
                            }
                        }

                        // Progress is set to its maximum whether or not every declared node was
                        // read.
                        if (fenbeTix.fenbeTix.UiStyle.ProgressWindow != null)
                            fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Value = fenbeTix.fenbeTix.NodesInFile;
                        else
                            fenbeTix.fenbeTix.UiStyle.ProgressBar.Value = fenbeTix.fenbeTix.NodesInFile;

                        // 親ノードを展開状態に置換する
                        if (!isReindex)
                        {
                            // After a full load, the first root is expanded and focused.
                            // LoadedEntries gets a copy of PrimaryEntries only when
                            // ArchiveScanMask bits are clear, and files older than 20000 leave the
                            // focused node's FullPath empty.
                            TreeView.Nodes[0].Expand();
                            fenbeTix.fenbeTix.FocusedNode = TreeView.Nodes[0];

                            if ((headerFlags & ArchiveScanMask) == 0)
                                LoadedEntries = new List<ClassDataControl.NodeEntry>(PrimaryEntries);

                            ((TreeItem)TreeView.Tag).Modified = lastWrite;

                            if (version < 20000)
                                ((TreeItem)fenbeTix.fenbeTix.FocusedNode.Tag).FullPath = StringTable.GetString0();
                        }
                        else
                        {
                            ((TreeItem)targetNode.Tag).Kind |= 1;
                            // After a reindex, the new child has bit 1 set in Kind. It is
                            // refreshed, colored, expanded, selected and focused, and ChangeCount
                            // records the change.
                            RefreshNodeState(targetNode, true, false, true, fenbeTix.fenbeTix.ExtensionRegistry.epj);
                            ((TreeItem)targetNode.Tag).Created |= 4611686018427387904L;
                            ApplyNodeColor(targetNode, false, false);
                            targetNode.Expand();
                            TreeView.SelectedNode = targetNode;
                            fenbeTix.fenbeTix.FocusedNode = targetNode;

                            ChangeCount |= 1;
                        }
                    }

                    // This path is reached both on success and when AddNodes returned false. A
                    // full load stores headerFlags, version and depth in either case.
                    CloseReader(reader, isBinary);
                    stream.Close();

                    if (!isReindex)
                    {
                        SavedFlags = headerFlags;
                        SavedVersion = version;
                        Depth = depth;
                    }

                    Cursor.Current = previousCursor;
                }
                catch (Exception ex)
                {
                    // Any exception from the header read to the final reads is logged with its
                    // stack trace. The reader and the stream are closed, and the load returns
                    // false.
                    fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetString6106() + ex.Message);
                    fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);

                    CloseReader(reader, isBinary);
                    stream.Close();

                    result = false;
                }
                finally
                {
                    NodesById.Clear();
                }

                // A failed reindex removes the placeholder child, taking any partly read nodes
                // with it.
                if (isReindex && !result)
                {
                    targetNode.Remove();
                }
            }
            else
            {
                // A missing file returns false. DirectoryTimes and NodesById have already been
                // cleared by then.
                result = false;
            }

            // The progress bar is hidden only when no progress window is in use.
            if (fenbeTix.fenbeTix.UiStyle.ProgressWindow == null)
            {
                // The tree disabled for the load above is enabled again.
                Enabled = true;
                fenbeTix.fenbeTix.UiStyle.ProgressBar.Visible = false;
            }

            // The status label goes back to StringTable.Ft(), the same string that began the
            // loading message.
            fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = StringTable.Ft();

            return result;
        }

        /// <summary>
        /// For each entry that FilterEntriesByPath returns for path, adds a node under parentNode.
        /// It searches ItemCatalog.PrimaryEntries first and falls back to SecondaryItems only when
        /// the primary search returns none. Each new node carries only its entry's id in ItemIds
        /// and becomes the parent for a recursive call with the entry's path, so the recursion
        /// stops at a path with no matches. keepPath decides whether the entry path is stored on
        /// the node and adds 2 to the flags passed to AddFileNode.
        /// </summary>
        public void AddEntries(
            TreeNode parentNode,
            string path,
            bool keepPath
            )
        {
            List<ClassDataControl.NodeEntry> matches;
            if ((matches = ClassDataControl.FilterEntriesByPath(path, fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries)).Count != 0 ||
                (matches = ClassDataControl.FilterEntriesByPath(path, fenbeTix.fenbeTix.ItemCatalog.SecondaryItems)).Count != 0)
                foreach (ClassDataControl.NodeEntry entry in matches)
                {
                    // The node text is the leaf of the entry path, and the node gets DateTime.Now
                    // and fresh empty id lists.
                    TreeNode entryNode = fenbeTix.fenbeTix.ItemCatalog.AddFileNode(parentNode, -1, fenbeTix.fenbeTix.BatchNumber, 0L, 0L, ClassDataControl.LeafName(entry.Path), keepPath ? entry.Path : StringTable.GetString0(), 0, 2717908996L | (keepPath ? 2L : 0L), false, new List<ulong>(), new List<ulong>(), DateTime.Now, FileAttributes.Normal, 0, StringTable.GetString0(), new List<ulong>(), 0);

                    ((TreeItem)entryNode.Tag).Context.ItemIds = new List<ulong>() { entry.Tag.Id };
                    // The color is applied after ItemIds is replaced, and before the node's
                    // children are added by the recursive call.
                    fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(entryNode, false, false);
                    AddEntries(entryNode, entry.Path, keepPath);
                }
        }
    }
}
