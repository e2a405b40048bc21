/*
 * Checks and carries out paste, drop and link operations for tree nodes inside the nested
 * NodeDragDrop part. The clipboard-reading methods take their data from the given IDataObject or,
 * when it is null, from the clipboard. They prefer a FileDrop file list and fall back to the
 * SelectedNodes list only when its first element's exact type is TreeNode. CanMoveTo,
 * CanMoveToLoose, CanPasteNodes and ContainsName only inspect that data, while PasteNodes,
 * LinkFiles and ConfirmPaste change the target tree through its NodeHelper, record entries in
 * ActiveEntry and, for a cut, remove the source items, clear the clipboard and clear the
 * selection. Exceptions inside the five clipboard-reading methods are logged through
 * fenbeTix.LogMessage rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using Explorer;
using Resources;

namespace fenbeTix
{
    public partial class fenbeTix
    {
        /// <summary>
        /// A data container class to store and process the data associated with selected nodes in one and the same treeView and the 
        /// dataObject wherein data associated with nodes of other TreeViews may be stored.
        /// </summary>
        public partial class NodeDragDrop
        {
            #region public methods
            #region selection
            /// <summary>
            /// Determines whether or not a tree node that is about to become part of the selection is not or has no ancestor that is part 
            /// of the selection already.
            /// A dummy node which is a direct descendant does not count.
            /// </summary>
            /// <param name="node">The tree node to consider.</param>
            /// <returns></returns>
            public bool CanMoveTo(TreeNode node)
            {
                // The loop returns false at the first selected node that blocks the given node and
                // true when none does, including for an empty SelectedNodes list. A selected node
                // blocks when it is the node itself, when its Created value has the 8589934592
                // flag, when it has flag 2 but NodeHelper.HasFlag(selected, 2, false) is false, or
                // when it has flag 1, HasFlag for 1 is false and the node is not its visible
                // parent.
                foreach (object item in SelectedNodes)
                {
                    // Items in SelectedNodes that are not TreeNode instances give null here and
                    // are skipped without affecting the answer.
                    TreeNode selected = item as TreeNode;
                    if (selected != null)
                    {
                        // Every selected TreeNode must carry a TreeItem in its Tag, since the
                        // Created reads do not guard against null. Example: a selected node with
                        // Created = 1 and HasFlag false does not block its own visible parent,
                        // because the last clause then fails, but it blocks any other node.
                        if (node == selected || (0 != ((selected.Tag as TreeItem).Created & 8589934592L)) || (0 != ((selected.Tag as TreeItem).Created & 2L) 
                            && !NodeHelper.HasFlag(selected, 2L, false)) || (0 != ((selected.Tag as TreeItem).Created & 1L) 
                            && !NodeHelper.HasFlag(selected, 1L, false) && node != NodeHelper.GetVisibleParent(selected)))
                        {
                            return false;
                        }
                    }
                }
                // Reached when no selected node blocked, so an empty selection or one holding only
                // non-TreeNode items always allows the move.
                return true;
            }

            /// <summary>
            /// Determines whether or not a tree node that is about to become part of the selection is not or has no ancestor that is part 
            /// of the selection already.
            /// </summary>
            /// <param name="node">The tree node to consider.</param>
            /// <returns></returns>
            public bool CanMoveToLoose(TreeNode node)
            {
                // Applies the same tests as CanMoveTo without the flag 1 and visible-parent
                // clause, so it accepts every node CanMoveTo accepts and some more. Example: a
                // selected node with Created = 1 and HasFlag false blocks most nodes in CanMoveTo
                // but blocks none here unless it is the node itself.
                foreach (object item in SelectedNodes)
                {
                    TreeNode selected = item as TreeNode;
                    if (selected != null)
                    {
                        // Because && binds tighter than ||, the last two tests form one clause:
                        // flag 2 is set in Created and HasFlag(selected, 2, false) is false.
                        if (node == selected || 0 != ((selected.Tag as TreeItem).Created & 8589934592L) || ((selected.Tag as TreeItem).Created & 2L) != 0
                            && !NodeHelper.HasFlag(selected, 2L, false))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            #endregion selection



            #region filecontent
            /// <summary>
            /// Determines whether the dropped files or the selected nodes have supported file extensions and are not already 
            /// part of the given node list.
            /// </summary>
            /// <param name="otherNodes">The other selection's elements.</param>
            /// <param name="dataObject">The clipboard's data object.</param>
            /// <param name="allowDummies">True to consider dummy data or false otherwise.</param>
            /// <param name="requireNew">True in order to require elements that are not in 'otherNodes' already to return true
            /// or false otherwise.</param>
            /// <param name="strict">True to immediately return false when one problem was found or false otherwise.</param>
            /// <param name="singleOnly">True to return false in order to avoid multiselect or false otherwise.</param>
            /// <returns></returns>
            public bool CanPasteNodes(List<TreeNode> otherNodes, IDataObject dataObject, bool allowDummies, bool requireNew, bool strict, bool singleOnly)
            {
                // Stays false when neither the drop list nor the selection yields a usable
                // element, or when an exception ends the checks early.
                bool result = false;
                // When the clipboard cannot be read, data stays null, the FileDrop branch is
                // skipped and only the selection is examined.
                IDataObject data = null;
                //try to get access to the clipboard's data
                if (dataObject == null)
                {
                    try
                    {
                        data = Clipboard.GetDataObject();    //for some reason this may lead into an exception when another clipboard app
                        //is busy with the clipboard
                    }
                    catch (Exception ex)
                    {
                        fenbeTix.LogMessage(0, true, StringTable.aWW() + ex.Message);
                        fenbeTix.LogMessage(0, false, ex.StackTrace);
                    }
                }
                else
                {
                    data = dataObject;
                }
                List<string> files;
                files = new List<string>();
                //do we have a drag and drop or cut and copy and paste operation?
                try
                {
                    // A FileDrop list that is present and non-null decides the result on its own,
                    // because that branch always returns and never falls through to the selection.
                    if (data != null && data.GetDataPresent(DataFormats.FileDrop))  //drag and drop is in progress
                    {
                        object dropped;
                        //obtain data from the object
                        dropped = data.GetData(DataFormats.FileDrop, false);
                        //is it a valid reference?
                        if (null != dropped)
                        {
                            // The dropped value is cast to string[]; any other shape throws, and
                            // the catch below logs it and returns result, which is still false at
                            // that point.
                            files.AddRange((string[])dropped);
                            // With singleOnly set, anything other than exactly one file rejects
                            // the drop. Example: two dropped files return false before any
                            // extension is checked.
                            if (singleOnly && 1 != files.Count)
                            {
                                return false;
                            }
                            foreach (string file in files)
                            {
                                // The path is read back from the filter after TargetName is set,
                                // so the later checks and filter.Matches use the same name.
                                NameFilterOne filter = new NameFilterOne();
                                filter.TargetName = file;
                                string path = filter.TargetName;
                                // Files whose extension equals StringTable.FO(), ignoring case,
                                // are passed through ShellUtils.ResolveShortcutPath with 1000, and
                                // a result equal to StringTable.GetString0() counts as unresolved.
                                if (Path.GetExtension(path).Equals(StringTable.FO(), StringComparison.OrdinalIgnoreCase))
                                {
                                    path = ShellUtils.ResolveShortcutPath(path, 1000);
                                    if (path == StringTable.GetString0())
                                    {
                                        // In non-strict mode a failing file is skipped and the
                                        // rest are still examined; in strict mode the first
                                        // failing file rejects the whole drop.
                                        if (!strict)
                                        {
                                            continue;
                                        }
                                        return false;
                                    }
                                }
                                // The registry is queried with the lower-cased extension; a null
                                // item means the extension is not supported.
                                if (null == fenbeTix.ExtensionRegistry.GetFileItem(Path.GetExtension(path).ToLower()))
                                {
                                    if (!strict)
                                    {
                                        continue;
                                    }
                                    return false;
                                }
                                // result is first set to !requireNew. Without requireNew, result
                                // becomes true and the test stops there. With requireNew, result
                                // becomes false and the file counts as new only when no node in
                                // otherNodes matches it. Non-strict then returns true at once;
                                // strict sets true and continues. Example, strict: new file A,
                                // then already listed B, gives true after A and false after B, so
                                // false is returned.
                                if (!(result = !requireNew) && -1 == otherNodes.FindIndex(filter.Matches))
                                {
                                    if (strict)
                                    {
                                        result = true;
                                    }
                                    else
                                    {
                                        return true;
                                    }
                                }
                            }
                            //do not continue if any other data is to be used
                            return result;
                        }
                    }
                    // Reached when there is no FileDrop format or its data was null. The exact
                    // GetType comparison means a selection whose first element is a TreeNode
                    // subclass is not treated as nodes.
                    if (SelectedNodes.Count != 0 && SelectedNodes[0].GetType() == typeof(TreeNode))  //cut and copy and paste is in progress
                    {
                        if (singleOnly && 1 != SelectedNodes.Count)
                        {
                            return false;
                        }
                        foreach (object item in SelectedNodes)
                        {
                            TreeNode node = item as TreeNode;
                            if (node != null)
                            {
                                // Uses NameFilterTwo with the node's file path from
                                // NodeHelper.GetFilePath as the name to look for in otherNodes.
                                NameFilterTwo filter = new NameFilterTwo();
                                filter.TargetName = NodeHelper.GetFilePath(node);
                                string path = filter.TargetName;
                                if (Path.GetExtension(path).Equals(StringTable.FO(), StringComparison.OrdinalIgnoreCase))
                                {
                                    path = ShellUtils.ResolveShortcutPath(path, 1000);
                                    // Unlike the drop branch, a shortcut that cannot be resolved
                                    // does not reject the node; its TreeItem.Name is used for the
                                    // extension test instead.
                                    if (path == StringTable.GetString0())
                                    {
                                        path = ((TreeItem)node.Tag).Name;
                                    }
                                }
                                if (null == fenbeTix.ExtensionRegistry.GetFileItem(Path.GetExtension(path).ToLower()))
                                {
                                    // An unsupported extension is tolerated only when allowDummies
                                    // is set, Context.CurrentName differs from
                                    // StringTable.GetString0(), and Context.Nodes is not the same
                                    // list object as otherNodes. Otherwise the node is skipped in
                                    // non-strict mode or rejects the selection in strict mode.
                                    if (!allowDummies || ((TreeItem)node.Tag).Context.CurrentName == StringTable.GetString0()
                                        || otherNodes == ((TreeItem)node.Tag).Context.Nodes)
                                    {
                                        if (!strict)
                                        {
                                            continue;
                                        }
                                        return false;
                                    }
                                }
                                // Uses the same result logic as the drop branch: requireNew with
                                // no match in otherNodes returns true at once in non-strict mode,
                                // or sets result and goes on in strict mode.
                                if (!(result = !requireNew) && -1 == otherNodes.FindIndex(new Predicate<TreeNode>(filter.Matches)))
                                {
                                    if (strict)
                                    {
                                        result = true;
                                    }
                                    else
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // After a logged exception, result keeps whatever value it had when the
                    // exception occurred.
                    fenbeTix.LogMessage(0, true, StringTable.aWW() + ex.Message);
                    fenbeTix.LogMessage(0, false, ex.StackTrace);
                }
                return result;
            }

            /// <summary>
            /// Determines whether one of the dropped files or selected nodes has the given name in a 
            /// case insensitive manner.
            /// </summary>
            /// <param name="dataObject">The clipboard's data object.</param>
            /// <param name="name">The reference element.</param>
            /// <param name="singleOnly">True to return false when more than one element is present and false otherwise.</param>
            /// <returns></returns>
            public bool ContainsName(IDataObject dataObject, string name, bool singleOnly)
            {
                // The data object comes from the argument or from the clipboard in the same way as
                // in CanPasteNodes, and a clipboard failure leaves data null.
                IDataObject data = null;
                //try to get access to the clipboard's data
                if (dataObject == null)
                {
                    try
                    {
                        data = Clipboard.GetDataObject();
                    }
                    catch (Exception ex)
                    {
                        fenbeTix.LogMessage(0, true, StringTable.aWW() + ex.Message);
                        fenbeTix.LogMessage(0, false, ex.StackTrace);
                    }
                }
                else
                {
                    data = dataObject;
                }
                List<string> files;
                files = new List<string>();
                //do we have a drag and drop or cut and copy and paste operation?
                try
                {
                    // Each full dropped path is compared with name ignoring case. If no path
                    // matches, false is returned without looking at the selection.
                    if (data != null && data.GetDataPresent(DataFormats.FileDrop))  //drag and drop is in progress
                    {
                        object dropped;
                        //obtain data from the object
                        dropped = data.GetData(DataFormats.FileDrop, false);
                        //is it a valid reference?
                        if (null != dropped)
                        {
                            files.AddRange((string[])dropped);
                            // Example: singleOnly with three dropped files returns false even if
                            // one of them matches name.
                            if (singleOnly && 1 != files.Count)
                            {
                                return false;
                            }
                            foreach (string file in files)
                            {
                                if (file.Equals(name, StringComparison.OrdinalIgnoreCase))
                                {
                                    return true;
                                }
                            }
                            //do not continue if any other data is to be used
                            return false;
                        }
                    }
                    // Each selected node is compared through the path NodeHelper.GetFilePath gives
                    // for it. A selection whose first element is not exactly a TreeNode is never
                    // compared.
                    if (SelectedNodes.Count != 0 && SelectedNodes[0].GetType() == typeof(TreeNode))  //cut and copy and paste is in progress
                    {
                        if (singleOnly && 1 != SelectedNodes.Count)
                        {
                            return false;
                        }
                        foreach (object item in SelectedNodes)
                        {
                            TreeNode node = item as TreeNode;
                            if (null != node && NodeHelper.GetFilePath(node).Equals(name, StringComparison.OrdinalIgnoreCase))
                            {
                                return true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    fenbeTix.LogMessage(0, true, StringTable.aWW() + ex.Message);
                    fenbeTix.LogMessage(0, false, ex.StackTrace);
                }
                // Also reached after a logged exception or when neither source offered any
                // element.
                return false;
            }
            #endregion filecontent



            #region Movement/Change
            /// <summary>
            /// Pastes or drops the dropped files or the selected nodes onto a target node, prompting the user where needed.
            /// </summary>
            /// <param name="dataObject">The data object of the current drag operation.</param>
            /// <param name="targetNode">The node the dragged nodes were dropped on.</param>
            /// <param name="referenceNode">The reference node, if any, for the insertion.</param>
            /// <param name="insertIndex">The insert position or -1.</param>
            /// <param name="insertedNodes">Receives the nodes that were inserted.</param>
            /// <returns></returns>
            public bool PasteNodes(IDataObject dataObject, TreeNode targetNode, TreeNode referenceNode, int insertIndex, bool keepLevel, bool insertOption, bool recurse, bool linkOnly,
                bool singleCreate, bool skipReset, bool autoSort, List<object> insertedNodes)
            {
                // A clipboard failure sets data to null, so the method continues with the
                // selection branch instead of returning.
                IDataObject data = null;
                //try to get access to the clipboard's data
                if (dataObject == null)
                {
                    try
                    {
                        data = Clipboard.GetDataObject();
                    }
                    catch (Exception ex)
                    {
                        fenbeTix.LogMessage(0, true, StringTable.aWw() + ex.Message);
                        fenbeTix.LogMessage(0, false, ex.StackTrace);
                        data = null;
                    }
                }
                else
                {
                    data = dataObject;
                }
                // The source helper is found from the SelectedNode property and the target helper
                // from targetNode. The later code compares the two by reference to tell whether
                // the operation stays inside one file tree.
                NodeHelper source;
                source = NodeHelper.GetOwnerFileTree(SelectedNode);
                NodeHelper target;
                target = NodeHelper.GetOwnerFileTree(targetNode);
                // answer starts as Yes so that the paste goes ahead when no overwrite prompt is
                // shown at all.
                DialogResult answer = DialogResult.Yes;
                bool ok = true;
                try
                {
                    bool dropped = false;
                    if (data != null && data.GetDataPresent(DataFormats.FileDrop))  //drag and drop is in progress
                    {
                        object droppedData;
                        //obtain data from the object
                        droppedData = data.GetData(DataFormats.FileDrop, false);
                        //is it a valid reference?
                        if (null != droppedData)
                        {
                            dropped = true;
                            List<ulong> ids;
                            // targetNode is passed by reference, so every later use in this
                            // method, including EnsureVisible and Expand at the end, works with
                            // the node the call leaves in it.
                            ids = fenbeTix.CollectNodeIds(ref targetNode, recurse);
                            List<string> files;
                            // The file list is an array, or under Mono a StringCollection when the
                            // program's own copy put it on the clipboard.
                            files = new List<string>(System.Linq.Enumerable.OfType<string>((System.Collections.IEnumerable)droppedData));
                            List<TreeNode> targets;
                            targets = new List<TreeNode>();
                            targets.Add(targetNode);
                            // The choice dialog is shown only when the target item's Kind is not
                            // 2; for Kind 2 the drop does nothing and ok stays true. On Cancel, ok
                            // becomes false and target.ChangeCount goes back to its value from
                            // before the dialog.
                            if (((TreeItem)targetNode.Tag).Kind != 2)
                            {
                                int state;
                                state = target.ChangeCount;
                                if (!(ok = DialogResult.Cancel != fenbeTix.ShowModalChoice(0, targets, insertIndex, true, files, StringTable.gz(), StringTable.aWX(), false, null, ids, 0)))
                                {
                                    //restore the container state after a cancel
                                    target.ChangeCount = state;
                                }
                            }
                        }
                    }
                    // The selection is used only when no drop list was handled, so a drop with
                    // non-null data never pastes the selection as well.
                    if (!dropped)
                    {
                        if (SelectedNodes.Count != 0)  //cut and copy is in progress
                        {
                            // When the first selected element is not exactly a TreeNode, the else
                            // branch below clears the clipboard and the selection and returns true
                            // without changing any tree.
                            if (typeof(TreeNode) == SelectedNodes[0].GetType())  //no external data
                            {
                                // promptState is filled by the sort prompt through ref and then
                                // passed to every CloneNodeInto call, so one answer applies to all
                                // nodes that are cloned after it.
                                int promptState;
                                promptState = 0;
                                TreeNode idsNode;
                                // A copy of targetNode is handed to CollectNodeIds by ref here, so
                                // unlike the drop branch, targetNode itself stays unchanged.
                                idsNode = targetNode;
                                List<ulong> ids;
                                ids = fenbeTix.CollectNodeIds(ref idsNode, recurse);
                                string verb;
                                TreeNode parent;
                                bool hasContent;
                                // Link-only mode returns true right after this block. It leaves
                                // the clipboard, the selection and the expansion state alone, and
                                // it acts only when the target item's Created value has flag 4 and
                                // the source and target helpers are the same.
                                if (linkOnly)
                                {
                                    if (0 != (((TreeItem)targetNode.Tag).Created & 4L))
                                    {
                                        foreach (object item in SelectedNodes)
                                        {
                                            TreeNode node = item as TreeNode;
                                            if (null != node && source == target)
                                            {
                                                // The reset block runs unless singleCreate is true
                                                // and skipReset is false. Each change is wrapped in
                                                // a pair of ActiveEntry.AddNode calls with the
                                                // current ChangeCount, first with true and then with
                                                // false, so the entry holds the node both before and
                                                // after the change.
                                                if (!singleCreate || skipReset)
                                                {
                                                    // Clears the node's ItemIds, sets the
                                                    // 4611686018427387904 flag in Created and the 524288
                                                    // flag in Context.Offset, recolours the node and
                                                    // sets bit 1 of ChangeCount.
                                                    source.ActiveEntry.AddNode(StringTable.aWx(), source.ChangeCount, true, 
                                                        node);
                                                    ((TreeItem)node.Tag).Context.ItemIds.Clear();
                                                    ((TreeItem)node.Tag).Created |= 4611686018427387904L;
                                                    ((TreeItem)node.Tag).Context.Offset |= 524288L;
                                                    source.ApplyNodeColor(node, false, false);
                                                    source.ChangeCount |= 1;
                                                    source.ActiveEntry.AddNode(StringTable.aWx(), source.ChangeCount, false, 
                                                        node);
                                                }
                                                // Unless skipReset is set, each collected id is
                                                // added when the node's ItemIds does not yet hold it
                                                // and ClassDataControl.FindEntryById finds it in
                                                // target.SecondaryItems. Example: ids {5, 7},
                                                // ItemIds {5} and an entry found for 7 add only 7,
                                                // with one pair of AddNode calls.
                                                if (!skipReset)
                                                {
                                                    foreach (ulong id in ids)
                                                    {
                                                        if (!((TreeItem)node.Tag).Context.ItemIds.Contains(id) 
                                                            && null != ClassDataControl.FindEntryById(id, target.SecondaryItems))
                                                        {
                                                            source.ActiveEntry.AddNode(StringTable.CachedString873(), source.ChangeCount, true, node);
                                                            ((TreeItem)node.Tag).Context.ItemIds.Add(id);
                                                            ((TreeItem)node.Tag).Created |= 4611686018427387904L;
                                                            ((TreeItem)node.Tag).Context.Offset |= 524288L;
                                                            source.ApplyNodeColor(node, false, false);
                                                            source.ChangeCount |= 1;
                                                            source.ActiveEntry.AddNode(StringTable.CachedString873(), source.ChangeCount, false, node);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    return true;
                                }
                                // This first pass only validates. A node whose drop parent cannot
                                // be resolved sets ok to false and the loop goes on without a
                                // message. A parent that IsValidDropTarget rejects shows an error
                                // dialog and stops the loop.
                                ok = true;
                                verb = IsCut ? StringTable.CachedString981() : StringTable.CachedString980();
                                foreach (object item in SelectedNodes)
                                {
                                    TreeNode node = item as TreeNode;
                                    if (node != null)
                                    {
                                        // keep and fault are passed by ref as ResolveDropTarget
                                        // requires, and their values after the call are not read.
                                        bool keep = !IsCut;
                                        bool fault = false;
                                        if (null != (parent = NodeHelper.ResolveDropTarget(targetNode, node, keepLevel, autoSort, ref keep, ref fault)))
                                        {
                                            if (target.IsValidDropTarget(node, parent))
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                // The error dialog is built from the cut or copy
                                                // verb and StringTable texts and offers only OK. It
                                                // is disposed right after ShowDialog returns.
                                                MessageDialog dialog = new MessageDialog(verb +
                                                            StringTable.aWY()
                                                            + verb + StringTable.aWy(), StringTable.GetString0(), verb + StringTable.eF(),
                                                                fenbeTix.UiStyle.Font, System.Drawing.SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
                                                { ShowInTaskbar = fenbeTix.DialogsInTaskbar };
                                                dialog.ShowDialog();
                                                dialog.Dispose();
                                                ok = false;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            ok = false;
                                        }
                                    }
                                }
                                if (ok)
                                {
                                    answer = DialogResult.Yes;
                                    bool applyAll = false;
                                    // Overwrite confirmation runs only when the operation crosses
                                    // helpers or ExtensionRegistry.epu is set, and also only when
                                    // the target's SavedFlags has any ExtendedScanMask bit and
                                    // ExtensionRegistry.ept is set.
                                    if (target != source || fenbeTix.ExtensionRegistry.epu)
                                    {
                                        if ((target.SavedFlags & NodeHelper.ExtendedScanMask) != 0 &&
                                            fenbeTix.ExtensionRegistry.ept)
                                        {
                                            foreach (object item in SelectedNodes)
                                            {
                                                TreeNode node = item as TreeNode;
                                                if (node != null)
                                                {
                                                    // The do/while starts at the selected node and steps
                                                    // through NodeHelper.FindAdjacentNode, which takes
                                                    // the node and the current position, until it
                                                    // returns null. applyAll is shared through ref by
                                                    // every prompt of every selected node.
                                                    TreeNode current = node;
                                                    do
                                                    {
                                                        // A visited node counts as having content when
                                                        // either its local path or its file path differs
                                                        // from StringTable.GetString0(); nodes without
                                                        // content are walked past without a prompt.
                                                        bool content = StringTable.GetString0() != NodeHelper.GetLocalPath(current) || StringTable.GetString0() != NodeHelper.GetFilePath(current);
                                                        hasContent = content;
                                                        if (content)
                                                        {
                                                            if ((answer = target.ConfirmOverwrite(ref applyAll, verb, ((TreeItem)current.Tag).FullPath,
                                                                    false, hasContent,
                                                                    1 != SelectedNodes.Count, true, node)) == DialogResult.No)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    } while (null != (current = NodeHelper.FindAdjacentNode(node, true, true, true, false, true, current)));
                                                    // After a No, a second dialog asks whether to go on.
                                                    // Its answer replaces answer and ends the node loop,
                                                    // so Yes lets the paste continue and Cancel stops it
                                                    // at the check below.
                                                    if (DialogResult.No == answer)
                                                    {
                                                        MessageDialog dialog = new MessageDialog(StringTable.aWZ(),
                                                            StringTable.aWz(), StringTable.fz(),
                                                        fenbeTix.UiStyle.Font, System.Drawing.SystemIcons.Question, 2, DialogResult.None, DialogResult.Cancel, DialogResult.Yes)
                                                        { ShowInTaskbar = fenbeTix.DialogsInTaskbar };
                                                        answer = dialog.ShowDialog();
                                                        dialog.Dispose();
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // The second pass, which changes the trees, runs only when every
                                // selected node was valid and the last overwrite answer is Yes.
                                if (ok && DialogResult.Yes == answer)
                                {
                                    bool askMove;
                                    // askMove comes from ExtensionRegistry.epw, and applyAllMove
                                    // starts true and is shared through ref by every ConfirmMerge
                                    // call in the loop below.
                                    askMove = fenbeTix.ExtensionRegistry.epw;
                                    bool optionX = fenbeTix.ExtensionRegistry.epx, 
                                        optionY = fenbeTix.ExtensionRegistry.epy;
                                    bool applyAllMove;
                                    applyAllMove = true;
                                    Dictionary<string, List<ulong>> map;
                                    // The index map is built once and passed to every
                                    // CloneNodeInto call of this paste.
                                    map = target.BuildIndexMap();
                                    //check only one time for sorting inconsistency
                                    bool sortChecked;
                                    sortChecked = false;
                                    // history starts at the target and is switched to the source
                                    // on the first cut removal when the two helpers differ. Each
                                    // of those removals then goes into one new ActionContext,
                                    // which is pushed once after the loop.
                                    NodeHelper history = target;
                                    foreach (object item in SelectedNodes)
                                    {
                                        TreeNode node = item as TreeNode;
                                        if (node != null)
                                        {
                                            bool keep = !IsCut;
                                            bool fault = false;
                                            // Failing to resolve a drop parent in this pass sets
                                            // ok to false, which skips the prompts below and ends
                                            // the loop at the else branch.
                                            bool found = null != (parent = NodeHelper.ResolveDropTarget(targetNode, node, keepLevel, autoSort, ref keep, ref fault));
                                            ok = found;
                                            if (found)
                                            {
                                                if (askMove)
                                                {
                                                    // No merge prompt is shown when keepLevel is set,
                                                    // the operation is a cut and the node's visible
                                                    // parent already is the resolved parent.
                                                    if (!keepLevel || !IsCut || 
                                                        NodeHelper.GetVisibleParent(node) != parent)    
                                                    {
                                                        // Only the local path decides hasContent here,
                                                        // unlike the overwrite check above, which also looks
                                                        // at the file path.
                                                        hasContent = StringTable.GetString0() !=
                                                        NodeHelper.GetLocalPath(node);
                                                        switch (target.ConfirmMerge(ref applyAllMove, verb, ((
                                                            TreeItem)node.Tag).FullPath, hasContent, optionX, optionY, 1 != SelectedNodes.Count, parent))
                                                        {
                                                            // No skips just this node. Yes sets askMove to what
                                                            // ConfirmMerge left in applyAllMove, so a false
                                                            // value there stops prompting for the remaining
                                                            // nodes. Cancel ends the whole loop through ok.
                                                            case DialogResult.No:
                                                                continue;
                                                            case DialogResult.Yes:
                                                                askMove = applyAllMove;
                                                                break;
                                                            case DialogResult.Cancel:
                                                                ok = false;
                                                                break;
                                                            default:
                                                                break;
                                                        }
                                                    }
                                                }
                                            }
                                            //has it been canceled
                                            if (ok)
                                            {
                                                // The sort prompt is asked at most once per paste:
                                                // only while sortChecked is false, the collected ids
                                                // list is not empty and the node's Kind has bit 1.
                                                // ShowPromptDialog can set sortChecked and
                                                // promptState through ref.
                                                if (!sortChecked && 0 != ids.Count && 0 != (((TreeItem)node.Tag).Kind & 1))
                                                {
                                                    string single;
                                                    // The single and all option texts are filled only
                                                    // when more than one node is selected and are
                                                    // StringTable.GetString0() otherwise.
                                                    single = 1 < SelectedNodes.Count
                                                        ? StringTable.ux() : StringTable.GetString0();
                                                    string
                                                        all;
                                                    all = 1 < SelectedNodes.Count
                                                        ? (StringTable.awA() + verb + StringTable.awa()) :
                                                        StringTable.GetString0();
                                                    switch (fenbeTix.ShowPromptDialog(verb + StringTable.awB()
                                                        + node.Text + StringTable.uZ(), ref promptState, single, all
                                                        , ref sortChecked))
                                                    {
                                                        // Cancel ends the paste at the else branch below,
                                                        // and Ignore skips only this node without cloning
                                                        // it.
                                                        case DialogResult.Cancel:
                                                            ok = false;
                                                            break;
                                                        case DialogResult.Ignore:
                                                            continue;
                                                        default:
                                                            break;
                                                    }
                                                }
                                            }
                                            if (ok)
                                            {
                                                // The clone is wrapped in a pair of AddNode calls on
                                                // the drop parent. CloneNodeInto gets !IsCut to tell
                                                // a copy from a move, along with the shared map, ids
                                                // and promptState, and its result is both reported
                                                // through insertedNodes and kept for the index and
                                                // rebuild steps.
                                                target.ActiveEntry.AddNode(StringTable.VB(), target.ChangeCount, true, parent);
                                                TreeNode inserted;
                                                insertedNodes.Add(inserted = target.CloneNodeInto(target, parent, insertIndex, 60129542144L, 
                                                    137438953472L, node, referenceNode, true, !IsCut
                                                    , insertOption, map, ids, promptState));
                                                target.ActiveEntry.AddNode(StringTable.VB(), target.ChangeCount, false, parent);
                                                // For a cut, the root node is saved first and
                                                // written back after the removal, replaced by the
                                                // clone when the removed node was that root.
                                                if (IsCut)
                                                {
                                                    TreeNode root;
                                                    root = fenbeTix.UiStyle.RootNode;
                                                    //transfer a dummy to the target
                                                    if (0 != (((TreeItem)node.Tag).Created & 8589934592L))
                                                    {
                                                        if (history != source)
                                                        {
                                                            history = source;
                                                            source.ActiveEntry = new ActionContext(StringTable.Yb(), source.ChangeCount, 0 != fenbeTix.ExtensionRegistry
                                                                .UndoLevels, SelectedNode);
                                                        }
                                                        source.RemoveFileItem(SelectedNode, node);
                                                    }
                                                    else
                                                    {
                                                        // Any other node is removed only when Created has
                                                        // neither flag 1 nor flag 2, when HasFlag(node, 3,
                                                        // false) is true, or when its visible parent is
                                                        // targetNode. Otherwise it stays in the source tree
                                                        // next to its clone.
                                                        if (0 == (((TreeItem)node.Tag).Created & 3L) ||
                                                                NodeHelper.HasFlag(node, 3L, false) ||
                                                                NodeHelper.GetVisibleParent(node) == targetNode)
                                                        {
                                                            if (history != source)
                                                            {
                                                                history = source;
                                                                source.ActiveEntry = new ActionContext(StringTable.CachedString807(), source.ChangeCount, 0 != fenbeTix.ExtensionRegistry.UndoLevels, node);
                                                            }
                                                            if (node == root)
                                                            {
                                                                root = inserted;
                                                            }
                                                            source.RemoveNode(node);
                                                            source.ChangeCount |= 1;
                                                        }
                                                    }
                                                    fenbeTix.UiStyle.RootNode = root;
                                                }
                                                // When the clone landed exactly at insertIndex, the
                                                // next node goes right after it and referenceNode is
                                                // dropped. Example: insertIndex 3 with the clone at
                                                // index 3 makes the next insert use index 4.
                                                if (-1 != insertIndex)
                                                {
                                                    if (insertIndex == inserted.Index)
                                                    {
                                                        insertIndex = inserted.Index + 1;
                                                        referenceNode = null;
                                                    }
                                                }
                                                // The tree state is saved with the same StringTable
                                                // key before and after RebuildTree, first with true
                                                // and then with false, and this is repeated for
                                                // every pasted node.
                                                target.SaveTreeState(true, false, StringTable.awb());
                                                target.RebuildTree(source, inserted, true);
                                                target.SaveTreeState(false, false, StringTable.awb());
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    // Commits the source's undo context once; when history is
                                    // still the target nothing was removed from another helper.
                                    if (history != target)
                                    {
                                        history.PushHistory(history.ActiveEntry.BeginRange(history.ChangeCount, false));
                                    }
                                }
                            }
                        }
                        else    //nothing to paste
                        {
                            // Nothing from the selection can be pasted, so the clipboard and the
                            // selection are reset. A clipboard failure is only logged.
                            try
                            {
                                Clipboard.Clear();
                            }
                            catch (Exception ex)
                            {
                                fenbeTix.LogMessage(0, true, StringTable.awC() + ex.Message);
                                fenbeTix.LogMessage(0, false, ex.StackTrace);
                            }
                            ClearSelection();
                            return true;
                        }
                    }
                    // Reached after a drop or a selection paste but not after link-only mode or
                    // the reset above. A cut clears the clipboard and the selection even when the
                    // paste was cancelled, while a copy reloads the tree through ReloadNode(null).
                    if (IsCut)
                    {
                        try
                        {
                            Clipboard.Clear();
                        }
                        catch (Exception ex)
                        {
                            fenbeTix.LogMessage(0, true, StringTable.awc() + ex.Message);
                            fenbeTix.LogMessage(0, false, ex.StackTrace);
                        }
                        ClearSelection();
                    }
                    else
                    {
                        fenbeTix.TreeController.ReloadNode((TreeNode)null);
                    }
                    // The target is scrolled into view and expanded only when nothing cancelled or
                    // failed along the way.
                    if (ok)
                    {
                        targetNode.EnsureVisible();
                        targetNode.Expand();
                    }
                }
                catch (Exception ex)
                {
                    fenbeTix.LogMessage(0, true, StringTable.awD() + ex.Message);
                    fenbeTix.LogMessage(0, false, ex.StackTrace);
                }
                // The method returns true in every case, including cancel and exception; the nodes
                // actually created can be seen only through insertedNodes.
                return true;
            }

            /// <summary>
            /// Collects the selected nodes and adds them to the shared item list shown by the given form.
            /// </summary>
            /// <param name="listForm">The form that shows the items.</param>
            /// <param name="moveToEnd">True to move nodes that are listed already to the end of the list or false otherwise.</param>
            /// <returns>The selected nodes.</returns>
            public List<TreeNode> CollectNodes(NodeListForm listForm, bool moveToEnd)
            {
                // The returned list holds the selected TreeNodes in selection order. It stays
                // empty, and the form is not touched, when the selection is empty or its first
                // element is not exactly a TreeNode.
                List<TreeNode> nodes = new List<TreeNode>();
                if (SelectedNodes.Count != 0 && SelectedNodes[0].GetType() == typeof(TreeNode))
                {
                    foreach (object item in SelectedNodes)
                    {
                        TreeNode node = item as TreeNode;
                        if (node != null)
                        {
                            nodes.Add(node);
                            // ItemCatalog.MatchedNodes is shared with other callers. A node
                            // already in it stays where it is unless moveToEnd is set, in which
                            // case it is removed and added again at the end; a new node is
                            // appended.
                            if (fenbeTix.ItemCatalog.MatchedNodes.Contains(node))
                            {
                                if (!moveToEnd)
                                {
                                    continue;
                                }
                                fenbeTix.ItemCatalog.MatchedNodes.Remove(node);
                            }
                            fenbeTix.ItemCatalog.MatchedNodes.Add(node);
                        }
                    }
                    // The form is refreshed once, after every selected node has been added, and it
                    // shows the whole shared list, not just this selection.
                    listForm.ShowNodes(fenbeTix.ItemCatalog.MatchedNodes, true, false, 0L, 0L, StringTable.GetString0(), false, true, false);
                }
                return nodes;
            }

            /// <summary>
            /// Links the dropped files or the selected nodes with supported file extensions to the target node.
            /// </summary>
            /// <param name="dataObject">The data object of the current drag operation.</param>
            /// <param name="targetNode">The node to link the files to.</param>
            /// <param name="clearFirst">True to clear the existing links before the first new one is added or false otherwise.</param>
            /// <returns>True if anything was linked or false otherwise.</returns>
            public bool LinkFiles(IDataObject dataObject, TreeNode targetNode, bool clearFirst)
            {
                // Both helpers are found before the data is read. They are used only to decide
                // whether the overwrite confirmation applies.
                NodeHelper source = NodeHelper.GetOwnerFileTree(SelectedNode);
                NodeHelper target = NodeHelper.GetOwnerFileTree(targetNode);
                bool linked = false;
                IDataObject data;
                //try to get access to the clipboard's data
                if (dataObject == null)
                {
                    // Unlike CanPasteNodes, a clipboard failure ends the call at once with false.
                    try
                    {
                        data = Clipboard.GetDataObject();
                    }
                    catch (Exception ex)
                    {
                        fenbeTix.LogMessage(0, true, StringTable.aWw() + ex.Message);
                        fenbeTix.LogMessage(0, false, ex.StackTrace);
                        return false;
                    }
                }
                else
                {
                    data = dataObject;
                }
                List<string> files = new List<string>();
                try
                {
                    if (data.GetDataPresent(DataFormats.FileDrop))  //drag and drop is in progress
                    {
                        object dropped;
                        dropped = data.GetData(DataFormats.FileDrop, false);
                        if (null != dropped)
                        {
                            DialogResult answer;
                            bool applyAll = true;
                            files.AddRange((string[])dropped);
                            foreach (string file in files)
                            {
                                TreeNode node;
                                // For a shortcut that can be resolved, an unsupported target
                                // extension skips the file. The check below still tests the
                                // shortcut's own extension, so it must be registered as well, and
                                // the node is created for the shortcut path, not the resolved one.
                                if (Path.GetExtension(file).Equals(StringTable.FO(), StringComparison.OrdinalIgnoreCase))
                                {
                                    string resolved = ShellUtils.ResolveShortcutPath(file, 1000);
                                    if (resolved != StringTable.GetString0() && null == fenbeTix.ExtensionRegistry.GetFileItem(Path.GetExtension(resolved).ToLower()))
                                    {
                                        continue;
                                    }
                                }
                                if (null != fenbeTix.ExtensionRegistry.GetFileItem(Path.GetExtension(file).ToLower()))
                                {
                                    // The node is created for the file with the 8589934592 flag
                                    // before any prompt, because ConfirmOverwrite receives it as
                                    // an argument.
                                    node = target.CreateNodeForPath(file, 8589934592L);
                                    if (target != source || fenbeTix.ExtensionRegistry.epu)
                                    {
                                        if ((target.SavedFlags & NodeHelper.ExtendedScanMask) != 0 && fenbeTix.ExtensionRegistry.ept)
                                        {
                                            // applyAll starts true and is shared by every prompt.
                                            // No skips only this file, Cancel stops the remaining
                                            // files, and any other answer links the file.
                                            if ((answer = target.ConfirmOverwrite(ref applyAll, StringTable.QV(), file, false, false, 1 != files.Count, true, node)) == DialogResult.No)
                                            {
                                                continue;
                                            }
                                            if (answer == DialogResult.Cancel)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    // The existing links are cleared just before the first link
                                    // that is actually added, so if every file is skipped or
                                    // cancelled, the target's Context.Nodes stays as it was.
                                    if (clearFirst)
                                    {
                                        ((TreeItem)targetNode.Tag).Context.Nodes.Clear();
                                        clearFirst = false;
                                    }
                                    ((TreeItem)targetNode.Tag).Context.AddNodeIfAbsent(node);
                                    linked = true;
                                }
                            }
                            //do not continue if any other data is to be used
                            return linked;
                        }
                    }
                    if (SelectedNodes.Count != 0 && SelectedNodes[0].GetType() == typeof(TreeNode))  //cut and copy and paste is in progress
                    {
                        DialogResult answer;
                        bool applyAll = true;
                        foreach (object item in SelectedNodes)
                        {
                            TreeNode node = item as TreeNode;
                            if (node != null)
                            {
                                string path = NodeHelper.GetFilePath(node);
                                // A shortcut that resolves is replaced by its target path for both
                                // the extension test and the new node. One that cannot be resolved
                                // falls back to the item's Name.
                                if (Path.GetExtension(path).Equals(StringTable.FO(), StringComparison.OrdinalIgnoreCase))
                                {
                                    string resolved;
                                    if ((resolved = ShellUtils.ResolveShortcutPath(path, 1000)) != StringTable.GetString0())
                                    {
                                        path = resolved;
                                    }
                                    else
                                    {
                                        path = ((TreeItem)node.Tag).Name;
                                    }
                                }
                                if (null != fenbeTix.ExtensionRegistry.GetFileItem(Path.GetExtension(path).ToLower()))
                                {
                                    // Uses the same confirmation rules as the drop branch:
                                    // crossing helpers or epu, plus ExtendedScanMask bits and ept;
                                    // No skips the node and Cancel stops the loop.
                                    if (target != source || fenbeTix.ExtensionRegistry.epu)
                                    {
                                        if ((target.SavedFlags & NodeHelper.ExtendedScanMask) != 0 && fenbeTix.ExtensionRegistry.ept)
                                        {
                                            if ((answer = target.ConfirmOverwrite(ref applyAll, StringTable.QV(), ((TreeItem)node.Tag).FullPath, false, false, 1 != SelectedNodes.Count, true, node)) == DialogResult.No)
                                            {
                                                continue;
                                            }
                                            if (answer == DialogResult.Cancel)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    if (clearFirst)
                                    {
                                        ((TreeItem)targetNode.Tag).Context.Nodes.Clear();
                                        clearFirst = false;
                                    }
                                    ((TreeItem)targetNode.Tag).Context.AddNodeIfAbsent(target.CreateNodeForPath(path, ((TreeItem)node.Tag).Created | 8589934592L));
                                    linked = true;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A logged exception still returns whatever was linked before it happened.
                    fenbeTix.LogMessage(0, true, StringTable.awd() + ex.Message);
                    fenbeTix.LogMessage(0, false, ex.StackTrace);
                }
                return linked;
            }


            /// <summary>
            /// Finalizes a file drop or paste operation into either the same treeview or another one.
            /// </summary>
            /// <returns></returns>
            public DialogResult ConfirmPaste(NodeHelper helper, TreeNode targetNode, IDataObject dataObject, string targetPath, List<TreeNode> siblings, 
                int index, bool option1, bool option2, bool option3, bool option4, bool multiple
                , ref bool applyToAll, bool option5, bool option6, bool deferred, 
                List<object> pendingItems)
            {
                IDataObject data = null;
                //try to get access to the clipboard's data
                if (dataObject == null)
                {
                    try
                    {
                        data = Clipboard.GetDataObject();
                    }
                    catch (Exception ex)
                    {

                        // If the clipboard cannot be read, the call returns No without touching
                        // the tree or the selection.
                        fenbeTix.LogMessage(0, true, StringTable.aWw() + ex.Message);
                        fenbeTix.LogMessage(0, false, ex.StackTrace);
                        return DialogResult.No;
                    }
                }
                else
                {
                    data = dataObject;
                }
                //the files' paths
                List<string> files;
                files = new List<string>();
                DialogResult result;
                result = DialogResult.Yes;
                try
                {
                    // handled records whether pending items or a drop list were processed. The
                    // selection is used only when neither was, which is also how a drag and drop
                    // is finished from the selection.
                    bool handled = false;
                    // Pending items take priority over the data object. Only string items are
                    // used, and the retry list collects what AddFileNode gives back but is not
                    // read again here. files is still empty in this branch, so 1 != files.Count is
                    // true and every call receives true for the multiple argument.
                    if (pendingItems.Count != 0)
                    {
                        handled = true;
                        bool proceed;
                        proceed = true;
                        List<object> retry;
                        retry = new List<object>();
                        foreach (object item in pendingItems)
                        {
                            string path = item as string;
                            if (null != path)
                            {
                                // The first result other than Yes is returned at once, which skips
                                // the clipboard and selection reset for a cut.
                                if ((result = AddFileNode(helper, targetNode, targetPath, path, siblings, index, option1, option3, option4, multiple || 1 != files.Count, deferred, ref applyToAll, ref proceed, retry)) != DialogResult.Yes)
                                {
                                    return result;
                                }
                            }
                        }
                    }
                    else if (data.GetDataPresent(DataFormats.FileDrop))  //drag and drop is in progress
                    {
                        object dropped;
                        dropped = data.GetData(DataFormats.FileDrop, false);
                        //is it a valid reference?
                        if (null != dropped)
                        {
                            // The drop branch hands pendingItems to AddFileNode; whatever it adds
                            // there is processed by the first branch on a later call.
                            handled = true;
                            bool proceed;
                            proceed = true;
                            files.AddRange((string[])dropped);
                            foreach (string file in files)
                            {
                                if ((result = AddFileNode(helper, targetNode, targetPath, file, siblings, 
                                    index, option1, option3, option4, multiple || 1 != files.Count, deferred, ref applyToAll,
                                    ref proceed, pendingItems)) != DialogResult.Yes)
                                {
                                    return result;
                                }
                            }
                        }
                    }
                    //cut and copy and paste is in progress, this is also used to finalize drag and drop
                    if (!handled && SelectedNodes.Count != 0 && SelectedNodes[0].GetType() == typeof(TreeNode))
                    {
                        bool proceed;
                        proceed = true;
                        NodeHelper history;
                        history = helper;
                        NodeHelper original;
                        original = helper;
                        NodeHelper source;
                        source = NodeHelper.GetOwnerFileTree(SelectedNode);
                        int position;
                        position = 0;
                        foreach (object item in SelectedNodes)
                        {
                            TreeNode node = item as TreeNode;
                            if (node != null)
                            {
                                TreeNode sibling;
                                // The sibling at the current index is looked up again for each
                                // node, after index may have moved, and is null when index is -1
                                // or outside siblings.
                                sibling = index != -1 && 0 != siblings.Count && siblings.Count > index ? siblings[
                                    index] : null;
                                if ((result = AddNodeRecursive(helper, targetNode, targetPath, node, siblings, index, 
                                    position, option1, option2, option3, option4, option5, option6, multiple || 1 != SelectedNodes.Count, deferred, ref applyToAll,
                                    ref proceed, pendingItems)) != DialogResult.Yes)
                                {
                                    return result;
                                }
                                // Each cut node is removed with RemoveFileItem right after it is
                                // added, regardless of its flags. UiStyle.RootNode is saved before
                                // the removal and written back unchanged after it.
                                if (IsCut)
                                {
                                    TreeNode root;
                                    root = fenbeTix.UiStyle.RootNode;
                                    if (history != source)
                                    {
                                        history = source;
                                        source.ActiveEntry = new ActionContext(StringTable.Yb(), source.ChangeCount, fenbeTix.ExtensionRegistry.UndoLevels != 0, SelectedNode);
                                    }
                                    source.RemoveFileItem(SelectedNode, node);
                                    fenbeTix.UiStyle.RootNode = root;
                                }
                                // Example: index 2 with the sibling still at 2 gives position 1
                                // and index 3. When the sibling is null or no longer in siblings,
                                // IndexOf gives -1, so position becomes 1 and index stays 2.
                                if (index != -1)
                                {
                                    position = index >= siblings.IndexOf(sibling) ? 1 : 0;
                                    index += index <= siblings.IndexOf(sibling) ? 1 : 0;
                                }
                            }
                        }
                        // The source's action context is pushed only when a cut removal switched
                        // history away from the given helper.
                        if (history != original)
                        {
                            history.PushHistory(history.ActiveEntry.BeginRange(history.ChangeCount, false));
                        }
                    }
                    // Reached only when no call returned early. A cut then clears the clipboard
                    // and the selection, and a clipboard failure is only logged.
                    if (IsCut)
                    {
                        try
                        {
                            Clipboard.Clear();
                        }
                        catch (Exception ex)
                        {
                            fenbeTix.LogMessage(0, true, StringTable.awc() + ex.Message);
                            fenbeTix.LogMessage(0, false, ex.StackTrace);
                        }
                        //the cut selection has been moved
                        ClearSelection();
                    }
                }
                catch (Exception ex)
                {
                    fenbeTix.LogMessage(0, true, StringTable.awE() + ex.Message);
                    fenbeTix.LogMessage(0, false, ex.StackTrace);
                }
                // Every non-Yes result is returned inside the loops and an exception leaves result
                // unchanged, so this line always returns Yes.
                return result;
            }
            #endregion Movement


            #endregion public methods
        }
    }
}
