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
                int i = ewt.cvt;
                while (i != ewt.cvs)
                {
                    yield return ewt.cvr[i].dql.Replace(al.agl(21831323), al.agl(21831299));
                    i++;
                }
            }
        }

        IEnumerable<string> ReverseEntries()
        {
            checked
            {
                int i = ewt.cvt;
                while (i != 0)
                {
                    yield return ewt.cvr[i - 1].dql.Replace(al.agl(21831323), al.agl(21831299));
                    i--;
                }
            }
        }
    }
}
