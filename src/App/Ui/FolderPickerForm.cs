using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Dialogs;

namespace App.Ui
{
    /// <summary>
    /// Asks for the target folder of an export or an extraction. OK is accepted only for a folder
    /// that exists. The option box is shown only when the caller offers the option (an export of
    /// a tree branch); the default-path box starts as the caller asks.
    /// </summary>
    public class FolderPickerForm : Form
    {
        public FolderPickerForm(string title, bool showOption, bool useDefaultPath, string startPath)
        {
            this.InitializeComponent();
            this.Text = this.titleLabel.Text = title;
            this.optionCheckBox.Visible = this.showOption = showOption;
            this.defaultPathCheckBox.Checked = useDefaultPath;
            this.pathTextBox.Text = startPath;
        }

        public string SelectedPath
        {
            get { return this.pathTextBox.Text; }
        }

        // Kept apart from the box's Visible, which reads false once the dialog has closed.
        private bool showOption;

        public bool OptionChecked
        {
            get { return this.showOption && this.optionCheckBox.Checked; }
        }

        public bool UseDefaultPath
        {
            get { return this.defaultPathCheckBox.Checked; }
        }

        private void FolderPickerForm_Load(object sender, EventArgs e)
        {
            if (fenbeTix.fenbeTix.DialogFont != null)
            {
                this.Font = fenbeTix.fenbeTix.DialogFont;
            }
            this.pathTextBox.ContextMenuStrip = new ShellUtils.TextBoxContextMenu(this.pathTextBox, false);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ActiveControl = this.pathTextBox;
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(this.pathTextBox.Text))
            {
                this.folderBrowser.SelectedPath = this.pathTextBox.Text;
            }
            if (this.folderBrowser.ShowDialog(this) == DialogResult.OK)
            {
                this.pathTextBox.Text = this.folderBrowser.SelectedPath;
            }
        }

        private void FolderPickerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A confirmed folder must exist; otherwise the dialog stays open.
            if (this.DialogResult == DialogResult.OK && !Directory.Exists(this.pathTextBox.Text))
            {
                System.Media.SystemSounds.Beep.Play();
                this.pathTextBox.Focus();
                e.Cancel = true;
            }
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
        private Label titleLabel;
        private TextBox pathTextBox;
        private Button browseButton;
        private CheckBox optionCheckBox;
        private CheckBox defaultPathCheckBox;
        private Button okButton;
        private Button cancelButton;
        private FolderBrowserDialog folderBrowser;

        private void InitializeComponent()
        {
            this.components = new Container();
            this.titleLabel = new Label();
            this.pathTextBox = new TextBox();
            this.browseButton = new Button();
            this.optionCheckBox = new CheckBox();
            this.defaultPathCheckBox = new CheckBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.folderBrowser = new FolderBrowserDialog();
            this.SuspendLayout();
            this.titleLabel.AutoEllipsis = true;
            this.titleLabel.Location = new Point(12, 12);
            this.titleLabel.Size = new Size(396, 16);
            this.pathTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pathTextBox.Location = new Point(12, 34);
            this.pathTextBox.Size = new Size(360, 19);
            this.pathTextBox.TabIndex = 0;
            this.browseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.browseButton.Location = new Point(378, 32);
            this.browseButton.Size = new Size(30, 23);
            this.browseButton.TabIndex = 1;
            this.browseButton.Text = "...";
            this.browseButton.Click += new EventHandler(this.BrowseButton_Click);
            this.optionCheckBox.AutoSize = true;
            this.optionCheckBox.Location = new Point(12, 62);
            this.optionCheckBox.TabIndex = 2;
            this.optionCheckBox.Text = "Include subfolders";
            this.defaultPathCheckBox.AutoSize = true;
            this.defaultPathCheckBox.Location = new Point(12, 84);
            this.defaultPathCheckBox.TabIndex = 3;
            this.defaultPathCheckBox.Text = "Use the default folder next time";
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(252, 112);
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(333, 112);
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(420, 147);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.pathTextBox);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.optionCheckBox);
            this.Controls.Add(this.defaultPathCheckBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FolderPickerForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.FolderPickerForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
