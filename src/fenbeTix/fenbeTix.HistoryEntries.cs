using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace fenbeTix
{
	public partial class fenbeTix : Form
    {
        IEnumerable<string> ForwardEntries()
        {
            checked
            {
                int i = ItemCatalog.CurrentIndex;
                while (i != ItemCatalog.EntryCount)
                {
                    yield return ItemCatalog.HistoryItems[i].label.Replace(al.agl(21831323), al.agl(21831299));
                    i++;
                }
            }
        }

        IEnumerable<string> ReverseEntries()
        {
            checked
            {
                int i = ItemCatalog.CurrentIndex;
                while (i != 0)
                {
                    yield return ItemCatalog.HistoryItems[i - 1].label.Replace(al.agl(21831323), al.agl(21831299));
                    i--;
                }
            }
        }
    }
}
