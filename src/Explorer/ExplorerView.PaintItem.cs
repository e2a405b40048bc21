/*
 * Owner-draws one list-view item for view mode 2, the detail layout, and view mode 4, the tile
 * layout. Any other mode, or a set skipDraw, returns without drawing. PaintItem first chooses a
 * picture path: a linked path, a related file found through the owning tree's FindMatchingPath, or
 * the item's own file. It fetches a thumbnail for that path from PageIndex, from the shared
 * thumbnailCache or through ShellUtils.LoadImage, and falls back to the node bitmap. It then
 * paints the selection background, the thumbnail, a stack of small status icons, and either
 * labelled detail rows or a centred caption. Exceptions raised inside the drawing block are
 * logged, not rethrown, so a failing item does not stop the list from painting the rest.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using fenbeTix;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using Resources;

namespace Explorer
{
    public partial class ExplorerView : DockForm
    {
        /// <summary>
        /// Paints args.Item into args.Graphics. sender must be an ItemListView, and the item's Tag
        /// must be a TreeNode whose Tag is a TreeItem. contextNode, when given, supplies the
        /// TreeItem whose flags pick the volume, meta and status icons. forceMark forces one
        /// overlay, and useNodeBitmap allows the node bitmap as a last-resort picture. cacheWidth,
        /// cacheHeight and cacheStamp pass unchanged to StoreThumbnail whenever a file has to be
        /// decoded.
        /// </summary>
        public void PaintItem(object sender, DrawListViewItemEventArgs args, TreeNode contextNode, bool forceMark, bool showVolumeIcon, bool skipDraw, int viewMode, bool drawSeparator, bool useNodeBitmap, bool reserved, int cacheWidth, int cacheHeight, long cacheStamp)
        {
            // These casts sit before the try block. An item whose Tag is not a TreeNode carrying a
            // TreeItem therefore throws to the caller instead of being logged.
            TreeNode node = (TreeNode)args.Item.Tag;
            TreeItem item = (TreeItem)node.Tag;
            // With no contextNode, or one whose Tag is null, source is the drawn item itself;
            // source != item later tells whether a separate context item was supplied.
            TreeItem source = (TreeItem)contextNode?.Tag ?? (TreeItem)node.Tag;
            // The sender's image lists supply every size used below: LargeImageList for the tile
            // layout and SmallImageList for the detail layout.
            ItemListView listView = (ItemListView)sender;
            // Only the detail (2) and tile (4) modes are painted here. Other modes leave the event
            // untouched, so nothing is drawn for them.
            if (viewMode == 2 || viewMode == 4)
            {
                if (skipDraw)
                {
                    return;
                }
                bool dimmed = false;
                try
                {
                    // An item is dimmed only while the search window is filtering, the node is one
                    // of its matched nodes, and NodeHelper reports it as a hidden match. If any
                    // part of this check throws, the empty catch leaves dimmed false.
                    dimmed = fenbeTix.fenbeTix.SearchWindow != null && fenbeTix.fenbeTix.SearchWindow.IsFiltering && fenbeTix.fenbeTix.SearchWindow.MatchedNodes.Contains(args.Item.Tag) && NodeHelper.IsHiddenMatch((TreeNode)args.Item.Tag);
                }
                catch { }
                try
                {
                    // ThumbnailSize and ThumbnailHeight are members of the view, so they keep the
                    // bounds of whichever item was painted last.
                    ThumbnailSize = args.Bounds.Width;
                    ThumbnailHeight = args.Bounds.Height;
                    Color backColor = args.Item.BackColor;
                    // Text turns gray only when the list is disabled and DimDisabledItems is on;
                    // otherwise it keeps the item's own ForeColor.
                    Color foreColor = listView.Enabled || !fenbeTix.fenbeTix.DimDisabledItems ? args.Item.ForeColor : Color.Gray;
                    // ReferenceEquals compares object identity, not string content, so the 9-point
                    // size needs CurrentFontName to be the very object held in DefaultFontName;
                    // any other value gives 8.4 points. The style is copied from the node's font
                    // if it has one.
                    Font itemFont = new Font(ItemList.Font.FontFamily, ReferenceEquals(fenbeTix.fenbeTix.CurrentFontName, fenbeTix.fenbeTix.DefaultFontName) ? 9f : 8.4f, node.NodeFont != null ? node.NodeFont.Style : FontStyle.Regular);
                    // Detail mode highlights the whole bounds. Tile mode insets by 1 pixel and
                    // takes 3 off the width. Its height is image width + 20 when the image plus
                    // two text lines would not fit: with a 96-pixel image and a 15-pixel font, 96
                    // + 30 = 126, so bounds 120 high give 116. Otherwise it is bounds height - 3,
                    // so bounds 140 high give 137.
                    Rectangle itemRect = viewMode == 2 ? args.Bounds : new Rectangle(args.Bounds.X + 1, args.Bounds.Y + 1, args.Bounds.Width - 3,
                        listView.LargeImageList.ImageSize.Width + itemFont.Height * 2 >= args.Bounds.Height ? listView.LargeImageList.ImageSize.Width + 20 : args.Bounds.Height - 3);
                    // textOffset is set to 32 + thumbSize before the detail rows use it.
                    int textOffset = 0;

                    Console.WriteLine(StringTable.GetItemTextLabel() + args.Item.Text);
                    // The selection background is painted first, so the thumbnail, the icons and
                    // the text all land on top of it.
                    if (args.Item.Selected)
                    {
                        Console.WriteLine(StringTable.GetDrawRectLabel() + args.Bounds.Height);
                        // When the list has focus, or unfocused highlighting is enabled, the
                        // item's colours are swapped. The back colour becomes the item's
                        // ForeColor. The text colour takes the item's BackColor only while the
                        // list is enabled; a disabled list keeps the gray or ForeColor chosen
                        // above.
                        if (listView.Focused || fenbeTix.fenbeTix.ExtensionRegistry.HighlightWhenUnfocused)
                        {
                            backColor = args.Item.ForeColor;
                            if (listView.Enabled)
                            {
                                foreColor = args.Item.BackColor;
                            }
                        }
                        else
                        {
                            // An unfocused selection gets a neutral control colour, darker for the
                            // dark theme; foreColor is left as it was.
                            backColor = fenbeTix.fenbeTix.ExtensionRegistry.DarkTheme ? SystemColors.ControlDarkDark : SystemColors.Control;
                        }
                        using (SolidBrush selectionBrush = new SolidBrush(backColor))
                        {
                            args.Graphics.FillRectangle(selectionBrush, itemRect);
                        }
                        using (Pen p = new Pen(listView.BackColor))
                        {
                            p.DashStyle = DashStyle.Solid;
                            // A line in the list's own back colour along the bottom edge keeps
                            // selected items in adjacent rows visibly apart.
                            args.Graphics.DrawLine(p, itemRect.Left, itemRect.Bottom, itemRect.Right, itemRect.Bottom);
                        }
                    }
                    Image image = null;
                    // imagePath starts as the StringTable.GetString0() value, which this method
                    // uses throughout to mean "no path".
                    string imagePath = StringTable.GetString0();
                    bool imageExists = false;
                    bool hasSource = false;
                    ArchiveEntry archiveEntry = null;
                    // An index of 0 means "draw no icon". combinedIcon is preloaded because it is
                    // picked only when the tag and volume-error icons would both apply.
                    int linkIcon = 0, volumeIcon = 0, metaIcon = 0, tagIcon = 0, volumeErrorIcon = 0, noSourceIcon = 0, otherIcon = 0, combinedIcon = fenbeTix.fenbeTix.CombinedIconIndex;
                    bool altMatch = false;
                    // The helper comes from CurrentNode, not from the node being painted. Its
                    // ActiveHeader flags and scopes therefore control the related-file search for
                    // every item in the view.
                    NodeHelper helper = NodeHelper.GetOwnerFileTree(CurrentNode);

                    // Items with bit 0x200000000 set in Created always get the link icon, even
                    // when the linked path below turns out empty.
                    if ((((TreeItem)((TreeNode)args.Item.Tag).Tag).Created & 0x200000000) != 0)
                    {
                        linkIcon = fenbeTix.fenbeTix.LinkIconIndex;
                    }
                    // For items with that bit, their own FullPath is taken as the linked path;
                    // other items ask their Context for a path.
                    string linkedPath = (item.Created & 0x200000000) != 0 ? item.FullPath : item.Context.GetPath();
                    imagePath = linkedPath;
                    // The assignment records whether any linked path exists, and hasSource later
                    // suppresses both the item's-own-file fallback and the node bitmap.
                    if (hasSource = linkedPath != StringTable.GetString0())
                    {
                        linkIcon = fenbeTix.fenbeTix.LinkIconIndex;
                        // When source is still the item itself and the item lacks bit 0x200000000,
                        // source is redirected to the item on the Context's node, or kept as item
                        // if that node or its Tag is null. The flag checks below then read the
                        // linked target.
                        if (source == item && (item.Created & 0x200000000) == 0)
                        {
                            source = (TreeItem)item.Context.GetNode()?.Tag ?? item;
                        }
                        // Because of short-circuit evaluation, archiveEntry is only looked up, and
                        // only kept, when the path is not a plain file on disk. LoadImage later
                        // reads from that entry.
                        imageExists = File.Exists(imagePath) || (archiveEntry = helper.GetDirectoryEntry(imagePath, false, true)) != null;
                    }
                    // The volume icon needs three things: the caller asked for it, source differs
                    // from the painted item, and source has a non-empty FullPath.
                    if (showVolumeIcon && source != item && source.FullPath != StringTable.GetString0())
                    {
                        volumeIcon = fenbeTix.fenbeTix.VolumeIconIndex;
                    }
                    // Masking with 0x600000000 and comparing to 0x200000000 requires bit
                    // 0x200000000 set and bit 0x400000000 clear on source, and the item must also
                    // lack 0x400000000.
                    if ((source.Created & 0x600000000) == 0x200000000 && (item.Created & 0x400000000) == 0)
                    {
                        metaIcon = fenbeTix.fenbeTix.MetaIconIndex;
                    }
                    // Each of the next four checks requires bit 0x200000000 on source together
                    // with one further bit of its own. Several of them can hold at once; the
                    // status-icon choice further down picks one.
                    if ((source.Created & 0x1200000000) == 0x1200000000)
                    {
                        tagIcon = fenbeTix.fenbeTix.TagIconIndex;
                    }
                    if ((source.Created & 0x2200000000) == 0x2200000000)
                    {
                        volumeErrorIcon = fenbeTix.fenbeTix.VolumeErrorIconIndex;
                    }
                    if ((source.Created & 0x4200000000) == 0x4200000000)
                    {
                        noSourceIcon = fenbeTix.fenbeTix.NoSourceIconIndex;
                    }
                    if ((source.Created & 0x8200000000) == 0x8200000000)
                    {
                        otherIcon = fenbeTix.fenbeTix.OtherIconIndex;
                    }

                    // look for a related image file next to the entry
                    if (imagePath == StringTable.GetString0() || (helper.ActiveHeader.Flags & 0x20000) != 0)
                    {
                        // The related-file search runs when there is no linked path, or always
                        // when ActiveHeader flag 0x20000 is set. Items with Order 2 never search.
                        string related;
                        // Order 1 items search the catalog's SearchScope, and header flag 0x4000
                        // decides the first argument. Primary patterns are tried first and
                        // secondary patterns only when the primary search finds nothing.
                        if (item.Order == 1)
                        {
                            related = helper.FindMatchingPath((helper.ActiveHeader.Flags & 0x4000) == 0, false, true, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.SearchScope, null, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.PrimaryPatterns, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out altMatch);
                            if (hasSource = related != StringTable.GetString0())
                            {
                                linkIcon = altMatch ? fenbeTix.fenbeTix.AltMatchIconIndex : fenbeTix.fenbeTix.MatchIconIndex;
                                // A primary match supplies the picture only when header flag 0x80
                                // is set. Otherwise imagePath goes back to "no path" while
                                // hasSource stays true. That skips the item's own file and the
                                // node bitmap, so the tile shows only the no-image text.
                                if (!(imageExists = (helper.ActiveHeader.Flags & 0x80) != 0))
                                {
                                    imagePath = StringTable.GetString0();
                                }
                                else
                                {
                                    imagePath = related;
                                }
                            }
                            else if (hasSource = helper.FindMatchingPath((helper.ActiveHeader.Flags & 0x4000) == 0, false, true, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.SearchScope, null, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.SecondaryPatterns, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out altMatch) != StringTable.GetString0())
                            {
                                // A secondary match only changes the link icon. imagePath and
                                // imageExists keep whatever the linked-path step gave them.
                                linkIcon = altMatch ? fenbeTix.fenbeTix.AltMatchIconIndex : fenbeTix.fenbeTix.MatchIconIndex;
                            }
                        }
                        else if (item.Order != 2)
                        {
                            // Other orders search the helper's own LocalScope with false as the
                            // first argument. The primary patterns still come from the catalog,
                            // but the secondary search below uses the helper's own
                            // SecondaryPatterns.
                            related = helper.FindMatchingPath(false, false, true, false, helper.ActiveHeader.LocalScope, null, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.PrimaryPatterns, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out altMatch);
                            if (hasSource = related != StringTable.GetString0())
                            {
                                linkIcon = altMatch ? fenbeTix.fenbeTix.AltMatchIconIndex : fenbeTix.fenbeTix.MatchIconIndex;
                                if (!(imageExists = (helper.ActiveHeader.Flags & 0x80) != 0))
                                {
                                    imagePath = StringTable.GetString0();
                                }
                                else
                                {
                                    imagePath = related;
                                }
                            }
                            else if (hasSource = helper.FindMatchingPath(false, false, true, false, helper.ActiveHeader.LocalScope, null, helper.ActiveHeader.SecondaryPatterns, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out altMatch) != StringTable.GetString0())
                            {
                                linkIcon = altMatch ? fenbeTix.fenbeTix.AltMatchIconIndex : fenbeTix.fenbeTix.MatchIconIndex;
                            }
                        }
                    }

                    // As a last resort, only Kind 2 items with no picture and no linked or related
                    // source try their own FullPath as the picture.
                    if (!imageExists && !hasSource && item.Kind == 2)
                    {
                        if ((imagePath = item.FullPath) != StringTable.GetString0())
                        {
                            // With Created bit 0x200000 the path is resolved through the helper's
                            // directory entries, just like a linked path, and not checked on disk.
                            if ((item.Created & 0x200000) != 0)
                            {
                                imageExists = (archiveEntry = helper.GetDirectoryEntry(imagePath, false, true)) != null;
                            }
                            else
                            {
                                // Shortcut paths are resolved first, with 1000 passed to
                                // ResolveShortcutPath. When it returns "no path", item.Name is
                                // tried instead.
                                if (Path.GetExtension(imagePath).Equals(StringTable.GetLinkExtension(), StringComparison.OrdinalIgnoreCase))
                                {
                                    string target;
                                    if ((target = ShellUtils.ResolveShortcutPath(imagePath, 1000)) == StringTable.GetString0())
                                    {
                                        target = item.Name;
                                    }
                                    if (target != StringTable.GetString0())
                                    {
                                        if (imageExists = File.Exists(target))
                                        {
                                            imagePath = target;
                                        }
                                    }
                                }
                                // This final check decides imageExists. When the target existed,
                                // imagePath now holds it and the check repeats true. When it did
                                // not, the shortcut file itself is tested.
                                imageExists = File.Exists(imagePath);
                            }
                        }
                    }
                    // Tiles use the large image width. Detail rows use the small image width less
                    // 20, so an 84-pixel small list gives a 64-pixel square.
                    int thumbSize = viewMode != 2 ? listView.LargeImageList.ImageSize.Width : listView.SmallImageList.ImageSize.Width - 20;

                    if (imageExists)
                    {
                        // Both tables stay locked, PageIndex first, for the whole lookup, decode
                        // and store. Other painters wait on them meanwhile.
                        lock (BrowserForm.PageIndex)
                        {
                            lock (fenbeTix.fenbeTix.thumbnailCache)
                            {
                                // Both tables are keyed by the lower-cased path. A PageIndex entry
                                // is reused only if its width already equals thumbSize; anything
                                // else goes down the load path.
                                ImageSource cached = BrowserForm.PageIndex[imagePath.ToLower()] as ImageSource;
                                if (cached != null && cached.Size.Width == thumbSize)
                                {
                                    image = new Bitmap(cached.SourceStream);
                                }
                                else
                                {
                                    // imagePath can still be a shortcut when it came from a linked
                                    // path, so it is resolved again before its extension selects a
                                    // loader.
                                    if (Path.GetExtension(imagePath).Equals(StringTable.GetLinkExtension(), StringComparison.OrdinalIgnoreCase))
                                    {
                                        string target;
                                        if ((target = ShellUtils.ResolveShortcutPath(imagePath, 1000)) != StringTable.GetString0())
                                        {
                                            imagePath = target;
                                        }
                                        else
                                        {
                                            imagePath = item.Name;
                                        }
                                    }
                                    ShellUtils.FileItem fileItem;
                                    // Decoding needs a FileItem registered for the lower-cased
                                    // extension. Extensions without one skip straight to the video
                                    // check.
                                    if ((fileItem = fenbeTix.fenbeTix.ExtensionRegistry.GetFileItem(Path.GetExtension(imagePath).ToLower())) != null)
                                    {
                                        // A thumbnailCache entry is copied into a new Bitmap and
                                        // fitted to the square. A failure here is logged at level
                                        // 1 and then a fresh load is tried.
                                        ImageSource stored = fenbeTix.fenbeTix.thumbnailCache[imagePath.ToLower()] as ImageSource;
                                        if (stored != null)
                                        {
                                            try
                                            {
                                                image = new Bitmap(stored.SourceStream);
                                                image = ShellUtils.FitImageToSize(image, thumbSize, thumbSize, fenbeTix.fenbeTix.ExtensionRegistry.ThumbnailBackColor);
                                            }
                                            catch (Exception ex)
                                            {
                                                fenbeTix.fenbeTix.LogMessage(1, true, StringTable.GetCachedThumbnailError() + ex.Message);
                                                fenbeTix.fenbeTix.LogMessage(1, false, ex.StackTrace);
                                            }
                                        }
                                        if (image == null)
                                        {
                                            Image loaded = null;
                                            try
                                            {
                                                string loadError;
                                                // LoadImage is handed the Susie plugin set, the
                                                // registered FileItem and any archive entry found
                                                // earlier. A null result leaves image null without
                                                // logging.
                                                if ((loaded = ShellUtils.LoadImage(fenbeTix.fenbeTix.SusiePlugins, fileItem, imagePath, archiveEntry, out loadError)) != null)
                                                {
                                                    // The full decoded image is stored before it is
                                                    // fitted, so the cache keeps the caller's size
                                                    // limits and stamp, not the current square.
                                                    fenbeTix.fenbeTix.StoreThumbnail(imagePath.ToLower(), loaded, cacheWidth, cacheHeight, cacheStamp, null);
                                                    image = ShellUtils.FitImageToSize(loaded, thumbSize, thumbSize, fenbeTix.fenbeTix.ExtensionRegistry.ThumbnailBackColor);
                                                }
                                                else
                                                {
                                                    image = null;
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // A failed load is logged at level 0 and the
                                                // half-built image is disposed; a failure in that
                                                // dispose is logged separately.
                                                fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetThumbnailLoadError() + ex.Message);
                                                fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                                                try
                                                {
                                                    loaded?.Dispose();
                                                }
                                                catch (Exception disposeError)
                                                {
                                                    fenbeTix.fenbeTix.LogMessage(1, true, StringTable.GetDisposeError() + disposeError.Message);
                                                    fenbeTix.fenbeTix.LogMessage(1, false, disposeError.StackTrace);
                                                }
                                                image = null;
                                            }
                                        }
                                        if (image == null)
                                        {
                                            // After a failed or empty load the cache is read once
                                            // more. The entry is refitted only when its width
                                            // differs from thumbSize.
                                            ImageSource fallback = fenbeTix.fenbeTix.thumbnailCache[imagePath.ToLower()] as ImageSource;
                                            if (fallback != null)
                                            {
                                                image = new Bitmap(fallback.SourceStream);
                                            }
                                            if (image != null && image.Width != thumbSize)
                                            {
                                                image = ShellUtils.FitImageToSize(image, thumbSize, thumbSize, fenbeTix.fenbeTix.ExtensionRegistry.ThumbnailBackColor);
                                            }
                                        }
                                    }
                                    // Both the video extension list and the extension get the list
                                    // separator appended, so whole entries must match. For
                                    // example, an extension ".mp" will not match inside ".mp4"
                                    // followed by the separator.
                                    if (image == null && (fenbeTix.fenbeTix.ExtensionRegistry.VideoExtensions + StringTable.GetListSeparator()).IndexOf(Path.GetExtension(imagePath) + StringTable.GetListSeparator(), StringComparison.OrdinalIgnoreCase) != -1)
                                    {
                                        ImageSource pending = fenbeTix.fenbeTix.thumbnailCache[imagePath.ToLower()] as ImageSource;
                                        if (pending != null)
                                        {
                                            image = new Bitmap(pending.SourceStream);
                                        }
                                        if (image != null)
                                        {
                                            image = ShellUtils.FitImageToSize(image, thumbSize, thumbSize, fenbeTix.fenbeTix.ExtensionRegistry.ThumbnailBackColor);
                                        }
                                        else
                                        {
                                            // A video with no cached frame yet shows nothing now
                                            // and queues this one item for a refresh, which
                                            // repaints it later.
                                            QueueRefresh(false, true, new List<ListViewItem> { args.Item });
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The node bitmap is used only when no linked or related source exists, and
                    // only when the caller allows it.
                    if (image == null && !hasSource && useNodeBitmap)
                    {
                        if ((image = GetNodeBitmap(node)) != null)
                        {
                            // The node bitmap is fitted to half the square, less 44 first in
                            // detail mode. A 64-pixel detail square gives (64 - 44) / 2 = 10, and
                            // a 96-pixel tile gives 48.
                            int iconSize = (thumbSize - (viewMode == 2 ? 44 : 0)) / 2;
                            image = ShellUtils.FitImageToSize(image, iconSize, iconSize, fenbeTix.fenbeTix.ExtensionRegistry.ThumbnailBackColor);
                        }
                    }
                    // Preview is overwritten on every paint, with null when no picture was found.
                    item.Preview = image;

                    // Tiles centre the large image across the bounds: width 120 and image 96 give
                    // 60 - 48 = 12. Detail rows start the picture 20 pixels in.
                    int imageLeft = viewMode != 2 ? args.Bounds.Width / 2 - listView.LargeImageList.ImageSize.Width / 2 : 20;
                    int imageTop = viewMode == 2 ? 10 : 2;

                    // The last matrix row adds offsets, so red and green drop by 0.2, or 0.4 when
                    // dimmed, and blue stays. White (1, 1, 1) becomes (0.8, 0.8, 1), or (0.6, 0.6,
                    // 1) when dimmed.
                    float offsetRed = dimmed ? -0.4f : -0.2f;
                    float offsetGreen = dimmed ? -0.4f : -0.2f;
                    float offsetBlue = 0f;

                    ColorMatrix matrix = new ColorMatrix(new float[][]{
                                            new float[] {1, 0, 0, 0, 0},
                                            new float[] {0, 1, 0, 0, 0},
                                            new float[] {0, 0, 1, 0, 0},
                                            new float[] {0, 0, 0, 1, 0},
                                            new float[] {offsetRed, offsetGreen, offsetBlue, 0, 1}});
                    ImageAttributes attributes = new ImageAttributes();
                    attributes.SetColorMatrix(matrix);
                    // Detail text starts 32 pixels past the picture square, so a 64-pixel square
                    // puts it at 96.
                    textOffset = 32 + thumbSize;

                    if (image != null)
                    {
                        // selected, disabled or dimmed items get a darkened picture
                        if (args.Item.Selected || !listView.Enabled || dimmed)
                        {
                            // A smaller picture is centred inside the square: a 48-pixel image in
                            // a 64-pixel square is shifted (64 - 48) / 2 = 8 pixels each way.
                            args.Graphics.DrawImage(image, new Rectangle(args.Bounds.X + imageLeft + (thumbSize - image.Width) / 2
                                , args.Bounds.Y + imageTop + (thumbSize - image.Height) / 2, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                        }
                        else
                        {
                            args.Graphics.DrawImage(image, args.Bounds.X + imageLeft + (thumbSize - image.Width) / 2
                                , args.Bounds.Y + imageTop + (thumbSize - image.Height) / 2);
                        }
                    }

                    // iconRow moves each icon down the stack and iconColumn moves it to a second
                    // column 17 pixels right once the stack runs out of height.
                    int iconRow = 0, iconColumn = 0;
                    int iconLeft;
                    switch (viewMode)
                    {
                        case 4:
                            iconLeft = 8;
                            break;
                        default:
                            iconLeft = 2;
                            break;
                    }
                    // Small icons sit at (8, 2) inside a tile and at (2, 10) inside a detail row.
                    int iconTop = viewMode == 4 ? 2 : 10;

                    // The category icon is drawn only when the node has an image index. It always
                    // sits at row 0 of the current column.
                    if (((TreeNode)args.Item.Tag).ImageIndex != -1)
                    {
                        Image categoryIcon = fenbeTix.fenbeTix.IconLookup.GetImageAt(((TreeNode)args.Item.Tag).ImageIndex);
                        if (fenbeTix.fenbeTix.ExtensionRegistry.ShowOverlayIcons)
                        {
                            // The first three flags come from a shortcut extension on a Kind 2
                            // item and two Created bits. The rest combine Created and Total bits
                            // with item.Owner, NodeHelper.HasFlag and a conflict check that runs
                            // only when the catalog's SavedFlags share bits with ExtendedScanMask.
                            // The last two read source, not item, and forceMark sets the
                            // second-to-last one directly.
                            categoryIcon = fenbeTix.fenbeTix.ApplyOverlays(categoryIcon
                            , item.FullPath != null && item.Kind == 2 && Path.GetExtension(item.FullPath).Equals(StringTable.GetLinkExtension(), StringComparison.OrdinalIgnoreCase)
                            , (item.Created & 0x100000000) != 0
                            , (item.Created & 0x10000000000) != 0
                            , (item.Created & 0x10000) != 0
                            , (item.Created & (1 << 29 | 1 << 2)) == 1 << 2
                            , (item.Created & (1 << 29 | 1 << 2)) == (1 << 29 | 1 << 2)
                            , (item.Created & 0x2) != 0 && item.Owner != StringTable.GetString0()
                            , (item.Created & (1 << 28 | 1 << 0)) == 0x1 && item.Owner != StringTable.GetString0() && !NodeHelper.HasFlag((TreeNode)args.Item.Tag, 1L, false)
                            , (item.Created & (1 << 28 | 1 << 0)) == 0x1 && item.Owner != StringTable.GetString0() && NodeHelper.HasFlag((TreeNode)args.Item.Tag, 1L, false)
                            , (item.Created & (1 << 28 | 1 << 0)) == (1 << 28 | 1 << 0) && item.Owner != StringTable.GetString0() && !NodeHelper.HasFlag((TreeNode)args.Item.Tag, 1L, false)
                            , (item.Created & (1 << 28 | 1 << 0)) == (1 << 28 | 1 << 0) && item.Owner != StringTable.GetString0() && NodeHelper.HasFlag((TreeNode)args.Item.Tag, 1L, false)
                            , (item.Created & 0x8000000) != 0
                            , (item.Created & 0x20) != 0
                            , (item.Kind == 2 || (item.Created & 2097159L) != 0) && (item.Total & 1099511627779L) != 0
                            , (item.Total & 0x1000000000000000) != 0
                            , (item.Total & 52806664097852L) != 0 || (item.Context.Flags & 35218757730304L) != 0
                            , fenbeTix.fenbeTix.ExtensionRegistry.ShowMetaOverlays && ((item.Total & 75866302320067L) != 0
                            || (item.Context.Flags & 142936511610880L) != 0
                            || (item.Created & 0xE0000) != 0
                            || (fenbeTix.fenbeTix.ItemCatalog.SavedFlags & NodeHelper.ExtendedScanMask) != 0 && NodeHelper.GetConflictKind(ShellUtils.GetParentDirectory(((TreeItem)fenbeTix.fenbeTix.ItemCatalog.RootNode.Tag).FullPath, false), true, (TreeNode)args.Item.Tag, false) != 0)
                            , forceMark || (source.Total & 0x1000000000000) != 0
                            , (source.Created & 0x400000000) != 0
                            );
                        }
                        else
                        {
                            // With overlay icons turned off only the shortcut check and the first
                            // two Created bits are passed; every other overlay is forced off.
                            categoryIcon = fenbeTix.fenbeTix.ApplyOverlays(categoryIcon
                            , item.FullPath != null && item.Kind == 2 && Path.GetExtension(item.FullPath).Equals(StringTable.GetLinkExtension(), StringComparison.OrdinalIgnoreCase)
                            , (item.Created & 0x100000000) != 0
                            , (item.Created & 0x10000000000) != 0
                            , false
                            , false
                            , false
                            , false
                            , false
                            , false
                            , false
                            , false
                            , false
                            , false
                            , false
                            , false
                            , false
                            , false
                            , false
                            , false
                            );
                        }

                        // The category icon goes through the darkening matrix when selected,
                        // disabled or dimmed. The link, volume, meta and status icons below use it
                        // only when selected or disabled.
                        if (args.Item.Selected || !listView.Enabled || dimmed)
                        {
                            args.Graphics.DrawImage(categoryIcon, new Rectangle(args.Bounds.X + iconLeft + iconColumn, args.Bounds.Y + iconTop, categoryIcon.Width, categoryIcon.Height), 0, 0, categoryIcon.Width, categoryIcon.Height, GraphicsUnit.Pixel, attributes);
                        }
                        else
                        {
                            args.Graphics.DrawImage(categoryIcon, args.Bounds.X + iconLeft + iconColumn, args.Bounds.Y + iconTop);
                        }

                        // After the category icon the stack moves down 17 pixels. If 40 more
                        // pixels would pass the bounds height, it moves to column 17, row 0
                        // instead; with bounds 30 high, 0 + 40 > 30 moves to the second column.
                        if (iconRow + 40 > args.Bounds.Height)
                        {
                            iconRow = 0;
                            iconColumn = 17;
                        }
                        else
                        {
                            iconRow += 17;
                        }
                    }

                    if (linkIcon != 0)
                    {
                        Image linkImage;
                        // The icon-list link image is considered when a volume icon is due, when
                        // the source's Context has no children, or when a source lacking bit
                        // 0x200000000 links to a node whose item's Context has no children. In all
                        // other cases the resource link icon is used.
                        if (volumeIcon != 0 || source.Context.Children.Count == 0 || (source.Created & 0x200000000) == 0 && ((TreeItem)source.Context.GetNode().Tag).Context.Children.Count == 0)
                        {
                            NodeListForm listForm = args.Item.ListView.Tag as NodeListForm;
                            // Only a NodeListForm in mode 6 with a visible root replaces the
                            // icon-list image. It shows the self-link icon when the item's path
                            // equals the source path, ignoring case, and the plain link icon when
                            // it does not.
                            if (listForm == null || listForm.Mode != 6 || !NodeHelper.IsVisibleRoot(listForm.RootNode))
                            {
                                linkImage = fenbeTix.fenbeTix.IconLookup.GetImageAt(linkIcon);
                            }
                            else if (!((TreeItem)((TreeNode)args.Item.Tag).Tag).FullPath.Equals(source.FullPath, StringComparison.OrdinalIgnoreCase))
                            {
                                linkImage = IconResources.GetLinkIcon();
                            }
                            else
                            {
                                linkImage = IconResources.GetSelfLinkIcon();
                            }
                        }
                        else
                        {
                            linkImage = IconResources.GetLinkIcon();
                        }

                        // Whichever link image was chosen is disposed once it has been drawn.
                        using (linkImage)
                        {
                            if (args.Item.Selected || !listView.Enabled)
                            {
                                args.Graphics.DrawImage(linkImage, new Rectangle(args.Bounds.X + iconLeft + iconColumn, args.Bounds.Y + iconTop + iconRow, linkImage.Width, linkImage.Height), 0, 0, linkImage.Width, linkImage.Height, GraphicsUnit.Pixel, attributes);
                            }
                            else
                            {
                                args.Graphics.DrawImage(linkImage, args.Bounds.X + iconLeft + iconColumn, args.Bounds.Y + iconTop + iconRow);
                            }
                        }

                        // This step wraps to the second column when iconRow + 20 passes the bounds
                        // height, where the other icons use 40.
                        if (iconRow + 20 > args.Bounds.Height)
                        {
                            iconRow = 0;
                            iconColumn = 17;
                        }
                        else
                        {
                            iconRow += 17;
                        }
                    }

                    if (volumeIcon != 0)
                    {
                        // A source whose Context has children shows the group icon in place of the
                        // icon-list volume image.
                        using (Image icon = source.Context.Children.Count != 0 ? IconResources.GetGroupIcon() : fenbeTix.fenbeTix.IconLookup.GetImageAt(volumeIcon))
                        {
                            if (args.Item.Selected || !listView.Enabled)
                            {
                                args.Graphics.DrawImage(icon, new Rectangle(args.Bounds.X + iconLeft + iconColumn, args.Bounds.Y + iconTop + iconRow, icon.Width, icon.Height), 0, 0, icon.Width, icon.Height, GraphicsUnit.Pixel, attributes);
                            }
                            else
                            {
                                args.Graphics.DrawImage(icon, args.Bounds.X + iconLeft + iconColumn, args.Bounds.Y + iconTop + iconRow);
                            }
                        }
                        if (iconRow + 40 > args.Bounds.Height)
                        {
                            iconRow = 0;
                            iconColumn = 17;
                        }
                        else
                        {
                            iconRow += 17;
                        }
                    }
                    if (metaIcon != 0)
                    {
                        using (Image icon = fenbeTix.fenbeTix.IconLookup.GetImageAt(metaIcon))
                        {
                            if (args.Item.Selected || !listView.Enabled)
                            {
                                args.Graphics.DrawImage(icon, new Rectangle(args.Bounds.X + iconLeft + iconColumn, args.Bounds.Y + iconTop + iconRow, icon.Width, icon.Height), 0, 0, icon.Width, icon.Height, GraphicsUnit.Pixel, attributes);
                            }
                            else
                            {
                                args.Graphics.DrawImage(icon, args.Bounds.X + iconLeft + iconColumn, args.Bounds.Y + iconTop + iconRow);
                            }
                        }
                        if (iconRow + 40 > args.Bounds.Height)
                        {
                            iconRow = 0;
                            iconColumn = 17;
                        }
                        else
                        {
                            iconRow += 17;
                        }
                    }

                    // Only one status icon is drawn, in this order of priority: other, then
                    // no-source, then tag, then volume error. When tag and volume error both apply
                    // and the first two do not, the combined icon is shown instead.
                    int statusIcon;
                    if ((statusIcon = otherIcon) == 0)
                    {
                        if ((statusIcon = noSourceIcon) == 0)
                        {
                            if ((statusIcon = tagIcon) != 0)
                            {
                                if (volumeErrorIcon != 0)
                                {
                                    statusIcon = combinedIcon;
                                }
                            }
                            else
                            {
                                statusIcon = volumeErrorIcon;
                            }
                        }
                    }
                    // The status icon is the last in the stack, so the row is not advanced after
                    // it.
                    if (statusIcon != 0)
                    {
                        using (Image icon = fenbeTix.fenbeTix.IconLookup.GetImageAt(statusIcon))
                        {
                            if (args.Item.Selected || !listView.Enabled)
                            {
                                args.Graphics.DrawImage(icon, new Rectangle(args.Bounds.X + iconLeft + iconColumn, args.Bounds.Y + iconTop + iconRow, icon.Width, icon.Height), 0, 0, icon.Width, icon.Height, GraphicsUnit.Pixel, attributes);
                            }
                            else
                            {
                                args.Graphics.DrawImage(icon, args.Bounds.X + iconLeft + iconColumn, args.Bounds.Y + iconTop + iconRow);
                            }
                        }
                    }

                    // Detail view
                    if (viewMode == 2)
                    {
                        // line counts rows, and the value pass below also uses it as the SubItems
                        // index.
                        int line = 0;
                        TextFormatFlags flags = TextFormatFlags.Default;

                        int x = args.Bounds.X + textOffset;
                        int y = args.Bounds.Y + 8;
                        int lineSpacing = 8;
                        // The detail font is 9 points for the default font and otherwise takes
                        // lineSpacing, 8. It is bold whenever the node has its own NodeFont.
                        Font f = new Font(
                            ItemList.Font.FontFamily,
                            ReferenceEquals(fenbeTix.fenbeTix.CurrentFontName, fenbeTix.fenbeTix.DefaultFontName) ? 9f : lineSpacing,
                            node.NodeFont != null ? FontStyle.Bold : FontStyle.Regular
                            );
                        // Rows are 12 pixels apart and start 8 pixels down, so they fall at y
                        // offsets 8, 20, 32 and so on.
                        int lineHeight = lineSpacing + 4;
                        TextRenderer.DrawText(args.Graphics, StringTable.GetFieldLabel1(), f, new Point(x, y + line++ * lineHeight), foreColor, flags);
                        // The second label row exists only for the view's own ItemList. Other
                        // lists get one row fewer.
                        if (sender == ItemList)
                            TextRenderer.DrawText(args.Graphics, StringTable.GetFieldLabel2(), f, new Point(x, y + line++ * lineHeight), foreColor, flags);
                        TextRenderer.DrawText(args.Graphics, StringTable.GetFieldLabel3(), f, new Point(x, y + line++ * lineHeight), foreColor, flags);
                        TextRenderer.DrawText(args.Graphics, StringTable.GetFieldLabel4(), f, new Point(x, y + line++ * lineHeight), foreColor, flags);
                        TextRenderer.DrawText(args.Graphics, StringTable.GetFieldLabel5(), f, new Point(x, y + line++ * lineHeight), foreColor, flags);
                        TextRenderer.DrawText(args.Graphics, StringTable.GetFieldLabel6(), f, new Point(x, y + line++ * lineHeight), foreColor, flags);
                        TextRenderer.DrawText(args.Graphics, StringTable.GetFieldLabel7(), f, new Point(x, y + line++ * lineHeight), foreColor, flags);
                        TextRenderer.DrawText(args.Graphics, StringTable.GetFieldLabel8(), f, new Point(x, y + line++ * lineHeight), foreColor, flags);
                        TextRenderer.DrawText(args.Graphics, StringTable.GetFieldLabel9(), f, new Point(x, y + line * lineHeight), foreColor, flags);
                        line = 0;
                        // Values start 2 + 8 * 6 = 50 pixels right of the labels.
                        x += 2 + lineSpacing * 6;
                        // Line breaks in values are replaced so each value stays on its own row.
                        // Because the row and the SubItems index share one counter, skipping the
                        // second row in another list shifts every later value down one index, to
                        // match the label on the same row.
                        TextRenderer.DrawText(args.Graphics, StringTable.GetValuePrefix() + args.Item.SubItems[line].Text.Replace(StringTable.GetLineBreak(), StringTable.GetLineBreakReplacement()), f, new Point(x, y + line++ * lineHeight), foreColor, flags);
                        if (sender == ItemList)
                            TextRenderer.DrawText(args.Graphics, StringTable.GetValuePrefix() + args.Item.SubItems[line].Text.Replace(StringTable.GetLineBreak(), StringTable.GetLineBreakReplacement()), f, new Point(x, y + line++ * lineHeight), foreColor, flags);
                        TextRenderer.DrawText(args.Graphics, StringTable.GetValuePrefix() + args.Item.SubItems[line].Text.Replace(StringTable.GetLineBreak(), StringTable.GetLineBreakReplacement()), f, new Point(x, y + line++ * lineHeight), foreColor, flags);
                        TextRenderer.DrawText(args.Graphics, StringTable.GetValuePrefix() + args.Item.SubItems[line].Text.Replace(StringTable.GetLineBreak(), StringTable.GetLineBreakReplacement()), f, new Point(x, y + line++ * lineHeight), foreColor, flags);
                        TextRenderer.DrawText(args.Graphics, StringTable.GetValuePrefix() + args.Item.SubItems[line].Text.Replace(StringTable.GetLineBreak(), StringTable.GetLineBreakReplacement()), f, new Point(x, y + line++ * lineHeight), foreColor, flags);
                        TextRenderer.DrawText(args.Graphics, StringTable.GetValuePrefix() + args.Item.SubItems[line].Text.Replace(StringTable.GetLineBreak(), StringTable.GetLineBreakReplacement()), f, new Point(x, y + line++ * lineHeight), foreColor, flags);
                        TextRenderer.DrawText(args.Graphics, StringTable.GetValuePrefix() + args.Item.SubItems[line].Text.Replace(StringTable.GetLineBreak(), StringTable.GetLineBreakReplacement()), f, new Point(x, y + line++ * lineHeight), foreColor, flags);
                        TextRenderer.DrawText(args.Graphics, StringTable.GetValuePrefix() + args.Item.SubItems[line].Text.Replace(StringTable.GetLineBreak(), StringTable.GetLineBreakReplacement()), f, new Point(x, y + line++ * lineHeight), foreColor, flags);
                        // The last row shows SubItems[line + 1], followed by GetString20 and
                        // SubItems[line] when that entry is not "no path". With ItemList, line is
                        // 8, so it reads SubItems[9] and then SubItems[8]. Fewer subitems make the
                        // indexer throw, and the outer catch logs it.
                        TextRenderer.DrawText(args.Graphics, StringTable.GetValuePrefix() + (args.Item.SubItems[line + 1].Text + (args.Item.SubItems[line].Text != StringTable.GetString0() ? StringTable.GetString20() + args.Item.SubItems[line].Text : StringTable.GetString0())).Replace(StringTable.GetLineBreak(), StringTable.GetLineBreakReplacement()), f, new Point(x, y + line * lineHeight), foreColor, flags);

                        // If we don't have a picture then draw something right into where the picture was meant to be
                        if (image == null)
                        {
                            // The placeholder text is centred both ways inside the square where
                            // the picture would have gone.
                            flags |= TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;

                            Rectangle imgRect = new Rectangle(args.Bounds.X + imageLeft, args.Bounds.Y + imageTop, thumbSize, thumbSize);
                            // Invert selected color
                            backColor = Color.FromArgb(backColor.ToArgb() ^ 0xFFFFFF);
                            // XOR with 0xFFFFFF flips red, green and blue and keeps alpha: (0x33,
                            // 0x66, 0x99) becomes (0xCC, 0x99, 0x66). The text therefore contrasts
                            // with the background painted behind it.
                            TextRenderer.DrawText(args.Graphics, StringTable.GetNoImageText(), f, imgRect, backColor, flags);
                        }

                        // draw separator line at the top
                        if (drawSeparator)
                        {
                            // The separator runs along the top edge of the row in a light gray, or
                            // in the raised chrome colour for the dark theme.
                            backColor = fenbeTix.fenbeTix.ExtensionRegistry.DarkTheme ? NodeHelper.RaisedChromeColor : Color.LightGray;
                            using (Pen pen = new Pen(backColor))
                            {
                                pen.DashStyle = DashStyle.Solid;
                                args.Graphics.DrawLine(
                                    pen
                                    , args.Bounds.X
                                    , args.Bounds.Y
                                    , args.Bounds.X + args.Bounds.Width
                                    , args.Bounds.Y
                                    );
                            }
                        }
                    }

                    // Tile view
                    else
                    {
                        // A tile is roomy when the image height plus 37 is under the bounds
                        // height: 96 + 37 = 133 < 140 is roomy, but bounds 130 high are not.
                        bool roomy = listView.LargeImageList.ImageSize.Height + 37 < args.Bounds.Height;

                        // These flags are used only for the no-image placeholder; the caption
                        // itself is drawn with a StringFormat.
                        TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.NoClipping | TextFormatFlags.SingleLine | TextFormatFlags.WordBreak;

                        // The caption sits 4 pixels below the image. It gets a single 20-pixel
                        // line unless the tile is roomy, in which case it gets the rest of the
                        // bounds height.
                        Rectangle stringRect = new Rectangle(args.Bounds.X + 1, args.Bounds.Y + listView.LargeImageList.ImageSize.Width + 4, args.Bounds.Width - 2, roomy == false ? 20 : args.Bounds.Height - listView.LargeImageList.ImageSize.Width);

                        SolidBrush itemBrush = new SolidBrush(foreColor);

                        // the entry being renamed draws its own text
                        if (editingNode != (TreeNode)args.Item.Tag)
                        {
                            // Captions are centred horizontally within stringRect.
                            StringFormat half = new StringFormat();
                            half.Alignment = StringAlignment.Center;

                            // A caption may wrap only for a selected, focused, roomy tile whose
                            // wrapped text measures shorter than stringRect. In every other case
                            // it is cut to one line with a word ellipsis.
                            if (args.Item.Selected == false || listView.Focused == false || roomy == false || args.Graphics.MeasureString(args.Item.Text, itemFont, new SizeF(stringRect.Width, float.MaxValue), half).Height >= stringRect.Height)
                            {
                                half.FormatFlags = StringFormatFlags.NoWrap;
                                half.Trimming = StringTrimming.EllipsisWord;
                            }

                            args.Graphics.DrawString(args.Item.Text, itemFont, itemBrush, stringRect, half);
                        }

                        // If we don't have a picture then draw something right into where the picture was meant to be
                        if (image == null)
                        {
                            // HorizontalCenter is already set above, so adding VerticalCenter
                            // centres the placeholder inside the large image box.
                            flags |= TextFormatFlags.VerticalCenter;

                            Rectangle imgRect = new Rectangle(args.Bounds.X + imageLeft, args.Bounds.Y + imageTop, listView.LargeImageList.ImageSize.Width, listView.LargeImageList.ImageSize.Height);

                            // Invert selected color
                            backColor = Color.FromArgb(backColor.ToArgb() ^ 0xFFFFFF);
                            TextRenderer.DrawText(args.Graphics, StringTable.GetNoImageText(), itemFont, imgRect, backColor, flags);
                        }

                        if (drawSeparator)
                        {
                            // Tile separators draw a vertical line at the right edge, from 32
                            // pixels above the tile down to 36 pixels below the image, and a
                            // horizontal line at that lower point.
                            backColor = fenbeTix.fenbeTix.ExtensionRegistry.DarkTheme ? NodeHelper.RaisedChromeColor : Color.LightGray;
                            using (Pen pen = new Pen(backColor))
                            {
                                pen.DashStyle = DashStyle.Solid;

                                // right edge of the tile
                                args.Graphics.DrawLine(
                                    pen
                                    , args.Bounds.X + args.Bounds.Width - 1
                                    , args.Bounds.Y - 32
                                    , args.Bounds.X + args.Bounds.Width - 1
                                    , args.Bounds.Y + listView.LargeImageList.ImageSize.Height + 36
                                    );

                                // The bottom line is left out for selected roomy tiles, whose
                                // caption may reach below it.
                                if (roomy == false || args.Item.Selected == false)
                                {
                                    args.Graphics.DrawLine(
                                        pen
                                        , args.Bounds.X
                                        , args.Bounds.Y + listView.LargeImageList.ImageSize.Height + 36
                                        , args.Bounds.X + args.Bounds.Width - 1
                                        , args.Bounds.Y + listView.LargeImageList.ImageSize.Height + 36
                                        );
                                }
                            }
                        }
                    }

                    // In debug-highlight mode the highlighted item gets 3-pixel vertical bars in
                    // its ForeColor on both sides.
                    if (fenbeTix.fenbeTix.DebugHighlight && args.Item == fenbeTix.fenbeTix.HighlightedItem)
                    {
                        backColor = args.Item.ForeColor;
                        using (Pen pen = new Pen(backColor, 3))
                        {
                            pen.DashStyle = DashStyle.Solid;
                            // Each bar is kept inside the client area: a left edge scrolled past 0
                            // draws at x = 1, and a right edge past the client width draws at
                            // width - 2.
                            if (args.Bounds.Left + 1 < 0)
                            {
                                args.Graphics.DrawLine(pen, 1, args.Bounds.Top, 1, args.Bounds.Bottom);
                            }
                            else
                            {
                                args.Graphics.DrawLine(pen, args.Bounds.Left + 1, args.Bounds.Top, args.Bounds.Left + 1, args.Bounds.Bottom);
                            }

                            if (args.Bounds.Right - 2 > listView.ClientSize.Width)
                            {
                                args.Graphics.DrawLine(pen, listView.ClientSize.Width - 2, args.Bounds.Top, listView.ClientSize.Width - 2, args.Bounds.Bottom);
                            }
                            else
                            {
                                args.Graphics.DrawLine(pen, args.Bounds.Right - 2, args.Bounds.Top, args.Bounds.Right - 2, args.Bounds.Bottom);
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // A failure is logged at level 0, with the message and then the stack trace.
                    // Whatever was already drawn for this item stays on screen.
                    fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetPaintError() + ex.Message);
                    fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                }
            }
        }
    }
}
