/*
 * Shows a modal dialog for editing folder settings. A PathSettingsControl (FolderTree) sits above
 * the Defaults, Help, Cancel-style and OK buttons. The constructor stores the settings, and Load
 * passes them into FolderTree. Confirming sets Confirmed and closes the form. FormClosing then
 * checks the typed path: if the enable box is ticked and the folder is missing, it shows an error,
 * clears Confirmed and keeps the form open. FormClosed turns Confirmed into DialogResult OK or
 * Cancel, so callers read the outcome from ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace App.Ui
{
    public class FolderSettingsForm : Form
    {
        /// <summary>
        /// Only the OK button sets this, and a failed path check clears it again; FormClosed maps
        /// it to the dialog result, so every other way of closing yields Cancel.
        /// </summary>
        public bool Confirmed;
        public global::App.Dialogs.UpdateSettings Settings;

        public FolderSettingsForm(string title, global::App.Dialogs.UpdateSettings settings)
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the caller's title replaces the designer-set
            // text.
            this.Text = title;
            this.Settings = settings;
        }

        private void FolderSettingsForm_Load(object sender, EventArgs e)
        {
            if (fenbeTix.fenbeTix.DialogFont != null)
            {
                this.Font = fenbeTix.fenbeTix.DialogFont;
            }
            // Settings are handed to FolderTree here; validation reads what is typed there.
            this.FolderTree.LoadSettings(this.Settings);
            // Enter and Escape both trigger CloseButton, which closes without setting Confirmed;
            // only a click on ConfirmButton confirms.
            this.AcceptButton = this.CloseButton;
            this.CancelButton = this.CloseButton;
            this.ActiveControl = this.CloseButton;
        }

        private void FolderSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Example: OK is pressed, the enable box is ticked and the path text names a folder
            // that does not exist, so the error is shown and the close is cancelled. With the box
            // unticked, the path is not checked at all.
            if (this.Confirmed && this.FolderTree.EnableCheckBox.Checked && !Directory.Exists(this.FolderTree.PathTextBox.Text))
            {
                global::App.Dialogs.MessageDialog messageDialog = new global::App.Dialogs.MessageDialog(Resources.StringTable.FolderErrorText(), Resources.StringTable.GetString0(), Resources.StringTable.FolderErrorCaption(), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                messageDialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
                messageDialog.ShowDialog();
                messageDialog.Dispose();
                // Clearing the flag makes a later close by Cancel or Escape report Cancel instead
                // of reusing the earlier confirmation.
                this.Confirmed = false;
                e.Cancel = true;
            }
        }

        private void FolderSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.Confirmed)
            {
                base.DialogResult = DialogResult.OK;
                return;
            }
            base.DialogResult = DialogResult.Cancel;
        }

        private void ConfirmButton_Click(object sender, EventArgs e)
        {
            this.Confirmed = true;
            base.Close();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void HelpTopicButton_Click(object sender, EventArgs e)
        {
            fenbeTix.fenbeTix.ShowHelpTopic(fenbeTix.fenbeTix.HelpTopicFolderSettings);
        }

        private void DefaultsButton_Click(object sender, EventArgs e)
        {
            global::App.Dialogs.MessageDialog messageDialog = new global::App.Dialogs.MessageDialog(Resources.StringTable.ResetDefaultsText(), Resources.StringTable.ResetDefaultsDetail(), Resources.StringTable.ResetDefaultsCaption(), this.Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No);
            messageDialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
            DialogResult dialogResult = messageDialog.ShowDialog();
            messageDialog.Dispose();
            if (dialogResult == DialogResult.Yes)
            {
                // Only the control is reloaded; the Settings field still holds the object passed
                // to the constructor.
                this.FolderTree.LoadSettings(fenbeTix.fenbeTix.ExtensionRegistry.DefaultSettings);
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
        private Button HelpTopicButton;
        private Button CloseButton;
        private Button ConfirmButton;
        private ToolTip ToolTips;
        private Button DefaultsButton;
        FolderBrowserDialog FolderBrowser;
        public global::App.Dialogs.PathSettingsControl FolderTree;


        /// <summary>
        /// Creates the controls and wires the Load, FormClosing and FormClosed handlers that the
        /// confirm-and-validate flow depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FolderSettingsForm));
            this.HelpTopicButton = new Button();
            this.CloseButton = new Button();
            this.ConfirmButton = new Button();
            this.ToolTips = new System.Windows.Forms.ToolTip(this.components);
            this.DefaultsButton = new Button();
            this.FolderBrowser = new FolderBrowserDialog();
            this.FolderTree = new global::App.Dialogs.PathSettingsControl();
            this.SuspendLayout();
            this.HelpTopicButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.HelpTopicButton.Location = new System.Drawing.Point(366, 294);
            this.HelpTopicButton.Name = Resources.StringTable.HelpButtonName();
            this.HelpTopicButton.Size = new System.Drawing.Size(75, 25);
            this.HelpTopicButton.TabIndex = 5;
            this.HelpTopicButton.Text = Resources.StringTable.HelpButtonText();
            this.ToolTips.SetToolTip(this.HelpTopicButton, Resources.StringTable.HelpButtonTip());
            this.HelpTopicButton.UseVisualStyleBackColor = true;
            this.HelpTopicButton.Click += new System.EventHandler(this.HelpTopicButton_Click);
            this.CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CloseButton.Location = new System.Drawing.Point(441, 294);
            this.CloseButton.Name = Resources.StringTable.CancelButtonName();
            this.CloseButton.Size = new System.Drawing.Size(75, 25);
            this.CloseButton.TabIndex = 4;
            this.CloseButton.Text = Resources.StringTable.CachedString962();
            this.ToolTips.SetToolTip(this.CloseButton, Resources.StringTable.CancelButtonTip());
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            this.ConfirmButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ConfirmButton.Location = new System.Drawing.Point(516, 294);
            this.ConfirmButton.Name = Resources.StringTable.OkButtonName();
            this.ConfirmButton.Size = new System.Drawing.Size(75, 25);
            this.ConfirmButton.TabIndex = 3;
            this.ConfirmButton.Text = Resources.StringTable.CachedString875();
            this.ToolTips.SetToolTip(this.ConfirmButton, Resources.StringTable.OkButtonTip());
            this.ConfirmButton.Click += new System.EventHandler(this.ConfirmButton_Click);
            this.DefaultsButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.DefaultsButton.Location = new System.Drawing.Point(12, 294);
            this.DefaultsButton.Name = Resources.StringTable.DefaultsButtonName();
            this.DefaultsButton.Size = new System.Drawing.Size(125, 25);
            this.DefaultsButton.TabIndex = 2;
            this.DefaultsButton.Text = Resources.StringTable.DefaultsButtonText();
            this.ToolTips.SetToolTip(this.DefaultsButton, Resources.StringTable.DefaultsButtonTip());
            this.DefaultsButton.UseVisualStyleBackColor = true;
            this.DefaultsButton.Click += new System.EventHandler(this.DefaultsButton_Click);
            this.FolderTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.FolderTree.Location = new System.Drawing.Point(2, 3);
            this.FolderTree.Name = Resources.StringTable.SettingsControlName();
            this.FolderTree.Size = new System.Drawing.Size(602, 288);
            this.FolderTree.TabIndex = 6;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(604, 326);
            this.Controls.Add(this.FolderTree);
            this.Controls.Add(this.DefaultsButton);
            this.Controls.Add(this.HelpTopicButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ConfirmButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject(Resources.StringTable.IconResourceKey())));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Resources.StringTable.FolderSettingsFormName();
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Resources.StringTable.CachedString785();
            this.FormClosing += new FormClosingEventHandler(this.FolderSettingsForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FolderSettingsForm_FormClosed);
            this.Load += new System.EventHandler(this.FolderSettingsForm_Load);
            this.ResumeLayout(false);
        }
    }
}
