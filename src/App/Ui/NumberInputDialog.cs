using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Dialogs;

namespace App.Ui
{
    /// <summary>
    /// Asks for a whole number between MinValue and MaxValue (a typed rating, the preview scale
    /// and size). The caller sets the range before CurrentValue and reads CurrentValue after OK.
    /// </summary>
    public class NumberInputDialog : Form
    {
        public NumberInputDialog()
        {
            this.InitializeComponent();
        }

        public int MinValue
        {
            get { return (int)this.valueUpDown.Minimum; }
            set { this.valueUpDown.Minimum = value; }
        }

        public int MaxValue
        {
            get { return (int)this.valueUpDown.Maximum; }
            set { this.valueUpDown.Maximum = value; }
        }

        public int CurrentValue
        {
            get { return (int)this.valueUpDown.Value; }
            set { this.valueUpDown.Value = value; }
        }

        private void NumberInputDialog_Load(object sender, EventArgs e)
        {
            if (fenbeTix.fenbeTix.DialogFont != null)
            {
                this.Font = fenbeTix.fenbeTix.DialogFont;
            }
            this.valueUpDown.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(this.valueUpDown, false);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ActiveControl = this.valueUpDown;
            this.valueUpDown.Select(0, this.valueUpDown.Text.Length);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private NumericUpDown valueUpDown;
        private Button okButton;
        private Button cancelButton;

        private void InitializeComponent()
        {
            this.components = new Container();
            this.valueUpDown = new NumericUpDown();
            this.okButton = new Button();
            this.cancelButton = new Button();
            ((ISupportInitialize)this.valueUpDown).BeginInit();
            this.SuspendLayout();
            this.valueUpDown.Location = new Point(12, 12);
            this.valueUpDown.Size = new Size(168, 19);
            this.valueUpDown.TabIndex = 0;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(24, 42);
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(105, 42);
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(192, 77);
            this.Controls.Add(this.valueUpDown);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.NumberInputDialog_Load);
            ((ISupportInitialize)this.valueUpDown).EndInit();
            this.ResumeLayout(false);
        }
    }
}
