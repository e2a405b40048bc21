/*
 * Shows a small status window with a title, a status line, a detail line and one cancel-style
 * button, and no control box. Callers update it through the Set methods. For title and status,
 * these write both the controls and the backing fields that Load applies on first show. The button
 * never closes the form: after the user confirms, it only clears KeepOpen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Ui
{
    public class StatusDialog : Form
    {
        public string TitleText = Resources.StringTable.GetString0();
        public string StatusText = Resources.StringTable.GetString0();
        /// <summary>
        /// Starts true and is set false only by a confirmed button press; nothing in this class
        /// reads it.
        /// </summary>
        public bool KeepOpen = true;

        public StatusDialog()
        {
            this.InitializeComponent();
        }

        private void StatusDialog_Load(object sender, EventArgs e)
        {
            if (fenbeTix.fenbeTix.DialogFont != null)
            {
                this.Font = fenbeTix.fenbeTix.DialogFont;
            }
            if (this.Owner != null)
            {
                // Centres the dialog over the owner. An owner at X 100 with Width 600 and a dialog
                // Width of 440 gives X = 100 + (600 - 440) / 2 = 180. A dialog wider than its
                // owner gets a negative offset and extends past the owner's left edge.
                this.Location = new System.Drawing.Point(this.Owner.Location.X + (this.Owner.Width - this.Width) / 2, this.Owner.Location.Y + (this.Owner.Height - this.Height) / 2);
            }
            this.Text = this.TitleText;
            this.TitleLabel.Text = this.StatusText;
            this.AcceptButton = this.OkButton;
            this.CancelButton = this.OkButton;
            this.ActiveControl = this.OkButton;
        }

        public void SetTitle(string title)
        {
            this.Text = (this.TitleText = title);
        }

        public void SetStatus(string status)
        {
            this.TitleLabel.Text = (this.StatusText = status);
        }

        public void SetDetail(string detail)
        {
            this.DetailLabel.Text = detail;
        }

        public void SetOkEnabled(bool enabled)
        {
            this.OkButton.Enabled = enabled;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Uses TitleText rather than Text, so the prompt shows the last title given through
            // SetTitle or set on the field directly.
            if (fenbeTix.fenbeTix.ConfirmDialog(this.TitleText, Resources.StringTable.StatusCancelText(), this.TitleText + Resources.StringTable.StatusCancelTitleSuffix()))
            {
                this.KeepOpen = false;
            }
        }

        private void StatusDialog_Shown(object sender, EventArgs e)
        {
        }

        private void StatusDialog_Activated(object sender, EventArgs e)
        {
        }

        private void StatusDialog_Deactivate(object sender, EventArgs e)
        {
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
        public System.Windows.Forms.Label DetailLabel;
        public global::App.FileTree.InfoLabel InfoPanel;
        public System.Windows.Forms.Button OkButton;
        public System.Windows.Forms.Label TitleLabel;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(StatusDialog));
            this.TitleLabel = new System.Windows.Forms.Label();
            this.DetailLabel = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.InfoPanel = new global::App.FileTree.InfoLabel();
            this.SuspendLayout();
            this.TitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TitleLabel.Location = new System.Drawing.Point(14, 9);
            this.TitleLabel.Name = Resources.StringTable.TitleLabelName();
            this.TitleLabel.Size = new System.Drawing.Size(402, 21);
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.Text = Resources.StringTable.TitleLabelText();
            this.TitleLabel.UseMnemonic = false;
            this.DetailLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.DetailLabel.Location = new System.Drawing.Point(14, 30);
            this.DetailLabel.Name = Resources.StringTable.DetailLabelName();
            this.DetailLabel.Size = new System.Drawing.Size(402, 37);
            this.DetailLabel.TabIndex = 1;
            this.DetailLabel.Text = Resources.StringTable.GetString286();
            this.DetailLabel.UseMnemonic = false;
            this.OkButton.Cursor = Cursors.Arrow;
            this.OkButton.Location = new System.Drawing.Point(168, 104);
            this.OkButton.Name = Resources.StringTable.CancelButtonName();
            this.OkButton.Size = new System.Drawing.Size(87, 23);
            this.OkButton.TabIndex = 0;
            this.OkButton.Text = Resources.StringTable.CachedString962();
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            this.InfoPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.InfoPanel.Location = new System.Drawing.Point(16, 76);
            this.InfoPanel.Name = Resources.StringTable.InfoPanelName();
            this.InfoPanel.Size = new System.Drawing.Size(400, 16);
            this.InfoPanel.TabIndex = 3;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(430, 139);
            this.ControlBox = false;
            this.Controls.Add(this.InfoPanel);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.DetailLabel);
            this.Controls.Add(this.TitleLabel);
            this.Cursor = Cursors.Default;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject(Resources.StringTable.IconResourceKey())));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Resources.StringTable.StatusDialogName();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Resources.StringTable.StatusDialogText();
            this.Activated += new System.EventHandler(this.StatusDialog_Activated);
            this.Deactivate += new System.EventHandler(this.StatusDialog_Deactivate);
            this.Load += new System.EventHandler(this.StatusDialog_Load);
            this.Shown += new System.EventHandler(this.StatusDialog_Shown);
            this.ResumeLayout(false);
        }
    }
}
