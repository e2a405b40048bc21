/*
 * Connects docking events to application-wide state kept as static members of another class: the
 * last active view (LastActiveDock), an ordered list of child forms, and registries of explorer
 * views, node lists and browsers. Each pane method looks at the form in the pane's ActiveTab and,
 * by its type, sets or clears that view's flags and updates LastActiveDock. DockForm creates a new
 * DockHelper for each event, so only the static fields, such as lastClickedItem, LastClosedTime
 * and ActiveDockForm, last from one call to the next. The class also holds manifest-resource
 * lookup, cursor hit tests and a hover-click helper for tool strips.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace App.Dialogs
{
	public class DockHelper
	{
private const int HwndTopmost = -1;
private const int SwpNoActivate = 16;
private const int SwpShowWindow = 64;
private const int SwpNoOwnerZOrder = 512;
private const int SwpNoRedraw = 8;
private const string AppName = "fenbeTix";

[DllImport("user32.dll", EntryPoint = "SetWindowPos")]
private static extern bool SetWindowPos(int a, int b, int c, int d, int e, int f, uint g);
[DllImport("user32.dll", EntryPoint = "ShowWindow")]
private static extern bool ShowWindow(IntPtr a, int b);
[DllImport("USER32.dll", EntryPoint = "mouse_event", CallingConvention = CallingConvention.StdCall)]
private static extern void MouseEvent(int a, int b, int c, int d, int e);

/// <summary>汎用変数(bool)</summary>
public bool IsActive;
/// <summary>
/// A one-shot timer: OnClickTimerTick stops it and clicks the ToolStripButton stored in its Tag.
/// </summary>
public static System.Windows.Forms.Timer ClickTimer;
public static System.DateTime LastClosedTime;
/// <summary>最後にクリックしたツールバー項目</summary>
public static object lastClickedItem;
/// <summary>
/// Left-button down and up flags for the mouse_event import.
/// </summary>
private const int MouseLeftDown = 2;
private const int MouseLeftUp = 4;
/// <summary>
/// Set by ActivateAndTrackForm when a browser form that is not yet the last active view gets
/// activated.
/// </summary>
public static System.Windows.Forms.Form ActiveDockForm;

/// <summary>
/// Looks up the exact resource name first. If that fails, it splits the assembly's full name on
/// string-table separator characters and, when there are at least two parts, rewrites the name and
/// prefixes it with the first part. Returns null when neither lookup finds a resource.
/// </summary>
public static Stream LoadEmbeddedResource(string name)
{
	Stream stream;
	Assembly executingAssembly = Assembly.GetExecutingAssembly();
	stream = executingAssembly.GetManifestResourceStream(name);
	if (stream != null) {
		return stream;
	}
	string[] array = executingAssembly.FullName.Split(global::Resources.StringTable.GB().ToCharArray());
	if (array.Length >= 2) {
		name = name.Replace(global::Resources.StringTable.GetString19(), global::Resources.StringTable.GetString191()).Replace(global::Resources.StringTable.GetString20(), global::Resources.StringTable.GetString191());
		name = array[0] + global::Resources.StringTable.GetString191() + name;
		stream = executingAssembly.GetManifestResourceStream(name);
		return stream;
	}
	return null;
}

public static Form GetMainForm()
{
	return fenbeTix.fenbeTix.UiStyle;
}

public static bool IsMainFormReady()
{
	return fenbeTix.fenbeTix.UiStyle.IsBusy;
}

public static void RefreshMainForm()
{
	fenbeTix.fenbeTix.UiStyle.A(true, false);
}

/// <summary>
/// The string-table prefix is joined to name; GetManifestResourceStream returns null if no resource
/// has that name.
/// </summary>
public Stream LoadResourceStream(string name)
{
	return Assembly.GetExecutingAssembly().GetManifestResourceStream(global::Resources.StringTable.aTt() + name);
}

public DockForm CreateDockForm(string key1, string key2)
{
	return fenbeTix.fenbeTix.FindControlByKeys(key1, key2);
}

/// <summary>
/// Routes pane activation by the type of the pane's current form and updates the app-wide active
/// view (LastActiveDock). A disabled main form skips everything.
/// </summary>
public void ActivateHoveredContent(DockHost pane)
{
	if (fenbeTix.fenbeTix.UiStyle.Enabled == false) {
		return;
	}
	// Every activation clears RenameCandidate before it looks at the pane's form.
	fenbeTix.fenbeTix.RenameCandidate = null;
	// The type checks below are independent if-blocks, not an else chain, so a form that matches
	// several types is handled by each of them.
	global::Explorer.NodeListForm listForm = pane?.ActiveTab?.Window as global::Explorer.NodeListForm;
	if (listForm != null) {
		// A node list is flagged Pending only when it becomes newly active, while an explorer view
		// below is flagged and gets a selection scheduled on every activation.
		if (listForm != fenbeTix.fenbeTix.LastActiveDock) {
			listForm.Pending = true;
			fenbeTix.fenbeTix.LastActiveDock = listForm;
		}
	}
	global::Explorer.ExplorerView view = pane?.ActiveTab?.Window as global::Explorer.ExplorerView;
	if (view != null) {
		view.IsSelectionPending = true;
		view.ScheduleSelection(500, false);
		fenbeTix.fenbeTix.LastActiveDock = view;
	}
	global::Explorer.NodeHelper helper = pane?.ActiveTab?.Window as global::Explorer.NodeHelper;
	if (helper != null) {
		if (helper != fenbeTix.fenbeTix.LastActiveDock) {
			// ShowSelection runs only when ExtensionRegistry.ers is set and the helper is not
			// ItemCatalog itself.
			if (fenbeTix.fenbeTix.ExtensionRegistry.ers & helper != fenbeTix.fenbeTix.ItemCatalog) {
				helper.ShowSelection();
			}
			fenbeTix.fenbeTix.LastActiveDock = helper;
		}
	}
	global::Explorer.BrowserForm browser = pane?.ActiveTab?.Window as global::Explorer.BrowserForm;
	if (browser != null && fenbeTix.fenbeTix.coh == false) {
		browser.RefreshStatus();
	}
	global::AppWindows.NodeOptionsDialog dialog = pane?.ActiveTab?.Window as global::AppWindows.NodeOptionsDialog;
	if (dialog != null) {
		fenbeTix.fenbeTix.LastActiveDock = dialog;
		dialog.RebuildKeyMap(false);
	}
	global::AppWindows.HostForm host = pane?.ActiveTab?.Window as global::AppWindows.HostForm;
	if (host != null) {
		host.IsDirty = true;
		// LastActiveDock briefly points at ItemCatalog while its tree is focused and the first
		// explorer view schedules a selection, then ends on host. dockWindows must hold at least
		// one view.
		fenbeTix.fenbeTix.LastActiveDock = fenbeTix.fenbeTix.ItemCatalog;
		fenbeTix.fenbeTix.ItemCatalog.TreeView.Focus();
		fenbeTix.fenbeTix.dockWindows[0].ScheduleSelection(500, false);
		fenbeTix.fenbeTix.LastActiveDock = host;
	}
}

/// <summary>
/// Undoes the flags that ActivateHoveredContent sets. It also forgets lastClickedItem, so the next
/// hover click fires again.
/// </summary>
public void ClearHoverState(DockHost pane)
{
	lastClickedItem = null;
	global::Explorer.ExplorerView view = pane?.ActiveTab?.Window as global::Explorer.ExplorerView;
	if (view != null) {
		view.IsSelectionPending = false;
	}
	global::Explorer.NodeListForm listForm = pane?.ActiveTab?.Window as global::Explorer.NodeListForm;
	if (listForm != null) {
		listForm.Pending = false;
	}
	global::AppWindows.HostForm host = pane?.ActiveTab?.Window as global::AppWindows.HostForm;
	if (host != null) {
		host.IsDirty = false;
	}
}

/// <summary>
/// Clicks the tool strip button or split button under the cursor only once per hover: repeat calls
/// on the same item match lastClickedItem and do nothing. A drop-down button under the cursor is
/// skipped without ending the loop.
/// </summary>
public static void ClickHoveredToolStripItem(ToolStrip toolStrip)
{
	foreach (object obj in toolStrip.Items) {
		if (obj is ToolStripButton toolStripButton) {
			if (toolStripButton.Bounds.Contains(toolStrip.PointToClient(Cursor.Position))) {
				if (lastClickedItem != toolStripButton) {
					toolStripButton.PerformClick();
				}
				lastClickedItem = toolStripButton;
				return;
			}
		} else if (obj is ToolStripDropDownButton toolStripDropDownButton) {
			if (!toolStripDropDownButton.Bounds.Contains(toolStrip.PointToClient(Cursor.Position))) {
				continue;
			}
		} else if (obj is ToolStripSplitButton toolStripSplitButton && toolStripSplitButton.Bounds.Contains(toolStrip.PointToClient(Cursor.Position))) {
			if (lastClickedItem != toolStripSplitButton) {
				toolStripSplitButton.PerformButtonClick();
			}
			lastClickedItem = toolStripSplitButton;
			return;
		}
	}
	// No clickable item is under the cursor, so the memory is reset. Moving back onto a button
	// then clicks it again.
	lastClickedItem = null;
}

public void ActivateAndTrackForm(DockHost pane, bool p1)
{
	Form form = pane?.ActiveTab?.Window;
	if (form == null) {
		// When the pane has no active tab, the form holding the pane itself is used instead, for
		// example a float window.
		form = pane?.Parent?.FindForm();
	}
	Form form2 = form;
	if (form2 != null) {
		// Moves the form to the end of childForms, so the list stays free of duplicates and keeps the
		// most recent form last.
		if (fenbeTix.fenbeTix.childForms.Contains(form2)) {
			fenbeTix.fenbeTix.childForms.Remove(form2);
		}
		fenbeTix.fenbeTix.childForms.Add(form2);
	}
	// Uses non-short-circuit |, so all three flags are read. The form order above is still updated
	// even when activation stops here.
	if (fenbeTix.fenbeTix.ExtensionRegistry.ers == false | fenbeTix.fenbeTix.cof | fenbeTix.fenbeTix.coe) {
		return;
	}
	fenbeTix.fenbeTix.RenameCandidate = null;
	global::Explorer.BrowserForm browser = pane?.ActiveTab?.Window as global::Explorer.BrowserForm;
	if (browser != null) {
		if (fenbeTix.fenbeTix.coh == false) {
			browser.RefreshStatus();
		}
		browser.PreviewFocused = true;
		// A browser that is already the last active view is only refreshed and flagged; its
		// toolbar gets no hover click. Neither browser branch sets LastActiveDock.
		if (browser != fenbeTix.fenbeTix.LastActiveDock) {
			ActiveDockForm = browser;
			ClickHoveredToolStripItem(browser.ToolBar);
			return;
		}
	} else {
		// When the active tab is not a browser, a browser in the pane's top panel is handled the
		// same way.
		global::Explorer.BrowserForm browser2 = pane?.GetTopPanel()?.ActiveTab?.Window as global::Explorer.BrowserForm;
		if (browser2 != null) {
			if (fenbeTix.fenbeTix.coh == false) {
				browser2.RefreshStatus();
			}
			browser2.PreviewFocused = true;
			if (browser2 != fenbeTix.fenbeTix.LastActiveDock) {
				ActiveDockForm = browser2;
				ClickHoveredToolStripItem(browser2.ToolBar);
				return;
			}
		} else {
			global::Explorer.ExplorerView view = pane?.ActiveTab?.Window as global::Explorer.ExplorerView;
			if (view != null) {
				fenbeTix.fenbeTix.TreeController = view;
				view.IsSelectionPending = true;
				fenbeTix.fenbeTix.LastActiveDock = view;
				view.SaveSelection();
				if (fenbeTix.fenbeTix.ExtensionRegistry.eqv) {
					fenbeTix.fenbeTix.SelectRootNode(false);
					TreeNode node;
					if (view.ItemList.SelectedItems.Count != 0) {
						node = (TreeNode)view.ItemList.SelectedItems[0].Tag;
					} else {
						node = view.CurrentNode;
					}
					if (node != null) {
						// Stopping first drops any pending tick, so the 100 ms count restarts from
						// now with the newly chosen node in Tag.
						view.DelayTimer.Stop();
						view.DelayTimer.Interval = 100;
						view.DelayTimer.Tag = node;
						view.DelayTimer.Enabled = true;
						view.DelayTimer.Start();
					}
				}
				ClickHoveredToolStripItem(view.MainToolStrip);
				return;
			}
			global::Explorer.NodeListForm listForm = pane?.ActiveTab?.Window as global::Explorer.NodeListForm;
			if (listForm != null) {
				listForm.Pending = true;
				fenbeTix.fenbeTix.LastActiveDock = listForm;
				ClickHoveredToolStripItem(listForm.MainToolStrip);
				return;
			}
			global::AppWindows.HostForm host = pane?.ActiveTab?.Window as global::AppWindows.HostForm;
			// A HostForm is handled only when crd is set, in the same order as in
			// ActivateHoveredContent, so LastActiveDock ends on host.
			if (host != null && fenbeTix.fenbeTix.crd) {
				host.IsDirty = true;
				fenbeTix.fenbeTix.LastActiveDock = fenbeTix.fenbeTix.ItemCatalog;
				fenbeTix.fenbeTix.ItemCatalog.TreeView.Focus();
				fenbeTix.fenbeTix.dockWindows[0].ScheduleSelection(500, false);
				fenbeTix.fenbeTix.LastActiveDock = host;
				return;
			}
			global::Explorer.ExplorerView view2 = pane?.ActiveTab?.Window as global::Explorer.ExplorerView;
			if (view2 != null) {
				ClickHoveredToolStripItem(view2.MainToolStrip);
				return;
			}
			global::Explorer.NodeListForm listForm2 = pane?.ActiveTab?.Window as global::Explorer.NodeListForm;
			if (listForm2 != null) {
				ClickHoveredToolStripItem(listForm2.MainToolStrip);
				return;
			}
			global::AppWindows.NodeOptionsDialog dialog = pane?.ActiveTab?.Window as global::AppWindows.NodeOptionsDialog;
			if (dialog != null) {
				dialog.RebuildKeyMap(false);
			}
		}
	}
}

/// <summary>
/// Same move-to-end as in ActivateAndTrackForm, but with no fallback to the pane's parent form when
/// there is no active tab.
/// </summary>
public void AddFormToOrder(DockHost pane)
{
	Form form = pane?.ActiveTab?.Window;
	if (form != null) {
		if (fenbeTix.fenbeTix.childForms.Contains(form)) {
			fenbeTix.fenbeTix.childForms.Remove(form);
		}
		fenbeTix.fenbeTix.childForms.Add(form);
	}
}

public void RaiseContentEvent(DockHost pane)
{
	global::Explorer.BrowserForm browser = pane?.ActiveTab?.Window as global::Explorer.BrowserForm;
	if (browser != null) {
		browser.FocusPreview(browser, new EventArgs());
	}
}

public static bool IsCursorInside(Control control)
{
	return control.ClientRectangle.Contains(control.PointToClient(Cursor.Position));
}

/// <summary>
/// bounds is read in the control's client coordinates, because the cursor is converted to that
/// space before the test.
/// </summary>
private bool IsCursorInRect(Control control, Rectangle bounds)
{
	Point p = Cursor.Position;
	Point p2 = control.PointToClient(p);
	return bounds.Contains(p2);
}

/// <summary>
/// Walks down through nested containers and returns the innermost active control. Example: a form
/// whose active control is a UserControl holding a focused TextBox returns the TextBox. The result
/// is null when nothing is active.
/// </summary>
public static Control GetDeepActiveControl(IContainerControl p)
{
	IContainerControl containerControl = p.ActiveControl as IContainerControl;
	if (containerControl != null) {
		return GetDeepActiveControl(containerControl);
	}
	return p.ActiveControl;
}

public void DeactivateContent(DockHost pane)
{
	Form form = pane?.ActiveTab?.Window;
	if (form == null) {
		form = pane?.Parent?.FindForm();
	}
	if (form != null) {
		// The time is stamped only when a form could be resolved, from the active tab or from the
		// pane's parent.
		LastClosedTime = DateTime.Now;
	}
	lastClickedItem = null;
	global::Explorer.ExplorerView view = pane?.ActiveTab?.Window as global::Explorer.ExplorerView;
	if (view != null) {
		view.IsSelectionPending = false;
	}
	global::Explorer.NodeListForm listForm = pane?.ActiveTab?.Window as global::Explorer.NodeListForm;
	if (listForm != null) {
		listForm.Pending = false;
	}
	global::AppWindows.HostForm host = pane?.ActiveTab?.Window as global::AppWindows.HostForm;
	if (host != null) {
		host.IsDirty = false;
	}
	global::Explorer.BrowserForm browser = pane?.ActiveTab?.Window as global::Explorer.BrowserForm;
	if (browser != null) {
		// The tree menu is closed before a browser loses preview focus; the top-panel fallback
		// mirrors the active-tab case.
		if (fenbeTix.fenbeTix.UiStyle.TreeMenu.Visible) {
			fenbeTix.fenbeTix.UiStyle.TreeMenu.Close();
		}
		browser.PreviewFocused = false;
	} else {
		global::Explorer.BrowserForm browser2 = pane?.GetTopPanel()?.ActiveTab?.Window as global::Explorer.BrowserForm;
		if (browser2 != null) {
			if (fenbeTix.fenbeTix.UiStyle.TreeMenu.Visible) {
				fenbeTix.fenbeTix.UiStyle.TreeMenu.Close();
			}
			browser2.PreviewFocused = false;
		}
	}
	fenbeTix.fenbeTix.UiStyle.A(true, false);
}

/// <summary>
/// The pane's Tag is checked against the explorer views, the node lists (a dictionary keyed by
/// form) and the browsers, in that order. Only the first collection that holds the Tag is changed.
/// </summary>
public void RemoveFromLists(DockHost pane)
{
	if (pane?.Tag is global::Explorer.ExplorerView) {
		if (fenbeTix.fenbeTix.dockWindows.Contains(pane?.Tag as global::Explorer.ExplorerView)) {
			fenbeTix.fenbeTix.dockWindows.Remove((global::Explorer.ExplorerView)pane?.Tag);
			return;
		}
	}
	if (pane?.Tag is global::Explorer.NodeListForm) {
		if (fenbeTix.fenbeTix.nodeLists.ContainsKey(pane?.Tag as global::Explorer.NodeListForm)) {
			fenbeTix.fenbeTix.nodeLists.Remove((global::Explorer.NodeListForm)pane?.Tag);
			return;
		}
	}
	if (pane?.Tag is global::Explorer.BrowserForm && fenbeTix.fenbeTix.browsers.Contains(pane?.Tag as global::Explorer.BrowserForm)) {
		fenbeTix.fenbeTix.browsers.Remove((global::Explorer.BrowserForm)pane?.Tag);
	}
}

/// <summary>
/// A null pane or Tag gives false.
/// </summary>
public bool HasPopupTag(DockHost pane)
{
	if (pane?.Tag is global::AppWindows.HostForm) {
		return true;
	}
	return false;
}

/// <summary>
/// Removes every explorer view whose ParentHost is this pane, not only the first one.
/// </summary>
public void RemoveFormFromList(DockHost pane)
{
	// A copy of dockWindows is enumerated, so every match can be removed from dockWindows during the loop.
	foreach (global::Explorer.ExplorerView view in new List<global::Explorer.ExplorerView>(fenbeTix.fenbeTix.dockWindows)) {
		if (view.ParentHost == pane) {
			fenbeTix.fenbeTix.dockWindows.Remove(view);
		}
	}
}

public void SetMainFormVisible(bool p1)
{
	fenbeTix.fenbeTix.UiStyle.A(p1, false);
}

public static void ShowMainFormWithText(bool p1, string p2)
{
	fenbeTix.fenbeTix.LogMessage(0, p1, p2);
}

/// <summary>
/// Stopping the timer first makes the click fire only once per Start.
/// </summary>
private static void OnClickTimerTick(object sender, EventArgs e)
{
	ClickTimer.Stop();
	if (ClickTimer.Tag is ToolStripButton toolStripButton) {
		toolStripButton.PerformClick();
	}
}
	}
}
