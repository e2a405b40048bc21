using System;

namespace App.Ui {
    public partial class ImportForm : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.GroupBox rescanGroup;
        private System.Windows.Forms.CheckBox rescanOption2Check;
        private System.Windows.Forms.CheckBox rescanOption1Check;
        private System.Windows.Forms.CheckBox closeWhenDoneCheck;
        private ScanProgressPanel progressPanel;
        private System.Windows.Forms.GroupBox optionsGroup;
        private System.Windows.Forms.Button filterButton;
        private System.Windows.Forms.CheckBox optionCheck3;
        private System.Windows.Forms.CheckBox optionCheck5;
        private System.Windows.Forms.CheckBox optionCheck1;
        private System.Windows.Forms.CheckBox optionCheck4;
        private System.Windows.Forms.CheckBox optionCheck2;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.GroupBox modeGroup;
        public System.Windows.Forms.CheckBox applyAllCheck;
        public System.Windows.Forms.CheckBox flattenCheck;
        private System.Windows.Forms.ComboBox typeCombo;
        private System.Windows.Forms.CheckBox subOptionCheck;
        private System.Windows.Forms.RadioButton modeRadio1;
        private System.Windows.Forms.RadioButton modeRadio2;
        private System.Windows.Forms.RadioButton modeRadio3;
        private System.Windows.Forms.Button helpButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.CheckBox levelCheck;
        private System.Windows.Forms.RadioButton levelRadio3;
        private System.Windows.Forms.RadioButton levelRadio2;
        private System.Windows.Forms.RadioButton levelRadio1;
        private System.Windows.Forms.Label levelSuffixLabel;
        private System.Windows.Forms.Label levelLabel;
        private System.Windows.Forms.GroupBox compareGroup;
        private System.Windows.Forms.TextBox pathTextBox;
        private System.Windows.Forms.CheckBox compareOptionCheck;
        private System.Windows.Forms.CheckBox optionCheck6;
        private System.Windows.Forms.GroupBox archiveGroup;
        private System.Windows.Forms.CheckBox extraCheck;

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportForm));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.rescanGroup = new System.Windows.Forms.GroupBox();
            this.levelRadio3 = new System.Windows.Forms.RadioButton();
            this.levelSuffixLabel = new System.Windows.Forms.Label();
            this.levelRadio2 = new System.Windows.Forms.RadioButton();
            this.levelRadio1 = new System.Windows.Forms.RadioButton();
            this.levelLabel = new System.Windows.Forms.Label();
            this.levelCheck = new System.Windows.Forms.CheckBox();
            this.rescanOption2Check = new System.Windows.Forms.CheckBox();
            this.rescanOption1Check = new System.Windows.Forms.CheckBox();
            this.closeWhenDoneCheck = new System.Windows.Forms.CheckBox();
            this.optionsGroup = new System.Windows.Forms.GroupBox();
            this.optionCheck6 = new System.Windows.Forms.CheckBox();
            this.filterButton = new System.Windows.Forms.Button();
            this.optionCheck3 = new System.Windows.Forms.CheckBox();
            this.optionCheck5 = new System.Windows.Forms.CheckBox();
            this.optionCheck1 = new System.Windows.Forms.CheckBox();
            this.optionCheck4 = new System.Windows.Forms.CheckBox();
            this.optionCheck2 = new System.Windows.Forms.CheckBox();
            this.modeGroup = new System.Windows.Forms.GroupBox();
            this.extraCheck = new System.Windows.Forms.CheckBox();
            this.flattenCheck = new System.Windows.Forms.CheckBox();
            this.typeCombo = new System.Windows.Forms.ComboBox();
            this.subOptionCheck = new System.Windows.Forms.CheckBox();
            this.modeRadio1 = new System.Windows.Forms.RadioButton();
            this.modeRadio2 = new System.Windows.Forms.RadioButton();
            this.modeRadio3 = new System.Windows.Forms.RadioButton();
            this.applyAllCheck = new System.Windows.Forms.CheckBox();
            this.helpButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.compareOptionCheck = new System.Windows.Forms.CheckBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.statusLabel = new System.Windows.Forms.Label();
            this.compareGroup = new System.Windows.Forms.GroupBox();
            this.progressPanel = new ScanProgressPanel();
            this.archiveGroup = new System.Windows.Forms.GroupBox();
            this.rescanGroup.SuspendLayout();
            this.optionsGroup.SuspendLayout();
            this.modeGroup.SuspendLayout();
            this.compareGroup.SuspendLayout();
            this.archiveGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // rescanGroup
            // 
            this.rescanGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rescanGroup.Controls.Add(this.levelRadio3);
            this.rescanGroup.Controls.Add(this.levelSuffixLabel);
            this.rescanGroup.Controls.Add(this.levelRadio2);
            this.rescanGroup.Controls.Add(this.levelRadio1);
            this.rescanGroup.Controls.Add(this.levelLabel);
            this.rescanGroup.Controls.Add(this.levelCheck);
            this.rescanGroup.Controls.Add(this.rescanOption2Check);
            this.rescanGroup.Controls.Add(this.rescanOption1Check);
            this.rescanGroup.Enabled = false;
            this.rescanGroup.Location = new System.Drawing.Point(9, 220);
            this.rescanGroup.Name = Resources.StringTable.RescanGroupName();
            this.rescanGroup.Size = new System.Drawing.Size(390, 57);
            this.rescanGroup.TabIndex = 2;
            this.rescanGroup.TabStop = false;
            this.rescanGroup.Text = Resources.StringTable.RescanGroupText();
            this.toolTip.SetToolTip(this.rescanGroup, Resources.StringTable.RescanGroupTip());
            // 
            // levelRadio3
            // 
            this.levelRadio3.AutoSize = true;
            this.levelRadio3.Location = new System.Drawing.Point(319, 34);
            this.levelRadio3.Name = Resources.StringTable.LevelRadio3Name();
            this.levelRadio3.Size = new System.Drawing.Size(59, 16);
            this.levelRadio3.TabIndex = 6;
            this.levelRadio3.Text = Resources.StringTable.LevelRadio3Text();
            this.toolTip.SetToolTip(this.levelRadio3, Resources.StringTable.LevelRadio3Tip());
            this.levelRadio3.UseVisualStyleBackColor = true;
            // 
            // levelSuffixLabel
            // 
            this.levelSuffixLabel.AutoSize = true;
            this.levelSuffixLabel.Location = new System.Drawing.Point(378, 36);
            this.levelSuffixLabel.Name = Resources.StringTable.LevelSuffixLabelName();
            this.levelSuffixLabel.Size = new System.Drawing.Size(9, 12);
            this.levelSuffixLabel.TabIndex = 7;
            this.levelSuffixLabel.Text = Resources.StringTable.LevelSuffixLabelText();
            // 
            // levelRadio2
            // 
            this.levelRadio2.AutoSize = true;
            this.levelRadio2.Location = new System.Drawing.Point(253, 34);
            this.levelRadio2.Name = Resources.StringTable.LevelRadio2Name();
            this.levelRadio2.Size = new System.Drawing.Size(63, 16);
            this.levelRadio2.TabIndex = 5;
            this.levelRadio2.Text = Resources.StringTable.LevelRadio2Text();
            this.toolTip.SetToolTip(this.levelRadio2, Resources.StringTable.LevelRadio2Tip());
            this.levelRadio2.UseVisualStyleBackColor = true;
            // 
            // levelRadio1
            // 
            this.levelRadio1.AutoSize = true;
            this.levelRadio1.Location = new System.Drawing.Point(188, 34);
            this.levelRadio1.Name = Resources.StringTable.LevelRadio1Name();
            this.levelRadio1.Size = new System.Drawing.Size(63, 16);
            this.levelRadio1.TabIndex = 4;
            this.levelRadio1.Text = Resources.StringTable.LevelRadio1Text();
            this.toolTip.SetToolTip(this.levelRadio1, Resources.StringTable.LevelRadio1Tip());
            this.levelRadio1.UseVisualStyleBackColor = true;
            // 
            // levelLabel
            // 
            this.levelLabel.AutoSize = true;
            this.levelLabel.Location = new System.Drawing.Point(126, 36);
            this.levelLabel.Name = Resources.StringTable.LevelLabelName();
            this.levelLabel.Size = new System.Drawing.Size(60, 12);
            this.levelLabel.TabIndex = 3;
            this.levelLabel.Text = Resources.StringTable.LevelLabelText();
            // 
            // levelCheck
            // 
            this.levelCheck.AutoSize = true;
            this.levelCheck.Location = new System.Drawing.Point(12, 35);
            this.levelCheck.Name = Resources.StringTable.LevelCheckName();
            this.levelCheck.Size = new System.Drawing.Size(118, 16);
            this.levelCheck.TabIndex = 2;
            this.levelCheck.Text = Resources.StringTable.LevelCheckText();
            this.toolTip.SetToolTip(this.levelCheck, Resources.StringTable.LevelCheckTip());
            this.levelCheck.UseVisualStyleBackColor = true;
            this.levelCheck.Click += new System.EventHandler(this.HandleLevelClick);
            // 
            // rescanOption2Check
            // 
            this.rescanOption2Check.AutoSize = true;
            this.rescanOption2Check.Location = new System.Drawing.Point(218, 16);
            this.rescanOption2Check.Name = Resources.StringTable.RescanOption2CheckName();
            this.rescanOption2Check.Size = new System.Drawing.Size(160, 16);
            this.rescanOption2Check.TabIndex = 1;
            this.rescanOption2Check.Text = Resources.StringTable.RescanOption2CheckText();
            this.toolTip.SetToolTip(this.rescanOption2Check, Resources.StringTable.RescanOption2CheckTip());
            this.rescanOption2Check.UseVisualStyleBackColor = true;
            // 
            // rescanOption1Check
            // 
            this.rescanOption1Check.AutoSize = true;
            this.rescanOption1Check.Location = new System.Drawing.Point(12, 16);
            this.rescanOption1Check.Name = Resources.StringTable.RescanOption1CheckName();
            this.rescanOption1Check.Size = new System.Drawing.Size(194, 16);
            this.rescanOption1Check.TabIndex = 0;
            this.rescanOption1Check.Text = Resources.StringTable.RescanOption1CheckText();
            this.toolTip.SetToolTip(this.rescanOption1Check, Resources.StringTable.RescanOption1CheckTip());
            this.rescanOption1Check.UseVisualStyleBackColor = true;
            // 
            // closeWhenDoneCheck
            // 
            this.closeWhenDoneCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.closeWhenDoneCheck.AutoSize = true;
            this.closeWhenDoneCheck.Location = new System.Drawing.Point(8, 336);
            this.closeWhenDoneCheck.Name = Resources.StringTable.CloseWhenDoneCheckName();
            this.closeWhenDoneCheck.Size = new System.Drawing.Size(190, 16);
            this.closeWhenDoneCheck.TabIndex = 4;
            this.closeWhenDoneCheck.Text = Resources.StringTable.CloseWhenDoneCheckText();
            this.toolTip.SetToolTip(this.closeWhenDoneCheck, Resources.StringTable.CloseWhenDoneCheckTip());
            this.closeWhenDoneCheck.UseVisualStyleBackColor = true;
            // 
            // optionsGroup
            // 
            this.optionsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.optionsGroup.Controls.Add(this.optionCheck6);
            this.optionsGroup.Controls.Add(this.filterButton);
            this.optionsGroup.Controls.Add(this.optionCheck3);
            this.optionsGroup.Controls.Add(this.optionCheck5);
            this.optionsGroup.Controls.Add(this.optionCheck1);
            this.optionsGroup.Controls.Add(this.optionCheck4);
            this.optionsGroup.Controls.Add(this.optionCheck2);
            this.optionsGroup.Location = new System.Drawing.Point(404, 120);
            this.optionsGroup.Name = Resources.StringTable.OptionsGroupName();
            this.optionsGroup.Size = new System.Drawing.Size(164, 157);
            this.optionsGroup.TabIndex = 3;
            this.optionsGroup.TabStop = false;
            this.optionsGroup.Text = Resources.StringTable.OptionsGroupText();
            this.toolTip.SetToolTip(this.optionsGroup, Resources.StringTable.OptionsGroupTip());
            // 
            // optionCheck6
            // 
            this.optionCheck6.Location = new System.Drawing.Point(10, 103);
            this.optionCheck6.Name = Resources.StringTable.OptionCheck6Name();
            this.optionCheck6.Size = new System.Drawing.Size(148, 19);
            this.optionCheck6.TabIndex = 6;
            this.optionCheck6.Text = Resources.StringTable.OptionCheck6Text();
            this.toolTip.SetToolTip(this.optionCheck6, Resources.StringTable.OptionCheck6Tip());
            this.optionCheck6.UseVisualStyleBackColor = true;
            this.optionCheck6.Visible = false;
            // 
            // filterButton
            // 
            this.filterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.filterButton.Location = new System.Drawing.Point(10, 127);
            this.filterButton.Name = Resources.StringTable.FilterButtonName();
            this.filterButton.Size = new System.Drawing.Size(144, 23);
            this.filterButton.TabIndex = 5;
            this.filterButton.Text = Resources.StringTable.FilterButtonText();
            this.toolTip.SetToolTip(this.filterButton, Resources.StringTable.FilterButtonTip());
            this.filterButton.UseVisualStyleBackColor = true;
            this.filterButton.Click += new System.EventHandler(this.HandleFilterClick);
            // 
            // optionCheck3
            // 
            this.optionCheck3.Location = new System.Drawing.Point(10, 52);
            this.optionCheck3.Name = Resources.StringTable.OptionCheck3Name();
            this.optionCheck3.Size = new System.Drawing.Size(150, 19);
            this.optionCheck3.TabIndex = 2;
            this.optionCheck3.Text = Resources.StringTable.OptionCheck3Text();
            this.toolTip.SetToolTip(this.optionCheck3, Resources.StringTable.OptionCheck3Tip());
            this.optionCheck3.UseVisualStyleBackColor = true;
            // 
            // optionCheck5
            // 
            this.optionCheck5.Location = new System.Drawing.Point(10, 86);
            this.optionCheck5.Name = Resources.StringTable.OptionCheck5Name();
            this.optionCheck5.Size = new System.Drawing.Size(148, 19);
            this.optionCheck5.TabIndex = 4;
            this.optionCheck5.Text = Resources.StringTable.OptionCheck5Text();
            this.toolTip.SetToolTip(this.optionCheck5, Resources.StringTable.OptionCheck5Tip());
            this.optionCheck5.UseVisualStyleBackColor = true;
            // 
            // optionCheck1
            // 
            this.optionCheck1.Location = new System.Drawing.Point(10, 18);
            this.optionCheck1.Name = Resources.StringTable.OptionCheck1Name();
            this.optionCheck1.Size = new System.Drawing.Size(150, 19);
            this.optionCheck1.TabIndex = 0;
            this.optionCheck1.Text = Resources.StringTable.OptionCheck1Text();
            this.toolTip.SetToolTip(this.optionCheck1, Resources.StringTable.OptionCheck1Tip());
            // 
            // optionCheck4
            // 
            this.optionCheck4.Location = new System.Drawing.Point(10, 69);
            this.optionCheck4.Name = Resources.StringTable.OptionCheck4Name();
            this.optionCheck4.Size = new System.Drawing.Size(148, 19);
            this.optionCheck4.TabIndex = 3;
            this.optionCheck4.Text = Resources.StringTable.OptionCheck4Text();
            this.toolTip.SetToolTip(this.optionCheck4, Resources.StringTable.OptionCheck4Tip());
            // 
            // optionCheck2
            // 
            this.optionCheck2.Location = new System.Drawing.Point(10, 35);
            this.optionCheck2.Name = Resources.StringTable.OptionCheck2Name();
            this.optionCheck2.Size = new System.Drawing.Size(150, 19);
            this.optionCheck2.TabIndex = 1;
            this.optionCheck2.Text = Resources.StringTable.OptionCheck2Text();
            this.toolTip.SetToolTip(this.optionCheck2, Resources.StringTable.OptionCheck2Tip());
            // 
            // modeGroup
            // 
            this.modeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.modeGroup.Controls.Add(this.extraCheck);
            this.modeGroup.Controls.Add(this.flattenCheck);
            this.modeGroup.Controls.Add(this.typeCombo);
            this.modeGroup.Controls.Add(this.subOptionCheck);
            this.modeGroup.Controls.Add(this.modeRadio1);
            this.modeGroup.Controls.Add(this.modeRadio2);
            this.modeGroup.Controls.Add(this.modeRadio3);
            this.modeGroup.Enabled = false;
            this.modeGroup.Location = new System.Drawing.Point(8, 120);
            this.modeGroup.Name = Resources.StringTable.ModeGroupName();
            this.modeGroup.Size = new System.Drawing.Size(390, 94);
            this.modeGroup.TabIndex = 1;
            this.modeGroup.TabStop = false;
            this.modeGroup.Text = Resources.StringTable.ModeGroupText();
            this.toolTip.SetToolTip(this.modeGroup, Resources.StringTable.ModeGroupTip());
            // 
            // extraCheck
            // 
            this.extraCheck.AutoSize = true;
            this.extraCheck.Location = new System.Drawing.Point(176, 67);
            this.extraCheck.Name = Resources.StringTable.ExtraCheckName();
            this.extraCheck.Size = new System.Drawing.Size(134, 16);
            this.extraCheck.TabIndex = 9;
            this.extraCheck.Text = Resources.StringTable.ExtraCheckText();
            this.extraCheck.UseVisualStyleBackColor = true;
            this.extraCheck.Visible = false;
            // 
            // flattenCheck
            // 
            this.flattenCheck.AutoSize = true;
            this.flattenCheck.Location = new System.Drawing.Point(316, 67);
            this.flattenCheck.Name = Resources.StringTable.FlattenCheckName();
            this.flattenCheck.Size = new System.Drawing.Size(123, 16);
            this.flattenCheck.TabIndex = 8;
            this.flattenCheck.Text = Resources.StringTable.FlattenCheckText();
            this.toolTip.SetToolTip(this.flattenCheck, Resources.StringTable.FlattenCheckTip());
            this.flattenCheck.UseVisualStyleBackColor = true;
            this.flattenCheck.Visible = false;
            // 
            // typeCombo
            // 
            this.typeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeCombo.DropDownWidth = 160;
            this.typeCombo.FormattingEnabled = true;
            this.typeCombo.Items.AddRange(new object[] {
            Resources.StringTable.TypeComboItem1(),
            Resources.StringTable.TypeComboItem2(),
            Resources.StringTable.TypeComboItem3(),
            Resources.StringTable.TypeComboItem4(),
            Resources.StringTable.TypeComboItem5()});
            this.typeCombo.Location = new System.Drawing.Point(176, 17);
            this.typeCombo.Name = Resources.StringTable.TypeComboName();
            this.typeCombo.Size = new System.Drawing.Size(207, 20);
            this.typeCombo.TabIndex = 1;
            this.toolTip.SetToolTip(this.typeCombo, Resources.StringTable.TypeComboTip());
            // 
            // subOptionCheck
            // 
            this.subOptionCheck.AutoSize = true;
            this.subOptionCheck.Enabled = false;
            this.subOptionCheck.Location = new System.Drawing.Point(176, 44);
            this.subOptionCheck.Name = Resources.StringTable.SubOptionCheckName();
            this.subOptionCheck.Size = new System.Drawing.Size(191, 16);
            this.subOptionCheck.TabIndex = 6;
            this.subOptionCheck.Text = Resources.StringTable.SubOptionCheckText();
            this.toolTip.SetToolTip(this.subOptionCheck, Resources.StringTable.SubOptionCheckTip());
            this.subOptionCheck.UseVisualStyleBackColor = true;
            this.subOptionCheck.Click += new System.EventHandler(this.HandleModeClick);
            // 
            // modeRadio1
            // 
            this.modeRadio1.AutoSize = true;
            this.modeRadio1.Checked = true;
            this.modeRadio1.Location = new System.Drawing.Point(12, 20);
            this.modeRadio1.Name = Resources.StringTable.ModeRadio1Name();
            this.modeRadio1.Size = new System.Drawing.Size(146, 16);
            this.modeRadio1.TabIndex = 0;
            this.modeRadio1.TabStop = true;
            this.modeRadio1.Text = Resources.StringTable.ModeRadio1Text();
            this.toolTip.SetToolTip(this.modeRadio1, Resources.StringTable.ModeRadio1Tip());
            this.modeRadio1.UseVisualStyleBackColor = true;
            this.modeRadio1.Click += new System.EventHandler(this.HandleModeClick);
            // 
            // modeRadio2
            // 
            this.modeRadio2.AutoSize = true;
            this.modeRadio2.Location = new System.Drawing.Point(12, 44);
            this.modeRadio2.Name = Resources.StringTable.ModeRadio2Name();
            this.modeRadio2.Size = new System.Drawing.Size(134, 16);
            this.modeRadio2.TabIndex = 2;
            this.modeRadio2.TabStop = true;
            this.modeRadio2.Text = Resources.StringTable.ModeRadio2Text();
            this.toolTip.SetToolTip(this.modeRadio2, Resources.StringTable.ModeRadio2Tip());
            this.modeRadio2.UseVisualStyleBackColor = true;
            this.modeRadio2.Click += new System.EventHandler(this.HandleModeClick);
            // 
            // modeRadio3
            // 
            this.modeRadio3.AutoSize = true;
            this.modeRadio3.Location = new System.Drawing.Point(12, 69);
            this.modeRadio3.Name = Resources.StringTable.ModeRadio3Name();
            this.modeRadio3.Size = new System.Drawing.Size(130, 16);
            this.modeRadio3.TabIndex = 3;
            this.modeRadio3.TabStop = true;
            this.modeRadio3.Text = Resources.StringTable.ModeRadio3Text();
            this.toolTip.SetToolTip(this.modeRadio3, Resources.StringTable.ModeRadio3Tip());
            this.modeRadio3.UseVisualStyleBackColor = true;
            this.modeRadio3.Click += new System.EventHandler(this.HandleModeClick);
            // 
            // applyAllCheck
            // 
            this.applyAllCheck.AutoSize = true;
            this.applyAllCheck.Location = new System.Drawing.Point(10, 19);
            this.applyAllCheck.Name = Resources.StringTable.ApplyAllCheckName();
            this.applyAllCheck.Size = new System.Drawing.Size(141, 16);
            this.applyAllCheck.TabIndex = 7;
            this.applyAllCheck.Text = Resources.StringTable.ApplyAllCheckText();
            this.toolTip.SetToolTip(this.applyAllCheck, Resources.StringTable.ApplyAllCheckTip());
            this.applyAllCheck.UseVisualStyleBackColor = true;
            this.applyAllCheck.CheckedChanged += new System.EventHandler(this.HandleApplyAllChanged);
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.Location = new System.Drawing.Point(343, 332);
            this.helpButton.Name = Resources.StringTable.HelpButtonName();
            this.helpButton.Size = new System.Drawing.Size(75, 23);
            this.helpButton.TabIndex = 7;
            this.helpButton.Text = Resources.StringTable.HelpButtonText();
            this.toolTip.SetToolTip(this.helpButton, Resources.StringTable.HelpButtonTip());
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.HandleHelpClick);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelButton.Location = new System.Drawing.Point(418, 332);
            this.cancelButton.Name = Resources.StringTable.CancelButtonName();
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = Resources.StringTable.CachedString962();
            this.toolTip.SetToolTip(this.cancelButton, Resources.StringTable.CancelButtonTip());
            this.cancelButton.Click += new System.EventHandler(this.HandleCancelClick);
            // 
            // startButton
            // 
            this.startButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.startButton.Location = new System.Drawing.Point(493, 332);
            this.startButton.Name = Resources.StringTable.StartButtonName();
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.TabIndex = 5;
            this.startButton.Text = Resources.StringTable.StartText();
            this.toolTip.SetToolTip(this.startButton, Resources.StringTable.StartButtonTip());
            this.startButton.Click += new System.EventHandler(this.HandleStartClick);
            // 
            // pathTextBox
            // 
            this.pathTextBox.AllowDrop = true;
            this.pathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pathTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pathTextBox.Location = new System.Drawing.Point(136, 19);
            this.pathTextBox.Name = Resources.StringTable.PathTextBoxName();
            this.pathTextBox.ReadOnly = true;
            this.pathTextBox.ShortcutsEnabled = false;
            this.pathTextBox.Size = new System.Drawing.Size(244, 12);
            this.pathTextBox.TabIndex = 2;
            this.pathTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.pathTextBox, Resources.StringTable.PathTextBoxTip());
            this.pathTextBox.WordWrap = false;
            // 
            // compareOptionCheck
            // 
            this.compareOptionCheck.AutoSize = true;
            this.compareOptionCheck.Location = new System.Drawing.Point(11, 19);
            this.compareOptionCheck.Name = Resources.StringTable.CompareOptionCheckName();
            this.compareOptionCheck.Size = new System.Drawing.Size(119, 16);
            this.compareOptionCheck.TabIndex = 3;
            this.compareOptionCheck.Text = Resources.StringTable.CompareOptionCheckText();
            this.toolTip.SetToolTip(this.compareOptionCheck, Resources.StringTable.CompareOptionCheckTip());
            this.compareOptionCheck.UseVisualStyleBackColor = true;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = Resources.StringTable.OpenFileDialogFileName();
            // 
            // statusLabel
            // 
            this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.statusLabel.BackColor = System.Drawing.SystemColors.InfoText;
            this.statusLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.statusLabel.Location = new System.Drawing.Point(0, 0);
            this.statusLabel.Name = Resources.StringTable.StatusLabelName();
            this.statusLabel.Size = new System.Drawing.Size(577, 23);
            this.statusLabel.TabIndex = 31;
            this.statusLabel.Text = Resources.StringTable.StatusLabelText();
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // compareGroup
            // 
            this.compareGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.compareGroup.Controls.Add(this.compareOptionCheck);
            this.compareGroup.Controls.Add(this.pathTextBox);
            this.compareGroup.Enabled = false;
            this.compareGroup.Location = new System.Drawing.Point(9, 283);
            this.compareGroup.Name = Resources.StringTable.CompareGroupName();
            this.compareGroup.Size = new System.Drawing.Size(390, 43);
            this.compareGroup.TabIndex = 32;
            this.compareGroup.TabStop = false;
            this.compareGroup.Text = Resources.StringTable.CompareGroupText();
            // 
            // progressPanel
            // 
            this.progressPanel.Location = new System.Drawing.Point(9, 32);
            this.progressPanel.Name = Resources.StringTable.ProgressPanelName();
            this.progressPanel.Size = new System.Drawing.Size(559, 81);
            this.progressPanel.TabIndex = 0;
            // 
            // archiveGroup
            // 
            this.archiveGroup.Controls.Add(this.applyAllCheck);
            this.archiveGroup.Enabled = false;
            this.archiveGroup.Location = new System.Drawing.Point(404, 282);
            this.archiveGroup.Name = Resources.StringTable.ArchiveGroupName();
            this.archiveGroup.Size = new System.Drawing.Size(164, 43);
            this.archiveGroup.TabIndex = 33;
            this.archiveGroup.TabStop = false;
            this.archiveGroup.Text = Resources.StringTable.ArchiveGroupText();
            // 
            // ImportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(576, 360);
            this.Controls.Add(this.archiveGroup);
            this.Controls.Add(this.compareGroup);
            this.Controls.Add(this.rescanGroup);
            this.Controls.Add(this.closeWhenDoneCheck);
            this.Controls.Add(this.progressPanel);
            this.Controls.Add(this.optionsGroup);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.modeGroup);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.startButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Resources.StringTable.FormIconKey())));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Resources.StringTable.FormName();
            this.Text = Resources.StringTable.FormText();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
            this.Load += new System.EventHandler(this.HandleLoad);
            this.Shown += new System.EventHandler(this.HandleShown);
            this.rescanGroup.ResumeLayout(false);
            this.rescanGroup.PerformLayout();
            this.optionsGroup.ResumeLayout(false);
            this.modeGroup.ResumeLayout(false);
            this.modeGroup.PerformLayout();
            this.compareGroup.ResumeLayout(false);
            this.compareGroup.PerformLayout();
            this.archiveGroup.ResumeLayout(false);
            this.archiveGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
