using System.Drawing;
using System.Windows.Forms;

namespace Explorer
{
    /// <summary>
    /// Borderless tip window that the viewer shows beside its position bar: one line of text.
    /// </summary>
    public class TipForm : Form
    {
        public Label MessageLabel = new Label();

        public TipForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            MessageLabel.Dock = DockStyle.Fill;
            MessageLabel.BorderStyle = BorderStyle.FixedSingle;
            MessageLabel.TextAlign = ContentAlignment.MiddleCenter;
            MessageLabel.UseMnemonic = false;
            Controls.Add(MessageLabel);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }

    /// <summary>
    /// Borderless popup that the viewer shows above its position bar: the thumbnail of one node.
    /// </summary>
    public class NodeLayout : Form
    {
        public PictureBox Picture = new PictureBox();

        public NodeLayout()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Picture.Dock = DockStyle.Fill;
            Picture.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(Picture);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}
