/*
 * Copies, reads and writes per-node order files for file-tree nodes, and each entry point acts
 * only when ActiveHeader.ScanEnabled is set and BaseDirectory exists. Every method finds a node's
 * order file through FindMatchingPath: Order 1 nodes use PrimaryEntries, other nodes use
 * SecondaryEntries, and Order 2 nodes are skipped. TransferNodes puts one source file beside each
 * node, RenameNodes writes text typed once into order files, DeleteNodes applies found order files
 * back onto nodes, and RebuildIndex lists order files lying outside a target directory.
 * External-order edits are wrapped in paired ActiveEntry.AddNode calls and set ChangeCount bit 1.
 * Ask-once answers live in locals, so they last for one call only.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using fenbeTix;
using App.Ui;
using App.Dialogs;
using App.FileTree;
using Definitions;
using Resources;

namespace Explorer
  {
  public partial class NodeHelper:
      DockForm
    {
    #region OverloadedFunctions
      #region Extended

      #endregion Extended

    #endregion OverloadedFunctions

    #region CopyOrders
    /// <summary>
    /// Puts sourcePath beside each node in targetDirectory. It extracts the file when the catalog
    /// has an archive entry for it, and otherwise links it with ShellUtils.CreateShortcut or copies
    /// it with ShellUtils.CopyOrMoveFile. The target name is the node's file name (the stem for
    /// Order 1 nodes) plus sourcePath's extension. Example: node "a.txt" with source "x.ord" gives
    /// targetDirectory + GetString20() + "a.txt.ord"; with Order 1 it gives "a.ord". external picks
    /// the token list and which order the optional clear step resets.
    /// </summary>
    public void TransferNodes(List<TreeNode> nodes, bool external, string sourcePath, string targetDirectory)
      {
      if (ActiveHeader.ScanEnabled && Directory.Exists(ActiveHeader.BaseDirectory))
        {
        // The archive lookup decides the copy route later. Non-null means extraction from the
        // archive; null means sourcePath must exist as a plain file, or the call ends after the
        // error dialog.
        ArchiveEntry archiveEntry = fenbeTix.fenbeTix.ItemCatalog.GetDirectoryEntry(sourcePath, false, true);
        if (archiveEntry == null && !File.Exists(sourcePath))
          {
          MessageDialog errorDialog = new MessageDialog(StringTable.GetString6169() + sourcePath + StringTable.String605(), StringTable.GetString0(), StringTable.GetString6113(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
          errorDialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
          errorDialog.ShowDialog();
          errorDialog.Dispose();
          return;
          }
        // The option checkboxes are offered only when they can matter: with several nodes, or when
        // the single node already holds an order of the chosen kind that differs from
        // GetString0(). nodes[0] is read whenever Count is not above 1, so nodes must hold at
        // least one node.
        Boolean showOptions = nodes.Count > 1 || (external == true ? ((TreeItem)nodes[0].Tag).Context.ExternalOrder != StringTable.GetString0() : ((TreeItem)nodes[0].Tag).Context.GetInternalOrder() != StringTable.GetString0());
        // The clear-order option defaults to checked when Priority bit 0x10000 (external) or
        // 0x20000 (internal) is clear. The fileOnly option is labelled only when there is no
        // archive entry, and defaults to checked when Priority bit 0x100000 or 0x200000 is set.
        MessageDialog confirmDialog = new MessageDialog((external == true ? StringTable.GetString6171() : StringTable.GetString6170()) + StringTable.GetString4435() + (nodes.Count == 1 ? StringTable.GetString21() + ((TreeItem)nodes[0].Tag).FullPath + StringTable.GetString6172() : 
          StringTable.GetString0()) + StringTable.GetString6173(), StringTable.GetString6174(), StringTable.CachedString917(), Font, SystemIcons.Question, 2, DialogResult.None, DialogResult.Yes, DialogResult.No, 
          (showOptions == true ? StringTable.GetString6175() + (external == true ? StringTable.GetString6147() : StringTable.GetString6146()) + StringTable.GetString6148() : StringTable.GetString0()), (showOptions == true ? StringTable.GetString6176() + (external == true ? StringTable.GetString6147() : StringTable.GetString6146()) + StringTable.GetString6150() : StringTable.GetString0()), 
          (ActiveHeader.Priority & (external == true ? 0x10000 : 0x20000)) == 0, (archiveEntry != null ? StringTable.GetString0() : (external == true ? StringTable.GetString6171() : StringTable.GetString6170()) + StringTable.GetString6177()), (archiveEntry != null ? StringTable.GetString0() : StringTable.GetString6178()), 
          (archiveEntry == null && (ActiveHeader.Priority & (external == true ? 0x100000 : 0x200000)) != 0));
        confirmDialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
        DialogResult result = confirmDialog.ShowDialog();
        // SecondOptionChecked becomes clearOrder and ThirdOptionChecked becomes fileOnly; both
        // choices then apply to every node in the loop.
        bool clearOrder = confirmDialog.SecondOptionChecked;
        Boolean fileOnly = confirmDialog.ThirdOptionChecked;
        confirmDialog.Dispose();
        // With fileOnly and the extension registry enabled, ConfirmOverwrite can replace the Yes
        // answer before any node is touched. The first node is passed as its context.
        if (result == DialogResult.Yes && fileOnly == true && fenbeTix.fenbeTix.ExtensionRegistry.Enabled == true)
          {
          Boolean confirmed = true;
          result = ConfirmOverwrite(ref confirmed, StringTable.GetString6179(), ActiveHeader.BaseDirectory, true, false, false, false, nodes[0]);
          }
        if (result == DialogResult.Yes)  // Proceed with copy
          {
          // The ask flags start true and turn false once the user ticks a prompt's third option.
          // From then on the saved overwriteResult or replaceResult is reused for later nodes
          // without prompting.
          Boolean askOverwrite = true;
          Boolean askReplace = true;
          DialogResult overwriteResult = DialogResult.Yes;
          DialogResult replaceResult = DialogResult.Yes;
          foreach (TreeNode node in nodes)
            {
            // result is reset per node, so a No skips only that node; only a Cancel that reaches
            // the end of the loop body stops the batch.
            result = DialogResult.Yes;
            String targetPath = StringTable.GetString0();
            String existingPath = StringTable.GetString0();
            // Order 2 nodes leave targetPath at the GetString0() marker, so every later step is
            // skipped for them.
            if (((TreeItem)node.Tag).Order == 1)
              {
              targetPath = targetDirectory + StringTable.GetString20() + Path.GetFileNameWithoutExtension(((TreeItem)node.Tag).FullPath) + Path.GetExtension(sourcePath);
              }
            else if (((TreeItem)node.Tag).Order != 2)
              {
              targetPath = targetDirectory + StringTable.GetString20() + Path.GetFileName(((TreeItem)node.Tag).FullPath) + Path.GetExtension(sourcePath);
              }
            if (targetPath != StringTable.GetString0())
              {
              // In fileOnly mode the String548 suffix is appended first, so the existence check,
              // the shortcut and the comparison with existingPath all use the suffixed name.
              if (fileOnly == true)
                {
                targetPath += StringTable.String548();
                }
              // Setting Priority bit 0x400000 skips this prompt, and the copy proceeds without
              // asking even when the target exists.
              if ((ActiveHeader.Priority & 0x400000) == 0 && File.Exists(targetPath) == true)  // Check overwrite
                {
                if (askOverwrite == true)
                  {
                  // The extra button and the third-option texts are supplied only when more than
                  // one node is being processed; a single-node prompt has none of them.
                  MessageDialog overwriteDialog = new MessageDialog(StringTable.GetString6180() + Path.GetFileName(targetPath) + StringTable.GetString6155(), StringTable.GetString5043(), StringTable.GetString6181(), Font, 
                    SystemIcons.Question, 3, (nodes.Count != 1 ? DialogResult.OK : DialogResult.None), DialogResult.Yes, DialogResult.No, StringTable.GetString0(), StringTable.GetString0(), 
                    false, (nodes.Count != 1 ? StringTable.GetString6163() : StringTable.GetString0()), (nodes.Count != 1 ? StringTable.GetString6164() : StringTable.GetString0()), false);
                  overwriteDialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
                  // The answer is stored both as this node's result and as the remembered answer
                  // for later nodes.
                  overwriteResult = result = overwriteDialog.ShowDialog();
                  askOverwrite = !overwriteDialog.ThirdOptionChecked;
                  overwriteDialog.Dispose();
                  }
                else
                  {
                  result = overwriteResult;
                  }
                }
              if (result == DialogResult.Yes)  // Proceed with copy
                {
                Boolean found = false;
                result = DialogResult.Yes;
                // Looks for an existing order file for the node. Order 1 uses PrimaryEntries, with
                // the first flag true when Priority bit 0x4000 is clear; other orders use
                // SecondaryEntries with that flag false. found comes back as an out value.
                if (((TreeItem)node.Tag).Order == 1)
                  {
                  existingPath = FindMatchingPath((ActiveHeader.Priority & 0x4000) == 0, true, fileOnly, false, ActiveHeader.PrimaryEntries, null, (external == true ? ActiveHeader.TertiaryTokens : ActiveHeader.QuaternaryTokens), null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out found);
                  }
                else if (((TreeItem)node.Tag).Order != 2)
                  {
                  existingPath = FindMatchingPath(false, true, fileOnly, false, ActiveHeader.SecondaryEntries, null, (external == true ? ActiveHeader.TertiaryTokens : ActiveHeader.QuaternaryTokens), null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out found);
                  }
                if (existingPath != StringTable.GetString0())
                  {
                  // A replace is considered only when found agrees with fileOnly and the existing
                  // file is not the target itself. Otherwise existingPath is reset, so the later
                  // recycle step cannot touch it.
                  if (found == fileOnly && !targetPath.Equals(existingPath, StringComparison.OrdinalIgnoreCase))
                    {
                    // Follows the same ask-once pattern and is also suppressed by Priority bit
                    // 0x400000. When suppressed, the initial Yes in replaceResult is reused.
                    if ((ActiveHeader.Priority & 0x400000) == 0 & askReplace == true)  // Check permission to ask
                      {
                      MessageDialog replaceDialog = new MessageDialog(StringTable.GetString6159() + (found == true ? StringTable.String746() : StringTable.GetString0()) + StringTable.GetString6182() + existingPath + StringTable.GetString6183() + (found == true ? StringTable.String746() : StringTable.GetString0()) + StringTable.GetString6161(), StringTable.GetString5043(), StringTable.GetString6159() + (found == true ? StringTable.String746() : StringTable.GetString0()) + StringTable.GetString6162(), Font, 
                        SystemIcons.Question, 3, (nodes.Count != 1 ? DialogResult.OK : DialogResult.None), DialogResult.Yes, DialogResult.No, StringTable.GetString0(), StringTable.GetString0(), 
                        false, (nodes.Count != 1 ? StringTable.GetString6163() : StringTable.GetString0()), (nodes.Count != 1 ? StringTable.GetString6164() : StringTable.GetString0()), false);
                      replaceDialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
                      replaceResult = result = replaceDialog.ShowDialog();
                      askReplace = !replaceDialog.ThirdOptionChecked;
                      replaceDialog.Dispose();
                      }
                    else
                      {
                      result = replaceResult;
                      }
                    }
                  else
                    {
                    existingPath = StringTable.GetString0();
                    }
                  }
                if (result == DialogResult.Yes)  // Proceed with copy
                  {
                  Boolean success = true;
                  try
                    {
                    if (archiveEntry != null)
                      {
                      // The archive entry is switched with SetMode(Direction.Option2) before any
                      // extraction; encrypted entries then take the password loop.
                      archiveEntry.SetMode(Direction.Option2);
                      if (archiveEntry.IsEncrypted() == true)
                        {
                        // If the user presses OK and Extract throws, the error is logged and
                        // shown, and continue re-tests success (still true) and prompts again. A
                        // successful Extract breaks out with success true. Cancelling the password
                        // dialog sets success false and leaves, which later shows the failure
                        // dialog for this node.
                        do
                          {
                          String password = StringTable.GetString0();
                          PasswordDialog passwordDialog = new PasswordDialog(true, StringTable.GetString4727(), sourcePath, StringTable.GetString0(), 
                            0, 
                            true, true, false, 
                            Font);
                          passwordDialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
                          passwordDialog.SetCallback(new DialogHost(fenbeTix.fenbeTix.ShowHelpTopic), fenbeTix.fenbeTix.PasswordHelpTopic);
                          success = (passwordDialog.ShowDialog() == DialogResult.OK);
                          password = passwordDialog.Password;
                          passwordDialog.Dispose();
                          if (success == true)
                            {
                            try
                              {
                              archiveEntry.Extract(targetDirectory, targetPath, password);
                              break;
                              }
                            catch (Exception extractError)
                              {
                              fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetString5967() + extractError.Message);
                              fenbeTix.fenbeTix.LogMessage(0, false, extractError.StackTrace);
                              MessageDialog exceptionDialog = new MessageDialog(extractError.Message, StringTable.GetString0(), StringTable.GetString5966(), Font
                                , SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                              exceptionDialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
                              exceptionDialog.ShowDialog();
                              exceptionDialog.Dispose();
                              continue;
                              }
                            }
                          // Reached only when the password dialog did not return OK.
                          success = false;
                          break;
                          } while (success == true);
                        }
                      else
                        {
                        // Unencrypted entries are extracted without a password and count as a
                        // success unless ExtractFile throws into the outer catch.
                        archiveEntry.ExtractFile(targetDirectory, targetPath);  // Copy within zip
                        success = true;
                        }
                      }
                    else if (fileOnly == true)
                      {
                      // fileOnly without an archive entry creates a shortcut at the suffixed
                      // targetPath instead of copying data.
                      success = (ShellUtils.CreateShortcut(sourcePath, targetPath));
                      }
                    else
                      {
                      success = (ShellUtils.CopyOrMoveFile(true, true, sourcePath, targetPath));
                      }
                    // The follow-up steps run only on success: first the optional clearing of the
                    // node's order, then disposal of the superseded order file.
                    if (success == true)  // Successful copy
                      {
                      if (clearOrder == true)
                        {
                        if (external == true)  // Clear external order flag
                          {
                          // The external clear is wrapped by AddNode calls, with true before the
                          // edit and false after it. It sets Context flag 0x10000 and bit
                          // 0x4000000000000000 of Created, recolours the node and sets ChangeCount
                          // bit 1.
                          ActiveEntry.AddNode(StringTable.GetString6165(), ChangeCount, true, node);
                          ((TreeItem)node.Tag).Context.ExternalOrder = StringTable.GetString0();
                          ((TreeItem)node.Tag).Context.Flags |= 0x10000;
                          ((TreeItem)node.Tag).Created |= 0x4000000000000000;
                          ApplyNodeColor(node, false, false);
                          ChangeCount |= 1;
                          ActiveEntry.AddNode(StringTable.GetString6165(), ChangeCount, false, node);
                          }
                        else
                          {
                          // Internal orders are cleared by calling ApplyRename with GetString0()
                          // strings instead of editing fields here.
                          ApplyRename(node, StringTable.GetString0(), StringTable.GetString0(), -1, true);
                          }
                        }
                      // The old file goes to RecycleFile only when its directory passes a
                      // case-insensitive prefix test against BaseDirectory. Example: D:\Data\sub
                      // passes for base D:\Data.
                      if (existingPath != StringTable.GetString0() && Path.GetDirectoryName(existingPath).StartsWith(ActiveHeader.BaseDirectory, StringComparison.OrdinalIgnoreCase))
                        {
                        ShellUtils.RecycleFile(true, existingPath);
                        }
                      }
                    }
                  catch (Exception copyError)
                    {
                    // Any exception from extracting, linking, copying or the follow-up steps is
                    // logged, and then takes the same failure path as a false return.
                    fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetString6184() + copyError.Message);
                    fenbeTix.fenbeTix.LogMessage(0, false, copyError.StackTrace);
                    success = false;
                    }
                  if (success == false)  // Copy error
                    {
                    // The wording switches between String744 and GetString1921 by fileOnly. The
                    // dialog's answer becomes result, which the Cancel check below reads.
                    MessageDialog failDialog = new MessageDialog((fileOnly == true ? StringTable.String744() : StringTable.GetString1921()) + StringTable.GetString6185() + targetPath + StringTable.GetString6186(), StringTable.GetString0(), (fileOnly == true ? StringTable.String744() : StringTable.GetString1921()) + StringTable.GetString6168(), Font
                      , SystemIcons.Error, 3, DialogResult.None, (nodes.Count != 1 ? DialogResult.OK : DialogResult.None), DialogResult.OK);
                    failDialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
                    result = failDialog.ShowDialog();
                    failDialog.Dispose();
                    }
                  }
                }
              }
            // A Cancel from the last dialog shown for this node ends the whole batch; other
            // answers move on to the next node.
            if (result == DialogResult.Cancel)
              {
              break;
              }
            }
          }
        }
      }
    #endregion CopyOrders

    #region BatchRenameOrders
    /// <summary>
    /// Applies found order files onto nodes. For external orders the file text goes into
    /// Context.ExternalOrder; for internal orders the file path goes to ApplyRename. Lookups run
    /// through fenbeTix.fenbeTix.ItemCatalog and its ActiveHeader, not this instance's fields.
    /// </summary>
    public void DeleteNodes(List<TreeNode> nodes, bool external, bool recursive)
      {
      if (ActiveHeader.ScanEnabled && Directory.Exists(ActiveHeader.BaseDirectory))
        {
        // The recursive argument only decides whether the second option is labelled; the checkbox
        // state then replaces it. The third option becomes fileOnly and defaults to checked when
        // Priority bit 0x100000 (external) or 0x200000 (internal) is set.
        MessageDialog confirmDialog = new MessageDialog((external == true ? StringTable.String456() : StringTable.String455()) + StringTable.GetString6187() + (external == true ? StringTable.String741() : StringTable.String740()) + StringTable.GetString6188(), StringTable.GetString6189(), StringTable.GetString6187() + (external == true ? StringTable.String741() : StringTable.String740()) + StringTable.GetString6190(), Font, SystemIcons.Question, 
          2, DialogResult.None, DialogResult.Yes, DialogResult.No, (recursive == true ? StringTable.GetString6143() : StringTable.GetString0()), (recursive == true ? StringTable.GetString6144() : StringTable.GetString0()), 
          false, StringTable.GetString6191(), StringTable.GetString6192() + (external == true ? StringTable.GetString1923() : StringTable.GetString1925()) + StringTable.GetString6193(), (ActiveHeader.Priority & (external == true ? 0x100000 : 0x200000)) != 0);
        confirmDialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
        DialogResult result = confirmDialog.ShowDialog();
        recursive = confirmDialog.SecondOptionChecked;
        Boolean fileOnly = confirmDialog.ThirdOptionChecked;
        confirmDialog.Dispose();
        if (result == DialogResult.Yes)
          {
          foreach (TreeNode rootNode in nodes)
            {
            // Each walk starts at its root, and FindAdjacentNode is always given rootNode as the
            // anchor and the current node as the position.
            TreeNode node = rootNode;
            Boolean recurse;
            TreeNode nextNode;
            do  // Loop repeats to process all children of child directories when recursive set, else it loops just once and exits
              {
              String orderPath = StringTable.GetString0();
              Boolean found;
              if (external == true)  // Rename external
                {
                if (((TreeItem)node.Tag).Order == 1)
                  {
                  // Unlike TransferNodes, the second flag is false here; external lookups use
                  // TertiaryTokens.
                  orderPath = fenbeTix.fenbeTix.ItemCatalog.FindMatchingPath((ActiveHeader.Priority & 0x4000) == 0, false, fileOnly, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.PrimaryEntries, null, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.TertiaryTokens, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out found);
                  }
                else if (((TreeItem)node.Tag).Order != 2)
                  {
                  orderPath = fenbeTix.fenbeTix.ItemCatalog.FindMatchingPath(false, false, fileOnly, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.SecondaryEntries, null, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.TertiaryTokens, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out found);
                  }
                if (orderPath != StringTable.GetString0())
                  {
                  // The file text replaces the node's external order, using the same AddNode
                  // wrapping, flag bits, recolouring and ChangeCount marking as the clear step in
                  // TransferNodes.
                  ActiveEntry.AddNode(StringTable.GetString6194(), ChangeCount, true, node);
                  ((TreeItem)node.Tag).Context.ExternalOrder = ShellUtils.ReadFileText(orderPath);
                  ((TreeItem)node.Tag).Context.Flags |= 0x10000;
                  ((TreeItem)node.Tag).Created |= 0x4000000000000000;
                  ApplyNodeColor(node, false, false);  // External order
                  ChangeCount |= 1;
                  ActiveEntry.AddNode(StringTable.GetString6194(), ChangeCount, false, node);
                  }
                }
              else  // Rename internal
                {
                if (((TreeItem)node.Tag).Order == 1)
                  {
                  orderPath = fenbeTix.fenbeTix.ItemCatalog.FindMatchingPath((ActiveHeader.Priority & 0x4000) == 0, false, fileOnly, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.PrimaryEntries, null, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.QuaternaryTokens, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out found);
                  }
                else if (((TreeItem)node.Tag).Order != 2)
                  {
                  orderPath = fenbeTix.fenbeTix.ItemCatalog.FindMatchingPath(false, false, fileOnly, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.SecondaryEntries, null, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.QuaternaryTokens, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out found);
                  }
                if (orderPath != StringTable.GetString0())
                  {
                  // Internal orders are applied by passing the found file path to ApplyRename.
                  ApplyRename(node, orderPath, StringTable.GetString0(), -1, false);
                  }
                }
              // With recursive false, only rootNode itself is handled. Otherwise the walk ends
              // when FindAdjacentNode returns null.
              recurse = recursive;
              nextNode = FindAdjacentNode(rootNode, true, true, true, false, true, node);
              node = nextNode;
              } while (recurse & nextNode != null);
            }
          }
        }
      }
    #endregion BatchRenameOrders

    #region MoveOrders
    /// <summary>
    /// Writes order text into files tied to each node. With a targetDirectory, the file is named
    /// targetDirectory + GetString20() + the node name (the stem for Order 1) + the chosen
    /// TertiaryTokens entry. With targetDirectory null, each node's existing order file is
    /// rewritten in place. The text is asked for once and written to each later node.
    /// </summary>
    public void RenameNodes(List<TreeNode> nodes, bool external, string targetDirectory)
      {
      if (ActiveHeader.ScanEnabled && Directory.Exists(ActiveHeader.BaseDirectory))
        {
        // These locals carry across nodes: the text typed once, whether the options dialog still
        // has to appear, and the clear choice made in it.
        String orderText = StringTable.GetString0();
        Boolean first = true;
        Boolean askText = true;
        Boolean clearOrder = false;
        Boolean found;
        // noTarget switches to in-place mode, where targetPath becomes existingPath and nodes
        // without an order file drop out.
        Boolean noTarget = (targetDirectory == null);
        Boolean askReplace = true;
        DialogResult result = DialogResult.Yes;
        DialogResult replaceResult = DialogResult.Yes;
        // tokenIndex picks the extension from TertiaryTokens. It stays 0 unless the external
        // options dialog sets it, so internal calls with a target directory use the first token.
        Int32 tokenIndex = 0;
        foreach (TreeNode node in nodes)
          {
          result = DialogResult.Yes;
          String targetPath = StringTable.GetString0();
          String targetBase = StringTable.GetString0();
          String existingPath = StringTable.GetString0();
          if (((TreeItem)node.Tag).Order == 1)
            {
            // This lookup always uses TertiaryTokens, whatever external says. It runs before the
            // target is named, so its result can serve as the in-place target.
            existingPath = FindMatchingPath((ActiveHeader.Priority & 0x4000) == 0, false, false, false, ActiveHeader.PrimaryEntries, null, ActiveHeader.TertiaryTokens, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out found);
            if (noTarget == false)
              {
              targetBase = targetDirectory + StringTable.GetString20() + Path.GetFileNameWithoutExtension(((TreeItem)node.Tag).FullPath);
              }
            }
          else if (((TreeItem)node.Tag).Order != 2)
            {
            existingPath = FindMatchingPath(false, false, false, false, ActiveHeader.SecondaryEntries, null, ActiveHeader.TertiaryTokens, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out found);
            if (noTarget == false)
              {
              targetBase = targetDirectory + StringTable.GetString20() + Path.GetFileName(((TreeItem)node.Tag).FullPath);
              }
            }
          if (targetBase != StringTable.GetString0())
            {
            // The options dialog appears once, for the first node that gets a target and only for
            // external calls. Any answer but Yes returns before a file is written.
            if (first == true && external == true)
              {
              // The clear option is labelled only when clearing can matter: with several nodes, or
              // when the node already has an external order.
              Boolean hasOrder = (((TreeItem)node.Tag).Context.ExternalOrder != StringTable.GetString0() || nodes.Count > 1);
              // The trailing arguments add a combo of TertiaryTokens whose saved index becomes
              // tokenIndex. Clear defaults to checked when Priority bit 0x10000 is clear.
              MessageDialog optionsDialog = new MessageDialog(StringTable.GetString6195(), StringTable.GetString6196(),  
                StringTable.GetString6197(), Font, SystemIcons.Question, 
                2, DialogResult.None, DialogResult.Yes, DialogResult.No, StringTable.GetString0(), StringTable.GetString0(), 
                false, (hasOrder == true ? StringTable.GetString6198() : StringTable.GetString0()), (hasOrder == true ? StringTable.GetString6199() : StringTable.GetString0()), 
                (ActiveHeader.Priority & 0x10000) == 0, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.TertiaryTokens, 2);
              optionsDialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
              result = optionsDialog.ShowDialog();
              clearOrder = optionsDialog.ThirdOptionChecked;
              tokenIndex = optionsDialog.SavedComboIndex;
              optionsDialog.Dispose();
              if (result != DialogResult.Yes)
                {
                return;
                }
              }
            // Example: an Order 1 node "notes.txt" with tokenIndex 0 gives targetDirectory +
            // GetString20() + "notes" + TertiaryTokens[0].
            targetPath = targetBase + fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.TertiaryTokens[tokenIndex];
            }
          else
            {
            // Without a target base, the existing order file is the target. For Order 2 nodes both
            // values are GetString0(), so the node is skipped.
            targetPath = existingPath;
            }
          if (targetPath != StringTable.GetString0())
            {
            if (existingPath != StringTable.GetString0())
              {
              // When the new target differs from the old order file, the old file is a candidate
              // for removal, so the ask-once replace prompt runs. When they match, existingPath is
              // reset so the file just written is never recycled.
              if (!targetPath.Equals(existingPath, StringComparison.OrdinalIgnoreCase))
                {
                if ((ActiveHeader.Priority & 0x400000) == 0 & askReplace == true)  // Check permission to ask
                  {
                  MessageDialog replaceDialog = new MessageDialog(StringTable.GetString6200() + (nodes.Count != 1 ? StringTable.GetString6201() + existingPath + StringTable.GetString21() : StringTable.GetString0()) + StringTable.GetString6202(), StringTable.GetString6203(), StringTable.GetString6204(), Font, 
                    SystemIcons.Question, 3, (nodes.Count != 1 ? DialogResult.OK : DialogResult.None), DialogResult.Yes, DialogResult.No, StringTable.GetString0(), StringTable.GetString0(), 
                    false, (nodes.Count != 1 ? StringTable.GetString6205() : StringTable.GetString0()), (nodes.Count != 1 ? StringTable.GetString6206() : StringTable.GetString0()), false);
                  replaceDialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
                  replaceResult = result = replaceDialog.ShowDialog();
                  askReplace = !replaceDialog.ThirdOptionChecked;
                  replaceDialog.Dispose();
                  }
                else
                  {
                  result = replaceResult;
                  }
                }
              else
                {
                existingPath = StringTable.GetString0();
                }
              }
            if (result == DialogResult.Yes)
              {
              // Text is edited only for the first node that reaches this point; later nodes reuse
              // orderText unchanged.
              if (askText == true)
                {
                if (File.Exists(targetPath) == true)  // Already exists.  Default dialog to that order.
                  {
                  orderText = ShellUtils.ReadFileText(targetPath);
                  }
                else
                  {
                  orderText = ((TreeItem)node.Tag).Context.ExternalOrder;
                  }
                // The first argument tells the dialog whether several nodes are involved.
                // Cancelling it stops the whole loop before this node is written.
                PropertiesDialog propertiesDialog = new PropertiesDialog((nodes.Count > 1), StringTable.GetString6207() + targetPath, orderText);
                propertiesDialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
                if (propertiesDialog.ShowDialog() != DialogResult.OK)
                  {
                  break;
                  }
                orderText = propertiesDialog.SelectedText;
                askText = false;
                }
              // A successful write may clear the node's external order, and then hands the
              // superseded file to RecycleFile behind the same BaseDirectory prefix test used in
              // TransferNodes.
              if (ShellUtils.WriteFileText(orderText, targetPath) == true)
                {
                // Only nodes that currently hold an external order are cleared, so unchanged nodes
                // are not recorded through AddNode. Recolouring goes through
                // ItemCatalog.ApplyNodeColor here.
                if (clearOrder == true && ((TreeItem)node.Tag).Context.ExternalOrder != StringTable.GetString0())
                  {
                  ActiveEntry.AddNode(StringTable.GetString6208(), ChangeCount, true, node);
                  ((TreeItem)node.Tag).Created |= 0x4000000000000000;
                  ((TreeItem)node.Tag).Context.ExternalOrder = StringTable.GetString0();
                  ((TreeItem)node.Tag).Context.Flags |= 0x10000;
                  fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(node, false, false);  // External order
                  ChangeCount |= 1;
                  ActiveEntry.AddNode(StringTable.GetString6208(), ChangeCount, false, node);
                  }
                if (existingPath != StringTable.GetString0() && Path.GetDirectoryName(existingPath).StartsWith(ActiveHeader.BaseDirectory, StringComparison.OrdinalIgnoreCase))
                  {
                  ShellUtils.RecycleFile(true, existingPath);
                  }
                }
              else
                {
                // A failed write shows an error, and its answer feeds the Cancel check that can
                // end the batch.
                MessageDialog errorDialog = new MessageDialog(StringTable.GetString6209() + targetPath + StringTable.GetString6210(), StringTable.GetString0(), StringTable.GetString6211(), Font
                  , SystemIcons.Error, 3, DialogResult.None, (nodes.Count != 1 ? DialogResult.OK : DialogResult.None), DialogResult.OK);
                errorDialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
                result = errorDialog.ShowDialog();
                errorDialog.Dispose();
                }
              if (result == DialogResult.Cancel)
                {
                break;
                }
              }
            // first is cleared only for a node that got a target, so skipped nodes leave the
            // options dialog to the next node.
            first = false;
            }
          }
        }
      }
    #endregion MoveOrders

    #region PrintOrderScope
    /// <summary>
    /// Finds the order files of the given nodes whose names or locations differ from
    /// targetDirectory and shows them for selection. A first walk counts nodes for the progress
    /// bar, and IndexFiles fills knownFiles from BaseDirectory. A second walk looks up each order
    /// file with both dictionaries and groups mismatches in clashes. ProgressActive is cleared at
    /// the end whether or not the scan ran.
    /// </summary>
    public void RebuildIndex(List<TreeNode> nodes, bool external, bool recursive, string targetDirectory)
      {
      if (ActiveHeader.ScanEnabled && Directory.Exists(ActiveHeader.BaseDirectory))
        {
        MessageDialog confirmDialog = new MessageDialog((external == true ? StringTable.String456() : StringTable.String455()) + StringTable.GetString6212() + targetDirectory + StringTable.GetString6213(), StringTable.GetString6214(), (external == true ? StringTable.String456() : StringTable.String455()) + StringTable.GetString6215(), Font, 
          SystemIcons.Question, 2, DialogResult.None, DialogResult.Yes, DialogResult.No, StringTable.GetString0(), StringTable.GetString0(), false,
          (recursive == true ? StringTable.GetString6143() : StringTable.GetString0()), (recursive == true ? StringTable.GetString6144() : StringTable.GetString0()), false);
        confirmDialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
        DialogResult result = confirmDialog.ShowDialog();
        // Here recursive comes from the third option, whereas DeleteNodes reads the second.
        recursive = confirmDialog.ThirdOptionChecked;
        confirmDialog.Dispose();
        if (result == DialogResult.Yes)
          {
          // The counting walk mirrors the processing walk, so total equals the number of index
          // steps. Example: a root whose walk visits 4 nodes adds 4.
          Int32 total = 0;
          foreach (TreeNode rootNode in nodes)
            {
            TreeNode node = rootNode;
            Boolean recurse;
            TreeNode nextNode;
            do
              {
              total++;
              recurse = recursive;
              nextNode = FindAdjacentNode(rootNode, true, true, true, false, true, node);
              node = nextNode;
              } while (recurse == true && nextNode != null);
            }

          Int32 fileCount = 0;
          Dictionary<String, List<String>> knownFiles = new Dictionary<String, List<String>>();
          // knownFiles is filled once before the walk and then shared by every FindMatchingPath
          // call below.
          IndexFiles(ref fileCount, ActiveHeader.BaseDirectory, knownFiles);
          // The catalog form and its controls are disabled and ProgressActive is set before the
          // walk; they are re-enabled only after the results dialog closes.
          fenbeTix.fenbeTix.UiStyle.SetControlsEnabled(fenbeTix.fenbeTix.ItemCatalog, false);
          fenbeTix.fenbeTix.UiStyle.SetFormEnabled(fenbeTix.fenbeTix.ItemCatalog, false);
          fenbeTix.fenbeTix.ProgressActive = true;
          fenbeTix.fenbeTix.UiStyle.ProgressLabel.Text = StringTable.GetString6216();
          fenbeTix.fenbeTix.UiStyle.ProgressLabel.Visible = true;
          fenbeTix.fenbeTix.UiStyle.StatusProgress.Value = 0;
          fenbeTix.fenbeTix.UiStyle.StatusProgress.Minimum = 0;
          fenbeTix.fenbeTix.UiStyle.StatusProgress.Step = 1;
          fenbeTix.fenbeTix.UiStyle.StatusProgress.Maximum = total;
          fenbeTix.fenbeTix.UiStyle.StatusProgress.Visible = true;
          Dictionary<String, List<String>> clashes = new Dictionary<String, List<String>>();
          // index starts at 1, so the last node has index == total and the bar reaches Maximum.
          Int32 index = 1;
          foreach (TreeNode rootNode in nodes)
            {
            TreeNode node = rootNode;
            Boolean recurse;
            TreeNode nextNode;
            do
              {
              // Status refresh is throttled: the divisor grows by one per thousand nodes, and the
              // last nodes always refresh. Example: index 20 has divisor 10 and updates; index
              // 2100 has divisor 12 and updates (12 × 175); with total 100, indexes 91 to 100 all
              // update.
              if (index % (index / 1000 + 10) == 0 || (total - index) < 10)
                {
                fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = StringTable.GetString6217() + index.ToString() + StringTable.GetString19() + total.ToString() + StringTable.GetString2324() + node.Text;
                fenbeTix.fenbeTix.UiStyle.StatusProgress.Value = index;
                // DoEvents lets queued UI messages run mid-loop. If any of them clears
                // ProgressActive, the check below stops the walk.
                System.Windows.Forms.Application.DoEvents();
                }
              if (fenbeTix.fenbeTix.ProgressActive == false)
                {
                break;
                }
              String targetPath = StringTable.GetString0();
              String existingPath = StringTable.GetString0();
              Boolean found;
              if (((TreeItem)node.Tag).Order == 1)
                {
                // The third flag is true here, and clashes and knownFiles are passed in, where the
                // other methods pass null for both.
                existingPath = FindMatchingPath((ActiveHeader.Priority & 0x4000) == 0, false, true, false, ActiveHeader.PrimaryEntries, clashes, (external == true ? ActiveHeader.TertiaryTokens : ActiveHeader.QuaternaryTokens), knownFiles, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out found);
                }
              else if (((TreeItem)node.Tag).Order != 2)
                {
                existingPath = FindMatchingPath(false, false, true, false, ActiveHeader.SecondaryEntries, clashes, (external == true ? ActiveHeader.TertiaryTokens : ActiveHeader.QuaternaryTokens), knownFiles, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out found);
                }
              if (existingPath != StringTable.GetString0())
                {
                // A file already at targetDirectory + GetString20() + its own name is not
                // recorded. Other files are grouped under their lower-cased name, so "A.ord" and
                // "a.ord" share one key.
                targetPath = targetDirectory + StringTable.GetString20() + Path.GetFileName(existingPath);
                if (!existingPath.Equals(targetPath, StringComparison.OrdinalIgnoreCase))
                  {
                  String key = Path.GetFileName(existingPath).ToLower();
                  if (clashes.ContainsKey(key))
                    {
                    clashes[key].Add(existingPath);
                    }
                  else
                    {
                    clashes.Add(key, new List<String> { existingPath });
                    }
                  }
                }
              index++;
              recurse = recursive;
              nextNode = FindAdjacentNode(rootNode, true, true, true, false, true, node);
              node = nextNode;
              } while (recurse == true && nextNode != null);
            // A stop requested during the inner walk also ends the outer loop.
            if (fenbeTix.fenbeTix.ProgressActive == false)
              {
              break;
              }
            }
          fenbeTix.fenbeTix.UiStyle.ProgressLabel.Text = StringTable.GetString0();
          // Results are shown only when the walk was not stopped. The ten 50 ms pauses with
          // DoEvents give the UI about half a second to process pending messages first.
          if (fenbeTix.fenbeTix.ProgressActive == true)
            {
            for (Int32 i = 0; i < 10; i++)
              {
              System.Windows.Forms.Application.DoEvents();
              System.Threading.Thread.Sleep(50);
              }

            List<String> duplicates = new List<String>();  // List of files with name clashes
            foreach (String key in clashes.Keys)
              {
              foreach (String path in clashes[key])  // List of paths
                {
                // Paths whose directory equals targetDirectory, compared case-insensitively, are
                // left out of the list.
                if (!targetDirectory.Equals(Path.GetDirectoryName(path), StringComparison.OrdinalIgnoreCase))
                  {
                  duplicates.Add(path);
                  }
                }
              }
            // The collected list and targetDirectory go to ShowFileSelectionDialog.
            ShowFileSelectionDialog((external == true ? StringTable.String456() : StringTable.String455()) + StringTable.GetString6218(), false, true, duplicates, targetDirectory);  // List the duplicates
            }
          // The UI is restored whether the walk finished or was stopped.
          fenbeTix.fenbeTix.UiStyle.ProgressLabel.Visible = false;
          fenbeTix.fenbeTix.UiStyle.StatusProgress.Visible = false;
          fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = StringTable.GetString0();
          fenbeTix.fenbeTix.UiStyle.SetControlsEnabled(fenbeTix.fenbeTix.ItemCatalog, true);
          fenbeTix.fenbeTix.UiStyle.SetFormEnabled(fenbeTix.fenbeTix.ItemCatalog, true);
          }
        }
      // The flag is cleared even when the scan was disabled and nothing ran, so it never stays set
      // after this call returns normally.
      fenbeTix.fenbeTix.ProgressActive = false;
      }
    #endregion PrintOrderScope
    }
  }
