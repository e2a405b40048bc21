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
                int i = ItemCatalog.cvt;
                while (i != ItemCatalog.cvs)
                {
                    yield return ItemCatalog.cvr[i].dql.Replace(al.agl(21831323), al.agl(21831299));
                    i++;
                }
            }
        }

        IEnumerable<string> ReverseEntries()
        {
            checked
            {
                int i = ItemCatalog.cvt;
                while (i != 0)
                {
                    yield return ItemCatalog.cvr[i - 1].dql.Replace(al.agl(21831323), al.agl(21831299));
                    i--;
                }
            }
        }
    }
}
