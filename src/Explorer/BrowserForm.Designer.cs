#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.Dialogs;

#endregion

namespace Explorer
{
    public partial class BrowserForm : DockForm
    {
        /// <summary>
        /// Builds the window's controls; all layout is suspended until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserForm));
            contentPanel = new System.Windows.Forms.Panel();
            mainContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            contextItem1 = new App.FileTree.MenuItem();
            dropDown1 = new System.Windows.Forms.ContextMenuStrip(components);
            dropDown1Item1 = new App.FileTree.MenuItem();
            dropDown1Item2 = new App.FileTree.MenuItem();
            dropDown1Item3 = new App.FileTree.MenuItem();
            dropDown1Item4 = new App.FileTree.MenuItem();
            contextItem2 = new App.FileTree.MenuItem();
            contextItem3 = new App.FileTree.MenuItem();
            contextItem4 = new App.FileTree.MenuItem();
            dropDown2 = new System.Windows.Forms.ContextMenuStrip(components);
            contextItem5 = new App.FileTree.MenuItem();
            dropDown3 = new System.Windows.Forms.ContextMenuStrip(components);
            dropDown3Item1 = new App.FileTree.MenuItem();
            dropDown3Item2 = new App.FileTree.MenuItem();
            dropDown3Item3 = new App.FileTree.MenuItem();
            dropDown3Item4 = new App.FileTree.MenuItem();
            contextItem6 = new App.FileTree.MenuItem();
            contextItem7 = new App.FileTree.MenuItem();
            contextItem8 = new App.FileTree.MenuItem();
            contextItem9 = new App.FileTree.MenuItem();
            contextSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            contextItem10 = new App.FileTree.MenuItem();
            contextItem11 = new App.FileTree.MenuItem();
            contextItem12 = new App.FileTree.MenuItem();
            contextItem13 = new App.FileTree.MenuItem();
            contextItem14 = new App.FileTree.MenuItem();
            contextItem15 = new App.FileTree.MenuItem();
            contextItem16 = new App.FileTree.MenuItem();
            contextItem17 = new App.FileTree.MenuItem();
            contextItem18 = new App.FileTree.MenuItem();
            contextItem19 = new App.FileTree.MenuItem();
            contextItem20 = new App.FileTree.MenuItem();
            contextItem21 = new App.FileTree.MenuItem();
            contextItem22 = new App.FileTree.MenuItem();
            contextItem23 = new App.FileTree.MenuItem();
            contextItem24 = new App.FileTree.MenuItem();
            contextItem25 = new App.FileTree.MenuItem();
            contextItem26 = new App.FileTree.MenuItem();
            contextItem27 = new App.FileTree.MenuItem();
            contextItem28 = new App.FileTree.MenuItem();
            contextSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            contextItem29 = new App.FileTree.MenuItem();
            subMenu = new System.Windows.Forms.ContextMenuStrip(components);
            subMenuItem1 = new App.FileTree.MenuItem();
            subMenuItem2 = new App.FileTree.MenuItem();
            subMenuItem3 = new App.FileTree.MenuItem();
            subMenuItem4 = new App.FileTree.MenuItem();
            subMenuItem5 = new App.FileTree.MenuItem();
            subMenuItem6 = new App.FileTree.MenuItem();
            subMenuItem7 = new App.FileTree.MenuItem();
            dropDown4 = new System.Windows.Forms.ContextMenuStrip(components);
            dropDown4Item1 = new App.FileTree.MenuItem();
            dropDown4Item2 = new App.FileTree.MenuItem();
            subMenuItem8 = new App.FileTree.MenuItem();
            dropDown5 = new System.Windows.Forms.ContextMenuStrip(components);
            dropDown5Item1 = new App.FileTree.MenuItem();
            dropDown5Item2 = new App.FileTree.MenuItem();
            dropDown5Separator = new System.Windows.Forms.ToolStripSeparator();
            dropDown5Item3 = new App.FileTree.MenuItem();
            dropDown5Item4 = new App.FileTree.MenuItem();
            dropDown5Item5 = new App.FileTree.MenuItem();
            dropDown5Item6 = new App.FileTree.MenuItem();
            dropDown5Item7 = new App.FileTree.MenuItem();
            subMenuItem9 = new App.FileTree.MenuItem();
            dropDown6 = new System.Windows.Forms.ContextMenuStrip(components);
            dropDown6Item1 = new App.FileTree.MenuItem();
            dropDown6Item2 = new App.FileTree.MenuItem();
            dropDown6Item3 = new App.FileTree.MenuItem();
            dropDown6Item4 = new App.FileTree.MenuItem();
            dropDown6Item5 = new App.FileTree.MenuItem();
            dropDown6Item6 = new App.FileTree.MenuItem();
            subMenuItem10 = new App.FileTree.MenuItem();
            subMenuItem11 = new App.FileTree.MenuItem();
            subMenuItem12 = new App.FileTree.MenuItem();
            subMenuItem13 = new App.FileTree.MenuItem();
            subMenuItem14 = new App.FileTree.MenuItem();
            subMenuItem15 = new App.FileTree.MenuItem();
            dropDown7 = new System.Windows.Forms.ContextMenuStrip(components);
            dropDown7Item1 = new App.FileTree.MenuItem();
            dropDown7Item2 = new App.FileTree.MenuItem();
            dropDown7Item3 = new App.FileTree.MenuItem();
            dropDown7Separator = new System.Windows.Forms.ToolStripSeparator();
            dropDown7Item4 = new App.FileTree.MenuItem();
            dropDown7Item5 = new App.FileTree.MenuItem();
            dropDown7Item6 = new App.FileTree.MenuItem();
            dropDown7Item7 = new App.FileTree.MenuItem();
            dropDown7Item8 = new App.FileTree.MenuItem();
            dropDown7Item9 = new App.FileTree.MenuItem();
            dropDown7Item10 = new App.FileTree.MenuItem();
            dropDown7Item11 = new App.FileTree.MenuItem();
            subMenuItem16 = new App.FileTree.MenuItem();
            dropDown8 = new System.Windows.Forms.ContextMenuStrip(components);
            dropDown8Item1 = new App.FileTree.MenuItem();
            dropDown8Item2 = new App.FileTree.MenuItem();
            dropDown8Item3 = new App.FileTree.MenuItem();
            contextItem30 = new App.FileTree.MenuItem();
            overlayPanel1 = new System.Windows.Forms.Panel();
            overlayButton1 = new System.Windows.Forms.Button();
            overlayInnerPanel1 = new System.Windows.Forms.Panel();
            overlayPanel2 = new System.Windows.Forms.Panel();
            overlayInnerPanel2 = new System.Windows.Forms.Panel();
            overlayButton2 = new System.Windows.Forms.Button();
            infoPanel2 = new System.Windows.Forms.Panel();
            infoLabel2 = new System.Windows.Forms.Label();
            infoPicture2 = new System.Windows.Forms.PictureBox();
            progressBar = new System.Windows.Forms.ProgressBar();
            leftButtonPanel = new System.Windows.Forms.Panel();
            leftButton = new System.Windows.Forms.Button();
            rightButtonPanel = new System.Windows.Forms.Panel();
            rightButton = new System.Windows.Forms.Button();
            pageCountLabel = new App.Ui.AntiAliasedLabel();
            positionPanel = new System.Windows.Forms.Panel();
            positionLabel = new System.Windows.Forms.Label();
            sliderPanel = new System.Windows.Forms.Panel();
            progressSlider = new App.FileTree.ProgressSlider();
            scrubBar = new App.FileTree.ScrubBar();
            overlayPanel3 = new System.Windows.Forms.Panel();
            overlayButton3 = new System.Windows.Forms.Button();
            sideButtonPanel1 = new System.Windows.Forms.Panel();
            sideButton1 = new System.Windows.Forms.Button();
            infoPanel1 = new System.Windows.Forms.Panel();
            infoLabel1 = new System.Windows.Forms.Label();
            infoPicture1 = new System.Windows.Forms.PictureBox();
            sideButtonPanel2 = new System.Windows.Forms.Panel();
            sideButton2 = new System.Windows.Forms.Button();
            scrollCorner = new System.Windows.Forms.Label();
            verticalScrollBar = new System.Windows.Forms.VScrollBar();
            scrollContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            horizontalScrollStrip = new App.FileTree.HorizontalScrollStrip();
            overlayLabel = new System.Windows.Forms.Label();
            infoTextBox = new App.FileTree.InfoTextBox();
            imageBox = new App.FileTree.ProgressSlider();
            toolbarItem1 = new App.FileTree.DropDownButton();
            toolbarItem10 = new App.FileTree.DropDownButton();
            toolbarItem9 = new App.FileTree.DropDownButton();
            toolbarItem19 = new App.FileTree.DropDownButton();
            toolbarItem21 = new App.FileTree.AddressBox();
            toolbarItem3 = new App.FileTree.DropDownButton();
            toolbarItem4 = new App.FileTree.DropDownButton();
            extraContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            extraMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolTip = new System.Windows.Forms.ToolTip(components);
            toolStrip = new System.Windows.Forms.ToolStrip();
            toolbarItem2 = new App.FileTree.ToggleItem();
            toolbarItem5 = new App.FileTree.ToggleItem();
            toolbarItem6 = new App.FileTree.ToggleItem();
            toolbarItem7 = new App.FileTree.ToggleItem();
            toolbarItem8 = new App.FileTree.ToggleItem();
            toolbarItem11 = new App.FileTree.ToggleItem();
            toolbarItem12 = new App.FileTree.ToggleItem();
            toolbarItem13 = new App.FileTree.ToggleItem();
            toolbarItem14 = new App.FileTree.ToggleItem();
            toolbarItem15 = new App.FileTree.ToggleItem();
            toolbarItem16 = new App.FileTree.ToggleItem();
            toolbarItem17 = new App.FileTree.ToggleItem();
            toolbarItem18 = new App.FileTree.ToggleItem();
            toolbarItem20 = new App.FileTree.ToggleItem();
            toolbarItem22 = new App.FileTree.ToggleItem();
            toolbarItem23 = new App.FileTree.ToggleItem();
            toolbarItem24 = new App.FileTree.ToggleItem();
            toolbarItem25 = new App.FileTree.ToggleItem();
            toolbarItem26 = new App.FileTree.ToggleItem();
            toolbarItem27 = new App.FileTree.ToggleItem();
            toolbarItem28 = new App.FileTree.ToggleItem();
            toolbarItem29 = new App.FileTree.ToggleItem();
            toolbarItem30 = new App.FileTree.ToggleItem();
            toolbarItem31 = new App.FileTree.ToggleItem();
            toolbarItem32 = new App.FileTree.DropDownButton();
            dropDown9 = new System.Windows.Forms.ContextMenuStrip(components);
            dropDown9Item1 = new App.FileTree.MenuItem();
            dropDown9Item2 = new App.FileTree.MenuItem();
            toolbarItem33 = new App.FileTree.ToggleItem();
            toolbarSeparator = new System.Windows.Forms.ToolStripSeparator();
            toolbarItem34 = new App.FileTree.AddressBox();
            dropDown10 = new System.Windows.Forms.ContextMenuStrip(components);
            dropDown10Item1 = new App.FileTree.MenuItem();
            dropDown10Item2 = new App.FileTree.MenuItem();
            toolbarItem35 = new App.FileTree.ToggleItem();
            toolbarItem36 = new App.FileTree.ToggleItem();
            toolbarItem37 = new App.FileTree.ToggleItem();
            pointerTimer = new System.Windows.Forms.Timer(components);
            dropDown11 = new System.Windows.Forms.ContextMenuStrip(components);
            dropDown11Item1 = new App.FileTree.MenuItem();
            dropDown11Item2 = new App.FileTree.MenuItem();
            dropDown11Item3 = new App.FileTree.MenuItem();
            dropDown11Item4 = new App.FileTree.MenuItem();
            dropDown11Item5 = new App.FileTree.MenuItem();
            popupTimer = new System.Windows.Forms.Timer(components);
            waitCursorTimer = new System.Windows.Forms.Timer(components);
            refreshTimer = new System.Windows.Forms.Timer(components);
            delayedActionTimer = new System.Windows.Forms.Timer(components);
            contentPanel.SuspendLayout();
            mainContextMenu.SuspendLayout();
            dropDown1.SuspendLayout();
            dropDown3.SuspendLayout();
            subMenu.SuspendLayout();
            dropDown4.SuspendLayout();
            dropDown5.SuspendLayout();
            dropDown6.SuspendLayout();
            dropDown7.SuspendLayout();
            dropDown8.SuspendLayout();
            overlayPanel1.SuspendLayout();
            overlayPanel2.SuspendLayout();
            infoPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)infoPicture2).BeginInit();
            leftButtonPanel.SuspendLayout();
            rightButtonPanel.SuspendLayout();
            positionPanel.SuspendLayout();
            sliderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)progressSlider).BeginInit();
            ((System.ComponentModel.ISupportInitialize)scrubBar).BeginInit();
            overlayPanel3.SuspendLayout();
            sideButtonPanel1.SuspendLayout();
            infoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)infoPicture1).BeginInit();
            sideButtonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)imageBox).BeginInit();
            extraContextMenu.SuspendLayout();
            toolStrip.SuspendLayout();
            dropDown9.SuspendLayout();
            dropDown10.SuspendLayout();
            dropDown11.SuspendLayout();
            SuspendLayout();
            // 
            // contentPanel
            // 
            contentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            contentPanel.BackColor = System.Drawing.SystemColors.Window;
            contentPanel.ContextMenuStrip = mainContextMenu;
            contentPanel.Controls.Add(overlayPanel1);
            contentPanel.Controls.Add(overlayPanel2);
            contentPanel.Controls.Add(infoPanel2);
            contentPanel.Controls.Add(progressBar);
            contentPanel.Controls.Add(leftButtonPanel);
            contentPanel.Controls.Add(rightButtonPanel);
            contentPanel.Controls.Add(pageCountLabel);
            contentPanel.Controls.Add(positionPanel);
            contentPanel.Controls.Add(sliderPanel);
            contentPanel.Controls.Add(overlayPanel3);
            contentPanel.Controls.Add(sideButtonPanel1);
            contentPanel.Controls.Add(infoPanel1);
            contentPanel.Controls.Add(sideButtonPanel2);
            contentPanel.Controls.Add(scrollCorner);
            contentPanel.Controls.Add(verticalScrollBar);
            contentPanel.Controls.Add(horizontalScrollStrip);
            contentPanel.Controls.Add(overlayLabel);
            contentPanel.Controls.Add(infoTextBox);
            contentPanel.Controls.Add(imageBox);
            contentPanel.Location = new System.Drawing.Point(0, 28);
            contentPanel.Name = Resources.StringTable.GetString5555();
            contentPanel.Size = new System.Drawing.Size(784, 384);
            contentPanel.TabIndex = 3;
            contentPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(HandleMouseDown);
            contentPanel.MouseLeave += new System.EventHandler(DeactivateWindow);
            contentPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(UpdateStatusOnMove);
            contentPanel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(OnContentPanelPreviewKeyDown);
            contentPanel.Resize += new System.EventHandler(RefreshLayout);
            // 
            // mainContextMenu
            // 
            mainContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            contextItem1,
            contextItem2,
            contextItem3,
            contextItem4,
            contextItem5,
            contextItem6,
            contextItem7,
            contextItem8,
            contextItem9,
            contextSeparator1,
            contextItem10,
            contextItem11,
            contextItem12,
            contextItem13,
            contextItem14,
            contextItem15,
            contextItem16,
            contextItem17,
            contextItem18,
            contextItem19,
            contextItem20,
            contextItem21,
            contextItem22,
            contextItem23,
            contextItem24,
            contextItem25,
            contextItem26,
            contextItem27,
            contextItem28,
            contextSeparator2,
            contextItem29,
            contextItem30});
            mainContextMenu.Name = Resources.StringTable.GetString5556();
            mainContextMenu.Size = new System.Drawing.Size(322, 676);
            mainContextMenu.Closing += new ToolStripDropDownClosingEventHandler(OnMainContextMenuClosing);
            mainContextMenu.Opening += new System.ComponentModel.CancelEventHandler(UpdateContextMenu);
            // 
            // contextItem1
            // 
            contextItem1.DropDown = dropDown1;
            contextItem1.Enabled = false;
            contextItem1.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage038();
            contextItem1.ImageTransparentColor = System.Drawing.Color.Black;
            contextItem1.Name = Resources.StringTable.GetString5557();
            contextItem1.Size = new System.Drawing.Size(321, 22);
            contextItem1.Text = Resources.StringTable.GetString5558();
            // 
            // dropDown1
            // 
            dropDown1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            dropDown1Item1,
            dropDown1Item2,
            dropDown1Item3,
            dropDown1Item4});
            dropDown1.Name = Resources.StringTable.GetString1643();
            dropDown1.OwnerItem = toolbarItem1;
            dropDown1.Size = new System.Drawing.Size(139, 92);
            // 
            // dropDown1Item1
            // 
            dropDown1Item1.Name = Resources.StringTable.GetString5559();
            dropDown1Item1.Size = new System.Drawing.Size(138, 22);
            dropDown1Item1.Tag = Resources.StringTable.String428();
            dropDown1Item1.Text = Resources.StringTable.GetString5560();
            dropDown1Item1.Click += new System.EventHandler(OnDropDown1ItemClick);
            // 
            // dropDown1Item2
            // 
            dropDown1Item2.Name = Resources.StringTable.GetString5561();
            dropDown1Item2.Size = new System.Drawing.Size(138, 22);
            dropDown1Item2.Tag = Resources.StringTable.GetString1540();
            dropDown1Item2.Text = Resources.StringTable.GetString5562();
            dropDown1Item2.Click += new System.EventHandler(OnDropDown1ItemClick);
            // 
            // dropDown1Item3
            // 
            dropDown1Item3.Name = Resources.StringTable.GetString5563();
            dropDown1Item3.Size = new System.Drawing.Size(138, 22);
            dropDown1Item3.Tag = Resources.StringTable.GetString1649();
            dropDown1Item3.Text = Resources.StringTable.GetString5564();
            dropDown1Item3.Click += new System.EventHandler(OnDropDown1ItemClick);
            // 
            // dropDown1Item4
            // 
            dropDown1Item4.Name = Resources.StringTable.GetString5565();
            dropDown1Item4.Size = new System.Drawing.Size(138, 22);
            dropDown1Item4.Tag = Resources.StringTable.GetString1543();
            dropDown1Item4.Text = Resources.StringTable.GetString5566();
            dropDown1Item4.Click += new System.EventHandler(OnDropDown1ItemClick);
            // 
            // contextItem2
            // 
            contextItem2.Enabled = false;
            contextItem2.Image = (System.Drawing.Image)App.FileTree.IconResources.GetImage393();
            contextItem2.ImageTransparentColor = System.Drawing.Color.Silver;
            contextItem2.Name = Resources.StringTable.GetString5567();
            contextItem2.Size = new System.Drawing.Size(321, 22);
            contextItem2.Text = Resources.StringTable.GetString5568();
            contextItem2.Click += new System.EventHandler(OnScrollPositionChanged);
            // 
            // contextItem3
            // 
            contextItem3.Enabled = false;
            contextItem3.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage391();
            contextItem3.ImageTransparentColor = System.Drawing.Color.Silver;
            contextItem3.Name = Resources.StringTable.GetString5569();
            contextItem3.Size = new System.Drawing.Size(321, 22);
            contextItem3.Text = Resources.StringTable.GetString5570();
            contextItem3.Click += new System.EventHandler(OnScrollPositionChanged);
            // 
            // contextItem4
            // 
            contextItem4.DropDown = dropDown2;
            contextItem4.Enabled = false;
            contextItem4.Name = Resources.StringTable.GetString5571();
            contextItem4.Size = new System.Drawing.Size(321, 22);
            contextItem4.Text = Resources.StringTable.GetString5572();
            // 
            // dropDown2
            // 
            dropDown2.Name = Resources.StringTable.GetString5573();
            dropDown2.OwnerItem = toolbarItem3;
            dropDown2.Size = new System.Drawing.Size(61, 4);
            // 
            // contextItem5
            // 
            contextItem5.DropDown = dropDown3;
            contextItem5.Enabled = false;
            contextItem5.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage219();
            contextItem5.ImageTransparentColor = System.Drawing.Color.Silver;
            contextItem5.Name = Resources.StringTable.GetString5574();
            contextItem5.Size = new System.Drawing.Size(321, 22);
            contextItem5.Text = Resources.StringTable.GetString5575();
            // 
            // dropDown3
            // 
            dropDown3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            dropDown3Item1,
            dropDown3Item2,
            dropDown3Item3,
            dropDown3Item4});
            dropDown3.Name = Resources.StringTable.GetString5576();
            dropDown3.OwnerItem = toolbarItem4;
            dropDown3.Size = new System.Drawing.Size(142, 92);
            // 
            // dropDown3Item1
            // 
            dropDown3Item1.Checked = true;
            dropDown3Item1.CheckState = System.Windows.Forms.CheckState.Checked;
            dropDown3Item1.Name = Resources.StringTable.GetString5577();
            dropDown3Item1.Size = new System.Drawing.Size(141, 22);
            dropDown3Item1.Tag = Resources.StringTable.String428();
            dropDown3Item1.Text = Resources.StringTable.GetString5578();
            dropDown3Item1.Click += new System.EventHandler(SetZoomFromTag);
            // 
            // dropDown3Item2
            // 
            dropDown3Item2.Name = Resources.StringTable.GetString5579();
            dropDown3Item2.Size = new System.Drawing.Size(141, 22);
            dropDown3Item2.Tag = Resources.StringTable.GetString1540();
            dropDown3Item2.Text = Resources.StringTable.GetString5464();
            dropDown3Item2.Click += new System.EventHandler(SetZoomFromTag);
            // 
            // dropDown3Item3
            // 
            dropDown3Item3.Name = Resources.StringTable.GetString5580();
            dropDown3Item3.Size = new System.Drawing.Size(141, 22);
            dropDown3Item3.Tag = Resources.StringTable.GetString1649();
            dropDown3Item3.Text = Resources.StringTable.GetString5465();
            dropDown3Item3.Click += new System.EventHandler(SetZoomFromTag);
            // 
            // dropDown3Item4
            // 
            dropDown3Item4.Name = Resources.StringTable.GetString5581();
            dropDown3Item4.Size = new System.Drawing.Size(141, 22);
            dropDown3Item4.Tag = Resources.StringTable.GetString1543();
            dropDown3Item4.Text = Resources.StringTable.GetString5466();
            dropDown3Item4.Click += new System.EventHandler(SetZoomFromTag);
            // 
            // contextItem6
            // 
            contextItem6.Enabled = false;
            contextItem6.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage102();
            contextItem6.ImageTransparentColor = System.Drawing.Color.Silver;
            contextItem6.Name = Resources.StringTable.GetString5582();
            contextItem6.Size = new System.Drawing.Size(321, 22);
            contextItem6.Text = Resources.StringTable.GetString5583();
            contextItem6.Click += new System.EventHandler(OnContextItem6Click);
            // 
            // contextItem7
            // 
            contextItem7.Enabled = false;
            contextItem7.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage231();
            contextItem7.ImageTransparentColor = System.Drawing.Color.Silver;
            contextItem7.Name = Resources.StringTable.GetString2583();
            contextItem7.Size = new System.Drawing.Size(321, 22);
            contextItem7.Text = Resources.StringTable.GetString2584();
            contextItem7.Click += new System.EventHandler(OnContextItem7Click);
            // 
            // contextItem8
            // 
            contextItem8.Enabled = false;
            contextItem8.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage080();
            contextItem8.ImageTransparentColor = System.Drawing.Color.Magenta;
            contextItem8.Name = Resources.StringTable.CachedString1109();
            contextItem8.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            contextItem8.Size = new System.Drawing.Size(321, 22);
            contextItem8.Text = Resources.StringTable.GetString1772();
            contextItem8.Click += new System.EventHandler(CopySelection);
            // 
            // contextItem9
            // 
            contextItem9.Enabled = false;
            contextItem9.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage392();
            contextItem9.ImageTransparentColor = System.Drawing.Color.Silver;
            contextItem9.Name = Resources.StringTable.GetString5584();
            contextItem9.Size = new System.Drawing.Size(321, 22);
            contextItem9.Text = Resources.StringTable.GetString5585();
            contextItem9.Visible = false;
            contextItem9.Click += new System.EventHandler(OnContextItem9Click);
            // 
            // contextSeparator1
            // 
            contextSeparator1.Name = Resources.StringTable.GetString1711();
            contextSeparator1.Size = new System.Drawing.Size(318, 6);
            // 
            // contextItem10
            // 
            contextItem10.Enabled = false;
            contextItem10.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage166();
            contextItem10.ImageTransparentColor = System.Drawing.Color.Silver;
            contextItem10.Name = Resources.StringTable.GetString5586();
            contextItem10.ShortcutKeyDisplayString = Resources.StringTable.GetString5587();
            contextItem10.Size = new System.Drawing.Size(321, 22);
            contextItem10.Text = Resources.StringTable.GetString5588();
            contextItem10.Click += new System.EventHandler(RebuildPage);
            // 
            // contextItem11
            // 
            contextItem11.Enabled = false;
            contextItem11.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage346();
            contextItem11.ImageTransparentColor = System.Drawing.Color.Silver;
            contextItem11.Name = Resources.StringTable.GetString5589();
            contextItem11.ShortcutKeyDisplayString = Resources.StringTable.GetString5590();
            contextItem11.Size = new System.Drawing.Size(321, 22);
            contextItem11.Text = Resources.StringTable.GetString5591();
            contextItem11.Click += new System.EventHandler(RebuildPage);
            // 
            // contextItem12
            // 
            contextItem12.Enabled = false;
            contextItem12.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage182();
            contextItem12.ImageTransparentColor = System.Drawing.Color.Black;
            contextItem12.Name = Resources.StringTable.GetString5592();
            contextItem12.ShortcutKeyDisplayString = Resources.StringTable.GetString4699();
            contextItem12.Size = new System.Drawing.Size(321, 22);
            contextItem12.Text = Resources.StringTable.GetString5593();
            contextItem12.Click += new System.EventHandler(OnNavigateClick);
            // 
            // contextItem13
            // 
            contextItem13.Enabled = false;
            contextItem13.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage178();
            contextItem13.ImageTransparentColor = System.Drawing.Color.Black;
            contextItem13.Name = Resources.StringTable.GetString5594();
            contextItem13.ShortcutKeyDisplayString = Resources.StringTable.GetString4700();
            contextItem13.Size = new System.Drawing.Size(321, 22);
            contextItem13.Text = Resources.StringTable.GetString5595();
            contextItem13.Click += new System.EventHandler(OnNavigateClick);
            // 
            // contextItem14
            // 
            contextItem14.Enabled = false;
            contextItem14.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage174();
            contextItem14.ImageTransparentColor = System.Drawing.Color.Black;
            contextItem14.Name = Resources.StringTable.GetString5596();
            contextItem14.ShortcutKeyDisplayString = Resources.StringTable.GetString5597();
            contextItem14.Size = new System.Drawing.Size(321, 22);
            contextItem14.Text = Resources.StringTable.GetString5598();
            contextItem14.Click += new System.EventHandler(OnNavigateClick);
            // 
            // contextItem15
            // 
            contextItem15.Enabled = false;
            contextItem15.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage177();
            contextItem15.ImageTransparentColor = System.Drawing.Color.Black;
            contextItem15.Name = Resources.StringTable.GetString5599();
            contextItem15.ShortcutKeyDisplayString = Resources.StringTable.GetString5600();
            contextItem15.Size = new System.Drawing.Size(321, 22);
            contextItem15.Text = Resources.StringTable.GetString5601();
            contextItem15.Click += new System.EventHandler(OnNavigateClick);
            // 
            // contextItem16
            // 
            contextItem16.Enabled = false;
            contextItem16.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage184();
            contextItem16.ImageTransparentColor = System.Drawing.Color.Black;
            contextItem16.Name = Resources.StringTable.GetString5602();
            contextItem16.ShortcutKeyDisplayString = Resources.StringTable.GetString5603();
            contextItem16.Size = new System.Drawing.Size(321, 22);
            contextItem16.Text = Resources.StringTable.GetString5604();
            contextItem16.Click += new System.EventHandler(OnNavigateClick);
            // 
            // contextItem17
            // 
            contextItem17.Enabled = false;
            contextItem17.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage180();
            contextItem17.ImageTransparentColor = System.Drawing.Color.Black;
            contextItem17.Name = Resources.StringTable.GetString5605();
            contextItem17.ShortcutKeyDisplayString = Resources.StringTable.GetString5606();
            contextItem17.Size = new System.Drawing.Size(321, 22);
            contextItem17.Text = Resources.StringTable.GetString5607();
            contextItem17.Click += new System.EventHandler(OnNavigateClick);
            // 
            // contextItem18
            // 
            contextItem18.Enabled = false;
            contextItem18.ImageTransparentColor = System.Drawing.Color.Black;
            contextItem18.Name = Resources.StringTable.GetString5608();
            contextItem18.ShortcutKeyDisplayString = Resources.StringTable.GetString5609();
            contextItem18.Size = new System.Drawing.Size(321, 22);
            contextItem18.Text = Resources.StringTable.GetString5610();
            contextItem18.Click += new System.EventHandler(OnNavigateClick);
            // 
            // contextItem19
            // 
            contextItem19.Enabled = false;
            contextItem19.ImageTransparentColor = System.Drawing.Color.Black;
            contextItem19.Name = Resources.StringTable.GetString5611();
            contextItem19.ShortcutKeyDisplayString = Resources.StringTable.GetString5612();
            contextItem19.Size = new System.Drawing.Size(321, 22);
            contextItem19.Text = Resources.StringTable.GetString5613();
            contextItem19.Click += new System.EventHandler(OnNavigateClick);
            // 
            // contextItem20
            // 
            contextItem20.Enabled = false;
            contextItem20.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage175();
            contextItem20.ImageTransparentColor = System.Drawing.Color.Silver;
            contextItem20.Name = Resources.StringTable.GetString5614();
            contextItem20.ShortcutKeyDisplayString = Resources.StringTable.GetString5615();
            contextItem20.Size = new System.Drawing.Size(321, 22);
            contextItem20.Text = Resources.StringTable.GetString5616();
            contextItem20.Click += new System.EventHandler(OnCommandClick);
            // 
            // contextItem21
            // 
            contextItem21.Enabled = false;
            contextItem21.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage304();
            contextItem21.ImageTransparentColor = System.Drawing.Color.Silver;
            contextItem21.Name = Resources.StringTable.GetString5617();
            contextItem21.ShortcutKeyDisplayString = Resources.StringTable.GetString5618();
            contextItem21.Size = new System.Drawing.Size(321, 22);
            contextItem21.Text = Resources.StringTable.GetString5619();
            contextItem21.Click += new System.EventHandler(OnCommandClick);
            // 
            // contextItem22
            // 
            contextItem22.Enabled = false;
            contextItem22.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage185();
            contextItem22.ImageTransparentColor = System.Drawing.Color.Silver;
            contextItem22.Name = Resources.StringTable.GetString5620();
            contextItem22.ShortcutKeyDisplayString = Resources.StringTable.GetString5615();
            contextItem22.Size = new System.Drawing.Size(321, 22);
            contextItem22.Text = Resources.StringTable.GetString5537();
            contextItem22.Click += new System.EventHandler(OnCommandClick);
            // 
            // contextItem23
            // 
            contextItem23.Enabled = false;
            contextItem23.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage306();
            contextItem23.ImageTransparentColor = System.Drawing.Color.Silver;
            contextItem23.Name = Resources.StringTable.GetString5621();
            contextItem23.ShortcutKeyDisplayString = Resources.StringTable.GetString5618();
            contextItem23.Size = new System.Drawing.Size(321, 22);
            contextItem23.Text = Resources.StringTable.GetString5622();
            contextItem23.Click += new System.EventHandler(OnCommandClick);
            // 
            // contextItem24
            // 
            contextItem24.Enabled = false;
            contextItem24.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage293();
            contextItem24.ImageTransparentColor = System.Drawing.Color.Silver;
            contextItem24.Name = Resources.StringTable.GetString5623();
            contextItem24.ShortcutKeyDisplayString = Resources.StringTable.GetString5624();
            contextItem24.Size = new System.Drawing.Size(321, 22);
            contextItem24.Text = Resources.StringTable.GetString5625();
            contextItem24.Click += new System.EventHandler(OnNavigateClick);
            // 
            // contextItem25
            // 
            contextItem25.Enabled = false;
            contextItem25.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage275();
            contextItem25.ImageTransparentColor = System.Drawing.Color.Silver;
            contextItem25.Name = Resources.StringTable.GetString5626();
            contextItem25.ShortcutKeyDisplayString = Resources.StringTable.GetString5627();
            contextItem25.Size = new System.Drawing.Size(321, 22);
            contextItem25.Text = Resources.StringTable.GetString5628();
            contextItem25.Click += new System.EventHandler(OnNavigateClick);
            // 
            // contextItem26
            // 
            contextItem26.Enabled = false;
            contextItem26.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage324();
            contextItem26.ImageTransparentColor = System.Drawing.Color.Magenta;
            contextItem26.Name = Resources.StringTable.GetString5629();
            contextItem26.Size = new System.Drawing.Size(321, 22);
            contextItem26.Text = Resources.StringTable.GetString5630();
            contextItem26.Click += new System.EventHandler(OnCommandClick);
            // 
            // contextItem27
            // 
            contextItem27.Enabled = false;
            contextItem27.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage143();
            contextItem27.ImageTransparentColor = System.Drawing.Color.Silver;
            contextItem27.Name = Resources.StringTable.GetString5631();
            contextItem27.Size = new System.Drawing.Size(321, 22);
            contextItem27.Text = Resources.StringTable.GetString5632();
            contextItem27.Visible = false;
            // 
            // contextItem28
            // 
            contextItem28.Enabled = false;
            contextItem28.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage143();
            contextItem28.ImageTransparentColor = System.Drawing.Color.Silver;
            contextItem28.Name = Resources.StringTable.GetString5633();
            contextItem28.Size = new System.Drawing.Size(321, 22);
            contextItem28.Text = Resources.StringTable.GetString5535();
            contextItem28.Visible = false;
            // 
            // contextSeparator2
            // 
            contextSeparator2.Name = Resources.StringTable.GetString1697();
            contextSeparator2.Size = new System.Drawing.Size(318, 6);
            // 
            // contextItem29
            // 
            contextItem29.DropDown = subMenu;
            contextItem29.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage284();
            contextItem29.ImageTransparentColor = System.Drawing.Color.Silver;
            contextItem29.Name = Resources.StringTable.GetString5634();
            contextItem29.Size = new System.Drawing.Size(321, 22);
            contextItem29.Text = Resources.StringTable.GetString5635();
            // 
            // subMenu
            // 
            subMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            subMenuItem1,
            subMenuItem2,
            subMenuItem3,
            subMenuItem4,
            subMenuItem5,
            subMenuItem6,
            subMenuItem7,
            subMenuItem8,
            subMenuItem9,
            subMenuItem10,
            subMenuItem11,
            subMenuItem12,
            subMenuItem13,
            subMenuItem14,
            subMenuItem15,
            subMenuItem16});
            subMenu.Name = Resources.StringTable.GetString5636();
            subMenu.OwnerItem = contextItem29;
            subMenu.Size = new System.Drawing.Size(232, 356);
            subMenu.Closing += new ToolStripDropDownClosingEventHandler(OnSubMenuClosing);
            subMenu.Opening += new System.ComponentModel.CancelEventHandler(OnSubMenuOpening);
            // 
            // subMenuItem1
            // 
            subMenuItem1.Enabled = false;
            subMenuItem1.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage286();
            subMenuItem1.ImageTransparentColor = System.Drawing.Color.Silver;
            subMenuItem1.Name = Resources.StringTable.GetString5637();
            subMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.Control)));
            subMenuItem1.Size = new System.Drawing.Size(231, 22);
            subMenuItem1.Text = Resources.StringTable.GetString5638();
            subMenuItem1.Click += new System.EventHandler(ToggleSelectionMode);
            // 
            // subMenuItem2
            // 
            subMenuItem2.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage171();
            subMenuItem2.ImageTransparentColor = System.Drawing.Color.Silver;
            subMenuItem2.Name = Resources.StringTable.GetString5639();
            subMenuItem2.Size = new System.Drawing.Size(231, 22);
            subMenuItem2.Text = Resources.StringTable.GetString5640();
            subMenuItem2.Click += new System.EventHandler(SelectCurrentItem);
            // 
            // subMenuItem3
            // 
            subMenuItem3.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage297();
            subMenuItem3.ImageTransparentColor = System.Drawing.Color.Silver;
            subMenuItem3.Name = Resources.StringTable.GetString5641();
            subMenuItem3.Size = new System.Drawing.Size(231, 22);
            subMenuItem3.Text = Resources.StringTable.GetString5642();
            subMenuItem3.Click += new System.EventHandler(OnSubMenuItem3Click);
            // 
            // subMenuItem4
            // 
            subMenuItem4.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage004();
            subMenuItem4.ImageTransparentColor = System.Drawing.Color.Silver;
            subMenuItem4.Name = Resources.StringTable.GetString5643();
            subMenuItem4.Size = new System.Drawing.Size(231, 22);
            subMenuItem4.Text = Resources.StringTable.GetString5644();
            subMenuItem4.Click += new System.EventHandler(OnSubMenuItem4Click);
            // 
            // subMenuItem5
            // 
            subMenuItem5.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage386();
            subMenuItem5.ImageTransparentColor = System.Drawing.Color.Silver;
            subMenuItem5.Name = Resources.StringTable.GetString5645();
            subMenuItem5.Size = new System.Drawing.Size(231, 22);
            subMenuItem5.Text = Resources.StringTable.GetString5646();
            subMenuItem5.Click += new System.EventHandler(OnSubMenuItem5Click);
            // 
            // subMenuItem6
            // 
            subMenuItem6.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage308();
            subMenuItem6.ImageTransparentColor = System.Drawing.Color.Black;
            subMenuItem6.Name = Resources.StringTable.GetString5647();
            subMenuItem6.Size = new System.Drawing.Size(231, 22);
            subMenuItem6.Text = Resources.StringTable.GetString5648();
            subMenuItem6.Click += new System.EventHandler(OnSubMenuItem6Click);
            // 
            // subMenuItem7
            // 
            subMenuItem7.DropDown = dropDown4;
            subMenuItem7.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage266();
            subMenuItem7.ImageTransparentColor = System.Drawing.Color.Black;
            subMenuItem7.Name = Resources.StringTable.GetString5649();
            subMenuItem7.Size = new System.Drawing.Size(231, 22);
            subMenuItem7.Text = Resources.StringTable.GetString5650();
            subMenuItem7.Click += new System.EventHandler(OnSubMenuItem7Click);
            // 
            // dropDown4
            // 
            dropDown4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            dropDown4Item1,
            dropDown4Item2});
            dropDown4.Name = Resources.StringTable.GetString1643();
            dropDown4.OwnerItem = subMenuItem7;
            dropDown4.Size = new System.Drawing.Size(159, 48);
            dropDown4.Opening += new System.ComponentModel.CancelEventHandler(OnDropDown4Opening);
            // 
            // dropDown4Item1
            // 
            dropDown4Item1.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage178();
            dropDown4Item1.ImageTransparentColor = System.Drawing.Color.Black;
            dropDown4Item1.Name = Resources.StringTable.GetString5651();
            dropDown4Item1.Size = new System.Drawing.Size(158, 22);
            dropDown4Item1.Tag = Resources.StringTable.GetString1540();
            dropDown4Item1.Text = Resources.StringTable.GetString5652();
            dropDown4Item1.Click += new System.EventHandler(OnDropDown4ItemClick);
            // 
            // dropDown4Item2
            // 
            dropDown4Item2.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage182();
            dropDown4Item2.ImageTransparentColor = System.Drawing.Color.Black;
            dropDown4Item2.Name = Resources.StringTable.GetString5653();
            dropDown4Item2.Size = new System.Drawing.Size(158, 22);
            dropDown4Item2.Tag = Resources.StringTable.GetString1649();
            dropDown4Item2.Text = Resources.StringTable.GetString5654();
            dropDown4Item2.Click += new System.EventHandler(OnDropDown4ItemClick);
            // 
            // subMenuItem8
            // 
            subMenuItem8.DropDown = dropDown5;
            subMenuItem8.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage270();
            subMenuItem8.ImageTransparentColor = System.Drawing.Color.Silver;
            subMenuItem8.Name = Resources.StringTable.GetString5655();
            subMenuItem8.Size = new System.Drawing.Size(231, 22);
            subMenuItem8.Text = Resources.StringTable.GetString5656();
            subMenuItem8.Click += new System.EventHandler(ToggleToolbar);
            // 
            // dropDown5
            // 
            dropDown5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            dropDown5Item1,
            dropDown5Item2,
            dropDown5Separator,
            dropDown5Item3,
            dropDown5Item4,
            dropDown5Item5,
            dropDown5Item6,
            dropDown5Item7});
            dropDown5.Name = Resources.StringTable.GetString1830();
            dropDown5.OwnerItem = toolbarItem10;
            dropDown5.Size = new System.Drawing.Size(202, 164);
            dropDown5.Opening += new System.ComponentModel.CancelEventHandler(UpdateOptionChecks);
            // 
            // dropDown5Item1
            // 
            dropDown5Item1.Name = Resources.StringTable.GetString5657();
            dropDown5Item1.Size = new System.Drawing.Size(201, 22);
            dropDown5Item1.Tag = Resources.StringTable.String428();
            dropDown5Item1.Text = Resources.StringTable.GetString5658();
            dropDown5Item1.Click += new System.EventHandler(ToggleHiddenFiles);
            // 
            // dropDown5Item2
            // 
            dropDown5Item2.Name = Resources.StringTable.GetString5659();
            dropDown5Item2.Size = new System.Drawing.Size(201, 22);
            dropDown5Item2.Tag = Resources.StringTable.GetString1649();
            dropDown5Item2.Text = Resources.StringTable.GetString5660();
            dropDown5Item2.Click += new System.EventHandler(ToggleCompactMode);
            // 
            // dropDown5Separator
            // 
            dropDown5Separator.Name = Resources.StringTable.CachedString1044();
            dropDown5Separator.Size = new System.Drawing.Size(198, 6);
            // 
            // dropDown5Item3
            // 
            dropDown5Item3.Name = Resources.StringTable.GetString5661();
            dropDown5Item3.Size = new System.Drawing.Size(201, 22);
            dropDown5Item3.Tag = Resources.StringTable.GetString1627();
            dropDown5Item3.Text = Resources.StringTable.GetString5662();
            dropDown5Item3.Click += new System.EventHandler(SetIconSize);
            // 
            // dropDown5Item4
            // 
            dropDown5Item4.Name = Resources.StringTable.GetString5663();
            dropDown5Item4.Size = new System.Drawing.Size(201, 22);
            dropDown5Item4.Tag = Resources.StringTable.GetString1630();
            dropDown5Item4.Text = Resources.StringTable.GetString5664();
            dropDown5Item4.Click += new System.EventHandler(SetIconSize);
            // 
            // dropDown5Item5
            // 
            dropDown5Item5.Name = Resources.StringTable.GetString5665();
            dropDown5Item5.Size = new System.Drawing.Size(201, 22);
            dropDown5Item5.Tag = Resources.StringTable.GetString1633();
            dropDown5Item5.Text = Resources.StringTable.GetString5666();
            dropDown5Item5.Click += new System.EventHandler(SetIconSize);
            // 
            // dropDown5Item6
            // 
            dropDown5Item6.Name = Resources.StringTable.GetString5667();
            dropDown5Item6.Size = new System.Drawing.Size(201, 22);
            dropDown5Item6.Tag = Resources.StringTable.GetString1636();
            dropDown5Item6.Text = Resources.StringTable.GetString5668();
            dropDown5Item6.Click += new System.EventHandler(SetIconSize);
            // 
            // dropDown5Item7
            // 
            dropDown5Item7.Name = Resources.StringTable.GetString5669();
            dropDown5Item7.Size = new System.Drawing.Size(201, 22);
            dropDown5Item7.Tag = Resources.StringTable.GetString1639();
            dropDown5Item7.Text = Resources.StringTable.GetString5670();
            dropDown5Item7.Click += new System.EventHandler(SetIconSize);
            // 
            // subMenuItem9
            // 
            subMenuItem9.DropDown = dropDown6;
            subMenuItem9.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage353();
            subMenuItem9.ImageTransparentColor = System.Drawing.Color.Silver;
            subMenuItem9.Name = Resources.StringTable.GetString5671();
            subMenuItem9.Size = new System.Drawing.Size(231, 22);
            subMenuItem9.Text = Resources.StringTable.GetString5672();
            subMenuItem9.Click += new System.EventHandler(ToggleStatusBar);
            // 
            // dropDown6
            // 
            dropDown6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            dropDown6Item1,
            dropDown6Item2,
            dropDown6Item3,
            dropDown6Item4,
            dropDown6Item5,
            dropDown6Item6});
            dropDown6.Name = Resources.StringTable.GetString1830();
            dropDown6.OwnerItem = toolbarItem9;
            dropDown6.Size = new System.Drawing.Size(181, 136);
            dropDown6.Opening += new System.ComponentModel.CancelEventHandler(UpdateFilterChecks);
            // 
            // dropDown6Item1
            // 
            dropDown6Item1.Name = Resources.StringTable.GetString5673();
            dropDown6Item1.Size = new System.Drawing.Size(180, 22);
            dropDown6Item1.Tag = Resources.StringTable.String428();
            dropDown6Item1.Text = Resources.StringTable.GetString1541();
            dropDown6Item1.Click += new System.EventHandler(SetLayoutMode);
            // 
            // dropDown6Item2
            // 
            dropDown6Item2.Name = Resources.StringTable.GetString5674();
            dropDown6Item2.Size = new System.Drawing.Size(180, 22);
            dropDown6Item2.Tag = Resources.StringTable.GetString1540();
            dropDown6Item2.Text = Resources.StringTable.GetString5675();
            dropDown6Item2.Click += new System.EventHandler(SetLayoutMode);
            // 
            // dropDown6Item3
            // 
            dropDown6Item3.Name = Resources.StringTable.GetString5676();
            dropDown6Item3.Size = new System.Drawing.Size(180, 22);
            dropDown6Item3.Tag = Resources.StringTable.GetString1649();
            dropDown6Item3.Text = Resources.StringTable.GetString1547();
            dropDown6Item3.Click += new System.EventHandler(SetLayoutMode);
            // 
            // dropDown6Item4
            // 
            dropDown6Item4.Name = Resources.StringTable.GetString5677();
            dropDown6Item4.Size = new System.Drawing.Size(180, 22);
            dropDown6Item4.Tag = Resources.StringTable.GetString1543();
            dropDown6Item4.Text = Resources.StringTable.GetString1550();
            dropDown6Item4.Click += new System.EventHandler(SetLayoutMode);
            // 
            // dropDown6Item5
            // 
            dropDown6Item5.Name = Resources.StringTable.GetString5678();
            dropDown6Item5.Size = new System.Drawing.Size(180, 22);
            dropDown6Item5.Tag = Resources.StringTable.GetString4847();
            dropDown6Item5.Text = Resources.StringTable.GetString1552();
            dropDown6Item5.Click += new System.EventHandler(SetLayoutMode);
            // 
            // dropDown6Item6
            // 
            dropDown6Item6.Name = Resources.StringTable.GetString5679();
            dropDown6Item6.Size = new System.Drawing.Size(180, 22);
            dropDown6Item6.Tag = Resources.StringTable.GetString1546();
            dropDown6Item6.Text = Resources.StringTable.GetString1555();
            dropDown6Item6.Click += new System.EventHandler(SetLayoutMode);
            // 
            // subMenuItem10
            // 
            subMenuItem10.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage352();
            subMenuItem10.ImageTransparentColor = System.Drawing.Color.Silver;
            subMenuItem10.Name = Resources.StringTable.GetString5680();
            subMenuItem10.Size = new System.Drawing.Size(231, 22);
            subMenuItem10.Text = Resources.StringTable.GetString5681();
            subMenuItem10.Visible = false;
            subMenuItem10.Click += new System.EventHandler(ToggleGrid);
            // 
            // subMenuItem11
            // 
            subMenuItem11.ImageTransparentColor = System.Drawing.Color.Silver;
            subMenuItem11.Name = Resources.StringTable.GetString5682();
            subMenuItem11.Size = new System.Drawing.Size(231, 22);
            subMenuItem11.Text = Resources.StringTable.GetString5683();
            subMenuItem11.Visible = false;
            // 
            // subMenuItem12
            // 
            subMenuItem12.ImageTransparentColor = System.Drawing.Color.Silver;
            subMenuItem12.Name = Resources.StringTable.GetString5684();
            subMenuItem12.Size = new System.Drawing.Size(231, 22);
            subMenuItem12.Text = Resources.StringTable.GetString5685();
            subMenuItem12.Click += new System.EventHandler(OnSubMenuItem12Click);
            // 
            // subMenuItem13
            // 
            subMenuItem13.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage164();
            subMenuItem13.ImageTransparentColor = System.Drawing.Color.Silver;
            subMenuItem13.Name = Resources.StringTable.GetString5686();
            subMenuItem13.Size = new System.Drawing.Size(231, 22);
            subMenuItem13.Text = Resources.StringTable.GetString5687();
            subMenuItem13.Click += new System.EventHandler(ToggleDetails);
            // 
            // subMenuItem14
            // 
            subMenuItem14.Name = Resources.StringTable.GetString5688();
            subMenuItem14.Size = new System.Drawing.Size(231, 22);
            subMenuItem14.Tag = Resources.StringTable.String428();
            subMenuItem14.Text = Resources.StringTable.GetString5689();
            subMenuItem14.Click += new System.EventHandler(SetZoomFromTag);
            // 
            // subMenuItem15
            // 
            subMenuItem15.DropDown = dropDown7;
            subMenuItem15.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage347();
            subMenuItem15.ImageTransparentColor = System.Drawing.Color.Silver;
            subMenuItem15.Name = Resources.StringTable.GetString5690();
            subMenuItem15.Size = new System.Drawing.Size(231, 22);
            subMenuItem15.Text = Resources.StringTable.GetString5691();
            // 
            // dropDown7
            // 
            dropDown7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            dropDown7Item1,
            dropDown7Item2,
            dropDown7Item3,
            dropDown7Separator,
            dropDown7Item4,
            dropDown7Item5,
            dropDown7Item6,
            dropDown7Item7,
            dropDown7Item8,
            dropDown7Item9,
            dropDown7Item10,
            dropDown7Item11});
            dropDown7.Name = Resources.StringTable.GetString1830();
            dropDown7.OwnerItem = toolbarItem19;
            dropDown7.Size = new System.Drawing.Size(215, 252);
            dropDown7.Opening += new System.ComponentModel.CancelEventHandler(UpdateViewMenuChecks);
            // 
            // dropDown7Item1
            // 
            dropDown7Item1.Name = Resources.StringTable.GetString5692();
            dropDown7Item1.Size = new System.Drawing.Size(214, 22);
            dropDown7Item1.Tag = Resources.StringTable.String428();
            dropDown7Item1.Text = Resources.StringTable.GetString5693();
            dropDown7Item1.Click += new System.EventHandler(SetViewMode);
            // 
            // dropDown7Item2
            // 
            dropDown7Item2.Name = Resources.StringTable.GetString5694();
            dropDown7Item2.Size = new System.Drawing.Size(214, 22);
            dropDown7Item2.Tag = Resources.StringTable.GetString1540();
            dropDown7Item2.Text = Resources.StringTable.GetString5695();
            dropDown7Item2.Click += new System.EventHandler(SetViewMode);
            // 
            // dropDown7Item3
            // 
            dropDown7Item3.Name = Resources.StringTable.GetString5696();
            dropDown7Item3.Size = new System.Drawing.Size(214, 22);
            dropDown7Item3.Tag = Resources.StringTable.GetString1649();
            dropDown7Item3.Text = Resources.StringTable.GetString5697();
            dropDown7Item3.Click += new System.EventHandler(SetViewMode);
            // 
            // dropDown7Separator
            // 
            dropDown7Separator.Name = Resources.StringTable.GetString1730();
            dropDown7Separator.Size = new System.Drawing.Size(211, 6);
            // 
            // dropDown7Item4
            // 
            dropDown7Item4.Name = Resources.StringTable.GetString5698();
            dropDown7Item4.Size = new System.Drawing.Size(214, 22);
            dropDown7Item4.Tag = Resources.StringTable.GetString1540();
            dropDown7Item4.Text = Resources.StringTable.GetString5699();
            dropDown7Item4.Click += new System.EventHandler(SetZoomLevel);
            // 
            // dropDown7Item5
            // 
            dropDown7Item5.Name = Resources.StringTable.GetString5700();
            dropDown7Item5.Size = new System.Drawing.Size(214, 22);
            dropDown7Item5.Tag = Resources.StringTable.GetString1649();
            dropDown7Item5.Text = Resources.StringTable.GetString5701();
            dropDown7Item5.Click += new System.EventHandler(SetZoomLevel);
            // 
            // dropDown7Item6
            // 
            dropDown7Item6.Name = Resources.StringTable.GetString5702();
            dropDown7Item6.Size = new System.Drawing.Size(214, 22);
            dropDown7Item6.Tag = Resources.StringTable.GetString1543();
            dropDown7Item6.Text = Resources.StringTable.GetString5703();
            dropDown7Item6.Click += new System.EventHandler(SetZoomLevel);
            // 
            // dropDown7Item7
            // 
            dropDown7Item7.Name = Resources.StringTable.GetString5704();
            dropDown7Item7.Size = new System.Drawing.Size(214, 22);
            dropDown7Item7.Tag = Resources.StringTable.GetString4847();
            dropDown7Item7.Text = Resources.StringTable.GetString5705();
            dropDown7Item7.Click += new System.EventHandler(SetZoomLevel);
            // 
            // dropDown7Item8
            // 
            dropDown7Item8.Name = Resources.StringTable.GetString5706();
            dropDown7Item8.Size = new System.Drawing.Size(214, 22);
            dropDown7Item8.Tag = Resources.StringTable.GetString1546();
            dropDown7Item8.Text = Resources.StringTable.GetString5707();
            dropDown7Item8.Click += new System.EventHandler(SetZoomLevel);
            // 
            // dropDown7Item9
            // 
            dropDown7Item9.Name = Resources.StringTable.GetString5708();
            dropDown7Item9.Size = new System.Drawing.Size(214, 22);
            dropDown7Item9.Tag = Resources.StringTable.GetString4860();
            dropDown7Item9.Text = Resources.StringTable.GetString5709();
            dropDown7Item9.Click += new System.EventHandler(SetZoomLevel);
            // 
            // dropDown7Item10
            // 
            dropDown7Item10.Name = Resources.StringTable.GetString5710();
            dropDown7Item10.Size = new System.Drawing.Size(214, 22);
            dropDown7Item10.Tag = Resources.StringTable.GetString1549();
            dropDown7Item10.Text = Resources.StringTable.GetString5711();
            dropDown7Item10.Click += new System.EventHandler(SetZoomLevel);
            // 
            // dropDown7Item11
            // 
            dropDown7Item11.Name = Resources.StringTable.GetString5712();
            dropDown7Item11.Size = new System.Drawing.Size(214, 22);
            dropDown7Item11.Tag = Resources.StringTable.GetString4863();
            dropDown7Item11.Text = Resources.StringTable.GetString5713();
            dropDown7Item11.Click += new System.EventHandler(SetZoomLevel);
            // 
            // subMenuItem16
            // 
            subMenuItem16.DropDown = dropDown8;
            subMenuItem16.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage329();
            subMenuItem16.ImageTransparentColor = System.Drawing.Color.Silver;
            subMenuItem16.Name = Resources.StringTable.GetString5714();
            subMenuItem16.Size = new System.Drawing.Size(231, 22);
            subMenuItem16.Text = Resources.StringTable.GetString5715();
            subMenuItem16.Visible = false;
            // 
            // dropDown8
            // 
            dropDown8.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            dropDown8Item1,
            dropDown8Item2,
            dropDown8Item3});
            dropDown8.Name = Resources.StringTable.GetString1643();
            dropDown8.OwnerItem = toolbarItem21;
            dropDown8.Size = new System.Drawing.Size(178, 70);
            dropDown8.Opening += new System.ComponentModel.CancelEventHandler(UpdateSortChecks);
            // 
            // dropDown8Item1
            // 
            dropDown8Item1.Name = Resources.StringTable.GetString5716();
            dropDown8Item1.Size = new System.Drawing.Size(177, 22);
            dropDown8Item1.Tag = Resources.StringTable.String428();
            dropDown8Item1.Text = Resources.StringTable.GetString1645();
            dropDown8Item1.Click += new System.EventHandler(SetSortColumn);
            // 
            // dropDown8Item2
            // 
            dropDown8Item2.Name = Resources.StringTable.GetString1646();
            dropDown8Item2.Size = new System.Drawing.Size(177, 22);
            dropDown8Item2.Tag = Resources.StringTable.GetString1540();
            dropDown8Item2.Text = Resources.StringTable.GetString1647();
            dropDown8Item2.Click += new System.EventHandler(SetSortColumn);
            // 
            // dropDown8Item3
            // 
            dropDown8Item3.Name = Resources.StringTable.GetString1648();
            dropDown8Item3.Size = new System.Drawing.Size(177, 22);
            dropDown8Item3.Tag = Resources.StringTable.GetString1649();
            dropDown8Item3.Text = Resources.StringTable.GetString5717();
            dropDown8Item3.Click += new System.EventHandler(SetSortColumn);
            // 
            // contextItem30
            // 
            contextItem30.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage188();
            contextItem30.ImageTransparentColor = System.Drawing.Color.Magenta;
            contextItem30.Name = Resources.StringTable.GetString1659();
            contextItem30.Size = new System.Drawing.Size(321, 22);
            contextItem30.Text = Resources.StringTable.GetString5718();
            contextItem30.Click += new System.EventHandler(ApplyCurrentSetting);
            // 
            // overlayPanel1
            // 
            overlayPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            overlayPanel1.BackColor = System.Drawing.Color.Transparent;
            overlayPanel1.Controls.Add(overlayButton1);
            overlayPanel1.Controls.Add(overlayInnerPanel1);
            overlayPanel1.Location = new System.Drawing.Point(408, 260);
            overlayPanel1.Name = Resources.StringTable.GetString5719();
            overlayPanel1.Size = new System.Drawing.Size(48, 24);
            overlayPanel1.TabIndex = 29;
            overlayPanel1.Visible = false;
            // 
            // overlayButton1
            // 
            overlayButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            overlayButton1.AutoEllipsis = true;
            overlayButton1.BackColor = System.Drawing.SystemColors.Control;
            overlayButton1.Cursor = System.Windows.Forms.Cursors.Arrow;
            overlayButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            overlayButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            overlayButton1.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage176();
            overlayButton1.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            overlayButton1.Location = new System.Drawing.Point(0, 0);
            overlayButton1.Name = Resources.StringTable.GetString5720();
            overlayButton1.Size = new System.Drawing.Size(48, 24);
            overlayButton1.TabIndex = 13;
            overlayButton1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            overlayButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            overlayButton1.UseVisualStyleBackColor = false;
            overlayButton1.Click += new System.EventHandler(OnCommandClick);
            // 
            // overlayInnerPanel1
            // 
            overlayInnerPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            overlayInnerPanel1.BackColor = System.Drawing.Color.Transparent;
            overlayInnerPanel1.Location = new System.Drawing.Point(54, 0);
            overlayInnerPanel1.Name = Resources.StringTable.GetString5721();
            overlayInnerPanel1.Size = new System.Drawing.Size(48, 24);
            overlayInnerPanel1.TabIndex = 29;
            overlayInnerPanel1.Visible = false;
            // 
            // overlayPanel2
            // 
            overlayPanel2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            overlayPanel2.BackColor = System.Drawing.Color.Transparent;
            overlayPanel2.Controls.Add(overlayInnerPanel2);
            overlayPanel2.Controls.Add(overlayButton2);
            overlayPanel2.Location = new System.Drawing.Point(357, 260);
            overlayPanel2.Name = Resources.StringTable.GetString5722();
            overlayPanel2.Size = new System.Drawing.Size(48, 24);
            overlayPanel2.TabIndex = 19;
            overlayPanel2.Visible = false;
            // 
            // overlayInnerPanel2
            // 
            overlayInnerPanel2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            overlayInnerPanel2.BackColor = System.Drawing.Color.Transparent;
            overlayInnerPanel2.Location = new System.Drawing.Point(54, 0);
            overlayInnerPanel2.Name = Resources.StringTable.GetString5723();
            overlayInnerPanel2.Size = new System.Drawing.Size(48, 24);
            overlayInnerPanel2.TabIndex = 29;
            overlayInnerPanel2.Visible = false;
            // 
            // overlayButton2
            // 
            overlayButton2.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            overlayButton2.AutoEllipsis = true;
            overlayButton2.BackColor = System.Drawing.SystemColors.Control;
            overlayButton2.Cursor = System.Windows.Forms.Cursors.Arrow;
            overlayButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            overlayButton2.ForeColor = System.Drawing.SystemColors.ControlText;
            overlayButton2.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage176();
            overlayButton2.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            overlayButton2.Location = new System.Drawing.Point(0, 0);
            overlayButton2.Name = Resources.StringTable.GetString5724();
            overlayButton2.Size = new System.Drawing.Size(48, 24);
            overlayButton2.TabIndex = 13;
            overlayButton2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            overlayButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            overlayButton2.UseVisualStyleBackColor = false;
            overlayButton2.Click += new System.EventHandler(OnCommandClick);
            // 
            // infoPanel2
            // 
            infoPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            infoPanel2.BackColor = System.Drawing.SystemColors.Control;
            infoPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            infoPanel2.Controls.Add(infoLabel2);
            infoPanel2.Controls.Add(infoPicture2);
            infoPanel2.Location = new System.Drawing.Point(610, 12);
            infoPanel2.Name = Resources.StringTable.GetString5725();
            infoPanel2.Size = new System.Drawing.Size(142, 42);
            infoPanel2.TabIndex = 28;
            infoPanel2.Visible = false;
            // 
            // infoLabel2
            // 
            infoLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            infoLabel2.AutoEllipsis = true;
            infoLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            infoLabel2.Location = new System.Drawing.Point(41, 4);
            infoLabel2.Name = Resources.StringTable.GetString5726();
            infoLabel2.Size = new System.Drawing.Size(95, 32);
            infoLabel2.TabIndex = 10;
            infoLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            infoLabel2.MouseDown += new System.Windows.Forms.MouseEventHandler(OnInfoPanelMouseDown);
            // 
            // infoPicture2
            // 
            infoPicture2.BackColor = System.Drawing.SystemColors.Control;
            infoPicture2.Location = new System.Drawing.Point(4, 4);
            infoPicture2.Name = Resources.StringTable.GetString5727();
            infoPicture2.Size = new System.Drawing.Size(32, 32);
            infoPicture2.TabIndex = 9;
            infoPicture2.TabStop = false;
            infoPicture2.MouseDown += new System.Windows.Forms.MouseEventHandler(OnInfoPanelMouseDown);
            // 
            // progressBar
            // 
            progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            progressBar.BackColor = System.Drawing.SystemColors.Control;
            progressBar.Location = new System.Drawing.Point(0, 0);
            progressBar.Name = Resources.StringTable.GetString5728();
            progressBar.Size = new System.Drawing.Size(780, 4);
            progressBar.Step = 1;
            progressBar.TabIndex = 27;
            progressBar.Visible = false;
            // 
            // leftButtonPanel
            // 
            leftButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            leftButtonPanel.BackColor = System.Drawing.Color.Transparent;
            leftButtonPanel.Controls.Add(leftButton);
            leftButtonPanel.Location = new System.Drawing.Point(16, 300);
            leftButtonPanel.Name = Resources.StringTable.GetString5729();
            leftButtonPanel.Size = new System.Drawing.Size(23, 26);
            leftButtonPanel.TabIndex = 26;
            // 
            // leftButton
            // 
            leftButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            leftButton.BackColor = System.Drawing.SystemColors.Control;
            leftButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            leftButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            leftButton.ForeColor = System.Drawing.SystemColors.ControlText;
            leftButton.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage294();
            leftButton.Location = new System.Drawing.Point(0, 0);
            leftButton.Name = Resources.StringTable.GetString5730();
            leftButton.Size = new System.Drawing.Size(23, 26);
            leftButton.TabIndex = 11;
            leftButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            leftButton.UseVisualStyleBackColor = false;
            leftButton.Click += new System.EventHandler(OnNavigateClick);
            leftButton.MouseLeave += new System.EventHandler(OnEdgeButtonMouseLeave);
            leftButton.MouseMove += new System.Windows.Forms.MouseEventHandler(OnEdgeButtonMouseMove);
            // 
            // rightButtonPanel
            // 
            rightButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            rightButtonPanel.BackColor = System.Drawing.Color.Transparent;
            rightButtonPanel.Controls.Add(rightButton);
            rightButtonPanel.Location = new System.Drawing.Point(725, 300);
            rightButtonPanel.Margin = new System.Windows.Forms.Padding(0);
            rightButtonPanel.Name = Resources.StringTable.GetString5731();
            rightButtonPanel.Size = new System.Drawing.Size(23, 26);
            rightButtonPanel.TabIndex = 25;
            rightButtonPanel.Visible = false;
            // 
            // rightButton
            // 
            rightButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            rightButton.BackColor = System.Drawing.SystemColors.Control;
            rightButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            rightButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            rightButton.ForeColor = System.Drawing.SystemColors.ControlText;
            rightButton.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage276();
            rightButton.Location = new System.Drawing.Point(0, 0);
            rightButton.Name = Resources.StringTable.GetString5732();
            rightButton.Size = new System.Drawing.Size(23, 26);
            rightButton.TabIndex = 12;
            rightButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            rightButton.UseVisualStyleBackColor = false;
            rightButton.Click += new System.EventHandler(OnNavigateClick);
            rightButton.MouseLeave += new System.EventHandler(OnEdgeButtonMouseLeave);
            rightButton.MouseMove += new System.Windows.Forms.MouseEventHandler(OnEdgeButtonMouseMove);
            // 
            // pageCountLabel
            // 
            pageCountLabel.Font = new System.Drawing.Font(Resources.StringTable.String415(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            pageCountLabel.Location = new System.Drawing.Point(33, 310);
            pageCountLabel.Margin = new System.Windows.Forms.Padding(0);
            pageCountLabel.Name = Resources.StringTable.GetString5733();
            pageCountLabel.Size = new System.Drawing.Size(40, 20);
            pageCountLabel.TabIndex = 24;
            pageCountLabel.Visible = false;
            // 
            // positionPanel
            // 
            positionPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            positionPanel.Controls.Add(positionLabel);
            positionPanel.Font = new System.Drawing.Font(Resources.StringTable.String415(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            positionPanel.Location = new System.Drawing.Point(143, 264);
            positionPanel.Name = Resources.StringTable.GetString5734();
            positionPanel.Size = new System.Drawing.Size(40, 20);
            positionPanel.TabIndex = 23;
            positionPanel.Visible = false;
            // 
            // positionLabel
            // 
            positionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            positionLabel.BackColor = System.Drawing.SystemColors.Control;
            positionLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            positionLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            positionLabel.Location = new System.Drawing.Point(0, 0);
            positionLabel.Margin = new System.Windows.Forms.Padding(0);
            positionLabel.Name = Resources.StringTable.GetString5735();
            positionLabel.Size = new System.Drawing.Size(40, 20);
            positionLabel.TabIndex = 0;
            positionLabel.Text = Resources.StringTable.String414();
            positionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sliderPanel
            // 
            sliderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            sliderPanel.BackColor = System.Drawing.SystemColors.ControlText;
            sliderPanel.Controls.Add(progressSlider);
            sliderPanel.Controls.Add(scrubBar);
            sliderPanel.Location = new System.Drawing.Point(38, 300);
            sliderPanel.Name = Resources.StringTable.GetString5736();
            sliderPanel.Size = new System.Drawing.Size(688, 26);
            sliderPanel.TabIndex = 22;
            // 
            // progressSlider
            // 
            progressSlider.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            progressSlider.BackColor = System.Drawing.SystemColors.Control;
            progressSlider.SetDoubleBuffered(false);
            progressSlider.Location = new System.Drawing.Point(15, 20);
            progressSlider.Margin = new System.Windows.Forms.Padding(0);
            progressSlider.Name = Resources.StringTable.GetString5737();
            progressSlider.Size = new System.Drawing.Size(666, 5);
            progressSlider.TabIndex = 22;
            progressSlider.TabStop = false;
            progressSlider.Visible = false;
            progressSlider.ClientSizeChanged += new System.EventHandler(RefreshTree);
            // 
            // scrubBar
            // 
            scrubBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            scrubBar.AutoSize = false;
            scrubBar.BackColor = System.Drawing.SystemColors.Control;
            scrubBar.LargeChange = 0;
            scrubBar.Location = new System.Drawing.Point(1, 1);
            scrubBar.Name = Resources.StringTable.GetString5738();
            scrubBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            scrubBar.Size = new System.Drawing.Size(686, 24);
            scrubBar.TabIndex = 21;
            scrubBar.TickFrequency = 10;
            scrubBar.TickStyle = System.Windows.Forms.TickStyle.None;
            scrubBar.ValueChanged += new System.EventHandler(OnScrubBarValueChanged);
            scrubBar.MouseDown += new System.Windows.Forms.MouseEventHandler(OnScrubBarMouseDown);
            scrubBar.MouseLeave += new System.EventHandler(OnScrubBarMouseLeave);
            scrubBar.MouseMove += new System.Windows.Forms.MouseEventHandler(OnScrubBarMouseMove);
            scrubBar.MouseUp += new System.Windows.Forms.MouseEventHandler(OnScrubBarMouseUp);
            // 
            // overlayPanel3
            // 
            overlayPanel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            overlayPanel3.BackColor = System.Drawing.Color.Transparent;
            overlayPanel3.Controls.Add(overlayButton3);
            overlayPanel3.Location = new System.Drawing.Point(357, 340);
            overlayPanel3.Name = Resources.StringTable.GetString5739();
            overlayPanel3.Size = new System.Drawing.Size(48, 24);
            overlayPanel3.TabIndex = 18;
            overlayPanel3.Visible = false;
            // 
            // overlayButton3
            // 
            overlayButton3.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            overlayButton3.AutoEllipsis = true;
            overlayButton3.BackColor = System.Drawing.SystemColors.Control;
            overlayButton3.Cursor = System.Windows.Forms.Cursors.Arrow;
            overlayButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            overlayButton3.ForeColor = System.Drawing.SystemColors.ControlText;
            overlayButton3.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage305();
            overlayButton3.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            overlayButton3.Location = new System.Drawing.Point(0, 0);
            overlayButton3.Name = Resources.StringTable.GetString5740();
            overlayButton3.Size = new System.Drawing.Size(48, 24);
            overlayButton3.TabIndex = 14;
            overlayButton3.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            overlayButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            overlayButton3.UseVisualStyleBackColor = false;
            overlayButton3.Click += new System.EventHandler(OnCommandClick);
            // 
            // sideButtonPanel1
            // 
            sideButtonPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            sideButtonPanel1.BackColor = System.Drawing.Color.Transparent;
            sideButtonPanel1.Controls.Add(sideButton1);
            sideButtonPanel1.Location = new System.Drawing.Point(12, 162);
            sideButtonPanel1.Name = Resources.StringTable.GetString5741();
            sideButtonPanel1.Size = new System.Drawing.Size(23, 48);
            sideButtonPanel1.TabIndex = 16;
            sideButtonPanel1.Visible = false;
            // 
            // sideButton1
            // 
            sideButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            sideButton1.BackColor = System.Drawing.SystemColors.Control;
            sideButton1.Cursor = System.Windows.Forms.Cursors.Arrow;
            sideButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            sideButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            sideButton1.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage183();
            sideButton1.Location = new System.Drawing.Point(0, 0);
            sideButton1.Name = Resources.StringTable.GetString5742();
            sideButton1.Size = new System.Drawing.Size(23, 48);
            sideButton1.TabIndex = 11;
            sideButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            sideButton1.UseVisualStyleBackColor = false;
            sideButton1.Click += new System.EventHandler(OnNavigateClick);
            // 
            // infoPanel1
            // 
            infoPanel1.BackColor = System.Drawing.SystemColors.Control;
            infoPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            infoPanel1.Controls.Add(infoLabel1);
            infoPanel1.Controls.Add(infoPicture1);
            infoPanel1.Location = new System.Drawing.Point(12, 12);
            infoPanel1.Name = Resources.StringTable.GetString5743();
            infoPanel1.Size = new System.Drawing.Size(142, 42);
            infoPanel1.TabIndex = 20;
            infoPanel1.Visible = false;
            // 
            // infoLabel1
            // 
            infoLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            infoLabel1.AutoEllipsis = true;
            infoLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            infoLabel1.Location = new System.Drawing.Point(41, 4);
            infoLabel1.Name = Resources.StringTable.GetString5744();
            infoLabel1.Size = new System.Drawing.Size(95, 32);
            infoLabel1.TabIndex = 10;
            infoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            infoLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(OnInfoPanelMouseDown);
            // 
            // infoPicture1
            // 
            infoPicture1.BackColor = System.Drawing.SystemColors.Control;
            infoPicture1.Location = new System.Drawing.Point(4, 4);
            infoPicture1.Name = Resources.StringTable.GetString3875();
            infoPicture1.Size = new System.Drawing.Size(32, 32);
            infoPicture1.TabIndex = 9;
            infoPicture1.TabStop = false;
            infoPicture1.MouseDown += new System.Windows.Forms.MouseEventHandler(OnInfoPanelMouseDown);
            // 
            // sideButtonPanel2
            // 
            sideButtonPanel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            sideButtonPanel2.BackColor = System.Drawing.Color.Transparent;
            sideButtonPanel2.Controls.Add(sideButton2);
            sideButtonPanel2.Location = new System.Drawing.Point(729, 162);
            sideButtonPanel2.Margin = new System.Windows.Forms.Padding(0);
            sideButtonPanel2.Name = Resources.StringTable.GetString5745();
            sideButtonPanel2.Size = new System.Drawing.Size(23, 48);
            sideButtonPanel2.TabIndex = 17;
            sideButtonPanel2.Visible = false;
            // 
            // sideButton2
            // 
            sideButton2.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            sideButton2.BackColor = System.Drawing.SystemColors.Control;
            sideButton2.Cursor = System.Windows.Forms.Cursors.Arrow;
            sideButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            sideButton2.ForeColor = System.Drawing.SystemColors.ControlText;
            sideButton2.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage179();
            sideButton2.Location = new System.Drawing.Point(0, 0);
            sideButton2.Name = Resources.StringTable.GetString5746();
            sideButton2.Size = new System.Drawing.Size(23, 48);
            sideButton2.TabIndex = 12;
            sideButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            sideButton2.UseVisualStyleBackColor = false;
            sideButton2.Click += new System.EventHandler(OnNavigateClick);
            // 
            // scrollCorner
            // 
            scrollCorner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            scrollCorner.BackColor = System.Drawing.SystemColors.Control;
            scrollCorner.Location = new System.Drawing.Point(1045, 368);
            scrollCorner.Name = Resources.StringTable.GetString2601();
            scrollCorner.Size = new System.Drawing.Size(17, 17);
            scrollCorner.TabIndex = 8;
            scrollCorner.Visible = false;
            // 
            // verticalScrollBar
            // 
            verticalScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            verticalScrollBar.ContextMenuStrip = scrollContextMenu;
            verticalScrollBar.Location = new System.Drawing.Point(767, 0);
            verticalScrollBar.Name = Resources.StringTable.GetString2492();
            verticalScrollBar.Size = new System.Drawing.Size(17, 385);
            verticalScrollBar.TabIndex = 6;
            verticalScrollBar.Visible = false;
            verticalScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(SyncVerticalScroll);
            // 
            // scrollContextMenu
            // 
            scrollContextMenu.Name = Resources.StringTable.GetString2602();
            scrollContextMenu.Size = new System.Drawing.Size(61, 4);
            scrollContextMenu.Opening += new System.ComponentModel.CancelEventHandler(CancelClosing);
            // 
            // horizontalScrollStrip
            // 
            horizontalScrollStrip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            horizontalScrollStrip.ContextMenuStrip = scrollContextMenu;
            horizontalScrollStrip.Location = new System.Drawing.Point(0, 368);
            horizontalScrollStrip.Name = Resources.StringTable.GetString2603();
            horizontalScrollStrip.Size = new System.Drawing.Size(1062, 17);
            horizontalScrollStrip.TabIndex = 7;
            horizontalScrollStrip.Visible = false;
            horizontalScrollStrip.Scroll += new System.Windows.Forms.ScrollEventHandler(SyncHorizontalScroll);
            // 
            // overlayLabel
            // 
            overlayLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            overlayLabel.BackColor = System.Drawing.Color.Transparent;
            overlayLabel.ContextMenuStrip = mainContextMenu;
            overlayLabel.Location = new System.Drawing.Point(-2, 0);
            overlayLabel.Margin = new System.Windows.Forms.Padding(3);
            overlayLabel.Name = Resources.StringTable.GetString5747();
            overlayLabel.Size = new System.Drawing.Size(786, 385);
            overlayLabel.TabIndex = 2;
            overlayLabel.UseMnemonic = false;
            overlayLabel.Visible = false;
            overlayLabel.MouseCaptureChanged += new System.EventHandler(HandleMouseCaptureChanged);
            // 
            // infoTextBox
            // 
            infoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))));
            infoTextBox.BackColor = System.Drawing.SystemColors.Window;
            infoTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            infoTextBox.ContextMenuStrip = mainContextMenu;
            infoTextBox.HideSelection = false;
            infoTextBox.Location = new System.Drawing.Point(0, 0);
            infoTextBox.Name = Resources.StringTable.GetString5748();
            infoTextBox.ReadOnly = true;
            infoTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            infoTextBox.Size = new System.Drawing.Size(784, 384);
            infoTextBox.TabIndex = 5;
            infoTextBox.TabStop = false;
            infoTextBox.Text = Resources.StringTable.GetString0();
            infoTextBox.Visible = false;
            infoTextBox.HScroll += new System.EventHandler(PreviousPage);
            infoTextBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(OpenLink);
            infoTextBox.SelectionChanged += new System.EventHandler(OnInfoTextSelectionChanged);
            infoTextBox.VScroll += new System.EventHandler(NextPage);
            infoTextBox.ClientSizeChanged += new System.EventHandler(ScrollAllPages);
            infoTextBox.Enter += new System.EventHandler(FocusListView);
            infoTextBox.Leave += new System.EventHandler(OnInfoTextLeave);
            infoTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(OnInfoTextMouseDown);
            infoTextBox.MouseEnter += new System.EventHandler(RefreshOnActivate);
            infoTextBox.MouseLeave += new System.EventHandler(DeactivateWindow);
            infoTextBox.MouseMove += new System.Windows.Forms.MouseEventHandler(TrackMouseMove);
            infoTextBox.MouseUp += new System.Windows.Forms.MouseEventHandler(HandleMouseUp);
            // 
            // imageBox
            // 
            imageBox.ContextMenuStrip = mainContextMenu;
            imageBox.SetDoubleBuffered(false);
            imageBox.Location = new System.Drawing.Point(0, 0);
            imageBox.Name = Resources.StringTable.GetString3988();
            imageBox.Size = new System.Drawing.Size(784, 384);
            imageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            imageBox.TabIndex = 3;
            imageBox.TabStop = false;
            imageBox.Visible = false;
            imageBox.ClientSizeChanged += new System.EventHandler(RefreshLayout);
            imageBox.MouseCaptureChanged += new System.EventHandler(HandleMouseCaptureChanged);
            imageBox.MouseDown += new System.Windows.Forms.MouseEventHandler(OnImageMouseDown);
            imageBox.MouseEnter += new System.EventHandler(RefreshOnActivate);
            imageBox.MouseLeave += new System.EventHandler(DeactivateWindow);
            imageBox.MouseMove += new System.Windows.Forms.MouseEventHandler(OnImageMouseMove);
            imageBox.MouseUp += new System.Windows.Forms.MouseEventHandler(OnImageMouseUp);
            // 
            // toolbarItem1
            // 
            toolbarItem1.DropDown = dropDown1;
            toolbarItem1.Enabled = false;
            toolbarItem1.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage038();
            toolbarItem1.ImageTransparentColor = System.Drawing.Color.Black;
            toolbarItem1.Name = Resources.StringTable.GetString5749();
            toolbarItem1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem1.Size = new System.Drawing.Size(63, 22);
            toolbarItem1.Text = Resources.StringTable.GetString5750();
            toolbarItem1.ToolTipText = Resources.StringTable.GetString5751();
            toolbarItem1.ButtonClick += new System.EventHandler(OnToolbarItem1ButtonClick);
            // 
            // toolbarItem10
            // 
            toolbarItem10.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            toolbarItem10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem10.DropDown = dropDown5;
            toolbarItem10.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage270();
            toolbarItem10.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem10.Name = Resources.StringTable.GetString5752();
            toolbarItem10.Size = new System.Drawing.Size(32, 20);
            toolbarItem10.Text = Resources.StringTable.GetString5753();
            toolbarItem10.ToolTipText = Resources.StringTable.GetString5754();
            toolbarItem10.ButtonClick += new System.EventHandler(ToggleToolbar);
            // 
            // toolbarItem9
            // 
            toolbarItem9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            toolbarItem9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem9.DropDown = dropDown6;
            toolbarItem9.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage353();
            toolbarItem9.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem9.Name = Resources.StringTable.GetString5755();
            toolbarItem9.Size = new System.Drawing.Size(32, 22);
            toolbarItem9.Text = Resources.StringTable.GetString5753();
            toolbarItem9.ToolTipText = Resources.StringTable.GetString5756();
            toolbarItem9.Visible = false;
            toolbarItem9.ButtonClick += new System.EventHandler(ToggleStatusBar);
            // 
            // toolbarItem19
            // 
            toolbarItem19.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem19.DropDown = dropDown7;
            toolbarItem19.Enabled = false;
            toolbarItem19.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage346();
            toolbarItem19.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem19.Name = Resources.StringTable.GetString5757();
            toolbarItem19.Size = new System.Drawing.Size(32, 20);
            toolbarItem19.Text = Resources.StringTable.GetString1671();
            toolbarItem19.ToolTipText = Resources.StringTable.GetString5758();
            toolbarItem19.Visible = false;
            toolbarItem19.ButtonClick += new System.EventHandler(CycleFrame);
            // 
            // toolbarItem21
            // 
            toolbarItem21.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem21.AutoToolTip = false;
            toolbarItem21.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem21.DropDown = dropDown8;
            toolbarItem21.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage329();
            toolbarItem21.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem21.Name = Resources.StringTable.GetString5759();
            toolbarItem21.ShowDropDownArrow = false;
            toolbarItem21.Size = new System.Drawing.Size(20, 20);
            toolbarItem21.Text = Resources.StringTable.GetString5440();
            toolbarItem21.ToolTipText = Resources.StringTable.GetString5760();
            toolbarItem21.Visible = false;
            // 
            // toolbarItem3
            // 
            toolbarItem3.AutoSize = false;
            toolbarItem3.DropDown = dropDown2;
            toolbarItem3.Enabled = false;
            toolbarItem3.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage391();
            toolbarItem3.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem3.Name = Resources.StringTable.GetString5761();
            toolbarItem3.Size = new System.Drawing.Size(72, 22);
            toolbarItem3.Text = Resources.StringTable.GetString5762();
            toolbarItem3.ToolTipText = Resources.StringTable.GetString5763();
            toolbarItem3.ButtonClick += new System.EventHandler(OnScrollPositionChanged);
            // 
            // toolbarItem4
            // 
            toolbarItem4.DropDown = dropDown3;
            toolbarItem4.Enabled = false;
            toolbarItem4.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage219();
            toolbarItem4.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem4.Name = Resources.StringTable.GetString5764();
            toolbarItem4.Size = new System.Drawing.Size(51, 22);
            toolbarItem4.Text = Resources.StringTable.GetString5463();
            toolbarItem4.ToolTipText = Resources.StringTable.GetString5765();
            toolbarItem4.ButtonClick += new System.EventHandler(RotateImage);
            // 
            // extraContextMenu
            // 
            extraContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            extraMenuItem});
            extraContextMenu.Name = Resources.StringTable.GetString5573();
            extraContextMenu.Size = new System.Drawing.Size(207, 26);
            extraContextMenu.Opening += new System.ComponentModel.CancelEventHandler(OnExtraContextMenuOpening);
            // 
            // extraMenuItem
            // 
            extraMenuItem.Name = Resources.StringTable.GetString5766();
            extraMenuItem.Size = new System.Drawing.Size(206, 22);
            extraMenuItem.Text = Resources.StringTable.GetString5767();
            extraMenuItem.Click += new System.EventHandler(OnExtraMenuItemClick);
            // 
            // toolTip
            // 
            toolTip.Active = false;
            // 
            // toolStrip
            // 
            toolStrip.Enabled = false;
            toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolbarItem1,
            toolbarItem2,
            toolbarItem3,
            toolbarItem4,
            toolbarItem5,
            toolbarItem6,
            toolbarItem7,
            toolbarItem8,
            toolbarItem9,
            toolbarItem10,
            toolbarItem11,
            toolbarItem12,
            toolbarItem13,
            toolbarItem14,
            toolbarItem15,
            toolbarItem16,
            toolbarItem17,
            toolbarItem18,
            toolbarItem19,
            toolbarItem20,
            toolbarItem21,
            toolbarItem22,
            toolbarItem23,
            toolbarItem24,
            toolbarItem25,
            toolbarItem26,
            toolbarItem27,
            toolbarItem28,
            toolbarItem29,
            toolbarItem30,
            toolbarItem31,
            toolbarItem32,
            toolbarItem33,
            toolbarSeparator,
            toolbarItem34,
            toolbarItem35,
            toolbarItem36,
            toolbarItem37});
            toolStrip.Location = new System.Drawing.Point(0, 0);
            toolStrip.Name = Resources.StringTable.GetString5768();
            toolStrip.Size = new System.Drawing.Size(784, 25);
            toolStrip.TabIndex = 4;
            toolStrip.Text = Resources.StringTable.GetString2569();
            toolStrip.ItemClicked += new ToolStripItemClickedEventHandler(LogItemClick);
            toolStrip.Click += new System.EventHandler(FocusPreview);
            toolStrip.MouseMove += new System.Windows.Forms.MouseEventHandler(IgnoreMouseEvent);
            // 
            // toolbarItem2
            // 
            toolbarItem2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem2.Enabled = false;
            toolbarItem2.Image = (System.Drawing.Image)App.FileTree.IconResources.GetImage393();
            toolbarItem2.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem2.Name = Resources.StringTable.GetString5769();
            toolbarItem2.Size = new System.Drawing.Size(23, 22);
            toolbarItem2.Text = Resources.StringTable.GetString1737();
            toolbarItem2.ToolTipText = Resources.StringTable.GetString5770();
            toolbarItem2.Click += new System.EventHandler(OnScrollPositionChanged);
            // 
            // toolbarItem5
            // 
            toolbarItem5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem5.Enabled = false;
            toolbarItem5.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage178();
            toolbarItem5.ImageTransparentColor = System.Drawing.Color.Black;
            toolbarItem5.Name = Resources.StringTable.GetString5771();
            toolbarItem5.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem5.Size = new System.Drawing.Size(23, 22);
            toolbarItem5.Text = Resources.StringTable.GetString3823();
            toolbarItem5.ToolTipText = Resources.StringTable.GetString5772();
            toolbarItem5.Visible = false;
            // 
            // toolbarItem6
            // 
            toolbarItem6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem6.Enabled = false;
            toolbarItem6.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage182();
            toolbarItem6.ImageTransparentColor = System.Drawing.Color.Black;
            toolbarItem6.Name = Resources.StringTable.GetString5773();
            toolbarItem6.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem6.Size = new System.Drawing.Size(23, 22);
            toolbarItem6.Text = Resources.StringTable.GetString3826();
            toolbarItem6.ToolTipText = Resources.StringTable.GetString5774();
            toolbarItem6.Visible = false;
            // 
            // toolbarItem7
            // 
            toolbarItem7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem7.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage188();
            toolbarItem7.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbarItem7.Name = Resources.StringTable.GetString2578();
            toolbarItem7.Size = new System.Drawing.Size(23, 22);
            toolbarItem7.Text = Resources.StringTable.GetString1737();
            toolbarItem7.ToolTipText = Resources.StringTable.GetString2372();
            toolbarItem7.Click += new System.EventHandler(ApplyCurrentSetting);
            // 
            // toolbarItem8
            // 
            toolbarItem8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem8.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage386();
            toolbarItem8.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem8.Name = Resources.StringTable.GetString5775();
            toolbarItem8.Size = new System.Drawing.Size(23, 22);
            toolbarItem8.ToolTipText = Resources.StringTable.GetString5776();
            toolbarItem8.Visible = false;
            toolbarItem8.Click += new System.EventHandler(OnSubMenuItem5Click);
            // 
            // toolbarItem11
            // 
            toolbarItem11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem11.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage308();
            toolbarItem11.ImageTransparentColor = System.Drawing.Color.Black;
            toolbarItem11.Name = Resources.StringTable.GetString5777();
            toolbarItem11.Size = new System.Drawing.Size(23, 20);
            toolbarItem11.ToolTipText = Resources.StringTable.GetString5778();
            toolbarItem11.Click += new System.EventHandler(OnSubMenuItem6Click);
            // 
            // toolbarItem12
            // 
            toolbarItem12.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem12.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage004();
            toolbarItem12.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem12.Name = Resources.StringTable.GetString5779();
            toolbarItem12.Size = new System.Drawing.Size(23, 20);
            toolbarItem12.Text = Resources.StringTable.GetString1540();
            toolbarItem12.ToolTipText = Resources.StringTable.GetString5780();
            toolbarItem12.Click += new System.EventHandler(OnSubMenuItem4Click);
            // 
            // toolbarItem13
            // 
            toolbarItem13.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem13.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage297();
            toolbarItem13.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem13.Name = Resources.StringTable.GetString5781();
            toolbarItem13.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem13.Size = new System.Drawing.Size(23, 22);
            toolbarItem13.Text = Resources.StringTable.GetString1737();
            toolbarItem13.ToolTipText = Resources.StringTable.GetString5782();
            toolbarItem13.Click += new System.EventHandler(OnSubMenuItem3Click);
            // 
            // toolbarItem14
            // 
            toolbarItem14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem14.Enabled = false;
            toolbarItem14.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage392();
            toolbarItem14.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem14.Name = Resources.StringTable.GetString5783();
            toolbarItem14.Size = new System.Drawing.Size(23, 20);
            toolbarItem14.Text = Resources.StringTable.GetString5784();
            toolbarItem14.ToolTipText = Resources.StringTable.GetString5785();
            toolbarItem14.Click += new System.EventHandler(OnContextItem9Click);
            // 
            // toolbarItem15
            // 
            toolbarItem15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem15.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage102();
            toolbarItem15.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem15.Name = Resources.StringTable.GetString5786();
            toolbarItem15.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem15.Size = new System.Drawing.Size(23, 22);
            toolbarItem15.Text = Resources.StringTable.GetString1737();
            toolbarItem15.ToolTipText = Resources.StringTable.GetString5787();
            toolbarItem15.Click += new System.EventHandler(OnContextItem6Click);
            // 
            // toolbarItem16
            // 
            toolbarItem16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem16.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage231();
            toolbarItem16.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem16.Name = Resources.StringTable.GetString2576();
            toolbarItem16.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem16.Size = new System.Drawing.Size(23, 22);
            toolbarItem16.Text = Resources.StringTable.GetString1737();
            toolbarItem16.ToolTipText = Resources.StringTable.GetString2577();
            toolbarItem16.Click += new System.EventHandler(OnContextItem7Click);
            // 
            // toolbarItem17
            // 
            toolbarItem17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem17.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage080();
            toolbarItem17.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbarItem17.Name = Resources.StringTable.GetString1702();
            toolbarItem17.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem17.Size = new System.Drawing.Size(23, 22);
            toolbarItem17.Text = Resources.StringTable.CachedString980();
            toolbarItem17.Visible = false;
            toolbarItem17.Click += new System.EventHandler(CopySelection);
            toolbarItem17.VisibleChanged += new System.EventHandler(OnToolbarItem17VisibleChanged);
            // 
            // toolbarItem18
            // 
            toolbarItem18.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem18.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage171();
            toolbarItem18.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem18.Name = Resources.StringTable.GetString5788();
            toolbarItem18.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem18.Size = new System.Drawing.Size(23, 22);
            toolbarItem18.Text = Resources.StringTable.GetString1737();
            toolbarItem18.ToolTipText = Resources.StringTable.GetString5789();
            toolbarItem18.Click += new System.EventHandler(SelectCurrentItem);
            // 
            // toolbarItem20
            // 
            toolbarItem20.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem20.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem20.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage286();
            toolbarItem20.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem20.Name = Resources.StringTable.GetString5790();
            toolbarItem20.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem20.Size = new System.Drawing.Size(23, 22);
            toolbarItem20.Text = Resources.StringTable.GetString5791();
            toolbarItem20.ToolTipText = Resources.StringTable.GetString5792();
            toolbarItem20.Click += new System.EventHandler(ToggleSelectionMode);
            // 
            // toolbarItem22
            // 
            toolbarItem22.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem22.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem22.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage324();
            toolbarItem22.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbarItem22.Name = Resources.StringTable.GetString5793();
            toolbarItem22.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem22.Size = new System.Drawing.Size(23, 22);
            toolbarItem22.Text = Resources.StringTable.GetString5794();
            toolbarItem22.ToolTipText = Resources.StringTable.GetString5795();
            toolbarItem22.Click += new System.EventHandler(OnCommandClick);
            // 
            // toolbarItem23
            // 
            toolbarItem23.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem23.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem23.Enabled = false;
            toolbarItem23.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage166();
            toolbarItem23.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem23.Name = Resources.StringTable.GetString5796();
            toolbarItem23.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem23.Size = new System.Drawing.Size(23, 22);
            toolbarItem23.Text = Resources.StringTable.GetString1737();
            toolbarItem23.ToolTipText = Resources.StringTable.GetString5797();
            toolbarItem23.Click += new System.EventHandler(RebuildPage);
            // 
            // toolbarItem24
            // 
            toolbarItem24.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem24.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem24.Enabled = false;
            toolbarItem24.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage304();
            toolbarItem24.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem24.Name = Resources.StringTable.GetString5798();
            toolbarItem24.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem24.Size = new System.Drawing.Size(23, 22);
            toolbarItem24.ToolTipText = Resources.StringTable.GetString5799();
            toolbarItem24.Click += new System.EventHandler(OnCommandClick);
            // 
            // toolbarItem25
            // 
            toolbarItem25.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem25.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem25.Enabled = false;
            toolbarItem25.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage175();
            toolbarItem25.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem25.Name = Resources.StringTable.GetString5800();
            toolbarItem25.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem25.Size = new System.Drawing.Size(23, 22);
            toolbarItem25.ToolTipText = Resources.StringTable.GetString5801();
            toolbarItem25.Click += new System.EventHandler(OnCommandClick);
            // 
            // toolbarItem26
            // 
            toolbarItem26.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem26.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem26.Enabled = false;
            toolbarItem26.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage180();
            toolbarItem26.ImageTransparentColor = System.Drawing.Color.Black;
            toolbarItem26.Name = Resources.StringTable.GetString5802();
            toolbarItem26.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem26.Size = new System.Drawing.Size(23, 22);
            toolbarItem26.Text = Resources.StringTable.GetString3823();
            toolbarItem26.ToolTipText = Resources.StringTable.GetString5803();
            toolbarItem26.Click += new System.EventHandler(OnNavigateClick);
            // 
            // toolbarItem27
            // 
            toolbarItem27.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem27.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem27.Enabled = false;
            toolbarItem27.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage184();
            toolbarItem27.ImageTransparentColor = System.Drawing.Color.Black;
            toolbarItem27.Name = Resources.StringTable.GetString5804();
            toolbarItem27.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem27.Size = new System.Drawing.Size(23, 22);
            toolbarItem27.Text = Resources.StringTable.GetString3826();
            toolbarItem27.ToolTipText = Resources.StringTable.GetString5805();
            toolbarItem27.Click += new System.EventHandler(OnNavigateClick);
            // 
            // toolbarItem28
            // 
            toolbarItem28.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem28.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem28.Enabled = false;
            toolbarItem28.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage177();
            toolbarItem28.ImageTransparentColor = System.Drawing.Color.Black;
            toolbarItem28.Name = Resources.StringTable.GetString5806();
            toolbarItem28.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem28.Size = new System.Drawing.Size(23, 22);
            toolbarItem28.ToolTipText = Resources.StringTable.GetString5807();
            toolbarItem28.Click += new System.EventHandler(OnNavigateClick);
            // 
            // toolbarItem29
            // 
            toolbarItem29.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem29.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem29.Enabled = false;
            toolbarItem29.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage174();
            toolbarItem29.ImageTransparentColor = System.Drawing.Color.Black;
            toolbarItem29.Name = Resources.StringTable.GetString5808();
            toolbarItem29.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem29.Size = new System.Drawing.Size(23, 22);
            toolbarItem29.ToolTipText = Resources.StringTable.GetString5809();
            toolbarItem29.Click += new System.EventHandler(OnNavigateClick);
            // 
            // toolbarItem30
            // 
            toolbarItem30.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem30.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem30.Enabled = false;
            toolbarItem30.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage178();
            toolbarItem30.ImageTransparentColor = System.Drawing.Color.Black;
            toolbarItem30.Name = Resources.StringTable.GetString5810();
            toolbarItem30.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem30.Size = new System.Drawing.Size(23, 22);
            toolbarItem30.Text = Resources.StringTable.GetString3823();
            toolbarItem30.ToolTipText = Resources.StringTable.GetString5772();
            toolbarItem30.Click += new System.EventHandler(OnNavigateClick);
            // 
            // toolbarItem31
            // 
            toolbarItem31.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem31.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem31.Enabled = false;
            toolbarItem31.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage182();
            toolbarItem31.ImageTransparentColor = System.Drawing.Color.Black;
            toolbarItem31.Name = Resources.StringTable.GetString5811();
            toolbarItem31.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem31.Size = new System.Drawing.Size(23, 22);
            toolbarItem31.Text = Resources.StringTable.GetString3826();
            toolbarItem31.ToolTipText = Resources.StringTable.GetString5774();
            toolbarItem31.Click += new System.EventHandler(OnNavigateClick);
            // 
            // toolbarItem32
            // 
            toolbarItem32.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem32.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            toolbarItem32.DropDown = dropDown9;
            toolbarItem32.Enabled = false;
            toolbarItem32.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage196();
            toolbarItem32.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem32.Name = Resources.StringTable.GetString5812();
            toolbarItem32.Size = new System.Drawing.Size(32, 20);
            toolbarItem32.Tag = Resources.StringTable.GetString1832();
            toolbarItem32.ToolTipText = Resources.StringTable.GetString5758();
            toolbarItem32.Visible = false;
            toolbarItem32.ButtonClick += new System.EventHandler(RebuildPage);
            // 
            // dropDown9
            // 
            dropDown9.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            dropDown9Item1,
            dropDown9Item2});
            dropDown9.Name = Resources.StringTable.GetString1830();
            dropDown9.OwnerItem = toolbarItem32;
            dropDown9.Size = new System.Drawing.Size(158, 48);
            dropDown9.Opening += new System.ComponentModel.CancelEventHandler(OnDropDown9Opening);
            // 
            // dropDown9Item1
            // 
            dropDown9Item1.Name = Resources.StringTable.GetString5813();
            dropDown9Item1.Size = new System.Drawing.Size(157, 22);
            dropDown9Item1.Tag = Resources.StringTable.GetString1832();
            dropDown9Item1.Text = Resources.StringTable.GetString5190();
            // 
            // dropDown9Item2
            // 
            dropDown9Item2.Name = Resources.StringTable.GetString5814();
            dropDown9Item2.Size = new System.Drawing.Size(157, 22);
            dropDown9Item2.Tag = Resources.StringTable.GetString1835();
            dropDown9Item2.Text = Resources.StringTable.GetString5815();
            // 
            // toolbarItem33
            // 
            toolbarItem33.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem33.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem33.Enabled = false;
            toolbarItem33.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage196();
            toolbarItem33.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem33.Name = Resources.StringTable.GetString5816();
            toolbarItem33.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem33.Size = new System.Drawing.Size(23, 22);
            toolbarItem33.Text = Resources.StringTable.GetString1737();
            toolbarItem33.ToolTipText = Resources.StringTable.GetString5758();
            toolbarItem33.Visible = false;
            toolbarItem33.Click += new System.EventHandler(RebuildPage);
            toolbarItem33.MouseDown += new System.Windows.Forms.MouseEventHandler(OnToolbarItem33MouseDown);
            // 
            // toolbarSeparator
            // 
            toolbarSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarSeparator.Name = Resources.StringTable.GetString5817();
            toolbarSeparator.Size = new System.Drawing.Size(6, 25);
            toolbarSeparator.Visible = false;
            // 
            // toolbarItem34
            // 
            toolbarItem34.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem34.AutoToolTip = false;
            toolbarItem34.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem34.DropDown = dropDown10;
            toolbarItem34.Enabled = false;
            toolbarItem34.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage185();
            toolbarItem34.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem34.Name = Resources.StringTable.GetString5818();
            toolbarItem34.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem34.ShowDropDownArrow = false;
            toolbarItem34.Size = new System.Drawing.Size(20, 22);
            toolbarItem34.ToolTipText = Resources.StringTable.GetString5819();
            toolbarItem34.Click += new System.EventHandler(OnCommandClick);
            // 
            // dropDown10
            // 
            dropDown10.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            dropDown10Item1,
            dropDown10Item2});
            dropDown10.Name = Resources.StringTable.GetString2602();
            dropDown10.OwnerItem = toolbarItem34;
            dropDown10.Size = new System.Drawing.Size(239, 48);
            dropDown10.Opening += new System.ComponentModel.CancelEventHandler(OnDropDown10Opening);
            // 
            // dropDown10Item1
            // 
            dropDown10Item1.Name = Resources.StringTable.GetString5820();
            dropDown10Item1.Size = new System.Drawing.Size(238, 22);
            dropDown10Item1.Text = Resources.StringTable.GetString5821();
            dropDown10Item1.Click += new System.EventHandler(OnCommandClick);
            // 
            // dropDown10Item2
            // 
            dropDown10Item2.Name = Resources.StringTable.GetString5822();
            dropDown10Item2.Size = new System.Drawing.Size(238, 22);
            dropDown10Item2.Text = Resources.StringTable.GetString5823();
            dropDown10Item2.Click += new System.EventHandler(OnCommandClick);
            // 
            // toolbarItem35
            // 
            toolbarItem35.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem35.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem35.Enabled = false;
            toolbarItem35.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage185();
            toolbarItem35.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem35.Name = Resources.StringTable.GetString5824();
            toolbarItem35.Size = new System.Drawing.Size(23, 20);
            toolbarItem35.ToolTipText = Resources.StringTable.GetString5819();
            toolbarItem35.Visible = false;
            toolbarItem35.Click += new System.EventHandler(OnCommandClick);
            // 
            // toolbarItem36
            // 
            toolbarItem36.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbarItem36.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem36.Enabled = false;
            toolbarItem36.Image = (System.Drawing.Image)App.FileTree.IconResources.ResourceImage306();
            toolbarItem36.ImageTransparentColor = System.Drawing.Color.Silver;
            toolbarItem36.Name = Resources.StringTable.GetString5825();
            toolbarItem36.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolbarItem36.Size = new System.Drawing.Size(23, 22);
            toolbarItem36.ToolTipText = Resources.StringTable.GetString5826();
            toolbarItem36.Click += new System.EventHandler(OnCommandClick);
            // 
            // toolbarItem37
            // 
            toolbarItem37.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbarItem37.Image = (System.Drawing.Image)resources.GetObject(Resources.StringTable.GetString5827());
            toolbarItem37.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbarItem37.Name = Resources.StringTable.GetString1737();
            toolbarItem37.Size = new System.Drawing.Size(23, 20);
            toolbarItem37.Text = Resources.StringTable.GetString1737();
            toolbarItem37.Visible = false;
            // 
            // pointerTimer
            // 
            pointerTimer.Tick += new System.EventHandler(PointerTimerTick);
            // 
            // dropDown11
            // 
            dropDown11.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            dropDown11Item1,
            dropDown11Item2,
            dropDown11Item3,
            dropDown11Item4,
            dropDown11Item5});
            dropDown11.Name = Resources.StringTable.GetString1830();
            dropDown11.Size = new System.Drawing.Size(95, 114);
            // 
            // dropDown11Item1
            // 
            dropDown11Item1.Name = Resources.StringTable.GetString5828();
            dropDown11Item1.Size = new System.Drawing.Size(94, 22);
            dropDown11Item1.Tag = Resources.StringTable.String428();
            dropDown11Item1.Text = Resources.StringTable.GetString5829();
            // 
            // dropDown11Item2
            // 
            dropDown11Item2.Name = Resources.StringTable.GetString1641();
            dropDown11Item2.Size = new System.Drawing.Size(94, 22);
            dropDown11Item2.Tag = Resources.StringTable.GetString1540();
            dropDown11Item2.Text = Resources.StringTable.GetString5830();
            // 
            // dropDown11Item3
            // 
            dropDown11Item3.Name = Resources.StringTable.GetString1622();
            dropDown11Item3.Size = new System.Drawing.Size(94, 22);
            dropDown11Item3.Tag = Resources.StringTable.GetString1649();
            dropDown11Item3.Text = Resources.StringTable.GetString5831();
            // 
            // dropDown11Item4
            // 
            dropDown11Item4.Name = Resources.StringTable.GetString5832();
            dropDown11Item4.Size = new System.Drawing.Size(94, 22);
            dropDown11Item4.Tag = Resources.StringTable.GetString1543();
            dropDown11Item4.Text = Resources.StringTable.GetString5833();
            // 
            // dropDown11Item5
            // 
            dropDown11Item5.Name = Resources.StringTable.GetString5834();
            dropDown11Item5.Size = new System.Drawing.Size(94, 22);
            dropDown11Item5.Tag = Resources.StringTable.GetString4847();
            dropDown11Item5.Text = Resources.StringTable.GetString5835();
            // 
            // popupTimer
            // 
            popupTimer.Tick += new System.EventHandler(PopupTimerTick);
            // 
            // waitCursorTimer
            // 
            waitCursorTimer.Tick += new System.EventHandler(ShowWaitCursor);
            // 
            // refreshTimer
            // 
            refreshTimer.Interval = 2000;
            refreshTimer.Tick += new System.EventHandler(DelayRefresh);
            // 
            // delayedActionTimer
            // 
            delayedActionTimer.Tick += new System.EventHandler(RunDelayedAction);
            // 
            // BrowserForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(784, 411);
            Controls.Add(toolStrip);
            Controls.Add(contentPanel);
            WindowType = DisplayMode.Document;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            ShowCloseButton = true;
            Icon = (System.Drawing.Icon)resources.GetObject(Resources.StringTable.GetString1839());
            IsOpen = true;
            Name = Resources.StringTable.GetString5836();
            TabText = Resources.StringTable.GetString5837();
            Text = Resources.StringTable.GetString5837();
            Activated += new System.EventHandler(FocusPreview);
            Deactivate += new System.EventHandler(ReleaseFocus);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(HandleFormClosing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(HandleFormClosed);
            Load += new System.EventHandler(HandleFormLoad);
            ResizeEnd += new System.EventHandler(RefreshLayout);
            contentPanel.ResumeLayout(false);
            mainContextMenu.ResumeLayout(false);
            dropDown1.ResumeLayout(false);
            dropDown3.ResumeLayout(false);
            subMenu.ResumeLayout(false);
            dropDown4.ResumeLayout(false);
            dropDown5.ResumeLayout(false);
            dropDown6.ResumeLayout(false);
            dropDown7.ResumeLayout(false);
            dropDown8.ResumeLayout(false);
            overlayPanel1.ResumeLayout(false);
            overlayPanel2.ResumeLayout(false);
            infoPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(infoPicture2)).EndInit();
            leftButtonPanel.ResumeLayout(false);
            rightButtonPanel.ResumeLayout(false);
            positionPanel.ResumeLayout(false);
            sliderPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(progressSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scrubBar)).EndInit();
            overlayPanel3.ResumeLayout(false);
            sideButtonPanel1.ResumeLayout(false);
            infoPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(infoPicture1)).EndInit();
            sideButtonPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(imageBox)).EndInit();
            extraContextMenu.ResumeLayout(false);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            dropDown9.ResumeLayout(false);
            dropDown10.ResumeLayout(false);
            dropDown11.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.ContextMenuStrip mainContextMenu;
        private App.FileTree.MenuItem contextItem1;
        private System.Windows.Forms.ContextMenuStrip dropDown1;
        private App.FileTree.MenuItem dropDown1Item1;
        private App.FileTree.MenuItem dropDown1Item2;
        private App.FileTree.MenuItem dropDown1Item3;
        private App.FileTree.MenuItem dropDown1Item4;
        private App.FileTree.MenuItem contextItem2;
        private App.FileTree.MenuItem contextItem3;
        private App.FileTree.MenuItem contextItem4;
        private System.Windows.Forms.ContextMenuStrip dropDown2;
        private App.FileTree.MenuItem contextItem5;
        private System.Windows.Forms.ContextMenuStrip dropDown3;
        private App.FileTree.MenuItem dropDown3Item1;
        private App.FileTree.MenuItem dropDown3Item2;
        private App.FileTree.MenuItem dropDown3Item3;
        private App.FileTree.MenuItem dropDown3Item4;
        private App.FileTree.MenuItem contextItem6;
        private App.FileTree.MenuItem contextItem7;
        private App.FileTree.MenuItem contextItem8;
        private App.FileTree.MenuItem contextItem9;
        private System.Windows.Forms.ToolStripSeparator contextSeparator1;
        private App.FileTree.MenuItem contextItem10;
        private App.FileTree.MenuItem contextItem11;
        private App.FileTree.MenuItem contextItem12;
        private App.FileTree.MenuItem contextItem13;
        private App.FileTree.MenuItem contextItem14;
        private App.FileTree.MenuItem contextItem15;
        private App.FileTree.MenuItem contextItem16;
        private App.FileTree.MenuItem contextItem17;
        private App.FileTree.MenuItem contextItem18;
        private App.FileTree.MenuItem contextItem19;
        private App.FileTree.MenuItem contextItem20;
        private App.FileTree.MenuItem contextItem21;
        private App.FileTree.MenuItem contextItem22;
        private App.FileTree.MenuItem contextItem23;
        private App.FileTree.MenuItem contextItem24;
        private App.FileTree.MenuItem contextItem25;
        private App.FileTree.MenuItem contextItem26;
        private App.FileTree.MenuItem contextItem27;
        private App.FileTree.MenuItem contextItem28;
        private System.Windows.Forms.ToolStripSeparator contextSeparator2;
        private App.FileTree.MenuItem contextItem29;
        private System.Windows.Forms.ContextMenuStrip subMenu;
        private App.FileTree.MenuItem subMenuItem1;
        private App.FileTree.MenuItem subMenuItem2;
        private App.FileTree.MenuItem subMenuItem3;
        private App.FileTree.MenuItem subMenuItem4;
        private App.FileTree.MenuItem subMenuItem5;
        private App.FileTree.MenuItem subMenuItem6;
        private App.FileTree.MenuItem subMenuItem7;
        private System.Windows.Forms.ContextMenuStrip dropDown4;
        private App.FileTree.MenuItem dropDown4Item1;
        private App.FileTree.MenuItem dropDown4Item2;
        private App.FileTree.MenuItem subMenuItem8;
        private System.Windows.Forms.ContextMenuStrip dropDown5;
        private App.FileTree.MenuItem dropDown5Item1;
        private App.FileTree.MenuItem dropDown5Item2;
        private System.Windows.Forms.ToolStripSeparator dropDown5Separator;
        private App.FileTree.MenuItem dropDown5Item3;
        private App.FileTree.MenuItem dropDown5Item4;
        private App.FileTree.MenuItem dropDown5Item5;
        private App.FileTree.MenuItem dropDown5Item6;
        private App.FileTree.MenuItem dropDown5Item7;
        private App.FileTree.MenuItem subMenuItem9;
        private System.Windows.Forms.ContextMenuStrip dropDown6;
        private App.FileTree.MenuItem dropDown6Item1;
        private App.FileTree.MenuItem dropDown6Item2;
        private App.FileTree.MenuItem dropDown6Item3;
        private App.FileTree.MenuItem dropDown6Item4;
        private App.FileTree.MenuItem dropDown6Item5;
        private App.FileTree.MenuItem dropDown6Item6;
        private App.FileTree.MenuItem subMenuItem10;
        private App.FileTree.MenuItem subMenuItem11;
        private App.FileTree.MenuItem subMenuItem12;
        private App.FileTree.MenuItem subMenuItem13;
        private App.FileTree.MenuItem subMenuItem14;
        private App.FileTree.MenuItem subMenuItem15;
        private System.Windows.Forms.ContextMenuStrip dropDown7;
        private App.FileTree.MenuItem dropDown7Item1;
        private App.FileTree.MenuItem dropDown7Item2;
        private App.FileTree.MenuItem dropDown7Item3;
        private System.Windows.Forms.ToolStripSeparator dropDown7Separator;
        private App.FileTree.MenuItem dropDown7Item4;
        private App.FileTree.MenuItem dropDown7Item5;
        private App.FileTree.MenuItem dropDown7Item6;
        private App.FileTree.MenuItem dropDown7Item7;
        private App.FileTree.MenuItem dropDown7Item8;
        private App.FileTree.MenuItem dropDown7Item9;
        private App.FileTree.MenuItem dropDown7Item10;
        private App.FileTree.MenuItem dropDown7Item11;
        private App.FileTree.MenuItem subMenuItem16;
        private System.Windows.Forms.ContextMenuStrip dropDown8;
        private App.FileTree.MenuItem dropDown8Item1;
        private App.FileTree.MenuItem dropDown8Item2;
        private App.FileTree.MenuItem dropDown8Item3;
        private App.FileTree.MenuItem contextItem30;
        private System.Windows.Forms.Panel overlayPanel1;
        private System.Windows.Forms.Button overlayButton1;
        private System.Windows.Forms.Panel overlayInnerPanel1;
        private System.Windows.Forms.Panel overlayPanel2;
        private System.Windows.Forms.Panel overlayInnerPanel2;
        private System.Windows.Forms.Button overlayButton2;
        private System.Windows.Forms.Panel infoPanel2;
        private System.Windows.Forms.Label infoLabel2;
        private System.Windows.Forms.PictureBox infoPicture2;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Panel leftButtonPanel;
        private System.Windows.Forms.Button leftButton;
        private System.Windows.Forms.Panel rightButtonPanel;
        private System.Windows.Forms.Button rightButton;
        private System.Windows.Forms.Label pageCountLabel;
        private System.Windows.Forms.Panel positionPanel;
        private System.Windows.Forms.Label positionLabel;
        private System.Windows.Forms.Panel sliderPanel;
        private App.FileTree.ProgressSlider progressSlider;
        private App.FileTree.ScrubBar scrubBar;
        private System.Windows.Forms.Panel overlayPanel3;
        private System.Windows.Forms.Button overlayButton3;
        private System.Windows.Forms.Panel sideButtonPanel1;
        private System.Windows.Forms.Button sideButton1;
        private System.Windows.Forms.Panel infoPanel1;
        private System.Windows.Forms.Label infoLabel1;
        private System.Windows.Forms.PictureBox infoPicture1;
        private System.Windows.Forms.Panel sideButtonPanel2;
        private System.Windows.Forms.Button sideButton2;
        private System.Windows.Forms.Label scrollCorner;
        private System.Windows.Forms.VScrollBar verticalScrollBar;
        private System.Windows.Forms.ContextMenuStrip scrollContextMenu;
        private App.FileTree.HorizontalScrollStrip horizontalScrollStrip;
        private System.Windows.Forms.Label overlayLabel;
        private App.FileTree.InfoTextBox infoTextBox;
        private App.FileTree.ProgressSlider imageBox;
        private App.FileTree.DropDownButton toolbarItem1;
        private App.FileTree.DropDownButton toolbarItem10;
        private App.FileTree.DropDownButton toolbarItem9;
        private App.FileTree.DropDownButton toolbarItem19;
        private App.FileTree.AddressBox toolbarItem21;
        private App.FileTree.DropDownButton toolbarItem3;
        private App.FileTree.DropDownButton toolbarItem4;
        private System.Windows.Forms.ContextMenuStrip extraContextMenu;
        private System.Windows.Forms.ToolStripMenuItem extraMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private App.FileTree.ToggleItem toolbarItem2;
        private App.FileTree.ToggleItem toolbarItem5;
        private App.FileTree.ToggleItem toolbarItem6;
        private App.FileTree.ToggleItem toolbarItem7;
        private App.FileTree.ToggleItem toolbarItem8;
        private App.FileTree.ToggleItem toolbarItem11;
        private App.FileTree.ToggleItem toolbarItem12;
        private App.FileTree.ToggleItem toolbarItem13;
        private App.FileTree.ToggleItem toolbarItem14;
        private App.FileTree.ToggleItem toolbarItem15;
        private App.FileTree.ToggleItem toolbarItem16;
        private App.FileTree.ToggleItem toolbarItem17;
        private App.FileTree.ToggleItem toolbarItem18;
        private App.FileTree.ToggleItem toolbarItem20;
        private App.FileTree.ToggleItem toolbarItem22;
        private App.FileTree.ToggleItem toolbarItem23;
        private App.FileTree.ToggleItem toolbarItem24;
        private App.FileTree.ToggleItem toolbarItem25;
        private App.FileTree.ToggleItem toolbarItem26;
        private App.FileTree.ToggleItem toolbarItem27;
        private App.FileTree.ToggleItem toolbarItem28;
        private App.FileTree.ToggleItem toolbarItem29;
        private App.FileTree.ToggleItem toolbarItem30;
        private App.FileTree.ToggleItem toolbarItem31;
        private App.FileTree.DropDownButton toolbarItem32;
        private System.Windows.Forms.ContextMenuStrip dropDown9;
        private App.FileTree.MenuItem dropDown9Item1;
        private App.FileTree.MenuItem dropDown9Item2;
        private App.FileTree.ToggleItem toolbarItem33;
        private System.Windows.Forms.ToolStripSeparator toolbarSeparator;
        private App.FileTree.AddressBox toolbarItem34;
        private System.Windows.Forms.ContextMenuStrip dropDown10;
        private App.FileTree.MenuItem dropDown10Item1;
        private App.FileTree.MenuItem dropDown10Item2;
        private App.FileTree.ToggleItem toolbarItem35;
        private App.FileTree.ToggleItem toolbarItem36;
        private App.FileTree.ToggleItem toolbarItem37;
        private System.Windows.Forms.Timer pointerTimer;
        private System.Windows.Forms.ContextMenuStrip dropDown11;
        private App.FileTree.MenuItem dropDown11Item1;
        private App.FileTree.MenuItem dropDown11Item2;
        private App.FileTree.MenuItem dropDown11Item3;
        private App.FileTree.MenuItem dropDown11Item4;
        private App.FileTree.MenuItem dropDown11Item5;
        private System.Windows.Forms.Timer popupTimer;
        private System.Windows.Forms.Timer waitCursorTimer;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Windows.Forms.Timer delayedActionTimer;
    }
}
