/*
 * Prompts for a password. The constructor only stores the caller's values in public fields; Load
 * copies them into the controls, and OK copies the edited values back. After ShowDialog returns
 * OK, the caller reads Password, SelectedMode and RememberChoice. Cancel and Ignore set only the
 * result. SetCallback wires the extra button to a caller's delegate.
 */
using Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Dialogs
{
	/// <summary>The callback of the extra button of PasswordDialog, called with its argument.</summary>
	public delegate void DialogHost(int value);

	public class PasswordDialog : Form
	{
		public PasswordDialog(bool isLocked, string title, string description, string password, int selectedMode, bool maskInput, bool rememberChoice, bool allowReveal, Font font)
		{
			this.InitializeComponent();
			// A null font keeps the designer's font.
			if (font != null)
			{
				this.Font = font;
			}
			this.IsLocked = isLocked;
			this.Text = title;
			this.Description = description;
			this.Password = password;
			this.SelectedMode = selectedMode;
			this.MaskInput = maskInput;
			this.RememberChoice = rememberChoice;
			this.AllowReveal = allowReveal;
		}

		public void SetCallback(DialogHost callback, int callbackArg)
		{
			this.Callback = callback;
			this.CallbackArg = callbackArg;
			this.callbackButton.Visible = true;
		}

		private void OnDialogLoad(object sender, EventArgs e)
		{
			this.descriptionLabel.Text = this.Description;
			this.passwordBox.Text = this.Password;
			// Only a SelectedMode of 0 checks the first radio button.
			this.firstModeRadio.Checked = (this.SelectedMode == 0);
			this.passwordBox.UseSystemPasswordChar = this.MaskInput;
			this.passwordBox.ContextMenuStrip = new ShellUtils.TextBoxContextMenu(this.passwordBox, false);
			// The checkbox is set to RememberChoice and is shown only when that value was false.
			this.rememberCheckBox.Visible = !(this.rememberCheckBox.Checked = this.RememberChoice);
			this.ignoreButton.Enabled = this.AllowReveal;
			// Enter and Esc map to OK and Cancel. The Shown handler then moves focus to the
			// password box.
			base.AcceptButton = this.okButton;
			base.CancelButton = this.cancelButton;
			base.ActiveControl = this.okButton;
		}

		private void OnDialogShown(object sender, EventArgs e)
		{
			this.passwordBox.Focus();
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			this.Password = this.passwordBox.Text;
			// An unchecked first radio button stores mode 1.
			this.SelectedMode = ((!this.firstModeRadio.Checked) ? 1 : 0);
			this.RememberChoice = this.rememberCheckBox.Checked;
			DialogResult = DialogResult.OK;
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void OnRevealClick(object sender, EventArgs e)
		{
			this.passwordBox.UseSystemPasswordChar = !this.passwordBox.UseSystemPasswordChar;
			// Black means the input is masked, and gray means it is visible.
			this.revealButton.ForeColor = (this.passwordBox.UseSystemPasswordChar ? Color.Black : Color.Gray);
		}

		private void OnCallbackClick(object sender, EventArgs e)
		{
			// The callback runs without closing the dialog.
			if (this.Callback != null)
			{
				this.Callback(this.CallbackArg);
			}
		}

		private void OnIgnoreClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Ignore;
		}

		private void OnDialogActivated(object sender, EventArgs e)
		{
		}

		private void OnDialogDeactivate(object sender, EventArgs e)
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

		private void InitializeComponent()
		{
			this.components = new Container();
			this.passwordBox = new TextBox();
			this.headerLabel = new Label();
			this.revealButton = new Button();
			this.callbackButton = new Button();
			this.cancelButton = new Button();
			this.okButton = new Button();
			this.passwordLabel = new Label();
			this.rememberCheckBox = new CheckBox();
			this.descriptionLabel = new Label();
			this.toolTip = new ToolTip(this.components);
			this.ignoreButton = new Button();
			this.secondModeRadio = new RadioButton();
			this.firstModeRadio = new RadioButton();
			this.modeGroupBox = new GroupBox();
			this.modeGroupBox.SuspendLayout();
			this.SuspendLayout();
			this.passwordBox.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
			this.passwordBox.Location = new global::System.Drawing.Point(89, 101);
			this.passwordBox.Name = StringTable.aUh();
			this.passwordBox.Size = new global::System.Drawing.Size(359, 19);
			this.passwordBox.TabIndex = 3;
			this.toolTip.SetToolTip(this.passwordBox, StringTable.aUI());
			this.headerLabel.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
			this.headerLabel.BackColor = SystemColors.InfoText;
			this.headerLabel.ForeColor = SystemColors.Control;
			this.headerLabel.Location = new global::System.Drawing.Point(-1, -1);
			this.headerLabel.Name = StringTable.WF();
			this.headerLabel.Size = new global::System.Drawing.Size(494, 23);
			this.headerLabel.TabIndex = 0;
			this.headerLabel.Text = StringTable.aUi();
			this.headerLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.revealButton.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
			this.revealButton.Location = new global::System.Drawing.Point(454, 99);
			this.revealButton.Name = StringTable.aUJ();
			this.revealButton.Size = new global::System.Drawing.Size(24, 23);
			this.revealButton.TabIndex = 4;
			this.revealButton.Text = StringTable.aUj();
			this.toolTip.SetToolTip(this.revealButton, StringTable.aUK());
			this.revealButton.UseVisualStyleBackColor = true;
			this.revealButton.Click += new EventHandler(this.OnRevealClick);
			this.callbackButton.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
			this.callbackButton.Location = new global::System.Drawing.Point(180, 136);
			this.callbackButton.Name = StringTable.um();
			this.callbackButton.Size = new global::System.Drawing.Size(75, 23);
			this.callbackButton.TabIndex = 9;
			this.callbackButton.Text = StringTable.vz();
			this.toolTip.SetToolTip(this.callbackButton, StringTable.WA());
			this.callbackButton.UseVisualStyleBackColor = true;
			this.callbackButton.Click += new EventHandler(this.OnCallbackClick);
			this.cancelButton.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
			this.cancelButton.ImageAlign = ContentAlignment.MiddleLeft;
			this.cancelButton.Location = new global::System.Drawing.Point(255, 136);
			this.cancelButton.Name = StringTable.un();
			this.cancelButton.Size = new global::System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 8;
			this.cancelButton.Text = StringTable.CachedString962();
			this.toolTip.SetToolTip(this.cancelButton, StringTable.Wa());
			this.cancelButton.Click += new EventHandler(this.OnCancelClick);
			this.okButton.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
			this.okButton.Location = new global::System.Drawing.Point(405, 136);
			this.okButton.Name = StringTable.ud();
			this.okButton.Size = new global::System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 6;
			this.okButton.Text = StringTable.uE();
			this.toolTip.SetToolTip(this.okButton, StringTable.aUk());
			this.okButton.Click += new EventHandler(this.OnOkClick);
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.Location = new global::System.Drawing.Point(10, 104);
			this.passwordLabel.Name = StringTable.dZ();
			this.passwordLabel.Size = new global::System.Drawing.Size(73, 12);
			this.passwordLabel.TabIndex = 2;
			this.passwordLabel.Text = StringTable.aUL();
			this.rememberCheckBox.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
			this.rememberCheckBox.AutoSize = true;
			this.rememberCheckBox.Location = new global::System.Drawing.Point(12, 140);
			this.rememberCheckBox.Name = StringTable.aMI();
			this.rememberCheckBox.Size = new global::System.Drawing.Size(149, 16);
			this.rememberCheckBox.TabIndex = 5;
			this.rememberCheckBox.Text = StringTable.aUl();
			this.toolTip.SetToolTip(this.rememberCheckBox, StringTable.aUM());
			this.rememberCheckBox.UseVisualStyleBackColor = true;
			this.rememberCheckBox.Visible = false;
			this.descriptionLabel.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
			this.descriptionLabel.BorderStyle = BorderStyle.Fixed3D;
			this.descriptionLabel.Location = new global::System.Drawing.Point(12, 34);
			this.descriptionLabel.Name = StringTable.aLm();
			this.descriptionLabel.Size = new global::System.Drawing.Size(468, 57);
			this.descriptionLabel.TabIndex = 1;
			this.descriptionLabel.UseMnemonic = false;
			this.ignoreButton.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
			this.ignoreButton.Location = new global::System.Drawing.Point(330, 136);
			this.ignoreButton.Name = StringTable.aUm();
			this.ignoreButton.Size = new global::System.Drawing.Size(75, 23);
			this.ignoreButton.TabIndex = 7;
			this.ignoreButton.Text = StringTable.aMM();
			this.toolTip.SetToolTip(this.ignoreButton, StringTable.aUN());
			this.ignoreButton.Click += new EventHandler(this.OnIgnoreClick);
			this.secondModeRadio.AutoSize = true;
			this.secondModeRadio.Location = new global::System.Drawing.Point(17, 40);
			this.secondModeRadio.Name = StringTable.aUn();
			this.secondModeRadio.Size = new global::System.Drawing.Size(385, 16);
			this.secondModeRadio.TabIndex = 1;
			this.secondModeRadio.TabStop = true;
			this.secondModeRadio.Text = StringTable.aUO();
			this.toolTip.SetToolTip(this.secondModeRadio, StringTable.aUo());
			this.secondModeRadio.UseVisualStyleBackColor = true;
			this.firstModeRadio.AutoSize = true;
			this.firstModeRadio.Location = new global::System.Drawing.Point(17, 18);
			this.firstModeRadio.Name = StringTable.aUP();
			this.firstModeRadio.Size = new global::System.Drawing.Size(140, 16);
			this.firstModeRadio.TabIndex = 0;
			this.firstModeRadio.TabStop = true;
			this.firstModeRadio.Text = StringTable.aUp();
			this.toolTip.SetToolTip(this.firstModeRadio, StringTable.aUQ());
			this.firstModeRadio.UseVisualStyleBackColor = true;
			this.modeGroupBox.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom);
			this.modeGroupBox.Controls.Add(this.secondModeRadio);
			this.modeGroupBox.Controls.Add(this.firstModeRadio);
			this.modeGroupBox.Location = new global::System.Drawing.Point(12, 132);
			this.modeGroupBox.Name = StringTable.aUq();
			this.modeGroupBox.Size = new global::System.Drawing.Size(468, 0);
			this.modeGroupBox.TabIndex = 12;
			this.modeGroupBox.TabStop = false;
			this.modeGroupBox.Text = StringTable.aUR();
			this.modeGroupBox.Visible = false;
			this.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new global::System.Drawing.Size(492, 167);
			base.Controls.Add(this.ignoreButton);
			base.Controls.Add(this.modeGroupBox);
			base.Controls.Add(this.descriptionLabel);
			base.Controls.Add(this.rememberCheckBox);
			base.Controls.Add(this.passwordLabel);
			base.Controls.Add(this.callbackButton);
			base.Controls.Add(this.cancelButton);
			base.Controls.Add(this.okButton);
			base.Controls.Add(this.revealButton);
			base.Controls.Add(this.headerLabel);
			base.Controls.Add(this.passwordBox);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = StringTable.aUr();
			base.StartPosition = FormStartPosition.CenterParent;
			base.Activated += new EventHandler(this.OnDialogActivated);
			base.Deactivate += new EventHandler(this.OnDialogDeactivate);
			base.Load += new EventHandler(this.OnDialogLoad);
			base.Shown += new EventHandler(this.OnDialogShown);
			this.modeGroupBox.ResumeLayout(false);
			this.modeGroupBox.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public bool IsLocked;

		public string Description = StringTable.GetString0();

		public string Password = StringTable.GetString0();

		public DialogHost Callback;

		public int CallbackArg;

		public int SelectedMode;

		public bool MaskInput;

		public bool RememberChoice;

		public bool AllowReveal;

		private IContainer components;

		private TextBox passwordBox;

		private Label headerLabel;

		private Button revealButton;

		private Button callbackButton;

		private Button cancelButton;

		private Button okButton;

		private Label passwordLabel;

		private CheckBox rememberCheckBox;

		private Label descriptionLabel;

		private ToolTip toolTip;

		private GroupBox modeGroupBox;

		private RadioButton secondModeRadio;

		private RadioButton firstModeRadio;

		private Button ignoreButton;
	}
}
