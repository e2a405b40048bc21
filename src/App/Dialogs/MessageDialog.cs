/*
 * Builds and shows a modal message box with up to three result buttons, up to five check boxes
 * with tool tips, a row of up to five radio-button choices and one optional drop-down list, and
 * reports what the user picked. The many constructors only fill in defaults and forward to
 * Initialize, which runs InitializeComponent and then labels, shows or hides each control; the
 * first constructor does its own smaller setup instead. While the dialog is open, the check-box
 * handlers copy each box into a public field, and a button click sets DialogResult from the result
 * stored in that button's Tag. FormClosed copies the radio and combo state into SelectedChoice and
 * SavedComboIndex. Callers read those fields after ShowDialog returns, and ShowDialog gives the
 * focus back to the control that held it before.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Media;
using System.Security.Permissions;
using Resources;

namespace App.Dialogs
{
	/// <summary>
	/// Results are public fields rather than return values: SelectedButton, the five option flags,
	/// SelectedChoice and SavedComboIndex are filled while the dialog runs or as it closes, so they
	/// are read after ShowDialog returns, while ShowDialog's DialogResult carries the Tag of the
	/// clicked button.
	/// </summary>
	public class MessageDialog : Form
	{
		/// <summary>
		/// Adds one window-class style bit to the parameters the base Form builds; the form reads
		/// CreateParams when its window handle is created, so the bit applies from the first show
		/// and on any later re-creation of the handle.
		/// </summary>
		protected override CreateParams CreateParams
		{
			// LinkDemand checks only the immediate caller, once, when that caller is linked to
			// this getter; that caller must hold unmanaged-code permission.
			[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
			get
			{
				CreateParams createParams = base.CreateParams;
				// The bit is ORed in rather than assigned, so every class-style bit the base
				// already set is kept.
				createParams.ClassStyle |= 512;
				return createParams;
			}
		}

		public void ResetState()
		{
		}

		/// <summary>
		/// Shows the dialog modally and then gives the focus back to the control that had it, as
		/// the window system does when a modal window closes: the callers ask which control has
		/// the focus once the dialog is gone.
		/// </summary>
		public new DialogResult ShowDialog()
		{
			// Stays null when no other open form holds the focus, and then nothing is refocused
			// after the dialog closes.
			Control focused = null;
			// Every open form except this one is checked and the loop does not stop at a match, so
			// if more than one form reports ContainsFocus, the last one in Application.OpenForms
			// wins.
			foreach (Form form in Application.OpenForms)
			{
				if (form != this && form.ContainsFocus)
				{
					// The body is empty; the for header does the walk, stepping from the form into
					// its ActiveControl while the current control is a ContainerControl that has
					// one. For a form whose active control is a user control whose active control
					// is a text box, the walk stops at the text box, because a text box is not a
					// ContainerControl.
					for (focused = form; focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null; focused = ((ContainerControl)focused).ActiveControl)
					{
					}
				}
			}
			// This method hides Form.ShowDialog with new instead of overriding it, so only calls
			// made through a MessageDialog-typed reference get the focus restoring; a call through
			// a Form reference goes straight to the base method.
			DialogResult result = base.ShowDialog();
			if (focused != null)
			{
				// Runs only after base.ShowDialog has returned, when the modal loop is over and
				// the dialog no longer holds the focus.
				focused.Focus();
			}
			return result;
		}

		/// <summary>
		/// Sets up the dialog from explicit button texts without going through Initialize: a null
		/// text hides and disables that button, and any other text is shown as given, with its
		/// result stored in Tag for the click handlers. icon must not be null, since ToBitmap is
		/// called on it. Option boxes two to five are shown only when their text differs from the
		/// value StringTable.GetString0 returns, and their Checked state is left as the designer
		/// set it. The font, choice label, radio buttons and combo boxes are not touched here.
		/// </summary>
		public MessageDialog(bool playSound, string message, string caption, Icon icon, int defaultButton, string firstText, DialogResult firstResult, string secondText, DialogResult secondResult, string thirdText, DialogResult thirdResult, string secondOptionText, string secondOptionToolTip, string thirdOptionText, string thirdOptionToolTip, string fourthOptionText, string fourthOptionToolTip, string fifthOptionText, string fifthOptionToolTip)
		{
			// Must come first, because it creates every control that is assigned below.
			this.InitializeComponent();
			this.PlaySound = playSound;
			this.messageLabel.Text = message;
			base.Text = caption;
			base.Icon = icon;
			// The picture box needs an Image, so a bitmap copy is shown there, while the Icon
			// object itself becomes the window icon that MessageDialog_Load later compares.
			this.iconPictureBox.Image = icon.ToBitmap();
			if (firstText != null)
			{
				this.firstButton.Text = firstText;
				// An assignment expression yields the value it assigned, so Visible and Enabled
				// both get true in one statement.
				this.firstButton.Visible = (this.firstButton.Enabled = true);
				this.firstButton.Tag = firstResult;
			}
			else
			{
				this.firstButton.Visible = (this.firstButton.Enabled = false);
			}
			if (secondText != null)
			{
				this.secondButton.Text = secondText;
				this.secondButton.Visible = (this.secondButton.Enabled = true);
				this.secondButton.Tag = secondResult;
			}
			else
			{
				this.secondButton.Visible = (this.secondButton.Enabled = false);
			}
			if (thirdText != null)
			{
				this.thirdButton.Text = thirdText;
				this.thirdButton.Visible = (this.thirdButton.Enabled = true);
				this.thirdButton.Tag = thirdResult;
			}
			else
			{
				this.thirdButton.Visible = (this.thirdButton.Enabled = false);
			}
			// String != in C# compares contents rather than references, so any text equal to the
			// StringTable.GetString0 value hides the box, however that text was built.
			if (secondOptionText != StringTable.GetString0())
			{
				this.secondOptionCheckBox.Text = secondOptionText;
				this.toolTip.SetToolTip(this.secondOptionCheckBox, secondOptionToolTip);
			}
			else
			{
				this.secondOptionCheckBox.Visible = false;
			}
			if (thirdOptionText != StringTable.GetString0())
			{
				this.thirdOptionCheckBox.Text = thirdOptionText;
				this.toolTip.SetToolTip(this.thirdOptionCheckBox, thirdOptionToolTip);
			}
			else
			{
				this.thirdOptionCheckBox.Visible = false;
			}
			if (fourthOptionText != StringTable.GetString0())
			{
				this.fourthOptionCheckBox.Text = fourthOptionText;
				this.toolTip.SetToolTip(this.fourthOptionCheckBox, fourthOptionToolTip);
			}
			else
			{
				this.fourthOptionCheckBox.Visible = false;
			}
			if (fifthOptionText != StringTable.GetString0())
			{
				this.fifthOptionCheckBox.Text = fifthOptionText;
				this.toolTip.SetToolTip(this.fifthOptionCheckBox, fifthOptionToolTip);
			}
			else
			{
				this.fifthOptionCheckBox.Visible = false;
			}
			// Values other than 1, 2 or 3 set neither ActiveControl nor AcceptButton. Unlike
			// Initialize, this path also sets AcceptButton, so pressing Enter clicks the default
			// button and runs its Click handler.
			if (defaultButton == 1)
			{
				base.ActiveControl = this.firstButton;
				base.AcceptButton = this.firstButton;
			}
			if (defaultButton == 2)
			{
				base.ActiveControl = this.secondButton;
				base.AcceptButton = this.secondButton;
			}
			if (defaultButton == 3)
			{
				base.ActiveControl = this.thirdButton;
				base.AcceptButton = this.thirdButton;
			}
		}

		/// <summary>
		/// Maps a standard DialogResult to the caption for its button, read from StringTable. A
		/// value without a case, such as None, returns the StringTable.GetString0 value unchanged.
		/// Initialize calls this when a button's own text equals that value, so the caption then
		/// depends on the result alone.
		/// </summary>
		public string GetButtonText(DialogResult result)
		{
			string text = StringTable.GetString0();
			switch (result)
			{
			case DialogResult.Abort:
				text = StringTable.eF();
				break;
			case DialogResult.Cancel:
				text = StringTable.CachedString962();
				break;
			case DialogResult.Ignore:
				text = StringTable.atQ();
				break;
			case DialogResult.No:
				text = StringTable.atq();
				break;
			case DialogResult.OK:
				text = StringTable.uE();
				break;
			case DialogResult.Retry:
				text = StringTable.atR();
				break;
			case DialogResult.Yes:
				text = StringTable.atr();
				break;
			}
			return text;
		}

		/// <summary>
		/// Each constructor from here on only picks defaults and forwards to Initialize, which runs
		/// InitializeComponent itself. Unused texts are passed as the StringTable.GetString0 value,
		/// which Initialize reads as "not shown"; check states are passed as false, errorCode and
		/// selectedChoice as 0, and the combo list as null with position 0, so no combo box
		/// appears. This one shows only the three result buttons, each captioned through
		/// GetButtonText.
		/// </summary>
		public MessageDialog(bool playSound, string message, string choiceCaption, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult)
		{
			this.Initialize(playSound, message, choiceCaption, caption, font, icon, 0, defaultButton, firstResult, StringTable.GetString0(), secondResult, StringTable.GetString0(), thirdResult, StringTable.GetString0(), 0, StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, null, 0);
		}

		/// <summary>
		/// Like the constructor above, except that each button's caption comes from its own text
		/// unless that text equals the StringTable.GetString0 value.
		/// </summary>
		public MessageDialog(bool playSound, string message, string choiceCaption, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, string firstText, DialogResult secondResult, string secondText, DialogResult thirdResult, string thirdText)
		{
			this.Initialize(playSound, message, choiceCaption, caption, font, icon, 0, defaultButton, firstResult, firstText, secondResult, secondText, thirdResult, thirdText, 0, StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, null, 0);
		}

		/// <summary>
		/// Adds option boxes two and three with their tool tips and starting check states; boxes
		/// one, four and five stay hidden.
		/// </summary>
		public MessageDialog(bool playSound, string message, string choiceCaption, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult, string secondOptionText, string secondOptionToolTip, bool secondOptionChecked, string thirdOptionText, string thirdOptionToolTip, bool thirdOptionChecked)
		{
			this.Initialize(playSound, message, choiceCaption, caption, font, icon, 0, defaultButton, firstResult, StringTable.GetString0(), secondResult, StringTable.GetString0(), thirdResult, StringTable.GetString0(), 0, StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), false, secondOptionText, secondOptionToolTip, secondOptionChecked, thirdOptionText, thirdOptionToolTip, thirdOptionChecked, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, null, 0);
		}

		/// <summary>
		/// Custom button texts together with option boxes two and three.
		/// </summary>
		public MessageDialog(bool playSound, string message, string choiceCaption, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, string firstText, DialogResult secondResult, string secondText, DialogResult thirdResult, string thirdText, string secondOptionText, string secondOptionToolTip, bool secondOptionChecked, string thirdOptionText, string thirdOptionToolTip, bool thirdOptionChecked)
		{
			this.Initialize(playSound, message, choiceCaption, caption, font, icon, 0, defaultButton, firstResult, firstText, secondResult, secondText, thirdResult, thirdText, 0, StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), false, secondOptionText, secondOptionToolTip, secondOptionChecked, thirdOptionText, thirdOptionToolTip, thirdOptionChecked, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, null, 0);
		}

		/// <summary>
		/// The constructors without a playSound parameter pass true, so the Load handler plays the
		/// sound that matches the icon.
		/// </summary>
		public MessageDialog(string message, string choiceCaption, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult)
		{
			this.Initialize(true, message, choiceCaption, caption, font, icon, 0, defaultButton, firstResult, StringTable.GetString0(), secondResult, StringTable.GetString0(), thirdResult, StringTable.GetString0(), 0, StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, null, 0);
		}

		/// <summary>
		/// Shows option boxes one to three with standard button captions.
		/// </summary>
		public MessageDialog(string message, string choiceCaption, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult, string firstOptionText, string firstOptionToolTip, bool firstOptionChecked, string secondOptionText, string secondOptionToolTip, bool secondOptionChecked, string thirdOptionText, string thirdOptionToolTip, bool thirdOptionChecked)
		{
			this.Initialize(true, message, choiceCaption, caption, font, icon, 0, defaultButton, firstResult, StringTable.GetString0(), secondResult, StringTable.GetString0(), thirdResult, StringTable.GetString0(), 0, StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), firstOptionText, firstOptionToolTip, firstOptionChecked, secondOptionText, secondOptionToolTip, secondOptionChecked, thirdOptionText, thirdOptionToolTip, thirdOptionChecked, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, null, 0);
		}

		/// <summary>
		/// Option boxes two and three, with the sound always on.
		/// </summary>
		public MessageDialog(string message, string choiceCaption, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult, string secondOptionText, string secondOptionToolTip, bool secondOptionChecked, string thirdOptionText, string thirdOptionToolTip, bool thirdOptionChecked)
		{
			this.Initialize(true, message, choiceCaption, caption, font, icon, 0, defaultButton, firstResult, StringTable.GetString0(), secondResult, StringTable.GetString0(), thirdResult, StringTable.GetString0(), 0, StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), false, secondOptionText, secondOptionToolTip, secondOptionChecked, thirdOptionText, thirdOptionToolTip, thirdOptionChecked, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, null, 0);
		}

		/// <summary>
		/// Adds a drop-down list: comboPosition 1 to 5 names the slot in the choice row whose combo
		/// box receives comboItems, and any other position hides all five.
		/// </summary>
		public MessageDialog(string message, string choiceCaption, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult, string secondOptionText, string secondOptionToolTip, bool secondOptionChecked, string thirdOptionText, string thirdOptionToolTip, bool thirdOptionChecked, List<string> comboItems, int comboPosition)
		{
			this.Initialize(true, message, choiceCaption, caption, font, icon, 0, defaultButton, firstResult, StringTable.GetString0(), secondResult, StringTable.GetString0(), thirdResult, StringTable.GetString0(), 0, StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), false, secondOptionText, secondOptionToolTip, secondOptionChecked, thirdOptionText, thirdOptionToolTip, thirdOptionChecked, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, comboItems, comboPosition);
		}

		/// <summary>
		/// Option boxes one to three together with the drop-down list.
		/// </summary>
		public MessageDialog(string message, string choiceCaption, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult, string firstOptionText, string firstOptionToolTip, bool firstOptionChecked, string secondOptionText, string secondOptionToolTip, bool secondOptionChecked, string thirdOptionText, string thirdOptionToolTip, bool thirdOptionChecked, List<string> comboItems, int comboPosition)
		{
			this.Initialize(true, message, choiceCaption, caption, font, icon, 0, defaultButton, firstResult, StringTable.GetString0(), secondResult, StringTable.GetString0(), thirdResult, StringTable.GetString0(), 0, StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), firstOptionText, firstOptionToolTip, firstOptionChecked, secondOptionText, secondOptionToolTip, secondOptionChecked, thirdOptionText, thirdOptionToolTip, thirdOptionChecked, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, comboItems, comboPosition);
		}

		/// <summary>
		/// Fills the radio-button row. Each choice text that differs from the
		/// StringTable.GetString0 value shows its button, and selectedChoice from 1 to 5 picks the
		/// button checked at the start; 0 or any other value leaves none checked.
		/// </summary>
		public MessageDialog(string message, string choiceCaption, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult, int selectedChoice, string firstChoiceText, string secondChoiceText, string thirdChoiceText, string fourthChoiceText, string fifthChoiceText, string secondOptionText, string secondOptionToolTip, bool secondOptionChecked, string thirdOptionText, string thirdOptionToolTip, bool thirdOptionChecked)
		{
			this.Initialize(true, message, choiceCaption, caption, font, icon, 0, defaultButton, firstResult, StringTable.GetString0(), secondResult, StringTable.GetString0(), thirdResult, StringTable.GetString0(), selectedChoice, firstChoiceText, secondChoiceText, thirdChoiceText, fourthChoiceText, fifthChoiceText, StringTable.GetString0(), StringTable.GetString0(), false, secondOptionText, secondOptionToolTip, secondOptionChecked, thirdOptionText, thirdOptionToolTip, thirdOptionChecked, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, null, 0);
		}

		/// <summary>
		/// The radio row together with custom button texts.
		/// </summary>
		public MessageDialog(string message, string choiceCaption, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, string firstText, DialogResult secondResult, string secondText, DialogResult thirdResult, string thirdText, int selectedChoice, string firstChoiceText, string secondChoiceText, string thirdChoiceText, string fourthChoiceText, string fifthChoiceText, string secondOptionText, string secondOptionToolTip, bool secondOptionChecked, string thirdOptionText, string thirdOptionToolTip, bool thirdOptionChecked)
		{
			this.Initialize(true, message, choiceCaption, caption, font, icon, 0, defaultButton, firstResult, firstText, secondResult, secondText, thirdResult, thirdText, selectedChoice, firstChoiceText, secondChoiceText, thirdChoiceText, fourthChoiceText, fifthChoiceText, StringTable.GetString0(), StringTable.GetString0(), false, secondOptionText, secondOptionToolTip, secondOptionChecked, thirdOptionText, thirdOptionToolTip, thirdOptionChecked, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, null, 0);
		}

		public MessageDialog(string message, string choiceCaption, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult, string firstOptionText, string firstOptionToolTip, bool firstOptionChecked, string secondOptionText, string secondOptionToolTip, bool secondOptionChecked, string thirdOptionText, string thirdOptionToolTip, bool thirdOptionChecked, string fourthOptionText, string fourthOptionToolTip, bool fourthOptionChecked)
		{
			this.Initialize(true, message, choiceCaption, caption, font, icon, 0, defaultButton, firstResult, StringTable.GetString0(), secondResult, StringTable.GetString0(), thirdResult, StringTable.GetString0(), 0, StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), firstOptionText, firstOptionToolTip, firstOptionChecked, secondOptionText, secondOptionToolTip, secondOptionChecked, thirdOptionText, thirdOptionToolTip, thirdOptionChecked, fourthOptionText, fourthOptionToolTip, fourthOptionChecked, StringTable.GetString0(), StringTable.GetString0(), false, null, 0);
		}

		/// <summary>
		/// Passes a nonzero errorCode through to the click handlers, where a button whose result is
		/// Abort then calls EmbeddedResources.SetIndex instead of closing the dialog. Shows option
		/// boxes one to four.
		/// </summary>
		public MessageDialog(string message, string choiceCaption, string caption, Font font, Icon icon, int errorCode, int defaultButton, DialogResult firstResult, string firstText, DialogResult secondResult, string secondText, DialogResult thirdResult, string thirdText, string firstOptionText, string firstOptionToolTip, bool firstOptionChecked, string secondOptionText, string secondOptionToolTip, bool secondOptionChecked, string thirdOptionText, string thirdOptionToolTip, bool thirdOptionChecked, string fourthOptionText, string fourthOptionToolTip, bool fourthOptionChecked)
		{
			this.Initialize(true, message, choiceCaption, caption, font, icon, errorCode, defaultButton, firstResult, firstText, secondResult, secondText, thirdResult, thirdText, 0, StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), firstOptionText, firstOptionToolTip, firstOptionChecked, secondOptionText, secondOptionToolTip, secondOptionChecked, thirdOptionText, thirdOptionToolTip, thirdOptionChecked, fourthOptionText, fourthOptionToolTip, fourthOptionChecked, StringTable.GetString0(), StringTable.GetString0(), false, null, 0);
		}

		/// <summary>
		/// The same as the constructor above, but with option boxes one to three.
		/// </summary>
		public MessageDialog(string message, string choiceCaption, string caption, Font font, Icon icon, int errorCode, int defaultButton, DialogResult firstResult, string firstText, DialogResult secondResult, string secondText, DialogResult thirdResult, string thirdText, string firstOptionText, string firstOptionToolTip, bool firstOptionChecked, string secondOptionText, string secondOptionToolTip, bool secondOptionChecked, string thirdOptionText, string thirdOptionToolTip, bool thirdOptionChecked)
		{
			this.Initialize(true, message, choiceCaption, caption, font, icon, errorCode, defaultButton, firstResult, firstText, secondResult, secondText, thirdResult, thirdText, 0, StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), firstOptionText, firstOptionToolTip, firstOptionChecked, secondOptionText, secondOptionToolTip, secondOptionChecked, thirdOptionText, thirdOptionToolTip, thirdOptionChecked, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.GetString0(), StringTable.GetString0(), false, null, 0);
		}

		/// <summary>
		/// The only constructor that can show all five option boxes at once.
		/// </summary>
		public MessageDialog(string message, string choiceCaption, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult, string firstOptionText, string firstOptionToolTip, bool firstOptionChecked, string secondOptionText, string secondOptionToolTip, bool secondOptionChecked, string thirdOptionText, string thirdOptionToolTip, bool thirdOptionChecked, string fourthOptionText, string fourthOptionToolTip, bool fourthOptionChecked, string fifthOptionText, string fifthOptionToolTip, bool fifthOptionChecked)
		{
			this.Initialize(true, message, choiceCaption, caption, font, icon, 0, defaultButton, firstResult, StringTable.GetString0(), secondResult, StringTable.GetString0(), thirdResult, StringTable.GetString0(), 0, StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), firstOptionText, firstOptionToolTip, firstOptionChecked, secondOptionText, secondOptionToolTip, secondOptionChecked, thirdOptionText, thirdOptionToolTip, thirdOptionChecked, fourthOptionText, fourthOptionToolTip, fourthOptionChecked, fifthOptionText, fifthOptionToolTip, fifthOptionChecked, null, 0);
		}

		/// <summary>
		/// Does all setup for the forwarding constructors. It runs InitializeComponent first, so
		/// the CheckedChanged handlers are already wired when Checked is set below, and the public
		/// option fields get their starting values through those handlers. Texts equal to the
		/// StringTable.GetString0 value hide option boxes and radio buttons, and give result
		/// buttons their standard caption; a result button is hidden only by DialogResult.None.
		/// icon must not be null.
		/// </summary>
		public void Initialize(bool playSound, string message, string choiceCaption, string caption, Font font, Icon icon, int errorCode, int defaultButton, DialogResult firstResult, string firstText, DialogResult secondResult, string secondText, DialogResult thirdResult, string thirdText, int selectedChoice, string firstChoiceText, string secondChoiceText, string thirdChoiceText, string fourthChoiceText, string fifthChoiceText, string firstOptionText, string firstOptionToolTip, bool firstOptionChecked, string secondOptionText, string secondOptionToolTip, bool secondOptionChecked, string thirdOptionText, string thirdOptionToolTip, bool thirdOptionChecked, string fourthOptionText, string fourthOptionToolTip, bool fourthOptionChecked, string fifthOptionText, string fifthOptionToolTip, bool fifthOptionChecked, List<string> comboItems, int comboPosition)
		{
			this.InitializeComponent();
			// A null font keeps the font the form was designed with.
			if (font != null)
			{
				this.Font = font;
			}
			this.PlaySound = playSound;
			this.messageLabel.Text = message;
			this.choiceLabel.Text = choiceCaption;
			base.Text = caption;
			// Stored before the radio buttons are built, because their starting Checked state is
			// read from this field.
			this.SelectedChoice = selectedChoice;
			base.Icon = icon;
			// Read by the three click handlers; 0 lets an Abort button close the dialog like any
			// other button.
			this.ErrorCode = errorCode;
			this.iconPictureBox.Image = icon.ToBitmap();
			if (firstResult != DialogResult.None)
			{
				// Example: firstResult Yes with firstText equal to the StringTable.GetString0
				// value gets the caption GetButtonText(DialogResult.Yes) returns; any other text
				// is used as given.
				this.firstButton.Text = ((firstText == StringTable.GetString0()) ? this.GetButtonText(firstResult) : firstText);
				this.firstButton.Visible = (this.firstButton.Enabled = true);
				// The click handler unboxes this Tag back to a DialogResult, so it must hold a
				// DialogResult whenever the button can be clicked.
				this.firstButton.Tag = firstResult;
			}
			else
			{
				this.firstButton.Visible = (this.firstButton.Enabled = false);
			}
			if (secondResult != DialogResult.None)
			{
				this.secondButton.Text = ((secondText == StringTable.GetString0()) ? this.GetButtonText(secondResult) : secondText);
				this.secondButton.Visible = (this.secondButton.Enabled = true);
				this.secondButton.Tag = secondResult;
			}
			else
			{
				this.secondButton.Visible = (this.secondButton.Enabled = false);
			}
			if (thirdResult != DialogResult.None)
			{
				this.thirdButton.Text = ((thirdText == StringTable.GetString0()) ? this.GetButtonText(thirdResult) : thirdText);
				this.thirdButton.Visible = (this.thirdButton.Enabled = true);
				this.thirdButton.Tag = thirdResult;
			}
			else
			{
				this.thirdButton.Visible = (this.thirdButton.Enabled = false);
			}
			if (firstOptionText != StringTable.GetString0())
			{
				this.firstOptionCheckBox.Text = firstOptionText;
				// Setting Checked raises CheckedChanged only when the value changes. The box
				// starts unchecked, so true reaches FirstOptionChecked through the handler, while
				// false leaves the field at its default of false.
				this.firstOptionCheckBox.Checked = firstOptionChecked;
				this.toolTip.SetToolTip(this.firstOptionCheckBox, firstOptionToolTip);
			}
			else
			{
				// A hidden box stays unchecked, so its public field stays false.
				this.firstOptionCheckBox.Visible = false;
			}
			if (secondOptionText != StringTable.GetString0())
			{
				this.secondOptionCheckBox.Text = secondOptionText;
				this.secondOptionCheckBox.Checked = secondOptionChecked;
				this.toolTip.SetToolTip(this.secondOptionCheckBox, secondOptionToolTip);
			}
			else
			{
				this.secondOptionCheckBox.Visible = false;
			}
			if (thirdOptionText != StringTable.GetString0())
			{
				this.thirdOptionCheckBox.Text = thirdOptionText;
				this.thirdOptionCheckBox.Checked = thirdOptionChecked;
				this.toolTip.SetToolTip(this.thirdOptionCheckBox, thirdOptionToolTip);
			}
			else
			{
				this.thirdOptionCheckBox.Visible = false;
			}
			if (fourthOptionText != StringTable.GetString0())
			{
				this.fourthOptionCheckBox.Text = fourthOptionText;
				this.fourthOptionCheckBox.Checked = fourthOptionChecked;
				this.toolTip.SetToolTip(this.fourthOptionCheckBox, fourthOptionToolTip);
			}
			else
			{
				this.fourthOptionCheckBox.Visible = false;
			}
			if (fifthOptionText != StringTable.GetString0())
			{
				this.fifthOptionCheckBox.Text = fifthOptionText;
				this.fifthOptionCheckBox.Checked = fifthOptionChecked;
				this.toolTip.SetToolTip(this.fifthOptionCheckBox, fifthOptionToolTip);
			}
			else
			{
				this.fifthOptionCheckBox.Visible = false;
			}
			// Visible and Enabled follow the same test, so a choice whose text equals the
			// StringTable.GetString0 value can be neither seen nor selected.
			this.choiceRadioButton1.Visible = (this.choiceRadioButton1.Enabled = (firstChoiceText != StringTable.GetString0()));
			this.choiceRadioButton1.Text = firstChoiceText;
			// Only the button whose number equals SelectedChoice starts checked; with
			// SelectedChoice 0 none is, and the user may close the dialog without choosing one.
			this.choiceRadioButton1.Checked = (this.SelectedChoice == 1);
			RadioButton radioButton = this.choiceRadioButton1;
			// Places the first radio button just right of the choice label and keeps its designed
			// Y. For a label at X 64 that is 35 wide, the button moves to X 99.
			Point location = this.choiceLabel.Location;
			int x = location.X;
			Size size = this.choiceLabel.Size;
			int num = x + size.Width;
			location = this.choiceRadioButton1.Location;
			radioButton.Location = new Point(num, location.Y);
			this.choiceRadioButton2.Visible = (this.choiceRadioButton2.Enabled = (secondChoiceText != StringTable.GetString0()));
			this.choiceRadioButton2.Text = secondChoiceText;
			this.choiceRadioButton2.Checked = (this.SelectedChoice == 2);
			RadioButton radioButton2 = this.choiceRadioButton2;
			// Each later radio button starts at the right edge of the one before, which is its X
			// plus its width, so the row packs tightly. The edge is computed whether or not the
			// earlier button is visible, so a hidden button still takes up its width in the row.
			location = this.choiceRadioButton1.Location;
			int x2 = location.X;
			size = this.choiceRadioButton1.Size;
			int num2 = x2 + size.Width;
			location = this.choiceRadioButton2.Location;
			radioButton2.Location = new Point(num2, location.Y);
			this.choiceRadioButton3.Visible = (this.choiceRadioButton3.Enabled = (thirdChoiceText != StringTable.GetString0()));
			this.choiceRadioButton3.Text = thirdChoiceText;
			this.choiceRadioButton3.Checked = (this.SelectedChoice == 3);
			RadioButton radioButton3 = this.choiceRadioButton3;
			location = this.choiceRadioButton2.Location;
			int x3 = location.X;
			size = this.choiceRadioButton2.Size;
			int num3 = x3 + size.Width;
			location = this.choiceRadioButton3.Location;
			radioButton3.Location = new Point(num3, location.Y);
			this.choiceRadioButton4.Visible = (this.choiceRadioButton4.Enabled = (fourthChoiceText != StringTable.GetString0()));
			this.choiceRadioButton4.Text = fourthChoiceText;
			this.choiceRadioButton4.Checked = (this.SelectedChoice == 4);
			RadioButton radioButton4 = this.choiceRadioButton4;
			location = this.choiceRadioButton3.Location;
			int x4 = location.X;
			size = this.choiceRadioButton3.Size;
			int num4 = x4 + size.Width;
			location = this.choiceRadioButton4.Location;
			radioButton4.Location = new Point(num4, location.Y);
			this.choiceRadioButton5.Visible = (this.choiceRadioButton5.Enabled = (fifthChoiceText != StringTable.GetString0()));
			this.choiceRadioButton5.Text = fifthChoiceText;
			this.choiceRadioButton5.Checked = (this.SelectedChoice == 5);
			RadioButton radioButton5 = this.choiceRadioButton5;
			location = this.choiceRadioButton4.Location;
			int x5 = location.X;
			size = this.choiceRadioButton4.Size;
			int num5 = x5 + size.Width;
			location = this.choiceRadioButton5.Location;
			radioButton5.Location = new Point(num5, location.Y);
			// At most one combo box is shown: the one whose number equals comboPosition, and only
			// when comboItems is not null. A position outside 1 to 5 hides all five.
			bool flag = comboItems != null && comboPosition == 1;
			this.choiceComboBox1.Enabled = flag;
			// An assignment expression yields the value assigned, so this both sets Visible and
			// branches on flag, not on what the Visible getter would later return.
			if (this.choiceComboBox1.Visible = flag)
			{
				this.choiceComboBox1.Items.AddRange(comboItems.ToArray<string>());
				// comboItems must then hold at least one item, because setting SelectedIndex to 0
				// on an empty list throws ArgumentOutOfRangeException.
				this.choiceComboBox1.SelectedIndex = 0;
			}
			flag = (comboItems != null && comboPosition == 2);
			this.choiceComboBox2.Enabled = flag;
			if (this.choiceComboBox2.Visible = flag)
			{
				this.choiceComboBox2.Items.AddRange(comboItems.ToArray<string>());
				this.choiceComboBox2.SelectedIndex = 0;
			}
			flag = (comboItems != null && comboPosition == 3);
			this.choiceComboBox3.Enabled = flag;
			if (this.choiceComboBox3.Visible = flag)
			{
				this.choiceComboBox3.Items.AddRange(comboItems.ToArray<string>());
				this.choiceComboBox3.SelectedIndex = 0;
			}
			flag = (comboItems != null && comboPosition == 4);
			this.choiceComboBox4.Enabled = flag;
			if (this.choiceComboBox4.Visible = flag)
			{
				this.choiceComboBox4.Items.AddRange(comboItems.ToArray<string>());
				this.choiceComboBox4.SelectedIndex = 0;
			}
			flag = (comboItems != null && comboPosition == 5);
			this.choiceComboBox5.Enabled = flag;
			if (this.choiceComboBox5.Visible = flag)
			{
				this.choiceComboBox5.Items.AddRange(comboItems.ToArray<string>());
				this.choiceComboBox5.SelectedIndex = 0;
			}
			// Only ActiveControl is set here and AcceptButton is not, which differs from the
			// constructor that takes button texts directly. Values other than 1, 2 or 3 leave
			// ActiveControl unchanged.
			if (defaultButton == 1)
			{
				base.ActiveControl = this.firstButton;
			}
			if (defaultButton == 2)
			{
				base.ActiveControl = this.secondButton;
			}
			if (defaultButton == 3)
			{
				base.ActiveControl = this.thirdButton;
			}
		}

		/// <summary>
		/// Plays the system sound that matches the window icon when PlaySound is set. Icon has no
		/// == overload, so each test compares references: it matches only when the caller passed
		/// the same object as the SystemIcons property, and any other icon plays no sound. The
		/// tests run in order and the first match returns.
		/// </summary>
		private void MessageDialog_Load(object sender, EventArgs e)
		{
			if (this.PlaySound)
			{
				if (base.Icon == SystemIcons.Asterisk)
				{
					SystemSounds.Asterisk.Play();
					return;
				}
				if (base.Icon == SystemIcons.Warning)
				{
					SystemSounds.Beep.Play();
					return;
				}
				if (base.Icon == SystemIcons.Exclamation || base.Icon == SystemIcons.Information)
				{
					SystemSounds.Exclamation.Play();
					return;
				}
				if (base.Icon == SystemIcons.Error || base.Icon == SystemIcons.Hand)
				{
					SystemSounds.Hand.Play();
					return;
				}
				if (base.Icon == SystemIcons.Question)
				{
					SystemSounds.Question.Play();
				}
			}
		}

		/// <summary>
		/// Records which button closed the dialog and sets DialogResult from its Tag; setting
		/// DialogResult to anything but None on a modal form closes it. With a nonzero ErrorCode
		/// and an Abort button, it calls EmbeddedResources.SetIndex with the code and returns
		/// instead, leaving SelectedButton and DialogResult untouched, so the dialog stays open.
		/// </summary>
		private void firstButton_Click(object sender, EventArgs e)
		{
			if (this.ErrorCode != 0 && (DialogResult)this.firstButton.Tag == DialogResult.Abort)
			{
				EmbeddedResources.SetIndex(this.ErrorCode);
				return;
			}
			// SelectedButton counts by position, 1 for the first button, whatever result that
			// button carries.
			this.SelectedButton = 1;
			base.DialogResult = (DialogResult)this.firstButton.Tag;
		}

		/// <summary>
		/// Works like the first button's handler but records 2.
		/// </summary>
		private void secondButton_Click(object sender, EventArgs e)
		{
			if (this.ErrorCode != 0 && (DialogResult)this.secondButton.Tag == DialogResult.Abort)
			{
				EmbeddedResources.SetIndex(this.ErrorCode);
				return;
			}
			this.SelectedButton = 2;
			base.DialogResult = (DialogResult)this.secondButton.Tag;
		}

		/// <summary>
		/// Works like the first button's handler but records 3.
		/// </summary>
		private void thirdButton_Click(object sender, EventArgs e)
		{
			if (this.ErrorCode != 0 && (DialogResult)this.thirdButton.Tag == DialogResult.Abort)
			{
				EmbeddedResources.SetIndex(this.ErrorCode);
				return;
			}
			this.SelectedButton = 3;
			base.DialogResult = (DialogResult)this.thirdButton.Tag;
		}

		/// <summary>
		/// Each option handler copies its box into the matching public field as soon as it changes,
		/// so the field is current while the dialog runs and after it has closed.
		/// </summary>
		private void firstOptionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.FirstOptionChecked = this.firstOptionCheckBox.Checked;
		}

		private void secondOptionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.SecondOptionChecked = this.secondOptionCheckBox.Checked;
		}

		private void thirdOptionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.ThirdOptionChecked = this.thirdOptionCheckBox.Checked;
		}

		private void fourthOptionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.FourthOptionChecked = this.fourthOptionCheckBox.Checked;
		}

		private void fifthOptionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.FifthOptionChecked = this.fifthOptionCheckBox.Checked;
		}

		private void MessageDialog_Activated(object sender, EventArgs e)
		{
		}

		private void MessageDialog_Deactivate(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs as the form closes and turns control state into fields that callers read later. The
		/// first checked radio button sets SelectedChoice, and when none is checked the value from
		/// Initialize is kept. Then the first visible combo box, which on the Initialize path is
		/// the only one that can be visible, sets SavedComboIndex; when none is visible,
		/// SavedComboIndex keeps its previous value, 0 on a new dialog.
		/// </summary>
		private void MessageDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (this.choiceRadioButton1.Checked)
			{
				this.SelectedChoice = 1;
			}
			else if (this.choiceRadioButton2.Checked)
			{
				this.SelectedChoice = 2;
			}
			else if (this.choiceRadioButton3.Checked)
			{
				this.SelectedChoice = 3;
			}
			else if (this.choiceRadioButton4.Checked)
			{
				this.SelectedChoice = 4;
			}
			else if (this.choiceRadioButton5.Checked)
			{
				this.SelectedChoice = 5;
			}
			if (this.choiceComboBox1.Visible)
			{
				this.SavedComboIndex = this.choiceComboBox1.SelectedIndex;
				return;
			}
			if (this.choiceComboBox2.Visible)
			{
				this.SavedComboIndex = this.choiceComboBox2.SelectedIndex;
				return;
			}
			if (this.choiceComboBox3.Visible)
			{
				this.SavedComboIndex = this.choiceComboBox3.SelectedIndex;
				return;
			}
			if (this.choiceComboBox4.Visible)
			{
				this.SavedComboIndex = this.choiceComboBox4.SelectedIndex;
				return;
			}
			if (this.choiceComboBox5.Visible)
			{
				this.SavedComboIndex = this.choiceComboBox5.SelectedIndex;
			}
		}

		/// <summary>
		/// components holds the ToolTip, which was created with it as its container, so disposing
		/// components releases the tool tip; the child controls are released by base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every control, places each at fixed pixel coordinates in a 530 by 170 client
		/// area, and wires the click, CheckedChanged, Load and FormClosed handlers. AutoScaleMode
		/// is None, so these coordinates are not scaled with the font. The combo boxes share the
		/// radio row, a few pixels higher, at the same X positions. Layout is suspended while
		/// properties are set and resumed once at the end, and the picture box is wrapped in
		/// BeginInit and EndInit.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.firstButton = new Button();
			this.secondButton = new Button();
			this.thirdButton = new Button();
			this.thirdOptionCheckBox = new CheckBox();
			this.messageLabel = new Label();
			this.secondOptionCheckBox = new CheckBox();
			this.toolTip = new ToolTip(this.components);
			this.iconPictureBox = new PictureBox();
			this.choiceLabel = new Label();
			this.choiceRadioButton1 = new RadioButton();
			this.choiceRadioButton2 = new RadioButton();
			this.choiceRadioButton3 = new RadioButton();
			this.choiceRadioButton4 = new RadioButton();
			this.choiceRadioButton5 = new RadioButton();
			this.firstOptionCheckBox = new CheckBox();
			this.choiceComboBox1 = new ComboBox();
			this.choiceComboBox2 = new ComboBox();
			this.choiceComboBox3 = new ComboBox();
			this.choiceComboBox4 = new ComboBox();
			this.choiceComboBox5 = new ComboBox();
			this.fourthOptionCheckBox = new CheckBox();
			this.fifthOptionCheckBox = new CheckBox();
			((ISupportInitialize)this.iconPictureBox).BeginInit();
			base.SuspendLayout();
			this.firstButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.firstButton.Location = new Point(296, 141);
			this.firstButton.Name = StringTable.atS();
			this.firstButton.Size = new Size(75, 23);
			this.firstButton.TabIndex = 3;
			this.firstButton.UseVisualStyleBackColor = true;
			this.firstButton.Click += this.firstButton_Click;
			this.secondButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.secondButton.Location = new Point(371, 141);
			this.secondButton.Name = StringTable.ats();
			this.secondButton.Size = new Size(75, 23);
			this.secondButton.TabIndex = 2;
			this.secondButton.UseVisualStyleBackColor = true;
			this.secondButton.Click += this.secondButton_Click;
			this.thirdButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.thirdButton.Location = new Point(446, 141);
			this.thirdButton.Name = StringTable.atT();
			this.thirdButton.Size = new Size(75, 23);
			this.thirdButton.TabIndex = 1;
			this.thirdButton.UseVisualStyleBackColor = true;
			this.thirdButton.Click += this.thirdButton_Click;
			this.thirdOptionCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.thirdOptionCheckBox.AutoSize = true;
			this.thirdOptionCheckBox.Location = new Point(16, 142);
			this.thirdOptionCheckBox.Name = StringTable.att();
			this.thirdOptionCheckBox.Size = new Size(15, 14);
			this.thirdOptionCheckBox.TabIndex = 7;
			this.thirdOptionCheckBox.UseVisualStyleBackColor = true;
			this.thirdOptionCheckBox.CheckedChanged += this.thirdOptionCheckBox_CheckedChanged;
			this.messageLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.messageLabel.Font = new Font(StringTable.Ep(), 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.messageLabel.Location = new Point(64, 8);
			this.messageLabel.Name = StringTable.WF();
			this.messageLabel.Size = new Size(457, 64);
			this.messageLabel.TabIndex = 4;
			this.messageLabel.Text = StringTable.atU();
			this.messageLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.messageLabel.UseMnemonic = false;
			this.secondOptionCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.secondOptionCheckBox.AutoSize = true;
			this.secondOptionCheckBox.Location = new Point(16, 125);
			this.secondOptionCheckBox.Name = StringTable.atu();
			this.secondOptionCheckBox.Size = new Size(15, 14);
			this.secondOptionCheckBox.TabIndex = 6;
			this.secondOptionCheckBox.UseVisualStyleBackColor = true;
			this.secondOptionCheckBox.CheckedChanged += this.secondOptionCheckBox_CheckedChanged;
			this.iconPictureBox.Location = new Point(16, 20);
			this.iconPictureBox.Name = StringTable.aLn();
			this.iconPictureBox.Size = new Size(32, 32);
			this.iconPictureBox.TabIndex = 6;
			this.iconPictureBox.TabStop = false;
			this.choiceLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.choiceLabel.AutoSize = true;
			this.choiceLabel.Location = new Point(64, 79);
			this.choiceLabel.Name = StringTable.atV();
			this.choiceLabel.Size = new Size(35, 12);
			this.choiceLabel.TabIndex = 10;
			this.choiceLabel.Text = StringTable.dZ();
			this.choiceLabel.UseMnemonic = false;
			this.choiceRadioButton1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.choiceRadioButton1.AutoSize = true;
			this.choiceRadioButton1.Location = new Point(150, 80);
			this.choiceRadioButton1.Name = StringTable.atv();
			this.choiceRadioButton1.Size = new Size(54, 16);
			this.choiceRadioButton1.TabIndex = 16;
			this.choiceRadioButton1.TabStop = true;
			this.choiceRadioButton1.Text = StringTable.atW();
			this.choiceRadioButton1.UseVisualStyleBackColor = true;
			this.choiceRadioButton2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.choiceRadioButton2.AutoSize = true;
			this.choiceRadioButton2.Location = new Point(230, 80);
			this.choiceRadioButton2.Name = StringTable.atw();
			this.choiceRadioButton2.Size = new Size(54, 16);
			this.choiceRadioButton2.TabIndex = 17;
			this.choiceRadioButton2.TabStop = true;
			this.choiceRadioButton2.Text = StringTable.atX();
			this.choiceRadioButton2.UseVisualStyleBackColor = true;
			this.choiceRadioButton3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.choiceRadioButton3.AutoSize = true;
			this.choiceRadioButton3.Location = new Point(305, 80);
			this.choiceRadioButton3.Name = StringTable.atx();
			this.choiceRadioButton3.Size = new Size(54, 16);
			this.choiceRadioButton3.TabIndex = 18;
			this.choiceRadioButton3.TabStop = true;
			this.choiceRadioButton3.Text = StringTable.atY();
			this.choiceRadioButton3.UseVisualStyleBackColor = true;
			this.choiceRadioButton4.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.choiceRadioButton4.AutoSize = true;
			this.choiceRadioButton4.Location = new Point(382, 80);
			this.choiceRadioButton4.Name = StringTable.aty();
			this.choiceRadioButton4.Size = new Size(54, 16);
			this.choiceRadioButton4.TabIndex = 19;
			this.choiceRadioButton4.TabStop = true;
			this.choiceRadioButton4.Text = StringTable.atZ();
			this.choiceRadioButton4.UseVisualStyleBackColor = true;
			this.choiceRadioButton5.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.choiceRadioButton5.AutoSize = true;
			this.choiceRadioButton5.Location = new Point(455, 80);
			this.choiceRadioButton5.Name = StringTable.atz();
			this.choiceRadioButton5.Size = new Size(54, 16);
			this.choiceRadioButton5.TabIndex = 0;
			this.choiceRadioButton5.TabStop = true;
			this.choiceRadioButton5.Text = StringTable.aUA();
			this.choiceRadioButton5.UseVisualStyleBackColor = true;
			this.firstOptionCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.firstOptionCheckBox.AutoSize = true;
			this.firstOptionCheckBox.Location = new Point(16, 108);
			this.firstOptionCheckBox.Name = StringTable.aUa();
			this.firstOptionCheckBox.Size = new Size(15, 14);
			this.firstOptionCheckBox.TabIndex = 5;
			this.firstOptionCheckBox.UseVisualStyleBackColor = true;
			this.firstOptionCheckBox.CheckedChanged += this.firstOptionCheckBox_CheckedChanged;
			this.choiceComboBox1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.choiceComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.choiceComboBox1.FormattingEnabled = true;
			this.choiceComboBox1.Location = new Point(150, 77);
			this.choiceComboBox1.Name = StringTable.aUB();
			this.choiceComboBox1.Size = new Size(83, 20);
			this.choiceComboBox1.TabIndex = 11;
			this.choiceComboBox2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.choiceComboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.choiceComboBox2.FormattingEnabled = true;
			this.choiceComboBox2.Location = new Point(230, 77);
			this.choiceComboBox2.Name = StringTable.aUb();
			this.choiceComboBox2.Size = new Size(80, 20);
			this.choiceComboBox2.TabIndex = 12;
			this.choiceComboBox3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.choiceComboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.choiceComboBox3.FormattingEnabled = true;
			this.choiceComboBox3.Location = new Point(305, 77);
			this.choiceComboBox3.Name = StringTable.aUC();
			this.choiceComboBox3.Size = new Size(81, 20);
			this.choiceComboBox3.TabIndex = 13;
			this.choiceComboBox4.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.choiceComboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
			this.choiceComboBox4.FormattingEnabled = true;
			this.choiceComboBox4.Location = new Point(382, 77);
			this.choiceComboBox4.Name = StringTable.aUc();
			this.choiceComboBox4.Size = new Size(76, 20);
			this.choiceComboBox4.TabIndex = 14;
			this.choiceComboBox5.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.choiceComboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
			this.choiceComboBox5.FormattingEnabled = true;
			this.choiceComboBox5.Location = new Point(455, 77);
			this.choiceComboBox5.Name = StringTable.aUD();
			this.choiceComboBox5.Size = new Size(66, 20);
			this.choiceComboBox5.TabIndex = 15;
			this.fourthOptionCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.fourthOptionCheckBox.AutoSize = true;
			this.fourthOptionCheckBox.Location = new Point(230, 108);
			this.fourthOptionCheckBox.Name = StringTable.aUd();
			this.fourthOptionCheckBox.Size = new Size(15, 14);
			this.fourthOptionCheckBox.TabIndex = 8;
			this.fourthOptionCheckBox.UseVisualStyleBackColor = true;
			this.fourthOptionCheckBox.CheckedChanged += this.fourthOptionCheckBox_CheckedChanged;
			this.fifthOptionCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.fifthOptionCheckBox.AutoSize = true;
			this.fifthOptionCheckBox.Location = new Point(230, 125);
			this.fifthOptionCheckBox.Name = StringTable.aUE();
			this.fifthOptionCheckBox.Size = new Size(15, 14);
			this.fifthOptionCheckBox.TabIndex = 9;
			this.fifthOptionCheckBox.UseVisualStyleBackColor = true;
			this.fifthOptionCheckBox.CheckedChanged += this.fifthOptionCheckBox_CheckedChanged;
			base.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(530, 170);
			base.Controls.Add(this.fifthOptionCheckBox);
			base.Controls.Add(this.fourthOptionCheckBox);
			base.Controls.Add(this.firstOptionCheckBox);
			base.Controls.Add(this.secondOptionCheckBox);
			base.Controls.Add(this.thirdOptionCheckBox);
			base.Controls.Add(this.choiceComboBox5);
			base.Controls.Add(this.choiceComboBox4);
			base.Controls.Add(this.choiceComboBox3);
			base.Controls.Add(this.choiceComboBox2);
			base.Controls.Add(this.choiceComboBox1);
			base.Controls.Add(this.firstButton);
			base.Controls.Add(this.secondButton);
			base.Controls.Add(this.thirdButton);
			base.Controls.Add(this.choiceRadioButton5);
			base.Controls.Add(this.choiceRadioButton4);
			base.Controls.Add(this.choiceRadioButton3);
			base.Controls.Add(this.choiceRadioButton2);
			base.Controls.Add(this.choiceRadioButton1);
			base.Controls.Add(this.choiceLabel);
			base.Controls.Add(this.iconPictureBox);
			base.Controls.Add(this.messageLabel);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = StringTable.aUe();
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = StringTable.aUe();
			base.Activated += this.MessageDialog_Activated;
			base.Deactivate += this.MessageDialog_Deactivate;
			base.FormClosed += this.MessageDialog_FormClosed;
			base.Load += this.MessageDialog_Load;
			((ISupportInitialize)this.iconPictureBox).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public const bool DebugMode = false;

		/// <summary>
		/// 1, 2 or 3 for the button that closed the dialog; stays 0 when the dialog closed some
		/// other way, or after an Abort click that only called SetIndex.
		/// </summary>
		public int SelectedButton;

		/// <summary>
		/// Nonzero makes any button whose result is Abort call EmbeddedResources.SetIndex instead
		/// of closing the dialog.
		/// </summary>
		public int ErrorCode;

		/// <summary>
		/// Read only in MessageDialog_Load, so changing it after the form has first loaded has no
		/// effect.
		/// </summary>
		public bool PlaySound;

		/// <summary>
		/// The five option flags mirror their check boxes through the CheckedChanged handlers and
		/// stay false for boxes that were never checked.
		/// </summary>
		public bool FirstOptionChecked;

		public bool SecondOptionChecked;

		public bool ThirdOptionChecked;

		public bool FourthOptionChecked;

		public bool FifthOptionChecked;

		/// <summary>
		/// Index chosen in the visible combo box, copied when the form closes.
		/// </summary>
		public int SavedComboIndex;

		/// <summary>
		/// The initializer 1 lasts only on the first constructor's path; Initialize overwrites it
		/// with the selectedChoice argument, and MessageDialog_FormClosed overwrites it again when
		/// a radio button is checked.
		/// </summary>
		public int SelectedChoice = 1;

		/// <summary>
		/// Container for the form's non-control components; only the ToolTip is added to it.
		/// </summary>
		private IContainer components;

		private Button firstButton;

		private Button secondButton;

		private Button thirdButton;

		private CheckBox thirdOptionCheckBox;

		private Label messageLabel;

		private CheckBox secondOptionCheckBox;

		/// <summary>
		/// One tool tip serves every option box, and Initialize sets a separate text for each box.
		/// </summary>
		private ToolTip toolTip;

		private PictureBox iconPictureBox;

		/// <summary>
		/// The radio row is laid out from this label's right edge at run time.
		/// </summary>
		private Label choiceLabel;

		private RadioButton choiceRadioButton1;

		private RadioButton choiceRadioButton2;

		private RadioButton choiceRadioButton3;

		private RadioButton choiceRadioButton4;

		private RadioButton choiceRadioButton5;

		private CheckBox firstOptionCheckBox;

		private ComboBox choiceComboBox1;

		private ComboBox choiceComboBox2;

		private ComboBox choiceComboBox3;

		private ComboBox choiceComboBox4;

		private ComboBox choiceComboBox5;

		private CheckBox fourthOptionCheckBox;

		private CheckBox fifthOptionCheckBox;
	}
}
