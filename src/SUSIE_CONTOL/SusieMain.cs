/*
 * Keeps a list of image plugins found by scanning a directory, and decodes images by handing file
 * bytes to them. The constructor scans at once. Each scan disposes and empties the current list,
 * adds plugins that pass ScanPlugins' checks, then rebuilds strFilterDescription from each
 * plugin's gke in list order. hdz tries the plugins in list order until one returns a bitmap,
 * while the gjg overloads use one given plugin with a path, FileStream or MemoryStream. Every
 * decode path catches all exceptions and returns null instead. Only an explicit Dispose releases
 * the plugins; the finalizer leaves them alone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

using COMMON_LIB;

namespace SUSIE_CONTOL
{
    public sealed class SusieMain : IDisposable
    {
        /// <summary>
        /// プラグイン情報の一覧
        /// </summary>
        private String[] strFilterDescription;
        /// <summary>
        /// Returns the array built by the last scan, indexed in the same order as gje.
        /// </summary>
        public String[] gjg()
        {
            return strFilterDescription;
        }

        /// <summary>
        /// 読み込んだSusie プラグイン
        /// </summary>
        public List<SusiePlugin> gje = new List<SusiePlugin>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="spi_Path">スキャンパス</param>
        public SusieMain(String spi_Path)
        {
            // Scanning here means the plugin list and descriptions are filled as soon as
            // construction ends.
            gjg(spi_Path);
        }

        /// <summary>
        /// パスから画像取得
        /// </summary>
        /// <param name="imgpath">画像パス</param>
        /// <returns></returns>
        public Bitmap hdz(String imgpath)
        {
            Bitmap bmp = null;

            String path = imgpath;
            try
            {
                // The whole file is read once, and that one buffer is offered to every plugin in
                // turn.
                byte[] filedata = File.ReadAllBytes(path);
                // Find is used only for its early stop. The predicate stores each plugin's result
                // in bmp and stops at the first non-null one, so the earliest plugin that decodes
                // the file wins. If none does, bmp stays null.
                gje.Find(delegate(SusiePlugin pl)
                {
                    bmp = pl.gkc(path, filedata);
                    return (bmp != null);
                });
            }
            catch { }

            return bmp;
        }

        /// <summary>
        /// 画像緒取得
        /// </summary>
        /// <param name="plugin"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public Bitmap gjg(SusiePlugin plugin,String path)
        {
            Bitmap bmp = null;

            try
            {
                byte[] filedata = File.ReadAllBytes(path);
                // This path overload first asks the plugin's IsSupported before it decodes.
                bmp = plugin.gkc(path, filedata);
            }
            catch { }

            return bmp;
        }

        public Bitmap gjg(SusiePlugin plugin, FileStream sr)
        {
            Bitmap bmp = null;

            try
            {
                // The buffer is sized from the stream's total length, and the read starts at the
                // stream's current position.
                byte[] filedata = new byte[sr.Length];
                sr.Read(filedata, 0, filedata.Length);
                // Uses the path-less decode, which skips the IsSupported check.
                bmp = plugin.gkc(filedata);
            }
            catch { }

            return bmp;
        }

        public Bitmap gjg(SusiePlugin plugin, MemoryStream ms)
        {
            Bitmap bmp = null;

            try
            {
                // ToArray copies the whole stream contents regardless of its Position.
                byte[] filedata = ms.ToArray();
                bmp = plugin.gkc(filedata);
            }
            catch { }

            return bmp;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SusieMain()
        {
            // Passing false skips plugin disposal, so each plugin's own finalizer is left to
            // release its library.
            Dispose(false);
        }


        #region IDisposable メンバ

        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを
            // dispose(bool disposing) 内に記述します。
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// With disposing true, every plugin is disposed and then the list is emptied; with false,
        /// nothing happens.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                gje.ForEach((pl) => pl.Dispose());
                gje.Clear();
            }
        }

        /// <summary>
        /// プラグインスキャン
        /// </summary>
        /// <param name="scanPath">スキャンパス</param>
        public void gjg(String scanPath)
        {
            /* 画像解放 */
            Dispose(true);

            /* 一旦、リストをクリア */
            gje.Clear();

            /* プラグインスキャン開始  */
            ScanPlugins(scanPath);

            /* プラグイン情報の一覧を作成 */
            strFilterDescription = gje.ConvertAll<String>((pl) => pl.gke()).ToArray();
        }

        /// <summary>
        /// Susieプラグインを検索してリストに登録
        /// </summary>
        /// <param name="path">はいりゅすパス</param>
        private void ScanPlugins(String path)
        {
            try
            {
                // A null or empty path leaves the plugin list empty.
                if (path == null || path == String.Empty) return;
                // Any exception from GetFiles or a plugin load ends the scan through the catch
                // below, keeping the plugins added so far.
                foreach (String file in Directory.GetFiles(path, al.agl(-1211994527)))
                {
                    // A plugin is kept only when it loaded (non-null), no listed plugin has the
                    // same file name, and the character at index 2 of its API string is 'I'.
                    SusiePlugin plugin = SusiePlugin.gkc(file);
                    
                    /* 有効な魚利ーしゅんであり、まだ追加していない画像プラグインを追加 */
                    if (plugin != null && !gje.Exists((pl) => pl.gkc() == plugin.gkc()) && plugin.gkd()[2] == 'I') gje.Add(plugin);
                }
            }
            catch{}
            return;
        }
    }
}
