/*
 * Edits an UpdateSettings object through a WinForms panel with a folder path, four
 * semicolon-separated lists, a Priority bit mask shown as check boxes, and a three-way Mode radio
 * group. LoadSettings copies settings into the controls and SaveSettings copies them back. Each
 * list has a text box holding the whole list and a combo box with add, remove, up and down buttons
 * that edit one entry at a time. The two halves stay in step through the controls' Tag links. A
 * button edit rewrites the text box, and each text change rebuilds the combo's items. The combo's
 * own text changes decide which of its buttons are enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.FileTree;
using Resources;

namespace App.Dialogs
{
  /// <summary>
  /// A user control that hosts these settings; the caller owns the UpdateSettings passed to
  /// LoadSettings and SaveSettings.
  /// </summary>
  public class PathSettingsControl : UserControl
  {
    /// <summary>
    /// Each FlagBitN constant equals 1 &lt;&lt; N, the bit of UpdateSettings.Priority that the
    /// check box of the same name reads and writes.
    /// </summary>
    public const int FlagBit0 = 1;
    public const int FlagBit1 = 2;
    public const int FlagBit2 = 4;
    public const int FlagBit4 = 16;
    public const int FlagBit5 = 32;
    public const int FlagBit6 = 64;
    public const int FlagBit7 = 128;
    public const int FlagBit8 = 256;
    public const int FlagBit9 = 512;
    public const int FlagBit12 = 4096;
    public const int FlagBit13 = 8192;
    public const int FlagBit14 = 16384;
    public const int FlagBit16 = 65536;
    public const int FlagBit17 = 131072;
    public const int FlagBit20 = 1048576;
    public const int FlagBit21 = 2097152;
    public const int FlagBit22 = 4194304;
    /// <summary>
    /// These values match the Mode numbers that LoadSettings and SaveSettings map onto the three
    /// radio buttons.
    /// </summary>
    public const int ChoiceNone = 0;
    public const int ChoiceFirst = 1;
    public const int ChoiceSecond = 2;
    public const string MediaFilter = "*.mpg;*.mpeg;*.mp4;*.wmv;*.wav;*.mp3";
    public const string AnyFileFilter = "*";
    public const string DocumentFilter = ".txt;.doc";
    public const string ImageFilter = ".bmp;.jpg;.jpeg;.png";
    public const string VideoFilter = ".mpg;.mpeg;.mp4;.wmv;.avi";
    public const string AudioFilter = ".wav;.mp3";
    public bool IsInitialized;
    private IContainer components;
    private GroupBox settingsGroup;
    private Button browseButton;
    private Label listTwoLabel;
    private Label detailOneLabel;
    private Label pathLabel;
    private Label detailTwoLabel;
    private Label listOneLabel;
    private Label listThreeLabel;
    private Label listFourLabel;
    private FolderBrowserDialog folderBrowserDialog;
    public CheckBox FlagBit17CheckBox;
    public CheckBox FlagBit16CheckBox;
    public CheckBox FlagBit7CheckBox;
    public TextBox ListTwoText;
    public TextBox DetailTextBoxOne;
    public TextBox PathTextBox;
    public TextBox DetailTextBoxTwo;
    public TextBox ListOneText;
    public TextBox ListThreeText;
    public TextBox ListFourText;
    public CheckBox EnableCheckBox;
    private Button resetButton;
    private ToolTip toolTip;
    private GroupBox modeGroup;
    private RadioButton secondChoiceRadio;
    private RadioButton firstChoiceRadio;
    private RadioButton noneChoiceRadio;
    private Button listThreeAddButton;
    private ComboBoxEx listThreeCombo;
    private Button listThreeDownButton;
    private Button listThreeUpButton;
    private Button listThreeRemoveButton;
    private Button listFourRemoveButton;
    private Button listFourAddButton;
    private ComboBoxEx listFourCombo;
    private Button listFourDownButton;
    private Button listFourUpButton;
    private Button listTwoRemoveButton;
    private Button listTwoAddButton;
    private ComboBoxEx listTwoCombo;
    private Button listTwoDownButton;
    private Button listTwoUpButton;
    private Button listOneRemoveButton;
    private Button listOneAddButton;
    private ComboBoxEx listOneCombo;
    private Button listOneDownButton;
    private Button listOneUpButton;
    public CheckBox FlagBit13CheckBox;
    public CheckBox FlagBit12CheckBox;
    public CheckBox FlagBit21CheckBox;
    public CheckBox FlagBit20CheckBox;
    public CheckBox FlagBit14CheckBox;
    private GroupBox optionsGroup;
    public CheckBox FlagBit6CheckBox;
    public CheckBox FlagBit2CheckBox;
    public CheckBox ComboFlagCheckBox;
    public CheckBox FlagBit4CheckBox;
    public CheckBox FlagBit0CheckBox;
    public CheckBox FlagBit22CheckBox;

    public PathSettingsControl()
    {
      this.InitializeComponent();
      // Only direct children of settingsGroup get the custom context menus, so boxes inside
      // modeGroup or optionsGroup would keep the default menu.
      foreach (Control value in this.settingsGroup.Controls)
      {
        TextBox textBox = value as TextBox;
        if (textBox != null)
        {
          textBox.ContextMenuStrip = new ShellUtils.TextBoxContextMenu(textBox, false);
        }
        else
        {
          ComboBoxEx comboBox = value as ComboBoxEx;
          if (comboBox != null)
          {
            comboBox.ContextMenuStrip = new ShellUtils.CustomTextContextMenu(comboBox, false);
          }
        }
      }
      // The designer sets each list text box's default text before its TextChanged handler is
      // attached, so the combos must be filled here explicitly.
      this.LoadItemsFromText(this.listOneCombo, this.ListOneText.Text);
      this.LoadItemsFromText(this.listTwoCombo, this.ListTwoText.Text);
      this.LoadItemsFromText(this.listThreeCombo, this.ListThreeText.Text);
      this.LoadItemsFromText(this.listFourCombo, this.ListFourText.Text);
      // The shared click handlers find their combo through the sender's Tag, and each combo's Tag
      // points back to its text box. These links must be set before any button or text-change
      // event can fire.
      this.listOneRemoveButton.Tag = this.listOneCombo;
      this.listOneAddButton.Tag = this.listOneCombo;
      this.listOneUpButton.Tag = this.listOneCombo;
      this.listOneDownButton.Tag = this.listOneCombo;
      this.ListOneText.Tag = this.listOneCombo;
      this.listOneCombo.Tag = this.ListOneText;
      this.listTwoRemoveButton.Tag = this.listTwoCombo;
      this.listTwoAddButton.Tag = this.listTwoCombo;
      this.listTwoUpButton.Tag = this.listTwoCombo;
      this.listTwoDownButton.Tag = this.listTwoCombo;
      this.ListTwoText.Tag = this.listTwoCombo;
      this.listTwoCombo.Tag = this.ListTwoText;
      this.listThreeRemoveButton.Tag = this.listThreeCombo;
      this.listThreeAddButton.Tag = this.listThreeCombo;
      this.listThreeUpButton.Tag = this.listThreeCombo;
      this.listThreeDownButton.Tag = this.listThreeCombo;
      this.ListThreeText.Tag = this.listThreeCombo;
      this.listThreeCombo.Tag = this.ListThreeText;
      this.listFourRemoveButton.Tag = this.listFourCombo;
      this.listFourAddButton.Tag = this.listFourCombo;
      this.listFourUpButton.Tag = this.listFourCombo;
      this.listFourDownButton.Tag = this.listFourCombo;
      this.ListFourText.Tag = this.listFourCombo;
      this.listFourCombo.Tag = this.ListFourText;
    }

    private void PathSettingsControl_Load(object sender, EventArgs e)
    {
    }

    private void EnableCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      // EnableCheckBox sits outside settingsGroup, so it stays clickable while it disables every
      // setting inside the group; the group starts disabled.
      this.settingsGroup.Enabled = this.EnableCheckBox.Checked;
    }

    /// <summary>
    /// Always clears the combo first. It returns false and leaves the combo empty when str equals
    /// StringTable.GetString0(). Otherwise each ';'-separated piece becomes one item, so "a;b"
    /// gives two items, and it returns true.
    /// </summary>
    public bool LoadItemsFromText(ComboBox cmb, string str)
    {
      cmb.Items.Clear();
      if (str != StringTable.GetString0())
      {
        ComboBox.ObjectCollection items = cmb.Items;
        object[] items2 = new System.Collections.Generic.List<string>(str.Split(new char[]
        {
          ';'
        })).ToArray();
        items.AddRange(items2);
        return true;
      }
      return false;
    }

    public void UpdateListButtons(ComboBox cmb)
    {
      // num is the selected index only when the typed text matches an item, otherwise -1. With
      // items a, b, c, text "b" and SelectedIndex 1, Up is enabled (1 != 0) and Down is enabled (2
      // != 3). With text "c" at index 2, Down is disabled because 3 == Count.
      int num = cmb.Items.Contains(cmb.Text) ? cmb.SelectedIndex : -1;
      bool enabled = cmb.SelectedIndex != 0 && num != -1;
      bool enabled2 = cmb.SelectedIndex + 1 != cmb.Items.Count && num != -1;
      // Only the button row belonging to the combo passed in is updated; a combo that is none of
      // the four changes nothing.
      if (cmb == this.listOneCombo)
      {
        this.listOneUpButton.Enabled = enabled;
        this.listOneDownButton.Enabled = enabled2;
        this.listOneAddButton.Enabled = (num == -1 && cmb.Text != StringTable.GetString0());
        this.listOneRemoveButton.Enabled = (num != -1);
        return;
      }
      if (cmb == this.listTwoCombo)
      {
        this.listTwoUpButton.Enabled = enabled;
        this.listTwoDownButton.Enabled = enabled2;
        this.listTwoAddButton.Enabled = (num == -1 && cmb.Text != StringTable.GetString0());
        this.listTwoRemoveButton.Enabled = (num != -1);
        return;
      }
      if (cmb == this.listThreeCombo)
      {
        this.listThreeUpButton.Enabled = enabled;
        this.listThreeDownButton.Enabled = enabled2;
        this.listThreeAddButton.Enabled = (num == -1 && cmb.Text != StringTable.GetString0());
        this.listThreeRemoveButton.Enabled = (num != -1);
        return;
      }
      if (cmb == this.listFourCombo)
      {
        this.listFourUpButton.Enabled = enabled;
        this.listFourDownButton.Enabled = enabled2;
        this.listFourAddButton.Enabled = (num == -1 && cmb.Text != StringTable.GetString0());
        this.listFourRemoveButton.Enabled = (num != -1);
      }
    }

    /// <summary>
    /// Builds the list text by putting StringTable.ListSeparator() between items, with the
    /// GetString0 value before the first one. For items a and b the result is GetString0 +
    /// GetString0 + "a" + ListSeparator + "b".
    /// </summary>
    public string JoinListItems(ComboBox cmb)
    {
      string result = StringTable.GetString0();
      string text = StringTable.GetString0();
      foreach (string item in cmb.Items)
      {
        result += text + item;
        text = StringTable.ListSeparator();
      }
      return result;
    }

    /// <summary>
    /// Setting each list text box raises ListText_TextChanged, so the matching combo is rebuilt as
    /// a side effect.
    /// </summary>
    public void LoadSettings(UpdateSettings hopt)
    {
      this.EnableCheckBox.Checked = hopt.ScanEnabled;
      this.PathTextBox.Text = hopt.BaseDirectory;
      this.ListOneText.Text = hopt.PrimaryEntries;
      this.ListTwoText.Text = hopt.SecondaryEntries;
      this.ListThreeText.Text = hopt.TertiaryEntries;
      this.ListFourText.Text = hopt.QuaternaryEntries;
      // Detail box two holds QuinaryEntries and detail box one holds SenaryEntries; SaveSettings
      // uses the same pairing.
      this.DetailTextBoxTwo.Text = hopt.QuinaryEntries;
      this.DetailTextBoxOne.Text = hopt.SenaryEntries;
      this.FlagBit0CheckBox.Checked = ((hopt.Priority & 1) != 0);
      this.FlagBit4CheckBox.Checked = ((hopt.Priority & 16) != 0);
      // Mask 34 is FlagBit1 | FlagBit5, so this box shows checked when either bit is set. For
      // example, Priority 2 checks it, and saving then writes back both bits, 34.
      this.ComboFlagCheckBox.Checked = ((hopt.Priority & 34) != 0);
      this.FlagBit2CheckBox.Checked = ((hopt.Priority & 4) != 0);
      this.FlagBit6CheckBox.Checked = ((hopt.Priority & 64) != 0);
      this.FlagBit14CheckBox.Checked = ((hopt.Priority & 16384) != 0);
      this.FlagBit12CheckBox.Checked = ((hopt.Priority & 4096) != 0);
      this.FlagBit13CheckBox.Checked = ((hopt.Priority & 8192) != 0);
      this.FlagBit7CheckBox.Checked = ((hopt.Priority & 128) != 0);
      this.FlagBit16CheckBox.Checked = ((hopt.Priority & 65536) != 0);
      this.FlagBit17CheckBox.Checked = ((hopt.Priority & 131072) != 0);
      this.FlagBit20CheckBox.Checked = ((hopt.Priority & 1048576) != 0);
      this.FlagBit21CheckBox.Checked = ((hopt.Priority & 2097152) != 0);
      this.FlagBit22CheckBox.Checked = ((hopt.Priority & 4194304) != 0);
      // A Mode other than 0, 1 or 2 leaves all three radios unchecked.
      this.noneChoiceRadio.Checked = (hopt.Mode == 0);
      this.firstChoiceRadio.Checked = (hopt.Mode == 1);
      this.secondChoiceRadio.Checked = (hopt.Mode == 2);
    }

    public void SaveSettings(UpdateSettings hopt)
    {
      hopt.ScanEnabled = this.EnableCheckBox.Checked;
      hopt.BaseDirectory = this.PathTextBox.Text;
      hopt.PrimaryEntries = this.ListOneText.Text;
      hopt.SecondaryEntries = this.ListTwoText.Text;
      hopt.TertiaryEntries = this.ListThreeText.Text;
      hopt.QuaternaryEntries = this.ListFourText.Text;
      hopt.QuinaryEntries = this.DetailTextBoxTwo.Text;
      hopt.SenaryEntries = this.DetailTextBoxOne.Text;
      // Priority is rebuilt from zero, so any bit with no check box here, such as 256 or 512, is
      // cleared on save.
      hopt.Priority = 0;
      hopt.Priority |= (this.FlagBit0CheckBox.Checked ? 1 : 0);
      hopt.Priority |= (this.FlagBit4CheckBox.Checked ? 16 : 0);
      hopt.Priority |= (this.ComboFlagCheckBox.Checked ? 34 : 0);
      hopt.Priority |= (this.FlagBit2CheckBox.Checked ? 4 : 0);
      hopt.Priority |= (this.FlagBit6CheckBox.Checked ? 64 : 0);
      hopt.Priority |= (this.FlagBit7CheckBox.Checked ? 128 : 0);
      hopt.Priority |= (this.FlagBit14CheckBox.Checked ? 16384 : 0);
      hopt.Priority |= (this.FlagBit12CheckBox.Checked ? 4096 : 0);
      hopt.Priority |= (this.FlagBit13CheckBox.Checked ? 8192 : 0);
      hopt.Priority |= (this.FlagBit16CheckBox.Checked ? 65536 : 0);
      hopt.Priority |= (this.FlagBit17CheckBox.Checked ? 131072 : 0);
      hopt.Priority |= (this.FlagBit20CheckBox.Checked ? 1048576 : 0);
      hopt.Priority |= (this.FlagBit21CheckBox.Checked ? 2097152 : 0);
      hopt.Priority |= (this.FlagBit22CheckBox.Checked ? 4194304 : 0);
      // First choice takes precedence over second; with neither checked the mode is 0, even if no
      // radio is checked.
      hopt.Mode = (this.firstChoiceRadio.Checked ? 1 : (this.secondChoiceRadio.Checked ? 2 : 0));
    }

    private void BrowseButton_Click(object sender, EventArgs e)
    {
      this.folderBrowserDialog.Description = StringTable.BrowseFolderDescription();
      this.folderBrowserDialog.ShowNewFolderButton = false;
      // Starting the browser at the current path lets the user adjust from there; the text only
      // changes when the dialog returns OK.
      this.folderBrowserDialog.SelectedPath = this.PathTextBox.Text;
      this.folderBrowserDialog.ShowNewFolderButton = true;
      if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
      {
        this.PathTextBox.Text = this.folderBrowserDialog.SelectedPath;
      }
    }

    private void ResetButton_Click(object sender, EventArgs e)
    {
      // The dialog is disposed right after ShowDialog, since only its result is needed afterwards.
      MessageDialog p = new MessageDialog(StringTable.ResetConfirmMessage(), StringTable.ResetConfirmTitle(), StringTable.ResetConfirmDetail(), this.Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No)
      {
        ShowInTaskbar = false
      };
      DialogResult result = p.ShowDialog();
      p.Dispose();
      if (result == DialogResult.Yes)
      {
        // The fields take whatever a new UpdateSettings holds, except that the feature stays
        // enabled. Only the controls change; the caller's object is updated only by a later
        // SaveSettings.
        this.LoadSettings(new UpdateSettings
        {
          ScanEnabled = true
        });
      }
    }

    private void PathTextBox_DragDrop(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.FileDrop))
      {
        object data;
        if ((data = e.Data.GetData(DataFormats.FileDrop, false)) != null)
        {
          string[] array = (string[])data;
          // Only the first dropped path is used, and only when it is an existing directory;
          // dropped files are ignored. PathTextBox is read-only, so dropping and browsing are the
          // user's ways to set it.
          if (System.IO.Directory.Exists(array[0]))
          {
            this.PathTextBox.Text = array[0];
          }
        }
      }
    }

    private void PathTextBox_DragEnter(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.FileDrop))
      {
        // Copy is offered for file drops only, so other dragged data is refused before DragDrop
        // runs.
        e.Effect = DragDropEffects.Copy;
        return;
      }
      e.Effect = DragDropEffects.None;
    }

    private void AddButton_Click(object sender, EventArgs e)
    {
      Button button = (Button)sender;
      ComboBox cmb = (ComboBox)button.Tag;

      // Typed text that already exists is not added again, which keeps entries unique. Rewriting
      // the text box triggers ListText_TextChanged, which rebuilds the items from the joined text.
      if (!cmb.Items.Contains(cmb.Text))
      {
        cmb.Items.Add(cmb.Text);
        ((TextBox)cmb.Tag).Text = this.JoinListItems(cmb);
      }
    }

    private void RemoveButton_Click(object sender, EventArgs e)
    {
      Button button = (Button)sender;
      ComboBox comboBox = (ComboBox)button.Tag;

      if (comboBox.Items.Contains(comboBox.Text))
      {
        comboBox.Items.Remove(comboBox.Text);
        // Clearing the combo text fires ListCombo_TextChanged. The explicit UpdateListButtons
        // afterwards refreshes the buttons again once the text box rewrite has rebuilt the items.
        comboBox.Text = StringTable.GetString0();
        ((TextBox)comboBox.Tag).Text = this.JoinListItems(comboBox);
        this.UpdateListButtons(comboBox);
      }
    }

    private void UpButton_Click(object sender, EventArgs e)
    {
      Button button = (Button)sender;
      ComboBox comboBox = (ComboBox)button.Tag;

      if (comboBox.Items.Contains(comboBox.Text))
      {
        // Selecting the item that matches the typed text makes SelectedIndex point at it before
        // the move.
        comboBox.SelectedItem = comboBox.Text;
        string text = comboBox.Text;
        int selectedIndex = comboBox.SelectedIndex;
        if (selectedIndex > 0)
        {
          comboBox.Items.RemoveAt(selectedIndex);
          // Remove-then-insert moves the item up one place. With items a, b, c and text "c", index
          // 2 leaves a, c, b with index 1 selected.
          comboBox.Items.Insert(selectedIndex - 1, text);
          comboBox.SelectedIndex = selectedIndex - 1;
          ((TextBox)comboBox.Tag).Text = this.JoinListItems(comboBox);
        }
      }
    }

    private void DownButton_Click(object sender, EventArgs e)
    {
      Button button = (Button)sender;
      ComboBox comboBox = (ComboBox)button.Tag;

      if (comboBox.Items.Contains(comboBox.Text))
      {
        comboBox.SelectedItem = comboBox.Text;
        string text = comboBox.Text;
        int selectedIndex = comboBox.SelectedIndex;
        // The guard stops the last item from moving; the first item can still move down.
        if (selectedIndex != -1 && selectedIndex != comboBox.Items.Count - 1)
        {
          comboBox.Items.RemoveAt(selectedIndex);
          comboBox.Items.Insert(selectedIndex + 1, text);
          comboBox.SelectedIndex = selectedIndex + 1;
          ((TextBox)comboBox.Tag).Text = this.JoinListItems(comboBox);
        }
      }
    }

    /// <summary>
    /// Fires both for user typing and for rewrites from the list buttons or LoadSettings. After the
    /// rebuild it re-selects the item matching the combo's text so the selection survives.
    /// </summary>
    private void ListText_TextChanged(object sender, EventArgs e)
    {
      TextBox textBox = (TextBox)sender;
      ComboBox comboBox = (ComboBox)textBox.Tag;

      if (this.LoadItemsFromText(comboBox, textBox.Text))
      {
        comboBox.SelectedItem = comboBox.Text;
      }
    }

    private void ListCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    private void ListCombo_TextChanged(object sender, EventArgs e)
    {
      // Text changes, not selection changes, drive the button states, since typing can make the
      // text match or stop matching an item.
      this.UpdateListButtons((ComboBox)sender);
    }

    /// <summary>
    /// components owns the tooltip, so disposing it releases that before the base control disposes
    /// its child controls.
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
    /// Designer layout, which also wires every event handler. Several controls are placed past the
    /// visible width with Visible false: optionsGroup, FlagBit12, 13 and 14, and both detail boxes
    /// and their labels. LoadSettings and SaveSettings still read and write their values.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      settingsGroup = new System.Windows.Forms.GroupBox();
      FlagBit22CheckBox = new System.Windows.Forms.CheckBox();
      listOneRemoveButton = new System.Windows.Forms.Button();
      listOneUpButton = new System.Windows.Forms.Button();
      listOneCombo = new ComboBoxEx();
      listOneDownButton = new System.Windows.Forms.Button();
      listOneAddButton = new System.Windows.Forms.Button();
      ListOneText = new System.Windows.Forms.TextBox();
      listFourRemoveButton = new System.Windows.Forms.Button();
      listFourUpButton = new System.Windows.Forms.Button();
      listFourCombo = new ComboBoxEx();
      listFourDownButton = new System.Windows.Forms.Button();
      listFourAddButton = new System.Windows.Forms.Button();
      ListFourText = new System.Windows.Forms.TextBox();
      listThreeRemoveButton = new System.Windows.Forms.Button();
      listThreeUpButton = new System.Windows.Forms.Button();
      listThreeCombo = new ComboBoxEx();
      listThreeDownButton = new System.Windows.Forms.Button();
      listThreeAddButton = new System.Windows.Forms.Button();
      ListThreeText = new System.Windows.Forms.TextBox();
      FlagBit12CheckBox = new System.Windows.Forms.CheckBox();
      FlagBit13CheckBox = new System.Windows.Forms.CheckBox();
      FlagBit14CheckBox = new System.Windows.Forms.CheckBox();
      FlagBit21CheckBox = new System.Windows.Forms.CheckBox();
      FlagBit20CheckBox = new System.Windows.Forms.CheckBox();
      listTwoRemoveButton = new System.Windows.Forms.Button();
      listTwoAddButton = new System.Windows.Forms.Button();
      listTwoCombo = new ComboBoxEx();
      listTwoDownButton = new System.Windows.Forms.Button();
      listTwoUpButton = new System.Windows.Forms.Button();
      modeGroup = new System.Windows.Forms.GroupBox();
      secondChoiceRadio = new System.Windows.Forms.RadioButton();
      firstChoiceRadio = new System.Windows.Forms.RadioButton();
      noneChoiceRadio = new System.Windows.Forms.RadioButton();
      optionsGroup = new System.Windows.Forms.GroupBox();
      FlagBit6CheckBox = new System.Windows.Forms.CheckBox();
      FlagBit2CheckBox = new System.Windows.Forms.CheckBox();
      ComboFlagCheckBox = new System.Windows.Forms.CheckBox();
      FlagBit4CheckBox = new System.Windows.Forms.CheckBox();
      FlagBit0CheckBox = new System.Windows.Forms.CheckBox();
      resetButton = new System.Windows.Forms.Button();
      FlagBit7CheckBox = new System.Windows.Forms.CheckBox();
      browseButton = new System.Windows.Forms.Button();
      FlagBit17CheckBox = new System.Windows.Forms.CheckBox();
      FlagBit16CheckBox = new System.Windows.Forms.CheckBox();
      listTwoLabel = new System.Windows.Forms.Label();
      ListTwoText = new System.Windows.Forms.TextBox();
      detailOneLabel = new System.Windows.Forms.Label();
      DetailTextBoxOne = new System.Windows.Forms.TextBox();
      pathLabel = new System.Windows.Forms.Label();
      PathTextBox = new System.Windows.Forms.TextBox();
      detailTwoLabel = new System.Windows.Forms.Label();
      DetailTextBoxTwo = new System.Windows.Forms.TextBox();
      listOneLabel = new System.Windows.Forms.Label();
      listThreeLabel = new System.Windows.Forms.Label();
      listFourLabel = new System.Windows.Forms.Label();
      EnableCheckBox = new System.Windows.Forms.CheckBox();
      folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
      toolTip = new System.Windows.Forms.ToolTip(components);
      settingsGroup.SuspendLayout();
      modeGroup.SuspendLayout();
      optionsGroup.SuspendLayout();
      base.SuspendLayout();
      settingsGroup.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
      settingsGroup.Controls.Add(PathTextBox);
      settingsGroup.Controls.Add(FlagBit22CheckBox);
      settingsGroup.Controls.Add(listOneRemoveButton);
      settingsGroup.Controls.Add(listOneUpButton);
      settingsGroup.Controls.Add(listOneCombo);
      settingsGroup.Controls.Add(listOneDownButton);
      settingsGroup.Controls.Add(listOneAddButton);
      settingsGroup.Controls.Add(ListOneText);
      settingsGroup.Controls.Add(listFourRemoveButton);
      settingsGroup.Controls.Add(listFourUpButton);
      settingsGroup.Controls.Add(listFourCombo);
      settingsGroup.Controls.Add(listFourDownButton);
      settingsGroup.Controls.Add(listFourAddButton);
      settingsGroup.Controls.Add(ListFourText);
      settingsGroup.Controls.Add(listThreeRemoveButton);
      settingsGroup.Controls.Add(listThreeUpButton);
      settingsGroup.Controls.Add(listThreeCombo);
      settingsGroup.Controls.Add(listThreeDownButton);
      settingsGroup.Controls.Add(listThreeAddButton);
      settingsGroup.Controls.Add(ListThreeText);
      settingsGroup.Controls.Add(FlagBit12CheckBox);
      settingsGroup.Controls.Add(FlagBit13CheckBox);
      settingsGroup.Controls.Add(FlagBit14CheckBox);
      settingsGroup.Controls.Add(FlagBit21CheckBox);
      settingsGroup.Controls.Add(FlagBit20CheckBox);
      settingsGroup.Controls.Add(listTwoRemoveButton);
      settingsGroup.Controls.Add(listTwoAddButton);
      settingsGroup.Controls.Add(listTwoCombo);
      settingsGroup.Controls.Add(listTwoDownButton);
      settingsGroup.Controls.Add(listTwoUpButton);
      settingsGroup.Controls.Add(modeGroup);
      settingsGroup.Controls.Add(optionsGroup);
      settingsGroup.Controls.Add(resetButton);
      settingsGroup.Controls.Add(FlagBit7CheckBox);
      settingsGroup.Controls.Add(browseButton);
      settingsGroup.Controls.Add(FlagBit17CheckBox);
      settingsGroup.Controls.Add(FlagBit16CheckBox);
      settingsGroup.Controls.Add(listTwoLabel);
      settingsGroup.Controls.Add(ListTwoText);
      settingsGroup.Controls.Add(detailOneLabel);
      settingsGroup.Controls.Add(DetailTextBoxOne);
      settingsGroup.Controls.Add(pathLabel);
      settingsGroup.Controls.Add(detailTwoLabel);
      settingsGroup.Controls.Add(DetailTextBoxTwo);
      settingsGroup.Controls.Add(listOneLabel);
      settingsGroup.Controls.Add(listThreeLabel);
      settingsGroup.Controls.Add(listFourLabel);
      settingsGroup.Enabled = false;
      settingsGroup.Location = new System.Drawing.Point(13, 3);
      settingsGroup.Name = StringTable.SettingsGroupName();
      settingsGroup.Size = new System.Drawing.Size(569, 281);
      settingsGroup.TabIndex = 0;
      settingsGroup.TabStop = false;
      FlagBit22CheckBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      FlagBit22CheckBox.AutoSize = true;
      FlagBit22CheckBox.Location = new System.Drawing.Point(298, 16);
      FlagBit22CheckBox.Name = StringTable.FlagBit22CheckBoxName();
      FlagBit22CheckBox.Size = new System.Drawing.Size(176, 16);
      FlagBit22CheckBox.TabIndex = 1;
      FlagBit22CheckBox.Text = StringTable.FlagBit22CheckBoxText();
      toolTip.SetToolTip(FlagBit22CheckBox, StringTable.FlagBit22CheckBoxToolTip());
      FlagBit22CheckBox.UseVisualStyleBackColor = true;
      listOneRemoveButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listOneRemoveButton.Enabled = false;
      listOneRemoveButton.Location = new System.Drawing.Point(525, 79);
      listOneRemoveButton.Name = StringTable.ListOneRemoveButtonName();
      listOneRemoveButton.Size = new System.Drawing.Size(30, 22);
      listOneRemoveButton.TabIndex = 11;
      listOneRemoveButton.Text = StringTable.RemoveButtonText();
      toolTip.SetToolTip(listOneRemoveButton, StringTable.ListOneRemoveButtonToolTip());
      listOneRemoveButton.UseVisualStyleBackColor = true;
      listOneRemoveButton.Click += new System.EventHandler(RemoveButton_Click);
      listOneUpButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listOneUpButton.Enabled = false;
      listOneUpButton.Location = new System.Drawing.Point(496, 79);
      listOneUpButton.Name = StringTable.ListOneUpButtonName();
      listOneUpButton.Size = new System.Drawing.Size(30, 22);
      listOneUpButton.TabIndex = 10;
      listOneUpButton.Text = StringTable.UpButtonText();
      toolTip.SetToolTip(listOneUpButton, StringTable.UpButtonToolTip());
      listOneUpButton.UseVisualStyleBackColor = true;
      listOneUpButton.Click += new System.EventHandler(UpButton_Click);
      listOneCombo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listOneCombo.FormattingEnabled = true;
      listOneCombo.Location = new System.Drawing.Point(412, 80);
      listOneCombo.Name = StringTable.ListOneComboName();
      listOneCombo.Size = new System.Drawing.Size(84, 20);
      listOneCombo.TabIndex = 9;
      toolTip.SetToolTip(listOneCombo, StringTable.ListComboToolTip());
      listOneCombo.SelectedIndexChanged += new System.EventHandler(ListCombo_SelectedIndexChanged);
      listOneCombo.TextChanged += new System.EventHandler(ListCombo_TextChanged);
      listOneDownButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listOneDownButton.Enabled = false;
      listOneDownButton.Location = new System.Drawing.Point(382, 79);
      listOneDownButton.Name = StringTable.ListOneDownButtonName();
      listOneDownButton.Size = new System.Drawing.Size(30, 22);
      listOneDownButton.TabIndex = 8;
      listOneDownButton.Text = StringTable.DownButtonText();
      toolTip.SetToolTip(listOneDownButton, StringTable.DownButtonToolTip());
      listOneDownButton.UseVisualStyleBackColor = true;
      listOneDownButton.Click += new System.EventHandler(DownButton_Click);
      listOneAddButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listOneAddButton.Enabled = false;
      listOneAddButton.Location = new System.Drawing.Point(353, 79);
      listOneAddButton.Name = StringTable.ListOneAddButtonName();
      listOneAddButton.Size = new System.Drawing.Size(30, 22);
      listOneAddButton.TabIndex = 7;
      listOneAddButton.Text = StringTable.AddButtonText();
      toolTip.SetToolTip(listOneAddButton, StringTable.ListOneAddButtonToolTip());
      listOneAddButton.UseVisualStyleBackColor = true;
      listOneAddButton.Click += new System.EventHandler(AddButton_Click);
      ListOneText.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
      ListOneText.Location = new System.Drawing.Point(15, 80);
      ListOneText.Name = StringTable.ListOneTextName();
      ListOneText.Size = new System.Drawing.Size(338, 19);
      ListOneText.TabIndex = 6;
      ListOneText.Text = StringTable.ListOneTextDefault();
      ListOneText.TextChanged += new System.EventHandler(ListText_TextChanged);
      listFourRemoveButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listFourRemoveButton.Enabled = false;
      listFourRemoveButton.Location = new System.Drawing.Point(525, 202);
      listFourRemoveButton.Name = StringTable.ListFourRemoveButtonName();
      listFourRemoveButton.Size = new System.Drawing.Size(30, 22);
      listFourRemoveButton.TabIndex = 37;
      listFourRemoveButton.Text = StringTable.RemoveButtonText();
      toolTip.SetToolTip(listFourRemoveButton, StringTable.ListFourRemoveButtonToolTip());
      listFourRemoveButton.UseVisualStyleBackColor = true;
      listFourRemoveButton.Click += new System.EventHandler(RemoveButton_Click);
      listFourUpButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listFourUpButton.Enabled = false;
      listFourUpButton.Location = new System.Drawing.Point(496, 202);
      listFourUpButton.Name = StringTable.ListFourUpButtonName();
      listFourUpButton.Size = new System.Drawing.Size(30, 22);
      listFourUpButton.TabIndex = 36;
      listFourUpButton.Text = StringTable.UpButtonText();
      toolTip.SetToolTip(listFourUpButton, StringTable.UpButtonToolTip());
      listFourUpButton.UseVisualStyleBackColor = true;
      listFourUpButton.Click += new System.EventHandler(UpButton_Click);
      listFourCombo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listFourCombo.FormattingEnabled = true;
      listFourCombo.Location = new System.Drawing.Point(412, 203);
      listFourCombo.Name = StringTable.ListFourComboName();
      listFourCombo.Size = new System.Drawing.Size(84, 20);
      listFourCombo.TabIndex = 35;
      toolTip.SetToolTip(listFourCombo, StringTable.ListComboToolTip());
      listFourCombo.SelectedIndexChanged += new System.EventHandler(ListCombo_SelectedIndexChanged);
      listFourCombo.TextChanged += new System.EventHandler(ListCombo_TextChanged);
      listFourDownButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listFourDownButton.Enabled = false;
      listFourDownButton.Location = new System.Drawing.Point(382, 202);
      listFourDownButton.Name = StringTable.ListFourDownButtonName();
      listFourDownButton.Size = new System.Drawing.Size(30, 22);
      listFourDownButton.TabIndex = 34;
      listFourDownButton.Text = StringTable.DownButtonText();
      toolTip.SetToolTip(listFourDownButton, StringTable.DownButtonToolTip());
      listFourDownButton.UseVisualStyleBackColor = true;
      listFourDownButton.Click += new System.EventHandler(DownButton_Click);
      listFourAddButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listFourAddButton.Enabled = false;
      listFourAddButton.Location = new System.Drawing.Point(353, 202);
      listFourAddButton.Name = StringTable.ListFourAddButtonName();
      listFourAddButton.Size = new System.Drawing.Size(30, 22);
      listFourAddButton.TabIndex = 33;
      listFourAddButton.Text = StringTable.AddButtonText();
      toolTip.SetToolTip(listFourAddButton, StringTable.ListFourAddButtonToolTip());
      listFourAddButton.UseVisualStyleBackColor = true;
      listFourAddButton.Click += new System.EventHandler(AddButton_Click);
      ListFourText.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
      ListFourText.Location = new System.Drawing.Point(15, 203);
      ListFourText.Name = StringTable.ListFourTextName();
      ListFourText.Size = new System.Drawing.Size(338, 19);
      ListFourText.TabIndex = 32;
      ListFourText.Text = StringTable.ListFourTextDefault();
      ListFourText.TextChanged += new System.EventHandler(ListText_TextChanged);
      listThreeRemoveButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listThreeRemoveButton.Enabled = false;
      listThreeRemoveButton.Location = new System.Drawing.Point(525, 161);
      listThreeRemoveButton.Name = StringTable.ListThreeRemoveButtonName();
      listThreeRemoveButton.Size = new System.Drawing.Size(30, 22);
      listThreeRemoveButton.TabIndex = 27;
      listThreeRemoveButton.Text = StringTable.RemoveButtonText();
      toolTip.SetToolTip(listThreeRemoveButton, StringTable.ListThreeRemoveButtonToolTip());
      listThreeRemoveButton.UseVisualStyleBackColor = true;
      listThreeRemoveButton.Click += new System.EventHandler(RemoveButton_Click);
      listThreeUpButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listThreeUpButton.Enabled = false;
      listThreeUpButton.Location = new System.Drawing.Point(496, 161);
      listThreeUpButton.Name = StringTable.ListThreeUpButtonName();
      listThreeUpButton.Size = new System.Drawing.Size(30, 22);
      listThreeUpButton.TabIndex = 26;
      listThreeUpButton.Text = StringTable.UpButtonText();
      toolTip.SetToolTip(listThreeUpButton, StringTable.UpButtonToolTip());
      listThreeUpButton.UseVisualStyleBackColor = true;
      listThreeUpButton.Click += new System.EventHandler(UpButton_Click);
      listThreeCombo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listThreeCombo.FormattingEnabled = true;
      listThreeCombo.Location = new System.Drawing.Point(412, 162);
      listThreeCombo.Name = StringTable.ListThreeComboName();
      listThreeCombo.Size = new System.Drawing.Size(84, 20);
      listThreeCombo.TabIndex = 25;
      toolTip.SetToolTip(listThreeCombo, StringTable.ListComboToolTip());
      listThreeCombo.SelectedIndexChanged += new System.EventHandler(ListCombo_SelectedIndexChanged);
      listThreeCombo.TextChanged += new System.EventHandler(ListCombo_TextChanged);
      listThreeDownButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listThreeDownButton.Enabled = false;
      listThreeDownButton.Location = new System.Drawing.Point(382, 161);
      listThreeDownButton.Name = StringTable.ListThreeDownButtonName();
      listThreeDownButton.Size = new System.Drawing.Size(30, 22);
      listThreeDownButton.TabIndex = 24;
      listThreeDownButton.Text = StringTable.DownButtonText();
      toolTip.SetToolTip(listThreeDownButton, StringTable.DownButtonToolTip());
      listThreeDownButton.UseVisualStyleBackColor = true;
      listThreeDownButton.Click += new System.EventHandler(DownButton_Click);
      listThreeAddButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listThreeAddButton.Enabled = false;
      listThreeAddButton.Location = new System.Drawing.Point(353, 161);
      listThreeAddButton.Name = StringTable.ListThreeAddButtonName();
      listThreeAddButton.Size = new System.Drawing.Size(30, 22);
      listThreeAddButton.TabIndex = 23;
      listThreeAddButton.Text = StringTable.AddButtonText();
      toolTip.SetToolTip(listThreeAddButton, StringTable.ListThreeAddButtonToolTip());
      listThreeAddButton.UseVisualStyleBackColor = true;
      listThreeAddButton.Click += new System.EventHandler(AddButton_Click);
      ListThreeText.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
      ListThreeText.Location = new System.Drawing.Point(15, 162);
      ListThreeText.Name = StringTable.ListThreeTextName();
      ListThreeText.Size = new System.Drawing.Size(338, 19);
      ListThreeText.TabIndex = 22;
      ListThreeText.Text = StringTable.ListThreeTextDefault();
      ListThreeText.TextChanged += new System.EventHandler(ListText_TextChanged);
      FlagBit12CheckBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      FlagBit12CheckBox.AutoSize = true;
      FlagBit12CheckBox.Location = new System.Drawing.Point(558, 62);
      FlagBit12CheckBox.Name = StringTable.FlagBit12CheckBoxName();
      FlagBit12CheckBox.Size = new System.Drawing.Size(88, 16);
      FlagBit12CheckBox.TabIndex = 38;
      FlagBit12CheckBox.Text = StringTable.FlagBit12CheckBoxText();
      toolTip.SetToolTip(FlagBit12CheckBox, StringTable.FlagBit12CheckBoxToolTip());
      FlagBit12CheckBox.UseVisualStyleBackColor = true;
      FlagBit12CheckBox.Visible = false;
      FlagBit13CheckBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      FlagBit13CheckBox.AutoSize = true;
      FlagBit13CheckBox.Location = new System.Drawing.Point(559, 101);
      FlagBit13CheckBox.Name = StringTable.FlagBit13CheckBoxName();
      FlagBit13CheckBox.Size = new System.Drawing.Size(87, 16);
      FlagBit13CheckBox.TabIndex = 39;
      FlagBit13CheckBox.Text = StringTable.FlagBit13CheckBoxText();
      toolTip.SetToolTip(FlagBit13CheckBox, StringTable.FlagBit13CheckBoxToolTip());
      FlagBit13CheckBox.UseVisualStyleBackColor = true;
      FlagBit13CheckBox.Visible = false;
      FlagBit14CheckBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      FlagBit14CheckBox.AutoSize = true;
      FlagBit14CheckBox.Location = new System.Drawing.Point(434, 61);
      FlagBit14CheckBox.Name = StringTable.FlagBit14CheckBoxName();
      FlagBit14CheckBox.Size = new System.Drawing.Size(121, 16);
      FlagBit14CheckBox.TabIndex = 5;
      FlagBit14CheckBox.Text = StringTable.FlagBit14CheckBoxText();
      toolTip.SetToolTip(FlagBit14CheckBox, StringTable.FlagBit12CheckBoxToolTip());
      FlagBit14CheckBox.UseVisualStyleBackColor = true;
      FlagBit14CheckBox.Visible = false;
      FlagBit21CheckBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      FlagBit21CheckBox.AutoSize = true;
      FlagBit21CheckBox.Location = new System.Drawing.Point(338, 185);
      FlagBit21CheckBox.Name = StringTable.FlagBit21CheckBoxName();
      FlagBit21CheckBox.Size = new System.Drawing.Size(121, 16);
      FlagBit21CheckBox.TabIndex = 30;
      FlagBit21CheckBox.Text = StringTable.FlagBit21CheckBoxText();
      toolTip.SetToolTip(FlagBit21CheckBox, StringTable.FlagBit21CheckBoxToolTip());
      FlagBit21CheckBox.UseVisualStyleBackColor = true;
      FlagBit20CheckBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      FlagBit20CheckBox.AutoSize = true;
      FlagBit20CheckBox.Location = new System.Drawing.Point(339, 144);
      FlagBit20CheckBox.Name = StringTable.FlagBit20CheckBoxName();
      FlagBit20CheckBox.Size = new System.Drawing.Size(122, 16);
      FlagBit20CheckBox.TabIndex = 20;
      FlagBit20CheckBox.Text = StringTable.FlagBit20CheckBoxText();
      toolTip.SetToolTip(FlagBit20CheckBox, StringTable.FlagBit21CheckBoxToolTip());
      FlagBit20CheckBox.UseVisualStyleBackColor = true;
      listTwoRemoveButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listTwoRemoveButton.Enabled = false;
      listTwoRemoveButton.Location = new System.Drawing.Point(525, 120);
      listTwoRemoveButton.Name = StringTable.ListTwoRemoveButtonName();
      listTwoRemoveButton.Size = new System.Drawing.Size(30, 22);
      listTwoRemoveButton.TabIndex = 18;
      listTwoRemoveButton.Text = StringTable.RemoveButtonText();
      toolTip.SetToolTip(listTwoRemoveButton, StringTable.ListTwoRemoveButtonToolTip());
      listTwoRemoveButton.UseVisualStyleBackColor = true;
      listTwoRemoveButton.Click += new System.EventHandler(RemoveButton_Click);
      listTwoAddButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listTwoAddButton.Enabled = false;
      listTwoAddButton.Location = new System.Drawing.Point(353, 120);
      listTwoAddButton.Name = StringTable.ListTwoAddButtonName();
      listTwoAddButton.Size = new System.Drawing.Size(30, 22);
      listTwoAddButton.TabIndex = 14;
      listTwoAddButton.Text = StringTable.AddButtonText();
      toolTip.SetToolTip(listTwoAddButton, StringTable.ListTwoAddButtonToolTip());
      listTwoAddButton.UseVisualStyleBackColor = true;
      listTwoAddButton.Click += new System.EventHandler(AddButton_Click);
      listTwoCombo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listTwoCombo.FormattingEnabled = true;
      listTwoCombo.Location = new System.Drawing.Point(412, 121);
      listTwoCombo.Name = StringTable.ListTwoComboName();
      listTwoCombo.Size = new System.Drawing.Size(84, 20);
      listTwoCombo.TabIndex = 16;
      toolTip.SetToolTip(listTwoCombo, StringTable.ListComboToolTip());
      listTwoCombo.SelectedIndexChanged += new System.EventHandler(ListCombo_SelectedIndexChanged);
      listTwoCombo.TextChanged += new System.EventHandler(ListCombo_TextChanged);
      listTwoDownButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listTwoDownButton.Enabled = false;
      listTwoDownButton.Location = new System.Drawing.Point(382, 120);
      listTwoDownButton.Name = StringTable.ListTwoDownButtonName();
      listTwoDownButton.Size = new System.Drawing.Size(30, 22);
      listTwoDownButton.TabIndex = 15;
      listTwoDownButton.Text = StringTable.DownButtonText();
      toolTip.SetToolTip(listTwoDownButton, StringTable.DownButtonToolTip());
      listTwoDownButton.UseVisualStyleBackColor = true;
      listTwoDownButton.Click += new System.EventHandler(DownButton_Click);
      listTwoUpButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      listTwoUpButton.Enabled = false;
      listTwoUpButton.Location = new System.Drawing.Point(496, 120);
      listTwoUpButton.Name = StringTable.ListTwoUpButtonName();
      listTwoUpButton.Size = new System.Drawing.Size(30, 22);
      listTwoUpButton.TabIndex = 17;
      listTwoUpButton.Text = StringTable.UpButtonText();
      toolTip.SetToolTip(listTwoUpButton, StringTable.UpButtonToolTip());
      listTwoUpButton.UseVisualStyleBackColor = true;
      listTwoUpButton.Click += new System.EventHandler(UpButton_Click);
      modeGroup.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
      modeGroup.Controls.Add(secondChoiceRadio);
      modeGroup.Controls.Add(firstChoiceRadio);
      modeGroup.Controls.Add(noneChoiceRadio);
      modeGroup.Location = new System.Drawing.Point(15, 229);
      modeGroup.Name = StringTable.ModeGroupName();
      modeGroup.Size = new System.Drawing.Size(540, 41);
      modeGroup.TabIndex = 45;
      modeGroup.TabStop = false;
      modeGroup.Text = StringTable.ModeGroupText();
      toolTip.SetToolTip(modeGroup, StringTable.ModeGroupToolTip());
      secondChoiceRadio.AutoSize = true;
      secondChoiceRadio.Location = new System.Drawing.Point(170, 16);
      secondChoiceRadio.Name = StringTable.SecondChoiceRadioName();
      secondChoiceRadio.Size = new System.Drawing.Size(167, 16);
      secondChoiceRadio.TabIndex = 1;
      secondChoiceRadio.TabStop = true;
      secondChoiceRadio.Text = StringTable.SecondChoiceRadioText();
      toolTip.SetToolTip(secondChoiceRadio, StringTable.SecondChoiceRadioToolTip());
      secondChoiceRadio.UseVisualStyleBackColor = true;
      firstChoiceRadio.AutoSize = true;
      firstChoiceRadio.Location = new System.Drawing.Point(10, 16);
      firstChoiceRadio.Name = StringTable.FirstChoiceRadioName();
      firstChoiceRadio.Size = new System.Drawing.Size(154, 16);
      firstChoiceRadio.TabIndex = 0;
      firstChoiceRadio.TabStop = true;
      firstChoiceRadio.Text = StringTable.FirstChoiceRadioText();
      toolTip.SetToolTip(firstChoiceRadio, StringTable.FirstChoiceRadioToolTip());
      firstChoiceRadio.UseVisualStyleBackColor = true;
      noneChoiceRadio.AutoSize = true;
      noneChoiceRadio.Location = new System.Drawing.Point(343, 16);
      noneChoiceRadio.Name = StringTable.NoneChoiceRadioName();
      noneChoiceRadio.Size = new System.Drawing.Size(89, 16);
      noneChoiceRadio.TabIndex = 2;
      noneChoiceRadio.TabStop = true;
      noneChoiceRadio.Text = StringTable.NoneChoiceRadioText();
      toolTip.SetToolTip(noneChoiceRadio, StringTable.NoneChoiceRadioToolTip());
      noneChoiceRadio.UseVisualStyleBackColor = true;
      optionsGroup.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
      optionsGroup.Controls.Add(FlagBit6CheckBox);
      optionsGroup.Controls.Add(FlagBit2CheckBox);
      optionsGroup.Controls.Add(ComboFlagCheckBox);
      optionsGroup.Controls.Add(FlagBit4CheckBox);
      optionsGroup.Controls.Add(FlagBit0CheckBox);
      optionsGroup.Location = new System.Drawing.Point(561, 229);
      optionsGroup.Name = StringTable.OptionsGroupName();
      optionsGroup.Size = new System.Drawing.Size(540, 41);
      optionsGroup.TabIndex = 44;
      optionsGroup.TabStop = false;
      optionsGroup.Text = StringTable.OptionsGroupText();
      toolTip.SetToolTip(optionsGroup, StringTable.OptionsGroupToolTip());
      optionsGroup.Visible = false;
      FlagBit6CheckBox.AutoSize = true;
      FlagBit6CheckBox.Location = new System.Drawing.Point(390, 16);
      FlagBit6CheckBox.Name = StringTable.FlagBit6CheckBoxName();
      FlagBit6CheckBox.Size = new System.Drawing.Size(75, 16);
      FlagBit6CheckBox.TabIndex = 4;
      FlagBit6CheckBox.Text = StringTable.FlagBit6CheckBoxText();
      toolTip.SetToolTip(FlagBit6CheckBox, StringTable.FlagBit6CheckBoxToolTip());
      FlagBit6CheckBox.UseVisualStyleBackColor = true;
      FlagBit2CheckBox.AutoSize = true;
      FlagBit2CheckBox.Location = new System.Drawing.Point(310, 16);
      FlagBit2CheckBox.Name = StringTable.FlagBit2CheckBoxName();
      FlagBit2CheckBox.Size = new System.Drawing.Size(74, 16);
      FlagBit2CheckBox.TabIndex = 3;
      FlagBit2CheckBox.Text = StringTable.FlagBit2CheckBoxText();
      toolTip.SetToolTip(FlagBit2CheckBox, StringTable.FlagBit2CheckBoxToolTip());
      FlagBit2CheckBox.UseVisualStyleBackColor = true;
      ComboFlagCheckBox.AutoSize = true;
      ComboFlagCheckBox.Location = new System.Drawing.Point(222, 16);
      ComboFlagCheckBox.Name = StringTable.ComboFlagCheckBoxName();
      ComboFlagCheckBox.Size = new System.Drawing.Size(82, 16);
      ComboFlagCheckBox.TabIndex = 2;
      ComboFlagCheckBox.Text = StringTable.ComboFlagCheckBoxText();
      toolTip.SetToolTip(ComboFlagCheckBox, StringTable.ComboFlagCheckBoxToolTip());
      ComboFlagCheckBox.UseVisualStyleBackColor = true;
      FlagBit4CheckBox.AutoSize = true;
      FlagBit4CheckBox.Location = new System.Drawing.Point(116, 16);
      FlagBit4CheckBox.Name = StringTable.FlagBit4CheckBoxName();
      FlagBit4CheckBox.Size = new System.Drawing.Size(100, 16);
      FlagBit4CheckBox.TabIndex = 1;
      FlagBit4CheckBox.Text = StringTable.FlagBit4CheckBoxText();
      toolTip.SetToolTip(FlagBit4CheckBox, StringTable.FlagBit4CheckBoxToolTip());
      FlagBit4CheckBox.UseVisualStyleBackColor = true;
      FlagBit0CheckBox.AutoSize = true;
      FlagBit0CheckBox.Location = new System.Drawing.Point(10, 16);
      FlagBit0CheckBox.Name = StringTable.FlagBit0CheckBoxName();
      FlagBit0CheckBox.Size = new System.Drawing.Size(100, 16);
      FlagBit0CheckBox.TabIndex = 0;
      FlagBit0CheckBox.Text = StringTable.FlagBit0CheckBoxText();
      toolTip.SetToolTip(FlagBit0CheckBox, StringTable.FlagBit0CheckBoxToolTip());
      FlagBit0CheckBox.UseVisualStyleBackColor = true;
      resetButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      resetButton.Location = new System.Drawing.Point(480, 11);
      resetButton.Name = StringTable.ResetButtonName();
      resetButton.Size = new System.Drawing.Size(75, 22);
      resetButton.TabIndex = 44;
      resetButton.Text = StringTable.ResetButtonText();
      toolTip.SetToolTip(resetButton, StringTable.ResetButtonToolTip());
      resetButton.UseVisualStyleBackColor = true;
      resetButton.Click += new System.EventHandler(ResetButton_Click);
      FlagBit7CheckBox.AutoSize = true;
      FlagBit7CheckBox.Location = new System.Drawing.Point(235, 185);
      FlagBit7CheckBox.Name = StringTable.FlagBit7CheckBoxName();
      FlagBit7CheckBox.Size = new System.Drawing.Size(88, 16);
      FlagBit7CheckBox.TabIndex = 29;
      FlagBit7CheckBox.Text = StringTable.FlagBit7CheckBoxText();
      toolTip.SetToolTip(FlagBit7CheckBox, StringTable.FlagBit7CheckBoxToolTip());
      FlagBit7CheckBox.UseVisualStyleBackColor = true;
      browseButton.Location = new System.Drawing.Point(15, 34);
      browseButton.Name = StringTable.BrowseButtonName();
      browseButton.Size = new System.Drawing.Size(59, 21);
      browseButton.TabIndex = 2;
      browseButton.Text = StringTable.BrowseButtonText();
      browseButton.Click += new System.EventHandler(BrowseButton_Click);
      FlagBit17CheckBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      FlagBit17CheckBox.AutoSize = true;
      FlagBit17CheckBox.Location = new System.Drawing.Point(468, 185);
      FlagBit17CheckBox.Name = StringTable.FlagBit17CheckBoxName();
      FlagBit17CheckBox.Size = new System.Drawing.Size(87, 16);
      FlagBit17CheckBox.TabIndex = 31;
      FlagBit17CheckBox.Text = StringTable.FlagBit17CheckBoxText();
      toolTip.SetToolTip(FlagBit17CheckBox, StringTable.FlagBit17CheckBoxToolTip());
      FlagBit17CheckBox.UseVisualStyleBackColor = true;
      FlagBit16CheckBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      FlagBit16CheckBox.AutoSize = true;
      FlagBit16CheckBox.Location = new System.Drawing.Point(468, 144);
      FlagBit16CheckBox.Name = StringTable.FlagBit16CheckBoxName();
      FlagBit16CheckBox.Size = new System.Drawing.Size(88, 16);
      FlagBit16CheckBox.TabIndex = 21;
      FlagBit16CheckBox.Text = StringTable.FlagBit16CheckBoxText();
      toolTip.SetToolTip(FlagBit16CheckBox, StringTable.FlagBit16CheckBoxToolTip());
      FlagBit16CheckBox.UseVisualStyleBackColor = true;
      listTwoLabel.AutoSize = true;
      listTwoLabel.Location = new System.Drawing.Point(13, 104);
      listTwoLabel.Name = StringTable.ListTwoLabelName();
      listTwoLabel.Size = new System.Drawing.Size(367, 12);
      listTwoLabel.TabIndex = 12;
      listTwoLabel.Text = StringTable.ListTwoLabelText();
      toolTip.SetToolTip(listTwoLabel, StringTable.ListTwoLabelToolTip());
      ListTwoText.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
      ListTwoText.Location = new System.Drawing.Point(15, 121);
      ListTwoText.Name = StringTable.ListTwoTextName();
      ListTwoText.Size = new System.Drawing.Size(338, 19);
      ListTwoText.TabIndex = 13;
      ListTwoText.Text = StringTable.ListTwoTextDefault();
      ListTwoText.TextChanged += new System.EventHandler(ListText_TextChanged);
      detailOneLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      detailOneLabel.AutoSize = true;
      detailOneLabel.Location = new System.Drawing.Point(557, 187);
      detailOneLabel.Name = StringTable.DetailOneLabelName();
      detailOneLabel.Size = new System.Drawing.Size(192, 12);
      detailOneLabel.TabIndex = 42;
      detailOneLabel.Text = StringTable.DetailOneLabelText();
      detailOneLabel.Visible = false;
      DetailTextBoxOne.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      DetailTextBoxOne.Location = new System.Drawing.Point(559, 202);
      DetailTextBoxOne.Name = StringTable.DetailTextBoxOneName();
      DetailTextBoxOne.Size = new System.Drawing.Size(355, 19);
      DetailTextBoxOne.TabIndex = 43;
      DetailTextBoxOne.Text = StringTable.DetailTextBoxOneDefault();
      DetailTextBoxOne.Visible = false;
      pathLabel.AutoSize = true;
      pathLabel.Location = new System.Drawing.Point(13, 18);
      pathLabel.Name = StringTable.PathLabelName();
      pathLabel.Size = new System.Drawing.Size(132, 12);
      pathLabel.TabIndex = 0;
      pathLabel.Text = StringTable.PathLabelText();
      toolTip.SetToolTip(pathLabel, StringTable.PathLabelToolTip());
      PathTextBox.AllowDrop = true;
      PathTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
      PathTextBox.Location = new System.Drawing.Point(74, 35);
      PathTextBox.Name = StringTable.PathTextBoxName();
      PathTextBox.ReadOnly = true;
      PathTextBox.Size = new System.Drawing.Size(481, 19);
      PathTextBox.TabIndex = 3;
      PathTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(PathTextBox_DragDrop);
      PathTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(PathTextBox_DragEnter);
      detailTwoLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      detailTwoLabel.AutoSize = true;
      detailTwoLabel.Location = new System.Drawing.Point(557, 146);
      detailTwoLabel.Name = StringTable.DetailTwoLabelName();
      detailTwoLabel.Size = new System.Drawing.Size(192, 12);
      detailTwoLabel.TabIndex = 40;
      detailTwoLabel.Text = StringTable.DetailTwoLabelText();
      detailTwoLabel.Visible = false;
      DetailTextBoxTwo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
      DetailTextBoxTwo.Location = new System.Drawing.Point(559, 161);
      DetailTextBoxTwo.Name = StringTable.DetailTextBoxTwoName();
      DetailTextBoxTwo.Size = new System.Drawing.Size(355, 19);
      DetailTextBoxTwo.TabIndex = 41;
      DetailTextBoxTwo.Text = StringTable.DetailTextBoxTwoDefault();
      DetailTextBoxTwo.Visible = false;
      listOneLabel.AutoSize = true;
      listOneLabel.Location = new System.Drawing.Point(13, 62);
      listOneLabel.Name = StringTable.ListOneLabelName();
      listOneLabel.Size = new System.Drawing.Size(366, 12);
      listOneLabel.TabIndex = 4;
      listOneLabel.Text = StringTable.ListOneLabelText();
      toolTip.SetToolTip(listOneLabel, StringTable.ListOneLabelToolTip());
      listThreeLabel.AutoSize = true;
      listThreeLabel.Location = new System.Drawing.Point(13, 145);
      listThreeLabel.Name = StringTable.ListThreeLabelName();
      listThreeLabel.Size = new System.Drawing.Size(204, 12);
      listThreeLabel.TabIndex = 19;
      listThreeLabel.Text = StringTable.ListThreeLabelText();
      toolTip.SetToolTip(listThreeLabel, StringTable.ListThreeLabelToolTip());
      listFourLabel.AutoSize = true;
      listFourLabel.Location = new System.Drawing.Point(13, 186);
      listFourLabel.Name = StringTable.ListFourLabelName();
      listFourLabel.Size = new System.Drawing.Size(205, 12);
      listFourLabel.TabIndex = 28;
      listFourLabel.Text = StringTable.ListFourLabelText();
      toolTip.SetToolTip(listFourLabel, StringTable.ListFourLabelToolTip());
      EnableCheckBox.AutoSize = true;
      EnableCheckBox.Location = new System.Drawing.Point(28, 2);
      EnableCheckBox.Name = StringTable.EnableCheckBoxName();
      EnableCheckBox.Size = new System.Drawing.Size(123, 16);
      EnableCheckBox.TabIndex = 1;
      EnableCheckBox.Text = StringTable.EnableCheckBoxText();
      toolTip.SetToolTip(EnableCheckBox, StringTable.EnableCheckBoxToolTip());
      EnableCheckBox.UseVisualStyleBackColor = true;
      EnableCheckBox.CheckedChanged += new System.EventHandler(EnableCheckBox_CheckedChanged);
      base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      base.Controls.Add(EnableCheckBox);
      base.Controls.Add(settingsGroup);
      base.Name = StringTable.ControlName();
      base.Size = new System.Drawing.Size(596, 287);
      base.Load += new System.EventHandler(PathSettingsControl_Load);
      settingsGroup.ResumeLayout(false);
      settingsGroup.PerformLayout();
      modeGroup.ResumeLayout(false);
      modeGroup.PerformLayout();
      optionsGroup.ResumeLayout(false);
      optionsGroup.PerformLayout();
      base.ResumeLayout(false);
      base.PerformLayout();
    }
  }
}
