using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using Resources;

namespace Explorer
{
	public partial class BrowserForm : DockForm
	{
		public static Color DarkPanelColor = Color.FromArgb(45, 45, 48);

		public static Color DarkBorderColor = Color.FromArgb(27, 27, 28);

		public static int[] ZoomLevels = new int[] { 150, 200, 300, 400, 500, 600 };

		public static int DefaultWidth2 = 400;

		public static int LoadDelayMs = 2000;

		public static OrderedDictionary PageIndex = new OrderedDictionary();

		public static OrderedDictionary PageNodes = new OrderedDictionary();

		public static PreviewPopup Pages = new PreviewPopup();

		public static List<string> PendingPaths = new List<string>();

		public class TagRefresher
		{
			public TagRefresher()
			{
			}

			public TagRefresher(TreeNode[] nodes, int index, PictureBox display, BrowserForm owner)
			{
				this.Nodes = nodes;
				this.Index = index;
				this.Display = display;
				this.Owner = owner;
			}

			public TreeNode CurrentNode()
			{
				return this.Nodes[this.Index];
			}

			public Image RenderImage()
			{
				this.NeedsRedraw = true;
				return this.Render();
			}

			public Image Render()
			{
				try
				{
					// Index 0 is the root entry; overlay lookup then uses the node itself instead
					// of Nodes[0].
					bool flag = this.Index == 0;
					TreeNode treeNode = this.Nodes[this.Index];
					TreeNode treeNode2 = this.Nodes[0];
					// Render only draws once per request: the flag is cleared before drawing, so a
					// second call returns null until RenderImage sets it again.
					if (this.NeedsRedraw)
					{
						this.NeedsRedraw = false;
						// A cached bitmap at this index, or no display box, skips drawing and the
						// method returns null.
						if (this.Display != null && (this.Bitmaps == null || this.Bitmaps[this.Index] == null))
						{
							if (treeNode != null)
							{
								Image image = ExplorerView.GetNodeBitmap(treeNode);
								if (image != null)
								{
									TreeNode treeNode3 = ((flag && NodeHelper.IsVisibleRoot(treeNode)) ? treeNode : treeNode2);
									if (treeNode3 != null)
									{
										List<TreeNode> gvy = ((TreeItem)treeNode3.Tag).Context.Nodes;
										if (gvy != null)
										{
											// Returns -1 when no match is found in gvy; the
											// overlay source then falls back to the node's own
											// context.
											int num = ItemFinder.SearchIndex(gvy, NodeHelper.IsVisibleRoot(treeNode) ? ((TreeItem)(flag ? treeNode3 : treeNode).Tag).Context.CurrentName : ((((TreeItem)treeNode.Tag).Context.Nodes.Count != 0) ? ((TreeItem)treeNode.Tag).Context.CurrentName : ((TreeItem)treeNode.Tag).FullPath), true, false, false, -1, 1, true);
											Image image2;
											Image image3;
											Image image4;
											if (fenbeTix.fenbeTix.LoadNodeIcons(num != -1 && NodeHelper.IsVisibleRoot(treeNode2), false, (num != -1) ? gvy[num] : ((TreeItem)treeNode.Tag).Context.CurrentNode, out image2, out image3, out image4))
											{
												// Overlays are drawn straight onto the node bitmap,
												// so the returned image already carries them; the
												// Graphics object is disposed once drawing ends.
												Graphics graphics = Graphics.FromImage(image);
												if (image2 != null)
												{
													if (graphics != null)
													{
														// The three overlays are laid out in 16-pixel cells:
														// first at (0,0), second at (16,0), third at (0,16).
														graphics.DrawImage(image2, 0, 0);
													}
													if (((TreeItem)treeNode2.Tag).Context.CurrentIndex == num)
													{
														if (graphics != null)
														{
															graphics.DrawImage(IconResources.cp(), 0, 0);
														}
													}
												}
												if (image3 != null)
												{
													if (graphics != null)
													{
														graphics.DrawImage(image3, 16, 0);
													}
												}
												if (image4 != null)
												{
													if (graphics != null)
													{
														graphics.DrawImage(image4, 0, 16);
													}
												}
												graphics.Dispose();
											}
										}
									}
									try
									{
										Image image5 = this.Display.Image;
										if (image5 != null)
										{
											image5.Dispose();
										}
									}
									catch (Exception ex)
									{
										fenbeTix.fenbeTix.LogMessage(1, true, StringTable.GetString6316() + ex.Message);
										fenbeTix.fenbeTix.LogMessage(1, false, ex.StackTrace);
									}
									Image image6;
									// The previous image was disposed first so each redraw does
									// not leak a GDI bitmap; the new image is assigned and
									// returned as the same reference.
									this.Display.Image = (image6 = image);
									return image6;
								}
							}
						}
					}
				}
				catch (Exception ex2)
				{
					fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetString6317() + ex2.Message);
					fenbeTix.fenbeTix.LogMessage(0, false, ex2.StackTrace);
				}
				return null;
			}

			public Bitmap[] Bitmaps;

			public TreeNode[] Nodes;

			public int Index;

			public bool NeedsRedraw = true;

			public PictureBox Display;

			public BrowserForm Owner;
		}

		/// <summary>
		/// Runs static methods on the thread pool; every job's first argument must be a
		/// ScanJobHolder, or CancelAndWait and SetPaused throw on the cast.
		/// </summary>
		public class BackgroundWorkQueue
		{
			public void Enqueue(WaitCallback callback, params object[] args)
			{
				BrowserForm.BackgroundWorkQueue.QueuedWork work = new BrowserForm.BackgroundWorkQueue.QueuedWork();
				work.Arguments = args;
				// Only the MethodInfo is kept and invoked with a null target, so the callback must
				// be a static method.
				work.Method = callback.Method;
				work.Done = new AutoResetEvent(false);
				BrowserForm.BackgroundWorkQueue.QueuedWork work2 = work;
				// The list is not locked; Enqueue, SetPaused and CancelAndWait are expected on one
				// thread.
				this.workItems.Add(work2);
				ThreadPool.QueueUserWorkItem(new WaitCallback(this.RunWork), work2);
			}

			private void RunWork(object state)
			{
				BrowserForm.BackgroundWorkQueue.QueuedWork work = (BrowserForm.BackgroundWorkQueue.QueuedWork)state;
				try
				{
					work.Method.Invoke(null, work.Arguments);
				}
				catch (Exception ex)
				{
					fenbeTix.fenbeTix.LogMessage(0, false, ex.ToString());
				}
				finally
				{
					// Done is set even if the invoked method throws, so CancelAndWait does not
					// block on that job.
					work.Done.Set();
				}
			}

			/// <summary>
			/// Counts jobs queued since the last CancelAndWait, including ones already finished.
			/// </summary>
			public int PendingCount()
			{
				return this.workItems.Count;
			}

			public void CancelAndWait()
			{
				using (List<BrowserForm.BackgroundWorkQueue.QueuedWork>.Enumerator enumerator = this.workItems.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						BrowserForm.BackgroundWorkQueue.QueuedWork work = enumerator.Current;
						((BrowserForm.ScanJobHolder)work.Arguments[0]).State.Cancelled = true;
						((BrowserForm.ScanJobHolder)work.Arguments[0]).State.Paused = false;
						work.Done.WaitOne();
					}
				}
				// Cleared only after every job has signalled, so no job is dropped while it is
				// still running.
				this.workItems.Clear();
			}

			public void SetPaused(bool paused)
			{
				using (List<BrowserForm.BackgroundWorkQueue.QueuedWork>.Enumerator enumerator = this.workItems.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						BrowserForm.BackgroundWorkQueue.QueuedWork work = enumerator.Current;
						((BrowserForm.ScanJobHolder)work.Arguments[0]).State.Paused = paused;
					}
				}
			}

			private readonly List<BrowserForm.BackgroundWorkQueue.QueuedWork> workItems = new List<BrowserForm.BackgroundWorkQueue.QueuedWork>();

			private class QueuedWork
			{
				public MethodInfo Method
				{
					get
					{
						return this.method;
					}
					set
					{
						this.method = value;
					}
				}

				public object[] Arguments
				{
					get
					{
						return this.arguments;
					}
					set
					{
						this.arguments = value;
					}
				}

				public AutoResetEvent Done
				{
					get
					{
						return this.done;
					}
					set
					{
						this.done = value;
					}
				}

				private MethodInfo method;

				private object[] arguments;

				private AutoResetEvent done;
			}
		}

		public class ScanJob
		{
			public bool Cancelled;

			public bool Paused;

			public List<TreeNode> Nodes;

			public int Index;

			public Control Control;
		}

		public class ScanJobHolder
		{
			public ScanJobHolder(BrowserForm.ScanJob state)
			{
				this.State = state;
			}

			public BrowserForm.ScanJob State;
		}

		private class ClickInfo
		{
			public Color Tint = Color.Black;

			public NodeLayout Layout;

			public Point Location;

			public TreeNode Node;
		}

		private struct CellMetrics
		{
			public uint Key;

			public uint Seed;

			public int OffsetX;

			public int OffsetY;

			public uint Stride;

			public int Gap;

			public int Anchor;
		}

		#region Fields

		// Viewer state read by BrowserForm.cs, .2 and .3 under one name each.
		private ExplorerView ownerContext;

		private TreeNode currentNode;

		private ListViewItem currentItem;

		private ListViewItem originalItem;

		private ListViewItem pendingItem;

		private TreeNode pagedNode;

		private TreeNode listingNode;

		private List<TreeNode> pageNodes = new List<TreeNode>();

		private List<TreeNode> folderNodes = new List<TreeNode>();

		private List<TreeNode> savedNodes;

		private List<TreeNode> FilteredNodes;

		private List<ListViewItem> VisibleItems = new List<ListViewItem>();

		private List<int> MatchIndices = new List<int>();

		private int VisibleItemCount;

		private object cachedPages;

		private int browseMode;

		private int pageIndex;

		private int pageLimit;

		private int pageStart;

		private int nextPageStart;

		private int pageSize = 16;

		private int maxVisible = 16;

		private int visibleCount;

		private int currentCount;

		private bool pageModeActive;

		private int viewStyle;

		private int FilterFlags;

		private bool FilterRecursive;

		public int SortColumn;

		public SortOrder SortOrder = SortOrder.Ascending;

		private int LastSortColumn = -2;

		private SortOrder LastSortOrder;

		private bool groupFilterEnabled;

		private bool parentFilterEnabled;

		private bool filterPaused;

		private bool searchActive;

		private bool followSelection = true;

		private bool followSelectionSnapshot;

		private bool syncSelection = true;

		private bool highlightSelection = true;

		private bool openInList;

		private bool expandListing;

		private bool keepListFocus;

		private bool wheelNavigates = true;

		private bool useLocalDirection;

		private bool localReversed;

		private bool defaultReversed;

		private bool previewEnabled = true;

		private bool previewFocused;

		private bool clearPathPending;

		private bool refreshPending;

		private bool refreshOnShow;

		private bool delayedUpdateActive;

		private bool pendingUiRefresh;

		private bool delayRefresh;

		private bool scrollSyncing;

		private string shownPath = StringTable.GetString0();

		private string previewTitle = StringTable.GetString0();

		private string previewSubtitle = StringTable.GetString0();

		private string statusText = StringTable.GetString0();

		private bool imageShown;

		private bool imageScrolled;

		private bool canToggleImageMode = true;

		private Image currentImage;

		private Image rotatedImage;

		private int rotation;

		private double zoom = 1.0;

		private double fitZoom = 1.0;

		private int[] zoomSteps = new int[] { 10, 25, 50, 75, 100, 150, 200, 300, 400, 800 };

		private int zoomStepIndex = 4;

		private int sizeModeIndex = 2;

		// Picture box size mode of each size mode: 0 zoom steps, 1 shrink to fit, 2 fit, 3 actual size.
		private int[] sizeModes = new int[] { (int)PictureBoxSizeMode.Zoom, (int)PictureBoxSizeMode.Zoom, (int)PictureBoxSizeMode.Zoom, (int)PictureBoxSizeMode.CenterImage };

		private int tabWidth = 4;

		private int textScrollLine;

		private MemoryStream sheetStream;

		private bool sheetAvailable = true;

		private int sheetWidth = 100;

		private int sheetHeight = 4;

		private int sheetColumns = 4;

		private bool showLabels = true;

		private int viewMode;

		private int zoomLevel = 3;

		private int layoutStyle;

		private int iconSize = 32;

		private bool toolbarVisible = true;

		private bool statusBarVisible = true;

		private bool detailsVisible;

		private bool gridVisible;

		private bool showHiddenFiles;

		private bool compactMode;

		private bool saveSettings;

		private bool hasSelection;

		private Point lastMousePosition;

		private bool pointerActive;

		private bool cursorHidden;

		private Cursor hiddenCursor;

		private Point dragStart;

		private bool dragged;

		private Keys PressedKey;

		private bool ControlsEnabled = true;

		private bool KeepBarsVisible;

		private bool ForceShowBar;

		private bool BarHotTracking;

		private bool ForceShowToolbar;

		private bool ToolbarAutoShow;

		private bool HoverActive;

		private bool ShowItemNames = true;

		private bool PreviewEnabled = true;

		private int HideDelay = 1500;

		private int ZoomIndex = 1;

		private bool IsUpdatingPosition;

		private bool IsScrolling;

		private TipForm PositionTip = new TipForm { BackColor = Color.LightYellow };

		private NodeLayout ThumbnailPopup = new NodeLayout();

		private Form popupForm;

		private BrowserForm.BackgroundWorkQueue thumbnailQueue = new BrowserForm.BackgroundWorkQueue();

		// Sheet controls of another version of this window; this designer has none of them.
		private ToolStripItem sheetContextItem;

		private ToolStripItem sheetTreeItem;

		private ToolStripItem refreshSheetButton;

		private ToolStripItem refreshSheetMenuItem;

		[DllImport("user32.dll")]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

		#endregion

		public BrowserForm(string title)
		{
			InitializeComponent();
			Text = title;
			hiddenCursor = new Cursor(new Bitmap(16, 16).GetHicon());
			// The wheel, the image box's key scrolling and the page keys of the position bar cannot
			// be wired in the designer.
			imageBox.MouseWheel += new MouseEventHandler(OnMouseActivate);
			contentPanel.MouseWheel += new MouseEventHandler(OnMouseActivate);
			infoTextBox.MouseWheel += new MouseEventHandler(HandleMouseWheel);
			imageBox.AddScrollHandler(new ScrollEventHandler(OnImageScroll));
			imageBox.KeyUp += new KeyEventHandler(OnViewerKeyUp);
			contentPanel.KeyUp += new KeyEventHandler(OnViewerKeyUp);
			imageBox.PreviewKeyDown += new PreviewKeyDownEventHandler(OnContentPanelPreviewKeyDown);
			scrubBar.KeyDown += new KeyEventHandler(HandlePageKeys);
			contextItem27.Click += new EventHandler(RebuildPage);
			contextItem28.Click += new EventHandler(OnCommandClick);
			dropDown9Item1.Click += new EventHandler(RebuildPage);
			dropDown9Item2.Click += new EventHandler(RebuildPage);
			// The zoom menu holds one item per zoom step; OnZoomChanged reads the step index from
			// the Tag.
			for (int i = 0; i < zoomSteps.Length; i++)
			{
				App.FileTree.MenuItem item = new App.FileTree.MenuItem();
				item.Text = zoomSteps[i].ToString() + StringTable.GetString0();
				item.Tag = i;
				item.Click += new EventHandler(OnZoomChanged);
				dropDown2.Items.Add(item);
			}
			ApplyViewSettings(viewMode, zoomLevel);
		}

		#region Members used by other windows

		/// <summary>
		/// The node whose listing opened this viewer; a standalone viewer closes once it is gone.
		/// The docked viewers show the listings that the current catalog opens: theirs is the
		/// catalog's.
		/// </summary>
		public TreeNode SourceNode
		{
			get { return WindowType == DisplayMode.Standalone ? sourceNode : fenbeTix.fenbeTix.ItemCatalog.SourceNode; }
			set { sourceNode = value; }
		}

		private TreeNode sourceNode;

		/// <summary>
		/// 1 shows the links of a node in place of the node itself.
		/// </summary>
		public int LinkMode;

		public bool PreferLinks;

		public bool InTreeMode;

		public int PreviewIndex;

		public ToolStrip ToolBar
		{
			get { return toolStrip; }
		}

		public Panel ContentPanel
		{
			get { return contentPanel; }
		}

		public ExplorerView OwnerView
		{
			get { return ownerContext; }
		}

		public TreeNode CurrentNode
		{
			get { return currentNode; }
		}

		public ListViewItem CurrentItem
		{
			get { return currentItem; }
		}

		/// <summary>
		/// Shows one of the nodes that fenbeTix.PopulateListItem collected for node: the entry at
		/// index of nodes read from stream, or message as text when there is nothing to read.
		/// </summary>
		public void ShowItem(ExplorerView view, TreeNode node, ListViewItem item, string caption, bool isImage, string message, List<TreeNode> nodes, int index, int offset, bool fromFile, bool highQuality, Stream stream, double zoomLevel)
		{
			ownerContext = view ?? ownerContext;
			currentItem = item;
			currentNode = node;
			pageNodes = nodes ?? new List<TreeNode>();
			pageIndex = (index >= 0 && index < pageNodes.Count) ? index : 0;
			SetPageOffset(offset);
			string path = StringTable.GetString0();
			if (message == StringTable.GetString0() && pageNodes.Count != 0)
			{
				path = ((TreeItem)pageNodes[pageIndex].Tag).FullPath;
			}
			UpdateNeighbourFolders();
			// The callers give 0.0 for no zoom: the picture keeps the current one.
			UpdatePreview(node, caption, isImage, message, path, pageNodes.Count, fromFile, false, null, stream, zoomLevel > 0.0 ? zoomLevel : zoom);
			StartThumbnailScan(pageNodes);
		}

		/// <summary>
		/// Shows node itself; a null node clears the viewer.
		/// </summary>
		public void ShowNode(TreeNode node, ListViewItem item)
		{
			if (node == null)
			{
				ClearContent(true);
				return;
			}
			ShowItem(ownerContext, node, item, node.Text, false, StringTable.GetString0(), new List<TreeNode>(), 0, 0, false, false, null, 0.0);
		}

		/// <summary>
		/// Empties the viewer; with resetNode the shown node is forgotten too.
		/// </summary>
		public void ClearContent(bool resetNode)
		{
			thumbnailQueue.CancelAndWait();
			HidePopups();
			ClearPreview();
			if (resetNode)
			{
				currentNode = null;
				currentItem = null;
				pageNodes = new List<TreeNode>();
				folderNodes = new List<TreeNode>();
				savedNodes = null;
				SetSheetMode(0);
			}
			UpdateStatusBar();
		}

		/// <summary>
		/// Activates the window and gives focus to the pane that shows the content.
		/// </summary>
		public bool TryActivate(bool focus)
		{
			if (IsDisposed)
			{
				return false;
			}
			if (focus)
			{
				FocusPreview(this, EventArgs.Empty);
			}
			return ActivateContent();
		}

		public bool IsFloating()
		{
			return ParentHost != null && ParentHost.FindForm() is FloatWindow;
		}

		public void SetActive(bool active)
		{
			ControlsEnabled = active;
			toolStrip.Enabled = active;
			contentPanel.Enabled = active;
		}

		#endregion

		#region Preview helpers

		/// <summary>
		/// Shows the cursor again after the idle timer has hidden it.
		/// </summary>
		private void ApplyPreview(bool autoHide)
		{
			imageBox.Cursor = Cursors.Default;
			infoTextBox.Cursor = Cursors.IBeam;
			cursorHidden = false;
			if (!autoHide)
			{
				waitCursorTimer.Stop();
			}
		}

		private void HideScrubBar()
		{
			pointerTimer.Stop();
			sliderPanel.Visible = false;
			overlayPanel1.Visible = false;
			overlayPanel2.Visible = false;
			overlayPanel3.Visible = false;
			positionPanel.Visible = false;
			HideTextTip(PositionTip);
			HideThumbnail(ThumbnailPopup);
		}

		private void HideToolbar()
		{
			popupTimer.Stop();
			infoPanel1.Visible = false;
			infoPanel2.Visible = false;
		}

		private void HidePopups()
		{
			delayedActionTimer.Stop();
			HideTextTip(PositionTip);
			HideThumbnail(ThumbnailPopup);
			if (popupForm != null && popupForm.Visible)
			{
				popupForm.Hide();
			}
		}

		private void StopHoverTimer()
		{
			pointerTimer.Stop();
			popupTimer.Stop();
			delayedActionTimer.Stop();
		}

		private void ClearPreview()
		{
			imageBox.Image = null;
			currentImage = null;
			rotatedImage = null;
			imageShown = false;
			shownPath = StringTable.GetString0();
			imageBox.Hide();
			infoTextBox.Text = StringTable.GetString0();
			infoTextBox.Show();
		}

		/// <summary>
		/// Switches the content pane between the picture (true) and the text box (false).
		/// </summary>
		private void SetImageMode(bool image)
		{
			imageBox.Visible = image;
			infoTextBox.Visible = !image;
			overlayLabel.Visible = image && detailsVisible && overlayLabel.Text != StringTable.GetString0();
		}

		/// <summary>
		/// Puts the pane of mode (0 picture, 1 contact sheet, 2 text) above the other one.
		/// </summary>
		private void SetPanelMode(int mode)
		{
			if (mode == 2)
			{
				imageBox.SendToBack();
			}
			else
			{
				infoTextBox.SendToBack();
			}
		}

		private void EnableTextCommands(bool enabled)
		{
			bool hasText = enabled && infoTextBox.TextLength != 0;
			contextItem6.Enabled = (toolbarItem15.Enabled = hasText);
			contextItem7.Enabled = (toolbarItem16.Enabled = hasText);
		}

		/// <summary>
		/// Text commands show for text; the zoom and rotate commands only work on a picture.
		/// </summary>
		private void ShowTextCommands(bool visible)
		{
			contextItem6.Visible = (toolbarItem15.Visible = visible);
			contextItem7.Visible = (toolbarItem16.Visible = visible);
			if (visible)
			{
				toolbarItem1.Enabled = (contextItem1.Enabled = (toolbarItem2.Enabled = (contextItem2.Enabled = false)));
				toolbarItem3.Enabled = (contextItem3.Enabled = (contextItem4.Enabled = (toolbarItem4.Enabled = (contextItem5.Enabled = false))));
			}
		}

		private void FocusItemList()
		{
			ListView list = currentItem?.ListView;
			if (list != null && list.CanFocus)
			{
				list.Focus();
			}
		}

		/// <summary>
		/// Sets the first node of the next contact sheet page.
		/// </summary>
		private void SetPageOffset(int offset)
		{
			nextPageStart = offset;
		}

		private void SetSizeMode(int mode)
		{
			sizeModeIndex = mode;
			imageBox.SizeMode = (PictureBoxSizeMode)sizeModes[mode];
			if (mode == 2)
			{
				zoom = -1.0;
			}
			foreach (ToolStripItem item in dropDown1.Items)
			{
				ToolStripMenuItem menuItem = item as ToolStripMenuItem;
				if (menuItem != null && menuItem.Tag is string)
				{
					menuItem.Checked = (string)menuItem.Tag == mode.ToString();
				}
			}
			FitImage();
			UpdateStatusBar();
		}

		/// <summary>
		/// Works out the zoom that fits the picture into the pane and applies the size mode: 1
		/// shrinks large pictures only, 2 always fits, 3 shows the actual size, 0 keeps the zoom
		/// step.
		/// </summary>
		private void FitImage()
		{
			Image image = imageBox.Image;
			Size panel = contentPanel.ClientSize;
			if (image == null || panel.Width <= 0 || panel.Height <= 0)
			{
				return;
			}
			fitZoom = Math.Min((double)panel.Width / image.Width, (double)panel.Height / image.Height);
			switch (sizeModeIndex)
			{
				case 1:
					zoom = Math.Min(1.0, fitZoom);
					break;
				case 2:
					zoom = fitZoom;
					break;
				case 3:
					zoom = 1.0;
					break;
				default:
					if (zoom <= 0.0)
					{
						zoom = zoomSteps[zoomStepIndex] / 100.0;
					}
					break;
			}
			LayoutImage();
		}

		private void LayoutImage()
		{
			Image image = imageBox.Image;
			if (image == null)
			{
				return;
			}
			if (sizeModeIndex == 3)
			{
				imageBox.Bounds = contentPanel.ClientRectangle;
				return;
			}
			imageBox.Size = new Size(Math.Max(1, (int)(image.Width * zoom)), Math.Max(1, (int)(image.Height * zoom)));
			ScrollTo(imageBox.Left, imageBox.Top);
		}

		/// <summary>
		/// Moves the picture to (x, y): it is centred on an axis where it fits the pane and is
		/// otherwise kept covering the pane.
		/// </summary>
		private void ScrollTo(int x, int y)
		{
			Size panel = contentPanel.ClientSize;
			x = (imageBox.Width <= panel.Width) ? (panel.Width - imageBox.Width) / 2 : Math.Min(0, Math.Max(panel.Width - imageBox.Width, x));
			y = (imageBox.Height <= panel.Height) ? (panel.Height - imageBox.Height) / 2 : Math.Min(0, Math.Max(panel.Height - imageBox.Height, y));
			imageBox.Location = new Point(x, y);
			imageScrolled = x != 0 || y != 0;
		}

		private void ApplyZoomStep(int sizeMode, int step)
		{
			zoomStepIndex = Math.Max(0, Math.Min(zoomSteps.Length - 1, step));
			if (sizeMode == 0)
			{
				zoom = zoomSteps[zoomStepIndex] / 100.0;
			}
			foreach (ToolStripItem item in dropDown2.Items)
			{
				ToolStripMenuItem menuItem = item as ToolStripMenuItem;
				if (menuItem != null && menuItem.Tag is int)
				{
					menuItem.Checked = (int)menuItem.Tag == zoomStepIndex;
				}
			}
			LayoutImage();
		}

		/// <summary>
		/// Zooms one step in or out from the current zoom, keeping the point (x, y) of the
		/// picture box in place.
		/// </summary>
		private void ZoomAt(bool zoomIn, int x, int y)
		{
			if (imageBox.Image == null)
			{
				return;
			}
			int nearest = 0;
			for (int i = 0; i < zoomSteps.Length; i++)
			{
				if (Math.Abs(zoomSteps[i] / 100.0 - zoom) < Math.Abs(zoomSteps[nearest] / 100.0 - zoom))
				{
					nearest = i;
				}
			}
			double oldZoom = zoom;
			sizeModeIndex = 0;
			imageBox.SizeMode = (PictureBoxSizeMode)sizeModes[0];
			ApplyZoomStep(0, zoomIn ? nearest + 1 : nearest - 1);
			double ratio = (oldZoom > 0.0) ? zoom / oldZoom : 1.0;
			ScrollTo(imageBox.Left - (int)(x * (ratio - 1.0)), imageBox.Top - (int)(y * (ratio - 1.0)));
		}

		/// <summary>
		/// Turns image to quarter turn r (0 to 3). A picture that has not been turned yet is
		/// turned from 0, one that was turned here from the current rotation.
		/// </summary>
		private void RotateTo(int r, Image image)
		{
			int applied = ReferenceEquals(image, rotatedImage) ? rotation : 0;
			int turns = ((r - applied) % 4 + 4) % 4;
			if (image != null && turns != 0)
			{
				image.RotateFlip(turns == 1 ? RotateFlipType.Rotate90FlipNone : turns == 2 ? RotateFlipType.Rotate180FlipNone : RotateFlipType.Rotate270FlipNone);
			}
			rotatedImage = image;
			rotation = r;
			foreach (ToolStripItem item in dropDown3.Items)
			{
				ToolStripMenuItem menuItem = item as ToolStripMenuItem;
				if (menuItem != null && menuItem.Tag is string)
				{
					menuItem.Checked = (string)menuItem.Tag == r.ToString();
				}
			}
			if (image != null)
			{
				imageBox.Image = image;
				FitImage();
				imageBox.Invalidate();
			}
		}

		private void UpdateNavigation()
		{
			UpdateNavigationState(wheelNavigates);
		}

		/// <summary>
		/// Brings the position bar, the contact sheet commands and the neighbour folder commands in
		/// line with what is shown. When the wheel navigates, the picture box takes the focus on
		/// its first wheel turn.
		/// </summary>
		private void UpdateNavigationState(bool wheel)
		{
			imageBox.FocusPending = wheel;
			if (browseMode == 0)
			{
				CollectVisibleNodes(ownerContext, currentItem?.ListView, currentItem);
			}
			else
			{
				ResetScrollRange();
			}
			bool hasNode = currentNode != null;
			contextItem10.Enabled = (toolbarItem23.Enabled = hasNode);
			contextItem11.Enabled = (toolbarItem33.Enabled = hasNode && (currentItem?.ListView != null || browseMode == 2));
			toolbarItem32.Enabled = hasNode && (infoLabel1.Tag != null || infoLabel2.Tag != null || browseMode == 0);
			toolbarItem19.Enabled = (toolbarItem19.Visible = browseMode != 0);
			toolbarItem23.Checked = (contextItem10.Checked = browseMode == 1);
			toolbarItem33.Checked = (contextItem11.Checked = browseMode == 2);
			toolbarItem24.Enabled = contextItem21.Enabled;
			toolbarItem29.Enabled = contextItem14.Enabled;
			toolbarItem28.Enabled = contextItem15.Enabled;
			contextItem18.Enabled = (contextItem24.Enabled = contextItem16.Enabled);
			contextItem19.Enabled = (contextItem25.Enabled = contextItem17.Enabled);
			subMenuItem1.Enabled = (toolbarItem20.Enabled = canToggleImageMode && hasNode);
		}

		/// <summary>
		/// Sets the previous and next folder of the shown node's folder as the targets of the
		/// primary and secondary commands, with their pictures in the two info panels.
		/// </summary>
		private void UpdateNeighbourFolders()
		{
			TreeNode folder = (currentItem?.ListView?.Tag as TreeNode) ?? currentNode?.Parent;
			SetNeighbourFolder(infoLabel1, infoPicture1, infoPanel1, folder?.PrevNode);
			SetNeighbourFolder(infoLabel2, infoPicture2, infoPanel2, folder?.NextNode);
		}

		private void SetNeighbourFolder(Label label, PictureBox picture, Panel panel, TreeNode node)
		{
			TagRefresher refresher = (node == null) ? null : new TagRefresher(new TreeNode[] { node.Parent, node }, 1, picture, this);
			label.Tag = refresher;
			picture.Tag = refresher;
			label.Text = (node != null) ? node.Text : StringTable.GetString0();
			panel.Enabled = node != null;
		}

		private void UpdateStatusBar()
		{
			int count = (browseMode != 0) ? pageNodes.Count : VisibleItems.Count;
			int position = (browseMode != 0) ? pageIndex + 1 : scrubBar.Value;
			positionLabel.Text = position.ToString() + StringTable.GetString19() + count.ToString();
			statusText = positionLabel.Text;
			if (imageShown && imageBox.Image != null)
			{
				statusText += StringTable.PageOpen() + ((int)Math.Round(zoom * 100.0)).ToString() + StringTable.PageClose();
			}
			if (statusBarVisible && !toolTip.Active)
			{
				fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = StringTable.StatusPrefix() + statusText;
			}
		}

		/// <summary>
		/// Shows texts[index] as the viewer's status.
		/// </summary>
		private void SetStatus(string title, Image icon, int index, string[] texts, Bitmap[] icons)
		{
			statusText = (texts != null && index < texts.Length) ? texts[index] : StringTable.GetString0();
			pageCountLabel.Text = title ?? StringTable.GetString0();
			if (statusBarVisible && !toolTip.Active)
			{
				fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = StringTable.StatusPrefix() + statusText;
			}
		}

		private void RefreshPreview()
		{
			contentPanel.Invalidate(true);
			contentPanel.Update();
		}

		/// <summary>
		/// Shows node again, reading its file anew.
		/// </summary>
		private void ReloadNode(TreeNode node, ListViewItem item)
		{
			statusText = StringTable.GetString0();
			shownPath = StringTable.GetString0();
			if (node != null)
			{
				fenbeTix.fenbeTix.OpenItem(ownerContext, this, node, item);
			}
			else
			{
				ClearContent(true);
			}
		}

		private void StartThumbnailScan(List<TreeNode> nodes)
		{
			thumbnailQueue.CancelAndWait();
			if (nodes != null && nodes.Count > 1)
			{
				thumbnailQueue.Enqueue(new WaitCallback(ScanThumbnails), new BrowserForm.ScanJobHolder(new BrowserForm.ScanJob { Nodes = new List<TreeNode>(nodes) }));
			}
		}

		#endregion

		#region Contact sheet helpers

		private void SetSheetMode(int mode)
		{
			// The item shown before a sheet is entered is shown again when the sheet is left.
			if (browseMode == 0 && mode != 0)
			{
				originalItem = currentItem;
			}
			browseMode = mode;
			if (mode == 0)
			{
				sheetStream = null;
			}
			toolbarItem23.Checked = (contextItem10.Checked = mode == 1);
			toolbarItem33.Checked = (contextItem11.Checked = mode == 2);
			toolbarItem19.Enabled = (toolbarItem19.Visible = mode != 0);
		}

		private void ApplyViewMode(int mode)
		{
			viewMode = mode;
			ApplyViewSettings(viewMode, zoomLevel);
		}

		private void ApplyZoom(int level)
		{
			zoomLevel = level;
			ApplyViewSettings(viewMode, zoomLevel);
		}

		/// <summary>
		/// Works out the sheet grid: zoom level n gives n + 1 columns; view mode 0 has as many
		/// rows, 1 half as many and 2 a single row.
		/// </summary>
		private void ApplyViewSettings(int mode, int level)
		{
			sheetHeight = Math.Max(1, level + 1);
			sheetColumns = (mode == 2) ? 1 : (mode == 1) ? Math.Max(1, sheetHeight / 2) : sheetHeight;
			pageSize = sheetHeight * sheetColumns;
			maxVisible = pageSize;
		}

		/// <summary>
		/// Draws the sheet page that starts at start, when there is one.
		/// </summary>
		private void ShowSheetPage(int start)
		{
			if (browseMode == 0 || start < 0 || start >= pageNodes.Count)
			{
				return;
			}
			nextPageStart = start;
			RebuildPage(this, EventArgs.Empty);
		}

		/// <summary>
		/// Draws the current sheet again with the current settings, or shows the node again when no
		/// sheet is showing.
		/// </summary>
		private void RedrawSheet()
		{
			if (browseMode == 0)
			{
				ReloadNode(currentNode, currentItem);
				return;
			}
			int mode = browseMode;
			browseMode = 0;
			RebuildPage((mode == 1) ? toolbarItem23 : toolbarItem33, EventArgs.Empty);
		}

		private void ShowFrame(int frame)
		{
			visibleCount = frame;
			ApplyViewMode(frame % 3);
			RedrawSheet();
		}

		private TreeNode GetSheetRoot(TreeNode node, ListViewItem item)
		{
			return (item?.ListView?.Tag as TreeNode) ?? node;
		}

		private List<TreeNode> GetSelectedNodes(ListView listView)
		{
			List<TreeNode> nodes = new List<TreeNode>();
			if (listView != null)
			{
				foreach (ListViewItem item in listView.SelectedItems)
				{
					TreeNode node = item.Tag as TreeNode;
					if (node != null)
					{
						nodes.Add(node);
					}
				}
			}
			if (nodes.Count == 0 && currentNode != null)
			{
				nodes.Add(currentNode);
			}
			return nodes;
		}

		/// <summary>
		/// Lets a list view whose selection the sheet marks finish its pending layout first.
		/// </summary>
		private void PrepareListView(ListView listView)
		{
			if (listView != null && listView.IsHandleCreated)
			{
				listView.Update();
			}
		}

		private void ApplySorting()
		{
			if (SortColumn == 0 && pageNodes.Count > 1)
			{
				int sign = (SortOrder == SortOrder.Descending) ? -1 : 1;
				pageNodes.Sort((a, b) => sign * string.Compare(a.Text, b.Text, StringComparison.CurrentCultureIgnoreCase));
			}
			RedrawSheet();
		}

		private void ApplyIconSize(int size)
		{
			iconSize = size;
			infoPicture1.Size = (infoPicture2.Size = new Size(size, size));
			infoPanel1.Height = (infoPanel2.Height = size + 10);
		}

		private void ApplyLayoutStyle(int style)
		{
			layoutStyle = style;
			UpdateStatusBar();
		}

		private void SetShowHiddenFiles(bool show)
		{
			showHiddenFiles = show;
			RedrawSheet();
		}

		private void SetCompactMode(bool compact)
		{
			compactMode = compact;
			infoLabel1.Visible = (infoLabel2.Visible = !compact);
		}

		private void SetToolbarVisible(bool visible)
		{
			toolbarVisible = visible;
			subMenuItem8.Checked = visible;
			int bottom = contentPanel.Bottom;
			toolStrip.Visible = visible;
			contentPanel.Top = visible ? toolStrip.Bottom + 3 : 0;
			contentPanel.Height = bottom - contentPanel.Top;
		}

		private void SetStatusBarVisible(bool visible)
		{
			statusBarVisible = visible;
			subMenuItem9.Checked = visible;
			UpdateStatusBar();
		}

		/// <summary>
		/// Shows the details text over the picture.
		/// </summary>
		private void SetDetailsVisible(bool visible)
		{
			detailsVisible = visible;
			subMenuItem13.Checked = visible;
			overlayLabel.Text = previewSubtitle;
			overlayLabel.Visible = visible && imageShown && previewSubtitle != StringTable.GetString0();
			if (overlayLabel.Visible)
			{
				overlayLabel.BringToFront();
			}
		}

		public void SetGridVisible(bool visible)
		{
			gridVisible = visible;
			subMenuItem10.Checked = visible;
			imageBox.BorderStyle = visible ? BorderStyle.FixedSingle : BorderStyle.None;
		}

		/// <summary>
		/// Brings the custom vertical scroll bar in line with the text box (WM_VSCROLL side).
		/// </summary>
		private void GoToNextPage(bool keepValue)
		{
			SyncScrollBar(verticalScrollBar, 1, keepValue);
		}

		/// <summary>
		/// Brings the custom horizontal scroll bar in line with the text box (WM_HSCROLL side).
		/// </summary>
		private void GoToPreviousPage(bool keepValue)
		{
			SyncScrollBar((Control)horizontalScrollStrip as ScrollBar, 0, keepValue);
		}

		private void SyncScrollBar(ScrollBar bar, int side, bool setValue)
		{
			if (bar == null || !infoTextBox.IsHandleCreated)
			{
				return;
			}
			try
			{
				NativeMethods.ScrollInfo info = new NativeMethods.ScrollInfo { Mask = 23u };
				info.Size = (uint)Marshal.SizeOf(info);
				NativeMethods.GetScrollInfo(infoTextBox.Handle, side, ref info);
				bar.Minimum = info.Minimum;
				bar.Maximum = Math.Max(info.Minimum, info.Maximum);
				bar.LargeChange = Math.Max(1, (int)info.PageSize);
				if (setValue)
				{
					bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, info.Position));
				}
			}
			catch (Exception exception)
			{
				fenbeTix.fenbeTix.LogMessage(0, false, exception.Message);
			}
		}

		#endregion

		#region Navigation helpers

		/// <summary>
		/// Steps one item (direction 1 or -1) in reading order: a sheet page in a contact sheet,
		/// otherwise the neighbouring entry of the listing.
		/// </summary>
		private void NavigateStep(int direction)
		{
			if (useLocalDirection ? localReversed : defaultReversed)
			{
				direction = -direction;
			}
			if (browseMode != 0)
			{
				ShowSheetPage(pageStart + direction * pageSize);
				return;
			}
			string text;
			OpenListItem(fenbeTix.fenbeTix.FindNeighborItem((List<ListViewItem>)null, currentItem, StringTable.GetString0(), viewStyle, FilterFlags, FilterRecursive, groupFilterEnabled && !filterPaused && !searchActive, parentFilterEnabled && !filterPaused && !searchActive, direction, currentNode != currentItem?.Tag, false, false, false, false, pageNodes, -1, out text, out _, out _));
		}

		/// <summary>
		/// Goes to the first (last false) or last entry: of the sheet pages, else of the listing.
		/// </summary>
		private void NavigateEnd(bool first)
		{
			if (browseMode != 0)
			{
				ShowSheetPage(first ? 0 : (pageNodes.Count - 1) / Math.Max(1, pageSize) * pageSize);
			}
			else if (VisibleItems.Count != 0)
			{
				OpenListItem(VisibleItems[first ? 0 : VisibleItems.Count - 1]);
			}
		}

		/// <summary>
		/// Shows the first or last of the nodes collected for the shown item.
		/// </summary>
		private void NavigatePageEnd(bool first)
		{
			if (browseMode != 0 || pageNodes.Count < 2)
			{
				NavigateEnd(first);
				return;
			}
			pageIndex = first ? 0 : pageNodes.Count - 1;
			fenbeTix.fenbeTix.PopulateListItem(ownerContext, this, currentNode, currentItem, previewTitle, StringTable.GetString0(), pageNodes, pageIndex);
		}

		/// <summary>
		/// Goes to the position of the position bar: a sheet page, the owning folder (0) or an
		/// entry of the listing.
		/// </summary>
		private void GoToPosition(int position)
		{
			if (browseMode != 0)
			{
				ShowSheetPage(position / Math.Max(1, pageSize) * pageSize);
				return;
			}
			if (position == 0)
			{
				TreeNode owner = currentItem?.ListView?.Tag as TreeNode;
				if (owner != null)
				{
					fenbeTix.fenbeTix.OpenItem(ownerContext, this, owner, null);
				}
			}
			else if (position - 1 < VisibleItems.Count)
			{
				OpenListItem(VisibleItems[position - 1]);
			}
		}

		private TreeNode NodeAtPosition(int position)
		{
			if (browseMode != 0)
			{
				return (position >= 0 && position < pageNodes.Count) ? pageNodes[position] : null;
			}
			if (position == 0)
			{
				return currentItem?.ListView?.Tag as TreeNode;
			}
			return (position - 1 < VisibleItems.Count) ? VisibleItems[position - 1].Tag as TreeNode : null;
		}

		/// <summary>
		/// Selects item in its listing when selection is synchronised, and shows it.
		/// </summary>
		private void OpenListItem(ListViewItem item)
		{
			if (item == null)
			{
				return;
			}
			if (syncSelection && item.ListView != null)
			{
				item.ListView.SelectedItems.Clear();
				item.Selected = true;
				item.Focused = true;
				item.EnsureVisible();
			}
			fenbeTix.fenbeTix.OpenItem(ownerContext, this, (TreeNode)item.Tag, item);
		}

		/// <summary>
		/// Opens folder in a listing of its own, with select as its selected entry.
		/// </summary>
		private void OpenListing(TreeNode folder, TreeNode select)
		{
			if (folder == null)
			{
				return;
			}
			bool failed;
			ExplorerView view = fenbeTix.fenbeTix.CreateListing(null, listingNode = folder, null, expandListing ? select : null, folder, SortColumn, SortOrder, 0L, 0, 0, false, false, false, false, false, false, false, true, true, out failed);
			if (view != null && !failed)
			{
				fenbeTix.fenbeTix.RegisterDocument(view, ownerContext);
			}
		}

		/// <summary>
		/// Opens the folder above the shown node: the folder node's parent when the node is the
		/// listed item itself, else the folder node.
		/// </summary>
		private void OpenParent()
		{
			if (currentNode == null)
			{
				return;
			}
			TreeNode folder = NodeHelper.GetVisibleParent(currentNode);
			TreeNode parent = (currentNode == currentItem?.Tag) ? folder?.Parent : folder;
			OpenListing(parent, folder ?? currentNode);
		}

		/// <summary>
		/// The primary (back) and secondary (forward) commands: leave a contact sheet, open the
		/// listed folder, or go to the neighbour folder of the info panel label.
		/// </summary>
		private void RunCommand(Label target, bool primary)
		{
			if (primary && browseMode != 0 && pageModeActive)
			{
				RebuildPage((browseMode == 1) ? toolbarItem23 : toolbarItem33, EventArgs.Empty);
				return;
			}
			TreeNode itemNode = currentItem?.Tag as TreeNode;
			if (primary && browseMode == 0 && currentNode != null && NodeHelper.IsVisibleRoot(currentNode) && itemNode != null)
			{
				OpenListing(NodeHelper.IsVisibleRoot(itemNode) ? itemNode : NodeHelper.GetVisibleParent(itemNode), null);
				return;
			}
			TagRefresher refresher = target.Tag as TagRefresher;
			if (refresher != null && refresher.Nodes[1] != null)
			{
				OpenListing(refresher.Nodes[1], null);
			}
		}

		/// <summary>
		/// Selects the shown item in its listing and brings the listing to the front.
		/// </summary>
		private void ShowInList()
		{
			if (currentItem?.ListView == null)
			{
				return;
			}
			currentItem.ListView.SelectedItems.Clear();
			currentItem.Selected = true;
			currentItem.Focused = true;
			currentItem.EnsureVisible();
			FocusItemList();
		}

		#endregion

		#region Handlers wired in the designer

		/// <summary>
		/// Steps through the shown items: previous and next (also the side buttons), up and down,
		/// first and last (also the buttons beside the position bar), and the first and last
		/// page.
		/// </summary>
		private void OnNavigateClick(object sender, EventArgs e)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			try
			{
				if (sender == sideButton1 || sender == toolbarItem31 || sender == contextItem12 || sender == toolbarItem6 || sender == toolbarItem29 || sender == contextItem14)
				{
					NavigateStep(-1);
				}
				else if (sender == sideButton2 || sender == toolbarItem30 || sender == contextItem13 || sender == toolbarItem5 || sender == toolbarItem28 || sender == contextItem15)
				{
					NavigateStep(1);
				}
				else if (sender == toolbarItem27 || sender == contextItem16 || sender == leftButton)
				{
					NavigateEnd(true);
				}
				else if (sender == toolbarItem26 || sender == contextItem17 || sender == rightButton)
				{
					NavigateEnd(false);
				}
				else if (sender == contextItem18 || sender == contextItem24)
				{
					NavigatePageEnd(true);
				}
				else if (sender == contextItem19 || sender == contextItem25)
				{
					NavigatePageEnd(false);
				}
			}
			catch (Exception exception)
			{
				fenbeTix.fenbeTix.LogMessage(0, true, StringTable.PreviewErrorPrefix() + exception.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, exception.StackTrace);
			}
			finally
			{
				fenbeTix.fenbeTix.HandlersEnabled = flag;
			}
		}

		/// <summary>
		/// The commands on the shown item: primary (back, open folder) and secondary (forward),
		/// parent, the item's own entries, refresh, and opening the hovered folder.
		/// </summary>
		private void OnCommandClick(object sender, EventArgs e)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			try
			{
				if (sender == overlayButton1 || sender == contextItem20 || sender == toolbarItem25)
				{
					RunCommand(infoLabel1, true);
				}
				else if (sender == overlayButton2 || sender == contextItem21 || sender == toolbarItem24)
				{
					RunCommand(infoLabel2, false);
				}
				else if (sender == overlayButton3 || sender == toolbarItem36 || sender == contextItem23 || sender == dropDown10Item1 || sender == dropDown10Item2)
				{
					OpenParent();
				}
				else if (sender == toolbarItem34 || sender == toolbarItem35 || sender == contextItem22)
				{
					OpenListing(currentNode, null);
				}
				else if (sender == contextItem26 || sender == toolbarItem22)
				{
					ReloadNode(currentNode, currentItem);
				}
				else if (sender == contextItem28)
				{
					TagRefresher refresher = contextItem28.Tag as TagRefresher;
					if (refresher != null)
					{
						OpenListing(refresher.Nodes[0], refresher.Nodes[1]);
					}
				}
			}
			catch (Exception exception)
			{
				fenbeTix.fenbeTix.LogMessage(0, true, StringTable.PreviewErrorPrefix() + exception.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, exception.StackTrace);
			}
			finally
			{
				fenbeTix.fenbeTix.HandlersEnabled = flag;
			}
		}

		/// <summary>
		/// Size mode menu: the item's Tag holds the mode.
		/// </summary>
		private void OnDropDown1ItemClick(object sender, EventArgs e)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			SetSizeMode(TagNumber(((ToolStripItem)sender).Tag, sizeModeIndex));
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void OnToolbarItem1ButtonClick(object sender, EventArgs e)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			SetSizeMode((sizeModeIndex + 1) % sizeModes.Length);
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		/// <summary>
		/// Selects all of the text.
		/// </summary>
		private void OnContextItem6Click(object sender, EventArgs e)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			infoTextBox.Focus();
			infoTextBox.SelectAll();
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		/// <summary>
		/// Saves the text to a file the user picks.
		/// </summary>
		private void OnContextItem7Click(object sender, EventArgs e)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			try
			{
				using (SaveFileDialog dialog = new SaveFileDialog())
				{
					dialog.FileName = (currentNode != null) ? currentNode.Text : StringTable.GetString0();
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						File.WriteAllText(dialog.FileName, infoTextBox.Text, System.Text.Encoding.UTF8);
					}
				}
			}
			catch (Exception exception)
			{
				fenbeTix.fenbeTix.LogMessage(0, true, StringTable.ReadErrorPrefix() + exception.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, exception.StackTrace);
			}
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		/// <summary>
		/// Opens the target of the shown item: its file, or the listing when several items
		/// follow.
		/// </summary>
		private void OnContextItem9Click(object sender, EventArgs e)
		{
			if (pageNodes.Count > 1 || browseMode == 2)
			{
				SelectCurrentItem(sender, e);
				return;
			}
			fenbeTix.fenbeTix.HandlersEnabled = false;
			try
			{
				TreeNode node = (pageNodes.Count != 0) ? pageNodes[0] : currentNode;
				if (node != null)
				{
					System.Diagnostics.Process.Start(((TreeItem)node.Tag).FullPath);
				}
			}
			catch (Exception exception)
			{
				fenbeTix.fenbeTix.LogMessage(0, true, StringTable.ReadErrorPrefix() + exception.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, exception.StackTrace);
			}
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void OnMainContextMenuClosing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			ResetPreviewTimer(false);
		}

		private void OnSubMenuOpening(object sender, CancelEventArgs e)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			waitCursorTimer.Stop();
			subMenuItem5.Checked = (toolbarItem8.Checked = !filterPaused);
			subMenuItem8.Checked = toolbarVisible;
			subMenuItem9.Checked = statusBarVisible;
			subMenuItem10.Checked = gridVisible;
			subMenuItem13.Checked = detailsVisible;
			subMenuItem1.Checked = imageShown;
			subMenuItem1.Enabled = canToggleImageMode && currentNode != null;
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void OnSubMenuClosing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			ResetPreviewTimer(false);
		}

		/// <summary>
		/// Opens the folder above the shown node in a listing.
		/// </summary>
		private void OnSubMenuItem3Click(object sender, EventArgs e)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			OpenParent();
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		/// <summary>
		/// Selects the shown node in the catalog tree.
		/// </summary>
		private void OnSubMenuItem4Click(object sender, EventArgs e)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			TreeNode node = (currentItem?.Tag as TreeNode) ?? currentNode;
			if (node != null)
			{
				NodeHelper.GetOwnerFileTree(node)?.TrySelectNode(false, null, node, true, false);
			}
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		/// <summary>
		/// Pauses or resumes the group and parent filters of the previous and next steps.
		/// </summary>
		private void OnSubMenuItem5Click(object sender, EventArgs e)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			filterPaused = !filterPaused;
			subMenuItem5.Checked = (toolbarItem8.Checked = !filterPaused);
			ReloadNode(currentNode, currentItem);
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void OnSubMenuItem6Click(object sender, EventArgs e)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			ShowInList();
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		/// <summary>
		/// Turns the reading direction of this viewer round.
		/// </summary>
		private void OnSubMenuItem7Click(object sender, EventArgs e)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			localReversed = !(useLocalDirection ? localReversed : defaultReversed);
			useLocalDirection = true;
			ReloadNode(currentNode, currentItem);
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		/// <summary>
		/// Reading direction menu: Tag 1 reads forwards, 2 backwards.
		/// </summary>
		private void OnDropDown4ItemClick(object sender, EventArgs e)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			useLocalDirection = true;
			localReversed = TagNumber(((ToolStripItem)sender).Tag, localReversed ? 2 : 1) == 2;
			ReloadNode(currentNode, currentItem);
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void OnDropDown4Opening(object sender, CancelEventArgs e)
		{
			bool reversed = useLocalDirection ? localReversed : defaultReversed;
			dropDown4Item1.Checked = !reversed;
			dropDown4Item2.Checked = reversed;
		}

		/// <summary>
		/// Shows or hides the navigation controls that appear when the pointer nears the edges.
		/// </summary>
		private void OnSubMenuItem12Click(object sender, EventArgs e)
		{
			subMenuItem12.Checked = !subMenuItem12.Checked;
		}

		/// <summary>
		/// A click on an info panel goes to its folder, as the primary or secondary command does.
		/// </summary>
		private void OnInfoPanelMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			bool first = sender == infoLabel1 || sender == infoPicture1;
			OnCommandClick(first ? overlayButton1 : overlayButton2, e);
		}

		private void OnEdgeButtonMouseMove(object sender, MouseEventArgs e)
		{
			UpdateHoverState(contentPanel.PointToClient(Control.MousePosition));
		}

		private void OnEdgeButtonMouseLeave(object sender, EventArgs e)
		{
			HideTextTip(PositionTip);
		}

		private void OnScrubBarValueChanged(object sender, EventArgs e)
		{
			if (IsUpdatingPosition)
			{
				return;
			}
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			UpdateHoverState(contentPanel.PointToClient(Control.MousePosition));
			if (!IsScrolling)
			{
				GoToPosition(scrubBar.Value);
			}
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void OnScrubBarMouseDown(object sender, MouseEventArgs e)
		{
			IsScrolling = e.Button == MouseButtons.Left;
		}

		/// <summary>
		/// Shows, after a short delay, the thumbnail of the entry under the pointer above the
		/// position bar.
		/// </summary>
		private void OnScrubBarMouseMove(object sender, MouseEventArgs e)
		{
			int range = scrubBar.Maximum - scrubBar.Minimum;
			if (range <= 0)
			{
				return;
			}
			int position = scrubBar.Minimum + (int)Math.Round((double)(e.X - 13) * range / Math.Max(1, scrubBar.Width - 26));
			TreeNode node = NodeAtPosition(Math.Max(scrubBar.Minimum, Math.Min(scrubBar.Maximum, position)));
			if (node == null)
			{
				return;
			}
			int size = ZoomLevels[ZoomIndex];
			Point location = scrubBar.PointToScreen(new Point(e.X, 0));
			location.Offset(0, -size - 30);
			delayedActionTimer.Stop();
			delayedActionTimer.Tag = new ClickInfo { Layout = ThumbnailPopup, Node = node, Location = location, Tint = DarkPanelColor };
			delayedActionTimer.Interval = 300;
			delayedActionTimer.Start();
		}

		private void OnScrubBarMouseLeave(object sender, EventArgs e)
		{
			delayedActionTimer.Stop();
			HideThumbnail(ThumbnailPopup);
			HideTextTip(PositionTip);
		}

		private void OnScrubBarMouseUp(object sender, MouseEventArgs e)
		{
			if (!IsScrolling)
			{
				return;
			}
			IsScrolling = false;
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			GoToPosition(scrubBar.Value);
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void HandleMouseCaptureChanged(object sender, EventArgs e)
		{
			pointerActive = false;
			dragged = false;
		}

		/// <summary>
		/// Mouse buttons 4 and 5 step back and forward; the other buttons end a press.
		/// </summary>
		private void HandleMouseDown(object sender, MouseEventArgs e)
		{
			pointerActive = false;
			if (e.Button == MouseButtons.XButton1)
			{
				NavigateStep(-1);
			}
			else if (e.Button == MouseButtons.XButton2)
			{
				NavigateStep(1);
			}
		}

		private void OnContentPanelPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			PressedKey = e.KeyCode;
		}

		private void OnViewerKeyUp(object sender, KeyEventArgs e)
		{
			PressedKey = Keys.None;
		}

		/// <summary>
		/// The picture box turns arrow, page and Home/End keys into scroll events; they step
		/// through the items. Scroll and wheel messages are left to the wheel handler.
		/// </summary>
		private void OnImageScroll(object sender, ScrollEventArgs e)
		{
			if (imageBox.ScrollPending)
			{
				return;
			}
			switch (e.Type)
			{
				case ScrollEventType.SmallIncrement:
				case ScrollEventType.LargeIncrement:
					OnNavigateClick(contextItem13, e);
					break;
				case ScrollEventType.SmallDecrement:
				case ScrollEventType.LargeDecrement:
					OnNavigateClick(contextItem12, e);
					break;
				case ScrollEventType.First:
					OnNavigateClick(contextItem16, e);
					break;
				case ScrollEventType.Last:
					OnNavigateClick(contextItem17, e);
					break;
			}
		}

		private void OnInfoTextSelectionChanged(object sender, EventArgs e)
		{
			hasSelection = infoTextBox.SelectionLength != 0;
		}

		private void OnInfoTextLeave(object sender, EventArgs e)
		{
			previewFocused = false;
		}

		private void OnInfoTextMouseDown(object sender, MouseEventArgs e)
		{
			pointerActive = true;
		}

		private void OnImageMouseDown(object sender, MouseEventArgs e)
		{
			pointerActive = true;
			dragged = false;
			dragStart = e.Location;
			imageBox.Focus();
		}

		/// <summary>
		/// Dragging pans the picture; plain moves update the status and the hover controls, as on
		/// the text box.
		/// </summary>
		private void OnImageMouseMove(object sender, MouseEventArgs e)
		{
			if (pointerActive && e.Button == MouseButtons.Left)
			{
				ScrollTo(imageBox.Left + e.X - dragStart.X, imageBox.Top + e.Y - dragStart.Y);
				dragged = true;
				return;
			}
			Point location = contentPanel.PointToClient(imageBox.PointToScreen(e.Location));
			if (lastMousePosition.Equals(location))
			{
				return;
			}
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			lastMousePosition = location;
			if (!toolTip.Active)
			{
				fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = StringTable.StatusPrefix() + statusText;
			}
			ResetPreviewTimer(false);
			UpdateHoverState(location);
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void OnImageMouseUp(object sender, MouseEventArgs e)
		{
			bool wasDragged = dragged;
			pointerActive = false;
			dragged = false;
			if (!wasDragged)
			{
				HandleMouseUp(sender, e);
			}
		}

		private void OnExtraContextMenuOpening(object sender, CancelEventArgs e)
		{
			extraMenuItem.Enabled = shownPath != StringTable.GetString0();
		}

		/// <summary>
		/// Copies the path of the shown file.
		/// </summary>
		private void OnExtraMenuItemClick(object sender, EventArgs e)
		{
			NodeHelper.CopyFileToClipboard(shownPath);
		}

		private void OnToolbarItem17VisibleChanged(object sender, EventArgs e)
		{
			toolbarItem17.Enabled = contextItem8.Enabled;
		}

		/// <summary>
		/// The folder sheet menu offers the two neighbour folders of the info panels.
		/// </summary>
		private void OnDropDown9Opening(object sender, CancelEventArgs e)
		{
			dropDown9Item1.Tag = infoLabel1.Tag;
			dropDown9Item2.Tag = infoLabel2.Tag;
			dropDown9Item1.Enabled = infoLabel1.Tag != null && browseMode == 0;
			dropDown9Item2.Enabled = infoLabel2.Tag != null && browseMode == 0;
		}

		private void OnToolbarItem33MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				dropDown9.Show(Control.MousePosition);
			}
		}

		private void OnDropDown10Opening(object sender, CancelEventArgs e)
		{
			dropDown10Item1.Enabled = (dropDown10Item2.Enabled = overlayButton3.Enabled && browseMode == 0);
		}

		private void HandleFormLoad(object sender, EventArgs e)
		{
			SetToolbarVisible(toolbarVisible);
			SetImageMode(false);
			UpdateStatusBar();
		}

		private void HandleFormClosing(object sender, FormClosingEventArgs e)
		{
			thumbnailQueue.CancelAndWait();
			StopHoverTimer();
			waitCursorTimer.Stop();
			HidePopups();
		}

		private void HandleFormClosed(object sender, FormClosedEventArgs e)
		{
			PositionTip.Dispose();
			ThumbnailPopup.Dispose();
			hiddenCursor?.Dispose();
		}

		#endregion

		#region Members used by the main window

		/// <summary>
		/// True while this viewer's pane is the active one.
		/// </summary>
		public bool PreviewFocused
		{
			get { return previewFocused; }
			set { previewFocused = value; }
		}

		/// <summary>
		/// When set, a listed file whose node differs from the shown node is shown in its place.
		/// </summary>
		public bool FollowSelection
		{
			get { return followSelection; }
			set { followSelection = value; }
		}

		/// <summary>
		/// The nodes collected for the shown item, and the index of the one shown.
		/// </summary>
		public List<TreeNode> SupportedNodes
		{
			get { return pageNodes; }
		}

		public int CurrentIndex
		{
			get { return pageIndex; }
			set { pageIndex = value; }
		}

		/// <summary>
		/// Makes the next show of the current item read its file again.
		/// </summary>
		public void ResetPreview()
		{
			clearPathPending = true;
		}

		/// <summary>
		/// Shows this viewer's status in the main window.
		/// </summary>
		public void RefreshStatus()
		{
			UpdateStatusBar();
		}

		/// <summary>
		/// The entry of item's listing that shows nodes[index], or null.
		/// </summary>
		public ListViewItem FindRelatedItem(ListViewItem item, List<TreeNode> nodes, int index)
		{
			if (item?.ListView == null || nodes == null || index < 0 || index >= nodes.Count)
			{
				return null;
			}
			return ExplorerView.FindListViewItem(item.ListView, nodes[index], false);
		}

		public void SetSortMode(int column, SortOrder order)
		{
			SortColumn = column;
			SortOrder = order;
		}

		/// <summary>
		/// Sorts and shows the current content again.
		/// </summary>
		public void RefreshContents()
		{
			if (browseMode != 0)
			{
				ApplySorting();
			}
			else if (currentNode != null)
			{
				ReloadNode(currentNode, currentItem);
			}
		}

		/// <summary>
		/// Closes the tip and thumbnail windows of this viewer and stops its background scan.
		/// </summary>
		public void CloseWindow()
		{
			thumbnailQueue.CancelAndWait();
			HidePopups();
		}

		/// <summary>
		/// Takes the sheet settings from the options; later changes are written back.
		/// </summary>
		public void ApplySettings()
		{
			viewMode = fenbeTix.fenbeTix.ExtensionRegistry.ViewMode;
			zoomLevel = fenbeTix.fenbeTix.ExtensionRegistry.ZoomLevel;
			ApplyViewSettings(viewMode, zoomLevel);
			saveSettings = true;
		}

		/// <summary>
		/// Sets the colour behind the picture and text, and the picture file drawn behind them
		/// (none when imagePath is null, empty or missing).
		/// </summary>
		public void SetBackground(Color color, string imagePath)
		{
			contentPanel.BackColor = color;
			imageBox.BackColor = color;
			infoTextBox.BackColor = color;
			Image old = contentPanel.BackgroundImage;
			contentPanel.BackgroundImage = (!string.IsNullOrEmpty(imagePath) && File.Exists(imagePath)) ? Image.FromFile(imagePath) : null;
			old?.Dispose();
		}

		#endregion
	}
}
