/*
 * Loads preview images and video frames for the fenbeTix form and supplies path, string, dialog
 * and list view helpers around them. LoadImage is the central loader: it decodes through GDI+ when
 * the ExtensionRegistry item has UseBitmap set, and through SusiePlugins.gjg with the item's
 * Loader otherwise. When there is no registry item and the extension is listed in
 * ExtensionRegistry.exb, it uses GetMediaSize or GetCachedThumbnail instead. It reports the
 * outcome in status: 0 for success, 1 for a missing input, 2 for an unsupported type, 4 for a
 * decode or tool failure and 5 for a plugin failure. LoadThumbnail uses the same codes for a path
 * alone, and LoadImageLocked resolves shortcuts and then calls LoadImage while holding the
 * BrowserForm.PageIndex and thumbnailCache locks. External tools at FrameToolPath and
 * imageToolPath run as hidden processes, and PopulateListItem hands either a stream or a
 * LoadErrorMessages text to browser.ShowItem.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using Explorer;

namespace fenbeTix
{
    public partial class fenbeTix : Form
    {
        /// <summary>
        /// Returns count unchanged for every mode except 4. For mode 4 it rounds count up to whole
        /// rows and returns the number of rows times the row step cmy[column] + 58, as traced in
        /// the comment below.
        /// </summary>
        public static int
      RoundToStep(int mode, 
        int column, 
        int extent, 
        int count)
        {
            // The switch has only case 4, which falls through to the calculation; any other mode
            // returns at once.
            switch(mode)
            {
                case 4: break;
                default: return count;
            }

            // A row step of zero, reached when cmy[column] is -58, would make extent / tmp throw a
            // DivideByZeroException.
            int tmp = cmy[column] + 58;

            // The result is the smallest multiple of the row height (cmy[column] + 58) that holds
            // count items at extent / tmp items per row. With tmp 100, extent 450 and count 9,
            // rows hold 4, so 9 / 4 = 2 plus 1 for the remainder gives 3 rows, returning 300. If
            // extent is smaller than tmp, a row still holds one item.
            return ((count / Math.Max(1, extent / tmp)) + (count % Math.Max(1, extent / tmp) != 0 ? 1 : 0))
                  * tmp;
        }
        
        
        /// <summary>
        /// Reverses text one UTF-16 char at a time through a char array. A null text throws from
        /// ToCharArray, and an empty text returns an empty string.
        /// </summary>
        public static string
      Reverse(string text)
        {
            char[] tmp = text.ToCharArray();
            
            Array.Reverse(tmp);
            
            return new string(tmp);
        }
        
        
        /// <summary>
        /// Reports whether ExtensionRegistry has a FileItem for the lowercased extension of path. A
        /// path whose extension equals FO() is first resolved through
        /// ShellUtils.ResolveShortcutPath, so the target's extension decides the result, and it
        /// counts as unsupported when resolution yields the GetString0() value.
        /// </summary>
        public static bool
      IsSupportedImage(string path)
        {
            if(Path.GetExtension(path).Equals(Resources.StringTable.FO(),
                                            StringComparison.OrdinalIgnoreCase))
            {
                // The assignment replaces path with the resolved target, so the registry check
                // below reads the target's extension rather than the shortcut's.
                if((path = ShellUtils.ResolveShortcutPath(path, 1000)) == Resources.StringTable.GetString0())
                {
                    return false;
                }
            }
            
            if(ExtensionRegistry.GetFileItem(Path.GetExtension(path).ToLower()) == null) return false;
            
            return true;
        }
        
        
        /// <summary>
        /// Decodes a file into a copy no taller than about maxHeight and sets status to 0, 1 (file
        /// missing), 2 (no registry item), 4 (GDI+ open or decode failure) or 5 (plugin gave no
        /// image). A path equal to the GetString0() value returns null before status is reset, so
        /// the caller's status value is left as it was.
        /// </summary>
        public static Image
      LoadThumbnail(string     path, 
        int        maxHeight,
        ref int    status,
        bool       showErrors)
        {
            if(path == Resources.StringTable.GetString0()) return null;

            ShellUtils.FileItem tmp;

            // status is cleared only after the GetString0() check, so every later exit leaves one
            // of the codes set below.
            status = 0;

            Image ret = null;

            if(File.Exists(path))
            {
                if(Path.GetExtension(path).Equals(Resources.StringTable.FO(),
                                                StringComparison.OrdinalIgnoreCase))
                {
                    string tmp2;

                    // When the shortcut cannot be resolved, path keeps the shortcut's own name and
                    // its extension is looked up as it is.
                    if((tmp2 = ShellUtils.ResolveShortcutPath(path, 1000)) != Resources.StringTable.GetString0()) path = tmp2;
                }

                if((tmp = ExtensionRegistry.GetFileItem(Path.GetExtension(path).ToLower())) != null)
                {
                    if(tmp.UseBitmap)
                    {
                        try
                        {
                            // odr is an integer divisor. With a height of 1000 and a maxHeight of
                            // 300, odr = 3 and the copy is 333 high. With a height of 500 and the
                            // same maxHeight, odr = 1, so the copy keeps its height of 500 and can
                            // end up nearly twice maxHeight. A maxHeight of 0 throws in the
                            // division, and the catch turns that into status 4.
                            int odr = 1;

                            FileStream fs = new FileStream(path,
                                                           FileMode.Open,
                                                           FileAccess.Read);

                            try
                            {
                                try
                                {
                                    Image tmp2d = Image.FromStream(fs);

                                    if(tmp2d.Height > maxHeight)
                                    {
                                        odr = tmp2d.Height / maxHeight;
                                    }

                                    // The scaled copy is drawn while fs is still open. A GDI+
                                    // image made by FromStream depends on its stream, but the new
                                    // Bitmap does not, so closing fs in the finally block leaves
                                    // ret usable.
                                    ret = new Bitmap(tmp2d,
                                                     tmp2d.Width / odr,
                                                     tmp2d.Height / odr);
                                }
                                catch(Exception e)
                                {
                                    // The inner catch logs with the fL() prefix for decode
                                    // failures, while the outer catch uses fl() for failures to
                                    // open the file. The two prefixes tell the two failures apart
                                    // in the log.
                                    fenbeTix.LogMessage(0, true, Resources.StringTable.fL() + e.Message);
                                    fenbeTix.LogMessage(0, false, e.StackTrace);

                                    ret = null;

                                    status = 4;
                                }
                            }
                            finally
                            {
                                // The finally block closes the file whether decoding succeeded or
                                // threw, before either outcome leaves the method.
                                fs.Close();
                            }
                        }
                        catch(Exception e)
                        {
                            // This catch handles exceptions from the FileStream constructor
                            // itself, such as a locked or unreadable file, and reports them as
                            // status 4, the same code as a decode failure.
                            fenbeTix.LogMessage(0, true, Resources.StringTable.fl() + e.Message);
                            fenbeTix.LogMessage(0, false, e.StackTrace);

                            ret = null;

                            status = 4;
                        }
                    }
                    else
                    {
                        try
                        {
                            // Types without UseBitmap are decoded by the plugin loader named in
                            // the registry item, which is given the path and not an open stream.
                            Image tmp2d = SusiePlugins.gjg(tmp.Loader,
                                                  path);

                            if(tmp2d == null)
                            {
                                ret = null;
                            }
                            else
                            {
                                int odr = 1;

                                if(tmp2d.Height > maxHeight)
                                {
                                    odr = tmp2d.Height / maxHeight;
                                }

                                ret = new Bitmap(tmp2d,
                                                 tmp2d.Width / odr,
                                                 tmp2d.Height / odr);
                            }
                        }
                        catch(Exception e)
                        {
                            // An exception from the plugin path is logged but does not set status
                            // here. It leaves ret null, so the check below reports it as status 5.
                            fenbeTix.LogMessage(0, true, Resources.StringTable.fM() + e.Message);
                            fenbeTix.LogMessage(0, false, e.StackTrace);

                            ret = null;
                        }

                        if(ret == null) status = 5;
                    }
                }
                else
                {
                    // The file exists but no registry item matches its extension.
                    status = 2;
                }
            }
            else
            {
                status = 1;
            }

            return ret;
        }
        
        
        /// <summary>
        /// Clamps size first to the range 128 to 256 and then to limit - 40, but never below 128.
        /// For example, size 300 with limit 400 gives 256; size 300 with limit 250 gives 256 and
        /// then 210; any size with limit 150 gives 128, because 150 - 40 = 110 is below the floor,
        /// even though 128 is then larger than limit - 40.
        /// </summary>
        public static int
      ClampSize(int size,
        int limit)
        {
            if(size > 256)
            {
                size = 256;
            }
            else if(size < 128)
            {
                size = 128;
            }

            if(limit - 40 < 128)
            {
                size = 128;
            }
            else if(size > limit - 40)
            {
                size = limit - 40;
            }

            return size;
        }
        
        
        /// <summary>
        /// Decodes an image from stream when one is given, or from path otherwise, and shrinks it
        /// by the integer divisor height / maxHeight unless maxHeight is -1. A null item sends
        /// supported video extensions to the external tools. When showErrors is set, each failure
        /// shows a modal error dialog. status becomes 0 on success, 1 when neither a stream nor the
        /// file exists, 2 for an unsupported type, 4 for a GDI+ or tool failure, and 5 for a plugin
        /// failure.
        /// </summary>
        public static Image
      LoadImage(ShellUtils.FileItem    item, 
        string     path,
        int        maxHeight,
        bool       showErrors,
        bool       isFileStream,
        bool       sizeOnly,
        out int    status,
        Stream     stream)
        {
            Image ret = null;

            status = 0;

            if(item != null)
            {
                // A non-null stream is used even when path does not exist. In that case path only
                // serves the error dialog text.
                if(stream != null || File.Exists(path))
                {
                    if(item.UseBitmap)
                    {
                        try
                        {
                            int    odr  = 1;
                            Image  tmp2d = null;

                            if(stream != null)
                            {
                                // FromStream reads from the stream's current position, so the
                                // caller has to position the stream at the image data.
                                tmp2d = Image.FromStream(stream);

                                if(maxHeight != -1 && tmp2d.Height > maxHeight)
                                {
                                    odr = tmp2d.Height / maxHeight;
                                }

                                if(odr != 1)
                                {
                                    ret = new Bitmap(tmp2d,
                                                     tmp2d.Width / odr,
                                                     tmp2d.Height / odr);
                                }
                                else
                                {
                                    // Without scaling, the decoded image itself is returned. A
                                    // GDI+ image from FromStream depends on its stream, so the
                                    // caller has to keep that stream open for as long as it uses
                                    // the result.
                                    ret = tmp2d;
                                }
                            }
                            else
                            {
                                // The using block closes the file as soon as decoding and the
                                // divisor calculation are done.
                                using(FileStream fs = new FileStream(path,
                                                                     FileMode.Open,
                                                                     FileAccess.Read))
                                {
                                    tmp2d = Image.FromStream(fs);

                                    if(maxHeight != -1 && tmp2d.Height > maxHeight)
                                    {
                                        odr = tmp2d.Height / maxHeight;
                                    }
                                }

                                if(odr != 1)
                                {
                                    ret = new Bitmap(tmp2d,
                                                     tmp2d.Width / odr,
                                                     tmp2d.Height / odr);
                                }
                                else
                                {
                                    ret = tmp2d;
                                }
                            }
                        }
                        catch(Exception e)
                        {
                            fenbeTix.LogMessage(0, true, Resources.StringTable.fL() + e.Message);
                            fenbeTix.LogMessage(0, false, e.StackTrace);

                            ret = null;

                            // The error dialog shows a path shortened by ShortenPathMiddle with
                            // the fm() text, under the fN() title, with only an OK button. It
                            // blocks until the user closes it.
                            if(showErrors)
                            {
                                MessageDialog tmp = new MessageDialog(ShellUtils.ShortenPathMiddle(path) + Resources.StringTable.fm(),
                                                  Resources.StringTable.GetString0(),
                                                  Resources.StringTable.fN(),
                                                  UiStyle.Font,
                                                  SystemIcons.Error,
                                                  3,
                                                  DialogResult.None,
                                                  DialogResult.None,
                                                  DialogResult.OK);

                                // Every dialog in this code takes ShowInTaskbar from the shared
                                // DialogsInTaskbar setting.
                                tmp.ShowInTaskbar = fenbeTix.DialogsInTaskbar;

                                tmp.ShowDialog();
                                tmp.Dispose();
                            }

                            status = 4;
                        }
                    }
                    else
                    {
                        try
                        {
                            Image tmp2d;

                            // The plugin loader has three overloads: one for a path and one for
                            // each stream type. isFileStream chooses which cast to make, so a
                            // stream of any other type makes the cast throw, which ends as status
                            // 5.
                            if(stream == null)
                            {
                                tmp2d = SusiePlugins.gjg(item.Loader, path);
                            }
                            else if(isFileStream)
                            {
                                tmp2d = SusiePlugins.gjg(item.Loader, (FileStream)stream);
                            }
                            else
                            {
                                tmp2d = SusiePlugins.gjg(item.Loader, (MemoryStream)stream);
                            }

                            if(tmp2d == null)
                            {
                                ret = null;
                            }
                            else
                            {
                                int odr = 1;

                                if(maxHeight != -1 && tmp2d.Height > maxHeight)
                                {
                                    odr = tmp2d.Height / maxHeight;
                                }

                                if(odr != 1)
                                {
                                    ret = new Bitmap(tmp2d,
                                                     tmp2d.Width / odr,
                                                     tmp2d.Height / odr);
                                }
                                else
                                {
                                    ret = tmp2d;
                                }
                            }
                        }
                        catch(Exception e)
                        {
                            fenbeTix.LogMessage(0, true, Resources.StringTable.fM() + e.Message);
                            fenbeTix.LogMessage(0, false, e.StackTrace);

                            ret = null;
                        }

                        // Both a null result and an exception from the plugin reach this block, so
                        // either one gives status 5 and, if requested, the fn() dialog.
                        if(ret == null)
                        {
                            if(showErrors)
                            {
                                MessageDialog tmp = new MessageDialog(ShellUtils.ShortenPathMiddle(path) + Resources.StringTable.fn(),
                                                  Resources.StringTable.GetString0(),
                                                  Resources.StringTable.fN(),
                                                  UiStyle.Font,
                                                  SystemIcons.Error,
                                                  3,
                                                  DialogResult.None,
                                                  DialogResult.None,
                                                  DialogResult.OK);

                                tmp.ShowInTaskbar = fenbeTix.DialogsInTaskbar;

                                tmp.ShowDialog();
                                tmp.Dispose();
                            }

                            status = 5;
                        }
                    }
                }
                else
                {
                    // A registry item exists, but no stream was given and the file at path is
                    // missing.
                    status = 1;
                }
            }
            else if(FrameToolPath != null && File.Exists(path) &&
                    (ExtensionRegistry.exb + Resources.StringTable.ff()).IndexOf(Path.GetExtension(path) +
                                                     Resources.StringTable.ff(),
                                                     StringComparison.OrdinalIgnoreCase)
                    != -1)
            {
                // This branch is taken only when there is no registry item, FrameToolPath is set,
                // the file exists and its extension appears in ExtensionRegistry.exb. The ff()
                // separator is appended both to the list and to the extension, so an extension
                // must match a whole entry up to its separator and not just the start of a longer
                // one.
                Image tmpImg;

                try
                {
                    // With sizeOnly set, no frame is decoded. The size is probed with the external
                    // tool, and a blank bitmap of the scaled size is returned. A failed probe
                    // gives 0 by 0, for which CreateBitmap returns null, and that becomes status
                    // 4.
                    if(sizeOnly)
                    {
                        Size tmp   = GetMediaSize(path);
                        int  odr   = 1;

                        if(maxHeight != -1 && tmp.Height > maxHeight)
                        {
                            odr = tmp.Height / maxHeight;
                        }

                        ret = CreateBitmap(null,
                                tmp.Width / odr,
                                tmp.Height / odr);
                    }
                    else
                    {
                        bool wm_used;

                        // GetCachedThumbnail supplies the frame image. A null result leaves ret
                        // null and also becomes status 4.
                        if((tmpImg = GetCachedThumbnail(path,
                                       out wm_used)) != null)
                        {
                            int odr = 1;

                            if(maxHeight != -1 && tmpImg.Height > maxHeight)
                            {
                                odr = tmpImg.Height / maxHeight;
                            }

                            // CreateBitmap draws a scaled copy and retries under memory pressure,
                            // unlike the plain Bitmap constructor used in the branches above.
                            ret = CreateBitmap(tmpImg,
                                    tmpImg.Width / odr,
                                    tmpImg.Height / odr);
                        }
                    }
                }
                catch(Exception e)
                {
                    fenbeTix.LogMessage(0, true, Resources.StringTable.fO() + e.Message);
                    fenbeTix.LogMessage(0, false, e.StackTrace);

                    ret = null;
                }

                // In this branch a null result from any cause reports status 4, with the fo() text
                // and the fP() title when showErrors is set.
                if(ret == null)
                {
                    if(showErrors)
                    {
                        MessageDialog tmp = new MessageDialog(ShellUtils.ShortenPathMiddle(path) + Resources.StringTable.fo(),
                                          Resources.StringTable.GetString0(),
                                          Resources.StringTable.fP(),
                                          UiStyle.Font,
                                          SystemIcons.Error,
                                          3,
                                          DialogResult.None,
                                          DialogResult.None,
                                          DialogResult.OK);

                        tmp.ShowInTaskbar = fenbeTix.DialogsInTaskbar;

                        tmp.ShowDialog();
                        tmp.Dispose();
                    }

                    status = 4;
                }
            }
            else
            {
                // The item is null and the path is not a supported video file, or no frame tool is
                // set, or the file does not exist.
                status = 2;
            }

            return ret;
        }
        
        
        /// <summary>
        /// Opens a help topic by numeric id from the help file at helpFilePath, or shows an error dialog
        /// when that file is missing or opening it throws.
        /// </summary>
        public static void
      ShowHelpTopic(int topic)
        {
            try
            {
                // A missing help file is reported by a dialog whose text joins fp(),
                // CatalogHeader, fQ(), helpFilePath and fq(), and not by an exception.
                if(File.Exists(helpFilePath))
                {
                    // HelpNavigator.TopicId makes the help viewer treat the text form of topic as
                    // a numeric topic id.
                    Help.ShowHelp(new Control(),
                                  helpFilePath,
                                  HelpNavigator.TopicId,
                                  topic.ToString());
                }
                else
                {
                    MessageDialog tmp = new MessageDialog(Resources.StringTable.fp() + CatalogHeader + Resources.StringTable.fQ() + helpFilePath +
                                      Resources.StringTable.fq(),
                                      Resources.StringTable.GetString0(),
                                      Resources.StringTable.FQ(),
                                      UiStyle.Font,
                                      SystemIcons.Error,
                                      3,
                                      DialogResult.None,
                                      DialogResult.None,
                                      DialogResult.OK);

                    tmp.ShowInTaskbar = fenbeTix.DialogsInTaskbar;

                    tmp.ShowDialog();
                    tmp.Dispose();
                }
            }
            catch(Exception e)
            {
                // An exception from opening help is logged and then shown in the same kind of
                // dialog, this time with the fr() text followed by helpFilePath.
                fenbeTix.LogMessage(0, true, Resources.StringTable.fR() + e.Message);
                fenbeTix.LogMessage(0, false, e.StackTrace);

                MessageDialog tmp = new MessageDialog(Resources.StringTable.fp() + CatalogHeader + Resources.StringTable.fr() + helpFilePath,
                                  Resources.StringTable.GetString0(),
                                  Resources.StringTable.FQ(),
                                  UiStyle.Font,
                                  SystemIcons.Error,
                                  3,
                                  DialogResult.None,
                                  DialogResult.None,
                                  DialogResult.OK);

                tmp.ShowInTaskbar = fenbeTix.DialogsInTaskbar;

                tmp.ShowDialog();
                tmp.Dispose();
            }
        }
        /// <summary>
        /// This instance method forwards to the static ShowHelpTopic, so code holding a form
        /// instance can open help through it.
        /// </summary>
        public void ShowHelp(int topic)
        {
            ShowHelpTopic(topic);
        }
        
        
        /// <summary>
        /// Shortens a backslash-separated path by one step per call, around its middle segment at
        /// index Count / 2. If the middle segment is not the fS() marker, it is replaced by the
        /// marker. Otherwise the neighbour before the marker is removed when the count is even, and
        /// the one after it when the count is odd, while the first and last segments are kept.
        /// Tracing C:\a\b\c\d gives C:\a\fS()\c\d, then C:\a\fS()\d, then C:\fS()\d, and after that
        /// no further change. A path without a backslash is replaced entirely by the marker.
        /// </summary>
        public static string
      CollapsePath(string path)
        {
            List<string> cs = new List<string>(path.Split('\\'));
            
            int csMid = cs.Count / 2;
            
            // The guards csMid > 1 and csMid < Count - 2 stop the removal from reaching the first
            // or the last segment. Once only those two remain around the marker, the path is
            // returned unchanged.
            if(cs[csMid] != Resources.StringTable.fS()) cs[csMid] = Resources.StringTable.fS();
            else if(cs.Count % 2 == 0 && csMid > 1) cs.RemoveAt(csMid - 1);
            else if(cs.Count % 2 == 1 && csMid < cs.Count - 2) cs.RemoveAt(csMid + 1);
            
            // The segments are joined back with single backslashes, so a path that had empty
            // segments, such as a leading \\, keeps them.
            StringBuilder nstr = new StringBuilder(cs[0]);
            
            for(int i = 1; i < cs.Count; ++i) nstr.Append('\\').Append(cs[i]);
            
            return nstr.ToString();
        }
        
        
        /// <summary>
        /// Shows a modal Yes/No question with the SystemIcons.Question icon and returns true only
        /// for Yes. Closing the dialog any other way counts as No.
        /// </summary>
        public static bool
      ConfirmDialog(string title,
        string message,
        string detail)
        {
            DialogResult tmp;

            MessageDialog tmpform = new MessageDialog(message,
                                  detail,
                                  title,
                                  UiStyle.Font,
                                  SystemIcons.Question,
                                  3,
                                  DialogResult.None,
                                  DialogResult.Yes,
                                  DialogResult.No);

            tmpform.ShowInTaskbar = fenbeTix.DialogsInTaskbar;

            tmp = tmpform.ShowDialog();
            tmpform.Dispose();

            // JobKeyPressed is reset to Keys.None after the dialog closes.
            JobKeyPressed = Keys.None;

            return tmp == DialogResult.Yes ? true : false;
        }
        
        
        /// <summary>
        /// Returns the directory part of path with trailing backslashes trimmed, lowercased with
        /// the current culture when toLower is set. For C:\a\b.txt the result is C:\a. For
        /// C:\x.txt, GetDirectoryName gives C:\, and trimming turns that into C:. When
        /// GetDirectoryName returns null, for example for a root path, null is returned unchanged.
        /// </summary>
        public static string
      GetDirectoryPath(string path,
        bool   toLower)
        {
            if((path = Path.GetDirectoryName(path)) != null)
            {
                path = path.TrimEnd('\\');

                if(toLower)
                {
                    path = path.ToLower();
                }
            }

            return path;
        }
        
        
        /// <summary>
        /// Collects item ids for a node whose TreeItem.Created value has bit 4 set. It does this
        /// through TreeController.CollectInheritedIds, starting from the ancestor found by
        /// FindAncestorWithFlag(node, 4, false). It also passes that ancestor as a second argument
        /// when includeLinked is set and the ancestor found with true has bit 65536 set. A null
        /// node, or a node without bit 4, gives a new empty list and leaves node unchanged.
        /// </summary>
        public static List<ulong>
      CollectNodeIds(ref TreeNode node,
        bool         includeLinked)
        {
            if(node != null && (((TreeItem)node.Tag).Created & 4L) != 0)
            {
                TreeNode tmp  = NodeHelper.FindAncestorWithFlag(node,
                                              4L,
                                              false);

                TreeNode tmp2 = includeLinked
                                && (((TreeItem)NodeHelper.FindAncestorWithFlag(node,
                                                        4L,
                                                        true).Tag).Created
                                    & 65536L)
                                != 0 ? tmp : null;

                // Unlike the overload below, the node's own Context.ItemIds list is passed here,
                // not a new copy of it.
                List<ulong> lt = TreeController.CollectInheritedIds(node,
                                       tmp2,
                                       ((TreeItem)node.Tag).Context.ItemIds);

                // Because node is passed by ref, the caller's variable moves to the ancestor,
                // which lets the caller continue from there.
                node = tmp;

                return lt;
            }

            return new List<ulong>();
        }
        
        
        /// <summary>
        /// Works like the ref overload with includeLinked set, but leaves the caller's node
        /// unchanged and passes a copy of ItemIds. A null node throws here, because node.Tag is
        /// read before any null check.
        /// </summary>
        public static List<ulong>
      CollectNodeIds(TreeNode node)
        {
            if((((TreeItem)node.Tag).Created & 4L) != 0)
            {
                TreeNode tmp  = NodeHelper.FindAncestorWithFlag(node,
                                              4L,
                                              false);

                TreeNode tmp2 = (((TreeItem)NodeHelper.FindAncestorWithFlag(node,
                                                     4L,
                                                     true).Tag).Created
                                 & 65536L)
                                != 0 ? tmp : null;

                return TreeController.CollectInheritedIds(node,
                             tmp2,
                             new List<ulong>(((TreeItem)node.Tag).Context.ItemIds));
            }

            return new List<ulong>();
        }
        
        
        /// <summary>
        /// Builds a label from a prefix and the Path of every NodeOptionsPanel entry whose Tag.hex
        /// equals one of the node's ids, with each Path followed by GetString178(). Ids are visited
        /// in order, and for each id the primary, secondary and tertiary lists are searched in that
        /// order. An id that matches entries in several lists therefore adds each of their paths. A
        /// null node returns the GetString0() value.
        /// </summary>
        public static string
      BuildNodeLabel(TreeNode node)
        {
            if(node == null) return Resources.StringTable.GetString0();

            string ret = Resources.StringTable.GetString0();

            if((((TreeItem)node.Tag).Created & 4L) != 0)
            {
                // For nodes with bit 4 set, the prefix is fs() followed by ft() or fT(), depending
                // on bit 536870912, and then the separator.
                ret = Resources.StringTable.fs()
                      +
                      ((((TreeItem)node.Tag).Created & 536870912L) != 0
                       ? Resources.StringTable.ft() : Resources.StringTable.fT())
                      +
                      Resources.StringTable.GetString178();
            }

            // Bit 1099511627776 replaces any prefix built above with fU(), so this test has to
            // come after the bit 4 prefix.
            if((((TreeItem)node.Tag).Created & 1099511627776L) != 0)
            {
                ret = Resources.StringTable.fU();
            }

            // Nodes with bit 4 take their ids from CollectNodeIds, which includes inherited ids.
            // Other nodes use only their own Context.ItemIds.
            foreach(ulong id in (((TreeItem)node.Tag).Created & 4L) != 0
                               ? fenbeTix.CollectNodeIds(node) : ((TreeItem)node.Tag).Context.ItemIds)
            {
                foreach(ClassDataControl.NodeEntry i in NodeOptionsPanel.PrimaryEntries)
                {
                    if(i.Tag.hex == id)
                    {
                        ret = ret + i.Path + Resources.StringTable.GetString178();
                    }
                }

                foreach(ClassDataControl.NodeEntry i in NodeOptionsPanel.SecondaryEntries)
                {
                    if(i.Tag.hex == id)
                    {
                        ret = ret + i.Path + Resources.StringTable.GetString178();
                    }
                }

                foreach(ClassDataControl.NodeEntry i in NodeOptionsPanel.TertiaryEntries)
                {
                    if(i.Tag.hex == id)
                    {
                        ret = ret + i.Path + Resources.StringTable.GetString178();
                    }
                }
            }

            return ret;
        }
        
        
        /// <summary>
        /// Returns the text before the last GetString20() separator, or the GetString0() value when
        /// path contains no separator.
        /// </summary>
        public static string
      GetParentPath(string path)
        {
            int    sep = 0;
            string ret = Resources.StringTable.GetString0();

            if((sep = path.LastIndexOf(Resources.StringTable.GetString20())) != -1)
            {
                ret = path.Substring(0, sep);
            }

            return ret;
        }
        
        
        /// <summary>
        /// Returns the text after the last GetString20() separator, or the whole path when there is
        /// no separator. When the text after the separator equals the GetString0() value, as with a
        /// separator at the end, the text before it is returned instead.
        /// </summary>
        public static string
      GetLastSegment(string path)
        {
            int    sep = 0;
            string ret = path;

            if((sep = path.LastIndexOf(Resources.StringTable.GetString20())) != -1)
            {
                if((ret = path.Substring(sep + 1)) == Resources.StringTable.GetString0())
                {
                    ret = path.Substring(0, sep);
                }
            }

            return ret;
        }
        
        
        /// <summary>
        /// Joins the current-culture short date, with GetString19() replaced by the GetString0()
        /// value, and the short time, with Ft() replaced the same way. The time part is then
        /// left-padded with '0' to at least four characters, so a three-character result gains one
        /// leading zero. The output follows the machine's culture settings.
        /// </summary>
        public static string
      FormatDateTime(DateTime time)
        {
            return time.ToShortDateString().Replace(Resources.StringTable.GetString19(),
                                                  Resources.StringTable.GetString0())
                   +
                   time.ToShortTimeString().Replace(Resources.StringTable.Ft(),
                                                  Resources.StringTable.GetString0()).PadLeft(4,
                                                                       '0');
        }
        
        
        /// <summary>
        /// Builds a suffix from ItemCatalog.SavedFlags and DefaultView.hnr. fu() is added as it is
        /// for the extended scan flag. Each later part is preceded by Fx() when it comes first and
        /// by fV() when another part came before it, and fX() closes the suffix if any part was
        /// added. With only the archive and alternate source flags set, the result is Fx() fv()
        /// fV() fW() fX(). With no flag set, it stays the GetString0() value.
        /// </summary>
        public static string
      BuildFlagsSuffix()
        {
            string ret = Resources.StringTable.GetString0();

            if((ItemCatalog.SavedFlags & NodeHelper.ExtendedScanMask) != 0) ret += Resources.StringTable.fu();

            if((ItemCatalog.SavedFlags & NodeHelper.ArchiveScanMask) != 0)
            {
                // Comparing ret with its starting value tells whether an earlier part was already
                // added, which decides between the fV() and Fx() joiners.
                if(ret != Resources.StringTable.GetString0()) ret += Resources.StringTable.fV();
                else ret += Resources.StringTable.Fx();

                ret += Resources.StringTable.fv();
            }

            if((ItemCatalog.SavedFlags & NodeHelper.AltSourceFlag) != 0)
            {
                if(ret != Resources.StringTable.GetString0()) ret += Resources.StringTable.fV();
                else ret += Resources.StringTable.Fx();

                ret += Resources.StringTable.fW();
            }
            
            if(ItemCatalog.DefaultView.hnr)
            {
                if(ret != Resources.StringTable.GetString0()) ret += Resources.StringTable.fV();
                else ret += Resources.StringTable.Fx();

                ret += Resources.StringTable.fw();
            }

            if(ret != Resources.StringTable.GetString0()) ret += Resources.StringTable.fX();

            return ret;
        }
        
        
        /// <summary>
        /// Demands code access read permission for path and returns false if anything throws,
        /// including an invalid or empty path. The demand checks .NET code access security only; it
        /// does not check whether the file exists or whether its file system permissions allow
        /// reading.
        /// </summary>
        public static bool
      CanReadFile(string path)
        {
            try
            {
                FileIOPermission readPerm = new FileIOPermission(
                                                FileIOPermissionAccess.Read,
                                                path);

                readPerm.Demand();
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true for any path.
        /// </summary>
        public static bool
      AcceptPath(string path)
        {
            return true;
        }
        
        
        /// <summary>
        /// When the extended scan flag is set, checks whether path lies outside the parent
        /// directory of the tree root's FullPath, using a case-insensitive prefix match against
        /// that directory plus GetString20(). It returns 0 when the flag is off, when the path is
        /// inside, or when the parent is the GetString0() value. For a path outside, it returns 1
        /// or -1 from the dialog when askUser is set, and otherwise 1 if outsideAll is set and 0 if
        /// not.
        /// </summary>
        public int
      ConfirmOutsideFolder(string path,
        string itemName,
        bool   askUser,
        bool   outsideAll)
        {
            if((ItemCatalog.SavedFlags & NodeHelper.ExtendedScanMask) != 0)
            {
                string rt = ShellUtils.GetParentDirectory(((TreeItem)ItemCatalog.TreeView.Tag).FullPath, false);

                if(rt != Resources.StringTable.GetString0() &&
                   path.IndexOf(rt + Resources.StringTable.GetString20(),
                              StringComparison.OrdinalIgnoreCase)
                   != 0)
                {
                    if(askUser)
                    {
                        // With outsideAll set, the generic fY() question replaces the per-item
                        // text built from itemName, FP(), path and fx(). Either way fy() is
                        // appended, and the dialog is given this form's Font and, below, this form
                        // as its Owner.
                        MessageDialog tmp = new MessageDialog((outsideAll
                                          ? Resources.StringTable.fY() : itemName + Resources.StringTable.FP() +
                                            path +
                                            Resources.StringTable.fx()) + Resources.StringTable.fy(),
                                          Resources.StringTable.fZ(),
                                          Resources.StringTable.fz(),
                                          this.Font,
                                          SystemIcons.Question,
                                          3,
                                          DialogResult.None,
                                          DialogResult.Yes,
                                          DialogResult.No);

                        tmp.Owner        = this;
                        tmp.ShowInTaskbar = fenbeTix.DialogsInTaskbar;

                        DialogResult tmptmp = tmp.ShowDialog();
                        tmp.Dispose();

                        // Any result except No counts as consent, so closing the dialog without
                        // choosing also returns 1.
                        if(tmptmp != DialogResult.No)
                        {
                            return  1;
                        }

                        return -1;
                    }

                    return outsideAll ? 1 : 0;
                }
            }

            return 0;
        }
        
        
        /// <summary>
        /// Creates a blank bitmap, or a scaled copy of source when source is given, and returns
        /// null for a zero width or height. If creation throws, it forces a garbage collection and
        /// tries once more. If that also fails, it scales a width above 1920 down to 1920 and tries
        /// a last time, returning null if this third attempt fails too.
        /// </summary>
        public static Bitmap
      CreateBitmap(Image  source, 
        int    width, 
        int    height)
        {
            if(width == 0 || height == 0) return null;

            Bitmap ret;

            try
            {
                ret = source == null ? new Bitmap(
                      width,
                      height) : new Bitmap(source,
                                       width,
                                       height);
            }
            catch(Exception e)
            {
                fenbeTix.LogMessage(0, true, Resources.StringTable.GA() + e.Message);
                fenbeTix.LogMessage(0, false, e.StackTrace);

                // The second attempt uses the same size and only gains from the memory that
                // GC.Collect frees.
                try
                {
                    GC.Collect();

                    ret = source == null ? new Bitmap(
                          width,
                          height) : new Bitmap(source,
                                           width,
                                           height);
                }
                catch(Exception e2)
                {
                    fenbeTix.LogMessage(0, true, Resources.StringTable.Ga() + width.ToString()
                                         + Resources.StringTable.GB() + height.ToString()
                                         + Resources.StringTable.Gb()
                                         + e2.Message);
                    fenbeTix.LogMessage(0, false, e2.StackTrace);

                    try
                    {
                        // Only width is capped, and height is scaled by the same factor. 3840 by
                        // 2160 gives odr 0.5 and becomes 1920 by 1080, while a narrow image that
                        // is 1000 wide and 20000 high keeps its size.
                        if(width > 1920)
                        {
                            float odr = 1920f / (float)width;

                            width = (int)((float)width * odr);
                            height = (int)((float)height * odr);
                        }

                        ret = source == null ? new Bitmap(
                              width,
                              height) : new Bitmap(source,
                                               width,
                                               height);
                    }
                    catch(Exception e3)
                    {
                        fenbeTix.LogMessage(0, true, Resources.StringTable.GC() + width.ToString()
                                             + Resources.StringTable.GB() + height.ToString()
                                             + Resources.StringTable.Gb()
                                             + e3.Message);
                        fenbeTix.LogMessage(0, false, e3.StackTrace);

                        return null;
                    }
                }
            }

            return ret;
        }
        
        
        /// <summary>
        /// Resolves a shortcut path, looks up the registry item for the target's extension, and
        /// runs LoadImage with showErrors on and sizeOnly off. A null item is passed through as it
        /// is, so unsupported types still reach LoadImage's video branch or get status 2. A path
        /// equal to the GetString0() value returns null without touching status.
        /// </summary>
        public static Image
      LoadImageLocked(string     path, 
        int        maxHeight,
        ref int    status,
        bool       isFileStream,
        Stream     stream)
        {
            if(path == Resources.StringTable.GetString0()) return null;

            ShellUtils.FileItem tmp;

            status = 0;

            Image ret = null;

            if(stream != null || File.Exists(path))
            {
                string tmp2;

                if(Path.GetExtension(path).Equals(Resources.StringTable.FO(),
                                                StringComparison.OrdinalIgnoreCase))
                {
                    if((tmp2 = ShellUtils.ResolveShortcutPath(path, 1000)) != Resources.StringTable.GetString0()) path = tmp2;
                }

                tmp = ExtensionRegistry.GetFileItem(Path.GetExtension(path).ToLower());

                // LoadImage runs while both BrowserForm.PageIndex and thumbnailCache are locked,
                // taken in that order. Any other code that takes both locks has to take them in
                // the same order, or two threads can deadlock.
                lock(BrowserForm.PageIndex)
                {
                    lock(fenbeTix.thumbnailCache)
                    {
                        ret = fenbeTix.LoadImage(tmp,
                                       path,
                                       maxHeight,
                                       true,
                                       isFileStream,
                                       false,
                                       out status,
                                       stream);
                    }
                }
            }

            return ret;
        }
        
        
        /// <summary>
        /// Runs the tool at FrameToolPath with the position in seconds, the input and the output, and waits
        /// for it to finish. The return value is true whenever the process started, regardless of
        /// its exit code. It is false only when no tool path is set.
        /// </summary>
        public static bool
      RunExternalTool(string    input, 
        string    output,
        TimeSpan  position)
        {
            if(FrameToolPath == null) return false;
            
            // The invariant culture makes TotalSeconds use a '.' decimal separator whatever the
            // machine's locale, so the tool always receives the same number format. The Gc()
            // format takes the seconds, the input and the output as arguments 0, 1 and 2.
            string arguments = string.Format(CultureInfo.InvariantCulture,
                                             Resources.StringTable.Gc(),
                                             position.TotalSeconds,
                                             input,
                                             output);

            using(Process ffmpProc = new Process())
            {
                ffmpProc.StartInfo = new ProcessStartInfo
                                     {
                                         FileName =
                                             FrameToolPath,Arguments =
                                             arguments,CreateNoWindow =
                                             true,UseShellExecute =
                                             false};

                // An exception from Start, such as a missing executable, is not caught here and
                // reaches the caller.
                ffmpProc.Start();
                // WaitForExit has no timeout, so the calling thread is blocked until the tool
                // exits.
                ffmpProc.WaitForExit();

                return true;
            }
        }
        
        
        /// <summary>
        /// Runs the tool at imageToolPath and reads the width and height from its output using regular
        /// expressions. Any failure, including a missing match and the int.Parse error that
        /// follows, is logged and gives 0 by 0.
        /// </summary>
        public static Size
      GetMediaSize(string path)
        {
            try
            {
                // Only path is inserted into the GD() argument format, so culture settings do not
                // affect these arguments.
                string arguments = string.Format(
                                       Resources.StringTable.GD(),
                                       path);

                using(Process ffmpProc = new Process())
                {
                    ffmpProc.StartInfo = new ProcessStartInfo
                                         {
                                             FileName =
                                                 imageToolPath,Arguments =
                                                 arguments,CreateNoWindow =
                                                 true,UseShellExecute =
                                                 false,RedirectStandardOutput =
                                                 true,RedirectStandardError =
                                                 true};

                    // When Start returns false, execution falls through to the 0 by 0 result
                    // without writing a log entry.
                    if(ffmpProc.Start())
                    {
                        // Standard error is drained in the background and standard output is read
                        // before the exit, so the process never blocks on a full pipe.
                        ffmpProc.BeginErrorReadLine();

                        string txt = ffmpProc.StandardOutput.ReadToEnd();

                        ffmpProc.WaitForExit();

                        string patW = Resources.StringTable.Gd();
                        // Each dimension is read from a named group, GE() and GF(), of its own
                        // pattern, applied to the whole standard output text.
                        int w =
                            int.Parse(
                                Regex.Match(txt, patW).Groups[Resources.StringTable.GE()].Value);

                        string patH = Resources.StringTable.Ge();
                        int h =
                            int.Parse(
                                Regex.Match(txt, patH).Groups[Resources.StringTable.GF()].Value);

                        return new Size(w, h);
                    }
                }
            }
            catch(Exception e)
            {
                fenbeTix.LogMessage(0, true, Resources.StringTable.Gf() + e.Message);
                fenbeTix.LogMessage(0, false, e.StackTrace);
            }

            return new Size(0, 0);
        }
        
        
        /// <summary>
        /// Runs the tool at imageToolPath and returns the first regex capture from its output. Without
        /// keepFraction, the text is cut at the first separator from GetString191(). Returns null
        /// if the process doesn't start or anything throws. A capture without that separator makes
        /// Substring throw, which also gives null.
        /// </summary>
        public static string
      ReadMediaInfoValue(string  path,
        bool    keepFraction)
        {
            try
            {
                string arguments = string.Format(Resources.StringTable.GG(),
                                                 path);

                using(Process ffmpProc = new Process())
                {
                    ffmpProc.StartInfo = new ProcessStartInfo
                                         {
                                             FileName =
                                                 imageToolPath,Arguments =
                                                 arguments,CreateNoWindow =
                                                 true,UseShellExecute =
                                                 false,RedirectStandardOutput =
                                                 true,RedirectStandardError =
                                                 true};

                    if(ffmpProc.Start())
                    {
                        ffmpProc.BeginErrorReadLine();

                        string      txt = ffmpProc.StandardOutput.ReadToEnd();

                        // As in GetMediaSize, standard error is drained asynchronously and
                        // standard output is read to the end before waiting, so the process never
                        // blocks on a full pipe.
                        ffmpProc.WaitForExit();
                        string pat = Resources.StringTable.Gg();

                        // Only the first match of pattern Gg() is used. When nothing matches,
                        // Value is an empty string, and without keepFraction the Substring call
                        // then throws, so the method returns null.
                        string dur = Regex.Match(txt,
                                                pat).Groups[Resources.StringTable.GH()].Value;

                        if(keepFraction == false)
                        {
                            dur = dur.Substring(0, dur.IndexOf(Resources.StringTable.GetString191()));
                        }

                        return dur;
                    }

                    return null;
                }
            }
            catch(Exception e)
            {
                fenbeTix.LogMessage(0, true, Resources.StringTable.Gf() + e.Message);
                fenbeTix.LogMessage(0, false, e.StackTrace);

                return null;
            }
        }
        
        
        /// <summary>
        /// Pipes one frame out of the tool at FrameToolPath and decodes it as an image. When imageToolPath is set, a
        /// position beyond the reported duration, or an unknown duration, is replaced by 0 so a
        /// frame still exists. Returns null on any failure or when FrameToolPath is unset.
        /// </summary>
        public static Image
      ExtractVideoFrame(string      path,
        TimeSpan    position)
        {
            if(FrameToolPath == null) return null;
            
            if(imageToolPath != null)
            {
                // The duration is read with keepFraction false, so only the text before the first
                // GetString191() separator is handed to TimeSpan.Parse.
                string tmp = fenbeTix.ReadMediaInfoValue(path, false);

                if(tmp != null)
                {
                    // This check runs before the try block. A duration text that TimeSpan.Parse
                    // cannot read throws to the caller instead of being turned into a null result.
                    if(TimeSpan.Parse(tmp).TotalSeconds
                       < position.TotalSeconds)
                    {
                        position = new TimeSpan(0);
                    }
                }
                else
                {
                    position = new TimeSpan(0);
                }
            }

            try
            {
                // The invariant culture keeps the seconds value in '.' decimal form, as in
                // RunExternalTool.
                string arguments = string
                                   .Format(
                                        CultureInfo.InvariantCulture,
                                        Resources.StringTable.Gh(),
                                        position.TotalSeconds,
                                        path);

                using(Process ffmpProc = new Process())
                {
                    ffmpProc.StartInfo = new ProcessStartInfo
                                         {
                                             FileName =
                                                 FrameToolPath,Arguments =
                                                 arguments,CreateNoWindow =
                                                 true,UseShellExecute =
                                                 false,RedirectStandardOutput
                                                     =
                                                         true};

                    ffmpProc.Start();

                    // The image is decoded directly from the tool's standard output while the
                    // process runs. Only after that does WaitForExit wait for the process to end.
                    Image ret = Image.FromStream(
                                    ffmpProc.StandardOutput.BaseStream);

                    ffmpProc.WaitForExit();

                    return ret;
                }
            }
            catch(Exception e)
            {
                fenbeTix.LogMessage(0, true, Resources.StringTable.GI() + e.Message);
                fenbeTix.LogMessage(0, false, e.StackTrace);

                return null;
            }
        }
        
        
        /// <summary>
        /// Runs the tool at FrameToolPath with a rate of one frame per interval and waits for it. Returns
        /// true whenever it started.
        /// </summary>
        public static bool
      ExecuteToolWithRate(string      input, 
        string      output, 
        TimeSpan    interval)
        {
            if(FrameToolPath == null) return false;
            
            // The rate is the reciprocal of the interval: 2 seconds gives 0.5 and 0.5 seconds
            // gives 2. A zero interval gives positive infinity rather than an exception, and that
            // value is written into the arguments.
            double fps = 1.0 / interval.TotalSeconds;

            string arguments = string.Format(CultureInfo.InvariantCulture,
                                              Resources.StringTable.Gi(),
                                              input,
                                              fps,
                                              output);

            using(Process ffmpProc = new Process())
            {
                ffmpProc.StartInfo = new ProcessStartInfo
                                     {
                                         FileName =
                                             FrameToolPath,Arguments =
                                             arguments,CreateNoWindow =
                                             true,UseShellExecute =
                                             false};

                ffmpProc.Start();
                ffmpProc.WaitForExit();

                return true;
            }
        }
        
        
        /// <summary>
        /// Splits an integer into three parts joined by GetString191(): everything above the last
        /// four digits, the two digits before the last two, and the last two digits. The last two
        /// parts are zero-padded to two characters. For example, 12345678 gives 1234, 56 and 78,
        /// and 10203 gives 1, 02 and 03.
        /// </summary>
        public static string
      FormatDateCode(int date)
        {
            return ((date / 10000).ToString() + Resources.StringTable.GetString191()
                    + (date / 100 % 100).ToString().PadLeft(2, '0')
                    + Resources.StringTable.GetString191()
                    + (date % 100).ToString().PadLeft(2, '0'));
        }
        
        
        /// <summary>
        /// Replaces at most maxCount occurrences of oldValue, searching from left to right with
        /// compareInfo and options. A null compareInfo switches to invariant ordinal matching and
        /// drops the options that were passed. A null or empty text or oldValue, or a maxCount of
        /// 0, returns text unchanged. A negative maxCount never equals the count, so every
        /// occurrence is replaced.
        /// </summary>
        public static string
      ReplaceLimited(string             text,
        string             oldValue,
        string             newValue,
        int                maxCount,
        CompareInfo        compareInfo,
        CompareOptions     options)
        {
            if(text == null || text.Length == 0 || oldValue == null || oldValue.Length == 0 ||
               maxCount == 0)
            {
                return text;
            }

            if(compareInfo == null)
            {
                compareInfo = CultureInfo.InvariantCulture.CompareInfo;
                options = CompareOptions.Ordinal;
            }

            int datl = text.Length;
            int dbtl = oldValue.Length;

            StringBuilder dctmp = new StringBuilder(datl);

            int startIndex = 0;
            int repIndex;
            int num = 0;

            do
            {
                // Each search starts just after the previous match, so replaced text is never
                // searched again and overlapping occurrences are skipped. Replacing X with - at
                // most twice in aXbXcX gives a-b-cX.
                repIndex = compareInfo.IndexOf(text, oldValue, startIndex, options);

                if(repIndex < 0)
                {
                    dctmp.Append(text.Substring(startIndex));
                    break;
                }

                dctmp.Append(text.Substring(startIndex, repIndex - startIndex));
                dctmp.Append(newValue);

                // startIndex moves past the match by the length of oldValue. When a match ends
                // exactly at the end of text, the loop condition stops the loop, and nothing is
                // left over to append.
                startIndex = repIndex + dbtl;
                ++num;

                // Once the limit is reached, the untouched rest of the text is appended as it is.
                if(num == maxCount)
                {
                    dctmp.Append(text.Substring(startIndex));
                    break;
                }
            }
            while(startIndex < datl);

            return dctmp.ToString();
        }
        
        
        public static string
      ReplaceLimited(string     text,
        string     oldValue,
        string     newValue,
        int        maxCount,
        bool       ignoreCase)
        {
            // ignoreCase chooses between ordinal case-insensitive and ordinal case-sensitive
            // matching, both with the invariant CompareInfo.
            if(ignoreCase)
            {
                return ReplaceLimited(text,
                         oldValue,
                         newValue,
                         maxCount,
                         CultureInfo.InvariantCulture.CompareInfo,
                         CompareOptions.OrdinalIgnoreCase);
            }

            return ReplaceLimited(text,
                     oldValue,
                     newValue,
                     maxCount,
                     CultureInfo.InvariantCulture.CompareInfo,
                     CompareOptions.Ordinal);
        }
        
        
        public static string
      ReplaceLimited(string   text,
        string   oldValue,
        string   newValue,
        int      maxCount)
        {
            // Uses ordinal case-sensitive matching, the same as the bool overload with ignoreCase
            // false.
            return ReplaceLimited(text,
                     oldValue,
                     newValue,
                     maxCount,
                     CultureInfo.InvariantCulture.CompareInfo,
                     CompareOptions.Ordinal);
        }
        
        
        /// <summary>
        /// Adds up the widths of the columns whose index is below column and finds the last of them
        /// whose DisplayIndex is below the target's. When hide is set, that column takes the free
        /// space and the target's width is set to 0. Otherwise the target takes the free space,
        /// width minus the sum, or gets 0 when nothing is left. The index of the column that
        /// received space is returned, or column itself.
        /// </summary>
        public static int
      ResizeColumn(ListView  view,
        int       column,
        bool      hide)
        {
            int ret     = 0;
            int compNum = column;

            int width   = view.DisplayRectangle.Size.Width;

            for(int i = 0; i < column; ++i)
            {
                ret += view.Columns[i].Width;

                if(view.Columns[i].DisplayIndex
                   < view.Columns[column].DisplayIndex)
                {
                    compNum = i;
                }
            }

            // For example, with a width of 500, columns 0 and 1 at 200 and 150, target 2 and the
            // natural display order, the sum is 350 and compNum is 1. Hiding grows column 1 to
            // 300, sets column 2 to 0 and returns 1. Not hiding sets column 2 to 150 and returns
            // 2.
            if(hide)
            {
                // When compNum is 0, column 0 is given the full display width. If column is itself
                // 0, the line that follows then sets column 0 back to 0.
                if(compNum == 0)
                {
                    if(hide || ret < width)
                    {
                        view.Columns[compNum].Width = width;
                    }
                }
                else
                {
                    if(ret < width)
                    {
                        view.Columns[compNum].Width += width - ret;
                    }
                    else
                    {
                        // When the earlier columns already fill the view, no column grows, and the
                        // target's own index is returned.
                        compNum = column;
                    }
                }

                view.Columns[column].Width = 0;
            }
            else
            {
                if(ret < width) view.Columns[column].Width = width - ret;
                else view.Columns[column].Width = 0;

                compNum = column;
            }

            return compNum;
        }
        
        
        /// <summary>
        /// Works like ResizeColumn, but uses changedWidth for changedColumn instead of that
        /// column's current width, so a resize in progress is already counted. compNum starts at 0
        /// here, so when no earlier column comes before the target in display order, column 0 is
        /// given the full width. It returns true on every path.
        /// </summary>
        public static bool
      ResizeColumnTo(ListView    view, 
        int         changedColumn, 
        int         changedWidth, 
        int         column, 
        bool        hide)
        {
            int ret     = 0;
            int compNum = 0;

            int width   = view.DisplayRectangle.Size.Width;

            for(int i = 0; i < column; ++i)
            {
                if(i == changedColumn)
                {
                    ret += changedWidth;
                }
                else
                {
                    ret += view.Columns[i].Width;
                }

                if(view.Columns[i].DisplayIndex
                   < view.Columns[column].DisplayIndex)
                {
                    compNum = i;
                }
            }

            if(hide)
            {
                if(compNum == 0)
                {
                    view.Columns[compNum].Width = width;
                }
                else
                {
                    if(ret < width)
                    {
                        view.Columns[compNum].Width += width - ret;
                    }
                }

                view.Columns[column].Width = 0;
            }
            else
            {
                if(ret < width) view.Columns[column].Width = width - ret;
                else view.Columns[column].Width = 0;
            }

            return true;
        }
        
        
        /// <summary>
        /// Fills a preview for the selected node or list item and always calls browser.A with the
        /// stream or the LoadErrorMessages message that fits the case. A shortcut is followed to its target. A
        /// file inside an archive is read into memory. A plain file is passed as an open
        /// FileStream.
        /// </summary>
        public static void
      PopulateListItem(ExplorerView                         view, 
        BrowserForm                          browser, 
        TreeNode                             node, 
        ListViewItem                         item,
        string                               caption, 
        string                               message,
        List<TreeNode>                       nodes,
        int                                  index)
        {
            // The preview path is taken from nodes[index] when nodes is not empty: a visible root
            // uses its Context.CurrentName and any other node its FullPath. Otherwise it is taken
            // from the list item's node, but only when node is not a visible root, FollowSelection
            // is set and the item belongs to another node. Anything else leaves the GetString0()
            // value and goes to the message branch at the end. A null nodes throws.
            string sbrt = nodes.Count != 0
                          ? (NodeHelper.IsVisibleRoot(nodes[index])
                             ? ((TreeItem)nodes[index].Tag).Context.CurrentName
                             : ((TreeItem)nodes[index].Tag).FullPath)
                          : (!NodeHelper.IsVisibleRoot(node) && browser.FollowSelection && item != null && node != item.Tag
                             ? ((TreeItem)((TreeNode)item.Tag).Tag).FullPath
                             : Resources.StringTable.GetString0());

            if(sbrt != Resources.StringTable.GetString0())
            {
                bool thumb;

                // A shortcut is replaced by its target from vxTemp.a(), and the caption is
                // replaced by GJ().
                if(Path.GetExtension(sbrt).Equals(Resources.StringTable.FO(),
                                                  StringComparison.OrdinalIgnoreCase))
                {
                    using(ShortcutFile vxTemp = new ShortcutFile(sbrt))
                    {
                        sbrt = vxTemp.a();
                        caption   = Resources.StringTable.GJ();
                    }
                }

                // thumb is set only by the first two tests: a registry item, or a frame tool
                // together with an exb extension. Extensions listed only in exa still enter this
                // branch, but with thumb false.
                if((thumb = ExtensionRegistry.GetFileItem(Path.GetExtension(sbrt).ToLower())
                            != null ||
                            (FrameToolPath != null &&
                             (ExtensionRegistry.exb + Resources.StringTable.ff()).IndexOf(Path.GetExtension(
                                                                  sbrt)
                                                              +
                                                              Resources.StringTable.ff(),
                                                              StringComparison.OrdinalIgnoreCase)
                             != -1))
                    ||
                    (ExtensionRegistry.exa
                     +
                     Resources.StringTable.ff()).IndexOf(Path.GetExtension(sbrt) +
                                           Resources.StringTable.ff(),
                                           StringComparison.OrdinalIgnoreCase)
                    != -1)
                {
                    // A null result from GetDirectoryEntry means the path is a plain file and not
                    // an entry inside an archive.
                    ArchiveEntry byTemp = ItemCatalog.GetDirectoryEntry(sbrt,
                                       false,
                                       true);

                    if(byTemp == null)
                    {
                        if(File.Exists(sbrt))
                        {
                            try
                            {
                                // The FileStream is disposed when ShowItem returns, so ShowItem
                                // has to finish reading from it during the call.
                                using(FileStream fs = new FileStream(sbrt,
                                                                     FileMode
                                                                         .Open,
                                                                     FileAccess
                                                                         .Read))
                                {
                                    browser.ShowItem(view,
                                         node,
                                         item,
                                         caption,
                                         thumb,
                                         Resources.StringTable.GetString0(),
                                         nodes,
                                         index,
                                         0,
                                         true,
                                         ExtensionRegistry.eqq,
                                         fs,
                                         0.0);
                                }
                            }
                            catch(Exception e)
                            {
                                fenbeTix.LogMessage(0, true, Resources.StringTable.Gj() + e.Message);
                                fenbeTix.LogMessage(0, false, e.StackTrace);

                                // A file that exists but cannot be opened, or a ShowItem call that
                                // throws, is shown with LoadErrorMessages[4] and no stream. If the
                                // first ShowItem call threw, ShowItem is therefore called a second
                                // time.
                                browser.ShowItem(view,
                                     node,
                                     item,
                                     caption,
                                     thumb,
                                     LoadErrorMessages[4],
                                     nodes,
                                     index,
                                     0,
                                     false,
                                     false,
                                     null,
                                     0.0);
                            }
                        }
                        else
                        {
                            // A path that is neither an archive entry nor an existing file is
                            // shown with LoadErrorMessages[1].
                            browser.ShowItem(view,
                                 node,
                                 item,
                                 caption,
                                 thumb,
                                 LoadErrorMessages[1],
                                 nodes,
                                 index,
                                 0,
                                 false,
                                 false,
                                 null,
                                 0.0);
                            return;
                        }
                    }
                    else
                    {
                        try
                        {
                            using(MemoryStream ms = new MemoryStream())
                            {
                                // When o() is true, the LoadErrorMessages[7] message is shown and the entry's
                                // data is never extracted.
                                if(byTemp.o())
                                {
                                    browser.ShowItem(view,
                                         node,
                                         item,
                                         caption,
                                         thumb,
                                         LoadErrorMessages[7],
                                         nodes,
                                         index,
                                         0,
                                         false,
                                         false,
                                         null,
                                         0.0);
                                }
                                else
                                {
                                    // The archive entry's data is extracted into memory, and GK()
                                    // is appended to the caption.
                                    byTemp.a(ms);

                                    caption += Resources.StringTable.GK();

                                    // The stream is rewound after extraction so the browser reads
                                    // the image from its first byte.
                                    ms.Position = 0;

                                    browser.ShowItem(view,
                                         node,
                                         item,
                                         caption,
                                         thumb,
                                         Resources.StringTable.GetString0(),
                                         nodes,
                                         index,
                                         0,
                                         false,
                                         ExtensionRegistry.eqq,
                                         ms,
                                         0.0);
                                }
                            }
                        }
                        catch(Exception e)
                        {
                            // A failure during extraction or display of an archive entry is shown
                            // with LoadErrorMessages[6].
                            fenbeTix.LogMessage(0, true, Resources.StringTable.Gj() + e.Message);
                            fenbeTix.LogMessage(0, false, e.StackTrace);

                            browser.ShowItem(view,
                                 node,
                                 item,
                                 caption,
                                 thumb,
                                 LoadErrorMessages[6],
                                 nodes,
                                 index,
                                 0,
                                 false,
                                 false,
                                 null,
                                 0.0);
                        }
                    }
                }
                else
                {
                    // Extensions that are not in the registry, not in exb with a frame tool, and
                    // not in exa are reported with LoadErrorMessages[3].
                    browser.ShowItem(view,
                         node,
                         item,
                         caption,
                         thumb,
                         LoadErrorMessages[3],
                         nodes,
                         index,
                         0,
                         false,
                         false,
                         null,
                         0.0);
                    return;
                }
            }
            else
            {
                // With no preview path, a caller message that differs from the GetString0() value
                // is shown first and takes precedence over the checks below.
                if(message != Resources.StringTable.GetString0())
                {
                    browser.ShowItem(view,
                         node,
                         item,
                         caption,
                         false,
                         message,
                         nodes,
                         index,
                         0,
                         false,
                         false,
                         null,
                         0.0);
                    return;
                }

                // A visible root with no caller message is shown without any error text and
                // without a stream.
                if(NodeHelper.IsVisibleRoot(node))
                {
                    browser.ShowItem(view,
                         node,
                         item,
                         caption,
                         false,
                         Resources.StringTable.GetString0(),
                         nodes,
                         index,
                         0,
                         false,
                         ExtensionRegistry.eqq,
                         null,
                         0.0);
                    return;
                }

                // Any other selection without a preview path falls back to LoadErrorMessages[3],
                // the same text used for unsupported types.
                browser.ShowItem(view,
                     node,
                     item,
                     caption,
                     false,
                     LoadErrorMessages[3],
                     nodes,
                     index,
                     0,
                     false,
                     false,
                     null,
                     0.0);
            }
        }
    }
}
