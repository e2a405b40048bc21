/*
 * Implements a WinForms user control for editing three class trees (unitTree, publicTree and
 * operationTree), whose nodes carry a ClassData tag holding a type, a numeric code, a link flag
 * and an extension string. BuildTree turns a flat, depth-first ClassNode list into one tree.
 * CollectTree walks a tree back into such a list and ends it with an empty-path entry, which
 * BuildSubTree needs in order to stop. Setup shares the caller's checkedCodes and linkedCodes
 * lists by reference: user check changes edit checkedCodes in place, and RestoreChecks redraws
 * classListView from it. suppressEvents is raised around programmatic check and list changes so
 * handlers such as tree_AfterCheck skip them. Editing, cutting, pasting and dragging are gated by
 * the editable, readOnlyMode, browseMode and protectUnit flags together with the node's or tree's
 * type.
 */
namespace CLASS_CONTROL;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;

public partial class ClassControl : UserControl {
	/// <summary>
	/// STATE変更メソッド
	/// </summary>
	public StateChangeHandler stateChangeMethod;
	/// <summary>
	/// カーソル変更メソッド
	/// </summary>
	public CursorChangeHandler cursorChangeMethod;
	// Fields
	public bool browseMode;
	/// <summary>
	/// When true, tree_BeforeCheck cancels check changes and tree_BeforeLabelEdit refuses label
	/// edits; ResetState also disables the tree context menu and the classSelect button.
	/// </summary>
	public bool readOnlyMode;
	/// <summary>
	/// Counter appended to new node names by treeSelect_Click; it only grows and is shared by all
	/// three trees.
	/// </summary>
	public int newNodeCount;
	/// <summary>
	/// Node whose label edit tree_BeforeLabelEdit last let through; a later edit request for the
	/// same node is cancelled unless this is cleared first, as treeAddChild_Click does.
	/// </summary>
	public TreeNode editingNode;
	/// <summary>
	/// Node taken by treeCut_Click or cloned by treeRename_Click and waiting for treePaste_Click;
	/// null when nothing is pending, which keeps treePaste disabled.
	/// </summary>
	public TreeNode cutNode;
	/// <summary>
	/// Path cursor for BuildSubTree: the path of the next unconsumed ClassNode, advanced as each
	/// node is added.
	/// </summary>
	public string currentPath;
	/// <summary>
	/// Last value produced by NewCode, without its offset; it keeps successive codes strictly
	/// increasing, and ResetState sets it back to 0.
	/// </summary>
	public ulong lastCode;
	/// <summary>
	/// Extension list copied by SetExtensions; entries starting with '/' are only accepted by
	/// extAdd_Click, or drawn black by LoadExtensions, when they appear here.
	/// </summary>
	public string[] knownExtensions = null;
	/// <summary>
	/// Holds the IME mode saved by a BeforeLabelEdit until the matching AfterLabelEdit restores it,
	/// then is released and set to null.
	/// </summary>
	private ClassControl.ImeModeKeeper imeKeeper;
	/// <summary>
	/// Decides whether a node dropped onto another node, rather than before or after it, becomes
	/// the first child (true) or the last child (false).
	/// </summary>
	public bool insertFirst;
	/// <summary>
	/// Node that the menus and buttons act on; it follows AfterSelect except while dragging, when
	/// it holds the node being dragged.
	/// </summary>
	public TreeNode selectedNode;
	/// <summary>
	/// Node whose tooltip is currently set, so tree_MouseMove rebuilds the tooltip only when the
	/// pointer reaches another node.
	/// </summary>
	public TreeNode toolTipNode;
	/// <summary>
	/// Node under the pointer during the last DragOver; its drop mark is erased when the pointer
	/// moves away or the drag ends.
	/// </summary>
	public TreeNode dropTarget;
	/// <summary>
	/// Selection at the start of a drag, restored when the drag ends or leaves the tree, because
	/// DrawDropMark changes the selection.
	/// </summary>
	public TreeNode dragSelection;
	/// <summary>
	/// Where a drop lands relative to dropTarget: 0 into it as a child, 1 after it, 2 before it.
	/// </summary>
	public int dropPosition;
	/// <summary>
	/// Codes supplied through Setup; before a subtree is deleted, its nodes whose codes are listed
	/// here are copied to the operation tree.
	/// </summary>
	public List<ulong> linkedCodes;
	/// <summary>
	/// Codes of checked nodes, shared by reference with the caller through Setup and edited in
	/// place by tree_AfterCheck, publish_Click and systematize_Click.
	/// </summary>
	public List<ulong> checkedCodes;
	/// <summary>
	/// Raised around programmatic changes to checkboxes, trees and lists so that event handlers
	/// testing it skip them; each method that raises it clears it again at the end.
	/// </summary>
	public bool suppressEvents;
	/// <summary>
	/// ClassNode lists last passed to BuildTree, one per tree, kept by reference.
	/// </summary>
	public List<ClassNode> unitNodes;
	public List<ClassNode> publicNodes;
	public List<ClassNode> operationNodes;
	/// <summary>
	/// When true, the edit rules read the type from each node's ClassData; when false, they read
	/// the type that BuildTree stored in the TreeView's Tag.
	/// </summary>
	public bool useNodeType;

	/// <summary>
	/// Gates editing buttons, menu items, label edits and drags; ResetState shows or hides the
	/// editing controls from it.
	/// </summary>
	public bool editable = true;
	/// <summary>
	/// Turns tree checkboxes on; with it off, the check and list methods return without acting.
	/// </summary>
	public bool checkable = true;
	/// <summary>
	/// When true, type-1 nodes are locked against editing, cutting and dragging unless browseMode
	/// is on; ResetState also enables the public and operation trees and shows the checked list
	/// only then.
	/// </summary>
	public bool protectUnit = true;
	/// <summary>
	/// Index of the list item in label edit, or -1 for none; listView_BeforeLabelEdit cancels a
	/// second request for the same item.
	/// </summary>
	public int editingItem = -1;
	/// <summary>
	/// Offset added to each code made by the first AddNode overload: the millisecond part of the
	/// clock, 0 to 999, read again in ResetState.
	/// </summary>
	public ulong codeSeed = (ulong)DateTime.Now.Millisecond;
	/// <summary>
	/// Set by tree_AfterCheck when the user changes a check; cleared by ResetState.
	/// </summary>
	public bool modified;
	/// <summary>
	/// True while a drag is in progress; tree_AfterSelect ignores selection changes during that
	/// time because DrawDropMark moves the selection.
	/// </summary>
	public bool dragging;
	public ListViewColumnSorter listSorter;
	public SortableListView classListView;
	/// <summary>
	/// The sorter gets three column-type entries, one per list column, all left at the enum's
	/// default value, and is installed as the list's comparer.
	/// </summary>
	public ClassControl() {
		InitializeComponent();
		ClassControl control = this;
		ListViewColumnSorter sorter = new ListViewColumnSorter();
		sorter.SetColumnTypes(new ListViewColumnSorter.ColumnType[3]);
		control.listSorter = sorter;
		this.classListView.ListViewItemSorter = (System.Collections.IComparer)this.listSorter;
	}
	/// <summary>
	/// ツリー種別ごとのルートノード名
	/// </summary>
	public static string[] RootNames = new string[] { "パス", "コード", "拡張子", "", "" };

	public static Color DefaultColor = Color.Black;
	public static Color AddedColor = Color.Green;
	/// <summary>
	/// MovedColor marks a node after a drag-drop; LinkedColor marks the copies made by
	/// CopyLinkedToOperation.
	/// </summary>
	public static Color MovedColor = Color.Blue;
	public static Color LinkedColor = Color.Magenta;
	/// <summary>
	/// Zero point for the millisecond count in NewCode.
	/// </summary>
	public static DateTime CodeEpoch = new System.DateTime(2013, 1, 1);

	/// <summary>
	/// Applies the flag-driven UI state once the control loads at run time; in the designer the
	/// default layout is kept.
	/// </summary>
	public void ClassControl_Load(object sender, System.EventArgs e) {
		if (this.DesignMode) { return; }
		this.ResetState();
	}
	/// <summary>
	/// Applies the editable, checkable, readOnlyMode, protectUnit and browseMode flags to buttons,
	/// menus and trees, so new flags from Setup show up only after this runs. It also restarts code
	/// generation and clears the modified flag.
	/// </summary>
	public void ResetState() {
		this.cutNode = null;
		this.publicTree.Enabled = this.operationTree.Enabled = this.protectUnit;
		this.classSelect.Enabled = !this.readOnlyMode;
		this.classSelect.Visible = this.checkable;
		bool flag = this.editable;
		this.extAdd.Visible = this.extDelete.Visible = flag;
		this.publicTree.AllowDrop = this.unitTree.AllowDrop = flag;
		this.treePaste.Visible = flag;
		this.treeCut.Visible = flag;
		this.treeUpdate.Visible = flag;
		this.treeSelect.Visible = flag;
		this.promiseClass.AutoCheck = flag;
		this.promiseClass.Enabled = flag;
		this.treeAdd.Visible = flag;
		this.classUpdate.Visible = flag;
		this.operationTree.LabelEdit = this.unitTree.LabelEdit = this.publicTree.LabelEdit = flag;
		this.classListView.Visible = this.protectUnit;
		this.labelEditClass.BackColor = Color.White;
		// With lastCode at 0, the next NewCode call takes the clock value as is.
		this.lastCode = 0L;
		this.codeSeed = (ulong)DateTime.Now.Millisecond;
		
		this.labelEditClass.ReadOnly = !this.editable;
		this.labelFlag.Text = (this.editable ? "[SELECT]" : "浏[SERCH]");
		// In browse mode the list is emptied, since it then holds the same-code matches written by
		// ShowSameCode.
		if (this.browseMode) { this.classListView.Items.Clear(); }
		this.classTreeMenu.Enabled = !this.readOnlyMode;
		this.modified = false;
	}
	/// <summary>
	/// ClassDialogから状態変更メソッドを登録する
	/// </summary>
	public void SetStateChangeMethod(StateChangeHandler method) { this.stateChangeMethod = method; }
	/// <summary>
	/// ClassDialogからカーソル変更メソッドを登録する
	/// </summary>
	public void SetCursorChangeMethod(CursorChangeHandler method) { this.cursorChangeMethod = method; }
	/// <summary>
	/// エクスプローラービューのフォーカスを解除した時に選択解除
	/// </summary>
	private void DeselectListItem() {
		// Does nothing during programmatic updates, or unless exactly one item is selected; the
		// list is single-select.
		if (!this.suppressEvents && this.classListView.SelectedItems.Count == 1) {
			this.classListView.SelectedItems[0].Selected = false;
		}
	}
	/// <summary>
	/// タイムスタンプで一意なIDを作成
	/// </summary>
	public ulong NewCode(ulong offset) {
		// The cast truncates the elapsed time to whole milliseconds before scaling by 1,000,000.
		// If the clock has not passed the last code, the last code plus 1000 is used instead, so
		// lastCode grows strictly. Example: at 5 ms, time is 5,000,000; a second call in the same
		// millisecond gives 5,001,000, and with offset 7 it returns 5,001,007.
		var time = (ulong)(DateTime.Now - CodeEpoch).TotalMilliseconds * 1000000UL;
		if (this.lastCode >= time) { time = this.lastCode + 1000UL; }
		this.lastCode = time;
		return time + offset;
	}
	/// <summary>
	/// パスを分割する
	/// </summary>
	public static string GetParentPath(string path) {
		// Returns everything before the last '/', or an empty string when there is none: "a/b/c"
		// gives "a/b" and "a" gives "".
		var num = path.LastIndexOf("/");
		var result = string.Empty;
		if (num != -1) { result = path.Substring(0, num); }
		return result;
	}
	/// <summary>
	/// Returns everything after the last '/', or the whole path when there is none: "a/b/c" gives
	/// "c".
	/// </summary>
	public static string GetLeafName(string path) {
		var num = path.LastIndexOf("/");
		var result = path;
		if (num != -1) { result = path.Substring(num + 1); }
		return result;
	}
	/// <summary>
	/// リストからパスでクラスを取得する
	/// </summary>
	public static ClassNode FindByPath(string path, List<ClassNode> nodes) {
		// Linear scan that returns the first node whose path equals path exactly, or null.
		foreach (ClassNode cn in nodes) {
			if (path.Equals(cn.path)) { return cn; }
		}
		return null;
	}
	/// <summary>
	/// リストからコードでクラスを取得する
	/// </summary>
	public static ClassNode FindByCode(ulong code, List<ClassNode> nodes) {
		// Returns the first node with that code, or null; later nodes sharing the code are not
		// reached.
		foreach (ClassNode cn in nodes) {
			if (code == cn.classData.code) { return cn; }
		}
		return null;
	}
	/// <summary>
	/// リストからパスでクラスリストを取得する
	/// </summary>
	public static List<ClassNode> FindChildren(string parentPath, List<ClassNode> nodes) {
		// Collects direct children only: a node matches when its path's parent equals parentPath,
		// so "a/b" is a child of "a" but "a/b/c" is not. With parentPath "", it returns the paths
		// containing no '/'.
		List<ClassNode> result = new List<ClassNode>();
		foreach (ClassNode cn in nodes) {
			if (parentPath.Equals(GetParentPath(cn.path))) { result.Add(cn); }
		}
		return result;
	}
	/// <summary>
	/// コントロールを初期化
	/// </summary>
	public void Setup(List<ulong> checkedList, List<ulong> linkedList, bool editable, bool checkable, bool browseMode, bool protectUnit, bool readOnlyMode) {
		// Stores the flags, and stores the caller's checked and linked code lists by reference, so
		// later check changes are visible to the caller. The UI is refreshed only partly here;
		// ResetState applies the rest.
		this.editable = editable;
		this.checkable = checkable;
		this.browseMode = browseMode;
		this.protectUnit = protectUnit;
		this.readOnlyMode = readOnlyMode;
		// Browse mode drops the list's context menu, so confirm and release are not offered there.
		this.classListView.ContextMenuStrip = (browseMode ? null : this.classMenu);
		this.labelEditClass.Text = string.Empty;
		this.listSelectEx.Items.Clear();
		this.checkedCodes = checkedList;
		this.linkedCodes = linkedList;
		this.classTreeMenuSeparator.Visible = this.checkable;
		// The chained assignment sets all three trees' CheckBoxes, and treeReload's visibility, to
		// checkable.
		this.treeReload.Visible = (this.unitTree.CheckBoxes = (this.publicTree.CheckBoxes = (this.operationTree.CheckBoxes = checkable)));
	}
	/// <summary>
	/// コードからクラスツリーを作成する
	/// </summary>
	public void BuildTree(int type, List<ClassNode> nodes, List<ulong> checkedList, List<ulong> extraCodes, Color color) {
		// Builds one tree from a depth-first ClassNode list: nodes[0] is the root, each later
		// entry follows its parent, and the list ends with an empty-path entry, as CollectTree
		// writes it. Types 1 and 2 fill unitTree, 3 fills publicTree and 4 fills operationTree.
		// Events stay suppressed so tree_AfterCheck ignores the checks set here.
		this.suppressEvents = true;
		TreeView treeView = null;
		if (type == 1 || type == 2) {
			treeView = this.unitTree;
			this.unitNodes = nodes;
		} else if (type == 3) {
			treeView = this.publicTree;
			this.publicNodes = nodes;
		} else if (type == 4) {
			treeView = this.operationTree;
			this.operationNodes = nodes;
		}
		// The type stored in Tag is what UpdateEditButtons, UpdateTreeMenu and tree_DragOver read
		// when useNodeType is false.
		if (treeView != null) { treeView.Tag = (object)type; }
		treeView.Nodes.Clear();
		treeView.BeginUpdate();
		// The root's label comes from RootNames by type, not from nodes[0].path, but its code,
		// link and extensions come from nodes[0].
		TreeNode treeNode = this.AddNode(null, ClassControl.RootNames[type], type, nodes[0].classData.code, nodes[0].classData.link, nodes[0].classData.exts);
		treeView.Nodes.Add(treeNode);
		// With a single entry, the root keeps its default colour and stays collapsed and
		// unchecked.
		if (nodes.Count > 1) {
			// currentPath must hold the next path before BuildSubTree starts, because it compares
			// this path's parent with nodes[0].path.
			this.currentPath = nodes[1].path;
			this.BuildSubTree(treeNode, nodes, checkedList, extraCodes, nodes[0].path, type, 1, color);
			treeNode.ForeColor = color;
			if (nodes[0].expand) { treeNode.Expand(); }
			if (checkedList != null) { treeNode.Checked = checkedList.Contains(nodes[0].classData.code); }
		}
		// The root becomes the selection in both the tree and selectedNode.
		treeView.SelectedNode = (this.selectedNode = treeNode);
		treeView.EndUpdate();
		this.suppressEvents = false;
	}
	/// <summary>
	/// Adds under parent every following entry whose parent path is parentPath, recursing into each
	/// one's descendants, and returns the index of the first entry it did not consume. Example with
	/// paths R, R/a, R/a/b, R/c, "": the call for R adds a at index 1, the nested call for R/a adds
	/// b and returns 3, c is added at 3, and the empty path ends the loop with 4 returned.
	/// </summary>
	public int BuildSubTree(TreeNode parent, List<ClassNode> nodes, List<ulong> checkedList, List<ulong> extraCodes, string parentPath, int type, int index, Color color) {
		// index++ reads nodes[index] for the next path, and only the empty-path entry stops the
		// loop, so the list must end with that entry.
		while (GetParentPath(this.currentPath) == parentPath && this.currentPath != string.Empty) {
			// An empty parentPath, as for a root with an empty label, is handled like any other
			// level.
			{
				string text = this.currentPath;
				// Child nodes take the leaf name as their label and keep the stored code, link and
				// extensions rather than new ones.
				TreeNode treeNode = this.AddNode(parent, GetLeafName(this.currentPath), type, nodes[index].classData.code, nodes[index].classData.link, nodes[index].classData.exts);
				// num remembers this node's own entry, since index moves past all its descendants
				// during the recursive call.
				int num = index++;
				this.currentPath = nodes[index].path;
				index = this.BuildSubTree(treeNode, nodes, checkedList, extraCodes, text, type, index, color);
				// Colour, expansion and check come from nodes[num], this node's entry, and are
				// applied once its children exist.
				treeNode.ForeColor = color;
				if (nodes[num].expand) { treeNode.Expand(); }
				if (checkedList != null) { treeNode.Checked = checkedList.Contains(nodes[num].classData.code); }
			}
		}
		return index;
	}
	/// <summary>
	/// クラスリストからクラスツリーを作成する
	/// </summary>
	public void BuildTreeFromList(List<ClassNode> nodes, List<ulong> checkedList, List<ulong> extraCodes, Color color) {
		// Rebuilds unitTree from a list as BuildTree does, with three differences: the root label
		// is nodes[0].path, the children get type 4 instead of their stored types, and the
		// existing first root is replaced, so unitTree must already hold one. The list view is
		// cleared and refilled from checkedCodes by RestoreChecks, so Setup must have supplied
		// that list.
		this.suppressEvents = true;
		this.classListView.Items.Clear();
		this.unitTree.BeginUpdate();
		this.classListView.BeginUpdate();
		TreeNode treeNode = this.AddNode(null, nodes[0].path, nodes[0].classData.type, nodes[0].classData.code, nodes[0].classData.link, nodes[0].classData.exts);
		this.unitTree.Nodes[0] = treeNode;
		if (nodes.Count > 1) {
			this.currentPath = nodes[1].path;
			this.BuildSubTree(treeNode, nodes, checkedList, extraCodes, nodes[0].path, 4, 1, color);
			treeNode.ForeColor = color;
			if (nodes[0].expand) { treeNode.Expand(); }
			if (checkedList != null) { treeNode.Checked = checkedList.Contains(nodes[0].classData.code); }
		}
		this.unitTree.SelectedNode = treeNode;
		this.RestoreChecks(this.unitTree.Nodes[0], true);
		this.unitTree.EndUpdate();
		this.classListView.EndUpdate();
		this.suppressEvents = false;
	}
	/// <summary>
	/// Writes a tree back as a flat depth-first ClassNode list and/or collects its checked codes,
	/// starting at the root numbered rootIndex; either list may be null. BuildSubTree stops on the
	/// closing empty-path entry when the list is loaded again.
	/// </summary>
	public void CollectTree(object sender, int type, int rootIndex, List<ClassNode> nodes, List<ulong> checkedList) {
		TreeView treeView = null;
		if (type == 1 || type == 2) {
			treeView = this.unitTree;
		} else if (type == 3) {
			treeView = this.publicTree;
		} else if (type == 4) {
			treeView = this.operationTree;
		}
		// The root is recorded with parent code 0.
		this.CollectNode(type, treeView.Nodes[rootIndex], 0L, nodes, checkedList);
		if (nodes != null) { nodes.Add(new ClassNode(0, string.Empty, false, 0L, 0L, false, string.Empty)); }
	}
	/// <summary>
	/// Records each node before its children, which is the order BuildSubTree reads. The path is
	/// the node's FullPath, so it reflects current labels including the root's, and each child's
	/// parent field holds this node's code.
	/// </summary>
	public void CollectNode(int type, TreeNode node, ulong parentCode, List<ClassNode> nodes, List<ulong> checkedList) {
		ClassNode classNode = new ClassNode(type, node.FullPath, node.IsExpanded, parentCode, ((ClassControl.ClassData)node.Tag).code, ((ClassControl.ClassData)node.Tag).link, ((ClassControl.ClassData)node.Tag).exts);
		if (nodes != null) { nodes.Add(classNode); }
		if (checkedList != null && node.Checked) { checkedList.Add(classNode.classData.code); }
		foreach (object obj in node.Nodes) {
			this.CollectNode(type, (TreeNode)obj, ((ClassControl.ClassData)node.Tag).code, nodes, checkedList);
		}
	}
	/// <summary>
	/// Creates a root node when parent is null and otherwise appends to parent. This overload
	/// assigns a fresh code from NewCode, offset by codeSeed, and copies the parent's ForeColor; it
	/// is used for nodes the user adds.
	/// </summary>
	public TreeNode AddNode(TreeNode parent, string text, int type, bool link, string exts) {
		TreeNode treeNode;
		if (parent == null) {
			treeNode = new TreeNode(text);
		} else {
			treeNode = parent.Nodes.Add(text);
		}
		treeNode.Tag = (object)new ClassData(type, this.NewCode(this.codeSeed), link, exts);
		if (parent != null) { treeNode.ForeColor = parent.ForeColor; }
		return treeNode;
	}
	/// <summary>
	/// Like the overload above, but keeps the given code and leaves ForeColor to the caller, as
	/// BuildSubTree does when loading stored nodes.
	/// </summary>
	public TreeNode AddNode(TreeNode parent, string text, int type, ulong code, bool link, string exts) {
		TreeNode treeNode;
		if (parent == null) {
			treeNode = new TreeNode(text);
		} else {
			treeNode = parent.Nodes.Add(text);
		}
		treeNode.Tag = (object)new ClassData(type, code, link, exts);
		return treeNode;
	}
	/// <summary>
	/// Returns a detached node with a ClassData tag; the caller adds it to a tree.
	/// </summary>
	public TreeNode CreateNode(string text, int type, ulong code, bool link, string exts) {
		return new TreeNode(text) {
			Tag = (object)new ClassData(type, code, link, exts)
		};
	}
	/// <summary>
	/// 拡張子を初期化
	/// </summary>
	public void SetExtensions(string[] extensions) {
		// Fills classExtBox with the given extensions and keeps a copy in knownExtensions. With
		// null, the box is emptied and knownExtensions keeps its previous value.
		this.classExtBox.BeginUpdate();
		this.classExtBox.Items.Clear();
		if (extensions != null) {
			this.knownExtensions = (string[])extensions.Clone();
			ComboBox.ObjectCollection items = this.classExtBox.Items;
			object[] values = extensions;
			items.AddRange(values);
		}
		this.classExtBox.EndUpdate();
	}
	/// <summary>
	/// 拡張子を読み込む
	/// </summary>
	public void LoadExtensions(TreeNode node) {
		// Shows node's extensions in listSelectEx and its link flag in promiseClass, and stores
		// node in listSelectEx.Tag as the target of later SaveExtensions calls.
		this.suppressEvents = true;
		this.listSelectEx.Items.Clear();
		if (((ClassControl.ClassData)node.Tag).exts != string.Empty) {
			// exts is stored as a leading separator followed by the values. Substring(1) drops the
			// first character and the rest is split on ',', the separator SaveExtensions joins
			// with.
			string[] array = ((ClassControl.ClassData)node.Tag).exts.Substring(1).Split(new char[] { ',' });
			// Example: exts ",/x,abc" gives the items "/x" and "abc"; "/x" is drawn black when
			// knownExtensions lists it and grey otherwise, and "abc" keeps the default colour.
			for (int i = 0; i < array.Length; i++) {
				string text = array[i];
				ListViewItem listViewItem = new ListViewItem(text);
				// Name is set to the text so that extAdd_Click's ContainsKey can detect
				// duplicates.
				this.listSelectEx.Items.Add(listViewItem).Name = text;
				if (listViewItem.Text[0].Equals('/')) {
					listViewItem.ForeColor = ((Array.IndexOf<string>(this.knownExtensions, listViewItem.Text) != -1) ? Color.Black : Color.Gray);
				}
			}
		}
		this.promiseClass.Checked = ((ClassControl.ClassData)node.Tag).link;
		this.listSelectEx.Tag = (object)node;
		// Delete starts disabled because no extension is selected yet; UpdateEditButtons
		// recomputes it afterwards.
		this.extDelete.Enabled = false;
		this.labelEditClass.Text = this.editable ? "" : node.Text;
		this.suppressEvents = false;
	}
	/// <summary>
	/// 拡張子を保存する
	/// </summary>
	public void SaveExtensions() {
		// Writes the list back to the node held in listSelectEx.Tag, and does nothing before
		// LoadExtensions has set one. Each item is prefixed with ',', so items "a" and "b" give
		// ",a,b" and an empty list gives an empty string, the form LoadExtensions reads.
		if (this.listSelectEx.Tag != null) {
			string text = string.Empty;
			foreach (ListViewItem listViewItem in this.listSelectEx.Items) {
				text = text + "," + listViewItem.Text;
			}
			((ClassControl.ClassData)((TreeNode)this.listSelectEx.Tag).Tag).exts = text;
			((ClassControl.ClassData)((TreeNode)this.listSelectEx.Tag).Tag).link = this.promiseClass.Checked;
		}
	}
	/// <summary>
	/// Sets every node's check from codes, recursively, without touching the checked list view.
	/// </summary>
	public void ApplyChecks(TreeNode node, List<ulong> codes) {
		node.Checked = codes.Contains(((ClassControl.ClassData)node.Tag).code);
		foreach (object obj in node.Nodes) { this.ApplyChecks((TreeNode)obj, codes); }
	}
	/// <summary>
	/// Wraps the recursion in suppressEvents so tree_AfterCheck does not add or remove codes; does
	/// nothing when checkboxes are off.
	/// </summary>
	public void ApplyChecks(TreeView tree, List<ulong> codes) {
		if (this.checkable) {
			this.suppressEvents = true;
			tree.BeginUpdate();
			this.ApplyChecks(tree.Nodes[0], codes);
			tree.EndUpdate();
			this.suppressEvents = false;
		}
	}
	/// <summary>
	/// Adds matching nodes to classListView without clearing it; RefreshCheckedList clears it
	/// before calling this for each tree.
	/// </summary>
	public void ListChecked(TreeView tree, List<ulong> codes) {
		if (this.checkable) {
			this.suppressEvents = true;
			tree.BeginUpdate();
			this.ListChecked(tree.Nodes[0], codes);
			tree.EndUpdate();
			this.suppressEvents = false;
		}
	}
	/// <summary>
	/// Sets each node's check from codes and, for each checked node, appends a row with its full
	/// path, extensions and code; the node is stored in the row's Tag for classListConfirm_Click
	/// and classListRelease_Click.
	/// </summary>
	public void ListChecked(TreeNode node, List<ulong> codes) {
		if (node.Checked = codes.Contains(((ClassControl.ClassData)node.Tag).code)) {
			ListViewItem listViewItem = new ListViewItem(node.FullPath) {
				Tag = (object)node
			};
			listViewItem.SubItems.Add(((ClassControl.ClassData)node.Tag).exts);
			listViewItem.SubItems.Add(((ClassControl.ClassData)node.Tag).code.ToString());
			this.classListView.Items.Add(listViewItem);
		}
		foreach (object obj in node.Nodes) { this.ListChecked((TreeNode)obj, codes); }
	}
	/// <summary>
	/// Rebuilds the checked list from codes over all three trees and enables classSelect only when
	/// something is listed.
	/// </summary>
	public void RefreshCheckedList(List<ulong> codes) {
		if (this.checkable) {
			this.classListView.BeginUpdate();
			this.classListView.Items.Clear();
			this.ListChecked(this.unitTree, codes);
			this.ListChecked(this.publicTree, codes);
			this.ListChecked(this.operationTree, codes);
			this.classListView.EndUpdate();
			this.classSelect.Enabled = (this.classListView.Items.Count != 0);
		}
	}
	/// <summary>
	/// Adds each checked node's code only once, even when several nodes share a code.
	/// </summary>
	public void CollectChecked(TreeNode node, List<ulong> codes) {
		if (node.Checked && !codes.Contains(((ClassControl.ClassData)node.Tag).code)) { codes.Add(((ClassControl.ClassData)node.Tag).code); }
		foreach (object obj in node.Nodes) { this.CollectChecked((TreeNode)obj, codes); }
	}
	/// <summary>
	/// Replaces the contents of codes with the checked codes of all three trees; because it is
	/// cleared first, passing checkedCodes rebuilds that list from the checkboxes.
	/// </summary>
	public void CollectChecked(List<ulong> codes) {
		if (this.checkable) {
			codes.Clear();
			this.CollectChecked(this.unitTree.Nodes[0], codes);
			this.CollectChecked(this.publicTree.Nodes[0], codes);
			this.CollectChecked(this.operationTree.Nodes[0], codes);
		}
	}
	/// <summary>
	/// Checks a node when enabled is true and its code is in checkedCodes, listing it as
	/// ListChecked does; with enabled false, every node in the subtree is unchecked and nothing is
	/// listed.
	/// </summary>
	public void RestoreChecks(TreeNode node, bool enabled) {
		if (node.Checked = (enabled && this.checkedCodes.Contains(((ClassControl.ClassData)node.Tag).code))) {
			ListViewItem listViewItem = new ListViewItem(node.FullPath);
			listViewItem.SubItems.Add(((ClassControl.ClassData)node.Tag).exts);
			listViewItem.SubItems.Add(((ClassControl.ClassData)node.Tag).code.ToString());
			listViewItem.Tag = (object)node;
			this.classListView.Items.Add(listViewItem);
		}
		foreach (object obj in node.Nodes) { this.RestoreChecks((TreeNode)obj, enabled); }
	}
	/// <summary>
	/// Each flag decides for one tree whether checks are restored from checkedCodes or cleared;
	/// checkedCodes itself is not changed here. suppressEvents keeps tree_AfterCheck from reacting
	/// to these check changes.
	/// </summary>
	public void RestoreChecks(bool unit, bool publicTree, bool operation) {
		if (this.checkable) {
			this.suppressEvents = true;
			this.classListView.BeginUpdate();
			this.classListView.Items.Clear();
			this.RestoreChecks(this.unitTree.Nodes[0], unit);
			this.RestoreChecks(this.publicTree.Nodes[0], publicTree);
			this.RestoreChecks(this.operationTree.Nodes[0], operation);
			this.classListView.EndUpdate();
			this.classSelect.Enabled = (this.classListView.Items.Count != 0);
			this.suppressEvents = false;
		}
	}
	/// <summary>
	/// Lists every node in the subtree whose code equals code.
	/// </summary>
	public void ListByCode(TreeNode node, ulong code) {
		if (((ClassControl.ClassData)node.Tag).code == code) {
			ListViewItem listViewItem = new ListViewItem(node.FullPath);
			listViewItem.SubItems.Add(((ClassControl.ClassData)node.Tag).exts);
			listViewItem.SubItems.Add(((ClassControl.ClassData)node.Tag).code.ToString());
			listViewItem.Tag = (object)node;
			this.classListView.Items.Add(listViewItem);
		}
		foreach (object obj in node.Nodes) { this.ListByCode((TreeNode)obj, code); }
	}
	/// <summary>
	/// Only in browse mode: replaces the list with every node in the three trees that shares the
	/// given node's code, the node itself included.
	/// </summary>
	public void ShowSameCode(TreeNode node) {
		if (this.browseMode) {
			this.suppressEvents = true;
			this.classListView.BeginUpdate();
			this.classListView.Items.Clear();
			this.ListByCode(this.unitTree.Nodes[0], ((ClassControl.ClassData)node.Tag).code);
			this.ListByCode(this.publicTree.Nodes[0], ((ClassControl.ClassData)node.Tag).code);
			this.ListByCode(this.operationTree.Nodes[0], ((ClassControl.ClassData)node.Tag).code);
			this.classListView.EndUpdate();
			this.classSelect.Enabled = (this.classListView.Items.Count != 0);
			this.suppressEvents = false;
		}
	}
	/// <summary>
	/// Returns the first node, in depth-first order starting with node itself, whose code is in
	/// codes, or null.
	/// </summary>
	public TreeNode FindLinked(TreeNode node, List<ulong> codes) {
		if (codes.Contains(((ClassControl.ClassData)node.Tag).code)) { return node; }
		foreach (object obj in node.Nodes) {
			TreeNode treeNode = this.FindLinked((TreeNode)obj, codes);
			if (treeNode != null) { return treeNode; }
		}
		return null;
	}
	/// <summary>
	/// For each node in the subtree with a linked code, adds a node with the same text under the
	/// operation tree's root. The new node gets the same ClassData object as its Tag, so a later
	/// change to that data shows on both nodes.
	/// </summary>
	public void CopyLinkedToOperation(TreeNode node, List<ulong> codes) {
		if (codes.Contains(((ClassControl.ClassData)node.Tag).code)) {
			TreeNode treeNode = this.operationTree.Nodes[0].Nodes.Add(node.Text);
			treeNode.ForeColor = ClassControl.LinkedColor;
			treeNode.Tag = node.Tag;
		}
		foreach (object obj in node.Nodes) { this.CopyLinkedToOperation((TreeNode)obj, codes); }
	}
	/// <summary>
	/// Refreshes the extension panel and edit buttons for node. The type tested is the node's own
	/// when useNodeType is set and the tree's otherwise; type 1 stays locked unless browseMode is
	/// on or protectUnit is off, and the root never allows adding. LoadExtensions runs first
	/// because it resets extDelete, which is then recomputed.
	/// </summary>
	public void UpdateEditButtons(TreeNode node) {
		if (node != null) {
			this.LoadExtensions(node);
			Button button = this.extDelete;
			bool flag = this.editable && this.listSelectEx.SelectedItems.Count != 0;
			bool enabled = this.promiseClass.Enabled = (this.extAdd.Enabled = (node.Parent != null && ((1 != (this.useNodeType ? ((ClassControl.ClassData)node.Tag).type : ((int)node.TreeView.Tag))) || this.browseMode || !this.protectUnit)));
			button.Enabled = (flag && enabled);
			this.treeAdd.Enabled = (this.editable && node.Parent != null && ((1 != (this.useNodeType ? ((ClassControl.ClassData)node.Tag).type : ((int)node.TreeView.Tag))) || this.browseMode || !this.protectUnit));
			// classUpdate is also kept off for type 4.
			this.classUpdate.Enabled = (this.editable && 4 != (this.useNodeType ? ((ClassControl.ClassData)node.Tag).type : ((int)node.TreeView.Tag)) && (1 != (this.useNodeType ? ((ClassControl.ClassData)node.Tag).type : ((int)node.TreeView.Tag)) || this.browseMode || !this.protectUnit));
			this.listSelectEx.ShowItemToolTips = (this.listSelectEx.Items.Count != 0);
		}
	}
	/// <summary>
	/// Paste tests the tree's type only, even when useNodeType is set, and needs a pending cutNode.
	/// Cut, add-child and update share one rule, which also rejects the root.
	/// </summary>
	public void UpdateTreeMenu(TreeNode node) {
		this.classSelect.Enabled = !this.readOnlyMode;
		this.treeRename.Enabled = (node.Parent != null);
		this.treePaste.Enabled = (this.cutNode != null && (int)node.TreeView.Tag != 4 && ((int)node.TreeView.Tag != 1 || this.browseMode || !this.protectUnit));
		ToolStripMenuItem toolStripMenuItem = this.treeUpdate;
		bool flag;
		this.treeAddChild.Enabled = (flag = (this.treeCut.Enabled = (node.Parent != null && (1 != (this.useNodeType ? ((ClassControl.ClassData)node.Tag).type : ((int)node.TreeView.Tag)) || this.browseMode || !this.protectUnit))));
		toolStripMenuItem.Enabled = flag;
		// treeSelect, like classUpdate, is refused for type 4 and for a locked type 1.
		this.treeSelect.Enabled = (4 != (this.useNodeType ? ((ClassControl.ClassData)node.Tag).type : ((int)node.TreeView.Tag)) && (1 != (this.useNodeType ? ((ClassControl.ClassData)node.Tag).type : ((int)node.TreeView.Tag)) || this.browseMode || !this.protectUnit));
		this.treeReload.Enabled = !this.readOnlyMode;
	}
	/// <summary>
	/// toggle chooses ToggleColumn over SetColumn on the sorter; the headers are refreshed after
	/// sorting.
	/// </summary>
	public void SortList(int column, bool toggle) {
		this.classListView.ListViewItemSorter = (System.Collections.IComparer)this.listSorter;
		if (toggle) {
			this.listSorter.ToggleColumn(column);
		} else {
			this.listSorter.SetColumn(column);
		}
		this.classListView.Sort();
		this.UpdateColumnHeaders();
	}
	/// <summary>
	/// Resets all three header texts first, so repeated calls leave each header with a single text.
	/// </summary>
	public void UpdateColumnHeaders() {
		this.classListView.Columns[0].Text = "パス";
		this.classListView.Columns[1].Text = "コード";
		this.classListView.Columns[2].Text = "拡張子";
		this.classListView.Columns[this.listSorter.SortColumn].Text = ((this.listSorter.Order == SortOrder.Descending) ? "" : "") + this.classListView.Columns[this.listSorter.SortColumn].Text;
	}
	/// <summary>
	/// Column index 3 is never sorted.
	/// </summary>
	private void classListView_ColumnClick(object sender, ColumnClickEventArgs e) {
		if (e.Column != 3) { this.SortList(e.Column, true); }
	}
	/// <summary>
	/// Allows a label edit only on a non-root node, when editable is set, readOnlyMode is off and
	/// the node's own type is not a locked type 1; otherwise the edit is cancelled and editingNode
	/// cleared. An accepted edit saves the tree's IME mode and sends a busy message.
	/// </summary>
	private void tree_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e) {
		TreeView treeView = (TreeView)sender;
		if (!(this.editingNode == e.Node) && e.Node.Parent != null && this.editable && !this.readOnlyMode && (((ClassControl.ClassData)e.Node.Tag).type != 1 || this.browseMode || !this.protectUnit)) {
			this.editingNode = e.Node;
			this.imeKeeper = ClassControl.ImeModeKeeper.Attach(treeView);
			if (this.imeKeeper != null) { this.imeKeeper.SaveImeMode(treeView.ImeMode); }
			cursorChangeMethod?.Invoke(true, "フォルダ名を変更します");
			return;
		}
		e.CancelEdit = true;
		this.editingNode = null;
	}
	/// <summary>
	/// Restores the IME mode saved at BeforeLabelEdit and releases the keeper. An empty, null or
	/// unchanged label cancels the edit and keeps the old text.
	/// </summary>
	private void tree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e) {
		if (this.imeKeeper != null) {
			((TreeView)sender).ImeMode = this.imeKeeper.GetImeMode();
			this.imeKeeper.ReleaseHandle();
			this.imeKeeper = null;
		}
		if (e.Label == string.Empty || e.Label == null || e.Node.Text == e.Label) {
			e.CancelEdit = true;
			return;
		}
		e.Node.Text = e.Label;
		cursorChangeMethod?.Invoke(false, "フォルダ名を変更します");
	}
	/// <summary>
	/// A right click selects the node first, so the context menu and selectedNode refer to the
	/// clicked node.
	/// </summary>
	private void tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
		TreeView treeView = (TreeView)sender;
		if (e.Button == MouseButtons.Right) {
			treeView.SelectedNode = e.Node;
		}
	}
	/// <summary>
	/// Entering a tree makes selectedNode, the menus, the buttons and the same-code list follow
	/// that tree's selection. HideSelection is turned on for all trees here, and tree_Leave turns
	/// it off for the tree being left, so that tree keeps showing its selection.
	/// </summary>
	private void tree_Enter(object sender, System.EventArgs e) {
		TreeView treeView = (TreeView)sender;
		this.selectedNode = treeView.SelectedNode;
		this.publicTree.HideSelection = this.operationTree.HideSelection = true;
		this.unitTree.HideSelection = true;
		this.UpdateTreeMenu(this.selectedNode);
		this.UpdateEditButtons(this.selectedNode);
		this.ShowSameCode(this.selectedNode);
	}
	private void tree_Leave(object sender, System.EventArgs e) { ((TreeView)sender).HideSelection = false; }
	/// <summary>
	/// Ignored while dragging, since DrawDropMark moves the selection to show drop targets.
	/// </summary>
	private void tree_AfterSelect(object sender, TreeViewEventArgs e) {
		if (!this.dragging) {
			this.selectedNode = e.Node;
			this.UpdateTreeMenu(this.selectedNode);
			this.UpdateEditButtons(this.selectedNode);
			this.ShowSameCode(this.selectedNode);
		}
	}
	/// <summary>
	/// Toggles the selected node's check, which passes through tree_AfterCheck like a user click.
	/// </summary>
	private void treeReload_Click(object sender, System.EventArgs e) {
		TreeNode treeNode = this.selectedNode;
		if (treeNode != null) { treeNode.Checked = !treeNode.Checked; }
	}
	/// <summary>
	/// Saves the link flag, together with the extensions, to the node shown in the panel.
	/// </summary>
	private void promiseClass_Click(object sender, System.EventArgs e) {
		cursorChangeMethod?.Invoke(true, "拡張子を編集します");
		this.SaveExtensions();
		cursorChangeMethod?.Invoke(false, "拡張子を編集します");
	}
	/// <summary>
	/// Keeps checkedCodes in step with a user check: the code is added when checked and absent, and
	/// removed when unchecked and present, so this path adds no duplicates. RestoreChecks then
	/// checks every node sharing a listed code in all trees and rebuilds the list.
	/// </summary>
	public void tree_AfterCheck(object sender, TreeViewEventArgs e) {
		if (!this.suppressEvents) {
			this.stateChangeMethod?.Invoke(true, "ClassNodeの選択を実行します");
			if (this.checkedCodes.Contains(((ClassControl.ClassData)e.Node.Tag).code)) {
				if (!e.Node.Checked) { this.checkedCodes.Remove(((ClassControl.ClassData)e.Node.Tag).code); }
			} else if (e.Node.Checked) { this.checkedCodes.Add(((ClassControl.ClassData)e.Node.Tag).code); }
			this.RestoreChecks(true, true, true);
			this.stateChangeMethod?.Invoke(false, "ClassNodeの選択を実行します");
			this.modified = true;
		}
	}
	/// <summary>
	/// In read-only mode check changes are cancelled here, so tree_AfterCheck never sees them.
	/// </summary>
	private void tree_BeforeCheck(object sender, TreeViewCancelEventArgs e) {
		if (this.readOnlyMode) { e.Cancel = true; }
	}
	/// <summary>
	/// A click on empty space leaves the selection as it is but brings selectedNode back in line
	/// with it.
	/// </summary>
	private void tree_MouseClick(object sender, MouseEventArgs e) {
		TreeView treeView = (TreeView)sender;
		if (treeView.GetNodeAt(e.X, e.Y) == null) { this.selectedNode = treeView.SelectedNode; }
	}
	/// <summary>
	/// Rebuilds the tooltip only when the pointer moves to another node or off all nodes. The
	/// tooltip is switched off first so the old text disappears. The new text is the label,
	/// followed by ':' and the raw extension string when that string is not empty, for example
	/// "a:,x,y", and it shows for up to 10 seconds.
	/// </summary>
	private void tree_MouseMove(object sender, MouseEventArgs e) {
		TreeView treeView = (TreeView)sender;
		TreeNode nodeAt = treeView.GetNodeAt(e.X, e.Y);
		if (nodeAt != this.toolTipNode) {
			if (this.toolTip.Active) { this.toolTip.Active = false; }
			if (nodeAt != null) {
				string text = nodeAt.Text;
				if (((ClassControl.ClassData)nodeAt.Tag).exts != string.Empty) {
					text = text + ":" + ((ClassControl.ClassData)nodeAt.Tag).exts;
				}
				this.toolTip.SetToolTip(treeView, text);
				this.toolTip.AutoPopDelay = 10000;
				this.toolTip.Active = true;
			}
			this.toolTipNode = nodeAt;
		}
	}
	/// <summary>
	/// Also wired to the list's double-click. Selects and reveals the listed node in its tree,
	/// focuses that tree and refreshes the buttons; does nothing in browse mode.
	/// </summary>
	private void classListConfirm_Click(object sender, System.EventArgs e) {
		if (!this.browseMode) {
			ListViewItem listViewItem = this.classListView.SelectedItems[0];
			if (listViewItem != null) {
				TreeNode treeNode = (TreeNode)listViewItem.Tag;
				treeNode.TreeView.SelectedNode = treeNode;
				treeNode.EnsureVisible();
				treeNode.TreeView.Focus();
				this.UpdateEditButtons(treeNode);
			}
		}
	}
	/// <summary>
	/// Unchecking the node runs tree_AfterCheck, which drops its code and rebuilds the list.
	/// </summary>
	private void classListRelease_Click(object sender, System.EventArgs e) {
		if (!this.browseMode) {
			ListViewItem listViewItem = this.classListView.SelectedItems[0];
			if (listViewItem != null) {
				((TreeNode)listViewItem.Tag).Checked = false;
			}
		}
	}
	/// <summary>
	/// Opens the merge menu just below the classSelect button.
	/// </summary>
	private void classSelect_Click(object sender, System.EventArgs e) { this.mergeMenu.Show(this.classSelect, new Point(0, this.classSelect.Height)); }
	/// <summary>
	/// After confirmation, and when checkboxes are on, unchecks every node in all trees and then
	/// rebuilds checkedCodes from the now empty checkboxes, leaving it empty.
	/// </summary>
	private void publish_Click(object sender, System.EventArgs e) {
		if (this.selectedNode != null && MessageBox.Show(clView2.MSG_28, clView2.MSG_31, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
			stateChangeMethod?.Invoke(true, "初期化を実行します");
			this.RestoreChecks(false, false, false);
			this.CollectChecked(this.checkedCodes);
			stateChangeMethod?.Invoke(false, "初期化を実行します");
		}
	}
	/// <summary>
	/// After confirmation, clears the checks in the tree holding the selected node, restores the
	/// other two trees from checkedCodes, and rebuilds checkedCodes from the checkboxes. A code
	/// stays in the list if a node in another tree still carries it.
	/// </summary>
	private void systematize_Click(object sender, System.EventArgs e) {
		if (this.selectedNode != null && MessageBox.Show(this.selectedNode.TreeView.Nodes[0].Text + clView2.MSG_24, clView2.MSG_32, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
			stateChangeMethod?.Invoke(true, "系統的再構築を実行します");
			this.RestoreChecks(this.unitTree != this.selectedNode.TreeView, this.publicTree != this.selectedNode.TreeView, this.operationTree != this.selectedNode.TreeView);
			this.CollectChecked(this.checkedCodes);
			stateChangeMethod?.Invoke(false, "系統的再構築を実行します");
		}
	}
	/// <summary>
	/// Stores a clone of the selected node as the pending paste and leaves the node in place, so a
	/// later paste adds a copy.
	/// </summary>
	private void treeRename_Click(object sender, System.EventArgs e) {
		this.cutNode = (TreeNode)this.selectedNode.Clone();
		this.UpdateTreeMenu(this.selectedNode);
	}
	/// <summary>
	/// Selects the parent before detaching the node, so the selection does not rest on the removed
	/// subtree; the node stays in cutNode, outside any tree, until it is pasted.
	/// </summary>
	private void treeCut_Click(object sender, System.EventArgs e) {
		this.cutNode = this.selectedNode;
		this.selectedNode = (this.selectedNode.TreeView.SelectedNode = this.selectedNode.Parent);
		cursorChangeMethod?.Invoke(true, NodeInfoStore_MoveNode);
		this.cutNode.Remove();
		cursorChangeMethod?.Invoke(false, NodeInfoStore_MoveNode);
		this.UpdateTreeMenu(this.selectedNode);
	}
	/// <summary>
	/// Appends the pending node as the last child of the selection, clears its link flag and
	/// selects it; cutNode is then cleared, so each cut or clone can be pasted once.
	/// </summary>
	private void treePaste_Click(object sender, System.EventArgs e) {
		cursorChangeMethod?.Invoke(true, clView2.MSG_33);
		((ClassControl.ClassData)this.cutNode.Tag).link = false;
		this.selectedNode.Nodes.Add(this.cutNode);
		cursorChangeMethod?.Invoke(false, clView2.MSG_33);
		this.cutNode.EnsureVisible();
		this.selectedNode = (this.cutNode.TreeView.SelectedNode = this.cutNode);
		this.cutNode = null;
		this.UpdateTreeMenu(this.selectedNode);
	}
	/// <summary>
	/// Also wired to the classUpdate button. Adds a child under the selection, named from
	/// NodeInfoStore_NewNode plus the next counter value, so the third addition ends in 3. The
	/// child takes the parent's type and colour, gets a new code, has no extensions and is not
	/// linked.
	/// </summary>
	private void treeSelect_Click(object sender, System.EventArgs e) {
		TreeNode treeNode = this.selectedNode;
		if (treeNode != null) {
			cursorChangeMethod?.Invoke(true, NodeInfoStore_AddNode);
			TreeView treeView = treeNode.TreeView;
			string baseName = NodeInfoStore_NewNode;
			int count = this.newNodeCount + 1;
			this.newNodeCount = count;
			TreeNode newNode;
			treeView.SelectedNode = newNode = this.AddNode(treeNode, baseName + count.ToString(), ((ClassControl.ClassData)treeNode.Tag).type, false, string.Empty);
			newNode.EnsureVisible();
			cursorChangeMethod?.Invoke(false, NodeInfoStore_AddNode);
			treeNode.TreeView.Focus();
		}
	}
	/// <summary>
	/// Also wired to the treeAdd button. Deletes the selected subtree after confirmation. When a
	/// node in it has a code in linkedCodes, the prompt names the first such node and, if accepted,
	/// those nodes are copied to the operation tree before removal. The checked list is then
	/// rebuilt; checkedCodes itself is not edited.
	/// </summary>
	private void treeUpdate_Click(object sender, System.EventArgs e) {
		TreeNode treeNode = this.selectedNode;
		if (treeNode != null) {
			cursorChangeMethod?.Invoke(true, NodeInfoStore_RemoveNode);
			bool flag;
			TreeNode treeNode2 = this.FindLinked(treeNode, this.linkedCodes);
			if (treeNode2 != null) {
				if (flag = (MessageBox.Show(clView2.MSG_26 + treeNode2.Text + clView2.MSG_27, clView2.SHCOM_DEL, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)) {
					this.CopyLinkedToOperation(treeNode, this.linkedCodes);
					this.operationTree.Nodes[0].Expand();
				}
			} else { flag = MessageBox.Show(treeNode.Text + clView2.SHCOM_CLASS_CONTROL__ers_cs_01, clView2.SHCOM_DEL, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK; }
			if (flag) {
				treeNode.TreeView.Focus();
				treeNode.Remove();
				cursorChangeMethod?.Invoke(false, NodeInfoStore_RemoveNode);
				this.RestoreChecks(true, true, true);
			}
		}
	}
	/// <summary>
	/// Clears editingNode before starting a label edit on the selection, so tree_BeforeLabelEdit
	/// does not cancel an edit of the node edited last.
	/// </summary>
	private void treeAddChild_Click(object sender, System.EventArgs e) {
		TreeNode treeNode = this.selectedNode;
		if (treeNode != null) {
			this.editingNode = null;
			treeNode.BeginEdit();
		}
	}
	/// <summary>
	/// Adds the combo text as an extension of the node shown in the panel. Text starting with
	/// '&gt;', '\' or '/' is let through; other text must contain no character that is invalid in
	/// file names, or an error box is shown. Commas are removed because they separate stored
	/// extensions, so "a,b" becomes "ab".
	/// </summary>
	private void extAdd_Click(object sender, System.EventArgs e) {
		if (this.classExtBox.Text.Length != 0) {
			char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
			if (this.classExtBox.Text[0].Equals('>') || this.classExtBox.Text[0].Equals('\\') || this.classExtBox.Text[0].Equals('/') || this.classExtBox.Text.IndexOfAny(invalidFileNameChars) < 0) {
				this.classExtBox.Text = this.classExtBox.Text.Replace(",", string.Empty);
				// The cleaned text is refused when it is empty, already listed, or starts with '/'
				// without appearing in knownExtensions.
				if (this.classExtBox.Text != string.Empty && !this.listSelectEx.Items.ContainsKey(this.classExtBox.Text) && (!this.classExtBox.Text[0].Equals('/') || Array.IndexOf<string>(this.knownExtensions, this.classExtBox.Text) != -1)) {
					cursorChangeMethod?.Invoke(true, NodeInfoStore_AddEx);
					this.listSelectEx.Items.Add(this.classExtBox.Text).Name = this.classExtBox.Text;
					this.listSelectEx.ShowItemToolTips = (this.listSelectEx.Items.Count != 0);
					this.SaveExtensions();
					cursorChangeMethod?.Invoke(false, NodeInfoStore_AddEx);
				}
			} else { MessageBox.Show(clView2.SHCOM_CLASS_CONTROL__ers_cs_02, clView2.SHCOM_UserErr, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
		}
	}
	/// <summary>
	/// The list is single-select, so removing the first selected item removes the chosen one; the
	/// result is saved back at once.
	/// </summary>
	private void extDelete_Click(object sender, System.EventArgs e) {
		if (this.listSelectEx.SelectedItems.Count != 0) {
			cursorChangeMethod?.Invoke(true, clView2.SHCOM_CLASS_CONTROL__ers_cs_03);
			this.listSelectEx.SelectedItems[0].Remove();
			this.listSelectEx.ShowItemToolTips = (this.listSelectEx.Items.Count != 0);
			this.SaveExtensions();
			cursorChangeMethod?.Invoke(false, clView2.SHCOM_CLASS_CONTROL__ers_cs_03);
		}
	}
	/// <summary>
	/// Copies the extension whose selection changed, whether selected or deselected, into the combo
	/// box for editing.
	/// </summary>
	private void listSelectEx_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) { if (this.editable) { this.classExtBox.Text = e.Item.Text; } }
	/// <summary>
	/// Delete depends on both a selection and the add button's state, so it stays off wherever
	/// adding is locked.
	/// </summary>
	private void listSelectEx_SelectedIndexChanged(object sender, System.EventArgs e) { this.extDelete.Enabled = (this.listSelectEx.SelectedItems.Count != 0 && this.extAdd.Enabled); }
	/// <summary>
	/// Same IME restore as tree_AfterLabelEdit; an empty or null label cancels the edit.
	/// </summary>
	private void listView_AfterLabelEdit(object sender, LabelEditEventArgs e) {
		if (this.imeKeeper != null) {
			((ListView)sender).ImeMode = this.imeKeeper.GetImeMode();
			this.imeKeeper.ReleaseHandle();
			this.imeKeeper = null;
		}
		if (e.Label == string.Empty || e.Label == null) { e.CancelEdit = true; }
	}
	/// <summary>
	/// Disables the node-editing buttons and menu items while the checked list has focus.
	/// </summary>
	private void classListView_Enter(object sender, System.EventArgs e) {
		this.treeAdd.Enabled = this.classUpdate.Enabled = false;
		this.extAdd.Enabled = false;
		this.extDelete.Enabled = false;
		this.promiseClass.Enabled = false;
		this.treeSelect.Enabled = false;
		this.treeUpdate.Enabled = false;
	}
	/// <summary>
	/// In browse mode, list rows are deselected as soon as they are selected.
	/// </summary>
	private void classListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) { if (e.IsSelected && this.browseMode) { e.Item.Selected = false; } }
	/// <summary>
	/// The non-short-circuit &amp; makes the assignment to classListConfirm.Enabled run even in
	/// read-only mode; release also needs read-only mode off.
	/// </summary>
	private void classMenu_Opening(object sender, CancelEventArgs e) { this.classListRelease.Enabled = (!this.readOnlyMode & (this.classListConfirm.Enabled = (this.classListView.SelectedItems.Count != 0))); }
	/// <summary>
	/// Lets a list item's label edit start and saves the IME mode; a second request for the same
	/// item cancels and resets editingItem to -1.
	/// </summary>
	private void listView_BeforeLabelEdit(object sender, LabelEditEventArgs e) {
		if (this.editingItem != e.Item) {
			this.editingItem = e.Item;
			this.imeKeeper = ClassControl.ImeModeKeeper.Attach((ListView)sender);
			if (this.imeKeeper != null) {
				this.imeKeeper.SaveImeMode(((ListView)sender).ImeMode);
				return;
			}
		} else {
			e.CancelEdit = true;
			this.editingItem = -1;
		}
	}
	/// <summary>
	/// Draws a 2-pixel line along the node's bottom edge for position 1 or its top edge for
	/// position 2, and clears the selection so the highlight does not compete with the line; for
	/// position 0 it only selects the node when select is true. Passing the back colour erases a
	/// line drawn earlier.
	/// </summary>
	private void DrawDropMark(bool select, TreeNode node, Color color) {
		if (node != null) {
			TreeView treeView = node.TreeView;
			Graphics graphics = treeView.CreateGraphics();
			Pen pen = new Pen(color, 2F);
			pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			Rectangle bounds = node.Bounds;
			if (this.dropPosition == 1) {
				treeView.SelectedNode = null;
				graphics.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
				return;
			}
			if (this.dropPosition == 2) {
				treeView.SelectedNode = null;
				graphics.DrawLine(pen, bounds.Left, bounds.Top + 1, bounds.Right, bounds.Top + 1);
				return;
			}
			if (select) {
				treeView.SelectedNode = node;
			}
		}
	}
	/// <summary>
	/// Starts a move drag of a non-root node with any button except the right one. Dragging needs
	/// editable and, for a type-1 node, browseMode on or protectUnit off. DoDragDrop returns only
	/// when the drag ends, after which the original selection and drag state are restored.
	/// </summary>
	private void tree_ItemDrag(object sender, ItemDragEventArgs e) {
		if (this.editable && (((ClassControl.ClassData)((TreeNode)e.Item).Tag).type != 1 || this.browseMode || !this.protectUnit)) {
			TreeView treeView = (TreeView)sender;
			this.dropTarget = null;
			this.dropPosition = 0;
			this.dragSelection = treeView.SelectedNode;
			this.dragging = true;
			if (e.Item != null && ((TreeNode)e.Item).Parent != null && e.Button != MouseButtons.Right) {
				// selectedNode carries the dragged node to DragOver and DragDrop.
				this.selectedNode = (TreeNode)e.Item;
				treeView.DoDragDrop(e.Item, DragDropEffects.Move);
			}
			treeView.SelectedNode = this.dragSelection;
			this.dropTarget = null;
			this.dropPosition = 0;
			this.dragging = false;
		}
	}
	/// <summary>
	/// Accepts whatever effect is offered and saves the selection for tree_DragLeave to restore.
	/// </summary>
	private void tree_DragEnter(object sender, DragEventArgs e) {
		this.dropTarget = null;
		this.dropPosition = 0;
		this.dragSelection = ((TreeView)sender).SelectedNode;
		this.dragging = true;
		e.Effect = e.AllowedEffect;
	}
	private void tree_DragOver(object sender, DragEventArgs e) {
		TreeView treeView = (TreeView)sender;
		Point point = treeView.PointToClient(new Point(e.X, e.Y));
		TreeNode nodeAt = treeView.GetNodeAt(point.X, point.Y);
		// num is the pointer's distance from the tree's bottom edge. In the lower half the next
		// visible node is revealed and in the upper half the previous one, which scrolls the tree:
		// with height 200, y 150 gives num 50 and scrolls down, and y 30 gives num 170 and scrolls
		// up.
		int num = treeView.Height - point.Y;
		if (num < treeView.Height / 2 && num > 0) {
			TreeNode nodeAt2 = treeView.GetNodeAt(point.X, point.Y);
			TreeNode treeNode = nodeAt2;
			if (nodeAt2 != null && treeNode.NextVisibleNode != null) { treeNode.NextVisibleNode.EnsureVisible(); }
		}
		if (num > treeView.Height / 2 && num < treeView.Height) {
			TreeNode nodeAt3 = treeView.GetNodeAt(point.X, point.Y);
			TreeNode treeNode2 = nodeAt3;
			if (nodeAt3 != null && treeNode2.PrevVisibleNode != null) { treeNode2.PrevVisibleNode.EnsureVisible(); }
		}
		// Erases the mark on the previous target when the pointer has moved to another node.
		if (this.dropTarget != null && this.dropTarget != nodeAt) {
			this.DrawDropMark(false, this.dropTarget, treeView.BackColor);
			this.dropPosition = 0;
		}
		if (nodeAt != null) {
			// Drops are refused into trees of type 4, and into trees of type 1 unless browseMode
			// is on; protectUnit is not tested here.
			if ((int)nodeAt.TreeView.Tag != 4 && ((int)nodeAt.TreeView.Tag != 1 || this.browseMode)) {
				if (this.CanMove(this.selectedNode, nodeAt)) {
					e.Effect = DragDropEffects.Move;
				} else {
					e.Effect = DragDropEffects.None;
				}
				// The position is worked out only when the pointer is still on the node from the
				// previous DragOver, or when the move is refused.
				if (this.dropTarget == nodeAt || e.Effect == DragDropEffects.None) {
					Rectangle bounds = nodeAt.Bounds;
					point = treeView.PointToClient(new Point(e.X, e.Y));
					// Measured from the node's bottom edge, a point more than 5 and less than 15
					// pixels above it means into, 5 or fewer means after, and 15 or more means
					// before. With Bottom at 32, y 30 gives after, y 20 gives into and y 17 gives
					// before.
					if (point.Y < bounds.Bottom - 5 && point.Y > bounds.Bottom - 15) {
						this.DrawDropMark((e.Effect != DragDropEffects.None), this.dropTarget, treeView.BackColor);
						this.dropPosition = 0;
					} else if (e.Effect != DragDropEffects.None) {
						if (point.Y >= bounds.Bottom - 5) {
							this.dropPosition = 1;
						} else { this.dropPosition = 2; }
						// The mark colour is the back colour with its RGB bits inverted, so a
						// white tree gets a black line.
						this.DrawDropMark(true, nodeAt, Color.FromArgb(treeView.BackColor.ToArgb() ^ 16777215));
					} else {
						this.dropPosition = 0;
					}
				}
				if (this.dropTarget != nodeAt) { this.dropTarget = nodeAt; }
			} else {
				e.Effect = DragDropEffects.None;
			}
		} else {
			e.Effect = DragDropEffects.None;
		}
	}
	/// <summary>
	/// Moves the dragged node to the computed place among the target's siblings or children, then
	/// clears its link flag, colours it as moved and refreshes the selection, buttons and checked
	/// list. A drop before or after the root inserts under the root, because the root has no
	/// parent.
	/// </summary>
	private void tree_DragDrop(object sender, DragEventArgs e) {
		if (this.dropTarget != null) {
			this.DrawDropMark(false, this.dropTarget, ((TreeView)sender).BackColor);
			TreeNode treeNode = this.dropTarget;
			TreeNode treeNode2 = this.selectedNode;
			int num;
			// index records the target's position before the moving node is detached. If Remove
			// shifts the target down in a before/after drop, the insert position is reduced by one.
			int index = treeNode.Index;
			if (this.dropPosition != 0) {
				if (this.dropPosition == 1) {
					num = treeNode.Index + 1;
				} else {
					num = treeNode.Index;
				}
				if (treeNode.Parent != null) { treeNode = treeNode.Parent; }
			}
			else if ((num = treeNode.GetNodeCount(false)) != 0) {
				if (this.insertFirst) {
					num = treeNode.FirstNode.Index;
				} else { num = treeNode.LastNode.Index + 1; }
			}
			if (this.CanMove(treeNode2, treeNode)) {
				cursorChangeMethod?.Invoke(true, clView2.SHCOM_DragMove);
				treeNode2.Remove();
				// Example: siblings A, B and C at indexes 0, 1 and 2; dropping A after C gives num
				// 3, removing A moves C to index 1, so num becomes 2 and the order becomes B, C,
				// A.
				if (this.dropPosition != 0 && index != this.dropTarget.Index) { num--; }
				treeNode.Nodes.Insert(num, treeNode2);
				((ClassControl.ClassData)treeNode2.Tag).link = false;
				treeNode2.ForeColor = ClassControl.MovedColor;
				treeNode2.Expand();
				treeNode2.EnsureVisible();
				((TreeView)sender).SelectedNode = treeNode2;
				((TreeView)sender).Focus();
				this.UpdateEditButtons(treeNode2);
				this.RestoreChecks(true, true, true);
				cursorChangeMethod?.Invoke(false, clView2.SHCOM_DragMove);
			}
		}
		// Drag state is cleared whether or not the move took place.
		this.dropTarget = null;
		this.dropPosition = 0;
		this.dragging = false;
	}
	/// <summary>
	/// Erases the mark and restores the selection saved when the drag started.
	/// </summary>
	private void tree_DragLeave(object sender, System.EventArgs e) {
		TreeView treeView = (TreeView)sender;
		if (this.dropTarget != null) {
			this.DrawDropMark(false, this.dropTarget, treeView.BackColor);
			this.dropTarget = null;
		}
		this.dropPosition = 0;
		treeView.SelectedNode = this.dragSelection;
		this.dragging = false;
	}
	/// <summary>
	/// Tells whether node lies strictly below ancestor by walking up its parents recursively.
	/// </summary>
	private bool IsDescendant(TreeNode ancestor, TreeNode node) {
		if (node.Parent == null) { return false; }
		if (node.Parent.Equals((object)ancestor)) { return true; }
		return this.IsDescendant(ancestor, node.Parent);
	}
	/// <summary>
	/// A move is refused when either node is missing, when the target is the moving node itself, or
	/// when the target lies inside the moving node's subtree.
	/// </summary>
	private bool CanMove(TreeNode moving, TreeNode target) {
		if (target == null || moving == null) { return false; }
		if (target == moving) { return false; }
		if (target.Parent != null && target.Parent.Equals((object)target)) { return false; }
		return !this.IsAncestorOrSelf(target, moving);
	}
	/// <summary>
	/// Walks up from node and returns true when ancestor is node itself or one of its parents.
	/// </summary>
	private bool IsAncestorOrSelf(TreeNode node, TreeNode ancestor) {
		TreeNode treeNode = node;
		while (treeNode != null) {
			if (treeNode == ancestor) { return true; }
			treeNode = treeNode.Parent;
		}
		return false;
	}
	// UI ELEMENTS
	private ColumnHeader columnPath;
	private Label labelFlag;
	private Label labelExtTitle;
	private ToolTip toolTip;
	private ColumnHeader columnCode;

	private Button classUpdate;

	private Button treeAdd;

	private ToolStripMenuItem treeSelect;

	private ToolStripMenuItem treeUpdate;

	private SplitContainer operationPanelOuter;

	private ContextMenuStrip classTreeMenu;

	private ToolStripMenuItem treeReload;

	private Button classSelect;
	public SplitContainer classTreeViewsPanel;

	private Button extDelete;

	private Button extAdd;

	private TextBox labelEditClass;

	private ListView listSelectEx;

	private ColumnHeader columnSelectEx;

	private CheckBox promiseClass;

	private SplitContainer classTreeViewsInner;

	private ContextMenuStrip classMenu;

	private ToolStripSeparator classTreeMenuSeparator;

	private ToolStripMenuItem treeCut;

	private ToolStripMenuItem treePaste;

	private Label labelExt;

	private ContextMenuStrip mergeMenu;

	private ToolStripMenuItem systematize;

	private ToolStripMenuItem publish;

	public  ToolStripMenuItem classListConfirm;

	private ToolStripMenuItem treeAddChild;

	private ToolStripMenuItem classListRelease;

	private System.ComponentModel.IContainer components;

	public ClassTreeView unitTree;

	public ClassTreeView operationTree;

	public ClassTreeView publicTree;

	private ToolStripMenuItem treeRename;

	private ColumnHeader columnExt;

	public ComboBox classExtBox;

	/// <summary>
	/// Disposes the component container, which owns the context menus and the tooltip.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && this.components != null) { this.components.Dispose(); }
		base.Dispose(disposing);
	}
	/// <summary>
	/// Lays out unitTree above publicTree and operationTree on the left, the extension panel on the
	/// right and classListView in the fixed bottom pane. All three trees share one set of handlers
	/// and one context menu, so each handler finds its tree from sender or from the node.
	/// </summary>
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ClassControl));
		this.classListView = new SortableListView();
		this.columnPath = new ColumnHeader();
		this.columnCode = new ColumnHeader();
		this.columnExt = new ColumnHeader();
		this.classMenu = new ContextMenuStrip(this.components);
		this.classListConfirm = new ToolStripMenuItem();
		this.classListRelease = new ToolStripMenuItem();
		this.labelFlag = new Label();
		this.labelExtTitle = new Label();
		this.toolTip = new ToolTip(this.components);
		this.classUpdate = new Button();
		this.treeAdd = new Button();
		this.classSelect = new Button();
		this.listSelectEx = new ListView();
		this.columnSelectEx = new ColumnHeader();
		this.promiseClass = new CheckBox();
		this.extDelete = new Button();
		this.extAdd = new Button();
		this.classTreeMenu = new ContextMenuStrip(this.components);
		this.treeSelect = new ToolStripMenuItem();
		this.treeUpdate = new ToolStripMenuItem();
		this.treeRename = new ToolStripMenuItem();
		this.treeCut = new ToolStripMenuItem();
		this.treePaste = new ToolStripMenuItem();
		this.treeAddChild = new ToolStripMenuItem();
		this.classTreeMenuSeparator = new ToolStripSeparator();
		this.treeReload = new ToolStripMenuItem();
		this.operationPanelOuter = new SplitContainer();
		this.classExtBox = new ComboBox();
		this.labelEditClass = new TextBox();
		this.labelExt = new Label();
		this.classTreeViewsPanel = new SplitContainer();
		this.classTreeViewsInner = new SplitContainer();
		this.mergeMenu = new ContextMenuStrip(this.components);
		this.systematize = new ToolStripMenuItem();
		this.publish = new ToolStripMenuItem();
		this.unitTree = new ClassTreeView();
		this.publicTree = new ClassTreeView();
		this.operationTree = new ClassTreeView();
		this.classMenu.SuspendLayout();
		this.classTreeMenu.SuspendLayout();
		this.operationPanelOuter.Panel1.SuspendLayout();
		this.operationPanelOuter.Panel2.SuspendLayout();
		this.operationPanelOuter.SuspendLayout();
		this.classTreeViewsPanel.Panel1.SuspendLayout();
		this.classTreeViewsPanel.Panel2.SuspendLayout();
		this.classTreeViewsPanel.SuspendLayout();
		this.classTreeViewsInner.Panel1.SuspendLayout();
		this.classTreeViewsInner.Panel2.SuspendLayout();
		this.classTreeViewsInner.SuspendLayout();
		this.mergeMenu.SuspendLayout();
		this.SuspendLayout();
		this.classListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.classListView.Columns.AddRange(new ColumnHeader[] { this.columnPath, this.columnCode, this.columnExt });
		this.classListView.ContextMenuStrip = this.classMenu;
		this.classListView.FullRowSelect = true;
		this.classListView.HideSelection = false;
		this.classListView.LabelWrap = false;
		this.classListView.Location = new Point(0, 3);
		this.classListView.MultiSelect = false;
		this.classListView.Name = "classListView";
		this.classListView.Size = new Size(512, 98);
		this.classListView.TabIndex = 0;
		this.toolTip.SetToolTip(this.classListView, (string)componentResourceManager.GetObject("classListView.ToolTip"));
		this.classListView.UseCompatibleStateImageBehavior = false;
		this.classListView.View = View.Details;
		this.classListView.ColumnClick += this.classListView_ColumnClick;
		this.classListView.ItemSelectionChanged += this.classListView_ItemSelectionChanged;
		this.classListView.DoubleClick += this.classListConfirm_Click;
		this.classListView.Enter += this.classListView_Enter;
		this.columnPath.Text = "パス";
		this.columnPath.Width = 269;
		this.columnCode.Text = "コード";
		this.columnCode.Width = 136;
		this.columnExt.Text = "拡張子";
		this.columnExt.Width = 102;
		this.classMenu.Items.AddRange(new ToolStripItem[] { this.classListConfirm, this.classListRelease });
		this.classMenu.Name = "classMenu";
		this.classMenu.Size = new Size(226, 48);
		this.classMenu.Opening += this.classMenu_Opening;
		this.classListConfirm.ImageTransparentColor = Color.Magenta;
		this.classListConfirm.Name = "classListConfirm";
		this.classListConfirm.Size = new Size(225, 22);
		this.classListConfirm.Text = "パスでこのフォルダを表示・編集する(&V)";
		this.classListConfirm.Click += this.classListConfirm_Click;
		this.classListRelease.Name = "classListRelease";
		this.classListRelease.Size = new Size(225, 22);
		this.classListRelease.Text = "拡張子選択を初期化する(&V)";
		this.classListRelease.Click += this.classListRelease_Click;
		this.labelFlag.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.labelFlag.Location = new Point(382, 1);
		this.labelFlag.Name = "label_Flag";
		this.labelFlag.Size = new Size(127, 22);
		this.labelFlag.TabIndex = 4;
		this.labelFlag.Text = "浏[SERCH]";
		this.labelFlag.TextAlign = ContentAlignment.MiddleCenter;
		this.labelExtTitle.AutoSize = true;
		this.labelExtTitle.Location = new Point(3, 6);
		this.labelExtTitle.Name = "label2";
		this.labelExtTitle.Size = new Size(54, 12);
		this.labelExtTitle.TabIndex = 0;
		this.labelExtTitle.Text = "拡張子指定";
		this.classUpdate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.classUpdate.Location = new Point(200, 0);
		this.classUpdate.Name = "classUpdate";
		this.classUpdate.Size = new Size(90, 23);
		this.classUpdate.TabIndex = 2;
		this.classUpdate.Text = "編集(&O)";
		this.toolTip.SetToolTip(this.classUpdate, "指定したコードのクラス以下 を編集します。");
		this.classUpdate.UseVisualStyleBackColor = true;
		this.classUpdate.Click += this.treeSelect_Click;
		this.treeAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.treeAdd.Enabled = false;
		this.treeAdd.Location = new Point(289, 0);
		this.treeAdd.Name = "treeAdd";
		this.treeAdd.Size = new Size(90, 23);
		this.treeAdd.TabIndex = 3;
		this.treeAdd.Text = "階層パス追加";
		this.toolTip.SetToolTip(this.treeAdd, "指定したパスにツリー階層を追加し、コード指定を可能にします。");
		this.treeAdd.UseVisualStyleBackColor = true;
		this.treeAdd.Click += this.treeUpdate_Click;
		this.classSelect.Location = new Point(0, 0);
		this.classSelect.Name = "选択してください";
		this.classSelect.Size = new Size(91, 23);
		this.classSelect.TabIndex = 1;
		this.classSelect.Text = "クラス選択";
		this.toolTip.SetToolTip(this.classSelect, "選択中のパス以下のアイテムを一覧化し、その中からクラスを選択させます。");
		this.classSelect.UseVisualStyleBackColor = true;
		this.classSelect.Click += this.classSelect_Click;
		this.listSelectEx.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
		this.listSelectEx.Columns.AddRange(new ColumnHeader[] { this.columnSelectEx });
		this.listSelectEx.FullRowSelect = true;
		this.listSelectEx.HeaderStyle = ColumnHeaderStyle.None;
		this.listSelectEx.HideSelection = false;
		this.listSelectEx.LabelWrap = false;
		this.listSelectEx.Location = new Point(384, 71);
		this.listSelectEx.MultiSelect = false;
		this.listSelectEx.Name = "listSelectEx";
		this.listSelectEx.ShowItemToolTips = true;
		this.listSelectEx.Size = new Size(128, 322);
		this.listSelectEx.Sorting = SortOrder.Ascending;
		this.listSelectEx.TabIndex = 9;
		this.toolTip.SetToolTip(this.listSelectEx, "拡張子を直接リストから選択できます。（設定済み拡張子がこちらにも表示）");
		this.listSelectEx.UseCompatibleStateImageBehavior = false;
		this.listSelectEx.View = View.Details;
		this.listSelectEx.ItemSelectionChanged += this.listSelectEx_ItemSelectionChanged;
		this.listSelectEx.SelectedIndexChanged += this.listSelectEx_SelectedIndexChanged;
		this.columnSelectEx.Text = "拡張子";
		this.columnSelectEx.Width = 124;
		this.promiseClass.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.promiseClass.AutoSize = true;
		this.promiseClass.Location = new Point(395, 402);
		this.promiseClass.Name = "promiseClass";
		this.promiseClass.Size = new Size(108, 16);
		this.promiseClass.TabIndex = 8;
		this.promiseClass.Text = "各パスの尀制約";
		this.toolTip.SetToolTip(this.promiseClass, "拡張子が未設定の場合は、各ファイル・フォルダの設定を登録・公開時の制約として処理する事が出来ます");
		this.promiseClass.UseVisualStyleBackColor = true;
		this.promiseClass.Click += this.promiseClass_Click;
		this.extDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.extDelete.Enabled = false;
		this.extDelete.Location = new Point(447, 46);
		this.extDelete.Name = "extDelete";
		this.extDelete.Size = new Size(66, 25);
		this.extDelete.TabIndex = 7;
		this.extDelete.Text = "削除(&Y)";
		this.toolTip.SetToolTip(this.extDelete, "選択した拡張子を削除します。");
		this.extDelete.UseVisualStyleBackColor = true;
		this.extDelete.Click += this.extDelete_Click;
		this.extAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.extAdd.AutoSize = true;
		this.extAdd.Location = new Point(383, 46);
		this.extAdd.Name = "extAdd";
		this.extAdd.Size = new Size(65, 25);
		this.extAdd.TabIndex = 6;
		this.extAdd.Text = "追加(&I)";
		this.toolTip.SetToolTip(this.extAdd, "この抡内に拡張子情報を追加します。");
		this.extAdd.UseVisualStyleBackColor = true;
		this.extAdd.Click += this.extAdd_Click;
		this.classTreeMenu.Items.AddRange(new ToolStripItem[] { this.treeSelect, this.treeUpdate, this.treeRename, this.treeCut, this.treePaste, this.treeAddChild, this.classTreeMenuSeparator, this.treeReload });
		this.classTreeMenu.Name = "classTreeMenu";
		this.classTreeMenu.Size = new Size(180, 164);
		this.treeSelect.Name = "Tree_Select";
		this.treeSelect.Size = new Size(179, 22);
		this.treeSelect.Text = "このフォルダを表示・編集する(&V)";
		this.treeSelect.Click += this.treeSelect_Click;
		this.treeUpdate.Image = GlobalImages.UpdateIcon();
		this.treeUpdate.ImageTransparentColor = Color.Magenta;
		this.treeUpdate.Name = "Tree_Update";
		this.treeUpdate.Size = new Size(179, 22);
		this.treeUpdate.Text = "このツリーを編集する(&O)";
		this.treeUpdate.Click += this.treeUpdate_Click;
		this.treeRename.Image = GlobalImages.RenameIcon();
		this.treeRename.ImageTransparentColor = Color.Magenta;
		this.treeRename.Name = "Tree_Rename";
		this.treeRename.Size = new Size(179, 22);
		this.treeRename.Text = "このフォルダ名を変える(&R)";
		this.treeRename.Click += this.treeRename_Click;
		this.treeCut.Image = GlobalImages.CutIcon();
		this.treeCut.ImageTransparentColor = Color.Magenta;
		this.treeCut.Name = "Tree_Cut";
		this.treeCut.Size = new Size(179, 22);
		this.treeCut.Text = "このツリーを切り取る(&U)";
		this.treeCut.Click += this.treeCut_Click;
		this.treePaste.Image = GlobalImages.PasteIcon();
		this.treePaste.ImageTransparentColor = Color.Magenta;
		this.treePaste.Name = "Tree_Paste";
		this.treePaste.Size = new Size(179, 22);
		this.treePaste.Text = "切り取りツリーを貼り付ける(&P)";
		this.treePaste.Click += this.treePaste_Click;
		this.treeAddChild.Name = "Tree_Add";
		this.treeAddChild.Size = new Size(179, 22);
		this.treeAddChild.Text = "子フォルダを追加する(&C)";
		this.treeAddChild.Click += this.treeAddChild_Click;
		this.classTreeMenuSeparator.Name = "classTreeMenuSeparator";
		this.classTreeMenuSeparator.Size = new Size(176, 6);
		this.treeReload.Image = GlobalImages.ReloadIcon();
		this.treeReload.ImageTransparentColor = Color.Magenta;
		this.treeReload.Name = "Tree_Reload2";
		this.treeReload.Size = new Size(179, 22);
		this.treeReload.Text = "ツリー全体を再構築する(&Z)";
		this.treeReload.Click += this.treeReload_Click;
		this.operationPanelOuter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.operationPanelOuter.FixedPanel = FixedPanel.Panel2;
		this.operationPanelOuter.Location = new Point(0, 0);
		this.operationPanelOuter.Name = "operationPanelOuter";
		this.operationPanelOuter.Orientation = Orientation.Horizontal;
		this.operationPanelOuter.Panel1.Controls.Add(this.classExtBox);
		this.operationPanelOuter.Panel1.Controls.Add(this.classSelect);
		this.operationPanelOuter.Panel1.Controls.Add(this.extDelete);
		this.operationPanelOuter.Panel1.Controls.Add(this.extAdd);
		this.operationPanelOuter.Panel1.Controls.Add(this.labelEditClass);
		this.operationPanelOuter.Panel1.Controls.Add(this.listSelectEx);
		this.operationPanelOuter.Panel1.Controls.Add(this.labelExt);
		this.operationPanelOuter.Panel1.Controls.Add(this.treeAdd);
		this.operationPanelOuter.Panel1.Controls.Add(this.classUpdate);
		this.operationPanelOuter.Panel1.Controls.Add(this.classTreeViewsPanel);
		this.operationPanelOuter.Panel1.Controls.Add(this.labelExtTitle);
		this.operationPanelOuter.Panel1.Controls.Add(this.promiseClass);
		this.operationPanelOuter.Panel1.Controls.Add(this.labelFlag);
		this.operationPanelOuter.Panel2.Controls.Add(this.classListView);
		this.operationPanelOuter.Size = new Size(512, 535);
		this.operationPanelOuter.SplitterDistance = 430;
		this.operationPanelOuter.TabIndex = 0;
		this.classExtBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.classExtBox.FormattingEnabled = true;
		this.classExtBox.Location = new Point(383, 26);
		this.classExtBox.Name = "classExtBox";
		this.classExtBox.Size = new Size(129, 20);
		this.classExtBox.TabIndex = 14;
		this.toolTip.SetToolTip(this.classExtBox, "登録されていない拡張子はこちらに表示され、その他のものはこのリストからは選択できません。");
		this.labelEditClass.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.labelEditClass.Location = new Point(121, 4);
		this.labelEditClass.Name = "labelEditClass";
		this.labelEditClass.Size = new Size(128, 19);
		this.labelEditClass.TabIndex = 5;
		this.labelEditClass.Visible = false;
		this.labelExt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.labelExt.Location = new Point(385, 43);
		this.labelExt.Name = "label3";
		this.labelExt.Size = new Size(127, 24);
		this.labelExt.TabIndex = 13;
		this.labelExt.Text = "拡張子";
		this.labelExt.TextAlign = ContentAlignment.MiddleCenter;
		this.classTreeViewsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.classTreeViewsPanel.FixedPanel = FixedPanel.Panel1;
		this.classTreeViewsPanel.Location = new Point(0, 21);
		this.classTreeViewsPanel.Name = "classTreeViewsPanel";
		this.classTreeViewsPanel.Orientation = Orientation.Horizontal;
		this.classTreeViewsPanel.Panel1.Controls.Add(this.unitTree);
		this.classTreeViewsPanel.Panel2.Controls.Add(this.classTreeViewsInner);
		this.classTreeViewsPanel.Panel2MinSize = 1;
		this.classTreeViewsPanel.Size = new Size(379, 406);
		this.classTreeViewsPanel.SplitterDistance = 307;
		this.classTreeViewsPanel.TabIndex = 12;
		this.classTreeViewsInner.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.classTreeViewsInner.FixedPanel = FixedPanel.Panel2;
		this.classTreeViewsInner.Location = new Point(0, 0);
		this.classTreeViewsInner.Name = "classTreeViewsInner";
		this.classTreeViewsInner.Orientation = Orientation.Horizontal;
		this.classTreeViewsInner.Panel1.Controls.Add(this.publicTree);
		this.classTreeViewsInner.Panel2.Controls.Add(this.operationTree);
		this.classTreeViewsInner.Size = new Size(379, 95);
		this.classTreeViewsInner.SplitterDistance = 46;
		this.classTreeViewsInner.TabIndex = 0;
		this.mergeMenu.Items.AddRange(new ToolStripItem[] { this.systematize, this.publish });
		this.mergeMenu.Name = "MergeMenu";
		this.mergeMenu.Size = new Size(213, 48);
		this.systematize.Name = "systematize";
		this.systematize.Size = new Size(212, 22);
		this.systematize.Text = "系統的に再構築し直す(&R)";
		this.systematize.Click += this.systematize_Click;
		this.publish.Name = "publish";
		this.publish.Size = new Size(212, 22);
		this.publish.Text = "外部連携公開情報を再構築する(&T)";
		this.publish.Click += this.publish_Click;
		this.unitTree.AllowDrop = true;
		this.unitTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.unitTree.ContextMenuStrip = this.classTreeMenu;
		this.unitTree.FullRowSelect = true;
		this.unitTree.ItemHeight = 16;
		this.unitTree.Location = new Point(0, 3);
		this.unitTree.Name = "unitTree";
		this.unitTree.ShowLines = false;
		this.unitTree.Size = new Size(379, 301);
		this.unitTree.TabIndex = 0;
		this.unitTree.BeforeLabelEdit += this.tree_BeforeLabelEdit;
		this.unitTree.AfterLabelEdit += this.tree_AfterLabelEdit;
		this.unitTree.BeforeCheck += this.tree_BeforeCheck;
		this.unitTree.AfterCheck += this.tree_AfterCheck;
		this.unitTree.ItemDrag += this.tree_ItemDrag;
		this.unitTree.AfterSelect += this.tree_AfterSelect;
		this.unitTree.NodeMouseClick += this.tree_NodeMouseClick;
		this.unitTree.DragDrop += this.tree_DragDrop;
		this.unitTree.DragEnter += this.tree_DragEnter;
		this.unitTree.DragOver += this.tree_DragOver;
		this.unitTree.DragLeave += this.tree_DragLeave;
		this.unitTree.Enter += this.tree_Enter;
		this.unitTree.Leave += this.tree_Leave;
		this.unitTree.MouseClick += this.tree_MouseClick;
		this.unitTree.MouseMove += this.tree_MouseMove;
		this.publicTree.AllowDrop = true;
		this.publicTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.publicTree.ContextMenuStrip = this.classTreeMenu;
		this.publicTree.FullRowSelect = true;
		this.publicTree.ItemHeight = 16;
		this.publicTree.Location = new Point(0, 0);
		this.publicTree.Name = "publicTree";
		this.publicTree.ShowLines = false;
		this.publicTree.Size = new Size(379, 45);
		this.publicTree.TabIndex = 0;
		this.publicTree.BeforeLabelEdit += this.tree_BeforeLabelEdit;
		this.publicTree.AfterLabelEdit += this.tree_AfterLabelEdit;
		this.publicTree.BeforeCheck += this.tree_BeforeCheck;
		this.publicTree.AfterCheck += this.tree_AfterCheck;
		this.publicTree.ItemDrag += this.tree_ItemDrag;
		this.publicTree.AfterSelect += this.tree_AfterSelect;
		this.publicTree.NodeMouseClick += this.tree_NodeMouseClick;
		this.publicTree.DragDrop += this.tree_DragDrop;
		this.publicTree.DragEnter += this.tree_DragEnter;
		this.publicTree.DragOver += this.tree_DragOver;
		this.publicTree.DragLeave += this.tree_DragLeave;
		this.publicTree.Enter += this.tree_Enter;
		this.publicTree.Leave += this.tree_Leave;
		this.publicTree.MouseClick += this.tree_MouseClick;
		this.publicTree.MouseMove += this.tree_MouseMove;
		this.operationTree.AllowDrop = true;
		this.operationTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.operationTree.ContextMenuStrip = this.classTreeMenu;
		this.operationTree.FullRowSelect = true;
		this.operationTree.ItemHeight = 16;
		this.operationTree.Location = new Point(0, 1);
		this.operationTree.Name = "operationTree";
		this.operationTree.ShowLines = false;
		this.operationTree.Size = new Size(379, 44);
		this.operationTree.TabIndex = 0;
		this.operationTree.BeforeLabelEdit += this.tree_BeforeLabelEdit;
		this.operationTree.AfterLabelEdit += this.tree_AfterLabelEdit;
		this.operationTree.BeforeCheck += this.tree_BeforeCheck;
		this.operationTree.AfterCheck += this.tree_AfterCheck;
		this.operationTree.ItemDrag += this.tree_ItemDrag;
		this.operationTree.AfterSelect += this.tree_AfterSelect;
		this.operationTree.NodeMouseClick += this.tree_NodeMouseClick;
		this.operationTree.DragDrop += this.tree_DragDrop;
		this.operationTree.DragEnter += this.tree_DragEnter;
		this.operationTree.DragOver += this.tree_DragOver;
		this.operationTree.DragLeave += this.tree_DragLeave;
		this.operationTree.Enter += this.tree_Enter;
		this.operationTree.Leave += this.tree_Leave;
		this.operationTree.MouseClick += this.tree_MouseClick;
		this.operationTree.MouseMove += this.tree_MouseMove;
		base.AutoScaleMode = AutoScaleMode.None;
		base.Controls.Add(this.operationPanelOuter);
		base.Name = "ClassControl";
		base.Size = new Size(512, 536);
		base.Load += this.ClassControl_Load;
		this.classMenu.ResumeLayout(false);
		this.classTreeMenu.ResumeLayout(false);
		this.operationPanelOuter.Panel1.ResumeLayout(false);
		this.operationPanelOuter.Panel1.PerformLayout();
		this.operationPanelOuter.Panel2.ResumeLayout(false);
		this.operationPanelOuter.ResumeLayout(false);
		this.classTreeViewsPanel.Panel1.ResumeLayout(false);
		this.classTreeViewsPanel.Panel2.ResumeLayout(false);
		this.classTreeViewsPanel.ResumeLayout(false);
		this.classTreeViewsInner.Panel1.ResumeLayout(false);
		this.classTreeViewsInner.Panel2.ResumeLayout(false);
		this.classTreeViewsInner.ResumeLayout(false);
		this.mergeMenu.ResumeLayout(false);
		this.ResumeLayout(false);
		
	}

	private sealed partial class ImeModeKeeper : NativeWindow {
		/// <summary>
		/// Set once WndProc has stored a mode in savedImeMode.
		/// </summary>
		private bool imeSaved;
		private ImeMode savedImeMode;
		[DllImport("user32.dll", EntryPoint = "FindWindowEx", SetLastError = true)]
		private static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowTitle);
		private ImeModeKeeper() { }
		/// <summary>
		/// Records the window's IME mode when message 8 arrives, then passes every message on to
		/// the base handler.
		/// </summary>
		protected override void WndProc(ref Message m) {
			if (m.Msg == 8) {
				this.savedImeMode = ImeContext.GetImeMode(this.Handle);
				this.imeSaved = true;
			}
			base.WndProc(ref m);
		}
	}
	/// <summary>
	/// Tag object for the tree nodes: type drives the edit rules, code identifies the class and may
	/// be shared by several nodes, link holds the promiseClass flag, and exts holds the extensions,
	/// each preceded by ',', or is empty. The constructor does not set name.
	/// </summary>
	[Serializable]
	public class ClassData { // クラスノードタグ
		public int type;
		public ulong code;
		public bool link;
		public string name;
		public string exts;
		public ClassData(int type, ulong code, bool link, string exts) {
			this.type = type;
			this.code = code;
			this.link = link;
			this.exts = exts;
		}
	}
	/// <summary>
	/// Flat form of one tree node, used by BuildTree and CollectTree: its path, whether it was
	/// expanded, its parent's code and its own ClassData.
	/// </summary>
	[Serializable]
	public class ClassNode { // クラスノード
		public string path;
		public bool expand;
		public ulong parent;
		public ClassData classData;
		public ClassNode(int type, string path, bool expand, ulong parent, ulong code, bool link, string exts) {
			this.path = path;
			this.expand = expand;
			this.parent = parent;
			this.classData = new ClassData(type, code, link, exts);
		}
		/// <summary>
		/// Copies cn under a new type and gives the copy its own ClassData, so later changes to it
		/// do not reach cn's data.
		/// </summary>
		public ClassNode(int type, ClassNode cn) {
			this.path = cn.path;
			this.expand = cn.expand;
			this.parent = cn.parent;
			this.classData = new ClassData(type, cn.classData.code, cn.classData.link, cn.classData.exts);
		}
	}
}
