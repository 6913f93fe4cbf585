/*
 * Base page for item lists: a caption header, plus a tab control holding a grid page with a
 * toolbar and a print preview page. Every toolbar click goes through one handler to a virtual
 * per-button method, and subclasses override the ones they need. Adding an item creates an
 * instance of itemsType, gives it a unique name if it has one, and opens an editor of
 * myEditorType. If the user confirms, the object goes to the model's controller. ActivateView and
 * DeactivateView show and hide the page, using the task's name and image.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.QuestWindowsControlLibrary;

namespace Pribeza.Quest2.WorkStation
{
	public class BaseControl : System.Windows.Forms.UserControl
	{
		protected System.Windows.Forms.Label labelTaslConfigCaption;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBoxCurrentTask;
		private System.Windows.Forms.ImageList imageList1;
		protected System.Windows.Forms.TabPage tabPageGrid;
		protected System.Windows.Forms.TabPage tabPagePreview;
		public View myView = null;	
		protected System.Windows.Forms.TabControl tabControlItemList;
		private System.Windows.Forms.Panel panel1;
		protected System.Windows.Forms.ToolBar toolBar;
		protected System.Windows.Forms.ToolBarButton toolBarButtonAdd;
		protected System.Windows.Forms.ToolBarButton toolBarButtonRemove;
		protected System.Windows.Forms.ToolBarButton toolBarButtonChange;
		protected System.Windows.Forms.ToolBarButton toolBarButtonRefresh;
		protected System.Windows.Forms.ToolBarButton toolBarButtonSelector;
		private System.Windows.Forms.GroupBox groupBoxPageCaption;
		protected QuestPrintPreviewControl questPrintPreviewControl;
		protected System.Windows.Forms.ToolBarButton toolBarButtonPrint;

		
		/// <summary>
		/// A subclass must set this before Add or Refresh is used. Add returns early while it is
		/// null, and CreateNewObject builds it through Activator, so it needs a public
		/// parameterless constructor.
		/// </summary>
		protected System.Type itemsType = null;
		/// <summary>
		/// Must name a BaseEditor subclass with a parameterless constructor; otherwise the cast in
		/// buttonAdd_Click throws InvalidCastException.
		/// </summary>
		protected System.Type myEditorType;
		protected bool canChangeList = false;
        
		public BaseControl()
		{
			InitializeComponent();
			// The preview's printing system starts from the default printer settings and is
			// switched to landscape, once per control instance.
			DevExpress.XtraPrinting.PrintingSystem ps = questPrintPreviewControl.PrintControl.PrintingSystem;
			ps.PageSettings.AssignDefaultPrinterSettings();
			ps.PageSettings.Landscape = true;


		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BaseControl));
            this.labelTaslConfigCaption = new System.Windows.Forms.Label();
            this.groupBoxPageCaption = new System.Windows.Forms.GroupBox();
            this.pictureBoxCurrentTask = new System.Windows.Forms.PictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControlItemList = new System.Windows.Forms.TabControl();
            this.tabPageGrid = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.toolBarButtonAdd = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonRemove = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonChange = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonRefresh = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonSelector = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonPrint = new System.Windows.Forms.ToolBarButton();
            this.tabPagePreview = new System.Windows.Forms.TabPage();
            this.questPrintPreviewControl = new Pribeza.Quest2.QuestWindowsControlLibrary.QuestPrintPreviewControl();
            this.groupBoxPageCaption.SuspendLayout();
            this.tabControlItemList.SuspendLayout();
            this.tabPageGrid.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTaslConfigCaption
            // 
            this.labelTaslConfigCaption.AccessibleDescription = resources.GetString("labelTaslConfigCaption.AccessibleDescription");
            this.labelTaslConfigCaption.AccessibleName = resources.GetString("labelTaslConfigCaption.AccessibleName");
            this.labelTaslConfigCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelTaslConfigCaption.Anchor")));
            this.labelTaslConfigCaption.AutoSize = ((bool)(resources.GetObject("labelTaslConfigCaption.AutoSize")));
            this.labelTaslConfigCaption.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelTaslConfigCaption.Dock")));
            this.labelTaslConfigCaption.Enabled = ((bool)(resources.GetObject("labelTaslConfigCaption.Enabled")));
            this.labelTaslConfigCaption.Font = ((System.Drawing.Font)(resources.GetObject("labelTaslConfigCaption.Font")));
            this.labelTaslConfigCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTaslConfigCaption.Image = ((System.Drawing.Image)(resources.GetObject("labelTaslConfigCaption.Image")));
            this.labelTaslConfigCaption.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelTaslConfigCaption.ImageAlign")));
            this.labelTaslConfigCaption.ImageIndex = ((int)(resources.GetObject("labelTaslConfigCaption.ImageIndex")));
            this.labelTaslConfigCaption.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelTaslConfigCaption.ImeMode")));
            this.labelTaslConfigCaption.Location = ((System.Drawing.Point)(resources.GetObject("labelTaslConfigCaption.Location")));
            this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
            this.labelTaslConfigCaption.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelTaslConfigCaption.RightToLeft")));
            this.labelTaslConfigCaption.Size = ((System.Drawing.Size)(resources.GetObject("labelTaslConfigCaption.Size")));
            this.labelTaslConfigCaption.TabIndex = ((int)(resources.GetObject("labelTaslConfigCaption.TabIndex")));
            this.labelTaslConfigCaption.Text = resources.GetString("labelTaslConfigCaption.Text");
            this.labelTaslConfigCaption.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelTaslConfigCaption.TextAlign")));
            this.labelTaslConfigCaption.Visible = ((bool)(resources.GetObject("labelTaslConfigCaption.Visible")));
            // 
            // groupBoxPageCaption
            // 
            this.groupBoxPageCaption.AccessibleDescription = resources.GetString("groupBoxPageCaption.AccessibleDescription");
            this.groupBoxPageCaption.AccessibleName = resources.GetString("groupBoxPageCaption.AccessibleName");
            this.groupBoxPageCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxPageCaption.Anchor")));
            this.groupBoxPageCaption.BackColor = System.Drawing.SystemColors.ControlDark;
            this.groupBoxPageCaption.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxPageCaption.BackgroundImage")));
            this.groupBoxPageCaption.Controls.Add(this.pictureBoxCurrentTask);
            this.groupBoxPageCaption.Controls.Add(this.labelTaslConfigCaption);
            this.groupBoxPageCaption.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxPageCaption.Dock")));
            this.groupBoxPageCaption.Enabled = ((bool)(resources.GetObject("groupBoxPageCaption.Enabled")));
            this.groupBoxPageCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxPageCaption.Font")));
            this.groupBoxPageCaption.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxPageCaption.ImeMode")));
            this.groupBoxPageCaption.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxPageCaption.Location")));
            this.groupBoxPageCaption.Name = "groupBoxPageCaption";
            this.groupBoxPageCaption.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxPageCaption.RightToLeft")));
            this.groupBoxPageCaption.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxPageCaption.Size")));
            this.groupBoxPageCaption.TabIndex = ((int)(resources.GetObject("groupBoxPageCaption.TabIndex")));
            this.groupBoxPageCaption.TabStop = false;
            this.groupBoxPageCaption.Text = resources.GetString("groupBoxPageCaption.Text");
            this.groupBoxPageCaption.Visible = ((bool)(resources.GetObject("groupBoxPageCaption.Visible")));
            // 
            // pictureBoxCurrentTask
            // 
            this.pictureBoxCurrentTask.AccessibleDescription = resources.GetString("pictureBoxCurrentTask.AccessibleDescription");
            this.pictureBoxCurrentTask.AccessibleName = resources.GetString("pictureBoxCurrentTask.AccessibleName");
            this.pictureBoxCurrentTask.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBoxCurrentTask.Anchor")));
            this.pictureBoxCurrentTask.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCurrentTask.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxCurrentTask.BackgroundImage")));
            this.pictureBoxCurrentTask.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBoxCurrentTask.Dock")));
            this.pictureBoxCurrentTask.Enabled = ((bool)(resources.GetObject("pictureBoxCurrentTask.Enabled")));
            this.pictureBoxCurrentTask.Font = ((System.Drawing.Font)(resources.GetObject("pictureBoxCurrentTask.Font")));
            this.pictureBoxCurrentTask.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCurrentTask.Image")));
            this.pictureBoxCurrentTask.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBoxCurrentTask.ImeMode")));
            this.pictureBoxCurrentTask.Location = ((System.Drawing.Point)(resources.GetObject("pictureBoxCurrentTask.Location")));
            this.pictureBoxCurrentTask.Name = "pictureBoxCurrentTask";
            this.pictureBoxCurrentTask.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBoxCurrentTask.RightToLeft")));
            this.pictureBoxCurrentTask.Size = ((System.Drawing.Size)(resources.GetObject("pictureBoxCurrentTask.Size")));
            this.pictureBoxCurrentTask.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBoxCurrentTask.SizeMode")));
            this.pictureBoxCurrentTask.TabIndex = ((int)(resources.GetObject("pictureBoxCurrentTask.TabIndex")));
            this.pictureBoxCurrentTask.TabStop = false;
            this.pictureBoxCurrentTask.Text = resources.GetString("pictureBoxCurrentTask.Text");
            this.pictureBoxCurrentTask.Visible = ((bool)(resources.GetObject("pictureBoxCurrentTask.Visible")));
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList1.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList1.ImageSize")));
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // tabControlItemList
            // 
            this.tabControlItemList.AccessibleDescription = resources.GetString("tabControlItemList.AccessibleDescription");
            this.tabControlItemList.AccessibleName = resources.GetString("tabControlItemList.AccessibleName");
            this.tabControlItemList.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControlItemList.Alignment")));
            this.tabControlItemList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlItemList.Anchor")));
            this.tabControlItemList.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControlItemList.Appearance")));
            this.tabControlItemList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControlItemList.BackgroundImage")));
            this.tabControlItemList.Controls.Add(this.tabPageGrid);
            this.tabControlItemList.Controls.Add(this.tabPagePreview);
            this.tabControlItemList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlItemList.Dock")));
            this.tabControlItemList.Enabled = ((bool)(resources.GetObject("tabControlItemList.Enabled")));
            this.tabControlItemList.Font = ((System.Drawing.Font)(resources.GetObject("tabControlItemList.Font")));
            this.tabControlItemList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlItemList.ImeMode")));
            this.tabControlItemList.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControlItemList.ItemSize")));
            this.tabControlItemList.Location = ((System.Drawing.Point)(resources.GetObject("tabControlItemList.Location")));
            this.tabControlItemList.Name = "tabControlItemList";
            this.tabControlItemList.Padding = ((System.Drawing.Point)(resources.GetObject("tabControlItemList.Padding")));
            this.tabControlItemList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlItemList.RightToLeft")));
            this.tabControlItemList.SelectedIndex = 0;
            this.tabControlItemList.ShowToolTips = ((bool)(resources.GetObject("tabControlItemList.ShowToolTips")));
            this.tabControlItemList.Size = ((System.Drawing.Size)(resources.GetObject("tabControlItemList.Size")));
            this.tabControlItemList.TabIndex = ((int)(resources.GetObject("tabControlItemList.TabIndex")));
            this.tabControlItemList.Text = resources.GetString("tabControlItemList.Text");
            this.tabControlItemList.Visible = ((bool)(resources.GetObject("tabControlItemList.Visible")));
            // 
            // tabPageGrid
            // 
            this.tabPageGrid.AccessibleDescription = resources.GetString("tabPageGrid.AccessibleDescription");
            this.tabPageGrid.AccessibleName = resources.GetString("tabPageGrid.AccessibleName");
            this.tabPageGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageGrid.Anchor")));
            this.tabPageGrid.AutoScroll = ((bool)(resources.GetObject("tabPageGrid.AutoScroll")));
            this.tabPageGrid.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageGrid.AutoScrollMargin")));
            this.tabPageGrid.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageGrid.AutoScrollMinSize")));
            this.tabPageGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageGrid.BackgroundImage")));
            this.tabPageGrid.Controls.Add(this.panel1);
            this.tabPageGrid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageGrid.Dock")));
            this.tabPageGrid.Enabled = ((bool)(resources.GetObject("tabPageGrid.Enabled")));
            this.tabPageGrid.Font = ((System.Drawing.Font)(resources.GetObject("tabPageGrid.Font")));
            this.tabPageGrid.ImageIndex = ((int)(resources.GetObject("tabPageGrid.ImageIndex")));
            this.tabPageGrid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageGrid.ImeMode")));
            this.tabPageGrid.Location = ((System.Drawing.Point)(resources.GetObject("tabPageGrid.Location")));
            this.tabPageGrid.Name = "tabPageGrid";
            this.tabPageGrid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageGrid.RightToLeft")));
            this.tabPageGrid.Size = ((System.Drawing.Size)(resources.GetObject("tabPageGrid.Size")));
            this.tabPageGrid.TabIndex = ((int)(resources.GetObject("tabPageGrid.TabIndex")));
            this.tabPageGrid.Text = resources.GetString("tabPageGrid.Text");
            this.tabPageGrid.ToolTipText = resources.GetString("tabPageGrid.ToolTipText");
            this.tabPageGrid.Visible = ((bool)(resources.GetObject("tabPageGrid.Visible")));
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
            this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
            this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
            this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
            this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.toolBar);
            this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
            this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
            this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
            this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
            this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
            this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
            this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
            this.panel1.Text = resources.GetString("panel1.Text");
            this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
            // 
            // toolBar
            // 
            this.toolBar.AccessibleDescription = resources.GetString("toolBar.AccessibleDescription");
            this.toolBar.AccessibleName = resources.GetString("toolBar.AccessibleName");
            this.toolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolBar.Anchor")));
            this.toolBar.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("toolBar.Appearance")));
            this.toolBar.AutoSize = ((bool)(resources.GetObject("toolBar.AutoSize")));
            this.toolBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolBar.BackgroundImage")));
            this.toolBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                       this.toolBarButtonAdd,
                                                                                       this.toolBarButtonRemove,
                                                                                       this.toolBarButtonChange,
                                                                                       this.toolBarButtonRefresh,
                                                                                       this.toolBarButtonSelector,
                                                                                       this.toolBarButtonPrint});
            this.toolBar.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBar.ButtonSize")));
            this.toolBar.Divider = false;
            this.toolBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolBar.Dock")));
            this.toolBar.DropDownArrows = ((bool)(resources.GetObject("toolBar.DropDownArrows")));
            this.toolBar.Enabled = ((bool)(resources.GetObject("toolBar.Enabled")));
            this.toolBar.Font = ((System.Drawing.Font)(resources.GetObject("toolBar.Font")));
            this.toolBar.ImageList = this.imageList1;
            this.toolBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toolBar.ImeMode")));
            this.toolBar.Location = ((System.Drawing.Point)(resources.GetObject("toolBar.Location")));
            this.toolBar.Name = "toolBar";
            this.toolBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toolBar.RightToLeft")));
            this.toolBar.ShowToolTips = ((bool)(resources.GetObject("toolBar.ShowToolTips")));
            this.toolBar.Size = ((System.Drawing.Size)(resources.GetObject("toolBar.Size")));
            this.toolBar.TabIndex = ((int)(resources.GetObject("toolBar.TabIndex")));
            this.toolBar.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("toolBar.TextAlign")));
            this.toolBar.Visible = ((bool)(resources.GetObject("toolBar.Visible")));
            this.toolBar.Wrappable = ((bool)(resources.GetObject("toolBar.Wrappable")));
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // toolBarButtonAdd
            // 
            this.toolBarButtonAdd.Enabled = ((bool)(resources.GetObject("toolBarButtonAdd.Enabled")));
            this.toolBarButtonAdd.ImageIndex = ((int)(resources.GetObject("toolBarButtonAdd.ImageIndex")));
            this.toolBarButtonAdd.Text = resources.GetString("toolBarButtonAdd.Text");
            this.toolBarButtonAdd.ToolTipText = resources.GetString("toolBarButtonAdd.ToolTipText");
            this.toolBarButtonAdd.Visible = ((bool)(resources.GetObject("toolBarButtonAdd.Visible")));
            // 
            // toolBarButtonRemove
            // 
            this.toolBarButtonRemove.Enabled = ((bool)(resources.GetObject("toolBarButtonRemove.Enabled")));
            this.toolBarButtonRemove.ImageIndex = ((int)(resources.GetObject("toolBarButtonRemove.ImageIndex")));
            this.toolBarButtonRemove.Text = resources.GetString("toolBarButtonRemove.Text");
            this.toolBarButtonRemove.ToolTipText = resources.GetString("toolBarButtonRemove.ToolTipText");
            this.toolBarButtonRemove.Visible = ((bool)(resources.GetObject("toolBarButtonRemove.Visible")));
            // 
            // toolBarButtonChange
            // 
            this.toolBarButtonChange.Enabled = ((bool)(resources.GetObject("toolBarButtonChange.Enabled")));
            this.toolBarButtonChange.ImageIndex = ((int)(resources.GetObject("toolBarButtonChange.ImageIndex")));
            this.toolBarButtonChange.Text = resources.GetString("toolBarButtonChange.Text");
            this.toolBarButtonChange.ToolTipText = resources.GetString("toolBarButtonChange.ToolTipText");
            this.toolBarButtonChange.Visible = ((bool)(resources.GetObject("toolBarButtonChange.Visible")));
            // 
            // toolBarButtonRefresh
            // 
            this.toolBarButtonRefresh.Enabled = ((bool)(resources.GetObject("toolBarButtonRefresh.Enabled")));
            this.toolBarButtonRefresh.ImageIndex = ((int)(resources.GetObject("toolBarButtonRefresh.ImageIndex")));
            this.toolBarButtonRefresh.Text = resources.GetString("toolBarButtonRefresh.Text");
            this.toolBarButtonRefresh.ToolTipText = resources.GetString("toolBarButtonRefresh.ToolTipText");
            this.toolBarButtonRefresh.Visible = ((bool)(resources.GetObject("toolBarButtonRefresh.Visible")));
            // 
            // toolBarButtonSelector
            // 
            this.toolBarButtonSelector.Enabled = ((bool)(resources.GetObject("toolBarButtonSelector.Enabled")));
            this.toolBarButtonSelector.ImageIndex = ((int)(resources.GetObject("toolBarButtonSelector.ImageIndex")));
            this.toolBarButtonSelector.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.toolBarButtonSelector.Text = resources.GetString("toolBarButtonSelector.Text");
            this.toolBarButtonSelector.ToolTipText = resources.GetString("toolBarButtonSelector.ToolTipText");
            this.toolBarButtonSelector.Visible = ((bool)(resources.GetObject("toolBarButtonSelector.Visible")));
            // 
            // toolBarButtonPrint
            // 
            this.toolBarButtonPrint.Enabled = ((bool)(resources.GetObject("toolBarButtonPrint.Enabled")));
            this.toolBarButtonPrint.ImageIndex = ((int)(resources.GetObject("toolBarButtonPrint.ImageIndex")));
            this.toolBarButtonPrint.Text = resources.GetString("toolBarButtonPrint.Text");
            this.toolBarButtonPrint.ToolTipText = resources.GetString("toolBarButtonPrint.ToolTipText");
            this.toolBarButtonPrint.Visible = ((bool)(resources.GetObject("toolBarButtonPrint.Visible")));
            // 
            // tabPagePreview
            // 
            this.tabPagePreview.AccessibleDescription = resources.GetString("tabPagePreview.AccessibleDescription");
            this.tabPagePreview.AccessibleName = resources.GetString("tabPagePreview.AccessibleName");
            this.tabPagePreview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPagePreview.Anchor")));
            this.tabPagePreview.AutoScroll = ((bool)(resources.GetObject("tabPagePreview.AutoScroll")));
            this.tabPagePreview.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPagePreview.AutoScrollMargin")));
            this.tabPagePreview.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPagePreview.AutoScrollMinSize")));
            this.tabPagePreview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPagePreview.BackgroundImage")));
            this.tabPagePreview.Controls.Add(this.questPrintPreviewControl);
            this.tabPagePreview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPagePreview.Dock")));
            this.tabPagePreview.Enabled = ((bool)(resources.GetObject("tabPagePreview.Enabled")));
            this.tabPagePreview.Font = ((System.Drawing.Font)(resources.GetObject("tabPagePreview.Font")));
            this.tabPagePreview.ImageIndex = ((int)(resources.GetObject("tabPagePreview.ImageIndex")));
            this.tabPagePreview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPagePreview.ImeMode")));
            this.tabPagePreview.Location = ((System.Drawing.Point)(resources.GetObject("tabPagePreview.Location")));
            this.tabPagePreview.Name = "tabPagePreview";
            this.tabPagePreview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPagePreview.RightToLeft")));
            this.tabPagePreview.Size = ((System.Drawing.Size)(resources.GetObject("tabPagePreview.Size")));
            this.tabPagePreview.TabIndex = ((int)(resources.GetObject("tabPagePreview.TabIndex")));
            this.tabPagePreview.Text = resources.GetString("tabPagePreview.Text");
            this.tabPagePreview.ToolTipText = resources.GetString("tabPagePreview.ToolTipText");
            this.tabPagePreview.Visible = ((bool)(resources.GetObject("tabPagePreview.Visible")));
            // 
            // questPrintPreviewControl
            // 
            this.questPrintPreviewControl.AccessibleDescription = resources.GetString("questPrintPreviewControl.AccessibleDescription");
            this.questPrintPreviewControl.AccessibleName = resources.GetString("questPrintPreviewControl.AccessibleName");
            this.questPrintPreviewControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("questPrintPreviewControl.Anchor")));
            this.questPrintPreviewControl.AutoScroll = ((bool)(resources.GetObject("questPrintPreviewControl.AutoScroll")));
            this.questPrintPreviewControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("questPrintPreviewControl.AutoScrollMargin")));
            this.questPrintPreviewControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("questPrintPreviewControl.AutoScrollMinSize")));
            this.questPrintPreviewControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("questPrintPreviewControl.BackgroundImage")));
            this.questPrintPreviewControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("questPrintPreviewControl.Dock")));
            this.questPrintPreviewControl.Enabled = ((bool)(resources.GetObject("questPrintPreviewControl.Enabled")));
            this.questPrintPreviewControl.Font = ((System.Drawing.Font)(resources.GetObject("questPrintPreviewControl.Font")));
            this.questPrintPreviewControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("questPrintPreviewControl.ImeMode")));
            this.questPrintPreviewControl.Location = ((System.Drawing.Point)(resources.GetObject("questPrintPreviewControl.Location")));
            this.questPrintPreviewControl.Name = "questPrintPreviewControl";
            this.questPrintPreviewControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("questPrintPreviewControl.RightToLeft")));
            this.questPrintPreviewControl.Size = ((System.Drawing.Size)(resources.GetObject("questPrintPreviewControl.Size")));
            this.questPrintPreviewControl.TabIndex = ((int)(resources.GetObject("questPrintPreviewControl.TabIndex")));
            this.questPrintPreviewControl.Visible = ((bool)(resources.GetObject("questPrintPreviewControl.Visible")));
            // 
            // BaseControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.tabControlItemList);
            this.Controls.Add(this.groupBoxPageCaption);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "BaseControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.groupBoxPageCaption.ResumeLayout(false);
            this.tabControlItemList.ResumeLayout(false);
            this.tabPageGrid.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		
		#region methods

		public virtual void SetViewParam()
		{
		}		


		public virtual int FillAll(){return 0;}


		public virtual void ActivateView(Task tItem)
		{
			labelTaslConfigCaption.Text = tItem.Name; 
			// A temporary 32x32 ImageList with magenta transparency rescales the task's large
			// image before index 0 is shown in the picture box.
			ImageList ms = new ImageList();
			ms.ImageSize = new Size(32,32);
			ms.TransparentColor = Color.Magenta;
			ms.Images.Add(tItem.LargeImage);
			pictureBoxCurrentTask.Image = ms.Images[0];

			BringToFront();
			Show();
		}


		public virtual void DeactivateView(Task tItem)
		{
			Hide();
		}
		protected virtual void buttonRemove_Click(object sender, EventArgs e) { }
		
		protected virtual void buttonChange_Click(object sender, EventArgs e){}
		
		protected virtual void buttonRefresh_Click(object sender, EventArgs e)
		{
            // The wait cursor covers only the reload of the current item type's list from the
            // model.
            Cursor.Current = Cursors.WaitCursor;
			WSContext.wsModel.LoadList(itemsType);
            Cursor.Current = Cursors.Default;
		}
		
		protected virtual void buttonAdd_Click(object sender, EventArgs e)
		{
			//Если не инициализирован тип списка
			if(itemsType == null)
				return;

			//cоздаём пустой объект
			DatabaseObject ao = CreateNewObject();
			// The model comes from WSContext, but the add below goes through myView, so myView
			// must be assigned before Add is clicked.
			ao.Model = WSContext.wsModel;
			
			//если у объекта есть имя - присваиваем объекту уникальное имя
			if(ao is DatabaseObjectWithName)
				((DatabaseObjectWithName)ao).uniqName();

			
			//Создаём редактор для объекта           
			BaseEditor be = (BaseEditor)Activator.CreateInstance(myEditorType);
			
			// The object is stored only when the editor's exec returns true; otherwise it is
			// dropped.
			if(be.exec(ao, BaseEditor.EditorOperation.Add))
			{
				// цепляем объект к модели и в базу 
				OperationResult oRes =myView.wsModel.controller.Add(ao);
				// OperationResult is cast to bool for success. On failure, its text appears in an
				// error box titled with the page caption, and PostAddObject runs only on success.
				if(!(bool)oRes)
					MessageBox.Show(oRes.ToString(), labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				else
					PostAddObject(ao);//запускаем постобработку объекта				
			}
		
			
		}

		protected virtual void PostAddObject(DatabaseObject obj){}

		protected virtual void buttonSelector_Click(object sender, EventArgs e)
		{
		}
		
		protected virtual void buttonPrint_Click(object sender, EventArgs e){}

		#endregion


		/// <summary>
		/// Subclasses can override InitNewObject to fill the new instance before any editor sees
		/// it.
		/// </summary>
		protected virtual DatabaseObject CreateNewObject()
		{
			DatabaseObject ao = (DatabaseObject)Activator.CreateInstance(itemsType);
			InitNewObject(ao);
			return ao;
		}

		protected virtual void InitNewObject(DatabaseObject NewObject)
		{

		}

		private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			// Buttons are matched by reference; a click on any button not listed here does
			// nothing.
			if(e.Button == toolBarButtonAdd)
				buttonAdd_Click(sender,e);
			else if(e.Button == toolBarButtonRemove)
				buttonRemove_Click(sender,e);
			else if(e.Button == toolBarButtonChange)
				buttonChange_Click(sender,e);
			else if(e.Button == toolBarButtonRefresh)
				buttonRefresh_Click(sender,e);
			else if (e.Button == toolBarButtonSelector)
				buttonSelector_Click(sender, e);
			else if (e.Button == toolBarButtonPrint)
				buttonPrint_Click(sender, e);
		}
        
		private void barMdiChildrenListItem1_ListItemClick(object sender, DevExpress.XtraBars.ListItemClickEventArgs e)
		{

		}

		private void printPreviewBarItemList_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{

		}

		/// <summary>
		/// By default any list may be removed; subclasses override this to veto removal.
		/// </summary>
		protected virtual bool Check_CanRemove(ArrayList list)
		{
			return true;
		}


	}
}
