/*
 * Works out how each node of a file tree is shown, and changes the per-node data that the
 * TreeNode.Tag of every node holds as a TreeItem. ApplyNodeDisplay fills a set of ref and out
 * values (label, title, target list, target text, images, attribute text, tooltip) for an item,
 * with one path for items whose Kind is 2 and another for all other kinds. Most methods that
 * change a node record the change with a pair of ActiveEntry.AddNode calls, passing true before
 * the change and false after it along with ChangeCount; they then set bit 62 of Created and call
 * ApplyNodeColor and RefreshNodeState, in that order. MatchesFilters tests a node against a map
 * from filter keys to id lists. The CreateNodeData overloads build TreeItems that share one
 * Context per lowercased path through FindersByKey when ChildrenChangedFlag is set.
 */
namespace Explorer {
    using App.Dialogs;
    using App.FileTree;
    using Resources;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class NodeHelper : DockForm {

        #region private Win API 




        #endregion

        // GETS THE NAME TO BE DISPLAYED FOR A PARTICULAR NODE
        public bool ApplyNodeDisplay(TreeNode node, TreeNode item, ref string label, ref string title, ref bool hasTargets, ref int targetIndex, ref List<TreeNode> targets, ref string targetText, ref string attributes, ref string displayName, ref string toolTip, out Image labelImage, out Image targetImage) {
            // BuildAttributeText supplies the attribute text; the method's return value only
            // reports whether that text differs from StringTable.GetString0().
            bool attributeFlag = false;
            attributes = BuildAttributeText(item, ref attributeFlag);
            // The title starts as the context's stored Title. Later steps test whether it still
            // equals GetString0() before looking up a title from a matched file or a shortcut
            // target.
            title = ((TreeItem)item.Tag).Context.Title;
            displayName = fenbeTix.fenbeTix.BuildNodeLabel(item);
            // The tooltip starts as the node tags wrapped in Fx() and gb(); each branch below then
            // appends a path or a description.
            toolTip = StringTable.Fx() + BuildNodeTags(item) + StringTable.gb();
            // Both images stay null unless a branch assigns them. ExtensionRegistry.eol suppresses
            // target images, eom suppresses label images, eok suppresses label text, and eoj
            // blanks the prefix of the target text.
            labelImage = targetImage = null;

            // GetString0() serves throughout as the "no value" marker: labels, titles and lookup
            // results are compared against it to decide whether something was found.
            label = StringTable.GetString0();

            // found is reused for the result of FindMatchingPath and later for the result of
            // ResolveShortcutPath; foundFlag picks the CZ/Cy image and the HI/Hh text.
            string found;
            bool foundFlag;

            // Items of Kind 2 take this branch; all other kinds take the else branch below, which
            // has no ExpandableFlag handling and no extension checks on targets.
            if (((TreeItem)item.Tag).Kind == 2) {                   // if the node to be displayed is a file
                toolTip += StringTable.BfU() + ((TreeItem)item.Tag).FullPath;   // ... add full file path to tool tip
                // targetIndex is copied from Context.CurrentIndex before targets is chosen, so it
                // always refers to the context's own list, even when targets ends up being a new
                // single-node list.
                targetIndex = ((TreeItem)item.Tag).Context.CurrentIndex;

                // With ExpandableFlag clear, the candidate targets are the context's gvy list;
                // with it set, the item itself is the only target. The next block assigns targets
                // and hasTargets again from gvy, unless this one found the expandable item.
                if ((hasTargets = (ItemFinder.CountVisible(targets = (((TreeItem)item.Tag).Created & ExpandableFlag) == 0L ? ((TreeItem)item.Tag).Context.Nodes : new List<TreeNode>() {item}, false, true) != 0))) {
                    if (!fenbeTix.fenbeTix.ExtensionRegistry.eol)
                        targetImage = IconResources.CN();

                    // With eoj clear, the prefix is Bfu() only when ExpandableFlag is set and the
                    // context has nodes; otherwise it is xJ(). The appended file name comes from
                    // the item's own FullPath, even when targets is the context list, and is added
                    // only for exactly one target.
                    targetText = (fenbeTix.fenbeTix.ExtensionRegistry.eoj
                        ?
                            StringTable.GetString0()
                        :
                            ( (((TreeItem)item.Tag).Created & ExpandableFlag) != 0L && ((TreeItem)item.Tag).Context.Nodes.Count != 0 ? StringTable.Bfu() : StringTable.xJ() )
                        ) + (targets.Count == 1 ? Path.GetFileName(((TreeItem)item.Tag).FullPath) : StringTable.GetString0());
                }
                else if (!fenbeTix.fenbeTix.ExtensionRegistry.eol)
                    targetImage = IconResources.bI();

                // expandableFound is true only when the first block found a visible target and the
                // item has ExpandableFlag. In that case both of the following blocks are skipped,
                // so the single-item target list is kept.
                bool expandableFound = hasTargets && (((TreeItem)item.Tag).Created & ExpandableFlag) != 0L;
                // With ExpandableFlag clear, this repeats the first count on the same
                // Context.Nodes list, so hasTargets gets the same result and targetText is rebuilt
                // with the xJ() prefix.
                if (!expandableFound && (hasTargets = (ItemFinder.CountVisible(targets = ((TreeItem)item.Tag).Context.Nodes, false, true) != 0))) {
                    if (!fenbeTix.fenbeTix.ExtensionRegistry.eol)
                        targetImage = IconResources.CN();

                    // Unlike the first block, the file name here is taken from targets[0], the
                    // single node in the context list.
                    targetText = (fenbeTix.fenbeTix.ExtensionRegistry.eoj
                        ?
                            StringTable.GetString0()
                        :
                            StringTable.xJ()
                    )
                    + (targets.Count == 1 ? Path.GetFileName(((TreeItem)targets[0].Tag).FullPath) : StringTable.GetString0());
                }
                else if (!expandableFound && (targets.Count == 0 || (ActiveHeader.Priority & 131072) != 0)) {
                    // && binds tighter than ||, so this reads (no targets and Context.A()
                    // non-empty) or ExpandableFlag set. An expandable item that the first block
                    // did not find gets a single node built from Context.A().
                    if (targets.Count == 0 && ((TreeItem)item.Tag).Context.CurrentName != StringTable.GetString0() || (((TreeItem)item.Tag).Created & ExpandableFlag) != 0L) {
                        // The target is built from Context.CurrentName, with the item's Created
                        // bits plus ExpandableFlag. targetImage is set here without the eol check
                        // that the other branches apply.
                        targets = new List<TreeNode>() {CreateNodeForPath(((TreeItem)item.Tag).Context.CurrentName, ((TreeItem)item.Tag).Created | ExpandableFlag)};
                        targetImage = IconResources.CN();

                        targetText = (fenbeTix.fenbeTix.ExtensionRegistry.eoj ? StringTable.GetString0() : StringTable.xJ()) + (targets.Count == 1 ? Path.GetFileName(((TreeItem)targets[0].Tag).FullPath) : StringTable.GetString0());
                    }
                    else {
                        // Priority bit 16 turns on path matching against PrimaryEntries and
                        // QuaternaryTokens. The first argument is true when bit 16384 is clear,
                        // and the third is true when bit 2097152 is set.
                        if ((ActiveHeader.Priority & 16) != 0) {
                            if ((found = this.FindMatchingPath((ActiveHeader.Priority & 16384) == 0, false, (ActiveHeader.Priority & 2097152) != 0, false, ActiveHeader.PrimaryEntries, null, ActiveHeader.QuaternaryTokens, null, ((TreeItem)item.Tag).FullPath, StringTable.GetString0(), out foundFlag)) != StringTable.GetString0()) {
                                // Any match other than GetString0() becomes a single target marked
                                // with ExpandableFlag. Its text is HI() or Hh(), chosen by
                                // foundFlag and wrapped in Fx() and gb(), followed by the matched
                                // file name.
                                targets = new List<TreeNode>() {CreateNodeForPath(found, ExpandableFlag)};
                                if (!fenbeTix.fenbeTix.ExtensionRegistry.eol)
                                    targetImage = foundFlag ? IconResources.CZ() : IconResources.Cy();

                                targetText = (fenbeTix.fenbeTix.ExtensionRegistry.eoj
                                    ?
                                        StringTable.GetString0()
                                    :
                                        StringTable.Fx() + (foundFlag ? StringTable.HI() : StringTable.Hh()) + StringTable.gb()
                                )
                                + Path.GetFileName(((TreeItem)targets[0].Tag).FullPath);
                            }
                        }
                        // If there is still no target and eqk is set, the item's own path is
                        // examined: archived items, shortcuts (extension FO()), and existing files
                        // with an extension that ExtensionRegistry knows, in that order of
                        // precedence.
                        if (targets.Count == 0 && fenbeTix.fenbeTix.ExtensionRegistry.eqk) {
                            string path = ((TreeItem)item.Tag).FullPath;

                            // An archived item gets only the BE() image and the BfV() text;
                            // targets stays empty, and its file name is appended further down.
                            if ((((TreeItem)item.Tag).Created & ArchivedFlag) != 0L) {
                                if (!fenbeTix.fenbeTix.ExtensionRegistry.eol)
                                    targetImage = IconResources.BE();

                                targetText = fenbeTix.fenbeTix.ExtensionRegistry.eoj
                                    ?
                                        StringTable.GetString0()
                                    :
                                        StringTable.BfV();
                            }
                            else if (Path.GetExtension(path).Equals(StringTable.FO(), StringComparison.OrdinalIgnoreCase)) {     // if shortcut file, get target file
                                // If the shortcut cannot be resolved, meaning the call returns
                                // GetString0(), the item's Name is tried as the target path
                                // instead.
                                if ((found = ShellUtils.ResolveShortcutPath(path, 1000)) == StringTable.GetString0())
                                    found = ((TreeItem)item.Tag).Name;

                                // A target is made only for an existing file whose lowercased
                                // extension ExtensionRegistry.GetFileItem knows.
                                if (found != StringTable.GetString0() && File.Exists(found) && (fenbeTix.fenbeTix.ExtensionRegistry.GetFileItem(Path.GetExtension(found).ToLower()) != null)) {
                                    if (!fenbeTix.fenbeTix.ExtensionRegistry.eol)
                                        targetImage = IconResources.bi();

                                    // The text is xJ() when a node was passed and its context
                                    // already holds an entry named path; otherwise it is Bfv().
                                    targetText = fenbeTix.fenbeTix.ExtensionRegistry.eoj
                                        ?
                                            StringTable.GetString0()
                                        :
                                            node != null && ((TreeItem)node.Tag).Context.FindByName(path) != null ? StringTable.xJ() : StringTable.Bfv();
                                    // The target node is built from the shortcut's own path with
                                    // Created bits 0, not from the resolved path in found.
                                    targets = new List<TreeNode>() {CreateNodeForPath(path, 0L)};
                                }
                            }
                            else if (File.Exists(path) && (fenbeTix.fenbeTix.ExtensionRegistry.GetFileItem(Path.GetExtension(path).ToLower()) != null)) {
                                // A file that exists and has a known extension becomes its own
                                // target, with the bI() image and the same xJ()/Bfv() text choice
                                // as the shortcut case.
                                if (!fenbeTix.fenbeTix.ExtensionRegistry.eol)
                                    targetImage = IconResources.bI();

                                targetText = fenbeTix.fenbeTix.ExtensionRegistry.eoj
                                    ?
                                        StringTable.GetString0()
                                    :
                                        node != null && ((TreeItem)node.Tag).Context.FindByName(path) != null ? StringTable.xJ() : StringTable.Bfv();
                                targets = new List<TreeNode>() {CreateNodeForPath(path, 0L)};
                            }
                            else if(!fenbeTix.fenbeTix.ExtensionRegistry.eol)
                                targetImage = fenbeTix.fenbeTix.IconLookup.A().Images[item.ImageIndex];

                            // The file name is appended after whichever sub-case ran. If none of
                            // them assigned targetText, it is appended to the value the caller
                            // passed in by ref.
                            targetText += Path.GetFileName(path);
                        }
                    }
                }

                // A stored title gets the cB() image and a label made of SS() when Order is 2 and
                // Hg() otherwise, wrapped in Fx() and fX().
                if (title != StringTable.GetString0()) {
                    if (!fenbeTix.fenbeTix.ExtensionRegistry.eom)
                        labelImage = IconResources.cB();

                    if (!fenbeTix.fenbeTix.ExtensionRegistry.eok)
                        label = StringTable.Fx() + (((TreeItem)item.Tag).Order == 2 ? StringTable.SS() : StringTable.Hg()) + StringTable.fX();
                }

                // The title lookup runs when no title is stored, or whenever Priority bit 65536
                // forces it; Priority bit 1 must also be set.
                if (title == StringTable.GetString0() || (ActiveHeader.Priority & 65536) != 0) {
                    if ((ActiveHeader.Priority & 1) != 0) {
                        // This call differs from the target match above: it uses TertiaryTokens,
                        // and Priority bit 1048576 drives the third argument.
                        string match = this.FindMatchingPath((ActiveHeader.Priority & 16384) == 0, false, (ActiveHeader.Priority & 1048576) != 0, false, ActiveHeader.PrimaryEntries, null, ActiveHeader.TertiaryTokens, null,
                                    ((TreeItem)item.Tag).FullPath, StringTable.GetString0(), out foundFlag);

                        var matchPath = match;

                        // The match counts only if it exists and its extension, followed by ff(),
                        // occurs case-insensitively in exa + ff(). Adding ff() to both sides means
                        // an extension matches only where ff() comes right after it in the list.
                        if (match != StringTable.GetString0()
                        && (fenbeTix.fenbeTix.ExtensionRegistry.exa + StringTable.ff()).IndexOf(Path.GetExtension(matchPath) + StringTable.ff(), StringComparison.OrdinalIgnoreCase) != -1 && File.Exists(matchPath)) {
                            // The title is replaced by what ReadFileHead returns for the matched
                            // file, with 4096 passed. Unlike the shortcut case below, the label
                            // and image are set even if that result equals GetString0().
                            title = ShellUtils.ReadFileHead(matchPath, 4096);
                            if (!fenbeTix.fenbeTix.ExtensionRegistry.eom)
                                labelImage = foundFlag ? IconResources.CZ() : IconResources.Cy();

                            if (!fenbeTix.fenbeTix.ExtensionRegistry.eok)
                                label = StringTable.Fx() + (foundFlag ? StringTable.HI() : StringTable.Hh()) + StringTable.fX();
                        }
                    }
                }

                // Last resort for files: if there is still no title, eqj is set and the item is a
                // shortcut, the title is read from the shortcut's target.
                if (title == StringTable.GetString0() && fenbeTix.fenbeTix.ExtensionRegistry.eqj && Path.GetExtension(((TreeItem)item.Tag).FullPath).Equals(StringTable.FO(), StringComparison.OrdinalIgnoreCase)) {
                    string shortcutTarget;
                    // As in the target search, an unresolved shortcut falls back to the item's
                    // Name.
                    if ((shortcutTarget = ShellUtils.ResolveShortcutPath(((TreeItem)item.Tag).FullPath, 1000)) == StringTable.GetString0())
                        shortcutTarget = ((TreeItem)item.Tag).Name;

                    if (shortcutTarget != StringTable.GetString0()
                    && (fenbeTix.fenbeTix.ExtensionRegistry.exa + StringTable.ff()).IndexOf(Path.GetExtension(shortcutTarget) + StringTable.ff(), StringComparison.OrdinalIgnoreCase) != -1 && File.Exists(shortcutTarget)) {
                        // The label image and label change only when the head read gives a value
                        // other than GetString0(). The image then reuses the item's own icon from
                        // IconLookup, taken at its ImageIndex.
                        if ((title = ShellUtils.ReadFileHead(shortcutTarget, 4096)) != StringTable.GetString0()) {
                            if (!fenbeTix.fenbeTix.ExtensionRegistry.eom)
                                labelImage = fenbeTix.fenbeTix.IconLookup.A().Images[item.ImageIndex];

                            if (!fenbeTix.fenbeTix.ExtensionRegistry.eok)
                                label = StringTable.GJ();
                        }
                    }
                }
            }
            else {                                          // if the node to be displayed is a folder
                // Items with either of Created bits 1 or 2 get their full path in the tooltip.
                // Items with bit 4 instead describe the nearest ancestor with bit 4, and all
                // others show the path, or sW() when the path equals GetString0().
                if ((((TreeItem)item.Tag).Created & 3L) != 0L)
                    toolTip += StringTable.BfU() + ((TreeItem)item.Tag).FullPath;          // ... add full file path to tool tip
                else if ((((TreeItem)item.Tag).Created & 4L) != 0L) {
                    TreeNode target = FindAncestorWithFlag(item, 4L, true);
                    // The separator starts as FP() and becomes CachedString996() once a part has
                    // been added. For example, if the ancestor has both Flag33554432 and BoldFlag,
                    // the tooltip grows by FP()+BfW()+CachedString996()+Bfw()+CachedString996()
                    // and then the last part.
                    string separator = StringTable.FP();

                    if ((((TreeItem)target.Tag).Created & Flag33554432) != 0L) {
                        toolTip += separator + StringTable.BfW();
                        separator = StringTable.CachedString996();
                    }
                    if ((((TreeItem)target.Tag).Created & BoldFlag) != 0L) {
                        toolTip += separator + StringTable.Bfw();
                        separator = StringTable.CachedString996();
                    }

                    // Ancestor bit 536870912 chooses BfX() over fT(); GetString51() always closes
                    // the description.
                    toolTip += separator + ((((TreeItem)target.Tag).Created & 536870912L) != 0L ? StringTable.BfX() : StringTable.fT()) + StringTable.GetString51();
                }
                else
                    toolTip += StringTable.BfU() + (((TreeItem)item.Tag).FullPath != StringTable.GetString0() ? ((TreeItem)item.Tag).FullPath : StringTable.sW());

                targetIndex = ((TreeItem)item.Tag).Context.CurrentIndex;
                // For items other than Kind 2, the candidate targets are always the context's own
                // node list; ExpandableFlag plays no part here.
                if ((hasTargets = (ItemFinder.CountVisible(targets = ((TreeItem)item.Tag).Context.Nodes, false, true) != 0))) {
                    if (!fenbeTix.fenbeTix.ExtensionRegistry.eol)
                        targetImage = IconResources.CN();

                    targetText = (fenbeTix.fenbeTix.ExtensionRegistry.eoj
                        ?
                            StringTable.GetString0()
                        :
                            StringTable.xJ()
                    ) + (targets.Count == 1 ? Path.GetFileName(((TreeItem)targets[0].Tag).FullPath) : StringTable.GetString0());
                }
                // Priority bit 131072 runs the fallbacks even when targets were found, although
                // the CurrentName step still requires an empty list.
                if (targets.Count == 0 || (ActiveHeader.Priority & 131072) != 0) {
                    if (targets.Count == 0 && ((TreeItem)item.Tag).Context.CurrentName != StringTable.GetString0()) {
                        targets = new List<TreeNode>() {CreateNodeForPath(((TreeItem)item.Tag).Context.CurrentName, ((TreeItem)item.Tag).Created | ExpandableFlag)};
                        targetImage = IconResources.CN();

                        targetText = (fenbeTix.fenbeTix.ExtensionRegistry.eoj ? StringTable.GetString0() : StringTable.xJ()) + (targets.Count == 1 ? Path.GetFileName(((TreeItem)targets[0].Tag).FullPath) : StringTable.GetString0());
                    }
                    else {
                        if ((ActiveHeader.Priority & 16) != 0) {
                            // The matching for items other than Kind 2 always passes false as the
                            // first argument and searches SecondaryEntries rather than
                            // PrimaryEntries.
                            if ((found = this.FindMatchingPath(false, false, (ActiveHeader.Priority & 2097152) != 0, false, ActiveHeader.SecondaryEntries, null, ActiveHeader.QuaternaryTokens, null, ((TreeItem)item.Tag).FullPath,
                                StringTable.GetString0(), out foundFlag)) != StringTable.GetString0()) {
                                targets = new List<TreeNode>() {CreateNodeForPath(found, ExpandableFlag)};
                                if (!fenbeTix.fenbeTix.ExtensionRegistry.eol)
                                    targetImage = foundFlag ? IconResources.CZ() : IconResources.Cy();

                                targetText = (fenbeTix.fenbeTix.ExtensionRegistry.eoj
                                    ?
                                        StringTable.GetString0()
                                    :
                                        StringTable.Fx() + (foundFlag ? StringTable.HI() : StringTable.Hh()) + StringTable.gb()
                                ) + (targets.Count == 1 ? Path.GetFileName(((TreeItem)targets[0].Tag).FullPath) : StringTable.GetString0());
                            }
                        }
                        // The fallback works as in the Kind 2 branch but does no extension check;
                        // a non-shortcut path gets only the bI() image and no target.
                        if (targets.Count == 0 && fenbeTix.fenbeTix.ExtensionRegistry.eqk) {
                            string path = ((TreeItem)item.Tag).FullPath;

                            if ((((TreeItem)item.Tag).Created & ArchivedFlag) != 0L) {
                                if (!fenbeTix.fenbeTix.ExtensionRegistry.eol)
                                    targetImage = IconResources.BE();

                                targetText = fenbeTix.fenbeTix.ExtensionRegistry.eoj
                                    ?
                                        StringTable.GetString0()
                                    :
                                        StringTable.BfV();
                            }
                            else if (Path.GetExtension(path).Equals(StringTable.FO(), StringComparison.OrdinalIgnoreCase)) { // if shortcut file, get target
                                if ((found = ShellUtils.ResolveShortcutPath(path, 1000)) == StringTable.GetString0())
                                    found = ((TreeItem)item.Tag).Name;

                                // Any existing resolved file is accepted. Because path is
                                // reassigned to found, both the target node and the file name
                                // appended below use the resolved path, not the shortcut path.
                                if (found != StringTable.GetString0() && File.Exists(found)) {
                                    if (!fenbeTix.fenbeTix.ExtensionRegistry.eol)
                                        targetImage = fenbeTix.fenbeTix.IconLookup.A().Images[item.ImageIndex];

                                    targetText = fenbeTix.fenbeTix.ExtensionRegistry.eoj ? StringTable.GetString0() : StringTable.GetString6027();
                                    targets = new List<TreeNode>() {CreateNodeForPath(path = found, ExpandableFlag)};
                                }
                            }
                            else if (!fenbeTix.fenbeTix.ExtensionRegistry.eol)
                                targetImage = IconResources.bI();

                            // As in the Kind 2 branch, this appends to whatever targetText holds,
                            // which may be the caller's value.
                            targetText += Path.GetFileName(path);
                        }
                    }
                }

                // For items other than Kind 2, a stored title gives the fixed label
                // GetString6028() instead of the Order-based choice.
                if (title != StringTable.GetString0()) {
                    if (!fenbeTix.fenbeTix.ExtensionRegistry.eom)
                        labelImage = IconResources.cB();

                    if (!fenbeTix.fenbeTix.ExtensionRegistry.eok)
                        label = StringTable.GetString6028();
                }

                if (title == StringTable.GetString0() || (ActiveHeader.Priority & 65536) != 0) {
                    if ((ActiveHeader.Priority & 1) != 0) {
                        // This uses the same inputs as the title lookup in the Kind 2 branch,
                        // except that the first argument is false and SecondaryEntries is
                        // searched.
                        string match = this.FindMatchingPath(false, false, (ActiveHeader.Priority & 1048576) != 0, false, ActiveHeader.SecondaryEntries, null, ActiveHeader.TertiaryTokens, null,
                                    ((TreeItem)item.Tag).FullPath, StringTable.GetString0(), out foundFlag);

                        var matchPath = match;

                        if (match != StringTable.GetString0()
                        && (fenbeTix.fenbeTix.ExtensionRegistry.exa + StringTable.ff()).IndexOf(Path.GetExtension(matchPath) + StringTable.ff(), StringComparison.OrdinalIgnoreCase) != -1 && File.Exists(matchPath)) {
                            title = ShellUtils.ReadFileHead(matchPath, 4096);
                            if (!fenbeTix.fenbeTix.ExtensionRegistry.eom)
                                labelImage = foundFlag ? IconResources.CZ() : IconResources.Cy();

                            if (!fenbeTix.fenbeTix.ExtensionRegistry.eok)
                                label = StringTable.Fx() + (foundFlag ? StringTable.HI() : StringTable.Hh()) + StringTable.fX();
                        }
                    }
                }
            }

            // Returns true only when the attribute text differs from GetString0(); every other
            // output is passed back through the ref and out parameters.
            return (attributes != StringTable.GetString0());
        }

        // BUILDS THE LABEL TEXT FOR A MENU ITEM
        public static string BuildLabel(CommandMenuItem item, int value, int mode) {
            // A mode of 0 returns GetString0(). Any other mode is handed to ValueFormatter.Format
            // together with value and all of the item's level fields, in a fixed order that Format
            // relies on.
            if (mode != 0) {
                return(
                    ValueFormatter.Format(mode, value, item.Level2Mark, item.Value2, item.Level2SingleStep, item.Level2Break, item.Level3Symbol, item.Level3SingleStep, item.Level3Prefix, item.Level3Halves, item.Level4Symbol, item.Level4SingleStep, item.Level4Prefix, item.Level4Labels, item.Level5Symbol, item.Level5SingleStep, item.Level5Prefix, item.Level5Halves, item.Level5HalfMark, item.Level1Symbol, item.Value19, item.Value20, item.Level0SingleStep, item.Level0Labels)
                );
            }

            return(
                StringTable.GetString0()
            );
        }

        // GETTERS

        public static string DescribeFlags(TreeNode item) {
            string text = StringTable.GetString0();
            // Adds the low 6 bits of the file attributes (read-only to archive), shifted to bits
            // 8-13, to Created.
            long bits = ((TreeItem)item.Tag).Created | ( (((TreeItem)item.Tag).FileFlags.GetHashCode() & 63L) << 8 );
            // mask walks through the bit positions one at a time, starting at bit 0, and is
            // shifted left after each test.
            int mask = 1;

            // Only the low 32 bit positions are examined, so FlagMarks needs at least 32 entries.
            for (int bit = 0; bit < 32; ++bit) {
                // Marks are appended from the lowest bit upward. For example, bits 0 and 3 set
                // give FlagMarks[0] + FlagMarks[3].
                if ((bits & mask) != 0L)
                    text += fenbeTix.fenbeTix.FlagMarks[bit];
                mask <<= 1;
            }

            // After the bit marks, up to three extra marks follow in a fixed order: a CurrentName
            // other than GetString0(), any hashes, and any item ids.
            if (((TreeItem)item.Tag).Context.CurrentName != StringTable.GetString0())
                text += fenbeTix.fenbeTix.NameMark;
            if (((TreeItem)item.Tag).Hashes.Count != 0)
                text += fenbeTix.fenbeTix.HashMark;
            if (((TreeItem)item.Tag).Context.ItemIds.Count != 0)
                text += fenbeTix.fenbeTix.ItemIdMark;

            return(text);
        }


        #region expanded state

        // SETS OR CLEARS THE EXPANDED STATE OF THE GIVEN NODE
        public bool SetExpandedState(TreeNode node, bool expand, bool force) {
            // ExpandFlag set means the node is currently expanded. When the flag is set, it is
            // cleared on a request to collapse or on force; when it is clear, it is set on a
            // request to expand or on force. With force, the flag is therefore toggled whatever
            // expand says.
            if ((((TreeItem)node.Tag).Created & ExpandFlag) != 0L) {
                if (!expand || force) {
                    // The change is recorded with CachedString834(), with true before the edit and
                    // false after it, so both snapshots surround the same edit.
                    ActiveEntry.AddNode(StringTable.CachedString834(), ChangeCount, true, node);

                    ((TreeItem)node.Tag).Created |= 4611686018427387904L;
                    ((TreeItem)node.Tag).Created &= ~ExpandFlag;
                    ((TreeItem)node.Tag).Total |= ArchivedFlag;
                    // Recoloring comes before the refresh, so RefreshNodeState sees the updated
                    // flags and color.
                    this.ApplyNodeColor(node, false, false);
                    this.RefreshNodeState(node, true, false, true, 0);

                    ActiveEntry.AddNode(StringTable.CachedString834(), ChangeCount, false, node);
                    return true;
                }
            }
            else if (expand || force) {
                ActiveEntry.AddNode(StringTable.CachedString834(), ChangeCount, true, node);

                ((TreeItem)node.Tag).Created |= 4611686018427387904L;
                ((TreeItem)node.Tag).Created |= ExpandFlag;
                ((TreeItem)node.Tag).Total |= ArchivedFlag;
                this.ApplyNodeColor(node, false, false);
                this.RefreshNodeState(node, true, false, true, 0);

                ActiveEntry.AddNode(StringTable.CachedString834(), ChangeCount, false, node);
                return true;
            }

            // Returns false when the node is already in the requested state and force is not set;
            // nothing is recorded then.
            return false;
        }

        #endregion

        #region node selection and grouping

        // GETS THE TARGET NODES
        public List<TreeNode> GetSelectedNodes(TreeNode target) {
            // A single node is returned only when cnk[3].ShowCheckBoxes is set and target is not null;
            // otherwise TopNodes.
            if (fenbeTix.fenbeTix.TreeRoot[3].ShowCheckBoxes && target != null)
                return(new List<TreeNode>() {target});

            return(this.TopNodes);
        }

        // ADDING IDS TO A NODE BASED ON ITS FILE EXTENSION
        public void AttachFilterItems(TreeNode node, Dictionary<string, List<ulong>> filters) {
            // Ids are attached only to Kind 2, Order 1 items with Created bit 4 clear, and only
            // when filters has a key equal to the lowercased extension of the item's path.
            if ((((TreeItem)node.Tag).Created & 4L) == 0L && ((TreeItem)node.Tag).Kind == 2 && ((TreeItem)node.Tag).Order == 1 && filters.ContainsKey(Path.GetExtension(((TreeItem)node.Tag).FullPath).ToLower())) {
                var ids = filters[Path.GetExtension(((TreeItem)node.Tag).FullPath).ToLower()];
                // An item with no ids gets a copy of the filter's list in one recorded step. This
                // path does not set bit 62, Flag524288 or ChangeCount and does not recolor the
                // node.
                if (((TreeItem)node.Tag).Context.ItemIds.Count == 0) {
                    ActiveEntry.AddNode(StringTable.CachedString890(), ChangeCount, true, node);

                    ((TreeItem)node.Tag).Context.ItemIds = new List<ulong>(ids);

                    ActiveEntry.AddNode(StringTable.CachedString890(), ChangeCount, false, node);
                }
                else {
                    // Otherwise each missing id is added in its own recorded step and ids already
                    // present are skipped. For example, existing ids {5} with filter ids {5,7,9}
                    // give two additions and two AddNode pairs.
                    foreach (ulong id in ids) {
                        if (!((TreeItem)node.Tag).Context.ItemIds.Contains(id)) {
                            ActiveEntry.AddNode(StringTable.CachedString890(), ChangeCount, true, node);

                            ((TreeItem)node.Tag).Context.ItemIds.Add(id);
                            ((TreeItem)node.Tag).Created |= 4611686018427387904L;
                            ((TreeItem)node.Tag).Context.Offset |= Flag524288;
                            this.ApplyNodeColor(node, false, false);
                            ChangeCount |= 1;

                            ActiveEntry.AddNode(StringTable.CachedString890(), ChangeCount, false, node);
                        }
                    }
                }
            }
        }
        #endregion

        #region filter matching

        // CHECKS WHETHER THE NODE MATCHES THE GIVEN FILTERS
        public bool MatchesFilters(TreeNode node, Dictionary<string, List<ulong>> filters) {
            // flags, typeFlags, include and pattern are not reset between keys. Bits and patterns
            // set by an earlier key stay in effect for later keys, and MatchNodeCriteria receives
            // flags by ref.
            long flags = 0L;
            long typeFlags = 0L;

            string pattern = StringTable.GetString0();
            bool include = true, matched = false;

            // When SP() is not in FilterKeys, FilterKeyGroups.Length is used as the default group id.
            int defaultGroup = Array.IndexOf(fenbeTix.fenbeTix.FilterKeys, StringTable.SP());
            if (defaultGroup == -1)
                defaultGroup = fenbeTix.fenbeTix.FilterKeyGroups.Length;

            var groups = new Dictionary<int, bool>();

            foreach (var key in filters.Keys) {
                string prefix;
                string filter = key;

                // Every key needs at least two characters. A '*' in the second position marks the
                // key as required, and all fE() occurrences are then removed from it before the
                // other checks, which test the stripped text.
                bool required = filter[1].Equals('*');

                if (required)
                    filter = key.Replace(StringTable.fE(), StringTable.GetString0());

                // A second character of '>' (on keys longer than 2) or '\\' means a pattern
                // follows. A third character of '!' makes include false. A key with nothing after
                // its prefix is skipped, and PathSeparator in the pattern is replaced by br().
                if ((key.Length > 2 && filter[1].Equals('>')) || filter[1].Equals('\\')) {
                    include = !filter[2].Equals('!');
                    if (filter.Length <= (include ? 2 : 3))
                        continue;

                    pattern = filter.Substring(include ? 2 : 3).Replace(ClassDataControl.PathSeparator, StringTable.br());
                    prefix = filter.Substring(0, 2);
                }
                else if (filter[1].Equals('/'))
                    prefix = filter;
                else {
                    // Keys of any other form are treated as extensions. They can match only when
                    // erb is set, for Kind 2, Order 1 items, and the comparison ignores case.
                    if (fenbeTix.fenbeTix.ExtensionRegistry.erb && ((TreeItem)node.Tag).Kind == 2 && ((TreeItem)node.Tag).Order == 1 && filter.ToLower().Equals(Path.GetExtension(((TreeItem)node.Tag).FullPath).ToLower())) {
                        if (required) {
                            // A required extension match sets the default group to true. A miss
                            // adds false only if the group is not already present, so one match
                            // anywhere in the group is enough.
                            if (groups.ContainsKey(defaultGroup))
                                groups[defaultGroup] = true;
                            else
                                groups.Add(defaultGroup, true);
                        }
                        matched = true;
                    }
                    else if (required && !groups.ContainsKey(defaultGroup))
                        groups.Add(defaultGroup, false);

                    continue;
                }

                var ids = filters[key];
                int index;

                // prefix.Substring(1) is looked up in FilterKeys. When no entry is found, index
                // stays -1, flags gains nothing from this key, and the id loop tests only if
                // earlier keys left flags non-zero.
                if ((index = Array.IndexOf(fenbeTix.fenbeTix.FilterKeys, prefix.Substring(1))) != -1) {
                    flags |= fenbeTix.fenbeTix.FilterKeyFlags[index];
                    // FilterKeyFlags values up to 512 count as node types. They also set Flag2199023255552
                    // (1L << 41) and are collected into typeFlags for the SearchWindow.A test.
                    if (fenbeTix.fenbeTix.FilterKeyFlags[index] <= 512L) {            // node type
                        flags |= Flag2199023255552;
                        typeFlags |= fenbeTix.fenbeTix.FilterKeyFlags[index];
                    }
                }
                foreach (var id in ids) {
                    if (flags != 0L && fenbeTix.fenbeTix.SearchWindow.MatchNodeCriteria(node, ref flags, include, false, include, id, typeFlags, false, pattern)) {
                        // A required match counts toward its FilterKeyGroups entry when the key
                        // has one; a group entry of -1 means no group.
                        if (required && index != -1 && fenbeTix.fenbeTix.FilterKeyGroups[index] != -1) {
                            if (groups.ContainsKey(fenbeTix.fenbeTix.FilterKeyGroups[index]))
                                groups[fenbeTix.fenbeTix.FilterKeyGroups[index]] = true;
                            else
                                groups.Add(fenbeTix.fenbeTix.FilterKeyGroups[index], true);
                        }
                        matched = true;
                    }
                    else if (required) {
                        // A required miss adds false for its group only if the group is absent, so
                        // a true from an earlier id is kept. A required key with no group fails
                        // the whole match immediately.
                        if (index != -1 && fenbeTix.fenbeTix.FilterKeyGroups[index] != -1) {
                            if (!groups.ContainsKey(fenbeTix.fenbeTix.FilterKeyGroups[index]))
                                groups.Add(fenbeTix.fenbeTix.FilterKeyGroups[index], false);
                        }
                        else
                            return(false);
                    }
                }
            }

            // Any group other than 0 that is still false fails the match. Group 0 is never
            // checked, so for example groups {0:false, 3:true} pass.
            if (groups.Count != 0) {
                foreach (int groupId in groups.Keys) {
                    if (groupId != 0 && !groups[groupId])
                        return(false);
                }
            }

            // The result is true only if at least one key matched, required or not.
            return(matched);
        }
        #endregion

        #region node data creation

        // Top Level Nodes
        public TreeItem CreateNodeData(TreeNode node, int kind, long id, int order, int rank, long flags, object

            data, long contextId, string path, long created, long modified, string name, System.IO.FileAttributes attributes, object extra, object extra2, int index, string text) {
            TreeItem result;

            // With ChildrenChangedFlag in flags, items whose paths differ only in case, such as
            // "C:\A.txt" and "c:\a.txt", share one Context through FindersByKey. The first item
            // created for a path registers its context.
            if ((flags & ChildrenChangedFlag) != 0L) {
                string key = path.ToLower();
                if (FindersByKey.ContainsKey(key))    // reference existing, shared context
                    result = new TreeItem(node, kind, id, order, rank, flags, data, path, created, modified, name, attributes, extra, extra2, index, text, FindersByKey[key]);
                else {                                      // create a new item with its own context
                    result = new TreeItem(node, kind, id, order, rank, flags, data, path, created, modified, name, attributes, extra, extra2, index, text, contextId);
                    FindersByKey.Add(key, result.Context);
                }
            }
            else {                                          // create a new item with its own context
                result = new TreeItem(node, kind, id, order, rank, flags, data, path, created, modified, name, attributes, extra, extra2, index, text, contextId);
            }

            return(result);
        }
        #endregion

        #region node data copy

        /// <summary>
        /// This overload copies source. It decides on sharing by testing source.Created rather than
        /// a flags argument, and looks up source's lowercased FullPath.
        /// </summary>
        public TreeItem CreateNodeData(TreeNode node, TreeItem source) {
            TreeItem result;

            if ((source.Created & ChildrenChangedFlag) != 0L) {
                string key = source.FullPath.ToLower();
                if (FindersByKey.ContainsKey(key))    // reference existing, shared context
                    result = new TreeItem(node, source, FindersByKey[key]);
                else {                                      // copy fields as well as the context to a fresh reference
                    // No context is registered yet for this path, so the copy's context becomes
                    // the shared one that later copies and new items reuse.
                    result = new TreeItem(node, source);
                    FindersByKey.Add(key, result.Context);
                }
            }
            else {                                          // copy fields as well as the context to a fresh reference
                result = new TreeItem(node, source);
            }

            return(result);
        }
        #endregion

        #region node manipulation

        // RETURN NODE TYPE
        public static int GetNodeKind(TreeNode node) {
            return(((TreeItem)node.Tag).Kind);
        }

        // ADD NEW NODE TO PARENT NODE
        public void AddChildNode(TreeNode parent, TreeNode child) {
            // Kind 1 children, or any child when NestAllDirectly is set, go under parent itself; others go
            // under the parent item's Node.
            if (fenbeTix.fenbeTix.NestAllDirectly || ((TreeItem)child.Tag).Kind == 1)
                parent.Nodes.Add(child);                                // add node directly
            else
                ((TreeItem)parent.Tag).Node.Nodes.Add(child);
        }

        // INSERT NEW NODE TO PARENT NODE
        public void InsertChildNode(TreeNode parent, int index, TreeNode child) {
            // As with .NET's TreeNodeCollection.Insert, an index outside the collection inserts at
            // its nearest end (Mono's throws).
            index = Math.Max(0, Math.Min(index, (fenbeTix.fenbeTix.NestAllDirectly || ((TreeItem)child.Tag).Kind == 1 ? parent.Nodes : ((TreeItem)parent.Tag).Node.Nodes).Count));
            // The same choice of collection decides both the clamp above and the insert. For
            // example, with three children, an index of 10 inserts at 3 and an index of -2 inserts
            // at 0.
            if (fenbeTix.fenbeTix.NestAllDirectly || ((TreeItem)child.Tag).Kind == 1)
                parent.Nodes.Insert(index, child);                      // add node directly
            else
                ((TreeItem)parent.Tag).Node.Nodes.Insert(index, child);
        }

        // REMOVE NODE FROM PARENT NODE
        public void RemoveNode(TreeNode node) {
            // The parent is captured before removal; the record pair is logged against the parent,
            // not against the removed node.
            TreeNode parent = GetVisibleParent(node);
            ActiveEntry.AddNode(StringTable.CachedString807(), ChangeCount, true, parent);

            // Removing the only child collapses the parent first, so it does not remain expanded
            // with no children.
            if (GetVisibleParent(node).Nodes.Count == 1 && GetVisibleParent(node).Nodes[0].Equals(node))
                GetVisibleParent(node).Collapse();

            node.Remove();
            ActiveEntry.AddNode(StringTable.CachedString807(), ChangeCount, false, parent);
        }

        // REMOVE A TARGET FROM THE NODE
        public void RemoveFileItem(TreeNode node, TreeNode target) {
            if (((TreeItem)node.Tag).Context.Nodes.Count != 0) {
                ActiveEntry.AddNode(StringTable.Yb(), ChangeCount, true, node);

                // The current entry is captured before the removal, so the current selection can
                // follow its entry to a new position afterwards.
                var current = ((TreeItem)node.Tag).Context.Nodes[((TreeItem)node.Tag).Context.CurrentIndex];

                var context = ((TreeItem)node.Tag).Context;
                context.Nodes.Remove(target);

                // For example, with Nodes [a,b,c] and CurrentIndex 2 (c), removing a gives index
                // 1. Removing c itself resets the index to 0.
                context.CurrentIndex = context.Nodes.Contains(current) ? context.Nodes.IndexOf(current) : 0;

                // ChildrenChangedFlag on the context marks the target list as changed; bit 62 on
                // Created and ChangeCount bit 1 mark the node and the document as changed.
                context.Offset |= ChildrenChangedFlag;
                ((TreeItem)node.Tag).Created |= 4611686018427387904L;
                this.ApplyNodeColor(node, false, false);
                this.RefreshNodeState(node, true, false, true, 0);

                ChangeCount |= 1;
                ActiveEntry.AddNode(StringTable.Yb(), ChangeCount, false, node);
            }
        }

        // CLEAR ALL TARGETS OF THE NODE
        public void ClearChildren(TreeNode node) {
            // Clearing an already empty list does nothing and records nothing.
            if (((TreeItem)node.Tag).Context.Nodes.Count != 0) {
                ActiveEntry.AddNode(StringTable.Yb(), ChangeCount, true, node);

                ((TreeItem)node.Tag).Context.Nodes.Clear();
                ((TreeItem)node.Tag).Context.CurrentIndex = 0;

                ((TreeItem)node.Tag).Context.Offset |= ChildrenChangedFlag;
                ((TreeItem)node.Tag).Created |= 4611686018427387904L;
                this.ApplyNodeColor(node, false, false);
                this.RefreshNodeState(node, true, false, true, 0);

                ChangeCount |= 1;
                ActiveEntry.AddNode(StringTable.Yb(), ChangeCount, false, node);
            }
        }

        // CLEAR ALL TARGETS OF THE OTHER NODE
        public void ClearNodeItems(TreeNode node, TreeNode target) {
            // The emptiness check, the flags, the recolor and the record apply to node, but the
            // list that is cleared and reset to index 0 belongs to target's context.
            if (((TreeItem)node.Tag).Context.Nodes.Count != 0) {
                ActiveEntry.AddNode(StringTable.CachedString1004(), ChangeCount, true, node);

                ((TreeItem)target.Tag).Context.Nodes.Clear();
                ((TreeItem)target.Tag).Context.CurrentIndex = 0;

                ((TreeItem)node.Tag).Context.Offset |= ChildrenChangedFlag;
                ((TreeItem)node.Tag).Created |= 4611686018427387904L;
                this.ApplyNodeColor(node, false, false);
                this.RefreshNodeState(node, true, false, true, 0);

                ChangeCount |= 1;
                ActiveEntry.AddNode(StringTable.CachedString1004(), ChangeCount, false, node);
            }
        }

        // SET NEW CURRENT TARGET OF THE NODE
        public void Core(TreeNode node, TreeNode target) {
            if (((TreeItem)node.Tag).Context.Nodes.Count != 0) {
                // The target is looked up by its FullPath; if it is not in the list (-1), nothing
                // is changed or recorded.
                int index = ((TreeItem)node.Tag).Context.IndexOfName(((TreeItem)target.Tag).FullPath);
                if (index != -1) {
                    ActiveEntry.AddNode(StringTable.BEN(), ChangeCount, true, node);

                    ((TreeItem)node.Tag).Context.CurrentIndex = index;

                    ((TreeItem)node.Tag).Context.Offset |= ChildrenChangedFlag;
                    ((TreeItem)node.Tag).Created |= 4611686018427387904L;
                    this.ApplyNodeColor(node, false, false);
                    this.RefreshNodeState(node, true, false, true, 0);

                    ChangeCount |= 1;
                    ActiveEntry.AddNode(StringTable.BEN(), ChangeCount, false, node);
                }
            }
        }

        // CLEAR THE ARCHIVE FLAG OF A TARGET
        public void ClearSharedFlag(TreeNode node, TreeNode target) {
            if (((TreeItem)node.Tag).Context.Nodes.Count != 0) {
                // The flag is cleared on the matching entry in node's own context, found by
                // target's FullPath, rather than on target itself.
                TreeNode match = ((TreeItem)node.Tag).Context.FindByName(((TreeItem)target.Tag).FullPath);
                if (match != null) {
                    ActiveEntry.AddNode(StringTable.GetString6029(), ChangeCount, true, node);

                    ((TreeItem)match.Tag).Created &= ~ArchiveFlag;

                    ((TreeItem)node.Tag).Context.Offset |= ChildrenChangedFlag;
                    ((TreeItem)node.Tag).Created |= 4611686018427387904L;
                    this.ApplyNodeColor(node, false, false);
                    this.RefreshNodeState(node, true, false, true, 0);

                    ChangeCount |= 1;
                    ActiveEntry.AddNode(StringTable.GetString6029(), ChangeCount, false, node);
                }
            }
        }

        // SET THE ARCHIVE FLAG OF A TARGET
        public void SetSharedFlag(TreeNode node, TreeNode target) {
            if (((TreeItem)node.Tag).Context.Nodes.Count != 0) {
                // Like ClearSharedFlag, this finds the entry by target's FullPath and changes only
                // that entry; nothing happens if no entry matches.
                TreeNode match = ((TreeItem)node.Tag).Context.FindByName(((TreeItem)target.Tag).FullPath);

                if (match != null) {
                    ActiveEntry.AddNode(StringTable.GetString6029(), ChangeCount, true, node);

                    ((TreeItem)match.Tag).Created |= ArchiveFlag;

                    ((TreeItem)node.Tag).Context.Offset |= ChildrenChangedFlag;
                    ((TreeItem)node.Tag).Created |= 4611686018427387904L;
                    this.ApplyNodeColor(node, false, false);
                    this.RefreshNodeState(node, true, false, true, 0);

                    ChangeCount |= 1;
                    ActiveEntry.AddNode(StringTable.GetString6029(), ChangeCount, false, node);
                }
            }
        }

        #endregion
    }
}
