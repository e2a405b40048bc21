using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Dialogs;

namespace App.Ui
{
    /// <summary>
    /// Asks what to do when an extracted file would replace an existing one. Mode is the choice:
    /// 0 overwrites, 1 keeps the existing file unless it is older, 2 keeps it, 3 extracts under
    /// NewName. ApplyToAll (offered when several files are extracted) keeps the choice for the
    /// rest of the batch. OK applies the choice, Ignore skips this file, Cancel stops. The new
    /// name is not offered when the caller goes on to open the file under its own name.
    /// </summary>
    public class OverwriteDialog : Form
    {
        public OverwriteDialog(string title, string caption, string message, string sourceName, string sourceInfo, string targetName, string targetInfo, int mode, bool several, bool fixedName)
        {
            this.InitializeComponent();
            this.Text = title;
            this.captionLabel.Text = caption;
            this.messageLabel.Text = message;
            this.sourceLabel.Text = sourceName + Environment.NewLine + sourceInfo;
            this.targetLabel.Text = targetName + Environment.NewLine + targetInfo;
            this.nameTextBox.Text = System.IO.Path.GetFileName(targetName);
            this.applyToAllCheckBox.Visible = several;
            this.renameRadio.Enabled = !fixedName;
            RadioButton[] choices = new RadioButton[] { this.overwriteRadio, this.newerRadio, this.skipRadio, this.renameRadio };
            choices[mode >= 0 && mode < choices.Length && choices[mode].Enabled ? mode : 0].Checked = true;
            this.UpdateNameBox(null, EventArgs.Empty);
        }

        public int Mode
        {
            get { return this.newerRadio.Checked ? 1 : this.skipRadio.Checked ? 2 : this.renameRadio.Checked ? 3 : 0; }
        }

        public string NewName
        {
            get { return this.nameTextBox.Text; }
        }

        public bool ApplyToAll
        {
            get { return this.applyToAllCheckBox.Visible && this.applyToAllCheckBox.Checked; }
        }

        private void UpdateNameBox(object sender, EventArgs e)
        {
            this.nameTextBox.Enabled = this.renameRadio.Checked;
        }

        private void OverwriteDialog_Load(object sender, EventArgs e)
        {
            if (fenbeTix.fenbeTix.DialogFont != null)
            {
                this.Font = fenbeTix.fenbeTix.DialogFont;
            }
            this.nameTextBox.ContextMenuStrip = new ShellUtils.TextBoxContextMenu(this.nameTextBox, false);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ActiveControl = this.okButton;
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
        private Label messageLabel;
        private Label captionLabel;
        private Label sourceLabel;
        private Label targetLabel;
        private RadioButton overwriteRadio;
        private RadioButton newerRadio;
        private RadioButton skipRadio;
        private RadioButton renameRadio;
        private TextBox nameTextBox;
        private CheckBox applyToAllCheckBox;
        private Button okButton;
        private Button ignoreButton;
        private Button cancelButton;

        private void InitializeComponent()
        {
            this.components = new Container();
            this.messageLabel = new Label();
            this.captionLabel = new Label();
            this.sourceLabel = new Label();
            this.targetLabel = new Label();
            this.overwriteRadio = new RadioButton();
            this.newerRadio = new RadioButton();
            this.skipRadio = new RadioButton();
            this.renameRadio = new RadioButton();
            this.nameTextBox = new TextBox();
            this.applyToAllCheckBox = new CheckBox();
            this.okButton = new Button();
            this.ignoreButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.messageLabel.AutoEllipsis = true;
            this.messageLabel.Location = new Point(12, 12);
            this.messageLabel.Size = new Size(456, 16);
            this.captionLabel.AutoEllipsis = true;
            this.captionLabel.Location = new Point(12, 36);
            this.captionLabel.Size = new Size(456, 16);
            this.sourceLabel.AutoEllipsis = true;
            this.sourceLabel.Location = new Point(24, 56);
            this.sourceLabel.Size = new Size(444, 32);
            this.targetLabel.AutoEllipsis = true;
            this.targetLabel.Location = new Point(24, 92);
            this.targetLabel.Size = new Size(444, 32);
            this.overwriteRadio.AutoSize = true;
            this.overwriteRadio.Location = new Point(12, 132);
            this.overwriteRadio.TabIndex = 0;
            this.overwriteRadio.Text = "Overwrite";
            this.newerRadio.AutoSize = true;
            this.newerRadio.Location = new Point(12, 154);
            this.newerRadio.TabIndex = 1;
            this.newerRadio.Text = "Overwrite only an older file";
            this.skipRadio.AutoSize = true;
            this.skipRadio.Location = new Point(12, 176);
            this.skipRadio.TabIndex = 2;
            this.skipRadio.Text = "Keep the existing file";
            this.renameRadio.AutoSize = true;
            this.renameRadio.Location = new Point(12, 198);
            this.renameRadio.TabIndex = 3;
            this.renameRadio.Text = "Extract as";
            this.renameRadio.CheckedChanged += new EventHandler(this.UpdateNameBox);
            this.nameTextBox.Location = new Point(120, 197);
            this.nameTextBox.Size = new Size(348, 19);
            this.nameTextBox.TabIndex = 4;
            this.applyToAllCheckBox.AutoSize = true;
            this.applyToAllCheckBox.Location = new Point(12, 226);
            this.applyToAllCheckBox.TabIndex = 5;
            this.applyToAllCheckBox.Text = "Do this for the remaining files";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(231, 254);
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "OK";
            this.ignoreButton.DialogResult = DialogResult.Ignore;
            this.ignoreButton.Location = new Point(312, 254);
            this.ignoreButton.Size = new Size(75, 23);
            this.ignoreButton.TabIndex = 7;
            this.ignoreButton.Text = "Skip";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(393, 254);
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "Cancel";
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(480, 289);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.captionLabel);
            this.Controls.Add(this.sourceLabel);
            this.Controls.Add(this.targetLabel);
            this.Controls.Add(this.overwriteRadio);
            this.Controls.Add(this.newerRadio);
            this.Controls.Add(this.skipRadio);
            this.Controls.Add(this.renameRadio);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.applyToAllCheckBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.ignoreButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.OverwriteDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
