using System;
using System.Windows.Forms;
using App.Ui;
using Explorer;
using Resources;

namespace fenbeTix
{
    public partial class fenbeTix
    {
        /// <summary>
        /// Fills the current node of the current catalog, as one undo step: with the files picked
        /// in the open dialog, with a folder through the import dialog, or with an empty node,
        /// after the item that was clicked. The node that comes back is selected in the lists.
        /// </summary>
        private void AddItems(object sender, EventArgs e)
        {
            IsBusy = false;
            string label = sender == addFilesMenuItem ? StringTable.LogAddFile() : StringTable.LogAddFolder();
            ItemCatalog.ActiveEntry = new ActionContext(label, ItemCatalog.ChangeCount, ExtensionRegistry.UndoLevels != 0, CurrentNode);
            TreeNode added;
            // AddFolder records the before and after states itself, and rolls back on a cancel.
            if (sender == addFolderMenuItem)
            {
                added = AddFolder(CurrentNode, CollectNodeIds(CurrentNode), BatchNumber++);
            }
            else
            {
                ItemCatalog.ActiveEntry.AddNode(label, ItemCatalog.ChangeCount, true, CurrentNode);
                added = sender == newNodeMenuItem ? ItemCatalog.AddNewNode(CurrentNode, BatchNumber++, 33554432L) : AddFiles(CurrentNode, BatchNumber++);
                ItemCatalog.ActiveEntry.AddNode(label, ItemCatalog.ChangeCount, false, CurrentNode);
            }
            ItemCatalog.PushHistory(ItemCatalog.ActiveEntry.BeginRange(ItemCatalog.ChangeCount, false));
            // As B does, with the node that came back selected in the lists.
            ReloadView(ItemCatalog, null, added, true, true, true, false, true, false, false, false);
            CloseAllWindows();
            IsBusy = true;
        }
    }
}
