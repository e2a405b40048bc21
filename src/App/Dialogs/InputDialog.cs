/*
 * Shows a modal text-entry form whose title, prompt, starting text and button captions all come
 * from the caller. The OK and Cancel buttons set DialogResult, which closes a modal form, and the
 * caller then reads the typed text from the public InputBox field.
 */
using Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace App.Dialogs
{
	public class InputDialog : Form
	{
		public InputDialog(string title, string prompt, string text, string okText, string cancelText)
		{
			// InitializeComponent has to run first because it creates the controls and gives them
			// designer default texts, which the assignments below then replace.
			this.InitializeComponent();
			this.Text = title;
			this.PromptLabel.Text = prompt;
			this.InputBox.Text = text;
			this.okButton.Text = okText;
			this.cancelButton.Text = cancelText;
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void OnDialogLoad(object sender, EventArgs e)
		{
			// The context menu is attached on Load rather than in the constructor, once the dialog
			// is about to be shown.
			this.InputBox.ContextMenuStrip = new ShellUtils.TextBoxContextMenu(this.InputBox, false);
		}

		private void OnExtraClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The components container owns the ToolTip, so it must be disposed here along with the
		/// form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(InputDialog));
			this.InputBox = new TextBox();
			this.PromptLabel = new Label();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.toolTip = new ToolTip(this.components);
			this.extraButton = new Button();
			this.SuspendLayout();
			this.InputBox.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
			this.InputBox.Location = new global::System.Drawing.Point(16, 40);
			this.InputBox.Name = StringTable.aUF();
			this.InputBox.Size = new global::System.Drawing.Size(368, 19);
			this.InputBox.TabIndex = 0;
			this.toolTip.SetToolTip(this.InputBox, StringTable.aUf());
			this.PromptLabel.AutoSize = true;
			this.PromptLabel.Location = new global::System.Drawing.Point(16, 16);
			this.PromptLabel.Name = StringTable.WF();
			this.PromptLabel.Size = new global::System.Drawing.Size(287, 12);
			this.PromptLabel.TabIndex = 1;
			this.PromptLabel.Text = StringTable.CachedString960();
			this.okButton.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
			this.okButton.Location = new global::System.Drawing.Point(312, 70);
			this.okButton.Name = StringTable.ud();
			this.okButton.Size = new global::System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 2;
			this.okButton.Text = StringTable.CachedString961();
			this.toolTip.SetToolTip(this.okButton, StringTable.aUG());
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.OnOkClick);
			this.cancelButton.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
			this.cancelButton.Location = new global::System.Drawing.Point(238, 70);
			this.cancelButton.Name = StringTable.un();
			this.cancelButton.Size = new global::System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = StringTable.eF();
			this.toolTip.SetToolTip(this.cancelButton, StringTable.aUg());
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.OnCancelClick);
			this.extraButton.Location = new global::System.Drawing.Point(164, 70);
			this.extraButton.Name = StringTable.um();
			this.extraButton.Size = new global::System.Drawing.Size(75, 23);
			this.extraButton.TabIndex = 4;
			this.extraButton.Text = StringTable.pY();
			this.toolTip.SetToolTip(this.extraButton, StringTable.wQ());
			this.extraButton.UseVisualStyleBackColor = true;
			this.extraButton.Click += new EventHandler(this.OnExtraClick);
			this.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new global::System.Drawing.Size(401, 105);
			base.Controls.Add(this.extraButton);
			base.Controls.Add(this.cancelButton);
			base.Controls.Add(this.okButton);
			base.Controls.Add(this.PromptLabel);
			base.Controls.Add(this.InputBox);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)componentResourceManager.GetObject(StringTable.rj());
			base.MaximizeBox = false;
			base.Name = StringTable.aUH();
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = StringTable.CachedString959();
			base.Load += new EventHandler(this.OnDialogLoad);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private IContainer components;

		private Button okButton;

		private Button cancelButton;

		public TextBox InputBox;

		private ToolTip toolTip;

		private Button extraButton;

		public Label PromptLabel;
	}
}
