/*
 * Wraps one native plugin library. The static gkc(String) loads the library and reads its info
 * strings. Index 0 is the API string, index 1 the name, and from index 2 come pairs whose first
 * entries are joined into the filter. It then binds IsSupported, binds GetFile if present, and
 * binds GetPicture only for one API value. The decode overloads pass an in-memory buffer to
 * GetPicture and get back two local memory handles, for the bitmap info and the pixel bits. From
 * these they rebuild a complete BMP file in a managed array: the header made by SetFileHeader,
 * then the info and palette, then the pixels. GDI+ decodes that array, and the result is copied
 * out. The handles are freed in finally, and Dispose frees the library once.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Runtime.InteropServices;

using COMMON_LIB;
using App.Dialogs;

namespace SUSIE_CONTOL
{
    /// <summary>
    /// Susieプラグインクラス
    /// </summary>
    public sealed partial class SusiePlugin : IDisposable
    {
        /// <summary>
        /// ビットマップファイルヘッダ
        /// </summary>
        private Win32.jr dMem;

        /// <summary>
        /// プラグイン格納ファイル名
        /// </summary>
        private String fileName;
        /// <summary>
        /// Holds only the file name without its directory; SusieMain compares it to reject
        /// duplicate plugins.
        /// </summary>
        public String gkc()
        {
            return fileName;
        }

        /// <summary>
        /// 画像DLLモジュールへのハンドル
        /// </summary>
        private IntPtr hModule;

        /// <summary>
        /// 0 プラグインのAPIバージョン
        /// </summary>
        private String infoApi;
        /// <summary>
        /// The API string read from info index 0. It decides which exports are bound and whether
        /// decoding is allowed.
        /// </summary>
        public String gkd()
        {
            return infoApi;
        }
        /// <summary>
        /// The first export bound; without it the factory returns null before reading any info.
        /// </summary>
        private GetPluginInfoDelegate GetPluginInfo;


        /// <summary>
        /// 1 プラグイン情報
        /// </summary>
        private String infoName;
        public String gke()
        {
            return infoName;
        }

        /// <summary>
        /// 2n+2 対応ファイルフィルタ
        /// ファイルフィルタは"*.jpg;*.jpeg"のように";"区切りで格納される。
        /// </summary>
        private String strFilter;
        /// <summary>
        /// The first entry of each info pair, concatenated with no separator, lowercased, with two
        /// substrings removed.
        /// </summary>
        public String gkf()
        {
            return strFilter;
        }
        
        /// <summary>
        /// プラグインの処理を呼び出すイベントハンドラを取得する。
        /// </summary>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <returns></returns>
        public EventHandler gkc(IntPtr param1, ir param2)
        {
            // GetFile is an optional export, so plugins without it give no handler.
            if (GetFile == null) return null;

            // The handler captures param1 and param2 when it is created, ignores sender and e, and
            // drops GetFile's return value.
            return new EventHandler(delegate(object sender, EventArgs e)
            {
                GetFile(param1, param2);
            });
        }

        /// <summary>
        /// ファイルをメモリに読み込んでしまったけど。。。。。怠いからこれでいんじゃね
        /// かなり遅いからスキャン時間が。
        /// スルーパス
        /// </summary>
        /// <param name="path"></param>
        /// <param name="filedata"></param>
        /// <returns></returns>
        public Bitmap gkc(String path, byte[] filedata)
        {
            // Passed as the progress callback; its target is the static gkc(int, int, int), which
            // always returns 0.
            lz spmCallback = new lz(gkc);

            // GetPicture is bound only for this API value, so any other plugin returns null here
            // instead of calling an unbound delegate.
            if (infoApi != al.agl(-1211994198)) return null;

            // A zero result from IsSupported, given the path and the whole buffer, means the
            // plugin declines the file.
            if (IsSupported(path, filedata) == 0) return null;

            // GetPicture reads from the memory buffer and returns 0 on success, giving one handle
            // for the bitmap info and one for the pixel bits. Any non-zero result returns null
            // before any handle needs freeing.
            IntPtr hBInfo;
            IntPtr hBm;

            /* ここで読み込んでみた */
            if (GetPicture(filedata, filedata.Length, SpiFlag.Memory, out hBInfo, out hBm, spmCallback, 0) != 0) return null;

            try
            {
                // Locking turns both handles into pointers; the finally block unlocks and frees
                // them.
                IntPtr pBInfo = NativeMethods.LocalLock(hBInfo);
                IntPtr pData = NativeMethods.LocalLock(hBm);

                /* 変数をセットしよ */
                this.SetFileHeader(pBInfo);
                // SetFileHeader sets dMem.etb to the full file size and dMem.ete to the pixel
                // offset, so this array holds an entire BMP file.
                byte[] tmpData = new byte[dMem.etb];

                // dMem is a struct, so Alloc boxes it; the pinned box gives Marshal.Copy a fixed
                // address for the header bytes at offset 0.
                GCHandle array = GCHandle.Alloc(dMem, GCHandleType.Pinned);
                try
                {
                    Marshal.Copy(array.AddrOfPinnedObject(), tmpData, 0, Marshal.SizeOf(dMem));
                }
                finally
                {
                    array.Free();
                }

                // The info header plus palette are copied from pBInfo right after the file header,
                // filling the bytes up to offset ete.
                Marshal.Copy(pBInfo, tmpData, Marshal.SizeOf(dMem), (Int32)dMem.ete - Marshal.SizeOf(dMem));
                // The pixel bits fill the rest of the array, from ete up to etb.
                Marshal.Copy(pData, tmpData, (Int32)dMem.ete, (Int32)(dMem.etb - dMem.ete));
                // A Bitmap built from a stream needs that stream kept open, so the decoded image
                // is copied into a new Bitmap. That lets both the stream and the first Bitmap be
                // disposed.
                MemoryStream ms = new MemoryStream(tmpData);
                using (ms)
                {
                    using (Bitmap decoded = new Bitmap(ms))
                    {
                        return new Bitmap(decoded);
                    }
                }
            }
            finally
            {
                // Runs after the return or any exception, so both handles are released on every
                // path once GetPicture has succeeded.
                NativeMethods.LocalUnlock(hBInfo);
                NativeMethods.LocalFree(hBInfo);
                NativeMethods.LocalUnlock(hBm);
                NativeMethods.LocalFree(hBm);
            }
        }

        /// <summary>
        /// 画像直で読み込んでみた
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public Bitmap gkc(byte[] param)
        {
            // Works the same as the path overload but never calls IsSupported, so GetPicture gets
            // the buffer unchecked.
            lz spmCallback = new lz(gkc);

            if (infoApi != al.agl(-1211994198)) return null;

            IntPtr hBInfo;
            IntPtr hBm;

            if (GetPicture(param, param.Length, SpiFlag.Memory, out hBInfo, out hBm, spmCallback, 0) != 0) return null;

            try
            {
                IntPtr pBInfo = NativeMethods.LocalLock(hBInfo);
                IntPtr pData = NativeMethods.LocalLock(hBm);

                this.SetFileHeader(pBInfo);
                byte[] tmpData = new byte[dMem.etb];

                // Pinned only for the one copy and freed at once in the finally block.
                GCHandle array = GCHandle.Alloc(dMem, GCHandleType.Pinned);

                try
                {
                    Marshal.Copy(array.AddrOfPinnedObject(), tmpData, 0, Marshal.SizeOf(dMem));
                }
                finally
                {
                    array.Free();
                }

                Marshal.Copy(pBInfo, tmpData, Marshal.SizeOf(dMem), (Int32)dMem.ete - Marshal.SizeOf(dMem));
                Marshal.Copy(pData, tmpData, (Int32)dMem.ete, (Int32)(dMem.etb - dMem.ete));
                MemoryStream ms = new MemoryStream(tmpData);
                using (ms)
                {
                    using (Bitmap decoded = new Bitmap(ms))
                    {
                        return new Bitmap(decoded);
                    }
                }
            }
            finally
            {
                NativeMethods.LocalUnlock(hBInfo);
                NativeMethods.LocalFree(hBInfo);
                NativeMethods.LocalUnlock(hBm);
                NativeMethods.LocalFree(hBm);
            }
        }
        #region impleDelegate
        /// <summary>
        /// The native exports are stdcall with ANSI strings, and each delegate below mirrors one
        /// export's signature.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall,
            CharSet = CharSet.Ansi)]
        private delegate Int32 GetFileDelegateA(IntPtr param1, ir param2);

        /// <summary>
        /// The buffer is marshaled in only; the two out parameters receive the local memory handles
        /// freed by the decode methods.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall,
            CharSet = CharSet.Ansi)]
        private delegate Int32 GetPictureDelegateA(
                [In] byte[] pbuf,
                Int32 len,
                SpiFlag flag,
                out IntPtr pHBInfo,
                out IntPtr pHBm,
                lz lpPrgressCallback,
                Int32 lData);

        /// <summary>
        /// Fills buf up to buflen characters; the factory treats a zero result as the end of the
        /// info list.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall,
            CharSet = CharSet.Ansi)]
        private delegate Int32 GetPluginInfoDelegate(Int32 infono, StringBuilder buf, Int32 buflen);

        [UnmanagedFunctionPointer(CallingConvention.StdCall,
            CharSet = CharSet.Ansi)]
        private delegate Int32 IsSupportedDelegateA(
                String filename,
                [In] byte[] dw);

        /// <summary>
        /// The progress callback signature, matched by the static gkc(int, int, int).
        /// </summary>
        public delegate int lz(int nNum, int nDenom, int lData);
        #endregion

        /// <summary>
        /// プラグインの有効なメソッドが格納される
        /// </summary>
        private IsSupportedDelegateA IsSupported;
        /// <summary>
        /// GetFile may stay null, and GetPicture is bound only when the API string matches one
        /// value.
        /// </summary>
        private GetFileDelegateA GetFile;
        private GetPictureDelegateA GetPicture;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SusiePlugin()
        {

            /* empty */
        }

        /// <summary>
        /// プラグインパスからプラグインモジュールをロードして取得
        /// </summary>
        /// <param name="plugin_Path">プラグインパス</param>
        /// <returns></returns>
        public static SusiePlugin gkc(String plugin_Path)
        {
            SusiePlugin sPi = new SusiePlugin();
            sPi.fileName = Path.GetFileName(plugin_Path);

            // The library handle is stored first; each failed step below returns null.
            if ((sPi.hModule = NativeMethods.LoadLibrary(plugin_Path)) == IntPtr.Zero) return null;

            IntPtr fAdd;

            if ((fAdd = NativeMethods.GetProcAddress(sPi.hModule, al.agl(-1211994515))) == IntPtr.Zero) return null;
            sPi.GetPluginInfo = (GetPluginInfoDelegate)Marshal.GetDelegateForFunctionPointer(fAdd, typeof(GetPluginInfoDelegate));

            // The buffer is reused with Length reset to 0 before each later call, and its 256
            // capacity is passed as the length.
            StringBuilder sb = new StringBuilder(256);
            sPi.GetPluginInfo(0, sb, sb.Capacity);
            sPi.infoApi = sb.ToString();
            sb.Length = 0;

            sPi.GetPluginInfo(1, sb, sb.Capacity);
            sPi.infoName = sb.ToString();

            StringBuilder builder = new StringBuilder();
            StringBuilder subDescriptionBuilder = new StringBuilder(256);
            // Entries from index 2 come in pairs. The first of each pair is appended and the
            // second is read but discarded. The loop ends when either call returns 0. For example,
            // a plugin with entries 2 to 5 is read at 2/3 and 4/5, then stops at 6, leaving the
            // text of entries 2 and 4 joined.
            int infono = 2;
            while (true)
            {
                subDescriptionBuilder.Length = 0;
                if (sPi.GetPluginInfo(infono, subDescriptionBuilder, subDescriptionBuilder.Capacity) == 0) break;
                sb.Length = 0;
                if (sPi.GetPluginInfo(infono + 1, sb, sb.Capacity) == 0) break;

                builder.Append(subDescriptionBuilder);

                infono += 2;
            }

            // The text is lowercased, then every occurrence of two values from al.agl is removed.
            sPi.strFilter = builder.ToString().ToLower().Replace(al.agl(-1212102886), String.Empty).Replace(al.agl(-1212106526), String.Empty);

            // IsSupported is required, and a plugin without it is rejected.
            fAdd = NativeMethods.GetProcAddress(sPi.hModule, al.agl(-1211994559));
            if (fAdd == IntPtr.Zero) return null;
            sPi.IsSupported = (IsSupportedDelegateA)Marshal.GetDelegateForFunctionPointer(fAdd, typeof(IsSupportedDelegateA));

            // GetFile is optional, so a missing export just leaves the delegate null.
            fAdd = NativeMethods.GetProcAddress(sPi.hModule, al.agl(-1211994189));
            if (fAdd != IntPtr.Zero) sPi.GetFile = (GetFileDelegateA)Marshal.GetDelegateForFunctionPointer(fAdd, typeof(GetFileDelegateA));

            // One API value requires the GetPicture export, and a second value is accepted without
            // it. For the second value GetPicture stays null, and both decode methods return null
            // at their API check. Any other value rejects the plugin.
            if (sPi.infoApi == al.agl(-1211994198))
            {
                fAdd = NativeMethods.GetProcAddress(sPi.hModule, al.agl(-1211994219));
                if (fAdd == IntPtr.Zero) return null;
                sPi.GetPicture = (GetPictureDelegateA)Marshal.GetDelegateForFunctionPointer(fAdd, typeof(GetPictureDelegateA));
            }
            else if (sPi.infoApi != al.agl(-1211994234))
            {
                return null;
            }


            return sPi;
        }

        /// <summary>
        /// The progress callback ignores all three arguments and always returns 0.
        /// </summary>
        public static int gkc(int a, int b, int c)
        {
            return 0;
        }

        /// <summary>
        /// Builds the managed file header from the info header at sMem, so the pixel offset and
        /// total size fit this bitmap's format.
        /// </summary>
        private void SetFileHeader(IntPtr sMem)
        {
            NativeMethods.BitmapInfoHeader info = (NativeMethods.BitmapInfoHeader)Marshal.PtrToStructure(sMem, typeof(NativeMethods.BitmapInfoHeader));

            // Row bytes are width times bits per pixel, rounded up to a multiple of 32 bits, then
            // times height. For example, 10 pixels at 24 bits gives (240 + 31) >> 3 = 33, masked
            // down to 32 bytes per row.
            dMem.etb = (uint)(((info.Width * info.BitCount + 31) >> 3 & ~3) * info.Height);
            // Pixels start after the file header and the info header, plus any palette added
            // below.
            dMem.ete = (uint)(Marshal.SizeOf(dMem) + Marshal.SizeOf(info));

            // Only formats of 8 bits or fewer carry a palette. A ColorsUsed of 0 means the full 1
            // << BitCount entries, at 4 bytes each, so 8-bit with 0 adds 1024 bytes.
            if (info.BitCount <= 8)
            {
                UInt32 pal = info.ColorsUsed;

                if (pal == 0)
                {
                    pal = (1u << info.BitCount);
                }

                dMem.ete += pal << 2;
            }

            // Adding the offset to the pixel bytes gives the total file size used to size the
            // buffer.
            dMem.etb += dMem.ete;
            dMem.eta = 0x4D42;   //がんばって定数化した
            dMem.etc = 0;
            dMem.etd = 0;
        }

        #region IDisposable メンバ
        // 2重に呼ばれるのを抑止。
        // http://msdn2.microsoft.com/ja-jp/library/b1yfkh5e(VS.80).aspx を参照してください
        private void Dispose(Boolean disposing)
        {
            // Zeroing the handle after FreeLibrary makes later calls do nothing. The disposing
            // flag is ignored, so the finalizer frees the library too.
            if (hModule != IntPtr.Zero)
            {
                NativeMethods.FreeLibrary(hModule);
                hModule = IntPtr.Zero;
            }
        }

        ~SusiePlugin()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // The library is already freed, so the finalizer is no longer needed.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
