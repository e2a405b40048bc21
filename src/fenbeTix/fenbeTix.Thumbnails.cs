/*
 * Builds, caches and combines thumbnail images for tree nodes, and holds the form's timer
 * handlers. StoreThumbnail and GetCachedThumbnail keep JPEG-encoded thumbnails in the shared
 * thumbnailCache and evict entries from index 0 once the entry limit is passed.
 * RenderThumbnailSheet draws many nodes into one grid image, and ComposeSpread joins two pages
 * side by side. Both get their pictures through BrowserForm.LoadThumbnail or LoadThumbnail. Each
 * cache access here locks BrowserForm.PageIndex first and thumbnailCache second, always in that
 * order. OnOpenQueueTick and OnDelayedTick save IsBusy, clear it while they run and restore it
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using AppWindows;
using Explorer;
using Resources;

namespace fenbeTix
{
	//========================================================================
	#region [+] fenbeTix
	//========================================================================
	public partial class fenbeTix : Form
	{
		//------------------------------------------------------------------------
		#region [+] thumbnailCacheで使用するメソッドなど
		/// <summary>
		/// thumbnailCache にサムネイルをキャッシュします。
		/// 指定エントリ数を超えたら、登録順に廃棄します。
		/// </summary>
		public static ImageSource StoreThumbnail(string key, Image thumbnail, int MaxImageHeightWidth, int MaxCacheEntries, long MaxCacheBytes, ImageSource Entry)
		{
			// Any failure is logged and falls through to the final return null, so callers must
			// handle a null entry.
			try
			{
				lock (BrowserForm.PageIndex)
				{
					lock (thumbnailCache)
					{
						// A key that is already cached is replaced by Entry and returned without
						// re-encoding. With no Entry, the old entry is removed and a new one is
						// built from thumbnail below. When the key is absent, Entry is ignored and
						// a new entry is built anyway.
						if (thumbnailCache[key] is ImageSource)
						{
							if (Entry != null)
							{
								thumbnailCache[key] = Entry;
								return Entry;
							}
							else
							{
								thumbnailCache.Remove(key);
							}
						}
						bool usethumb = true;
						Size orgsz = thumbnail.Size;
						// The target is a square box only when a side exceeds the limit. For
						// example, with a limit of 256, an 800x600 image gets a 256x256 box and a
						// 200x100 image keeps 200x100. A limit of -1 disables downscaling.
						Size ThumbSize = ((thumbnail.Width > MaxImageHeightWidth || thumbnail.Height > MaxImageHeightWidth) && MaxImageHeightWidth != -1) ? new Size(MaxImageHeightWidth, MaxImageHeightWidth) : thumbnail.Size;
						// thumbnail is reassigned to the fitted image, so the JPEG written next
						// comes from the fitted result rather than the original. usethumb records
						// whether fitting produced an image.
						usethumb = (thumbnail = ShellUtils.FitImageToSize(thumbnail, ThumbSize.Width, ThumbSize.Height, ExtensionRegistry.ThumbnailBackColor)) != null;
						MemoryStream ms = new MemoryStream();
						thumbnail.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
						// The entry keeps the original size, not the fitted size, together with
						// the open stream whose Length was added to totalCacheBytes.
						ImageSource tce = new ImageSource(key, usethumb, orgsz, ms);
						thumbnailCache.Add(key, tce);
						totalCacheBytes += ms.Length;
						// Eviction goes by entry count. For example, with MaxCacheEntries 100,
						// adding the 101st entry removes the one at index 0 and subtracts its
						// stream length.
						while (thumbnailCache.Count > MaxCacheEntries)
						{
							MemoryStream oldest = ((ImageSource)thumbnailCache[0]).SourceStream;
							totalCacheBytes -= oldest != null ? oldest.Length : 0L;
							thumbnailCache.RemoveAt(0);
						}
						return tce;
					}
				}
			}
			catch (Exception e)
			{
				LogMessage(0, false, StringTable.String645() + e.Message);
				LogMessage(0, false, e.StackTrace);
			}
			return null;
		}

		/// <summary>
		/// 複数のノードのサムネイルを一覧画像に描画します。
		/// </summary>
		public static Image RenderThumbnailSheet(TreeNode Owntn, TreeNode Parenttn, int JpgQuality, int ThumbZoomPer, int columns, int rows,
			int BookMemoSet, List<TreeNode> fullpath_nodes, List<TreeNode> nodes, int Startnum,
			ListView linkingListView, Font thumbnailFont, bool ShowHistory, bool ShowFuukatsu, string mylistcomment,
			int lineFeedLength, int maxLine, bool isnotice, ref int cpErrCode)
		{
			// cpErrCode is set to 3 here and no later path changes it.
			cpErrCode = 3;

			Bitmap thumbnail = null;
			// An empty node list returns null before the cursor is changed.
			if (nodes.Count == 0) return thumbnail;

			// The previous cursor is restored in the finally block on every later path.
			Cursor currentCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			int ImageCount = 0;
			int CacheCount = 0;

			try
			{
				// Each node gets one square cell. For example, 4 columns, 3 rows and ThumbZoomPer
				// 200 give an 800x600 sheet.
				thumbnail = new Bitmap(columns * ThumbZoomPer, rows * ThumbZoomPer);
				Graphics g = Graphics.FromImage(thumbnail);
				// ShowFuukatsu swaps the two text colours, giving white text with a black shadow
				// instead of black on white.
				SolidBrush ForeColor = new SolidBrush(ShowFuukatsu ? Color.White : Color.Black);
				SolidBrush BackColor = new SolidBrush(ShowFuukatsu ? Color.Black : Color.White);

				// The loop stops when the nodes run out or the grid is full. Cell column is
				// ImageCount % columns and row is ImageCount / columns; for example, ImageCount 6
				// with 4 columns is column 2, row 1, at (400,200) for 200-pixel cells. Startnum is
				// a value parameter, so the caller's start index is unchanged.
				for (; (Startnum < nodes.Count) && (ImageCount < columns * rows); Startnum++)
				{
					TreeItem item = (TreeItem)nodes[Startnum].Tag;
					// The lookup path depends on the node. Visible roots use the Context path, and
					// nodes with the 8589934592 bit use FullPath. Other nodes use the Context path
					// when it has entries and FullPath otherwise. A result of -1 later suppresses
					// the memo icons.
					int BookMemoIdx = ItemFinder.SearchIndex(fullpath_nodes, NodeHelper.IsVisibleRoot(nodes[Startnum]) ? item.Context.GetPath() : ((item.Created & 8589934592L) != 0 ? item.FullPath : (item.Context.Entries.Count != 0 ? item.Context.GetPath() : item.FullPath)), true, false, false, -1, 1, true);

					string Map;
					// Only the out value Map is used; the returned node is discarded.
					ResolveIndexNode(nodes[Startnum], mylistcomment, lineFeedLength, maxLine, isnotice, out Map);
					string indexText = StringTable.GetString0();
					string detail = StringTable.GetString0();

					string title = item.Name;
					TreeNode node = nodes[Startnum];

					// The bookmark icon appears when the owner's Context path equals Map,
					// case-insensitively. The owner is Owntn when fullpath_nodes is given and
					// Parenttn otherwise.
					TreeNode ownerNode = fullpath_nodes != null ? Owntn : Parenttn;
					object ownerTag = ownerNode == null ? null : ownerNode.Tag;

					Image BookMarks = ((TreeItem)ownerTag).Context.GetPath().Equals(Map, StringComparison.OrdinalIgnoreCase) ? IconResources.GetString292() : null;
					Image linkIcon = (!NodeHelper.IsVisibleRoot(Parenttn) && (((TreeItem)node.Tag).Created & 8589934592L) != 0) ? IconResources.GetString200() : null;
					Image statusIcon = null;
					bool isRemote = false;
					bool listed = false;

					// For a node shown in linkingListView, indexText gets its 1-based position
					// (Index 0 becomes "1"), and detail gets the history or default label.
					if (linkingListView != null)
					{
						ListViewItem lvi = ExplorerView.FindListViewItem(linkingListView, node, false);
						if (lvi != null)
						{
							listed = true;
							isRemote = NodeHelper.IsVisibleRoot(node);
							detail += ShowHistory ? StringTable.String647() + node.Text + StringTable.String648() : StringTable.String646();
							indexText += (lvi.Index + 1).ToString();
							statusIcon = ExplorerView.GetNodeBitmap(node);
							// For nodes without the 8589934592 bit, a non-empty index image list
							// from ReadNodeInfo redirects Map and title to the image at
							// indexImagePos, so that image becomes the cell's thumbnail.
							if ((((TreeItem)node.Tag).Created & 8589934592L) == 0 &&
								ReadNodeInfo(node, true,
								out string fileSizeImageFileName,
								out string bpmImageFileName,
								out string memoImageFileName,
								out string createDateImageFileName,
								out string lastDateImageFileName,
								out string lastDate,
								out string indexImageFilename,
								out int indexImagePos,
								out List<TreeNode> indexImageNodes) &&
								indexImageNodes.Count != 0)
							{
								Map = ((TreeItem)indexImageNodes[indexImagePos].Tag).FullPath;
								title = ((TreeItem)indexImageNodes[indexImagePos].Tag).Name;
							}
						}
					}

					// Unlisted nodes still get a status icon, but detail text is added only when
					// the node is not a visible root.
					if (!listed)
					{
						if (!(isRemote = NodeHelper.IsVisibleRoot(node)))
						{
							detail += ShowHistory ? StringTable.String649() + node.Text + StringTable.String648() : StringTable.String591();
						}
						statusIcon = ExplorerView.GetNodeBitmap(node);
					}

					// A Map with the String548 extension is resolved as a shortcut. An empty
					// resolution falls back to the title, which then goes through the extension
					// checks below.
					if (Map != StringTable.GetString0() && Path.GetExtension(Map).Equals(StringTable.String548(), StringComparison.OrdinalIgnoreCase))
					{
						if ((Map = ShellUtils.ResolveShortcutPath(Map, 1000)) == StringTable.GetString0()) Map = title;
					}

					// サムネイル取得
					if (ExtensionRegistry.GetFileItem(Path.GetExtension(Map).ToLower()) != null || (ExtensionRegistry.ImageExtensions + StringTable.String583()).IndexOf(Path.GetExtension(Map) + StringTable.String583(), StringComparison.OrdinalIgnoreCase) != -1 || (SusiePlugins != null && ((ExtensionRegistry.ArchiveExtensions + StringTable.String583()).IndexOf(Path.GetExtension(Map) + StringTable.String583(), StringComparison.OrdinalIgnoreCase) != -1)) ||
						isRemote)
					{
						// A thumbnail is tried for registered extensions, image extensions,
						// archive extensions (only when SusiePlugins is loaded) and visible roots.
						// The extension lists and the extension both get String583 appended before
						// IndexOf, so the extension must be followed by that suffix inside the
						// list.
						try
						{
							ArchiveEntry vt = ItemCatalog.GetDirectoryEntry(Map, false, true);
							if (vt != null)
							{
								// A locked entry draws String650 in the cell and continues
								// straight to the next node. This skips the icons, caption and
								// frame, but ImageCount is advanced first so the next node takes
								// the next cell.
								if (vt.IsLocked())
								{
									g.DrawString(StringTable.String650(), new Font(DialogFont.Name, 20F, FontStyle.Regular), SystemBrushes.ControlDarkDark, (ImageCount % columns) * ThumbZoomPer + (ThumbZoomPer / 2) - 80, (ImageCount / columns) * ThumbZoomPer + (ThumbZoomPer / 2) - 16);
									ImageCount++;
									continue;
								}
								vt.ExtractTo(new MemoryStream());
							}

							Image thumb = null;

							lock (BrowserForm.PageIndex)
							{
								lock (thumbnailCache)
								{
									// The result of BrowserForm.LoadThumbnail only gates drawing.
									// For nodes without the 8589934592 bit and with a non-empty
									// Context path, the image is reloaded from that path through
									// LoadThumbnail; otherwise it is decoded from the cached
									// stream.
									ImageSource tce = BrowserForm.LoadThumbnail(ItemCatalog, node, ExtensionRegistry.ThumbnailSize, false, out bool cache);

									if (tce != null)
									{
										if ((((TreeItem)node.Tag).Created & 8589934592L) == 0 &&
											(Map = ((TreeItem)node.Tag).Context.GetPath()) != StringTable.GetString0())
										{
											if ((thumb = LoadThumbnail(ItemCatalog, Map, false, false, out cache, out string keyName)) != null && ++CacheCount % 5 == 0)
											{
												GC.Collect();
											}
										}
										else
										{
											MemoryStream ms2 = tce.SourceStream;
											thumb = ms2 != null ? new Bitmap(ms2) : null;
											if (thumb != null)
											{
												if (++CacheCount % 5 == 0) GC.Collect();
											}
										}
									}
								}
							}

							if (thumb != null)
							{
								// The longer side fills the cell and the other keeps the aspect
								// ratio. For example, 400x300 in a 200-pixel cell draws at
								// 200x150, offset (200-150)/2 = 25 pixels down to centre it. A
								// square image fills the whole cell.
								int width = thumb.Width > thumb.Height ? ThumbZoomPer : (int)((float)thumb.Width / (float)thumb.Height * ThumbZoomPer);
								int height = thumb.Width < thumb.Height ? ThumbZoomPer : (int)((float)thumb.Height / (float)thumb.Width * ThumbZoomPer);

								g.DrawImage(thumb,
									((ImageCount % columns) * ThumbZoomPer) + ((ThumbZoomPer - width) / 2),
									((ImageCount / columns) * ThumbZoomPer) + ((ThumbZoomPer - height) / 2),
									width, height);
							}

							// The decoded image is disposed once drawn, because only the sheet
							// keeps its pixels.
							thumb?.Dispose();
						}
						catch (Exception e)
						{
							LogMessage(0, true, StringTable.String651() + e.Message);
							LogMessage(0, false, e.StackTrace);

							// Unlike the locked case, an error message falls through so the icons,
							// caption and frame are still drawn for this cell.
							g.DrawString(StringTable.String652(), new Font(DialogFont.Name, 20F, FontStyle.Regular), SystemBrushes.ControlDarkDark, ((ImageCount % columns) * ThumbZoomPer) + (ThumbZoomPer / 2) - 64, (ImageCount / columns) * ThumbZoomPer + (ThumbZoomPer / 2) - 16);
						}
					}
					else
					{
						//画像ファイルじゃとサムネイルは表示できらんよ
						g.DrawString(StringTable.String653(), new Font(DialogFont.Name, 20F, FontStyle.Regular), SystemBrushes.ControlDarkDark, ((ImageCount % columns) * ThumbZoomPer) + (ThumbZoomPer / 2) - 64, (ImageCount / columns) * ThumbZoomPer + (ThumbZoomPer / 2) - 16);
					}

					// Icons stack down the left edge of the cell, 32 pixels apart, starting 42
					// pixels from its top. The status and bookmark icons share the slot at offset
					// 10, so a bookmark is drawn over the status icon.
					const int BookMarkHeight = 42;
					int height42 = BookMarkHeight;

					// アイコンの描画
					if (statusIcon != null) g.DrawImage(statusIcon, ((ImageCount % columns) * ThumbZoomPer) + 10, ((ImageCount / columns) * ThumbZoomPer) + 10, 32, 32);

					// ブックマークアイコンの描画
					if (BookMarks != null) g.DrawImage(BookMarks, ((ImageCount % columns) * ThumbZoomPer) + 10, ((ImageCount / columns) * ThumbZoomPer) + 10, 32, 32);

					if (linkIcon != null)
					{
						g.DrawImage(linkIcon, ((ImageCount % columns) * ThumbZoomPer) + 10, ((ImageCount / columns) * ThumbZoomPer) + height42, 32, 32);
						height42 += 32;
					}

					// メモアイコンの作成
					if (fullpath_nodes != null)
					{
						// Memo icons need fullpath_nodes, a match in it, and either a list-view
						// hit or BookMemoSet 2.
						if (indexText != StringTable.GetString0() || BookMemoSet == 2)
						{
							if (BookMemoIdx != -1 && LoadNodeIcons(NodeHelper.IsVisibleRoot(Owntn), true, fullpath_nodes[BookMemoIdx], out Image statusImage, out Image memoImage, out Image createDateImage))
							{
								// When Owntn is not a visible root, a second call with isremote
								// false supplies the status image in its first out value, and that
								// image is drawn above the others.
								if (!NodeHelper.IsVisibleRoot(Owntn) && LoadNodeIcons(false, true, fullpath_nodes[BookMemoIdx], out Image RemoteMemoImage, out _, out _) &&
									RemoteMemoImage != null)
								{
									g.DrawImage(RemoteMemoImage, ((ImageCount % columns) * ThumbZoomPer) + 10, ((ImageCount / columns) * ThumbZoomPer) + height42, 32, 32);
									height42 += 32;
								}
								if (statusImage != null)
								{
									g.DrawImage(statusImage, ((ImageCount % columns) * ThumbZoomPer) + 10, ((ImageCount / columns) * ThumbZoomPer) + height42, 32, 32);
									height42 += 32;
								}
								if (memoImage != null)
								{
									g.DrawImage(memoImage, ((ImageCount % columns) * ThumbZoomPer) + 10, ((ImageCount / columns) * ThumbZoomPer) + height42, 32, 32);
									height42 += 32;
								}
								if (createDateImage != null)
								{
									// The last icon does not advance height42, since nothing is
									// stacked after it.
									g.DrawImage(createDateImage, ((ImageCount % columns) * ThumbZoomPer) + 10, ((ImageCount / columns) * ThumbZoomPer) + height42, 32, 32);
								}
							}
						}
					}

					// The caption is drawn four times, offset one pixel each time: two
					// background-colour copies and then two foreground copies. This leaves a
					// shadow that keeps the text readable over any thumbnail.
					g.DrawString(indexText + detail, thumbnailFont, BackColor, new RectangleF(((ImageCount % columns) * ThumbZoomPer) + 47, ((ImageCount / columns) * ThumbZoomPer) + 3, ThumbZoomPer, ThumbZoomPer));
					g.DrawString(indexText + detail, thumbnailFont, BackColor, new RectangleF(((ImageCount % columns) * ThumbZoomPer) + 46, ((ImageCount / columns) * ThumbZoomPer) + 2, ThumbZoomPer, ThumbZoomPer));
					g.DrawString(indexText + detail, thumbnailFont, ForeColor, new RectangleF(((ImageCount % columns) * ThumbZoomPer) + 45, ((ImageCount / columns) * ThumbZoomPer) + 1, ThumbZoomPer, ThumbZoomPer));
					g.DrawString(indexText + detail, thumbnailFont, ForeColor, new RectangleF(((ImageCount % columns) * ThumbZoomPer) + 44, ((ImageCount / columns) * ThumbZoomPer), ThumbZoomPer, ThumbZoomPer));

					using (var framePen = new Pen(Color.LightGray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Solid, Width = 2 })
					{
						// A 2-pixel light grey frame marks each cell's bounds.
						g.DrawRectangle(framePen, ((ImageCount % columns) * ThumbZoomPer), ((ImageCount / columns) * ThumbZoomPer), ThumbZoomPer, ThumbZoomPer);
					}
					ImageCount++;
				}

				// On success the Graphics object is released and the sheet returned. An exception
				// instead disposes the partly drawn sheet and returns null.
				g.Dispose();
				return thumbnail;
			}
			catch (Exception e)
			{
				LogMessage(0, true, StringTable.String654() + e.Message);
				LogMessage(0, false, e.StackTrace);
				thumbnail?.Dispose();
			}
			finally
			{
				Cursor.Current = currentCursor;
			}
			return null;
		}

		public static bool LoadNodeIcons(bool isremote, bool isBookMemo, TreeNode tn,
			out Image statusImage, out Image memoImage, out Image createDateImage)
		{
			// All out images start null, so a null tn returns true with no icons.
			Image sI = null;
			memoImage = null;
			statusImage = null;
			createDateImage = sI;
			try
			{
				if (tn == null)
				{ return true; }
				long flags = ((TreeItem)tn.Tag).Created;
				// Status and memo icons exist only for nodes with the 8589934592 bit. The memo
				// icon also needs the 17179869184 bit clear, and the status icon is picked by
				// whether Context has entries and by isremote. Each pair then picks its image by
				// isBookMemo.
				if ((flags & 8589934592L) != 0)
				{
					if ((flags & 17179869184L) == 0)
						memoImage = isBookMemo ? IconResources.GetString222() : IconResources.GetString226();
					if (((TreeItem)tn.Tag).Context.Entries.Count != 0)
						if (isremote)
							statusImage = isBookMemo ? IconResources.GetString211() : IconResources.GetString214();
						else
							statusImage = isBookMemo ? IconResources.GetString209() : IconResources.GetString216();
					else
						if (isremote)
						statusImage = isBookMemo ? IconResources.GetString203() : IconResources.GetString204();
					else
						statusImage = isBookMemo ? IconResources.GetString200() : IconResources.GetString234();
				}
				// Only the first matching bit in this chain sets createDateImage, and the
				// 68719476736 branch splits again on the 137438953472 bit.
				if ((flags & 549755813888L) != 0)
					createDateImage = isBookMemo ? IconResources.GetString344() : IconResources.GetString345();
				else if ((flags & 68719476736L) != 0)
				{
					if ((flags & 137438953472L) != 0)
						createDateImage = isBookMemo ? IconResources.GetString28() : IconResources.GetString30();
					else
						createDateImage = isBookMemo ? IconResources.GetString25() : IconResources.GetString27();
				}
				else if ((flags & 137438953472L) != 0)
					createDateImage = isBookMemo ? IconResources.GetString32() : IconResources.GetString34();
				else if ((flags & 274877906944L) != 0)
					createDateImage = isBookMemo ? IconResources.GetString36() : IconResources.GetString37();
			}
			catch (Exception err)
			{
				LogMessage(0, true, StringTable.String655() + err.Message);
				LogMessage(0, false, err.StackTrace);
				// False is returned only when an exception occurs, for example a Tag that is not a
				// TreeItem, which fails the cast.
				return false;
			}
			return true;
		}


		/// <summary>
		/// 画像を取得します。
		/// </summary>
		public static Image LoadThumbnail(NodeHelper Filer, string FileName, bool direct, bool FromSecondarySearch, out bool cache, out string msg)
		{
			cache = false;
			Image cachedImage = null;
			int sng = 0;
			// A shortcut is resolved first; an empty result skips loading and returns null with
			// String659.
			if (FileName != StringTable.GetString0() && Path.GetExtension(FileName).Equals(StringTable.String548(), StringComparison.OrdinalIgnoreCase))
			{
				FileName = ShellUtils.ResolveShortcutPath(FileName, 1000);
			}

			if (FileName != StringTable.GetString0())
			{
				// Because of short-circuit evaluation, cache becomes true only for an unregistered
				// extension found in the archive list while SusiePlugins is loaded.
				if (ExtensionRegistry.GetFileItem(Path.GetExtension(FileName).ToLower()) != null ||
					(cache = SusiePlugins != null && (ExtensionRegistry.ArchiveExtensions + StringTable.String583()).IndexOf(Path.GetExtension(FileName) + StringTable.String583(), StringComparison.OrdinalIgnoreCase) != -1))
				{
					try
					{
						ShellUtils.FileItem bi;
						MemoryStream ms = null;
						// Only registered extensions read a directory entry. Archive-only files
						// and names without an entry reach LoadImage with bi or ms null. A locked
						// entry sets code 7 and skips LoadImage.
						if ((bi = ExtensionRegistry.GetFileItem(Path.GetExtension(FileName).ToLower())) != null)
						{
							ArchiveEntry vt = Filer?.GetDirectoryEntry(FileName, false, FromSecondarySearch);
							if (vt != null)
							{
								if (vt.IsLocked())
								{ sng = 7; }
								else
								{ vt.ExtractTo(ms = new MemoryStream()); }
							}
						}
						if (sng == 0)
						{
							// LoadImage writes its own result code into sng, and that code selects
							// the message below.
							cachedImage = LoadImage(bi, FileName, -1, false, false, direct, out sng, ms);
						}
						msg = LoadErrorMessages[sng];
					}
					catch (Exception e)
					{
						LogMessage(0, true, StringTable.String656() + e.Message);
						LogMessage(0, false, e.StackTrace);
						try
						{
							cachedImage?.Dispose();
						}
						catch (Exception err)
						{
							LogMessage(1, true, StringTable.String657() + err.Message);
							LogMessage(1, false, err.StackTrace);
						}
						cachedImage = null;
						// On an exception any image already loaded is disposed, and the caller
						// gets null with String658.
						msg = StringTable.String658();
					}
					return cachedImage;
				}
			}
			msg = StringTable.String659();
			return cachedImage;
		}

		public static MemoryStream LoadFileStream(NodeHelper Filer, string FileName, bool direct, out string msg)
		{
			int sng = 0;
			MemoryStream mm = null;
			// Shortcut resolution and the extension checks mirror LoadThumbnail.
			if (FileName != StringTable.GetString0() && Path.GetExtension(FileName).Equals(StringTable.String548(), StringComparison.OrdinalIgnoreCase))
			{
				FileName = ShellUtils.ResolveShortcutPath(FileName, 1000);
			}

			if (FileName != StringTable.GetString0())
			{
				if (ExtensionRegistry.GetFileItem(Path.GetExtension(FileName).ToLower()) != null ||
					(SusiePlugins != null && (ExtensionRegistry.ArchiveExtensions + StringTable.String583()).IndexOf(Path.GetExtension(FileName) + StringTable.String583(), StringComparison.OrdinalIgnoreCase) != -1))
				{
					try
					{
						// Archive-only extensions skip this block, returning null with the message
						// for code 0.
						if (ExtensionRegistry.GetFileItem(Path.GetExtension(FileName).ToLower()) != null)
						{
							// direct is passed where LoadThumbnail passes FromSecondarySearch.
							ArchiveEntry vt = Filer?.GetDirectoryEntry(FileName, false, direct);
							if (vt != null)
							{
								if (vt.IsLocked())
								{ sng = 7; }
								else
								{ vt.ExtractTo(mm = new MemoryStream()); }
							}
							else
							{
								// With no directory entry, the file is read from disk into a
								// buffer sized by strm.Length. After Write, mm's Position sits at
								// its end.
								mm = new MemoryStream();
								using (FileStream strm = new FileStream(FileName, FileMode.Open, FileAccess.Read))
								{
									byte[] data = new byte[strm.Length];
									strm.Read(data, 0, (int)strm.Length);
									mm.Write(data, 0, (int)strm.Length);
								}
							}
						}
						msg = LoadErrorMessages[sng];
					}
					catch (Exception e)
					{
						LogMessage(0, true, StringTable.String660() + e.Message);
						LogMessage(0, false, e.StackTrace);
						mm?.Dispose();
						mm = null;
						msg = StringTable.String658();
					}
					return mm;
				}
			}
			msg = StringTable.String659();
			return mm;
		}



		/// <summary>
		/// thumbnailCache から画像を取得します。
		/// </summary>
		public static Image GetCachedThumbnail(string key, out bool cached)
		{
			cached = false;
			Image thumb;
			try
			{
				lock (BrowserForm.PageIndex)
				{
					lock (thumbnailCache)
					{
						// Keys are lowercased for both lookup and storing. A hit sets cached and
						// decodes a new Bitmap from the stored stream, so the caller owns and must
						// dispose it.
						if (thumbnailCache[key.ToLower()] is ImageSource tce)
						{
							cached = true;
							thumb = new Bitmap(tce.SourceStream);
						}
						else if ((thumb = ExtractVideoFrame(key, new TimeSpan(0, 0, ExtensionRegistry.DecodeTimeoutSeconds))) != null)
						{
							// The nested StoreThumbnail call locks the same two objects again; C#
							// lock is re-entrant on the same thread.
							if (!thumbnailCache.Contains(key.ToLower())) StoreThumbnail(key.ToLower(), thumb, -1, ExtensionRegistry.MaxCacheEntries, ExtensionRegistry.MaxCacheBytes, null);
						}
					}
				}
			}
			catch (Exception e)
			{
				LogMessage(0, true, StringTable.String661() + e.Message);
				LogMessage(0, false, e.StackTrace);
				// cached can already be true here if decoding the cached stream failed.
				return null;
			}
			return thumb;
		}


		/// <summary>
		/// 2 枚の画像を見開きで 1 枚に合成します。
		/// </summary>
		public static Image ComposeSpread(int ImageHeight, int ImageWidth, bool insertFirst, string retFileName, int MaxLine, int lineFeedLength,
			bool showPrifix, bool reqStretch, List<TreeNode> NowNode, List<TreeNode> fullpath_nodes, ref bool historyReqStretch,
			out int cpErrCode)
		{
			// cpErrCode changes to 0 only when a spread bitmap is returned.
			cpErrCode = 3;
			Image mapimage1 = null;
			Image mapimage2 = null;

			try
			{
				if (NowNode.Count != 0)
				{
					List<ImageSource> HistoryCacheList = new List<ImageSource>();

					for (int i = 0; i < NowNode.Count; i++)
					{
						// A null node adds an empty placeholder, so the next real node is treated
						// as the second page and the first-page checks are skipped.
						if (NowNode[i] == null)
						{
							HistoryCacheList.Add(new ImageSource());
							continue;
						}

						ImageSource thumb;
						// When the index node has no cached entry, an ImageSource built from its
						// FullPath is used instead.
						TreeNode indexNode = ResolveIndexNode(NowNode[i], retFileName, MaxLine, lineFeedLength, showPrifix, out string Map);
						if (indexNode != null)
						{
							lock (BrowserForm.PageIndex)
							{
								lock (thumbnailCache)
								{
									string fullPath = ((TreeItem)indexNode.Tag).FullPath;
									ImageSource tce = BrowserForm.LoadThumbnail(ItemCatalog, indexNode, ExtensionRegistry.ThumbnailSize, false, out bool found);
									if (tce != null) thumb = tce;
									else thumb = new ImageSource(fullPath);
								}
							}
						}
						else
						{
							thumb = new ImageSource();
						}

						int BookMemoIdx = indexNode != null ? ItemFinder.SearchIndex(fullpath_nodes, ((TreeItem)indexNode.Tag).FullPath, true, false, false, -1, 1, true) : -1;

						// Certain flag combinations on the first page's matching node return null,
						// so no spread is built. A landscape first page with reqStretch set also
						// ends the loop, leaving one page and no spread.
						if (HistoryCacheList.Count == 0)
						{
							if (BookMemoIdx != -1)
							{
								long firstFlags = ((TreeItem)fullpath_nodes[BookMemoIdx].Tag).Created;
								if ((firstFlags & 206158430208L) == 137438953472L || (firstFlags & 824633720832L) != 0)
								{
									return null;
								}
							}
							HistoryCacheList.Add(thumb);
							historyReqStretch = reqStretch && thumb.Size.Width > thumb.Size.Height;
							if (!historyReqStretch)
							{
								continue;
							}
							break;
						}
						// The second page's flags can also cancel the spread, and a landscape
						// second page ends the loop without being added.
						if (BookMemoIdx != -1)
						{
							long nextFlags = ((TreeItem)fullpath_nodes[BookMemoIdx].Tag).Created;
							if ((nextFlags & 68719476736L) != 0 || (nextFlags & 824633720832L) != 0)
							{
								return null;
							}
						}
						historyReqStretch = reqStretch && thumb.Size.Width > thumb.Size.Height;
						if (historyReqStretch)
						{
							break;
						}
						// insertFirst puts the later page at index 0, which reverses the left and
						// right sides. The loop goes on, so three or more usable nodes grow the
						// list past two and no spread is built.
						HistoryCacheList.Insert(insertFirst ? 0 : HistoryCacheList.Count, thumb);
					}
					if (HistoryCacheList.Count == 2)
					{
						IntRange option = new IntRange();
						int over_width = 0;
						string keyName;

						// When no image can be loaded from the ImageSource, the file named by
						// keyName is loaded resized with both bounds set to 800.
						Image imagetmp1 = HistoryCacheList[0].LoadImage(ItemCatalog, out keyName);
						if (imagetmp1 != null) mapimage1 = imagetmp1;
						else
						{
							option.Start = option.End = 800;
							mapimage1 = LoadResizedImage(keyName, ref option);
						}

						Image imagetmp;
						imagetmp = HistoryCacheList[1].LoadImage(ItemCatalog, out keyName);
						if (imagetmp != null) mapimage2 = imagetmp;
						else
						{
							option.Start = option.End = 800;
							mapimage2 = LoadResizedImage(keyName, ref option);
						}

						int prev_width;
						// option holds the per-page width (Start) and height (End), starting from
						// the first image's size. For example, for 600x800 beside a taller
						// 500x900, the ratio is 600/801 ≈ 0.749. That gives Start =
						// (int)(900*0.749) = 674, End = 900 and over_width = 674 - 500 = 174.
						option.Start = prev_width = mapimage1.Width;
						if (prev_width != mapimage2.Width || (option.End = mapimage1.Height) != mapimage2.Height)
						{
							float ratio = (float)mapimage1.Width / (float)(mapimage1.Height + 1), nextratio;
							if (ratio > (nextratio = (float)mapimage2.Width / (float)(mapimage2.Height + 1)))
							{
								if (mapimage2.Height > mapimage1.Height)
								{
									option.Start = (int)(mapimage2.Height * ratio);
									option.End = mapimage2.Height;
									over_width = option.Start - mapimage2.Width;
								}
								else
								{
									option.Start = mapimage1.Width > mapimage2.Width ? mapimage1.Width : mapimage2.Width;
									option.End = mapimage1.Height;
								}
							}
							else if (mapimage1.Height > mapimage2.Height)
							{
								option.Start = (int)(mapimage1.Height * nextratio);
								option.End = mapimage1.Height;
							}
							else
							{
								option.Start = mapimage1.Width > mapimage2.Width ? mapimage1.Width : mapimage2.Width;
								option.End = mapimage2.Height;
							}
						}

						// The canvas is two pages wide, and option is then re-read from the bitmap
						// actually created.
						Image thumbnail = CreateBitmap(null, option.Start * 2, option.End);
						if (thumbnail != null)
						{
							option.Start = thumbnail.Width / 2;
							option.End = thumbnail.Height;
							Graphics g = Graphics.FromImage(thumbnail);
							//画像を拡大・縮小して張り付ける
							int hx, nx;
							// Portrait pages fill the page height and landscape pages fill the
							// width. For example, 600x800 in a 674x900 page gives 675x900.
							if (mapimage1.Width < mapimage1.Height)
							{
								hx = (int)((float)mapimage1.Width / (float)mapimage1.Height * option.End);
								nx = option.End;
							}
							else
							{
								nx = (int)((float)mapimage1.Height / (float)mapimage1.Width * option.Start);
								hx = option.Start;
							}
							int hx2, nx2;
							if (mapimage2.Width < mapimage2.Height)
							{
								hx2 = (int)((float)mapimage2.Width / (float)mapimage2.Height * option.End);
								nx2 = option.End;
							}
							else
							{
								nx2 = (int)((float)mapimage2.Height / (float)mapimage2.Width * option.Start);
								hx2 = option.Start;
							}

							// The left page ends at the centre line and the right page starts
							// there, both centred vertically and both shifted by over_width/2.
							g.DrawImage(mapimage1, over_width / 2 + (option.Start - hx), (option.End - nx) / 2,
								hx, nx);
							g.DrawImage(mapimage2, over_width / 2 + option.Start, (option.End - nx2) / 2,
								hx2, nx2);

							cpErrCode = 0;
							g.Dispose();
							return thumbnail;
						}
					}
				}
			}
			catch (Exception e)
			{
				LogMessage(0, true, StringTable.String662() + e.Message);
				LogMessage(0, false, e.StackTrace);
			}
			finally
			{
				// Both source images are disposed on every path, including after a successful
				// return, because the spread holds its own pixels.
				mapimage1?.Dispose();
				mapimage2?.Dispose();
			}
			return null;
		}

		/// <summary>
		/// ノードのファイルを一覧に表示します。
		/// </summary>
		public static void OpenNodeInViewer(ExplorerView cmd, TreeNode Owntn, string NetFolder, List<TreeNode> nodes, int Startnum)
		{
			// An empty list, an unsupported extension or a missing file falls back to ShowNode.
			// Startnum is used as an index without a range check.
			if (nodes.Count != 0)
			{
				bool cache;
				string filename = ((TreeItem)nodes[Startnum].Tag).FullPath;
				if (Path.GetExtension(filename).Equals(StringTable.String548(), StringComparison.OrdinalIgnoreCase))
				{
					string fn;
					if ((fn = ShellUtils.ResolveShortcutPath(filename, 1000)) != StringTable.GetString0()) filename = fn;
					else filename = ((TreeItem)nodes[Startnum].Tag).Name;
				}
				// The file stream stays open only for the ShowItem call and is closed when the
				// using block ends.
				if ((cache = ExtensionRegistry.GetFileItem(Path.GetExtension(filename).ToLower()) != null) && File.Exists(filename))//サムネイル表示可能なら
				{
					using (FileStream strm = new FileStream(filename, FileMode.Open, FileAccess.Read))//ファイルを読み込んで
					{
						ListViewWriter.ShowItem(cmd, Owntn, null, NetFolder, cache, StringTable.GetString0(), nodes, Startnum, 0, true, ExtensionRegistry.PreviewMode, strm, 0d);
					}
					return;
				}
			}
			ListViewWriter.ShowNode(Owntn, null);
		}
		public static void OpenPathInViewer(ExplorerView cmd, TreeNode Owntn, string NetFolder, string innerImageFilename)
		{
			// A non-empty inner file name opens that file with an empty node list; otherwise the
			// owner node is shown.
			if (innerImageFilename != StringTable.GetString0())
			{
				ViewerLauncher.ShowItem(cmd, Owntn, null, NetFolder, false, innerImageFilename, new List<TreeNode>(), 0, 0, true, ExtensionRegistry.PreviewMode, null, 0d);
				return;
			}
			ViewerLauncher.ShowNode(Owntn, null);
		}

		#endregion

		//------------------------------------------------------------------------
		#region [+] タイマーによって実行されるメソッド

		private void OnOpenQueueTick(object sender, EventArgs e)
		{
			bool isTmrFiringWas = IsBusy;
			IsBusy = false;
			// The timer is stopped first so each start produces one run. Its Tag carries the
			// queued paths, and it is cleared afterwards so they are not opened twice.
			this.openQueueTimer.Stop();
			String[] FileData = this.openQueueTimer.Tag as String[];

			if (FileData != null)
			{
				for (int i = 0; i < FileData.Length; i++)
				{
					if (Path.GetExtension(FileData[i]) == StringTable.String496())
					{
						// Only paths with the String496 extension are opened, and each one takes
						// the current openCount before it is incremented.
						this.OpenDocument(FileData[i], openCount++);
					}
				}
			}
			this.openQueueTimer.Tag = null;
			IsBusy = isTmrFiringWas;
		}


		public void OnDelayedTick(object sender, EventArgs e)
		{
			bool isTmrFiringWas = IsBusy;
			IsBusy = false;
			delayedTimer.Stop();
			ReloadTreeAndList(sender, e);
			// refreshPending is cleared after the reload so a later change can schedule another
			// one.
			refreshPending = false;
			IsBusy = isTmrFiringWas;
		}

		private void OnFocusTimerTick(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor currentCursor = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				this.focusTimer.Stop();
				NodeHelper filer = ItemCatalog;
				if (ExtensionRegistry.TopMostOnFocus)
				{
					this.TopMost = true;
					PruneClosedForms();
				}
				// ItemCatalog is replaced only if it changed during the calls above and is now
				// disposed. The replacement is taken from the first dock window's current node.
				if (!ReferenceEquals(ItemCatalog, filer) && ItemCatalog.IsDisposed) ItemCatalog = NodeHelper.GetOwnerFileTree(dockWindows[0].CurrentNode);
				bool error = viewerForm == null;
				// TreeController is set to the first dock window here. Its list having focus
				// schedules a selection after 500; otherwise a missing viewerForm with AutoReload
				// on reloads the catalog.
				if ((TreeController = dockWindows[0]).ItemList.Focused && !ExtensionRegistry.SuppressAutoSelect)
				{
					TreeController.ScheduleSelection(500, false);
				}
				else if (error && ExtensionRegistry.AutoReload)
				{
					ItemCatalog.Reload(ItemCatalog.SelectedPath, ItemCatalog.SelectedIndex, false, error);
				}
			}
			catch (Exception err)
			{
				LogMessage(0, true, StringTable.String663() + err.Message);
				LogMessage(0, false, err.StackTrace);
			}
			finally
			{
				// TopMost is reset on every path, so the form is raised only for the duration of
				// this handler.
				this.TopMost = false;
				this.A(true, false);
				Cursor.Current = currentCursor;
			}
		}

		/// <summary>
		/// 付属ウィンドウを確認し、応答しないものを一覧から除きます
		/// </summary>
		public bool PruneClosedForms()
		{
			// Nothing is checked while IsBusy is false, and the method returns false.
			if (!IsBusy)
				return false;

			bool opend = false;
			bool rslt;
			List<System.Windows.Forms.Form> removeList = new List<System.Windows.Forms.Form>();

			isClosingChildren = true;
			// Each child is asked to activate in a way that depends on its type. A false result or
			// an exception marks it for removal, and forms of other types are kept.
			foreach (System.Windows.Forms.Form form in childForms)
			{
				rslt = true;

				try
				{
					if (form is ExplorerView)
					{
						rslt = ((ExplorerView)form).TryFocusActive(true);
					}
					else if (form is HostForm)
					{
						rslt = ((HostForm)form).TryActivate(true);
					}
					else if (form is BrowserForm)
					{
						rslt = ((BrowserForm)form).TryActivate(true);
					}
					else if (form is SearchForm)
					{
						rslt = ((SearchForm)form).TryFocusHost(true);
					}
					else if (form is NodeOptionsDialog)
					{
						rslt = ((NodeOptionsDialog)form).TryFocusEditor(true);
					}
					else if (form is NodeListForm)
					{
						rslt = ((NodeListForm)form).TryFocusView(true);
					}
					else if (form is FloatWindow)
					{
						rslt = ShowWindow(((FloatWindow)form).Handle, 8);
					}
				}
				catch (Exception err)
				{
					LogMessage(0, true, StringTable.String664() + err.Message);
					LogMessage(0, false, err.StackTrace);
					rslt = false;
				}

				if (!rslt)
				{
					removeList.Add(form);
				}
				else
				{
					opend = true;
				}
			}

			// Removal happens in a second loop so childForms is not changed while it is being
			// enumerated.
			foreach (System.Windows.Forms.Form form in removeList)
			{
				childForms.Remove(form);
			}

			isClosingChildren = false;
			// True means at least one child responded.
			return opend;
		}

		// ////////////////////////////////////////////////////////////
		#endregion
		public static void SelectListItems(ListView list, List<object> selectTags)
		{
			if (list != null)
			{
				foreach (ListViewItem item in list.Items)
				{
					// Selected is assigned for every item, so items whose Tag is not in selectTags
					// become unselected. Matching items are scrolled into view.
					if (item.Selected = selectTags.Contains(item.Tag))
					{
						item.EnsureVisible();
					}
				}
			}
		}
	}
	#endregion

}
