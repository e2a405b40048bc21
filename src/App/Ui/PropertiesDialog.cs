using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Dialogs;

namespace App.Ui
{
    /// <summary>
    /// Edits the memo text of an item (or of the selected items, when multiple is set; the
    /// caller then gives the text to each of them). After OK the edited text is Result; the
    /// callers read it also as SelectedText and SelectedIndex.
    /// </summary>
    public class PropertiesDialog : Form
    {
        public PropertiesDialog(bool multiple, string title, string text)
        {
            this.InitializeComponent();
            this.Text = title;
            this.textBox.Text = text;
        }

        public string Result
        {
            get { return this.textBox.Text; }
        }

        public string SelectedText
        {
            get { return this.Result; }
        }

        public string SelectedIndex
        {
            get { return this.Result; }
        }

        private void PropertiesDialog_Load(object sender, EventArgs e)
        {
            if (fenbeTix.fenbeTix.DialogFont != null)
            {
                this.Font = fenbeTix.fenbeTix.DialogFont;
            }
            this.textBox.ContextMenuStrip = new ShellUtils.TextBoxContextMenu(this.textBox, false);
            this.CancelButton = this.cancelButton;
            this.ActiveControl = this.textBox;
            this.textBox.Select(this.textBox.TextLength, 0);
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
        private TextBox textBox;
        private Button okButton;
        private Button cancelButton;

        private void InitializeComponent()
        {
            this.components = new Container();
            this.textBox = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.textBox.AcceptsReturn = true;
            this.textBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox.Location = new Point(12, 12);
            this.textBox.Multiline = true;
            this.textBox.ScrollBars = ScrollBars.Both;
            this.textBox.Size = new Size(396, 200);
            this.textBox.TabIndex = 0;
            this.textBox.WordWrap = false;
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(252, 222);
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(333, 222);
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(420, 257);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(240, 160);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.PropertiesDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
