/*
 * Edits export settings held in fenbeTix.fenbeTix.ExtensionRegistry and shows a live sample of the
 * result. Load copies the stored settings into the controls. Every option control raises
 * Option_Changed, which keeps the dependent controls enabled or disabled and rebuilds the preview.
 * On closing, the settings are written back only if OK or Yes set Confirmed. StartNumber is stored
 * zero-based, with -1 meaning numbering is off, while the spin box shows it one-based.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace App.Ui
{
	public class ExportOptionsForm : Form
	{
		/// <summary>
		/// Only OK and Yes set this to true. No, or closing the window any other way, leaves it
		/// false, so the Closing handler saves nothing.
		/// </summary>
		public bool Confirmed;

		private IContainer components;

		private HelpProvider helpProvider;

		private ToolTip toolTip;

		private Button helpButton;

		private Label headerLabel;

		private Button yesButton;

		private Button noButton;

		private Button okButton;

		private GroupBox optionsGroupBox;

		private RadioButton fullPathRadioButton;

		private RadioButton fileNameRadioButton;

		private CheckBox pathCheckBox;

		private NumericUpDown startNumberUpDown;

		private CheckBox detailsCheckBox;

		private CheckBox numberingCheckBox;

		private GroupBox previewGroupBox;

		private Label previewLabel;

		public ExportOptionsForm()
		{
			this.InitializeComponent();
		}

		private void ExportOptionsForm_Load(object sender, EventArgs e)
		{
			bool flag = fenbeTix.fenbeTix.DialogFont != null;
			if (flag)
			{
				this.Font = fenbeTix.fenbeTix.DialogFont;
			}
			// A stored -1 means numbering is off, so the spin box falls back to its Minimum of 1.
			// Otherwise the value is shifted by one, so a stored 4 shows as 5.
			bool flag2 = fenbeTix.fenbeTix.ExtensionRegistry.StartNumber == -1;
			if (flag2)
			{
				this.numberingCheckBox.Checked = false;
				this.startNumberUpDown.Value = Decimal.One;
			}
			else
			{
				this.numberingCheckBox.Checked = true;
				this.startNumberUpDown.Value = (decimal)(fenbeTix.fenbeTix.ExtensionRegistry.StartNumber + 1);
			}
			// The handlers are already wired, so the assignments above raise Option_Changed only
			// when a value actually changes. These explicit updates cover the case where nothing
			// changed.
			this.startNumberUpDown.Enabled = this.numberingCheckBox.Checked;
			this.startNumberUpDown.ContextMenuStrip = new App.Dialogs.ShellUtils.NumericUpDownContextMenu(this.startNumberUpDown, false);
			this.detailsCheckBox.Checked = fenbeTix.fenbeTix.ExtensionRegistry.ShowDetails;
			this.pathCheckBox.Checked = fenbeTix.fenbeTix.ExtensionRegistry.ShowPath;
			this.fullPathRadioButton.Checked = !fenbeTix.fenbeTix.ExtensionRegistry.FileNameOnly;
			this.fileNameRadioButton.Checked = fenbeTix.fenbeTix.ExtensionRegistry.FileNameOnly;
			this.fileNameRadioButton.Enabled = (this.fullPathRadioButton.Enabled = this.pathCheckBox.Checked);
			this.UpdatePreview();
		}

		private void ExportOptionsForm_Closing(object sender, CancelEventArgs e)
		{
			bool flag = this.Confirmed;
			if (flag)
			{
				bool @checked = this.numberingCheckBox.Checked;
				if (@checked)
				{
					// This reverses the shift done in Load: a displayed 5 is stored as 4.
					fenbeTix.fenbeTix.ExtensionRegistry.StartNumber = (int)this.startNumberUpDown.Value - 1;
				}
				else
				{
					fenbeTix.fenbeTix.ExtensionRegistry.StartNumber = -1;
				}
				fenbeTix.fenbeTix.ExtensionRegistry.ShowDetails = this.detailsCheckBox.Checked;
				fenbeTix.fenbeTix.ExtensionRegistry.ShowPath = this.pathCheckBox.Checked;
				// Only the file-name choice is saved. The full-path button is restored as its
				// complement, because both radio buttons share a container and are mutually
				// exclusive.
				fenbeTix.fenbeTix.ExtensionRegistry.FileNameOnly = this.fileNameRadioButton.Checked;
			}
		}

		/// <summary>
		/// Builds three sample lines from parallel string-table arrays indexed by the loop counter.
		/// Each line can have a number with a separator, a wrapped detail entry, the name, and a
		/// path. With numbering on and a start of 5, the lines are numbered 5, 6 and 7.
		/// </summary>
		private void UpdatePreview()
		{
			int num;
			int num2 = (int)this.startNumberUpDown.Value;
			string text = Resources.StringTable.GetString0();
			string[] array = new string[]
			{
				Resources.StringTable.GetString2307(),
				Resources.StringTable.GetString2308(),
				Resources.StringTable.GetString2309()
			};
			string[] array2 = new string[]
			{
				Resources.StringTable.GetString2310(),
				Resources.StringTable.GetString2311(),
				Resources.StringTable.GetString2312()
			};
			string[] array3 = new string[]
			{
				Resources.StringTable.GetString2313(),
				Resources.StringTable.GetString2314(),
				Resources.StringTable.GetString2315(),
				Resources.StringTable.GetString2316(),
				Resources.StringTable.GetString2317(),
				Resources.StringTable.GetString2318(),
				Resources.StringTable.GetString2319(),
				Resources.StringTable.GetString2320(),
				Resources.StringTable.GetString2321()
			};
			bool @checked = this.detailsCheckBox.Checked;
			if (@checked)
			{
				text += Resources.StringTable.GetString2322();
			}
			text += Resources.StringTable.GetString2323();
			text += Environment.NewLine;
			text += Environment.NewLine;
			for (num = 0; num < 3; num++)
			{
				bool @checked2 = this.numberingCheckBox.Checked;
				if (@checked2)
				{
					text = string.Concat(new string[]
					{
						text,
						num2.ToString(),
						Resources.StringTable.GetString191()
					});
				}
				bool @checked3 = this.detailsCheckBox.Checked;
				if (@checked3)
				{
					text = text + Resources.StringTable.String567() + array3[num] + Resources.StringTable.String679();
				}
				text += array[num];
				bool @checked4 = this.pathCheckBox.Checked;
				if (@checked4)
				{
					bool @checked5 = this.fullPathRadioButton.Checked;
					if (@checked5)
					{
						text = text + Resources.StringTable.GetString2324() + array2[num];
					}
					else
					{
						// Path.GetFileName drops the directory part of the sample path, so the
						// preview shows only the file name.
						text = text + Resources.StringTable.GetString2324() + Path.GetFileName(array2[num]);
					}
				}
				text += Environment.NewLine;
				num2++;
			}
			this.previewLabel.Text = text;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			this.Confirmed = true;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Yes saves exactly as OK does, but returns a different DialogResult so the caller can
		/// tell the two apart.
		/// </summary>
		private void YesButton_Click(object sender, EventArgs e)
		{
			this.Confirmed = true;
			this.DialogResult = DialogResult.Yes;
			this.Close();
		}

		private void NoButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.No;
			this.Close();
		}

		/// <summary>
		/// Shared by every option checkbox, both radio buttons and the spin box. The radio buttons
		/// follow the path checkbox, and the spin box follows the numbering checkbox.
		/// </summary>
		private void Option_Changed(object sender, EventArgs e)
		{
			this.fileNameRadioButton.Enabled = (this.fullPathRadioButton.Enabled = this.pathCheckBox.Checked);
			this.startNumberUpDown.Enabled = this.numberingCheckBox.Checked;
			this.UpdatePreview();
		}

		private void HelpButton_Click(object sender, EventArgs e)
		{
			fenbeTix.fenbeTix.ShowHelpTopic(fenbeTix.fenbeTix.ExportOptionsHelpTopic);
		}

		/// <summary>
		/// components holds the ToolTip, so disposing the container releases it as well.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Minimum and Maximum limit the start number to 1 through 99999, which gives stored values
		/// from 0 to 99998. Events are subscribed here, before Load runs.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ExportOptionsForm));
			this.helpProvider = new HelpProvider();
			this.yesButton = new Button();
			this.noButton = new Button();
			this.okButton = new Button();
			this.optionsGroupBox = new GroupBox();
			this.fullPathRadioButton = new RadioButton();
			this.fileNameRadioButton = new RadioButton();
			this.pathCheckBox = new CheckBox();
			this.startNumberUpDown = new NumericUpDown();
			this.detailsCheckBox = new CheckBox();
			this.numberingCheckBox = new CheckBox();
			this.previewLabel = new Label();
			this.toolTip = new ToolTip(this.components);
			this.helpButton = new Button();
			this.headerLabel = new Label();
			this.previewGroupBox = new GroupBox();
			this.optionsGroupBox.SuspendLayout();
			((ISupportInitialize)this.startNumberUpDown).BeginInit();
			this.previewGroupBox.SuspendLayout();
			base.SuspendLayout();
			this.yesButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.helpProvider.SetHelpString(this.yesButton, Resources.StringTable.GetString2325());
			this.yesButton.Location = new Point(310, 188);
			this.yesButton.Name = Resources.StringTable.GetString2326();
			this.helpProvider.SetShowHelp(this.yesButton, true);
			this.yesButton.Size = new Size(75, 24);
			this.yesButton.TabIndex = 14;
			this.yesButton.Text = Resources.StringTable.GetString2327();
			this.toolTip.SetToolTip(this.yesButton, Resources.StringTable.GetString2325());
			this.yesButton.Click += this.YesButton_Click;
			this.noButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.helpProvider.SetHelpString(this.noButton, Resources.StringTable.GetString2328());
			this.noButton.Location = new Point(8, 188);
			this.noButton.Name = Resources.StringTable.GetString2329();
			this.helpProvider.SetShowHelp(this.noButton, true);
			this.noButton.Size = new Size(75, 24);
			this.noButton.TabIndex = 16;
			this.noButton.Text = Resources.StringTable.CachedString962();
			this.toolTip.SetToolTip(this.noButton, Resources.StringTable.GetString2328());
			this.noButton.Click += this.NoButton_Click;
			this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.helpProvider.SetHelpString(this.okButton, Resources.StringTable.GetString2330());
			this.okButton.Location = new Point(385, 188);
			this.okButton.Name = Resources.StringTable.GetString2331();
			this.helpProvider.SetShowHelp(this.okButton, true);
			this.okButton.Size = new Size(75, 24);
			this.okButton.TabIndex = 13;
			this.okButton.Text = Resources.StringTable.GetString2332();
			this.toolTip.SetToolTip(this.okButton, Resources.StringTable.GetString2330());
			this.okButton.Click += this.OkButton_Click;
			this.optionsGroupBox.Controls.Add(this.fullPathRadioButton);
			this.optionsGroupBox.Controls.Add(this.fileNameRadioButton);
			this.optionsGroupBox.Controls.Add(this.pathCheckBox);
			this.optionsGroupBox.Controls.Add(this.startNumberUpDown);
			this.optionsGroupBox.Controls.Add(this.detailsCheckBox);
			this.optionsGroupBox.Controls.Add(this.numberingCheckBox);
			this.helpProvider.SetHelpString(this.optionsGroupBox, Resources.StringTable.GetString2333());
			this.optionsGroupBox.Location = new Point(8, 32);
			this.optionsGroupBox.Name = Resources.StringTable.GetString2129();
			this.helpProvider.SetShowHelp(this.optionsGroupBox, true);
			this.optionsGroupBox.Size = new Size(158, 144);
			this.optionsGroupBox.TabIndex = 12;
			this.optionsGroupBox.TabStop = false;
			this.optionsGroupBox.Text = Resources.StringTable.GetString2334();
			this.helpProvider.SetHelpString(this.fullPathRadioButton, Resources.StringTable.GetString2335());
			this.fullPathRadioButton.Location = new Point(24, 96);
			this.fullPathRadioButton.Name = Resources.StringTable.GetString2336();
			this.helpProvider.SetShowHelp(this.fullPathRadioButton, true);
			this.fullPathRadioButton.Size = new Size(80, 19);
			this.fullPathRadioButton.TabIndex = 1;
			this.fullPathRadioButton.Text = Resources.StringTable.GetString2337();
			this.toolTip.SetToolTip(this.fullPathRadioButton, Resources.StringTable.GetString2335());
			this.fullPathRadioButton.CheckedChanged += this.Option_Changed;
			this.helpProvider.SetHelpString(this.fileNameRadioButton, Resources.StringTable.GetString2338());
			this.fileNameRadioButton.Location = new Point(24, 114);
			this.fileNameRadioButton.Name = Resources.StringTable.GetString2339();
			this.helpProvider.SetShowHelp(this.fileNameRadioButton, true);
			this.fileNameRadioButton.Size = new Size(96, 19);
			this.fileNameRadioButton.TabIndex = 2;
			this.fileNameRadioButton.Text = Resources.StringTable.GetString2340();
			this.toolTip.SetToolTip(this.fileNameRadioButton, Resources.StringTable.GetString2338());
			this.fileNameRadioButton.CheckedChanged += this.Option_Changed;
			this.helpProvider.SetHelpString(this.pathCheckBox, Resources.StringTable.GetString2341());
			this.pathCheckBox.Location = new Point(16, 72);
			this.pathCheckBox.Name = Resources.StringTable.GetString2342();
			this.helpProvider.SetShowHelp(this.pathCheckBox, true);
			this.pathCheckBox.Size = new Size(96, 19);
			this.pathCheckBox.TabIndex = 0;
			this.pathCheckBox.Text = Resources.StringTable.GetString2343();
			this.toolTip.SetToolTip(this.pathCheckBox, Resources.StringTable.GetString2341());
			this.pathCheckBox.CheckedChanged += this.Option_Changed;
			this.startNumberUpDown.Location = new Point(96, 23);
			this.helpProvider.SetHelpString(this.startNumberUpDown, Resources.StringTable.GetString2344());
			this.startNumberUpDown.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.startNumberUpDown.Maximum = new decimal(new int[]
			{
				99999,
				0,
				0,
				0
			});
			this.startNumberUpDown.Name = Resources.StringTable.GetString2345();
			this.helpProvider.SetShowHelp(this.startNumberUpDown, true);
			this.startNumberUpDown.Size = new Size(56, 19);
			this.startNumberUpDown.TabIndex = 1;
			this.toolTip.SetToolTip(this.startNumberUpDown, Resources.StringTable.GetString2344());
			this.startNumberUpDown.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.startNumberUpDown.ValueChanged += this.Option_Changed;
			this.detailsCheckBox.Location = new Point(16, 48);
			this.helpProvider.SetHelpString(this.detailsCheckBox, Resources.StringTable.GetString2346());
			this.detailsCheckBox.Name = Resources.StringTable.GetString2347();
			this.helpProvider.SetShowHelp(this.detailsCheckBox, true);
			this.detailsCheckBox.Size = new Size(96, 19);
			this.detailsCheckBox.TabIndex = 2;
			this.detailsCheckBox.Text = Resources.StringTable.GetString2348();
			this.toolTip.SetToolTip(this.detailsCheckBox, Resources.StringTable.GetString2346());
			this.detailsCheckBox.CheckedChanged += this.Option_Changed;
			this.numberingCheckBox.Location = new Point(16, 24);
			this.helpProvider.SetHelpString(this.numberingCheckBox, Resources.StringTable.GetString2349());
			this.numberingCheckBox.Name = Resources.StringTable.GetString2350();
			this.helpProvider.SetShowHelp(this.numberingCheckBox, true);
			this.numberingCheckBox.Size = new Size(74, 19);
			this.numberingCheckBox.TabIndex = 0;
			this.numberingCheckBox.Text = Resources.StringTable.GetString2351();
			this.toolTip.SetToolTip(this.numberingCheckBox, Resources.StringTable.GetString2349());
			this.numberingCheckBox.CheckedChanged += this.Option_Changed;
			this.previewLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.previewLabel.BackColor = SystemColors.Window;
			this.previewLabel.BorderStyle = BorderStyle.Fixed3D;
			this.helpProvider.SetHelpString(this.previewLabel, Resources.StringTable.GetString2352());
			this.previewLabel.Location = new Point(8, 16);
			this.previewLabel.Name = Resources.StringTable.GetString2353();
			this.helpProvider.SetShowHelp(this.previewLabel, true);
			this.previewLabel.Size = new Size(272, 116);
			this.previewLabel.TabIndex = 8;
			this.toolTip.SetToolTip(this.previewLabel, Resources.StringTable.GetString2352());
			this.helpButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.helpButton.Location = new Point(235, 188);
			this.helpButton.Name = Resources.StringTable.GetString2157();
			this.helpButton.Size = new Size(75, 24);
			this.helpButton.TabIndex = 15;
			this.helpButton.Text = Resources.StringTable.GetString2287();
			this.helpButton.UseVisualStyleBackColor = true;
			this.helpButton.Click += this.HelpButton_Click;
			this.headerLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.headerLabel.BackColor = SystemColors.InfoText;
			this.headerLabel.ForeColor = SystemColors.Control;
			this.headerLabel.Location = new Point(0, 0);
			this.headerLabel.Name = Resources.StringTable.String414();
			this.headerLabel.Size = new Size(469, 24);
			this.headerLabel.TabIndex = 18;
			this.headerLabel.Text = Resources.StringTable.GetString1488();
			this.headerLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.previewGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.previewGroupBox.Controls.Add(this.previewLabel);
			this.previewGroupBox.Location = new Point(172, 32);
			this.previewGroupBox.Name = Resources.StringTable.GetString2354();
			this.previewGroupBox.Size = new Size(288, 144);
			this.previewGroupBox.TabIndex = 17;
			this.previewGroupBox.TabStop = false;
			this.previewGroupBox.Text = Resources.StringTable.GetString2355();
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(468, 219);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.headerLabel);
			this.Controls.Add(this.yesButton);
			this.Controls.Add(this.noButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.optionsGroupBox);
			this.Controls.Add(this.previewGroupBox);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)componentResourceManager.GetObject(Resources.StringTable.GetString1839());
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = Resources.StringTable.GetString2356();
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Resources.StringTable.GetString2357();
			this.Load += this.ExportOptionsForm_Load;
			this.FormClosing += this.ExportOptionsForm_Closing;
			this.optionsGroupBox.ResumeLayout(false);
			((ISupportInitialize)this.startNumberUpDown).EndInit();
			this.previewGroupBox.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
