/*
 * A WinForms user control that lets the user pick one of six kinds with radio buttons, then shows
 * ten rows, each pairing a read-only label with a drop-down of formatted level values. Checking a
 * radio runs rb_CheckedChanged, which writes the kind into the shared Options object, decides from
 * it whether UseFineSteps holds, and rebuilds every row. ApplySelection does the same from outside
 * by checking a radio. FormatValue turns a level number into text through ValueFormatter, using
 * the many fields of Options. The increase, decrease and reset buttons then shift or restore the
 * selections that handler built, and Options has to be assigned before any radio becomes checked.
 */
using System;
using System.Collections.Generic;
using Resources;

namespace App.Dialogs
{
	public class LevelPicker : System.Windows.Forms.UserControl
	{
		public LevelPicker()
		{
			this.InitializeComponent();
		}

		/// <summary>
		///설정값을 이용하여 라디오 버튼의 초기값을 설정한다.
		/// </summary>
		public void ApplySelection(int kind, bool enabled)
		{
			// All six radios first get the enabled flag. The switch below then checks the radio
			// matching kind and force-enables it, so that one stays usable even when enabled is
			// false.
			this.RadioTop.Enabled = (this.RadioSecond.Enabled = (this.RadioThird.Enabled = (this.RadioFourth.Enabled = (this.RadioBottom.Enabled = (this.RadioFifth.Enabled = enabled)))));
			// Kind mapping: 2 RadioTop, 3 RadioSecond, 4 RadioFourth, 5 RadioThird, 0 RadioBottom,
			// 1 RadioFifth. Any other value leaves every radio's check state as it was. Checking a
			// radio that was not already checked raises CheckedChanged, which rebuilds the rows
			// through rb_CheckedChanged.
			switch (kind)
			{
				case 2:
					this.RadioTop.Checked = (this.RadioTop.Enabled = true);
					break;
				case 3:
					this.RadioSecond.Checked = (this.RadioSecond.Enabled = true);
					break;
				case 4:
					this.RadioFourth.Checked = (this.RadioFourth.Enabled = true);
					break;
				case 5:
					this.RadioThird.Checked = (this.RadioThird.Enabled = true);
					break;
				default:
					if (kind != 0)
					{
						if (kind == 1)
						{
							this.RadioFifth.Checked = (this.RadioFifth.Enabled = true);
						}
					}
					else
					{
						this.RadioBottom.Checked = (this.RadioBottom.Enabled = true);
					}

					break;
			}
		}

		/// <summary>
		/// Level 0 short-circuits to StringTable.GetString0() without touching options, so options
		/// may be null only in that case. Any other level is passed, with kind and 22 fields of
		/// options, to ValueFormatter.Format.
		/// </summary>
		public static string FormatValue(CommandMenuItem options, int kind, int level)
		{
			string result;
			if (level == 0)
			{
				result = StringTable.GetString0();
			}
			else
			{
				result = ValueFormatter.Format(level, kind, options.Level2Mark, options.Value2, options.Level2SingleStep, options.Level2Break, options.Level3Symbol, options.Level3SingleStep, options.Level3Prefix, options.Level3Halves, options.Level4Symbol, options.Level4SingleStep, options.Level4Prefix, options.Level4Labels, options.Level5Symbol, options.Level5SingleStep, options.Level5Prefix, options.Level5Halves, options.Level5HalfMark, options.Level1Symbol, options.Value19, options.Value20, options.Level0SingleStep, options.Level0Labels);
			}

			return result;
		}

		/// <summary>
		///     사면형상 라디오 버튼의 체크 상태가 변했을 때 실행된다.
		/// </summary>
		private void rb_CheckedChanged(object sender, EventArgs e)
		{
			// The cast expects a RadioButton sender: all six radios are wired to this handler in
			// InitializeComponent, and btnReset_Click passes them directly.
			System.Windows.Forms.RadioButton radioButton = (System.Windows.Forms.RadioButton)sender;
			// Switching radios raises this event twice, once for the radio being unchecked and
			// once for the one being checked. Only the newly checked one does any work.
			if (radioButton.Checked)
			{
				// The kind comes from the radio's Tag string, so each Tag must parse as an integer
				// or int.Parse throws.
				this.Options.Kind = int.Parse((string)radioButton.Tag);
				this.UseFineSteps = false;
				// Kind 1 always uses steps of 10. Kinds 0 and 2 to 5 take their own single-step
				// flag from Options, and any other kind keeps the false set just above.
				switch (this.Options.Kind)
				{
					case 0:
						this.UseFineSteps = this.Options.Level0SingleStep;
						break;
					case 1:
						this.UseFineSteps = true;
						break;
					case 2:
						this.UseFineSteps = this.Options.Level2SingleStep;
						break;
					case 3:
						this.UseFineSteps = this.Options.Level3SingleStep;
						break;
					case 4:
						this.UseFineSteps = this.Options.Level4SingleStep;
						break;
					case 5:
						this.UseFineSteps = this.Options.Level5SingleStep;
						break;
				}

				// Builds the shared choice list from 100 downward. With fine steps it holds 100,
				// 90, ..., 10 (ten entries), otherwise 100, 80, 60, 40, 20 (five entries). Both
				// steps divide 100, so num reaches 0 exactly and the loop ends.
				List<string> list = new List<string>();
				int num = 100;
				while (num != 0)
				{
					list.Add(FormatValue(this.Options, this.Options.Kind, num));
					if (this.UseFineSteps)
					{
						num -= 10;
					}
					else
					{
						num -= 20;
					}
				}

				// The input-message entry goes last, giving 11 or 6 items. btnDecrease_Click stops
				// one short of it.
				list.Add(StringTable.MAIN_MESSAGE_INPUT());
				// ComboOne, ComboThree, ComboFive, ComboSeven and ComboNine are always filled, and
				// their labels show levels 100, 80, 60, 40 and 20. Their selected index (0, 2, 4,
				// 6, 8 with fine steps, or 0 to 4 with coarse steps) points at the list entry for
				// that same level. Example, coarse: ComboFive gets index 2, the entry for 60.
				this.ComboOne.Items.Clear();
				this.ValueDisplay1.Text = FormatValue(this.Options, this.Options.Kind, 100);
				this.ComboOne.Items.AddRange(list.ToArray());
				this.ComboOne.SelectedIndex = 0;
				// The even rows (levels 90, 70, 50, 30, 10) are live only with fine steps.
				// Otherwise the box is disabled and left empty with no selection, and its label
				// shows the level-0 text on the Control background.
				this.ComboTwo.Items.Clear();
				this.ComboTwo.SelectedItem = null;
				this.ComboTwo.Text = StringTable.GetString0();
				this.ValueDisplay2.BackColor = (this.UseFineSteps ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control);
				string text = ((this.ComboTwo.Enabled = this.UseFineSteps) ? FormatValue(this.Options, this.Options.Kind, 90) : StringTable.GetString0());
				this.ValueDisplay2.Text = text;
				// Items are added only when the label text differs from the level-0 text, which
				// with coarse steps it never does. With fine steps, index 1 selects the entry for
				// 90.
				if (text != StringTable.GetString0())
				{
					this.ComboTwo.Items.AddRange(list.ToArray());
					this.ComboTwo.SelectedIndex = 1;
				}

				this.ComboThree.Items.Clear();
				this.ValueDisplay3.Text = FormatValue(this.Options, this.Options.Kind, 80);
				this.ComboThree.Items.AddRange(list.ToArray());
				this.ComboThree.SelectedIndex = (this.UseFineSteps ? 2 : 1);
				this.ComboFour.Items.Clear();
				this.ComboFour.Text = StringTable.GetString0();
				this.ComboFour.SelectedItem = null;
				this.ValueDisplay4.BackColor = (this.UseFineSteps ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control);
				text = ((this.ComboFour.Enabled = this.UseFineSteps) ? FormatValue(this.Options, this.Options.Kind, 70) : StringTable.GetString0());
				this.ValueDisplay4.Text = text;
				if (text != StringTable.GetString0())
				{
					this.ComboFour.Items.AddRange(list.ToArray());
					// Index 3 is the entry for 70 in the fine list. ComboSix, ComboEight and
					// ComboTen follow the same pattern with indexes 5, 7 and 9.
					this.ComboFour.SelectedIndex = 3;
				}

				this.ComboFive.Items.Clear();
				this.ValueDisplay5.Text = FormatValue(this.Options, this.Options.Kind, 60);
				this.ComboFive.Items.AddRange(list.ToArray());
				this.ComboFive.SelectedIndex = (this.UseFineSteps ? 4 : 2);
				this.ComboSix.Items.Clear();
				this.ComboSix.Text = StringTable.GetString0();
				this.ComboSix.SelectedItem = null;
				this.ValueDisplay6.BackColor = (this.UseFineSteps ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control);
				text = ((this.ComboSix.Enabled = this.UseFineSteps) ? FormatValue(this.Options, this.Options.Kind, 50) : StringTable.GetString0());
				this.ValueDisplay6.Text = text;
				if (text != StringTable.GetString0())
				{
					this.ComboSix.Items.AddRange(list.ToArray());
					this.ComboSix.SelectedIndex = 5;
				}

				this.ComboSeven.Items.Clear();
				this.ValueDisplay7.Text = FormatValue(this.Options, this.Options.Kind, 40);
				this.ComboSeven.Items.AddRange(list.ToArray());
				this.ComboSeven.SelectedIndex = (this.UseFineSteps ? 6 : 3);
				this.ComboEight.Items.Clear();
				this.ComboEight.Text = StringTable.GetString0();
				this.ComboEight.SelectedItem = null;
				this.ValueDisplay8.BackColor = (this.UseFineSteps ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control);
				text = ((this.ComboEight.Enabled = this.UseFineSteps) ? FormatValue(this.Options, this.Options.Kind, 30) : StringTable.GetString0());
				this.ValueDisplay8.Text = text;
				if (text != StringTable.GetString0())
				{
					this.ComboEight.Items.AddRange(list.ToArray());
					this.ComboEight.SelectedIndex = 7;
				}

				this.ComboNine.Items.Clear();
				this.ValueDisplay9.Text = FormatValue(this.Options, this.Options.Kind, 20);
				this.ComboNine.Items.AddRange(list.ToArray());
				this.ComboNine.SelectedIndex = (this.UseFineSteps ? 8 : 4);
				this.ComboTen.Items.Clear();
				this.ComboTen.Text = StringTable.GetString0();
				this.ComboTen.SelectedItem = null;
				this.ValueDisplay10.BackColor = (this.UseFineSteps ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control);
				text = ((this.ComboTen.Enabled = this.UseFineSteps) ? FormatValue(this.Options, this.Options.Kind, 10) : StringTable.GetString0());
				this.ValueDisplay10.Text = text;
				if (text != StringTable.GetString0())
				{
					this.ComboTen.Items.AddRange(list.ToArray());
					this.ComboTen.SelectedIndex = 9;
				}
			}
		}

		/// <summary>
		/// Moves every populated row one entry toward the top of its list, that is toward level
		/// 100, stopping at index 0. Example with fine steps: ComboThree at index 2 (80) goes to
		/// index 1 (90).
		/// </summary>
		private void btnIncrease_Click(object sender, EventArgs e)
		{
			int selectedIndex = this.ComboOne.SelectedIndex;
			this.ComboOne.SelectedIndex = ((selectedIndex != 0) ? (selectedIndex - 1) : 0);
			// Even-row boxes are skipped when they have no selected item, which is their state
			// after a coarse-step rebuild, so empty boxes are never given an index.
			if (this.ComboTwo.SelectedItem != null)
			{
				int selectedIndex2 = this.ComboTwo.SelectedIndex;
				this.ComboTwo.SelectedIndex = ((selectedIndex2 != 0) ? (selectedIndex2 - 1) : 0);
			}

			int selectedIndex3 = this.ComboThree.SelectedIndex;
			this.ComboThree.SelectedIndex = ((selectedIndex3 != 0) ? (selectedIndex3 - 1) : 0);
			if (this.ComboFour.SelectedItem != null)
			{
				int selectedIndex4 = this.ComboFour.SelectedIndex;
				this.ComboFour.SelectedIndex = ((selectedIndex4 != 0) ? (selectedIndex4 - 1) : 0);
			}

			int selectedIndex5 = this.ComboFive.SelectedIndex;
			this.ComboFive.SelectedIndex = ((selectedIndex5 != 0) ? (selectedIndex5 - 1) : 0);
			if (this.ComboSix.SelectedItem != null)
			{
				int selectedIndex6 = this.ComboSix.SelectedIndex;
				this.ComboSix.SelectedIndex = ((selectedIndex6 != 0) ? (selectedIndex6 - 1) : 0);
			}

			int selectedIndex7 = this.ComboSeven.SelectedIndex;
			this.ComboSeven.SelectedIndex = ((selectedIndex7 != 0) ? (selectedIndex7 - 1) : 0);
			if (this.ComboEight.SelectedItem != null)
			{
				int selectedIndex8 = this.ComboEight.SelectedIndex;
				this.ComboEight.SelectedIndex = ((selectedIndex8 != 0) ? (selectedIndex8 - 1) : 0);
			}

			int selectedIndex9 = this.ComboNine.SelectedIndex;
			this.ComboNine.SelectedIndex = ((selectedIndex9 != 0) ? (selectedIndex9 - 1) : 0);
			if (this.ComboTen.SelectedItem != null)
			{
				int selectedIndex10 = this.ComboTen.SelectedIndex;
				this.ComboTen.SelectedIndex = ((selectedIndex10 != 0) ? (selectedIndex10 - 1) : 0);
			}
		}

		/// <summary>
		/// Moves each row one entry toward smaller levels, capped at Count - 2 so the appended
		/// input-message entry is never reached. With fine steps the cap is index 9 (level 10);
		/// with coarse steps it is index 4 (level 20).
		/// </summary>
		private void btnDecrease_Click(object sender, EventArgs e)
		{
			int selectedIndex = this.ComboOne.SelectedIndex;
			this.ComboOne.SelectedIndex = ((selectedIndex < this.ComboOne.Items.Count - 2) ? (selectedIndex + 1) : (this.ComboOne.Items.Count - 2));
			if (this.ComboTwo.SelectedItem != null)
			{
				int selectedIndex2 = this.ComboTwo.SelectedIndex;
				this.ComboTwo.SelectedIndex = ((selectedIndex2 < this.ComboTwo.Items.Count - 2) ? (selectedIndex2 + 1) : (this.ComboTwo.Items.Count - 2));
			}

			int selectedIndex3 = this.ComboThree.SelectedIndex;
			this.ComboThree.SelectedIndex = ((selectedIndex3 < this.ComboThree.Items.Count - 2) ? (selectedIndex3 + 1) : (this.ComboThree.Items.Count - 2));
			if (this.ComboFour.SelectedItem != null)
			{
				int selectedIndex4 = this.ComboFour.SelectedIndex;
				this.ComboFour.SelectedIndex = ((selectedIndex4 < this.ComboFour.Items.Count - 2) ? (selectedIndex4 + 1) : (this.ComboFour.Items.Count - 2));
			}

			int selectedIndex5 = this.ComboFive.SelectedIndex;
			this.ComboFive.SelectedIndex = ((selectedIndex5 < this.ComboFive.Items.Count - 2) ? (selectedIndex5 + 1) : (this.ComboFive.Items.Count - 2));
			if (this.ComboSix.SelectedItem != null)
			{
				int selectedIndex6 = this.ComboSix.SelectedIndex;
				this.ComboSix.SelectedIndex = ((selectedIndex6 < this.ComboSix.Items.Count - 2) ? (selectedIndex6 + 1) : (this.ComboSix.Items.Count - 2));
			}

			int selectedIndex7 = this.ComboSeven.SelectedIndex;
			this.ComboSeven.SelectedIndex = ((selectedIndex7 < this.ComboSeven.Items.Count - 2) ? (selectedIndex7 + 1) : (this.ComboSeven.Items.Count - 2));
			if (this.ComboEight.SelectedItem != null)
			{
				int selectedIndex8 = this.ComboEight.SelectedIndex;
				this.ComboEight.SelectedIndex = ((selectedIndex8 < this.ComboEight.Items.Count - 2) ? (selectedIndex8 + 1) : (this.ComboEight.Items.Count - 2));
			}

			int selectedIndex9 = this.ComboNine.SelectedIndex;
			this.ComboNine.SelectedIndex = ((selectedIndex9 < this.ComboNine.Items.Count - 2) ? (selectedIndex9 + 1) : (this.ComboNine.Items.Count - 2));
			if (this.ComboTen.SelectedItem != null)
			{
				int selectedIndex10 = this.ComboTen.SelectedIndex;
				this.ComboTen.SelectedIndex = ((selectedIndex10 < this.ComboTen.Items.Count - 2) ? (selectedIndex10 + 1) : (this.ComboTen.Items.Count - 2));
			}
		}

		/// <summary>
		/// Replays the checked-changed handler for all six radios. Only the currently checked one
		/// passes its Checked test, so this rebuilds the rows and default selections for the
		/// current kind, and does nothing if no radio is checked.
		/// </summary>
		private void btnReset_Click(object sender, EventArgs e)
		{
			this.rb_CheckedChanged(this.RadioTop, e);
			this.rb_CheckedChanged(this.RadioSecond, e);
			this.rb_CheckedChanged(this.RadioThird, e);
			this.rb_CheckedChanged(this.RadioFourth, e);
			this.rb_CheckedChanged(this.RadioBottom, e);
			this.rb_CheckedChanged(this.RadioFifth, e);
		}

		/// <summary>
		/// Disposes the components container, which owns the tooltip, before the base control
		/// releases its child controls.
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
		/// Creates and lays out the radios, value labels, unit labels, drop-downs and buttons. It
		/// wires every radio's CheckedChanged to rb_CheckedChanged and the three buttons to their
		/// click handlers. Names, tags and texts come from StringTable, and the radio tags are what
		/// rb_CheckedChanged parses as the kind.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.RadioTop = new System.Windows.Forms.RadioButton();
			this.RadioSecond = new System.Windows.Forms.RadioButton();
			this.RadioBottom = new System.Windows.Forms.RadioButton();
			this.CaptionSix = new System.Windows.Forms.Label();
			this.CaptionSeven = new System.Windows.Forms.Label();
			this.CaptionEight = new System.Windows.Forms.Label();
			this.CaptionNine = new System.Windows.Forms.Label();
			this.CaptionTen = new System.Windows.Forms.Label();
			this.RadioFifth = new System.Windows.Forms.RadioButton();
			this.RadioThird = new System.Windows.Forms.RadioButton();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.RadioFourth = new System.Windows.Forms.RadioButton();
			this.IncreaseButton = new System.Windows.Forms.Button();
			this.DecreaseButton = new System.Windows.Forms.Button();
			this.ResetButton = new System.Windows.Forms.Button();
			this.ComboFive = new System.Windows.Forms.ComboBox();
			this.ComboFour = new System.Windows.Forms.ComboBox();
			this.ComboThree = new System.Windows.Forms.ComboBox();
			this.ComboTwo = new System.Windows.Forms.ComboBox();
			this.ComboOne = new System.Windows.Forms.ComboBox();
			this.ComboTen = new System.Windows.Forms.ComboBox();
			this.ComboNine = new System.Windows.Forms.ComboBox();
			this.ComboEight = new System.Windows.Forms.ComboBox();
			this.ComboSeven = new System.Windows.Forms.ComboBox();
			this.ComboSix = new System.Windows.Forms.ComboBox();
			this.CaptionOne = new System.Windows.Forms.Label();
			this.CaptionFive = new System.Windows.Forms.Label();
			this.CaptionFour = new System.Windows.Forms.Label();
			this.CaptionThree = new System.Windows.Forms.Label();
			this.CaptionTwo = new System.Windows.Forms.Label();
			this.UnitOne = new System.Windows.Forms.Label();
			this.UnitTwo = new System.Windows.Forms.Label();
			this.UnitThree = new System.Windows.Forms.Label();
			this.UnitFour = new System.Windows.Forms.Label();
			this.UnitFive = new System.Windows.Forms.Label();
			this.UnitSix = new System.Windows.Forms.Label();
			this.UnitSeven = new System.Windows.Forms.Label();
			this.UnitEight = new System.Windows.Forms.Label();
			this.UnitNine = new System.Windows.Forms.Label();
			this.UnitTen = new System.Windows.Forms.Label();
			this.ValueDisplay1 = new System.Windows.Forms.Label();
			this.ValueDisplay2 = new System.Windows.Forms.Label();
			this.ValueDisplay3 = new System.Windows.Forms.Label();
			this.ValueDisplay4 = new System.Windows.Forms.Label();
			this.ValueDisplay5 = new System.Windows.Forms.Label();
			this.ValueDisplay6 = new System.Windows.Forms.Label();
			this.ValueDisplay7 = new System.Windows.Forms.Label();
			this.ValueDisplay8 = new System.Windows.Forms.Label();
			this.ValueDisplay9 = new System.Windows.Forms.Label();
			this.ValueDisplay10 = new System.Windows.Forms.Label();
			this.ValueHeader = new System.Windows.Forms.Label();
			this.InputHeader = new System.Windows.Forms.Label();
			this.TitleLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// RadioTop
			// 
			this.RadioTop.AutoSize = true;
			this.RadioTop.Location = new System.Drawing.Point(3, 25);
			this.RadioTop.Name = StringTable.RadioTopName();
			this.RadioTop.Size = new System.Drawing.Size(137, 16);
			this.RadioTop.TabIndex = 0;
			this.RadioTop.Tag = StringTable.RadioTopTag();
			this.RadioTop.Text = StringTable.MAIN_SLOPESHAPE_TITLE1();
			this.toolTip.SetToolTip(this.RadioTop, StringTable.MAIN_SSBUTTON_LEFT());
			this.RadioTop.UseVisualStyleBackColor = true;
			this.RadioTop.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// RadioSecond
			// 
			this.RadioSecond.AutoSize = true;
			this.RadioSecond.Location = new System.Drawing.Point(3, 50);
			this.RadioSecond.Name = StringTable.RadioSecondName();
			this.RadioSecond.Size = new System.Drawing.Size(142, 16);
			this.RadioSecond.TabIndex = 1;
			this.RadioSecond.Tag = StringTable.RadioSecondTag();
			this.RadioSecond.Text = StringTable.MAIN_SLOPESHAPE_TITLE2();
			this.toolTip.SetToolTip(this.RadioSecond, StringTable.MAIN_SSBUTTON_LEFTRIGHT());
			this.RadioSecond.UseVisualStyleBackColor = true;
			this.RadioSecond.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// RadioBottom
			// 
			this.RadioBottom.AutoSize = true;
			this.RadioBottom.Location = new System.Drawing.Point(3, 124);
			this.RadioBottom.Name = StringTable.RadioBottomName();
			this.RadioBottom.Size = new System.Drawing.Size(136, 16);
			this.RadioBottom.TabIndex = 4;
			this.RadioBottom.Tag = StringTable.RadioBottomTag();
			this.RadioBottom.Text = StringTable.MAIN_SLOPESHAPE_TITLE5();
			this.toolTip.SetToolTip(this.RadioBottom, StringTable.MAIN_SSBUTTON_FREE());
			this.RadioBottom.UseVisualStyleBackColor = true;
			this.RadioBottom.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// CaptionSix
			// 
			this.CaptionSix.AutoSize = true;
			this.CaptionSix.Location = new System.Drawing.Point(181, 150);
			this.CaptionSix.Name = StringTable.CaptionSixName();
			this.CaptionSix.Size = new System.Drawing.Size(19, 12);
			this.CaptionSix.TabIndex = 19;
			this.CaptionSix.Text = StringTable.MAIN_SURFALCROSS();
			// 
			// CaptionSeven
			// 
			this.CaptionSeven.AutoSize = true;
			this.CaptionSeven.Location = new System.Drawing.Point(175, 176);
			this.CaptionSeven.Name = StringTable.CaptionSevenName();
			this.CaptionSeven.Size = new System.Drawing.Size(25, 12);
			this.CaptionSeven.TabIndex = 21;
			this.CaptionSeven.Text = StringTable.MAIN_SURFBLCROSS();
			// 
			// CaptionEight
			// 
			this.CaptionEight.AutoSize = true;
			this.CaptionEight.Location = new System.Drawing.Point(181, 199);
			this.CaptionEight.Name = StringTable.CaptionEightName();
			this.CaptionEight.Size = new System.Drawing.Size(19, 12);
			this.CaptionEight.TabIndex = 23;
			this.CaptionEight.Text = StringTable.MAIN_SURFALVERT();
			// 
			// CaptionNine
			// 
			this.CaptionNine.AutoSize = true;
			this.CaptionNine.Location = new System.Drawing.Point(176, 226);
			this.CaptionNine.Name = StringTable.CaptionNineName();
			this.CaptionNine.Size = new System.Drawing.Size(25, 12);
			this.CaptionNine.TabIndex = 25;
			this.CaptionNine.Text = StringTable.MAIN_SURFBLVERT();
			// 
			// CaptionTen
			// 
			this.CaptionTen.AutoSize = true;
			this.CaptionTen.Location = new System.Drawing.Point(182, 251);
			this.CaptionTen.Name = StringTable.CaptionTenName();
			this.CaptionTen.Size = new System.Drawing.Size(19, 12);
			this.CaptionTen.TabIndex = 27;
			this.CaptionTen.Text = StringTable.MAIN_SURFBOTTM();
			// 
			// RadioFifth
			// 
			this.RadioFifth.AutoSize = true;
			this.RadioFifth.Location = new System.Drawing.Point(3, 148);
			this.RadioFifth.Name = StringTable.RadioFifthName();
			this.RadioFifth.Size = new System.Drawing.Size(130, 16);
			this.RadioFifth.TabIndex = 5;
			this.RadioFifth.Tag = StringTable.RadioFifthTag();
			this.RadioFifth.Text = StringTable.MAIN_SLOPESHAPE_TITLE6();
			this.toolTip.SetToolTip(this.RadioFifth, StringTable.MAIN_SSBUTTON_FREE2());
			this.RadioFifth.UseVisualStyleBackColor = true;
			this.RadioFifth.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// RadioThird
			// 
			this.RadioThird.AutoSize = true;
			this.RadioThird.Location = new System.Drawing.Point(3, 75);
			this.RadioThird.Name = StringTable.RadioThirdName();
			this.RadioThird.Size = new System.Drawing.Size(138, 16);
			this.RadioThird.TabIndex = 2;
			this.RadioThird.Tag = StringTable.RadioThirdTag();
			this.RadioThird.Text = StringTable.MAIN_SLOPESHAPE_TITLE3();
			this.toolTip.SetToolTip(this.RadioThird, StringTable.MAIN_SSBUTTON_UPLEFTRIGHT());
			this.RadioThird.UseVisualStyleBackColor = true;
			this.RadioThird.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// RadioFourth
			// 
			this.RadioFourth.AutoSize = true;
			this.RadioFourth.Location = new System.Drawing.Point(3, 100);
			this.RadioFourth.Name = StringTable.RadioFourthName();
			this.RadioFourth.Size = new System.Drawing.Size(137, 16);
			this.RadioFourth.TabIndex = 3;
			this.RadioFourth.Tag = StringTable.RadioFourthTag();
			this.RadioFourth.Text = StringTable.MAIN_SLOPESHAPE_TITLE4();
			this.toolTip.SetToolTip(this.RadioFourth, StringTable.MAIN_SSBUTTON_UPLEFT());
			this.RadioFourth.UseVisualStyleBackColor = true;
			this.RadioFourth.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// IncreaseButton
			// 
			this.IncreaseButton.Location = new System.Drawing.Point(3, 191);
			this.IncreaseButton.Name = StringTable.IncreaseButtonName();
			this.IncreaseButton.Size = new System.Drawing.Size(136, 26);
			this.IncreaseButton.TabIndex = 6;
			this.IncreaseButton.Text = StringTable.MAIN_SSBUTTON_NEXT();
			this.toolTip.SetToolTip(this.IncreaseButton, StringTable.MAIN_SSBUTTON2_NEXT());
			this.IncreaseButton.UseVisualStyleBackColor = true;
			this.IncreaseButton.Click += new System.EventHandler(this.btnIncrease_Click);
			// 
			// DecreaseButton
			// 
			this.DecreaseButton.Location = new System.Drawing.Point(3, 245);
			this.DecreaseButton.Name = StringTable.DecreaseButtonName();
			this.DecreaseButton.Size = new System.Drawing.Size(136, 26);
			this.DecreaseButton.TabIndex = 8;
			this.DecreaseButton.Text = StringTable.MAIN_SSBUTTON_PREVIOUS();
			this.toolTip.SetToolTip(this.DecreaseButton, StringTable.MAIN_SSBUTTON2_PREVIOUS());
			this.DecreaseButton.UseVisualStyleBackColor = true;
			this.DecreaseButton.Click += new System.EventHandler(this.btnDecrease_Click);
			// 
			// ResetButton
			// 
			this.ResetButton.Location = new System.Drawing.Point(3, 218);
			this.ResetButton.Name = StringTable.ResetButtonName();
			this.ResetButton.Size = new System.Drawing.Size(136, 26);
			this.ResetButton.TabIndex = 7;
			this.ResetButton.Text = StringTable.MAIN_SSBUTTON_DEFAULT();
			this.toolTip.SetToolTip(this.ResetButton, StringTable.MAIN_SSBUTTON2_DEFAULT());
			this.ResetButton.UseVisualStyleBackColor = true;
			this.ResetButton.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// ComboFive
			// 
			this.ComboFive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboFive.FormattingEnabled = true;
			this.ComboFive.Location = new System.Drawing.Point(382, 123);
			this.ComboFive.Name = StringTable.ComboFiveName();
			this.ComboFive.Size = new System.Drawing.Size(150, 20);
			this.ComboFive.TabIndex = 18;
			this.ComboFive.Tag = StringTable.ComboFiveTag();
			// 
			// ComboFour
			// 
			this.ComboFour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboFour.FormattingEnabled = true;
			this.ComboFour.Location = new System.Drawing.Point(382, 99);
			this.ComboFour.Name = StringTable.ComboFourName();
			this.ComboFour.Size = new System.Drawing.Size(150, 20);
			this.ComboFour.TabIndex = 16;
			this.ComboFour.Tag = StringTable.ComboFourTag();
			// 
			// ComboThree
			// 
			this.ComboThree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboThree.FormattingEnabled = true;
			this.ComboThree.Location = new System.Drawing.Point(382, 74);
			this.ComboThree.Name = StringTable.ComboThreeName();
			this.ComboThree.Size = new System.Drawing.Size(150, 20);
			this.ComboThree.TabIndex = 14;
			this.ComboThree.Tag = StringTable.ComboThreeTag();
			// 
			// ComboTwo
			// 
			this.ComboTwo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboTwo.FormattingEnabled = true;
			this.ComboTwo.Location = new System.Drawing.Point(382, 49);
			this.ComboTwo.Name = StringTable.ComboTwoName();
			this.ComboTwo.Size = new System.Drawing.Size(150, 20);
			this.ComboTwo.TabIndex = 12;
			this.ComboTwo.Tag = StringTable.ComboTwoTag();
			// 
			// ComboOne
			// 
			this.ComboOne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboOne.FormattingEnabled = true;
			this.ComboOne.Location = new System.Drawing.Point(382, 24);
			this.ComboOne.Name = StringTable.ComboOneName();
			this.ComboOne.Size = new System.Drawing.Size(150, 20);
			this.ComboOne.TabIndex = 10;
			this.ComboOne.Tag = StringTable.ComboOneTag();
			// 
			// ComboTen
			// 
			this.ComboTen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboTen.FormattingEnabled = true;
			this.ComboTen.Location = new System.Drawing.Point(382, 248);
			this.ComboTen.Name = StringTable.ComboTenName();
			this.ComboTen.Size = new System.Drawing.Size(150, 20);
			this.ComboTen.TabIndex = 28;
			this.ComboTen.Tag = StringTable.RadioFifthTag();
			// 
			// ComboNine
			// 
			this.ComboNine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboNine.FormattingEnabled = true;
			this.ComboNine.Location = new System.Drawing.Point(382, 223);
			this.ComboNine.Name = StringTable.ComboNineName();
			this.ComboNine.Size = new System.Drawing.Size(150, 20);
			this.ComboNine.TabIndex = 26;
			this.ComboNine.Tag = StringTable.RadioTopTag();
			// 
			// ComboEight
			// 
			this.ComboEight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboEight.FormattingEnabled = true;
			this.ComboEight.Location = new System.Drawing.Point(382, 198);
			this.ComboEight.Name = StringTable.ComboEightName();
			this.ComboEight.Size = new System.Drawing.Size(150, 20);
			this.ComboEight.TabIndex = 24;
			this.ComboEight.Tag = StringTable.RadioSecondTag();
			// 
			// ComboSeven
			// 
			this.ComboSeven.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboSeven.FormattingEnabled = true;
			this.ComboSeven.Location = new System.Drawing.Point(382, 173);
			this.ComboSeven.Name = StringTable.ComboSevenName();
			this.ComboSeven.Size = new System.Drawing.Size(150, 20);
			this.ComboSeven.TabIndex = 22;
			this.ComboSeven.Tag = StringTable.RadioFourthTag();
			// 
			// ComboSix
			// 
			this.ComboSix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboSix.FormattingEnabled = true;
			this.ComboSix.Location = new System.Drawing.Point(382, 148);
			this.ComboSix.Name = StringTable.ComboSixName();
			this.ComboSix.Size = new System.Drawing.Size(150, 20);
			this.ComboSix.TabIndex = 20;
			this.ComboSix.Tag = StringTable.RadioThirdTag();
			// 
			// CaptionOne
			// 
			this.CaptionOne.AutoSize = true;
			this.CaptionOne.Location = new System.Drawing.Point(169, 27);
			this.CaptionOne.Name = StringTable.CaptionOneName();
			this.CaptionOne.Size = new System.Drawing.Size(31, 12);
			this.CaptionOne.TabIndex = 9;
			this.CaptionOne.Text = StringTable.MAIN_SSNUMBER2();
			// 
			// CaptionFive
			// 
			this.CaptionFive.AutoSize = true;
			this.CaptionFive.Location = new System.Drawing.Point(175, 126);
			this.CaptionFive.Name = StringTable.CaptionFiveName();
			this.CaptionFive.Size = new System.Drawing.Size(25, 12);
			this.CaptionFive.TabIndex = 17;
			this.CaptionFive.Text = StringTable.MAIN_SURFALCROSS2();
			// 
			// CaptionFour
			// 
			this.CaptionFour.AutoSize = true;
			this.CaptionFour.Location = new System.Drawing.Point(181, 102);
			this.CaptionFour.Name = StringTable.CaptionFourName();
			this.CaptionFour.Size = new System.Drawing.Size(19, 12);
			this.CaptionFour.TabIndex = 15;
			this.CaptionFour.Text = StringTable.MAIN_SURFBLCROSS2();
			// 
			// CaptionThree
			// 
			this.CaptionThree.AutoSize = true;
			this.CaptionThree.Location = new System.Drawing.Point(175, 77);
			this.CaptionThree.Name = StringTable.CaptionThreeName();
			this.CaptionThree.Size = new System.Drawing.Size(25, 12);
			this.CaptionThree.TabIndex = 13;
			this.CaptionThree.Text = StringTable.MAIN_SSNUMBER();
			// 
			// CaptionTwo
			// 
			this.CaptionTwo.AutoSize = true;
			this.CaptionTwo.Location = new System.Drawing.Point(181, 52);
			this.CaptionTwo.Name = StringTable.CaptionTwoName();
			this.CaptionTwo.Size = new System.Drawing.Size(19, 12);
			this.CaptionTwo.TabIndex = 11;
			this.CaptionTwo.Text = StringTable.MAIN_SSNAME2();
			// 
			// UnitOne
			// 
			this.UnitOne.AutoSize = true;
			this.UnitOne.Location = new System.Drawing.Point(357, 28);
			this.UnitOne.Name = StringTable.UnitOneName();
			this.UnitOne.Size = new System.Drawing.Size(17, 12);
			this.UnitOne.TabIndex = 75;
			this.UnitOne.Text = StringTable.lbl_Unit();
			// 
			// UnitTwo
			// 
			this.UnitTwo.AutoSize = true;
			this.UnitTwo.Location = new System.Drawing.Point(357, 51);
			this.UnitTwo.Name = StringTable.UnitTwoName();
			this.UnitTwo.Size = new System.Drawing.Size(17, 12);
			this.UnitTwo.TabIndex = 76;
			this.UnitTwo.Text = StringTable.lbl_Unit();
			// 
			// UnitThree
			// 
			this.UnitThree.AutoSize = true;
			this.UnitThree.Location = new System.Drawing.Point(357, 78);
			this.UnitThree.Name = StringTable.UnitThreeName();
			this.UnitThree.Size = new System.Drawing.Size(17, 12);
			this.UnitThree.TabIndex = 77;
			this.UnitThree.Text = StringTable.lbl_Unit();
			// 
			// UnitFour
			// 
			this.UnitFour.AutoSize = true;
			this.UnitFour.Location = new System.Drawing.Point(357, 102);
			this.UnitFour.Name = StringTable.UnitFourName();
			this.UnitFour.Size = new System.Drawing.Size(17, 12);
			this.UnitFour.TabIndex = 78;
			this.UnitFour.Text = StringTable.lbl_Unit();
			// 
			// UnitFive
			// 
			this.UnitFive.AutoSize = true;
			this.UnitFive.Location = new System.Drawing.Point(357, 127);
			this.UnitFive.Name = StringTable.UnitFiveName();
			this.UnitFive.Size = new System.Drawing.Size(17, 12);
			this.UnitFive.TabIndex = 79;
			this.UnitFive.Text = StringTable.lbl_Unit();
			// 
			// UnitSix
			// 
			this.UnitSix.AutoSize = true;
			this.UnitSix.Location = new System.Drawing.Point(357, 151);
			this.UnitSix.Name = StringTable.UnitSixName();
			this.UnitSix.Size = new System.Drawing.Size(17, 12);
			this.UnitSix.TabIndex = 80;
			this.UnitSix.Text = StringTable.lbl_Unit();
			// 
			// UnitSeven
			// 
			this.UnitSeven.AutoSize = true;
			this.UnitSeven.Location = new System.Drawing.Point(357, 176);
			this.UnitSeven.Name = StringTable.UnitSevenName();
			this.UnitSeven.Size = new System.Drawing.Size(17, 12);
			this.UnitSeven.TabIndex = 81;
			this.UnitSeven.Text = StringTable.lbl_Unit();
			// 
			// UnitEight
			// 
			this.UnitEight.AutoSize = true;
			this.UnitEight.Location = new System.Drawing.Point(357, 201);
			this.UnitEight.Name = StringTable.UnitEightName();
			this.UnitEight.Size = new System.Drawing.Size(17, 12);
			this.UnitEight.TabIndex = 82;
			this.UnitEight.Text = StringTable.lbl_Unit();
			// 
			// UnitNine
			// 
			this.UnitNine.AutoSize = true;
			this.UnitNine.Location = new System.Drawing.Point(357, 226);
			this.UnitNine.Name = StringTable.UnitNineName();
			this.UnitNine.Size = new System.Drawing.Size(17, 12);
			this.UnitNine.TabIndex = 83;
			this.UnitNine.Text = StringTable.lbl_Unit();
			// 
			// UnitTen
			// 
			this.UnitTen.AutoSize = true;
			this.UnitTen.Location = new System.Drawing.Point(357, 251);
			this.UnitTen.Name = StringTable.UnitTenName();
			this.UnitTen.Size = new System.Drawing.Size(17, 12);
			this.UnitTen.TabIndex = 84;
			this.UnitTen.Text = StringTable.lbl_Unit();
			// 
			// ValueDisplay1
			// 
			this.ValueDisplay1.BackColor = System.Drawing.SystemColors.Window;
			this.ValueDisplay1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueDisplay1.Location = new System.Drawing.Point(206, 22);
			this.ValueDisplay1.Name = StringTable.ValueDisplay1Name();
			this.ValueDisplay1.Size = new System.Drawing.Size(145, 23);
			this.ValueDisplay1.TabIndex = 9;
			this.ValueDisplay1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ValueDisplay2
			// 
			this.ValueDisplay2.BackColor = System.Drawing.SystemColors.Window;
			this.ValueDisplay2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueDisplay2.Location = new System.Drawing.Point(206, 47);
			this.ValueDisplay2.Name = StringTable.ValueDisplay2Name();
			this.ValueDisplay2.Size = new System.Drawing.Size(145, 23);
			this.ValueDisplay2.TabIndex = 10;
			this.ValueDisplay2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ValueDisplay3
			// 
			this.ValueDisplay3.BackColor = System.Drawing.SystemColors.Window;
			this.ValueDisplay3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueDisplay3.Location = new System.Drawing.Point(206, 72);
			this.ValueDisplay3.Name = StringTable.ValueDisplay3Name();
			this.ValueDisplay3.Size = new System.Drawing.Size(145, 23);
			this.ValueDisplay3.TabIndex = 11;
			this.ValueDisplay3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ValueDisplay4
			// 
			this.ValueDisplay4.BackColor = System.Drawing.SystemColors.Window;
			this.ValueDisplay4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueDisplay4.Location = new System.Drawing.Point(206, 97);
			this.ValueDisplay4.Name = StringTable.ValueDisplay4Name();
			this.ValueDisplay4.Size = new System.Drawing.Size(145, 23);
			this.ValueDisplay4.TabIndex = 12;
			this.ValueDisplay4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ValueDisplay5
			// 
			this.ValueDisplay5.BackColor = System.Drawing.SystemColors.Window;
			this.ValueDisplay5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueDisplay5.Location = new System.Drawing.Point(206, 121);
			this.ValueDisplay5.Name = StringTable.ValueDisplay5Name();
			this.ValueDisplay5.Size = new System.Drawing.Size(145, 23);
			this.ValueDisplay5.TabIndex = 13;
			this.ValueDisplay5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ValueDisplay6
			// 
			this.ValueDisplay6.BackColor = System.Drawing.SystemColors.Window;
			this.ValueDisplay6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueDisplay6.Location = new System.Drawing.Point(206, 146);
			this.ValueDisplay6.Name = StringTable.ValueDisplay6Name();
			this.ValueDisplay6.Size = new System.Drawing.Size(145, 23);
			this.ValueDisplay6.TabIndex = 14;
			this.ValueDisplay6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ValueDisplay7
			// 
			this.ValueDisplay7.BackColor = System.Drawing.SystemColors.Window;
			this.ValueDisplay7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueDisplay7.Location = new System.Drawing.Point(206, 171);
			this.ValueDisplay7.Name = StringTable.ValueDisplay7Name();
			this.ValueDisplay7.Size = new System.Drawing.Size(145, 23);
			this.ValueDisplay7.TabIndex = 15;
			this.ValueDisplay7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ValueDisplay8
			// 
			this.ValueDisplay8.BackColor = System.Drawing.SystemColors.Window;
			this.ValueDisplay8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueDisplay8.Location = new System.Drawing.Point(206, 196);
			this.ValueDisplay8.Name = StringTable.ValueDisplay8Name();
			this.ValueDisplay8.Size = new System.Drawing.Size(145, 23);
			this.ValueDisplay8.TabIndex = 16;
			this.ValueDisplay8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ValueDisplay9
			// 
			this.ValueDisplay9.BackColor = System.Drawing.SystemColors.Window;
			this.ValueDisplay9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueDisplay9.Location = new System.Drawing.Point(206, 221);
			this.ValueDisplay9.Name = StringTable.ValueDisplay9Name();
			this.ValueDisplay9.Size = new System.Drawing.Size(145, 23);
			this.ValueDisplay9.TabIndex = 95;
			this.ValueDisplay9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ValueDisplay10
			// 
			this.ValueDisplay10.BackColor = System.Drawing.SystemColors.Window;
			this.ValueDisplay10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ValueDisplay10.Location = new System.Drawing.Point(206, 246);
			this.ValueDisplay10.Name = StringTable.ValueDisplay10Name();
			this.ValueDisplay10.Size = new System.Drawing.Size(145, 23);
			this.ValueDisplay10.TabIndex = 96;
			this.ValueDisplay10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ValueHeader
			// 
			this.ValueHeader.AutoSize = true;
			this.ValueHeader.Location = new System.Drawing.Point(206, 0);
			this.ValueHeader.Name = StringTable.ValueHeaderName();
			this.ValueHeader.Size = new System.Drawing.Size(41, 12);
			this.ValueHeader.TabIndex = 99;
			this.ValueHeader.Text = StringTable.MAIN_SSVALUE();
			// 
			// InputHeader
			// 
			this.InputHeader.AutoSize = true;
			this.InputHeader.Location = new System.Drawing.Point(380, 0);
			this.InputHeader.Name = StringTable.InputHeaderName();
			this.InputHeader.Size = new System.Drawing.Size(41, 12);
			this.InputHeader.TabIndex = 100;
			this.InputHeader.Text = StringTable.MAIN_SSINPUT();
			// 
			// TitleLabel
			// 
			this.TitleLabel.AutoSize = true;
			this.TitleLabel.Location = new System.Drawing.Point(3, 0);
			this.TitleLabel.Name = StringTable.TitleLabelName();
			this.TitleLabel.Size = new System.Drawing.Size(57, 12);
			this.TitleLabel.TabIndex = 101;
			this.TitleLabel.Text = StringTable.MAIN_SSNAME();
			// 
			// LevelPicker
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.TitleLabel);
			this.Controls.Add(this.InputHeader);
			this.Controls.Add(this.ValueHeader);
			this.Controls.Add(this.ResetButton);
			this.Controls.Add(this.ValueDisplay10);
			this.Controls.Add(this.ValueDisplay9);
			this.Controls.Add(this.ValueDisplay8);
			this.Controls.Add(this.ValueDisplay7);
			this.Controls.Add(this.ValueDisplay6);
			this.Controls.Add(this.ValueDisplay5);
			this.Controls.Add(this.ValueDisplay4);
			this.Controls.Add(this.ValueDisplay3);
			this.Controls.Add(this.ValueDisplay2);
			this.Controls.Add(this.ValueDisplay1);
			this.Controls.Add(this.DecreaseButton);
			this.Controls.Add(this.IncreaseButton);
			this.Controls.Add(this.UnitTen);
			this.Controls.Add(this.UnitNine);
			this.Controls.Add(this.UnitEight);
			this.Controls.Add(this.UnitSeven);
			this.Controls.Add(this.UnitSix);
			this.Controls.Add(this.UnitFive);
			this.Controls.Add(this.UnitFour);
			this.Controls.Add(this.UnitThree);
			this.Controls.Add(this.UnitTwo);
			this.Controls.Add(this.UnitOne);
			this.Controls.Add(this.CaptionOne);
			this.Controls.Add(this.CaptionFive);
			this.Controls.Add(this.CaptionFour);
			this.Controls.Add(this.CaptionThree);
			this.Controls.Add(this.CaptionTwo);
			this.Controls.Add(this.ComboTen);
			this.Controls.Add(this.ComboNine);
			this.Controls.Add(this.ComboEight);
			this.Controls.Add(this.ComboSeven);
			this.Controls.Add(this.ComboSix);
			this.Controls.Add(this.ComboFive);
			this.Controls.Add(this.ComboFour);
			this.Controls.Add(this.ComboThree);
			this.Controls.Add(this.ComboTwo);
			this.Controls.Add(this.ComboOne);
			this.Controls.Add(this.RadioFourth);
			this.Controls.Add(this.CaptionSix);
			this.Controls.Add(this.RadioThird);
			this.Controls.Add(this.RadioFifth);
			this.Controls.Add(this.CaptionTen);
			this.Controls.Add(this.CaptionNine);
			this.Controls.Add(this.CaptionEight);
			this.Controls.Add(this.CaptionSeven);
			this.Controls.Add(this.RadioBottom);
			this.Controls.Add(this.RadioSecond);
			this.Controls.Add(this.RadioTop);
			this.Name = StringTable.LevelPickerName();
			this.Size = new System.Drawing.Size(540, 275);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Shared with the caller. rb_CheckedChanged writes Kind into it and reads its single-step
		/// flags, and FormatValue reads its formatting fields. It must be set before any radio is
		/// checked.
		/// </summary>
		public CommandMenuItem Options;

		public List<int> ValueList;

		/// <summary>
		/// Set by rb_CheckedChanged from the selected kind. True means ten levels in steps of 10
		/// with the even rows enabled; false means five levels in steps of 20.
		/// </summary>
		public bool UseFineSteps;

		/// <summary>
		/// Owns the tooltip, so Dispose can release it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label CaptionSix;

		private System.Windows.Forms.Label CaptionSeven;

		private System.Windows.Forms.Label CaptionEight;

		private System.Windows.Forms.Label CaptionNine;

		private System.Windows.Forms.Label CaptionTen;

		public System.Windows.Forms.RadioButton RadioTop;

		public System.Windows.Forms.RadioButton RadioSecond;

		public System.Windows.Forms.RadioButton RadioBottom;

		public System.Windows.Forms.RadioButton RadioFifth;

		public System.Windows.Forms.RadioButton RadioThird;

		private System.Windows.Forms.ToolTip toolTip;

		public System.Windows.Forms.RadioButton RadioFourth;

		private System.Windows.Forms.Label CaptionOne;

		private System.Windows.Forms.Label CaptionFive;

		private System.Windows.Forms.Label CaptionFour;

		private System.Windows.Forms.Label CaptionThree;

		private System.Windows.Forms.Label CaptionTwo;

		private System.Windows.Forms.Label UnitOne;

		private System.Windows.Forms.Label UnitTwo;

		private System.Windows.Forms.Label UnitThree;

		private System.Windows.Forms.Label UnitFour;

		private System.Windows.Forms.Label UnitFive;

		private System.Windows.Forms.Label UnitSix;

		private System.Windows.Forms.Label UnitSeven;

		private System.Windows.Forms.Label UnitEight;

		private System.Windows.Forms.Label UnitNine;

		private System.Windows.Forms.Label UnitTen;

		private System.Windows.Forms.Button IncreaseButton;

		private System.Windows.Forms.Button DecreaseButton;

		/// <summary>
		/// Read-only value labels. rb_CheckedChanged sets their text, and on the even rows also
		/// their background colour.
		/// </summary>
		public System.Windows.Forms.Label ValueDisplay1;

		public System.Windows.Forms.Label ValueDisplay2;

		public System.Windows.Forms.Label ValueDisplay3;

		public System.Windows.Forms.Label ValueDisplay4;

		public System.Windows.Forms.Label ValueDisplay5;

		public System.Windows.Forms.Label ValueDisplay6;

		public System.Windows.Forms.Label ValueDisplay7;

		public System.Windows.Forms.Label ValueDisplay8;

		public System.Windows.Forms.Label ValueDisplay9;

		public System.Windows.Forms.Label ValueDisplay10;

		/// <summary>
		/// Drop-downs in DropDownList style, so the user can only pick listed entries. Their items
		/// come from rb_CheckedChanged, and the increase and decrease buttons move their
		/// SelectedIndex.
		/// </summary>
		public System.Windows.Forms.ComboBox ComboFive;

		public System.Windows.Forms.ComboBox ComboFour;

		public System.Windows.Forms.ComboBox ComboThree;

		public System.Windows.Forms.ComboBox ComboTwo;

		public System.Windows.Forms.ComboBox ComboOne;

		public System.Windows.Forms.ComboBox ComboTen;

		public System.Windows.Forms.ComboBox ComboNine;

		public System.Windows.Forms.ComboBox ComboEight;

		public System.Windows.Forms.ComboBox ComboSeven;

		public System.Windows.Forms.ComboBox ComboSix;

		private System.Windows.Forms.Button ResetButton;

		private System.Windows.Forms.Label ValueHeader;

		private System.Windows.Forms.Label InputHeader;

		private System.Windows.Forms.Label TitleLabel;

		/// <summary>
		/// Implicit values 0 to 5 match the integer kinds handled by ApplySelection and
		/// rb_CheckedChanged, though those methods switch on plain integers rather than this enum.
		/// </summary>
		public enum LevelKind
		{
			Level0,
			Level1,
			Level2,
			Level3,
			Level4,
			Level5
		}
	}
}
