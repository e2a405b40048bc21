/*
 * Lazily yields history labels with one substring replaced: forward from the current index to the
 * end, or backward from just before it to the start.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace fenbeTix
{
    /// <summary>
    /// ファイル一致順リストクラス
    /// </summary>
    public partial class fenbeTix : System.Windows.Forms.Form
    {
        public IEnumerable<String> NextFiles()
        {
            for (int i = ItemCatalog.CurrentIndex; i != ItemCatalog.EntryCount; i++)
            {
                yield return ItemCatalog.HistoryItems[i].label.Replace(al.agl(-1212102787), al.agl(-1212102811));
            }
        }

        public IEnumerable<String> PreviousFiles()
        {
            // Yields index i - 1, so the current item is left out; for example, CurrentIndex 3
            // gives items 2, 1, 0.
            for (int i = ItemCatalog.CurrentIndex; i != 0; --i)
            {
                yield return ItemCatalog.HistoryItems[i - 1].label.Replace(al.agl(-1212102787), al.agl(-1212102811));
            }
        }
    }
}
