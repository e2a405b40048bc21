/*
 * Supplies a dark ProfessionalColorTable for tool strip and menu painting, an about box, and a
 * dialog that edits a CommandMenuItem. The about box leaves its name, company, product and version
 * labels public and empty for the caller to fill, and on load replaces the author text unless
 * fenbeTix.fenbeTix.KeepAuthorText is set. The options dialog copies the passed CommandMenuItem
 * into a CommandListEditor when it is built. Clear and Defaults reload only the editor after a Yes
 * in a confirmation dialog, and OK writes the editor back into that same object. Both forms read
 * shared settings, logging and help through static members of fenbeTix.fenbeTix.
 */
namespace App.Ui
{
    using App.Dialogs;
    using App.FileTree;
    using Resources;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// A renderer such as ToolStripProfessionalRenderer asks this table for each color it paints,
    /// and every override returns a fixed RGB value whatever the system theme.
    /// </summary>
    public class DarkColorTable : ProfessionalColorTable
    {
        public DarkColorTable()
        {
            // Each override returns a constant, so this flag can only affect colors that the base
            // table still supplies itself.
            base.UseSystemColors = false;
        }

        /// <summary>
        /// Begin, Middle and End return the same (45, 45, 48), so the renderer's gradient comes out
        /// as a flat fill; the other gradient triples in this class follow the same pattern.
        /// </summary>
        public override Color ButtonCheckedGradientBegin
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ButtonCheckedGradientEnd
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ButtonCheckedGradientMiddle
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ButtonCheckedHighlight
        {
            get
            {
                return Color.FromArgb(0xff, 0, 0);
            }
        }

        public override Color ButtonCheckedHighlightBorder
        {
            get
            {
                return Color.FromArgb(0xff, 0, 0);
            }
        }

        public override Color ButtonPressedBorder
        {
            get
            {
                return Color.FromArgb(0xff, 0, 0);
            }
        }

        public override Color ButtonPressedGradientBegin
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ButtonPressedGradientEnd
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ButtonPressedGradientMiddle
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ButtonPressedHighlight
        {
            get
            {
                return Color.FromArgb(0xff, 0, 0);
            }
        }

        public override Color ButtonPressedHighlightBorder
        {
            get
            {
                return Color.FromArgb(0xff, 0, 0);
            }
        }

        public override Color ButtonSelectedBorder
        {
            get
            {
                // The border of a hovered button is blue (0, 122, 204), which sets it apart from
                // the grey fills around it.
                return Color.FromArgb(0, 0x7a, 0xcc);
            }
        }

        /// <summary>
        /// The hover fill (62, 62, 64) is a step lighter than the base (45, 45, 48), so the item
        /// under the mouse stands out against the strip.
        /// </summary>
        public override Color ButtonSelectedGradientBegin
        {
            get
            {
                return Color.FromArgb(0x3e, 0x3e, 0x40);
            }
        }

        public override Color ButtonSelectedGradientEnd
        {
            get
            {
                return Color.FromArgb(0x3e, 0x3e, 0x40);
            }
        }

        public override Color ButtonSelectedGradientMiddle
        {
            get
            {
                return Color.FromArgb(0x3e, 0x3e, 0x40);
            }
        }

        public override Color ButtonSelectedHighlight
        {
            get
            {
                return Color.FromArgb(0xff, 0, 0);
            }
        }

        public override Color ButtonSelectedHighlightBorder
        {
            get
            {
                return Color.FromArgb(0x42, 0x42, 70);
            }
        }

        public override Color CheckBackground
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color CheckPressedBackground
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color CheckSelectedBackground
        {
            get
            {
                return Color.FromArgb(0x3e, 0x3e, 0x40);
            }
        }

        public override Color GripDark
        {
            get
            {
                // The grip is painted from this dark and light pair, (70, 70, 74) against the
                // strip color (45, 45, 48).
                return Color.FromArgb(70, 70, 0x4a);
            }
        }

        public override Color GripLight
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ImageMarginGradientBegin
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ImageMarginGradientEnd
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ImageMarginGradientMiddle
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ImageMarginRevealedGradientBegin
        {
            get
            {
                return Color.FromArgb(0xff, 0, 0);
            }
        }

        public override Color ImageMarginRevealedGradientEnd
        {
            get
            {
                return Color.FromArgb(0xff, 0, 0);
            }
        }

        public override Color ImageMarginRevealedGradientMiddle
        {
            get
            {
                return Color.FromArgb(0xff, 0, 0);
            }
        }

        public override Color MenuBorder
        {
            get
            {
                return Color.FromArgb(0x3e, 0x3e, 0x40);
            }
        }

        public override Color MenuItemBorder
        {
            get
            {
                return Color.FromArgb(0x3e, 0x3e, 0x40);
            }
        }

        /// <summary>
        /// A pressed top-level menu item drops to (27, 27, 28), darker than the strip, while a
        /// hovered one uses the lighter (62, 62, 64).
        /// </summary>
        public override Color MenuItemPressedGradientBegin
        {
            get
            {
                return Color.FromArgb(0x1b, 0x1b, 0x1c);
            }
        }

        public override Color MenuItemPressedGradientEnd
        {
            get
            {
                return Color.FromArgb(0x1b, 0x1b, 0x1c);
            }
        }

        public override Color MenuItemPressedGradientMiddle
        {
            get
            {
                return Color.FromArgb(0x1b, 0x1b, 0x1c);
            }
        }

        public override Color MenuItemSelected
        {
            get
            {
                // This shade (51, 51, 52) lies between the base (45, 45, 48) and the hover fill
                // (62, 62, 64).
                return Color.FromArgb(0x33, 0x33, 0x34);
            }
        }

        public override Color MenuItemSelectedGradientBegin
        {
            get
            {
                return Color.FromArgb(0x3e, 0x3e, 0x40);
            }
        }

        public override Color MenuItemSelectedGradientEnd
        {
            get
            {
                return Color.FromArgb(0x3e, 0x3e, 0x40);
            }
        }

        public override Color MenuStripGradientBegin
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color MenuStripGradientEnd
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color OverflowButtonGradientBegin
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color OverflowButtonGradientEnd
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color OverflowButtonGradientMiddle
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color RaftingContainerGradientBegin
        {
            get
            {
                return Color.FromArgb(0xff, 0, 0);
            }
        }

        public override Color RaftingContainerGradientEnd
        {
            get
            {
                return Color.FromArgb(0xff, 0, 0);
            }
        }

        public override Color SeparatorDark
        {
            get
            {
                // The two separator lines use (62, 62, 64) and (70, 70, 74), both lighter than the
                // background, so the line stays visible on the dark strip.
                return Color.FromArgb(0x3e, 0x3e, 0x40);
            }
        }

        public override Color SeparatorLight
        {
            get
            {
                return Color.FromArgb(70, 70, 0x4a);
            }
        }

        public override Color StatusStripGradientBegin
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color StatusStripGradientEnd
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ToolStripBorder
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ToolStripContentPanelGradientBegin
        {
            get
            {
                return Color.FromArgb(0xff, 0, 0);
            }
        }

        public override Color ToolStripContentPanelGradientEnd
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ToolStripDropDownBackground
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ToolStripGradientBegin
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ToolStripGradientEnd
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ToolStripGradientMiddle
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ToolStripPanelGradientBegin
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }

        public override Color ToolStripPanelGradientEnd
        {
            get
            {
                return Color.FromArgb(0x2d, 0x2d, 0x30);
            }
        }
    }

    public class AboutForm : Form
    {
        private IContainer components = null;
        private GroupBox supportGroupBox;
        private Label supportNoteLabel;
        private LinkLabel supportLink;
        private Label supportCaptionLabel;
        private Label websiteLabel;
        private LinkLabel websiteLink;
        private Button closeButton;
        /// <summary>
        /// These labels are public and get no Text in InitializeComponent, so the code that creates
        /// the form must set them before showing it.
        /// </summary>
        public Label AuthorLabel;
        public Label ProductLabel;
        private PictureBox iconPictureBox;
        public Label NameLabel;
        public Label CompanyLabel;
        public Label VersionLabel;

        public AboutForm()
        {
            this.InitializeComponent();
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            // When the setting is false, any author text the caller put in the label before
            // showing the form is overwritten here.
            if (!fenbeTix.fenbeTix.KeepAuthorText)
            {
                this.AuthorLabel.Text = StringTable.DefaultAuthorText();
            }
            // Enter and Escape both act on the close button, and it also starts with the focus.
            base.AcceptButton = this.closeButton;
            base.CancelButton = this.closeButton;
            base.ActiveControl = this.closeButton;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ((LinkLabel) sender).LinkVisited = true;
                // The link's visible text is handed to the shell as the target, so both links
                // share this handler and each label's text must be something Process.Start can
                // launch.
                Process.Start(((LinkLabel) sender).Text);
            }
            catch (Exception exception)
            {
                // A failure to launch is logged as two entries, the message with the error text
                // and then the stack trace, and the form stays open.
                fenbeTix.fenbeTix.LogMessage(0, true, StringTable.LinkOpenErrorText() + exception.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, exception.StackTrace);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // In AboutForm nothing assigns components, so it stays null and this check skips its
            // disposal.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions are fixed pixels because AutoScaleMode is None. The support group box sits at
        /// (8, 106) with size 414 by 66, so it ends at x 422 and y 172 inside the 430 by 180 client
        /// area, leaving an 8 pixel margin. It is anchored on all four sides, although
        /// FixedToolWindow keeps the user from resizing the form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
            this.supportGroupBox = new GroupBox();
            this.supportNoteLabel = new Label();
            this.supportLink = new LinkLabel();
            this.supportCaptionLabel = new Label();
            this.websiteLabel = new Label();
            this.websiteLink = new LinkLabel();
            this.closeButton = new Button();
            this.AuthorLabel = new Label();
            this.ProductLabel = new Label();
            this.iconPictureBox = new PictureBox();
            this.NameLabel = new Label();
            this.CompanyLabel = new Label();
            this.VersionLabel = new Label();
            this.supportGroupBox.SuspendLayout();
            ((ISupportInitialize) this.iconPictureBox).BeginInit();
            base.SuspendLayout();
            this.supportGroupBox.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right) | AnchorStyles.Top;
            this.supportGroupBox.Controls.Add(this.supportNoteLabel);
            this.supportGroupBox.Controls.Add(this.supportLink);
            this.supportGroupBox.Controls.Add(this.supportCaptionLabel);
            this.supportGroupBox.Location = new Point(8, 0x6a);
            this.supportGroupBox.Name = StringTable.SupportGroupBoxName();
            this.supportGroupBox.Size = new Size(0x19e, 0x42);
            this.supportGroupBox.TabIndex = 0x13;
            this.supportGroupBox.TabStop = false;
            this.supportGroupBox.Text = StringTable.SupportGroupBoxText();
            this.supportNoteLabel.AutoSize = true;
            this.supportNoteLabel.Location = new Point(13, 40);
            this.supportNoteLabel.Name = StringTable.SupportNoteLabelName();
            this.supportNoteLabel.Size = new Size(0x152, 12);
            this.supportNoteLabel.TabIndex = 2;
            this.supportNoteLabel.Text = StringTable.SupportNoteText();
            this.supportLink.AutoSize = true;
            this.supportLink.Location = new Point(0x80, 0x18);
            this.supportLink.Name = StringTable.SupportLinkName();
            this.supportLink.Size = new Size(0xa1, 12);
            this.supportLink.TabIndex = 1;
            this.supportLink.TabStop = true;
            this.supportLink.Text = StringTable.SupportLinkText();
            this.supportLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Link_LinkClicked);
            this.supportCaptionLabel.AutoSize = true;
            this.supportCaptionLabel.Location = new Point(13, 0x18);
            this.supportCaptionLabel.Name = StringTable.SupportCaptionLabelName();
            this.supportCaptionLabel.Size = new Size(0x74, 12);
            this.supportCaptionLabel.TabIndex = 0;
            this.supportCaptionLabel.Text = StringTable.SupportCaptionText();
            this.websiteLabel.AutoSize = true;
            this.websiteLabel.Location = new Point(0x40, 70);
            this.websiteLabel.Name = StringTable.WebsiteLabelName();
            this.websiteLabel.Size = new Size(0x45, 12);
            this.websiteLabel.TabIndex = 0x12;
            this.websiteLabel.Text = StringTable.WebsiteLabelText();
            this.websiteLink.AutoSize = true;
            this.websiteLink.Location = new Point(0x88, 70);
            this.websiteLink.Name = StringTable.WebsiteLinkName();
            this.websiteLink.Size = new Size(0x93, 12);
            this.websiteLink.TabIndex = 0x11;
            this.websiteLink.TabStop = true;
            this.websiteLink.Text = StringTable.WebsiteLinkText();
            this.websiteLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Link_LinkClicked);
            this.closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.closeButton.Location = new Point(0x15c, 0x53);
            this.closeButton.Name = StringTable.OkButtonName();
            this.closeButton.Size = new Size(0x4a, 0x18);
            this.closeButton.TabIndex = 12;
            this.closeButton.Text = StringTable.CloseButtonText();
            this.closeButton.UseVisualStyleBackColor = true;
            this.AuthorLabel.Location = new Point(0x40, 0x56);
            this.AuthorLabel.Name = StringTable.AuthorLabelName();
            this.AuthorLabel.Size = new Size(0x100, 13);
            this.AuthorLabel.TabIndex = 0x10;
            this.AuthorLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.ProductLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ProductLabel.Location = new Point(0x40, 0x36);
            this.ProductLabel.Name = StringTable.ProductLabelName();
            this.ProductLabel.Size = new Size(0x166, 13);
            this.ProductLabel.TabIndex = 15;
            this.ProductLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.iconPictureBox.BackColor = SystemColors.Control;
            this.iconPictureBox.Image = (Image) IconResources.AppIcon();
            this.iconPictureBox.Location = new Point(8, 12);
            this.iconPictureBox.Name = StringTable.IconPictureBoxName();
            this.iconPictureBox.Size = new Size(0x30, 0x30);
            this.iconPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.iconPictureBox.TabIndex = 14;
            this.iconPictureBox.TabStop = false;
            this.NameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.NameLabel.Location = new Point(0x40, 8);
            this.NameLabel.Name = StringTable.NameLabelName();
            this.NameLabel.Size = new Size(0x166, 13);
            this.NameLabel.TabIndex = 13;
            this.NameLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.CompanyLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.CompanyLabel.Location = new Point(0x40, 0x18);
            this.CompanyLabel.Name = StringTable.CompanyLabelName();
            this.CompanyLabel.Size = new Size(0x166, 13);
            this.CompanyLabel.TabIndex = 20;
            this.CompanyLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.VersionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.VersionLabel.Location = new Point(0x40, 40);
            this.VersionLabel.Name = StringTable.VersionLabelName();
            this.VersionLabel.Size = new Size(0x166, 13);
            this.VersionLabel.TabIndex = 0x15;
            this.VersionLabel.TextAlign = ContentAlignment.MiddleLeft;
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x1ae, 180);
            base.Controls.Add(this.VersionLabel);
            base.Controls.Add(this.CompanyLabel);
            base.Controls.Add(this.supportGroupBox);
            base.Controls.Add(this.websiteLabel);
            base.Controls.Add(this.websiteLink);
            base.Controls.Add(this.closeButton);
            base.Controls.Add(this.AuthorLabel);
            base.Controls.Add(this.ProductLabel);
            base.Controls.Add(this.iconPictureBox);
            base.Controls.Add(this.NameLabel);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Icon = (Icon) resources.GetObject(StringTable.IconResourceKey());
            base.Name = StringTable.AboutFormName();
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.AboutFormTitle();
            base.Load += new EventHandler(this.AboutForm_Load);
            this.supportGroupBox.ResumeLayout(false);
            this.supportGroupBox.PerformLayout();
            ((ISupportInitialize) this.iconPictureBox).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }

    public class OptionsForm : Form
    {
        /// <summary>
        /// This is the object the dialog edits. It is read into the editor in the constructor and
        /// written only by OkButton_Click.
        /// </summary>
        public CommandMenuItem Document;
        /// <summary>
        /// This holds the caller's starting value until Load copies it into the check box. After
        /// that it follows every toggle at once, whichever button closes the dialog.
        /// </summary>
        public bool AdvancedEnabled;
        private IContainer components = null;
        private CommandListEditor editor;
        private Button clearButton;
        private Button defaultsButton;
        private Button helpButton;
        private Button cancelButton;
        private Button okButton;
        private ToolTip toolTip;
        private CheckBox enableCheckBox;
        private GroupBox editorGroupBox;

        public OptionsForm(string title, CommandMenuItem document, bool advancedEnabled)
        {
            // The controls must exist before the editor is loaded below.
            this.InitializeComponent();
            // This runs after InitializeComponent, so the caller's title replaces the one set
            // there.
            this.Text = title;
            this.Document = document;
            this.editor.LoadItems(this.Document);
            this.AdvancedEnabled = advancedEnabled;
        }

        private void OptionsForm_Load(object sender, EventArgs e)
        {
            // A null DialogFont keeps the font from InitializeComponent. The confirmation dialogs
            // are given this.Font, so they inherit whichever font is chosen here.
            if (fenbeTix.fenbeTix.DialogFont != null)
            {
                this.Font = fenbeTix.fenbeTix.DialogFont;
            }
            base.AcceptButton = this.cancelButton;
            base.CancelButton = this.cancelButton;
            base.ActiveControl = this.cancelButton;
            // This fires CheckedChanged only when the value changes, so the handler is also
            // called directly to sync the buttons and the group box for a false value.
            this.enableCheckBox.Checked = this.AdvancedEnabled;
            this.EnableCheckBox_CheckedChanged(this.enableCheckBox, EventArgs.Empty);
        }

        public new void Refresh()
        {
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form. The editor is saved first, so the caller
            // sees the edited Document once ShowDialog returns OK.
            this.editor.SaveItems(this.Document);
            base.DialogResult = DialogResult.OK;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel, so it closes the dialog
            // without writing to Document.
            base.DialogResult = DialogResult.Cancel;
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            fenbeTix.fenbeTix.ShowHelpTopic(fenbeTix.fenbeTix.OptionsHelpTopic);
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            // The dialog takes this form's font. The numeric and DialogResult arguments pass on as
            // given, and the code below treats only Yes as consent.
            MessageDialog dialog = new MessageDialog(StringTable.ClearConfirmText(), StringTable.GetString0(), StringTable.ClearButtonText(), this.Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No);
            dialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
            DialogResult result = dialog.ShowDialog();
            // The result is already held in a local, so disposing before the check does not lose
            // it.
            dialog.Dispose();
            if (result == DialogResult.Yes)
            {
                // A newly constructed CommandMenuItem replaces what the editor shows. Document
                // itself is left as it was unless OK is pressed afterwards.
                this.editor.LoadItems(new CommandMenuItem());
            }
        }

        /// <summary>
        /// Loads the registry's DefaultScale into the editor after a Yes. As with Clear, nothing
        /// is saved until OK.
        /// </summary>
        private void DefaultsButton_Click(object sender, EventArgs e)
        {
            MessageDialog dialog = new MessageDialog(StringTable.ResetConfirmText(), StringTable.GetString0(), StringTable.ResetConfirmButtonText(), this.Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No);
            dialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
            DialogResult result = dialog.ShowDialog();
            dialog.Dispose();
            if (result == DialogResult.Yes)
            {
                this.editor.LoadItems(fenbeTix.fenbeTix.ExtensionRegistry.DefaultScale);
            }
        }

        private void EnableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool checked1;
            // The chained assignment gives both buttons, the group box and AdvancedEnabled the
            // same Checked value. For example, unchecking disables Clear, Defaults and the editor
            // together.
            this.clearButton.Enabled = checked1 = this.defaultsButton.Enabled = this.enableCheckBox.Checked;
            this.editorGroupBox.Enabled = checked1;
            // Because the field changes here and not in OkButton_Click, a caller reading it after
            // Cancel sees the last toggled state.
            this.AdvancedEnabled = checked1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // Here components holds the ToolTip, so disposing it releases the tooltip as well.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The editor group box starts disabled, and the Load handler enables it only when
        /// AdvancedEnabled is true. The bottom buttons sit at y 319 with height 23, ending at 342
        /// in a 351 pixel high client area. OK starts at x 497 with width 75, ending 12 pixels
        /// short of the 584 pixel width. Tab order runs OK, Cancel, Help, Defaults, Clear, the
        /// check box and then the group box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionsForm));
            this.clearButton = new Button();
            this.defaultsButton = new Button();
            this.helpButton = new Button();
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.toolTip = new ToolTip(this.components);
            this.enableCheckBox = new CheckBox();
            this.editorGroupBox = new GroupBox();
            this.editor = new CommandListEditor();
            this.editorGroupBox.SuspendLayout();
            base.SuspendLayout();
            this.clearButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.clearButton.Location = new Point(12, 0x13f);
            this.clearButton.Name = StringTable.ClearButtonName();
            this.clearButton.Size = new Size(0x4b, 0x17);
            this.clearButton.TabIndex = 5;
            this.clearButton.Text = StringTable.ClearButtonText();
            this.toolTip.SetToolTip(this.clearButton, StringTable.ClearButtonToolTip());
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new EventHandler(this.ClearButton_Click);
            this.defaultsButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.defaultsButton.Location = new Point(0x5d, 0x13f);
            this.defaultsButton.Name = StringTable.DefaultsButtonName();
            this.defaultsButton.Size = new Size(0x9c, 0x17);
            this.defaultsButton.TabIndex = 4;
            this.defaultsButton.Text = StringTable.DefaultsButtonText();
            this.toolTip.SetToolTip(this.defaultsButton, StringTable.DefaultsButtonToolTip());
            this.defaultsButton.UseVisualStyleBackColor = true;
            this.defaultsButton.Click += new EventHandler(this.DefaultsButton_Click);
            this.helpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.helpButton.Location = new Point(0x15b, 0x13f);
            this.helpButton.Name = StringTable.HelpButtonName();
            this.helpButton.Size = new Size(0x4b, 0x17);
            this.helpButton.TabIndex = 3;
            this.helpButton.Text = StringTable.HelpButtonText();
            this.toolTip.SetToolTip(this.helpButton, StringTable.HelpButtonToolTip());
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new EventHandler(this.HelpButton_Click);
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(0x1a6, 0x13f);
            this.cancelButton.Name = StringTable.CancelButtonName();
            this.cancelButton.Size = new Size(0x4b, 0x17);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = StringTable.CachedString962();
            this.toolTip.SetToolTip(this.cancelButton, StringTable.CancelButtonToolTip());
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.Location = new Point(0x1f1, 0x13f);
            this.okButton.Name = StringTable.OkButtonName();
            this.okButton.Size = new Size(0x4b, 0x17);
            this.okButton.TabIndex = 1;
            this.okButton.Text = StringTable.CachedString875();
            this.toolTip.SetToolTip(this.okButton, StringTable.OkButtonToolTip());
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.OkButton_Click);
            this.enableCheckBox.AutoSize = true;
            this.enableCheckBox.Location = new Point(0x1b, 11);
            this.enableCheckBox.Name = StringTable.EnableCheckBoxName();
            this.enableCheckBox.Size = new Size(0x7b, 0x10);
            this.enableCheckBox.TabIndex = 6;
            this.enableCheckBox.Text = StringTable.EnableCheckBoxText();
            this.enableCheckBox.UseVisualStyleBackColor = true;
            this.enableCheckBox.CheckedChanged += new EventHandler(this.EnableCheckBox_CheckedChanged);
            this.editorGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.editorGroupBox.Controls.Add(this.editor);
            this.editorGroupBox.Enabled = false;
            this.editorGroupBox.Location = new Point(12, 12);
            this.editorGroupBox.Name = StringTable.EditorGroupBoxName();
            this.editorGroupBox.Size = new Size(0x230, 0x12d);
            this.editorGroupBox.TabIndex = 7;
            this.editorGroupBox.TabStop = false;
            this.editor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.editor.Location = new Point(11, 0x12);
            this.editor.Name = StringTable.EditorName();
            this.editor.Size = new Size(0x21f, 0x115);
            this.editor.TabIndex = 0;
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x248, 0x15f);
            base.Controls.Add(this.enableCheckBox);
            base.Controls.Add(this.defaultsButton);
            base.Controls.Add(this.clearButton);
            base.Controls.Add(this.editorGroupBox);
            base.Controls.Add(this.helpButton);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.okButton);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) resources.GetObject(StringTable.IconResourceKey());
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = StringTable.OptionsFormName();
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.OptionsFormTitle();
            base.Load += new EventHandler(this.OptionsForm_Load);
            this.editorGroupBox.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
