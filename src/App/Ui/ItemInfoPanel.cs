/*
 * A user control that shows an item's icon, badge, title, subtitle, detail text and a 120 by 120
 * preview, plus hover and hidden variants that start invisible. InitializeComponent creates and
 * places every child, and the constructor calls it, so all control fields are null until
 * construction finishes. The panel stores a selection flag and links to a tree node and a list
 * item. It exposes its parts both as public fields and as short-named property aliases.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Ui
{
	public class ItemInfoPanel : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Nothing in this class reads these three fields; gug, guh and gui read and write them.
		/// </summary>
		public bool IsSelected;
		public System.Windows.Forms.TreeNode LinkedNode;
		public System.Windows.Forms.ListViewItem LinkedItem;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Label IconLabel;
		public System.Windows.Forms.Label BadgeLabel;
		public System.Windows.Forms.Label TitleLabel;
		public System.Windows.Forms.Label SubtitleLabel;
		public System.Windows.Forms.PictureBox PreviewBox;
		public System.Windows.Forms.Label PreviewLabel;
		public System.Windows.Forms.Label DetailLabel;
		public System.Windows.Forms.Label HiddenIconLabel;
		public System.Windows.Forms.Label HiddenDetailLabel;
		public System.Windows.Forms.PictureBox HoverBox;
		public System.Windows.Forms.ToolTip HintTip;
		public System.Windows.Forms.Timer RefreshTimer;
		public System.Windows.Forms.Label HiddenBadgeLabel;
		public System.Windows.Forms.Timer AutoHideTimer;
		public System.Windows.Forms.Label HoverLabel;

		// The names under which PreviewPopup uses this panel as its tile.
		public bool gug { get { return IsSelected; } set { IsSelected = value; } }
		public System.Windows.Forms.TreeNode guh { get { return LinkedNode; } set { LinkedNode = value; } }
		public System.Windows.Forms.ListViewItem gui { get { return LinkedItem; } set { LinkedItem = value; } }
		/// <summary>
		/// Read-only aliases that return the same objects as the fields. HiddenIconLabel,
		/// HiddenDetailLabel, RefreshTimer and AutoHideTimer have no alias.
		/// </summary>
		public System.Windows.Forms.Label a { get { return IconLabel; } }
		public System.Windows.Forms.Label guk { get { return BadgeLabel; } }
		public System.Windows.Forms.Label B { get { return TitleLabel; } }
		public System.Windows.Forms.Label c { get { return SubtitleLabel; } }
		public System.Windows.Forms.PictureBox gul { get { return PreviewBox; } }
		public System.Windows.Forms.Label C { get { return PreviewLabel; } }
		public System.Windows.Forms.Label b { get { return DetailLabel; } }
		public System.Windows.Forms.PictureBox gum { get { return HoverBox; } }
		public System.Windows.Forms.ToolTip gun { get { return HintTip; } }
		public System.Windows.Forms.Label E { get { return HiddenBadgeLabel; } }
		public System.Windows.Forms.Label e { get { return HoverLabel; } }
		#region Component Designer generated code

		public ItemInfoPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void HintTipPopup(object sender, System.Windows.Forms.PopupEventArgs e)
		{
		
			
		}

		private void AutoHideTimerTick(object sender, System.EventArgs e)
		{
		
		}

			#region aaa

			/// <summary>
			/// Disposing components also disposes HintTip, RefreshTimer and AutoHideTimer, which
			/// were created inside that container; base.Dispose handles the child controls.
			/// </summary>
			protected override void Dispose(bool disposing)
		{
    			if (disposing && components != null) components.Dispose();
				base.Dispose(disposing);

			}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.IconLabel = new System.Windows.Forms.Label();
			this.BadgeLabel = new System.Windows.Forms.Label();
			this.TitleLabel = new System.Windows.Forms.Label();
			this.SubtitleLabel = new System.Windows.Forms.Label();
			this.PreviewBox = new System.Windows.Forms.PictureBox();
			this.PreviewLabel = new System.Windows.Forms.Label();
			this.DetailLabel = new System.Windows.Forms.Label();
			this.HiddenIconLabel = new System.Windows.Forms.Label();
			this.HiddenDetailLabel = new System.Windows.Forms.Label();
			this.HoverBox = new System.Windows.Forms.PictureBox();
			this.HintTip = new System.Windows.Forms.ToolTip(this.components);
			this.RefreshTimer = new System.Windows.Forms.Timer(this.components);
			this.HiddenBadgeLabel = new System.Windows.Forms.Label();
			this.AutoHideTimer = new System.Windows.Forms.Timer(this.components);
			this.HoverLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.PreviewBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HoverBox)).BeginInit();
			this.SuspendLayout();
			// 
			// IconLabel
			// 
			this.IconLabel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.IconLabel.Location = new System.Drawing.Point(7, 6);
			this.IconLabel.Name = Resources.StringTable.CachedString3983();
			this.IconLabel.Size = new System.Drawing.Size(18, 18);
			this.IconLabel.TabIndex = 7;
			// 
			// BadgeLabel
			// 
			this.BadgeLabel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.BadgeLabel.Location = new System.Drawing.Point(7, 6);
			this.BadgeLabel.Name = Resources.StringTable.CachedString3984();
			this.BadgeLabel.Size = new System.Drawing.Size(18, 18);
			this.BadgeLabel.TabIndex = 8;
			// 
			// TitleLabel
			// 
			this.TitleLabel.AutoEllipsis = true;
			this.TitleLabel.AutoSize = true;
			this.TitleLabel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.TitleLabel.Location = new System.Drawing.Point(30, 7);
			this.TitleLabel.MaximumSize = new System.Drawing.Size(400, 0);
			this.TitleLabel.Name = Resources.StringTable.CachedString3985();
			this.TitleLabel.Size = new System.Drawing.Size(28, 12);
			this.TitleLabel.TabIndex = 6;
			this.TitleLabel.Text = Resources.StringTable.CachedString3986();
			// 
			// SubtitleLabel
			// 
			this.SubtitleLabel.AutoEllipsis = true;
			this.SubtitleLabel.AutoSize = true;
			this.SubtitleLabel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.SubtitleLabel.Location = new System.Drawing.Point(30, 6);
			this.SubtitleLabel.MaximumSize = new System.Drawing.Size(400, 0);
			this.SubtitleLabel.Name = Resources.StringTable.CachedString3987();
			this.SubtitleLabel.Size = new System.Drawing.Size(32, 12);
			this.SubtitleLabel.TabIndex = 9;
			this.SubtitleLabel.Text = Resources.StringTable.GetString33();
			// 
			// PreviewBox
			// 
			this.PreviewBox.BackColor = System.Drawing.SystemColors.Info;
			this.PreviewBox.Location = new System.Drawing.Point(8, 26);
			this.PreviewBox.Name = Resources.StringTable.GetString3988();
			this.PreviewBox.Size = new System.Drawing.Size(120, 120);
			this.PreviewBox.TabIndex = 11;
			this.PreviewBox.TabStop = false;
			// 
			// PreviewLabel
			// 
			this.PreviewLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.PreviewLabel.Location = new System.Drawing.Point(8, 26);
			this.PreviewLabel.Name = Resources.StringTable.Ek();
			this.PreviewLabel.Size = new System.Drawing.Size(120, 122);
			this.PreviewLabel.TabIndex = 10;
			this.PreviewLabel.Text = Resources.StringTable.GetString3845();
			this.PreviewLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DetailLabel
			// 
			this.DetailLabel.AutoEllipsis = true;
			this.DetailLabel.AutoSize = true;
			this.DetailLabel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.DetailLabel.Location = new System.Drawing.Point(30, 7);
			this.DetailLabel.Name = Resources.StringTable.CachedString3989();
			this.DetailLabel.Size = new System.Drawing.Size(32, 12);
			this.DetailLabel.TabIndex = 15;
			this.DetailLabel.Text = Resources.StringTable.CachedString3990();
			this.DetailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// HiddenIconLabel
			// 
			this.HiddenIconLabel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.HiddenIconLabel.Location = new System.Drawing.Point(7, 6);
			this.HiddenIconLabel.Name = Resources.StringTable.CachedString3991();
			this.HiddenIconLabel.Size = new System.Drawing.Size(18, 18);
			this.HiddenIconLabel.TabIndex = 16;
			this.HiddenIconLabel.Visible = false;
			// 
			// HiddenDetailLabel
			// 
			this.HiddenDetailLabel.AutoEllipsis = true;
			this.HiddenDetailLabel.AutoSize = true;
			this.HiddenDetailLabel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.HiddenDetailLabel.Location = new System.Drawing.Point(30, 6);
			this.HiddenDetailLabel.MaximumSize = new System.Drawing.Size(400, 0);
			this.HiddenDetailLabel.Name = Resources.StringTable.CachedString3992();
			this.HiddenDetailLabel.Size = new System.Drawing.Size(32, 12);
			this.HiddenDetailLabel.TabIndex = 17;
			this.HiddenDetailLabel.Text = Resources.StringTable.GetString33();
			this.HiddenDetailLabel.Visible = false;
			// 
			// HoverBox
			// 
			this.HoverBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.HoverBox.Location = new System.Drawing.Point(80, 98);
			this.HoverBox.Name = Resources.StringTable.CachedString3993();
			this.HoverBox.Size = new System.Drawing.Size(50, 50);
			this.HoverBox.TabIndex = 18;
			this.HoverBox.TabStop = false;
			this.HoverBox.Tag = Resources.StringTable.CachedString3994();
			this.HoverBox.Visible = false;
			// 
			// HintTip
			// 
			this.HintTip.Popup += new System.Windows.Forms.PopupEventHandler(this.HintTipPopup);
			// 
			// HiddenBadgeLabel
			// 
			this.HiddenBadgeLabel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.HiddenBadgeLabel.Location = new System.Drawing.Point(8, 5);
			this.HiddenBadgeLabel.Name = Resources.StringTable.CachedString3995();
			this.HiddenBadgeLabel.Size = new System.Drawing.Size(18, 18);
			this.HiddenBadgeLabel.TabIndex = 19;
			this.HiddenBadgeLabel.Visible = false;
			// 
			// AutoHideTimer
			// 
			this.AutoHideTimer.Interval = 5000;
			this.AutoHideTimer.Tick += new System.EventHandler(this.AutoHideTimerTick);
			// 
			// HoverLabel
			// 
			this.HoverLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.HoverLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.HoverLabel.Location = new System.Drawing.Point(80, 98);
			this.HoverLabel.Name = Resources.StringTable.CachedString3996();
			this.HoverLabel.Size = new System.Drawing.Size(50, 50);
			this.HoverLabel.TabIndex = 20;
			this.HoverLabel.Text = Resources.StringTable.GetString3845();
			this.HoverLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.HoverLabel.Visible = false;
			// 
			// ItemInfoPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.BackColor = System.Drawing.SystemColors.Info;
			this.Controls.Add(this.HoverLabel);
			this.Controls.Add(this.HiddenBadgeLabel);
			this.Controls.Add(this.HoverBox);
			this.Controls.Add(this.HiddenDetailLabel);
			this.Controls.Add(this.HiddenIconLabel);
			this.Controls.Add(this.PreviewLabel);
			this.Controls.Add(this.PreviewBox);
			this.Controls.Add(this.SubtitleLabel);
			this.Controls.Add(this.BadgeLabel);
			this.Controls.Add(this.IconLabel);
			this.Controls.Add(this.TitleLabel);
			this.Controls.Add(this.DetailLabel);
			this.DoubleBuffered = true;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = Resources.StringTable.CachedString3997();
			this.Size = new System.Drawing.Size(137, 154);
			((System.ComponentModel.ISupportInitialize)(this.PreviewBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HoverBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion
	}
}
