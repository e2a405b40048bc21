using System.Collections.Generic;
using System.Windows.Forms;

namespace App.Ui
{
	/// <summary>
	/// The working copy of one entry that NodePropertiesForm keeps in TreeItem.Cookie while the
	/// dialog is open: the entry's linked nodes (A) and its flag word (gag, a copy of Created).
	/// </summary>
	public class NodeState
	{
		public List<TreeNode> A;

		public long gag;

		public NodeState(List<TreeNode> links, long flags)
		{
			A = links;
			gag = flags;
		}
	}
}
