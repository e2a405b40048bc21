/*
 * Drives the hover overlays of a browsing window: the pointer position decides whether the side
 * navigation buttons, a scrub bar with a position tip, and a top info toolbar are shown, and
 * timers hide them again after HideDelay. Tooltip forms show the scrub position with an item name,
 * or a thumbnail drawn from a cached ImageSource with the node's icons laid over it.
 * LoadThumbnail, DrawThumbnail and the ScanThumbnails worker share two OrderedDictionary caches,
 * PageIndex per node and fenbeTix.thumbnailCache per lower-cased key, and always lock PageIndex
 * before the shared cache. CollectVisibleNodes rebuilds VisibleItems and MatchIndices from a list
 * view and then sets the scrub bar range, keeping IsUpdatingPosition raised during that update.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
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
		/// <summary>
		/// Works out four independent reasons to show overlays: pointer near the scrub bar, bar
		/// forced, pointer in the top strip, or toolbar forced. Any of them shows the overlays and
		/// restarts their hide timers; none of them hides whatever is no longer wanted.
		/// </summary>
		public void UpdateHoverState(Point location)
		{
			try
			{
				Button prevButton = sideButton1;
				Panel prevPanel = sideButtonPanel1;
				bool showPrev;
				// The left button zone is the columns from Left+5 up to but not including Left+96,
				// so with Left = 0 an X of 50 qualifies and an X of 96 does not. It only counts
				// while subMenuItem12 is checked or Ctrl is held.
				if ((subMenuItem12.Checked || PressedKey == Keys.ControlKey) && contentPanel.ClientRectangle.Left + 5 <= location.X && contentPanel.ClientRectangle.Left + 96 > location.X)
				{
					showPrev = ControlsEnabled;
				}
				else
				{
					showPrev = false;
				}
				bool nearBar;
				bool nearTop;
				bool barForced;
				bool toolbarForced;
				bool enabled;
				bool visible = showPrev;
				prevPanel.Visible = showPrev;
				// The panel may be visible while its button stays disabled, because the button
				// also needs toolbarItem31 to be enabled.
				bool prevEnabled = visible && toolbarItem31.Enabled;
				enabled = prevEnabled;
				prevButton.Enabled = prevEnabled;
				if (enabled)
				{
					sideButtonPanel1.BringToFront();
				}
				Button nextButton = sideButton2;
				Panel nextPanel = sideButtonPanel2;
				bool showNext;
				// Mirror of the left zone: with Right = 800 the zone covers X from 706 to 795, so
				// X = 795 qualifies and X = 704 does not.
				if ((subMenuItem12.Checked || PressedKey == Keys.ControlKey) && contentPanel.ClientRectangle.Right - 5 >= location.X && contentPanel.ClientRectangle.Right - 96 < location.X)
				{
					showNext = ControlsEnabled;
				}
				else
				{
					showNext = false;
				}
				visible = showNext;
				nextPanel.Visible = showNext;
				bool nextEnabled = visible && toolbarItem30.Enabled;
				enabled = nextEnabled;
				nextButton.Enabled = nextEnabled;
				if (enabled)
				{
					sideButtonPanel2.BringToFront();
				}
				ScrubBar bar = scrubBar;
				bool showBar = false;
				if (subMenuItem12.Checked || PressedKey == Keys.ControlKey)
				{
					// Either visible side panel also counts as being near the bar, so moving onto
					// a side button keeps the bar up. Otherwise Y must fall within the 120 pixels
					// above Bottom-5.
					if (sideButtonPanel1.Visible || sideButtonPanel2.Visible || (contentPanel.ClientRectangle.Bottom - 5 >= location.Y && contentPanel.ClientRectangle.Bottom - 120 < location.Y))
					{
						showBar = KeepBarsVisible || ControlsEnabled;
					}
				}
				nearBar = showBar;
				// The bar is only enabled when there is something to scrub (page mode, or either
				// navigation command enabled), unless ForceShowBar is set.
				bar.Enabled = showBar && (pageModeActive || toolbarItem31.Enabled || toolbarItem30.Enabled) || ForceShowBar;
				barForced = ForceShowBar && KeepBarsVisible && BarHotTracking;
				bool showTop;
				// Top strip: Y from Top through Top+54 inclusive, and only while ControlsEnabled.
				if (ControlsEnabled && contentPanel.ClientRectangle.Top + 54 >= location.Y)
				{
					showTop = contentPanel.ClientRectangle.Top <= location.Y;
				}
				else
				{
					showTop = false;
				}
				nearTop = showTop;
				// A forced toolbar only counts while statusText differs from the
				// StringTable.GetString0() value.
				toolbarForced = ForceShowToolbar && ToolbarAutoShow && statusText != StringTable.GetString0();
				if (nearBar | barForced | nearTop | toolbarForced)
				{
					bool suspended = false;
					// HoverActive records whether the pointer, not a forced flag, caused the
					// showing; the hide branch uses it to hide at once instead of waiting for the
					// timers.
					HoverActive = nearBar | nearTop;
					try
					{
						try
						{
							// Redraw is suspended only when one of the two panels is still hidden
							// and is about to change. The finally block resumes it only in that
							// case, even if the code between them throws.
							bool suspend = !sliderPanel.Visible || !infoPanel1.Visible;
							suspended = suspend;
							if (suspend)
							{
								ShellUtils.SuspendRedraw(contentPanel);
							}
							if (nearBar | barForced | nearTop)
							{
								sliderPanel.Visible = true;
								sliderPanel.BringToFront();
								Panel navButtonPanel = overlayPanel3;
								// The position panel and overlayPanel3 are shown only in
								// browseMode 0; `visible` and `enabled` are reused here as scratch
								// values.
								positionPanel.Visible = visible = browseMode == 0;
								navButtonPanel.Visible = enabled = visible;
								if (enabled)
								{
									overlayPanel3.BringToFront();
									positionPanel.BringToFront();
								}
								Panel titlePanel = overlayPanel1;
								// The title panel appears if its button is enabled or has text,
								// while the inner panel needs text, so an enabled button with no
								// text shows only the outer panel.
								bool showTitle = overlayButton1.Enabled || overlayButton1.Text != StringTable.GetString0();
								enabled = showTitle;
								titlePanel.Visible = showTitle;
								if (enabled)
								{
									overlayPanel1.BringToFront();
									overlayInnerPanel1.Visible = enabled = overlayButton1.Text != StringTable.GetString0();
									if (enabled)
									{
										overlayInnerPanel1.BringToFront();
									}
								}
								else
								{
									overlayInnerPanel1.Visible = false;
								}
								overlayPanel2.Visible = enabled = overlayButton2.Enabled;
								if (enabled)
								{
									overlayPanel2.BringToFront();
								}
								pointerTimer.Stop();
								Point tipLocation = scrubBar.PointToScreen(scrubBar.Location);
								// The tip moves (Width-26)/(Maximum-Minimum) pixels per step times
								// the step count from ShellUtils.ChooseDifference for the active
								// direction. For example, width 226 and range 0..100 give 2 px per
								// step, so 30 steps place it 60 px right; it also sits 24 px above
								// the bar.
								tipLocation.Offset((int)((scrubBar.Width - 26f) / (scrubBar.Maximum - scrubBar.Minimum) * ShellUtils.ChooseDifference(useLocalDirection ? localReversed : defaultReversed, scrubBar.Maximum, scrubBar.Value)), -24);
								PositionTip = ShowPositionTip(PositionTip, ShowItemNames ? currentItem?.ListView : null, scrubBar.Value, tipLocation, Color.LightYellow);
								// Clearing ForceShowBar makes a forced showing last only until the
								// timer next hides the bar.
								ForceShowBar = false;
								// The timer is stopped, then restarted with HideDelay on every
								// hover, so hiding happens HideDelay ms after the last qualifying
								// pointer move.
								pointerTimer.Interval = HideDelay;
								pointerTimer.Enabled = true;
								pointerTimer.Start();
							}
							if (nearTop | toolbarForced | nearBar)
							{
								popupTimer.Stop();
								((TagRefresher)infoLabel1.Tag)?.Render();
								infoPanel1.Visible = true;
								((TagRefresher)infoLabel2.Tag)?.Render();
								infoPanel2.Visible = browseMode == 0 && infoPanel2.Enabled;
								ForceShowToolbar = false;
								popupTimer.Interval = HideDelay;
								popupTimer.Enabled = true;
								popupTimer.Start();
							}
						}
						catch (Exception exception)
						{
							// Failures while showing are logged and swallowed here; the outer
							// finally still resumes redraw.
							fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetHoverError() + exception.Message);
							fenbeTix.fenbeTix.LogMessage(0, false, exception.StackTrace);
						}
					}
					finally
					{
						if (suspended)
						{
							ShellUtils.ResumeRedraw(contentPanel);
						}
					}
				}
				else
				{
					// The bar is hidden when hovering had shown it, or when no hide timer is
					// pending that would hide it later.
					if (HoverActive || !pointerTimer.Enabled)
					{
						if (sliderPanel.Visible)
						{
							HideScrubBar();
						}
					}
					if (HoverActive || !popupTimer.Enabled)
					{
						if (infoPanel1.Visible || infoPanel2.Visible)
						{
							// The toolbar stays up while the UiStyle overlay panel is visible.
							if (!fenbeTix.fenbeTix.UiStyle.OverlayPanel.Visible)
							{
								HideToolbar();
							}
						}
					}
					HoverActive = false;
				}
			}
			catch (Exception exception2)
			{
				// Logs and swallows every remaining exception, so a hover update never throws to
				// its caller.
				fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetHoverError2() + exception2.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, exception2.StackTrace);
			}
		}

		/// <summary>
		/// An interval of 0 stops refreshTimer; any other value restarts it with that interval in
		/// ms. WinForms rejects a negative Interval with an exception.
		/// </summary>
		private void SetHideTimer(int interval)
		{
			if (interval != 0)
			{
				refreshTimer.Enabled = true;
				refreshTimer.Interval = interval;
				refreshTimer.Start();
			}
			else
			{
				refreshTimer.Enabled = false;
				refreshTimer.Stop();
			}
		}

		/// <summary>
		/// Fills the display fields through the owning file tree's ApplyNodeDisplay and shows the
		/// shared preview tip only when the node has children and PreviewDelay is nonzero;
		/// otherwise the tip is dismissed. A null node returns at once and leaves any current tip
		/// as it is.
		/// </summary>
		private void ShowNodePreview(TreeNode node, Point location)
		{
			if (node == null)
			{
				return;
			}
			bool isFolder = false;
			int count = 0;
			List<TreeNode> children = new List<TreeNode>();
			// Every ref argument starts as the StringTable.GetString0() value, because
			// ApplyNodeDisplay takes them by reference and may leave some unchanged.
			string name = StringTable.GetString0(), path = StringTable.GetString0(), caption = StringTable.GetString0(), size = StringTable.GetString0(), date = StringTable.GetString0(), type = StringTable.GetString0();
			Image overlay, thumbnail;
			NodeHelper.GetOwnerFileTree(node).ApplyNodeDisplay((TreeNode)null, node, ref name, ref path, ref isFolder, ref count, ref children, ref caption, ref size, ref date, ref type, out overlay, out thumbnail);
			if (children.Count != 0 && fenbeTix.fenbeTix.UiStyle.PreviewDelay != 0)
			{
				int width = 0, height = 0, columns = 0, rows = 0;
				// The previous preview is dismissed before colors and contents change, and again
				// if ShowNodes reports that nothing was shown.
				fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
				fenbeTix.fenbeTix.PreviewTip.TextColor = fenbeTix.fenbeTix.ExtensionRegistry.TipTextColor;
				fenbeTix.fenbeTix.PreviewTip.BackgroundColor = fenbeTix.fenbeTix.ExtensionRegistry.TipFillColor;
				if (!fenbeTix.fenbeTix.PreviewTip.ShowNodes((TreeNode)null, location.X, location.Y, fenbeTix.fenbeTix.ExtensionRegistry.PopupMode, true, true, true, true, isFolder, count, node, children, caption, thumbnail, fenbeTix.fenbeTix.ExtensionRegistry.PopupColumns, fenbeTix.fenbeTix.ExtensionRegistry.PopupRows, ref width, ref height, ref columns, ref rows))
				{
					fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
				}
			}
			else
			{
				fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
			}
		}

		/// <summary>
		/// Measures the text on a 2000x20 scratch bitmap with a 2000 px layout width and aligns it
		/// to the location. Alignment 1 puts the tip's right edge at X, 2 centers it, and any other
		/// value leaves X as the left edge. The tip is then clamped to this form's screen and sized
		/// to the text width plus 10 by 20. It returns the same tip, and a null tip is never
		/// created.
		/// </summary>
		private TipForm ShowTextTip(TipForm tip, string text, Point location, Color backColor, int alignment)
		{
			try
			{
				if (text != StringTable.GetString0() && tip != null)
				{
					Graphics graphics = Graphics.FromImage(new Bitmap(2000, 20));
					StringFormat format = new StringFormat();
					SizeF textSize = graphics.MeasureString(text, tip.Font, 2000, format);
					switch (alignment)
					{
						case 1:
							location.X -= (int)textSize.Width;
							break;
						case 2:
							location.X -= (int)textSize.Width / 2;
							break;
					}
					// Clamping example: screen right 1920, text width 100, X = 1900 gives X =
					// 1820. Only one side is corrected, so text wider than the screen stays pinned
					// to the left edge.
					if (location.X < Screen.GetBounds(this).X)
					{
						location.X = Screen.GetBounds(this).X;
					}
					else if (location.X + (int)textSize.Width > Screen.GetBounds(this).Right)
					{
						location.X = Screen.GetBounds(this).Right - (int)textSize.Width;
					}
					tip.Location = location;
					tip.Size = new Size((int)textSize.Width + 10, 20);
					tip.MessageLabel.Text = text;
					// When the owner changes, TopMost is switched on and off again, which raises
					// the tip once without leaving it always on top.
					if (tip.Owner != base.Content?.FindForm())
					{
						tip.Owner = base.Content?.FindForm();
						tip.TopMost = true;
						tip.TopMost = false;
					}
					tip.Refresh();
					tip.Show();
				}
				else
				{
					tip?.Hide();
				}
			}
			catch (Exception exception)
			{
				fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetTextTipError() + exception.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, exception.StackTrace);
				tip?.Hide();
			}
			return tip;
		}

		/// <summary>
		/// Shown only when the slider is visible, the bar is enabled, the range is positive and
		/// position is at least Minimum; otherwise the tip is hidden. A disposed tip is replaced by
		/// a new one and returned, so callers must keep the return value; a null tip is never
		/// created.
		/// </summary>
		private TipForm ShowPositionTip(TipForm tip, ListView listView, int position, Point location, Color backColor)
		{
			try
			{
				if (sliderPanel.Visible && scrubBar.Enabled && scrubBar.Maximum - scrubBar.Minimum > 0 && position >= scrubBar.Minimum)
				{
					if (tip != null)
					{
						if (tip.IsDisposed)
						{
							tip = new TipForm { BackColor = backColor, ShowInTaskbar = false };
						}
						string text, name;
						if (browseMode != 0)
						{
							string prefix;
							if (!pageModeActive)
							{
								prefix = StringTable.GetString0();
							}
							else
							{
								// Page mode prefixes the 1-based page and the page count: pageSize
								// 20, position 45 and 50 nodes give page 3 of 3, followed by the
								// item number 46.
								prefix = string.Concat(StringTable.GetPagePrefix(), (position / pageSize + 1).ToString(), StringTable.GetString19(), (pageNodes.Count / pageSize + 1).ToString(), StringTable.GetPageSuffix());
							}
							text = prefix + (position + 1).ToString();
						}
						else
						{
							// browseMode 0 positions are 1-based into VisibleItems, and position 0
							// stands for the list's owner, so it gets a label instead of a number.
							text = position == 0 ? StringTable.GetFirstLabel() : position.ToString();
						}
						name = StringTable.GetString0();
						if (listView != null && ShowItemNames)
						{
							if (browseMode == 0 && position == 0)
							{
								// The owner comes from the list view's Tag, either as a TreeNode
								// directly or through a ListViewItem whose Tag holds the node.
								TreeNode owner = listView.Tag as TreeNode;
								if (owner == null)
								{
									ListViewItem ownerItem = listView.Tag as ListViewItem;
									owner = ownerItem != null ? (TreeNode)ownerItem.Tag : null;
								}
								name = owner != null ? owner.Text : StringTable.GetString0();
							}
							else
							{
								switch (browseMode)
								{
									case 0:
										// Position p maps to VisibleItems[p - 1], matching the
										// offset used by CollectVisibleNodes.
										name = VisibleItems.Count > position - 1 ? VisibleItems[position - 1].Text : StringTable.GetString0();
										break;
									case 1:
										if (pageNodes.Count <= position)
										{
											name = StringTable.GetString0();
										}
										else
										{
											ListViewItem item = null;
											// When pageNodes is a separate list from folderNodes,
											// the list view item's text is preferred and the node
											// text is the fallback.
											if (pageNodes != folderNodes)
											{
												item = ExplorerView.FindListViewItem(listView, pageNodes[position], true);
											}
											name = item != null ? item.Text : pageNodes[position].Text;
										}
										break;
									case 2:
										name = pageNodes.Count > position ? pageNodes[position].Text : StringTable.GetString0();
										break;
								}
							}
						}
						if (name != StringTable.GetString0())
						{
							text = text + StringTable.GetNameOpen() + name + StringTable.GetString51();
							Graphics graphics = Graphics.FromImage(new Bitmap(2000, 20));
							StringFormat format = new StringFormat();
							SizeF textSize = graphics.MeasureString(text, tip.Font, 2000, format);
							// The tip is centred on the thumb by shifting it left by half the text
							// width minus 6, then clamped to the screen. Without a name it uses a
							// fixed 40x20 box shifted 8 px left.
							location.X -= (int)textSize.Width / 2 - 6;
							if (location.X < Screen.GetBounds(this).X)
							{
								location.X = Screen.GetBounds(this).X;
							}
							else if (location.X + (int)textSize.Width > Screen.GetBounds(this).Right)
							{
								location.X = Screen.GetBounds(this).Right - (int)textSize.Width;
							}
							tip.Location = new Point(location.X, location.Y);
							tip.Size = new Size((int)textSize.Width + 10, 20);
							tip.MessageLabel.Text = text;
						}
						else
						{
							tip.Location = new Point(location.X - 8, location.Y);
							tip.Size = new Size(40, 20);
							tip.MessageLabel.Text = text;
						}
						if (tip.Owner != base.Content?.FindForm())
						{
							tip.Owner = base.Content?.FindForm();
							tip.TopMost = true;
							tip.TopMost = false;
						}
						tip.Refresh();
						tip.Show();
					}
				}
				else
				{
					tip?.Hide();
				}
			}
			catch (Exception exception)
			{
				fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetPositionTipError() + exception.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, exception.StackTrace);
				tip?.Hide();
			}
			return tip;
		}

		/// <summary>
		/// Linear search over the installed encoders by format GUID; returns null when no encoder
		/// matches.
		/// </summary>
		public static ImageCodecInfo GetEncoder(ImageFormat format)
		{
			foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
			{
				if (codec.FormatID == format.Guid)
				{
					return codec;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns a node's ImageSource, looking first in the per-node PageIndex and then in the
		/// shared cache keyed by the lower-cased path, and loading and storing it only if both
		/// miss. `created` is true only when StoreThumbnail returned a new entry. Any exception is
		/// logged and the result is null.
		/// </summary>
		public static ImageSource LoadThumbnail(NodeHelper helper, TreeNode node, int size, bool force, out bool created)
		{
			Image image = null;
			created = false;
			try
			{
				// Visible roots are keyed by their context key; every other node is keyed by its
				// full path.
				string key = NodeHelper.IsVisibleRoot(node) ? ((TreeItem)node.Tag).Context.GetKey() : ((TreeItem)node.Tag).FullPath;
				ImageSource source = null;
				OrderedDictionary pageIndex = PageIndex;
				lock (pageIndex)
				{
					OrderedDictionary cache = fenbeTix.fenbeTix.thumbnailCache;
					lock (cache)
					{
						ImageSource existing = PageIndex[(object)node] as ImageSource;
						if (existing != null)
						{
							// A PageIndex entry whose path matches the key, ignoring case, is
							// returned as is. A mismatched entry's cached stream is decoded, so
							// the image can be stored again under the new key without reloading
							// the file.
							if (string.Compare(existing.Path, key, true) == 0)
							{
								return existing;
							}
							source = existing;
							MemoryStream stream = source.CachedStream;
							if (stream != null)
							{
								stream.Position = 0;
								Image loaded = Image.FromStream(stream);
								if (loaded != null)
								{
									image = loaded;
								}
							}
						}
						bool isIcon = false;
						ImageSource shared = fenbeTix.fenbeTix.thumbnailCache[(object)key.ToLower()] as ImageSource;
						if (shared != null)
						{
							source = shared;
						}
						else
						{
							string error;
							Image loaded = image ?? fenbeTix.fenbeTix.LoadThumbnail(helper, key, force, false, out isIcon, out error);
							image = loaded;
							if (loaded != null)
							{
								// Icons are stored with size -1; real thumbnails use the
								// registry's size, quality and limit.
								ImageSource stored = fenbeTix.fenbeTix.StoreThumbnail(key.ToLower(), image, isIcon ? -1 : fenbeTix.fenbeTix.ExtensionRegistry.ThumbnailSize, fenbeTix.fenbeTix.ExtensionRegistry.ThumbnailQuality, fenbeTix.fenbeTix.ExtensionRegistry.ThumbnailLimit, (ImageSource)null);
								if (stored != null)
								{
									created = true;
									source = stored;
								}
								// The local Image is released here whether or not storing
								// succeeded; only the returned ImageSource is kept.
								image?.Dispose();
							}
						}
						if (source != null && !PageIndex.Contains(node))
						{
							PageIndex.Add(node, source);
							((TreeItem)node.Tag).Meta = source;
							// PageIndex keeps insertion order, so with LoadDelayMs at 100, adding
							// a 101st entry drops index 0, the oldest, leaving 100.
							while (PageIndex.Count > LoadDelayMs)
							{
								PageIndex.RemoveAt(0);
							}
						}
					}
					return source;
				}
			}
			catch (Exception exception)
			{
				fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetThumbnailError() + exception.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, exception.StackTrace);
			}
			return null;
		}

		/// <summary>
		/// Maps the scrub position to a node the same way ShowPositionTip does: pageNodes[position]
		/// outside browseMode 0, otherwise the owner at 0 and VisibleItems[position - 1] after
		/// that. It hides the form when no node matches and draws at the current zoom size. A
		/// disposed layout is replaced and returned.
		/// </summary>
		private NodeLayout ShowItemThumbnail(NodeLayout layout, ListView listView, int position, Point location, Color backColor)
		{
			try
			{
				if (sliderPanel.Visible && scrubBar.Enabled && scrubBar.Maximum - scrubBar.Minimum > 0)
				{
					if (layout != null)
					{
						if (layout.IsDisposed)
						{
							layout = new NodeLayout { BackColor = backColor, ShowInTaskbar = false };
						}
						TreeNode node;
						if (browseMode != 0)
						{
							node = pageNodes.Count > position ? pageNodes[position] : null;
						}
						else if (position != 0)
						{
							node = VisibleItems.Count > position - 1 ? (TreeNode)VisibleItems[position - 1].Tag : null;
						}
						else
						{
							node = listView?.Tag as TreeNode;
						}
						if (node != null)
						{
							// When the flag bit tested by this mask is clear, the context's root
							// node is resolved first; the result is not kept here.
							if ((((TreeItem)node.Tag).Created & 8589934592L) == 0L)
							{
								((TreeItem)node.Tag).Context.GetRootNode();
							}
							int size = ZoomLevels[ZoomIndex];
							DrawThumbnail(layout, location, size, node);
						}
						else
						{
							layout?.Hide();
						}
					}
				}
				else
				{
					layout?.Hide();
				}
			}
			catch (Exception exception)
			{
				fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetItemThumbnailError() + exception.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, exception.StackTrace);
				layout?.Hide();
			}
			return layout;
		}

		/// <summary>
		/// Same drawing as ShowItemThumbnail for an explicit node, without the scrub bar checks; a
		/// null layout draws nothing.
		/// </summary>
		private NodeLayout ShowNodeThumbnail(NodeLayout layout, TreeNode node, Point location, Color backColor)
		{
			try
			{
				if (layout != null)
				{
					if (layout.IsDisposed)
					{
						layout = new NodeLayout { BackColor = backColor, ShowInTaskbar = false };
					}
					int size = ZoomLevels[ZoomIndex];
					DrawThumbnail(layout, location, size, node);
				}
			}
			catch (Exception exception)
			{
				fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetNodeThumbnailError() + exception.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, exception.StackTrace);
				layout?.Hide();
			}
			return layout;
		}

		/// <summary>
		/// Builds the thumbnail bitmap under both cache locks, falling back to a blank
		/// DefaultWidth2 square. It overlays the node icon and badges, then positions and shows the
		/// layout at size x size. `node` supplies the icon, while `source` (the resolved root, if
		/// any) supplies the image and the badge lookup.
		/// </summary>
		public void DrawThumbnail(NodeLayout layout, Point location, int size, TreeNode node)
		{
			Image image = null;
			bool pinned = false;
			int margin = 2, offsetY = 2;
			TreeNode resolved;
			if ((((TreeItem)node.Tag).Created & 8589934592L) == 0L)
			{
				resolved = ((TreeItem)node.Tag).Context.GetRootNode() ?? node;
			}
			else
			{
				resolved = node;
			}
			TreeNode source = resolved;
			OrderedDictionary pageIndex = PageIndex;
			lock (pageIndex)
			{
				OrderedDictionary cache = fenbeTix.fenbeTix.thumbnailCache;
				lock (cache)
				{
					ImageSource cached = PageIndex.Contains(source) ? PageIndex[(object)source] as ImageSource : null;
					if (cached != null)
					{
						image = new Bitmap(cached.SourceStream);
						pinned = cached.IsPinned;
					}
					else
					{
						bool created;
						ImageSource loaded = LoadThumbnail(fenbeTix.fenbeTix.ItemCatalog, source, fenbeTix.fenbeTix.ExtensionRegistry.ThumbnailSize, false, out created);
						if (loaded != null)
						{
							MemoryStream stream = loaded.SourceStream;
							image = stream != null ? new Bitmap(stream) : new Bitmap(DefaultWidth2, DefaultWidth2);
							pinned = loaded.IsPinned;
						}
						else
						{
							image = new Bitmap(DefaultWidth2, DefaultWidth2);
						}
					}
				}
			}
			if (image != null)
			{
				using (Graphics graphics = Graphics.FromImage(image))
				{
					using (Image icon = ExplorerView.GetNodeBitmap(node))
					{
						// Corner icon size scales inversely with zoom: DefaultWidth2 128 and size
						// 64 give 128/64*24 = 48 px. Each drawn badge moves offsetY down by one
						// icon size.
						int iconSize = (int)((float)DefaultWidth2 / (float)size * 24f);
						graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
						graphics.DrawImage(icon, margin, margin, iconSize, iconSize);
						offsetY += iconSize;
						int index = ItemFinder.SearchIndex(pageNodes, NodeHelper.IsVisibleRoot(source) ? ((TreeItem)source.Tag).Context.GetKey() : ((TreeItem)source.Tag).FullPath, true, false, false, -1, 1, true);
						Image linkIcon, stateIcon, badgeIcon;
						if (index != -1 && fenbeTix.fenbeTix.LoadNodeIcons(NodeHelper.IsVisibleRoot(source), true, pageNodes[index], out linkIcon, out stateIcon, out badgeIcon))
						{
							if (linkIcon != null)
							{
								// A non-null linkIcon only turns the badge on; the drawn image is
								// always IconResources.LinkBadge.
								graphics.DrawImage(IconResources.LinkBadge(), margin, offsetY, iconSize, iconSize);
								offsetY += iconSize;
							}
							if (badgeIcon != null)
							{
								graphics.DrawImage(badgeIcon, margin, offsetY, iconSize, iconSize);
							}
						}
						if (!pinned)
						{
							int width = image.Width;
							// For unpinned images a large icon is centred using the ratio of the
							// larger size to the smaller one times 48. With width 128,
							// DefaultWidth2 128 and size 64 that gives 96 px at margin 64-48 = 16,
							// used for both X and Y.
							int centerSize = (int)((DefaultWidth2 > size ? (float)DefaultWidth2 / (float)size : (float)size / (float)DefaultWidth2) * 48f);
							margin = width / 2 - centerSize / 2;
							graphics.DrawImage(icon, margin, margin, centerSize, centerSize);
						}
					}
				}
			}
			layout.Picture.Image = image;
			GC.Collect();
			// The form is placed half its width plus 8 px left of the point, then clamped to the
			// screen.
			location.X -= layout.Width / 2 + 8;
			if (location.X < Screen.GetBounds(this).X)
			{
				location.X = Screen.GetBounds(this).X;
			}
			else if (location.X + layout.Width > Screen.GetBounds(this).Right)
			{
				location.X = Screen.GetBounds(this).Right - layout.Width;
			}
			layout.Location = new Point(location.X, location.Y);
			layout.Size = new Size(size, size);
			if (layout.Owner != base.Content?.FindForm())
			{
				layout.Owner = base.Content?.FindForm();
				layout.TopMost = true;
				layout.TopMost = false;
			}
			layout.Refresh();
			layout.Show();
		}

		/// <summary>
		/// Reapplies the preview state if the cursor was hidden, then restarts waitCursorTimer only
		/// when not suppressed, previews are on, HideDelay is nonzero and browseMode is 0.
		/// Otherwise the timer stays stopped.
		/// </summary>
		public void ResetPreviewTimer(bool suppress)
		{
			if (cursorHidden)
			{
				ApplyPreview(PreviewEnabled);
			}
			waitCursorTimer.Stop();
			if (!suppress && PreviewEnabled && HideDelay != 0 && browseMode == 0)
			{
				waitCursorTimer.Interval = HideDelay;
				waitCursorTimer.Enabled = true;
				waitCursorTimer.Start();
			}
		}

		public void HideTextTip(TipForm tip)
		{
			tip?.Hide();
		}

		public void HideThumbnail(NodeLayout layout)
		{
			layout?.Hide();
		}

		/// <summary>
		/// Skipped while the user is scrolling. The range becomes 0..Count-1 and the value becomes
		/// the pageIndex field, or 0 if that is out of range: 10 nodes with pageIndex 12 give
		/// Maximum 9 and Value 0.
		/// </summary>
		public void ResetScrollRange()
		{
			IsUpdatingPosition = true;
			if (!IsScrolling)
			{
				scrubBar.Minimum = 0;
				scrubBar.Maximum = pageNodes.Count != 0 ? pageNodes.Count - 1 : 0;
				scrubBar.Value = pageNodes.Count > pageIndex ? pageIndex : 0;
			}
			IsUpdatingPosition = false;
		}

		/// <summary>
		/// Worker callback that warms the caches for every node of a ScanJob. It checks Cancelled
		/// before each node and polls Paused once per second. Monitor locks are re-entrant, so
		/// LoadThumbnail's own locks on the same two objects do not block this thread. The finally
		/// block marks the job cancelled on every exit, including normal completion and errors.
		/// </summary>
		private static void ScanThumbnails(object state)
		{
			ScanJob job = ((ScanJobHolder)state).State;
			try
			{
				if (job?.Nodes != null)
				{
					NodeHelper helper = new NodeHelper();
					foreach (TreeNode node in job.Nodes)
					{
						if (job.Cancelled)
						{
							GC.Collect();
							return;
						}
						while (job.Paused)
						{
							Thread.Sleep(1000);
						}
						OrderedDictionary pageIndex = PageIndex;
						lock (pageIndex)
						{
							OrderedDictionary cache = fenbeTix.fenbeTix.thumbnailCache;
							lock (cache)
							{
								bool created;
								if (LoadThumbnail(helper, node, fenbeTix.fenbeTix.ExtensionRegistry.ThumbnailSize, false, out created) != null)
								{
									if (created)
									{
										GC.Collect();
									}
								}
							}
						}
					}
				}
				return;
			}
			catch (Exception exception)
			{
				fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetThumbnailError() + exception.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, exception.StackTrace);
				return;
			}
			finally
			{
				job.Cancelled = true;
			}
		}

		/// <summary>
		/// Returns the list's owner and its visible nodes, and rebuilds VisibleItems and
		/// MatchIndices when they are stale. They are stale when the list, item count or sort
		/// column or order changed, or when no view is given. Finally it sets the scrub bar range
		/// and value from them.
		/// </summary>
		public List<TreeNode> CollectVisibleNodes(ExplorerView view, ListView listView, ListViewItem selectedItem)
		{
			IsUpdatingPosition = true;
			List<TreeNode> nodes = new List<TreeNode>();
			if (listView != null)
			{
				if (listView.Items.Count != 0)
				{
					TreeNode ownerNode = listView.Tag as TreeNode;
					if (ownerNode != null)
					{
						// With this owner flag set, pageNodes is replaced by FilteredNodes. That
						// list is rebuilt only when VisibleItems is stale, keeping each resolved
						// item that its visible parent's context can still find, by entry key for
						// visible roots and by full path otherwise.
						if ((((TreeItem)ownerNode.Tag).Created & 4L) != 0L)
						{
							if (VisibleItems != null)
							{
								if (VisibleItems.Count == 0 || VisibleItems[0].ListView != listView || VisibleItemCount != listView.Items.Count)
								{
									FilteredNodes = new List<TreeNode>();
									foreach (object entry in listView.Items)
									{
										string resolvedPath;
										TreeNode target = fenbeTix.fenbeTix.ResolveNode((TreeNode)((ListViewItem)entry).Tag, StringTable.GetString0(), viewStyle, FilterFlags, FilterRecursive, out resolvedPath);
										if (target != null)
										{
											TreeNode container = NodeHelper.GetVisibleParent(target);
											if (container != null)
											{
												if (NodeHelper.IsVisibleRoot(target))
												{
													string key = ((TreeItem)target.Tag).Context.GetEntryKey();
													if (key != null && key != StringTable.GetString0())
													{
														TreeNode found = ((TreeItem)container.Tag).Context.FindNode(key);
														if (found != null)
														{
															FilteredNodes.Add(found);
														}
													}
												}
												else if (((TreeItem)container.Tag).Context.FindNode(((TreeItem)target.Tag).FullPath) != null)
												{
													FilteredNodes.Add(target);
												}
											}
										}
									}
								}
							}
							if (FilteredNodes != null)
							{
								pageNodes = FilteredNodes;
							}
						}
						else
						{
							FilteredNodes = null;
						}
					}
				}
				if (view == null || VisibleItems != null && (VisibleItems.Count == 0 || VisibleItems[0].ListView != listView || VisibleItemCount != listView.Items.Count || view != null && (LastSortColumn != view.Sorter.GetColumn() || LastSortOrder != view.Sorter.GetOrder())))
				{
					VisibleItemCount = listView.Items.Count;
					LastSortColumn = view != null ? view.Sorter.GetColumn() : SortColumn;
					LastSortOrder = view != null ? view.Sorter.GetOrder() : SortOrder;
					VisibleItems.Clear();
					MatchIndices.Clear();
					if (listView.Items.Count != 0)
					{
						int insertAt = 0;
						int index = 0;
						bool first = true;
						ListViewItem item = listView.Items[0];
						TreeNode listOwner = listView.Tag as TreeNode;
						if (listOwner != null)
						{
							nodes.Add(listOwner);
						}
						while (true)
						{
							string text;
							bool flag1, flag2;
							if ((item = fenbeTix.fenbeTix.FindNextItem((List<ListViewItem>)null, item, StringTable.GetString0(), viewStyle, FilterFlags, FilterRecursive, false, false, 1, first, false, false, false, false, pageNodes, -1, out text, out flag1, out flag2)) == null)
							{
								break;
							}
							first = false;
							if (item == selectedItem)
							{
								// Reaching the selected item resets the insert point, moving it
								// and the items after it ahead of earlier ones. With owner O and
								// items A, B, S (selected), C the list grows to [A,O], [A,B,O],
								// [S,A,B,O] and finally [S,C,A,B,O].
								insertAt = 0;
							}
							if (!nodes.Contains((TreeNode)item.Tag))
							{
								nodes.Insert(insertAt++, (TreeNode)item.Tag);
							}
							VisibleItems.Add(item);
							TreeNode container = NodeHelper.GetVisibleParent((TreeNode)item.Tag);
							// MatchIndices records the VisibleItems index of each item found among
							// its container's items, or in pageNodes when it has no visible
							// parent.
							if (ItemFinder.FindSiblingIndex(container != null ? ((TreeItem)container.Tag).Context.Items : pageNodes, (TreeNode)item.Tag, true, true, false, false, -1, 1, true) != -1)
							{
								MatchIndices.Add(index);
							}
							index++;
						}
						if (nodes.Count == 0)
						{
							item = listView.Items[0];
							first = true;
							while (true)
							{
								ListViewItem current = item;
								TreeNode container = NodeHelper.GetVisibleParent((TreeNode)item.Tag);
								string text;
								bool flag1, flag2;
								if ((item = fenbeTix.fenbeTix.FindNextItem((List<ListViewItem>)null, current, StringTable.GetString0(), viewStyle, FilterFlags, FilterRecursive, false, false, 1, first, true, false, false, false, container != null ? ((TreeItem)container.Tag).Context.Items : pageNodes, -1, out text, out flag1, out flag2)) == null)
								{
									break;
								}
								first = false;
								if (nodes.Contains((TreeNode)item.Tag))
								{
									TreeNode match = item.Tag as TreeNode;
									if (match != null)
									{
										MatchIndices.Add(nodes.IndexOf(match));
									}
								}
							}
						}
					}
				}
			}
			try
			{
				ScrubBar bar = scrubBar;
				int minimum;
				// A list view whose Tag is a NodeListForm starts the bar at 1 instead of 0.
				// Maximum is the visible item count, because positions are 1-based with 0 for the
				// owner.
				if (listView == null || !(listView.Tag is NodeListForm))
				{
					minimum = 0;
				}
				else
				{
					minimum = 1;
				}
				bar.Minimum = minimum;
				scrubBar.Maximum = listView == null || VisibleItems.Count == 0 ? scrubBar.Minimum : VisibleItems.Count;
				int position;
				if (listView == null || (object)currentNode != currentItem?.Tag)
				{
					position = 0;
				}
				else
				{
					// IndexOf returns -1 when currentItem is absent, giving 0 and thus Minimum; an
					// item at index 4 gives value 5.
					position = VisibleItems.IndexOf(currentItem) + 1;
				}
				scrubBar.Value = position == 0 ? scrubBar.Minimum : position;
			}
			catch (Exception exception)
			{
				fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetCollectNodesError() + exception.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, exception.StackTrace);
			}
			IsUpdatingPosition = false;
			return nodes;
		}
	}
}
