/*
 * Recursively collects every control of type T_Control under a parent, depth first, in Controls
 * order.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace fenbeTix
{
	public partial class fenbeTix
	{
        // 指定したコントロールのコレクションを全て返す
        public static List<T_Control> FindControls<T_Control>(Control parent) where T_Control : Control
        {
			List<T_Control> BFData = new List<T_Control>();

			// コレクションを検索する
			foreach (Control CCData in parent.Controls)
			{
				// A match's own children are still searched, so nested matches are included too.
				if (CCData is T_Control)
				{
					// 指定したコントロールならば残す
					BFData.Add((T_Control)CCData);
				}

				//  再帰呼び出し
				BFData.AddRange(FindControls<T_Control>(CCData));
			}

			// コレクションを返す
			return BFData;
		}
	}
}
