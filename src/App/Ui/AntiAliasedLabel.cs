/*
 * Paints a label's text anti-aliased, left-aligned on one line from the top-left corner, and only
 * while drawLabels is set; the base Label text painting never runs.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace App.Ui
{
	internal class AntiAliasedLabel : Label
	{
		protected override void OnPaint(PaintEventArgs e)
		{
			if (fenbeTix.fenbeTix.ExtensionRegistry.drawLabels)
			{
				StringFormat stringFormat = new StringFormat();
				stringFormat.Alignment = StringAlignment.Near;
				stringFormat.FormatFlags = StringFormatFlags.NoWrap;
				e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
				e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), 0f, 0f, stringFormat);
			}
		}
	}
}
