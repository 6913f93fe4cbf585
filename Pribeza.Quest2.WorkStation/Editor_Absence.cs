/*
 * Implements a form that edits an absence record: its begin and end times, the user it belongs to,
 * its absence type and a whole-number worktime rate from 0 to 100. The constructor builds the
 * controls and then creates a view bound to the shared workstation model, which links back to this
 * editor. DataToEditor copies a record into the controls and EditorToData writes them back.
 * Picking an absence type copies that type's worktime rate into the rate editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Summary description for Editor_Absence.
	/// </summary>
	public class Editor_Absence : BaseEditor
	{
		/// <summary>
		/// Created in the constructor after InitializeComponent and handed to the base class
		/// through GetCurrentView.
		/// </summary>
		protected View_Editor_Absence myView;
		private System.Windows.Forms.GroupBox groupBoxInterval;
		private System.Windows.Forms.GroupBox groupBoxUser;
		private System.Windows.Forms.GroupBox groupBoxParams;
		private Pribeza.Quest2.WorkStation.Control.QuestDateTimeControl questDateTimeControlBegin;
		private System.Windows.Forms.Label labelBegin;
		private System.Windows.Forms.Label labelEnd;
		private Pribeza.Quest2.WorkStation.Control.QuestDateTimeControl questDateTimeControlEnd;
		private System.Windows.Forms.Label labelUser;
		private System.Windows.Forms.Label labelWorktimeRate;
		private System.Windows.Forms.Label label1;
		public Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid questPopupControlGridAbsenceType;
		public Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid questPopupControlGridUser;
		private DevExpress.XtraEditors.SpinEdit spinEditWorktimeRate;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Editor_Absence()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			myView = new View_Editor_Absence(WSContext.wsModel);
			myView.MyEditor = this;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose; the base class then
			// releases its own resources.
			if( disposing && components != null ) {
                components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Editor_Absence));
			this.groupBoxInterval = new System.Windows.Forms.GroupBox();
			this.labelEnd = new System.Windows.Forms.Label();
			this.questDateTimeControlEnd = new Pribeza.Quest2.WorkStation.Control.QuestDateTimeControl();
			this.labelBegin = new System.Windows.Forms.Label();
			this.questDateTimeControlBegin = new Pribeza.Quest2.WorkStation.Control.QuestDateTimeControl();
			this.groupBoxUser = new System.Windows.Forms.GroupBox();
			this.questPopupControlGridUser = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid();
			this.labelUser = new System.Windows.Forms.Label();
			this.groupBoxParams = new System.Windows.Forms.GroupBox();
			this.spinEditWorktimeRate = new DevExpress.XtraEditors.SpinEdit();
			this.questPopupControlGridAbsenceType = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid();
			this.label1 = new System.Windows.Forms.Label();
			this.labelWorktimeRate = new System.Windows.Forms.Label();
			this.groupBoxInterval.SuspendLayout();
			this.groupBoxUser.SuspendLayout();
			this.groupBoxParams.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWorktimeRate.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			// 
			// buttonCancel
			// 
			this.buttonCancel.Name = "buttonCancel";
			// 
			// buttonOK
			// 
			this.buttonOK.Name = "buttonOK";
			// 
			// groupBoxInterval
			// 
			this.groupBoxInterval.AccessibleDescription = ((string)(resources.GetObject("groupBoxInterval.AccessibleDescription")));
			this.groupBoxInterval.AccessibleName = ((string)(resources.GetObject("groupBoxInterval.AccessibleName")));
			this.groupBoxInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxInterval.Anchor")));
			this.groupBoxInterval.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxInterval.BackgroundImage")));
			this.groupBoxInterval.Controls.Add(this.labelEnd);
			this.groupBoxInterval.Controls.Add(this.questDateTimeControlEnd);
			this.groupBoxInterval.Controls.Add(this.labelBegin);
			this.groupBoxInterval.Controls.Add(this.questDateTimeControlBegin);
			this.groupBoxInterval.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxInterval.Dock")));
			this.groupBoxInterval.Enabled = ((bool)(resources.GetObject("groupBoxInterval.Enabled")));
			this.groupBoxInterval.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxInterval.Font")));
			this.groupBoxInterval.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxInterval.ImeMode")));
			this.groupBoxInterval.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxInterval.Location")));
			this.groupBoxInterval.Name = "groupBoxInterval";
			this.groupBoxInterval.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxInterval.RightToLeft")));
			this.groupBoxInterval.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxInterval.Size")));
			this.groupBoxInterval.TabIndex = ((int)(resources.GetObject("groupBoxInterval.TabIndex")));
			this.groupBoxInterval.TabStop = false;
			this.groupBoxInterval.Text = resources.GetString("groupBoxInterval.Text");
			this.groupBoxInterval.Visible = ((bool)(resources.GetObject("groupBoxInterval.Visible")));
			// 
			// labelEnd
			// 
			this.labelEnd.AccessibleDescription = ((string)(resources.GetObject("labelEnd.AccessibleDescription")));
			this.labelEnd.AccessibleName = ((string)(resources.GetObject("labelEnd.AccessibleName")));
			this.labelEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelEnd.Anchor")));
			this.labelEnd.AutoSize = ((bool)(resources.GetObject("labelEnd.AutoSize")));
			this.labelEnd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelEnd.Dock")));
			this.labelEnd.Enabled = ((bool)(resources.GetObject("labelEnd.Enabled")));
			this.labelEnd.Font = ((System.Drawing.Font)(resources.GetObject("labelEnd.Font")));
			this.labelEnd.Image = ((System.Drawing.Image)(resources.GetObject("labelEnd.Image")));
			this.labelEnd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelEnd.ImageAlign")));
			this.labelEnd.ImageIndex = ((int)(resources.GetObject("labelEnd.ImageIndex")));
			this.labelEnd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelEnd.ImeMode")));
			this.labelEnd.Location = ((System.Drawing.Point)(resources.GetObject("labelEnd.Location")));
			this.labelEnd.Name = "labelEnd";
			this.labelEnd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelEnd.RightToLeft")));
			this.labelEnd.Size = ((System.Drawing.Size)(resources.GetObject("labelEnd.Size")));
			this.labelEnd.TabIndex = ((int)(resources.GetObject("labelEnd.TabIndex")));
			this.labelEnd.Text = resources.GetString("labelEnd.Text");
			this.labelEnd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelEnd.TextAlign")));
			this.labelEnd.Visible = ((bool)(resources.GetObject("labelEnd.Visible")));
			// 
			// questDateTimeControlEnd
			// 
			this.questDateTimeControlEnd.AccessibleDescription = ((string)(resources.GetObject("questDateTimeControlEnd.AccessibleDescription")));
			this.questDateTimeControlEnd.AccessibleName = ((string)(resources.GetObject("questDateTimeControlEnd.AccessibleName")));
			this.questDateTimeControlEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("questDateTimeControlEnd.Anchor")));
			this.questDateTimeControlEnd.AutoScroll = ((bool)(resources.GetObject("questDateTimeControlEnd.AutoScroll")));
			this.questDateTimeControlEnd.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("questDateTimeControlEnd.AutoScrollMargin")));
			this.questDateTimeControlEnd.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("questDateTimeControlEnd.AutoScrollMinSize")));
			this.questDateTimeControlEnd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("questDateTimeControlEnd.BackgroundImage")));
			this.questDateTimeControlEnd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("questDateTimeControlEnd.Dock")));
			this.questDateTimeControlEnd.EditValue = new System.DateTime(2005, 4, 11, 19, 15, 52, 454);
			this.questDateTimeControlEnd.Enabled = ((bool)(resources.GetObject("questDateTimeControlEnd.Enabled")));
			this.questDateTimeControlEnd.Font = ((System.Drawing.Font)(resources.GetObject("questDateTimeControlEnd.Font")));
			this.questDateTimeControlEnd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("questDateTimeControlEnd.ImeMode")));
			this.questDateTimeControlEnd.Location = ((System.Drawing.Point)(resources.GetObject("questDateTimeControlEnd.Location")));
			this.questDateTimeControlEnd.Name = "questDateTimeControlEnd";
			this.questDateTimeControlEnd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("questDateTimeControlEnd.RightToLeft")));
			this.questDateTimeControlEnd.Size = ((System.Drawing.Size)(resources.GetObject("questDateTimeControlEnd.Size")));
			this.questDateTimeControlEnd.TabIndex = ((int)(resources.GetObject("questDateTimeControlEnd.TabIndex")));
			this.questDateTimeControlEnd.Visible = ((bool)(resources.GetObject("questDateTimeControlEnd.Visible")));
			// 
			// labelBegin
			// 
			this.labelBegin.AccessibleDescription = ((string)(resources.GetObject("labelBegin.AccessibleDescription")));
			this.labelBegin.AccessibleName = ((string)(resources.GetObject("labelBegin.AccessibleName")));
			this.labelBegin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelBegin.Anchor")));
			this.labelBegin.AutoSize = ((bool)(resources.GetObject("labelBegin.AutoSize")));
			this.labelBegin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelBegin.Dock")));
			this.labelBegin.Enabled = ((bool)(resources.GetObject("labelBegin.Enabled")));
			this.labelBegin.Font = ((System.Drawing.Font)(resources.GetObject("labelBegin.Font")));
			this.labelBegin.Image = ((System.Drawing.Image)(resources.GetObject("labelBegin.Image")));
			this.labelBegin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelBegin.ImageAlign")));
			this.labelBegin.ImageIndex = ((int)(resources.GetObject("labelBegin.ImageIndex")));
			this.labelBegin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelBegin.ImeMode")));
			this.labelBegin.Location = ((System.Drawing.Point)(resources.GetObject("labelBegin.Location")));
			this.labelBegin.Name = "labelBegin";
			this.labelBegin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelBegin.RightToLeft")));
			this.labelBegin.Size = ((System.Drawing.Size)(resources.GetObject("labelBegin.Size")));
			this.labelBegin.TabIndex = ((int)(resources.GetObject("labelBegin.TabIndex")));
			this.labelBegin.Text = resources.GetString("labelBegin.Text");
			this.labelBegin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelBegin.TextAlign")));
			this.labelBegin.Visible = ((bool)(resources.GetObject("labelBegin.Visible")));
			// 
			// questDateTimeControlBegin
			// 
			this.questDateTimeControlBegin.AccessibleDescription = ((string)(resources.GetObject("questDateTimeControlBegin.AccessibleDescription")));
			this.questDateTimeControlBegin.AccessibleName = ((string)(resources.GetObject("questDateTimeControlBegin.AccessibleName")));
			this.questDateTimeControlBegin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("questDateTimeControlBegin.Anchor")));
			this.questDateTimeControlBegin.AutoScroll = ((bool)(resources.GetObject("questDateTimeControlBegin.AutoScroll")));
			this.questDateTimeControlBegin.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("questDateTimeControlBegin.AutoScrollMargin")));
			this.questDateTimeControlBegin.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("questDateTimeControlBegin.AutoScrollMinSize")));
			this.questDateTimeControlBegin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("questDateTimeControlBegin.BackgroundImage")));
			this.questDateTimeControlBegin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("questDateTimeControlBegin.Dock")));
			this.questDateTimeControlBegin.EditValue = new System.DateTime(2005, 4, 11, 19, 15, 52, 470);
			this.questDateTimeControlBegin.Enabled = ((bool)(resources.GetObject("questDateTimeControlBegin.Enabled")));
			this.questDateTimeControlBegin.Font = ((System.Drawing.Font)(resources.GetObject("questDateTimeControlBegin.Font")));
			this.questDateTimeControlBegin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("questDateTimeControlBegin.ImeMode")));
			this.questDateTimeControlBegin.Location = ((System.Drawing.Point)(resources.GetObject("questDateTimeControlBegin.Location")));
			this.questDateTimeControlBegin.Name = "questDateTimeControlBegin";
			this.questDateTimeControlBegin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("questDateTimeControlBegin.RightToLeft")));
			this.questDateTimeControlBegin.Size = ((System.Drawing.Size)(resources.GetObject("questDateTimeControlBegin.Size")));
			this.questDateTimeControlBegin.TabIndex = ((int)(resources.GetObject("questDateTimeControlBegin.TabIndex")));
			this.questDateTimeControlBegin.Visible = ((bool)(resources.GetObject("questDateTimeControlBegin.Visible")));
			// 
			// groupBoxUser
			// 
			this.groupBoxUser.AccessibleDescription = ((string)(resources.GetObject("groupBoxUser.AccessibleDescription")));
			this.groupBoxUser.AccessibleName = ((string)(resources.GetObject("groupBoxUser.AccessibleName")));
			this.groupBoxUser.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxUser.Anchor")));
			this.groupBoxUser.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxUser.BackgroundImage")));
			this.groupBoxUser.Controls.Add(this.questPopupControlGridUser);
			this.groupBoxUser.Controls.Add(this.labelUser);
			this.groupBoxUser.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxUser.Dock")));
			this.groupBoxUser.Enabled = ((bool)(resources.GetObject("groupBoxUser.Enabled")));
			this.groupBoxUser.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxUser.Font")));
			this.groupBoxUser.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxUser.ImeMode")));
			this.groupBoxUser.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxUser.Location")));
			this.groupBoxUser.Name = "groupBoxUser";
			this.groupBoxUser.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxUser.RightToLeft")));
			this.groupBoxUser.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxUser.Size")));
			this.groupBoxUser.TabIndex = ((int)(resources.GetObject("groupBoxUser.TabIndex")));
			this.groupBoxUser.TabStop = false;
			this.groupBoxUser.Text = resources.GetString("groupBoxUser.Text");
			this.groupBoxUser.Visible = ((bool)(resources.GetObject("groupBoxUser.Visible")));
			// 
			// questPopupControlGridUser
			// 
			this.questPopupControlGridUser.AccessibleDescription = ((string)(resources.GetObject("questPopupControlGridUser.AccessibleDescription")));
			this.questPopupControlGridUser.AccessibleName = ((string)(resources.GetObject("questPopupControlGridUser.AccessibleName")));
			this.questPopupControlGridUser.AddNotDefinedItem = false;
			this.questPopupControlGridUser.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("questPopupControlGridUser.Anchor")));
			this.questPopupControlGridUser.AutoScroll = ((bool)(resources.GetObject("questPopupControlGridUser.AutoScroll")));
			this.questPopupControlGridUser.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("questPopupControlGridUser.AutoScrollMargin")));
			this.questPopupControlGridUser.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("questPopupControlGridUser.AutoScrollMinSize")));
			this.questPopupControlGridUser.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("questPopupControlGridUser.BackgroundImage")));
			this.questPopupControlGridUser.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("questPopupControlGridUser.Dock")));
			this.questPopupControlGridUser.EditValue = null;
			this.questPopupControlGridUser.EmptyField = false;
			this.questPopupControlGridUser.EmptyListText = null;
			this.questPopupControlGridUser.EmptyText = null;
			this.questPopupControlGridUser.Enabled = ((bool)(resources.GetObject("questPopupControlGridUser.Enabled")));
			this.questPopupControlGridUser.FieldName = "VisibleNameForComboBox";
			this.questPopupControlGridUser.Font = ((System.Drawing.Font)(resources.GetObject("questPopupControlGridUser.Font")));
			this.questPopupControlGridUser.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("questPopupControlGridUser.ImeMode")));
			this.questPopupControlGridUser.Location = ((System.Drawing.Point)(resources.GetObject("questPopupControlGridUser.Location")));
			this.questPopupControlGridUser.Name = "questPopupControlGridUser";
			this.questPopupControlGridUser.NotDefinedItemID = -2;
			this.questPopupControlGridUser.NotDefinedItemText = null;
			this.questPopupControlGridUser.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("questPopupControlGridUser.RightToLeft")));
			this.questPopupControlGridUser.Size = ((System.Drawing.Size)(resources.GetObject("questPopupControlGridUser.Size")));
			this.questPopupControlGridUser.TabIndex = ((int)(resources.GetObject("questPopupControlGridUser.TabIndex")));
			this.questPopupControlGridUser.TreatDel = false;
			this.questPopupControlGridUser.UpdateDataSource = false;
			this.questPopupControlGridUser.Visible = ((bool)(resources.GetObject("questPopupControlGridUser.Visible")));
			// 
			// labelUser
			// 
			this.labelUser.AccessibleDescription = ((string)(resources.GetObject("labelUser.AccessibleDescription")));
			this.labelUser.AccessibleName = ((string)(resources.GetObject("labelUser.AccessibleName")));
			this.labelUser.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelUser.Anchor")));
			this.labelUser.AutoSize = ((bool)(resources.GetObject("labelUser.AutoSize")));
			this.labelUser.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelUser.Dock")));
			this.labelUser.Enabled = ((bool)(resources.GetObject("labelUser.Enabled")));
			this.labelUser.Font = ((System.Drawing.Font)(resources.GetObject("labelUser.Font")));
			this.labelUser.Image = ((System.Drawing.Image)(resources.GetObject("labelUser.Image")));
			this.labelUser.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelUser.ImageAlign")));
			this.labelUser.ImageIndex = ((int)(resources.GetObject("labelUser.ImageIndex")));
			this.labelUser.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelUser.ImeMode")));
			this.labelUser.Location = ((System.Drawing.Point)(resources.GetObject("labelUser.Location")));
			this.labelUser.Name = "labelUser";
			this.labelUser.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelUser.RightToLeft")));
			this.labelUser.Size = ((System.Drawing.Size)(resources.GetObject("labelUser.Size")));
			this.labelUser.TabIndex = ((int)(resources.GetObject("labelUser.TabIndex")));
			this.labelUser.Text = resources.GetString("labelUser.Text");
			this.labelUser.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelUser.TextAlign")));
			this.labelUser.Visible = ((bool)(resources.GetObject("labelUser.Visible")));
			// 
			// groupBoxParams
			// 
			this.groupBoxParams.AccessibleDescription = ((string)(resources.GetObject("groupBoxParams.AccessibleDescription")));
			this.groupBoxParams.AccessibleName = ((string)(resources.GetObject("groupBoxParams.AccessibleName")));
			this.groupBoxParams.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxParams.Anchor")));
			this.groupBoxParams.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxParams.BackgroundImage")));
			this.groupBoxParams.Controls.Add(this.spinEditWorktimeRate);
			this.groupBoxParams.Controls.Add(this.questPopupControlGridAbsenceType);
			this.groupBoxParams.Controls.Add(this.label1);
			this.groupBoxParams.Controls.Add(this.labelWorktimeRate);
			this.groupBoxParams.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxParams.Dock")));
			this.groupBoxParams.Enabled = ((bool)(resources.GetObject("groupBoxParams.Enabled")));
			this.groupBoxParams.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxParams.Font")));
			this.groupBoxParams.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxParams.ImeMode")));
			this.groupBoxParams.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxParams.Location")));
			this.groupBoxParams.Name = "groupBoxParams";
			this.groupBoxParams.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxParams.RightToLeft")));
			this.groupBoxParams.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxParams.Size")));
			this.groupBoxParams.TabIndex = ((int)(resources.GetObject("groupBoxParams.TabIndex")));
			this.groupBoxParams.TabStop = false;
			this.groupBoxParams.Text = resources.GetString("groupBoxParams.Text");
			this.groupBoxParams.Visible = ((bool)(resources.GetObject("groupBoxParams.Visible")));
			// 
			// spinEditWorktimeRate
			// 
			this.spinEditWorktimeRate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spinEditWorktimeRate.Anchor")));
			this.spinEditWorktimeRate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("spinEditWorktimeRate.BackgroundImage")));
			this.spinEditWorktimeRate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spinEditWorktimeRate.Dock")));
			this.spinEditWorktimeRate.EditValue = resources.GetObject("spinEditWorktimeRate.EditValue");
			this.spinEditWorktimeRate.Enabled = ((bool)(resources.GetObject("spinEditWorktimeRate.Enabled")));
			this.spinEditWorktimeRate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spinEditWorktimeRate.ImeMode")));
			this.spinEditWorktimeRate.Location = ((System.Drawing.Point)(resources.GetObject("spinEditWorktimeRate.Location")));
			this.spinEditWorktimeRate.Name = "spinEditWorktimeRate";
			this.spinEditWorktimeRate.Properties.AccessibleDescription = ((string)(resources.GetObject("spinEditWorktimeRate.Properties.AccessibleDescription")));
			this.spinEditWorktimeRate.Properties.AccessibleName = ((string)(resources.GetObject("spinEditWorktimeRate.Properties.AccessibleName")));
			this.spinEditWorktimeRate.Properties.AutoHeight = ((bool)(resources.GetObject("spinEditWorktimeRate.Properties.AutoHeight")));
			this.spinEditWorktimeRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																															new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditWorktimeRate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.spinEditWorktimeRate.Properties.IsFloatValue = false;
			this.spinEditWorktimeRate.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEditWorktimeRate.Properties.Mask.AutoComplete")));
			this.spinEditWorktimeRate.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEditWorktimeRate.Properties.Mask.BeepOnError")));
			this.spinEditWorktimeRate.Properties.Mask.EditMask = resources.GetString("spinEditWorktimeRate.Properties.Mask.EditMask");
			this.spinEditWorktimeRate.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEditWorktimeRate.Properties.Mask.IgnoreMaskBlank")));
			this.spinEditWorktimeRate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEditWorktimeRate.Properties.Mask.MaskType")));
			this.spinEditWorktimeRate.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEditWorktimeRate.Properties.Mask.PlaceHolder")));
			this.spinEditWorktimeRate.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEditWorktimeRate.Properties.Mask.SaveLiteral")));
			this.spinEditWorktimeRate.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEditWorktimeRate.Properties.Mask.ShowPlaceHolders")));
			this.spinEditWorktimeRate.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEditWorktimeRate.Properties.Mask.UseMaskAsDisplayFormat")));
			this.spinEditWorktimeRate.Properties.MaxValue = new System.Decimal(new int[] {
																							 100,
																							 0,
																							 0,
																							 0});
			this.spinEditWorktimeRate.Properties.NullText = resources.GetString("spinEditWorktimeRate.Properties.NullText");
			this.spinEditWorktimeRate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spinEditWorktimeRate.RightToLeft")));
			this.spinEditWorktimeRate.Size = ((System.Drawing.Size)(resources.GetObject("spinEditWorktimeRate.Size")));
			this.spinEditWorktimeRate.TabIndex = ((int)(resources.GetObject("spinEditWorktimeRate.TabIndex")));
			this.spinEditWorktimeRate.ToolTip = resources.GetString("spinEditWorktimeRate.ToolTip");
			this.spinEditWorktimeRate.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("spinEditWorktimeRate.ToolTipIconType")));
			this.spinEditWorktimeRate.ToolTipTitle = resources.GetString("spinEditWorktimeRate.ToolTipTitle");
			this.spinEditWorktimeRate.Visible = ((bool)(resources.GetObject("spinEditWorktimeRate.Visible")));
			// 
			// questPopupControlGridAbsenceType
			// 
			this.questPopupControlGridAbsenceType.AccessibleDescription = ((string)(resources.GetObject("questPopupControlGridAbsenceType.AccessibleDescription")));
			this.questPopupControlGridAbsenceType.AccessibleName = ((string)(resources.GetObject("questPopupControlGridAbsenceType.AccessibleName")));
			this.questPopupControlGridAbsenceType.AddNotDefinedItem = false;
			this.questPopupControlGridAbsenceType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("questPopupControlGridAbsenceType.Anchor")));
			this.questPopupControlGridAbsenceType.AutoScroll = ((bool)(resources.GetObject("questPopupControlGridAbsenceType.AutoScroll")));
			this.questPopupControlGridAbsenceType.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("questPopupControlGridAbsenceType.AutoScrollMargin")));
			this.questPopupControlGridAbsenceType.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("questPopupControlGridAbsenceType.AutoScrollMinSize")));
			this.questPopupControlGridAbsenceType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("questPopupControlGridAbsenceType.BackgroundImage")));
			this.questPopupControlGridAbsenceType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("questPopupControlGridAbsenceType.Dock")));
			this.questPopupControlGridAbsenceType.EditValue = null;
			this.questPopupControlGridAbsenceType.EmptyField = false;
			this.questPopupControlGridAbsenceType.EmptyListText = null;
			this.questPopupControlGridAbsenceType.EmptyText = null;
			this.questPopupControlGridAbsenceType.Enabled = ((bool)(resources.GetObject("questPopupControlGridAbsenceType.Enabled")));
			this.questPopupControlGridAbsenceType.FieldName = "Name";
			this.questPopupControlGridAbsenceType.Font = ((System.Drawing.Font)(resources.GetObject("questPopupControlGridAbsenceType.Font")));
			this.questPopupControlGridAbsenceType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("questPopupControlGridAbsenceType.ImeMode")));
			this.questPopupControlGridAbsenceType.Location = ((System.Drawing.Point)(resources.GetObject("questPopupControlGridAbsenceType.Location")));
			this.questPopupControlGridAbsenceType.Name = "questPopupControlGridAbsenceType";
			this.questPopupControlGridAbsenceType.NotDefinedItemID = -2;
			this.questPopupControlGridAbsenceType.NotDefinedItemText = null;
			this.questPopupControlGridAbsenceType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("questPopupControlGridAbsenceType.RightToLeft")));
			this.questPopupControlGridAbsenceType.Size = ((System.Drawing.Size)(resources.GetObject("questPopupControlGridAbsenceType.Size")));
			this.questPopupControlGridAbsenceType.TabIndex = ((int)(resources.GetObject("questPopupControlGridAbsenceType.TabIndex")));
			this.questPopupControlGridAbsenceType.TreatDel = false;
			this.questPopupControlGridAbsenceType.UpdateDataSource = false;
			this.questPopupControlGridAbsenceType.Visible = ((bool)(resources.GetObject("questPopupControlGridAbsenceType.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = ((string)(resources.GetObject("label1.AccessibleDescription")));
			this.label1.AccessibleName = ((string)(resources.GetObject("label1.AccessibleName")));
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// labelWorktimeRate
			// 
			this.labelWorktimeRate.AccessibleDescription = ((string)(resources.GetObject("labelWorktimeRate.AccessibleDescription")));
			this.labelWorktimeRate.AccessibleName = ((string)(resources.GetObject("labelWorktimeRate.AccessibleName")));
			this.labelWorktimeRate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelWorktimeRate.Anchor")));
			this.labelWorktimeRate.AutoSize = ((bool)(resources.GetObject("labelWorktimeRate.AutoSize")));
			this.labelWorktimeRate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelWorktimeRate.Dock")));
			this.labelWorktimeRate.Enabled = ((bool)(resources.GetObject("labelWorktimeRate.Enabled")));
			this.labelWorktimeRate.Font = ((System.Drawing.Font)(resources.GetObject("labelWorktimeRate.Font")));
			this.labelWorktimeRate.Image = ((System.Drawing.Image)(resources.GetObject("labelWorktimeRate.Image")));
			this.labelWorktimeRate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelWorktimeRate.ImageAlign")));
			this.labelWorktimeRate.ImageIndex = ((int)(resources.GetObject("labelWorktimeRate.ImageIndex")));
			this.labelWorktimeRate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelWorktimeRate.ImeMode")));
			this.labelWorktimeRate.Location = ((System.Drawing.Point)(resources.GetObject("labelWorktimeRate.Location")));
			this.labelWorktimeRate.Name = "labelWorktimeRate";
			this.labelWorktimeRate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelWorktimeRate.RightToLeft")));
			this.labelWorktimeRate.Size = ((System.Drawing.Size)(resources.GetObject("labelWorktimeRate.Size")));
			this.labelWorktimeRate.TabIndex = ((int)(resources.GetObject("labelWorktimeRate.TabIndex")));
			this.labelWorktimeRate.Text = resources.GetString("labelWorktimeRate.Text");
			this.labelWorktimeRate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelWorktimeRate.TextAlign")));
			this.labelWorktimeRate.Visible = ((bool)(resources.GetObject("labelWorktimeRate.Visible")));
			// 
			// Editor_Absence
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBoxParams);
			this.Controls.Add(this.groupBoxUser);
			this.Controls.Add(this.groupBoxInterval);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "Editor_Absence";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxInterval, 0);
			this.Controls.SetChildIndex(this.groupBoxUser, 0);
			this.Controls.SetChildIndex(this.groupBoxParams, 0);
			this.groupBoxInterval.ResumeLayout(false);
			this.groupBoxUser.ResumeLayout(false);
			this.groupBoxParams.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spinEditWorktimeRate.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override View GetCurrentView()
		{
			return myView;
		}

		/// <summary>
		/// Expects an Absence. The lists of users and absence types are fetched from the shared
		/// model on every call.
		/// </summary>
		protected override void DataToEditor(Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject dbObj)
		{
			Pribeza.Quest2.CommonLibrary.Classes.Absence absence = dbObj as Pribeza.Quest2.CommonLibrary.Classes.Absence;
			
			questDateTimeControlBegin.EditValue = absence.AbsenceBegin;
			questDateTimeControlEnd.EditValue = absence.AbsenceEnd;

			questPopupControlGridUser.DataSource = WSContext.wsModel.GetDatabaseObjectList(typeof(User));
			questPopupControlGridUser.EditValue = absence.User;

			questPopupControlGridAbsenceType.DataSource = WSContext.wsModel.GetDatabaseObjectList(typeof (AbsenceType));
			questPopupControlGridAbsenceType.EditValue = absence.AbsenceType;
			// The handler is attached only after the stored type is shown, so loading a record
			// does not overwrite its saved rate through this handler.
			questPopupControlGridAbsenceType.EditValueChanged += new EventHandler(questPopupControlGridAbsenceType_Change);

			spinEditWorktimeRate.Value = absence.WorktimeRate;
		}

		protected override void EditorToData(Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject dbObj)
		{
			Pribeza.Quest2.CommonLibrary.Classes.Absence absence = dbObj as Pribeza.Quest2.CommonLibrary.Classes.Absence;

			absence.AbsenceBegin = questDateTimeControlBegin.EditValue;
			absence.AbsenceEnd = questDateTimeControlEnd.EditValue;
			// Any selection that is not a DatabaseObject, including none, is stored as -1.
			absence.UserId = (questPopupControlGridUser.EditValue is Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject)? (questPopupControlGridUser.EditValue as Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject).Id : -1;
			absence.AbsenceTypeId = (questPopupControlGridAbsenceType.EditValue is Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject)? (questPopupControlGridAbsenceType.EditValue as Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject).Id : -1;
			// The spin editor holds a decimal; the cast drops any fraction, so 37.9 would be
			// stored as 37.
			absence.WorktimeRate = (int)spinEditWorktimeRate.Value;  
		}

		private void questPopupControlGridAbsenceType_Change(object sender, EventArgs e)
		{
			AbsenceType absenceType = questPopupControlGridAbsenceType.EditValue as AbsenceType;
			// A cleared selection leaves the current rate unchanged.
			if (absenceType != null)
			{
				spinEditWorktimeRate.Value = absenceType.WorktimeRate;
			}
		}
	}
}
