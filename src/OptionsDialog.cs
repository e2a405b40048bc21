/*
 * A modal WinForms options dialog that wraps a LevelPicker panel with OK, Cancel and Help buttons
 * and a checkbox. The constructor passes the catalog and selection to the panel, and the panel's
 * Load event then sets the font, the default buttons and the checkbox from SavedCheckState. On OK
 * it appends ten scores computed from the panel's combo boxes to Scores, stores the checkbox state
 * and returns OK.
 */
namespace
App.Ui
{
 public class
  OptionsDialog:

  System.
  Windows.Forms.
  Form
 {
  public System.
 Collections.
Generic.List<int>
Scores;public bool SavedCheckState;
  private System.
ComponentModel.
  IContainer components=null;private System.
  Windows.Forms.Button
 helpButton,cancelButton,okButton;public
global::App.Dialogs.LevelPicker MainPanel;public
  System.
Windows.Forms.CheckBox
OptionCheckBox;

 public
  OptionsDialog(
  int _managerID,bool _checkboxIsVisible,
  global::App.Dialogs.CommandMenuItem _dsm_catalog
 ){this.InitializeComponent();
MainPanel.Options=_dsm_catalog;
MainPanel.ApplySelection(_managerID,_checkboxIsVisible );}

 private void OnPanelLoad(object _manager_id,System.EventArgs _checkbox_visible)
{if(fenbeTix.
fenbeTix.
DialogFont!=null)
{Font=fenbeTix
.
fenbeTix
.
DialogFont;}
AcceptButton=(System.
   Windows.
   Forms.
   IButtonControl
  )okButton;
CancelButton=(System.Windows.Forms.IButtonControl)cancelButton;

this.ActiveControl=cancelButton; // set focus on cancel button
// Both visibility and checked follow SavedCheckState, so false hides the box.
OptionCheckBox.Visible=OptionCheckBox.Checked=SavedCheckState; } 

/// <summary>
/// Hides Form.Refresh with an empty body for calls made through this type.
/// </summary>
public new void
Refresh()
{}

 private void OnOkClick(object _manager_id,System.EventArgs _checkbox_visible){
// Scores must be assigned by the caller first. Each combo pair adds two values, for example
// ComboOne and ComboTwo. If the partner is disabled, the first index counts double for both
// values, so index 3 gives (10-6)*10=40 twice.
Scores.Add((10-MainPanel.ComboOne.SelectedIndex*(MainPanel.ComboTwo.Enabled?1:2))*10);Scores.Add((10-(
MainPanel.ComboTwo.Enabled?MainPanel.ComboTwo.SelectedIndex:MainPanel.ComboOne.SelectedIndex*2
))*10);Scores.Add((10-MainPanel.ComboThree.SelectedIndex*(MainPanel.ComboFour.Enabled?1:2))*10);Scores.Add(
(10-(MainPanel.ComboFour.Enabled?MainPanel.ComboFour.SelectedIndex:MainPanel.ComboThree.SelectedIndex*2))*10);Scores.
Add((10-MainPanel.ComboFive.SelectedIndex*(MainPanel.ComboSix.Enabled?1:2))*10);Scores.Add((10-(MainPanel.
ComboSix.Enabled?MainPanel.ComboSix.SelectedIndex:MainPanel.ComboFive.SelectedIndex*2))*10);Scores.Add((10
-MainPanel.ComboSeven.SelectedIndex*(MainPanel.ComboEight.Enabled?1:2))*10);Scores.Add((10-(MainPanel.ComboEight.Enabled?MainPanel.ComboEight.SelectedIndex:MainPanel
.ComboSeven.SelectedIndex*2))*10);Scores.Add((10-MainPanel.ComboNine.SelectedIndex*(MainPanel.ComboTen.Enabled?1:2))*10);Scores.Add((10-(MainPanel
.ComboTen.Enabled?MainPanel.ComboTen.SelectedIndex:MainPanel.ComboNine.SelectedIndex*2))*10);SavedCheckState=OptionCheckBox.Checked;DialogResult=System.
Windows.
Forms.
DialogResult
.
OK;}
 private void OnCancelClick(object _manager_id,System.EventArgs _checkbox_visible)
{DialogResult=
System.
Windows.
Forms.
DialogResult.Cancel;}

 private void OnHelpClick(object _manager_id,System.EventArgs _checkbox_visible)
{fenbeTix.
fenbeTix.ShowHelpTopic(
fenbeTix.
fenbeTix.
OptionsHelpTopic);}
 protected override void Dispose(bool disposing)
{if(disposing&&(components!=null))
{this.components.
Dispose();}

base.Dispose(disposing);}

 /// <summary>
 /// The buttons anchor bottom-right, and the panel stretches with the form.
 /// </summary>
 private void InitializeComponent()
{
this.helpButton=new System.
Windows.Forms.
Button();
this.cancelButton=new System.Windows.Forms.Button();
this.okButton=new System.Windows.
Forms.
Button();
this.OptionCheckBox=new System.Windows.Forms.CheckBox();
this.MainPanel=new global::App.Dialogs.LevelPicker();
this.SuspendLayout();

this.helpButton.
Anchor=(
System.
Windows.
Forms.
AnchorStyles
)(
System.
   Windows.
  Forms.
AnchorStyles
.
   Bottom|(System.Windows.Forms.AnchorStyles.Right));
this.helpButton.
Location=new System.
Drawing.
Point(318,302);
this.helpButton.Name=global::Resources.StringTable.HelpButtonName();
this.helpButton.Size=new System.Drawing.Size(75,23);
this.helpButton.TabIndex=4;
this.helpButton.Text=global::Resources.StringTable.HelpButtonText();

this.helpButton.
UseVisualStyleBackColor=
true;

this.helpButton.
Click+=
new System.EventHandler(
this.OnHelpClick);
this.cancelButton.Anchor=(System.Windows.Forms.AnchorStyles)
(System.Windows.Forms.AnchorStyles.Bottom|
(System.Windows.Forms.AnchorStyles.Right));
this.cancelButton.
DialogResult=
System.
Windows.Forms.
DialogResult
.
Cancel;
this.cancelButton.Location=new System.Drawing.Point(393,302);this.cancelButton.Name=global::Resources.StringTable.CancelButtonName();this.cancelButton.
Size=new System.
Drawing.Size(75,23);this.cancelButton.TabIndex=3;this.cancelButton.Text=global::Resources.StringTable.CachedString962();
this.cancelButton.
UseVisualStyleBackColor=
true;
this.cancelButton.
Click+=
new System.EventHandler(this.OnCancelClick
);

this.okButton.Anchor=(
System.
Windows.Forms.
AnchorStyles
)(
System.Windows.Forms.AnchorStyles
.Bottom|(System.Windows.Forms.AnchorStyles.Right));
this.okButton.
Location=new System.Drawing.
Point(468,302);
this.okButton.Name=global::Resources.StringTable.OkButtonName();
this.okButton.
Size=new System.Drawing.Size(75,23);this.okButton.
TabIndex=2;this.okButton.Text=global::Resources.StringTable.OkButtonText();
this.okButton.
UseVisualStyleBackColor=true;
this.okButton.
Click+=
new System.EventHandler(this.OnOkClick);

this.OptionCheckBox.AutoSize=
true;
this.OptionCheckBox.Location=
new System.Drawing.Point(12,
309);
this.OptionCheckBox.Name=global::Resources.StringTable.CheckBoxName();this.OptionCheckBox.Size=new System.
Drawing.Size(173,16);
this.OptionCheckBox.TabIndex=1
;this.OptionCheckBox.Text=
global::Resources.StringTable.CheckBoxText();
this.OptionCheckBox.
UseVisualStyleBackColor=
true;
this.MainPanel.Anchor=((System.Windows.Forms.AnchorStyles)
(System.Windows.Forms.AnchorStyles.Top|
System.Windows.Forms.AnchorStyles.
Bottom)|System.Windows.Forms.AnchorStyles.Left)|
System.Windows.Forms.AnchorStyles.
Right;

this.MainPanel.
Location=new System.Drawing.Point(8
,12);
this.MainPanel.Name=global::Resources.StringTable.PanelName();this.
MainPanel.Size=new System.
Drawing.
Size(540,275);
this.MainPanel.TabIndex=
0;this.MainPanel.
Load+=
new System.EventHandler(
this.OnPanelLoad);
this.AutoScaleMode=System.Windows.
Forms.AutoScaleMode.
None;
this.ClientSize=new System.
Drawing.
Size(555,334);
this.Controls.Add(this.OptionCheckBox);
this.Controls.Add(this.helpButton);
this.Controls.Add(this.cancelButton);
this.Controls.Add(this.okButton);
this.Controls.Add(this.MainPanel);
this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedDialog;
this.MaximizeBox=false;
this.MinimizeBox=false;
this.Name=global::Resources.StringTable.FormName();
this.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;this.Text=global::Resources.StringTable.CachedString848();
this.ResumeLayout(false);

this.PerformLayout();

}
}}
