/*
 * Edits a single Event in a dialog built on BaseEditor. The constructor builds the controls, then
 * creates a View_Editor_Event over the shared WSContext.wsModel and points its MyEditor back at
 * this form. GetCurrentView hands that view to the base class. DataToEditor fills each picker with
 * its list from the model and selects the event's current values. EditorToData reads the pickers
 * back into the event as ids. Both methods cast their argument with as and then use it, so each
 * must be given an Event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Pribeza.Quest2.WorkStation.Control;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Interface;
using Pribeza.Quest2.WorkStation;

namespace Pribeza.Quest2.WorkStation
{
	public class Editor_EventExt : BaseEditor
	{
		/// <summary>
		/// Created once in the constructor and returned by GetCurrentView for the life of the
		/// editor.
		/// </summary>
		protected View_Editor_Event myView;	
		private System.Windows.Forms.GroupBox groupBoxEventExt;
		private DevExpress.XtraEditors.TextEdit textBoxDescription;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Label labelDateTime;
		public Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid comboBoxUser;
		private System.Windows.Forms.Label labeUser;
		private Pribeza.Quest2.WorkStation.Control.QuestDateTimeControl questDateTimeControlEventDate;
		private System.Windows.Forms.Label labelAccessPoint;
		private System.Windows.Forms.Label labelEventType;
		private System.Windows.Forms.Label labelSubEventType;
        public Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid comboBoxSubEventType;
		public Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid comboBoxEventType;
        public Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid comboBoxQuestDataSource;

		/// <summary>
		/// Replaced on every DataToEditor call, so the access-point choices match the model at the
		/// time the event is loaded.
		/// </summary>
		private QuestDataSource accessPointSourceList = null;

        protected System.Type[] typeArr;

        private IContainer components = null;		

		#region Constructor/Dispose
		public Editor_EventExt()
		{
			InitializeComponent();

			myView = new View_Editor_Event(WSContext.wsModel);

			myView.MyEditor = this;
		}

		protected override void Dispose(bool disposing)
		{
            // components is disposed only when disposing is true and the container exists, while
            // base.Dispose runs in both cases.
            if (disposing && components != null) components.Dispose();
			
			base.Dispose(disposing);	
		}
		#endregion Constructor/Dispose

		#region View
		protected override View GetCurrentView()
		{
			return myView;
		}
		#endregion View

		#region Editor DataObject
		protected override void DataToEditor(CommonLibrary.Classes.DatabaseObject dbObj)
		{
			// With as, a non-Event argument becomes null, and the next line then throws
			// NullReferenceException.
			Event evnt = dbObj as Event;

			// event time date
			this.questDateTimeControlEventDate.EditValue = evnt.Time;
			
			//User
			DatabaseObjectList userList = WSContext.wsModel.GetDatabaseObjectList(typeof(User));
			// Only the user picker switches from the designer's "Name" display field to this one;
			// the other pickers keep "Name".
			this.comboBoxUser.FieldName = "VisibleNameForComboBox";
			this.comboBoxUser.DataSource = (DatabaseObjectList)userList;
			this.comboBoxUser.EditValue = evnt.UserRet;

            // AccessPoint
            typeArr = new Type[2];
            typeArr[0] = typeof(AccessPointQuest);
            typeArr[1] = typeof(AccessPointQuest2);
            // Passes the base type AccessPointBase together with the two concrete access-point
            // types collected in typeArr.
            accessPointSourceList = new QuestDataSource(typeof(AccessPointBase), typeArr, WSContext.wsModel);
            this.comboBoxQuestDataSource.DataSource = accessPointSourceList;

            // The event's Item is selected here, and EditorToData later stores the chosen item's
            // Id back as ItemId.
            this.comboBoxQuestDataSource.EditValue = evnt.Item;
            
            // EventType
			DatabaseObjectList eventTypeList = WSContext.wsModel.GetDatabaseObjectList(typeof(EventType));
			this.comboBoxEventType.DataSource = (DatabaseObjectList)eventTypeList;
			this.comboBoxEventType.EditValue = evnt.EventTypeRet;

			// SubEventType
			DatabaseObjectList subEventTypeList = WSContext.wsModel.GetDatabaseObjectList(typeof(SubEventType));
			this.comboBoxSubEventType.DataSource = (DatabaseObjectList)subEventTypeList;
			this.comboBoxSubEventType.EditValue = evnt.SubEventTypeRet;

			// Descriptoin
			textBoxDescription.Text= evnt.Description;
		}

		protected override void EditorToData(CommonLibrary.Classes.DatabaseObject dbObj)
		{
			Event evnt = dbObj as Event;

			// The date control's EditValue is copied straight into Time with no conversion in this
			// method.
			evnt.Time = questDateTimeControlEventDate.EditValue;

			// user
			evnt.UserId = this.comboBoxUser.EditValue is DatabaseObject ? ((DatabaseObject)this.comboBoxUser.EditValue).Id : -1;

			// access point
			evnt.ItemId = this.comboBoxQuestDataSource.EditValue is DatabaseObject ? ((DatabaseObject)this.comboBoxQuestDataSource.EditValue).Id : -1;

			// types
			int eventTypeId = this.comboBoxEventType.EditValue is DatabaseObject ? ((DatabaseObject)((EventType)this.comboBoxEventType.EditValue)).Id : -1;
			// A picker that holds no DatabaseObject, such as an empty one whose EditValue is null,
			// yields -1. When the event-type picker does hold a DatabaseObject, it must be an
			// EventType, or the cast above throws InvalidCastException.
			int subEventTypeId = this.comboBoxSubEventType.EditValue is DatabaseObject ? ((DatabaseObject)this.comboBoxSubEventType.EditValue).Id : -1;

			// The ids are cast straight to the enums without a range check, so a cleared picker
			// passes (EventTypeEnum)-1, and an Id of 3 becomes enum value 3.
			evnt.SetEventTypeAndSubEventType((EventTypeEnum)eventTypeId, (SubEventTypeEnum)subEventTypeId);

			// description
			evnt.Description = this.textBoxDescription.Text; 
		}

		#endregion Editor DataObject

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Editor_EventExt));
			this.groupBoxEventExt = new System.Windows.Forms.GroupBox();
			this.comboBoxSubEventType = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid();
			this.labelSubEventType = new System.Windows.Forms.Label();
			this.comboBoxEventType = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid();
			this.labelEventType = new System.Windows.Forms.Label();
			this.comboBoxQuestDataSource = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid();
			this.labelAccessPoint = new System.Windows.Forms.Label();
			this.comboBoxUser = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid();
			this.labeUser = new System.Windows.Forms.Label();
			this.labelDateTime = new System.Windows.Forms.Label();
			this.questDateTimeControlEventDate = new Pribeza.Quest2.WorkStation.Control.QuestDateTimeControl();
			this.textBoxDescription = new DevExpress.XtraEditors.TextEdit();
			this.labelDescription = new System.Windows.Forms.Label();
			this.groupBoxEventExt.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDescription.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.buttonCancel.Name = "buttonCancel";
			this.buttonOK.Name = "buttonOK";
			// 
			// groupBoxEventExt
			// 
			this.groupBoxEventExt.AccessibleDescription = resources.GetString("groupBoxEventExt.AccessibleDescription");
			this.groupBoxEventExt.AccessibleName = resources.GetString("groupBoxEventExt.AccessibleName");
			this.groupBoxEventExt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxEventExt.Anchor")));
			this.groupBoxEventExt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxEventExt.BackgroundImage")));
			this.groupBoxEventExt.Controls.Add(this.comboBoxSubEventType);
			this.groupBoxEventExt.Controls.Add(this.labelSubEventType);
			this.groupBoxEventExt.Controls.Add(this.comboBoxEventType);
			this.groupBoxEventExt.Controls.Add(this.labelEventType);
			this.groupBoxEventExt.Controls.Add(this.comboBoxQuestDataSource);
			this.groupBoxEventExt.Controls.Add(this.labelAccessPoint);
			this.groupBoxEventExt.Controls.Add(this.comboBoxUser);
			this.groupBoxEventExt.Controls.Add(this.labeUser);
			this.groupBoxEventExt.Controls.Add(this.labelDateTime);
			this.groupBoxEventExt.Controls.Add(this.questDateTimeControlEventDate);
			this.groupBoxEventExt.Controls.Add(this.textBoxDescription);
			this.groupBoxEventExt.Controls.Add(this.labelDescription);
			this.groupBoxEventExt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxEventExt.Dock")));
			this.groupBoxEventExt.Enabled = ((bool)(resources.GetObject("groupBoxEventExt.Enabled")));
			this.groupBoxEventExt.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxEventExt.Font")));
			this.groupBoxEventExt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxEventExt.ImeMode")));
			this.groupBoxEventExt.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxEventExt.Location")));
			this.groupBoxEventExt.Name = "groupBoxEventExt";
			this.groupBoxEventExt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxEventExt.RightToLeft")));
			this.groupBoxEventExt.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxEventExt.Size")));
			this.groupBoxEventExt.TabIndex = ((int)(resources.GetObject("groupBoxEventExt.TabIndex")));
			this.groupBoxEventExt.TabStop = false;
			this.groupBoxEventExt.Text = resources.GetString("groupBoxEventExt.Text");
			this.groupBoxEventExt.Visible = ((bool)(resources.GetObject("groupBoxEventExt.Visible")));
			// 
			// comboBoxSubEventType
			// 
			this.comboBoxSubEventType.AccessibleDescription = resources.GetString("comboBoxSubEventType.AccessibleDescription");
			this.comboBoxSubEventType.AccessibleName = resources.GetString("comboBoxSubEventType.AccessibleName");
			this.comboBoxSubEventType.AddNotDefinedItem = false;
			this.comboBoxSubEventType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxSubEventType.Anchor")));
			this.comboBoxSubEventType.AutoScroll = ((bool)(resources.GetObject("comboBoxSubEventType.AutoScroll")));
			this.comboBoxSubEventType.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("comboBoxSubEventType.AutoScrollMargin")));
			this.comboBoxSubEventType.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("comboBoxSubEventType.AutoScrollMinSize")));
			this.comboBoxSubEventType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxSubEventType.BackgroundImage")));
			this.comboBoxSubEventType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxSubEventType.Dock")));
			this.comboBoxSubEventType.EditValue = null;
			this.comboBoxSubEventType.EmptyField = false;
			this.comboBoxSubEventType.EmptyListText = null;
			this.comboBoxSubEventType.EmptyText = null;
			this.comboBoxSubEventType.Enabled = ((bool)(resources.GetObject("comboBoxSubEventType.Enabled")));
			this.comboBoxSubEventType.FieldName = "Name";
			this.comboBoxSubEventType.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxSubEventType.Font")));
			this.comboBoxSubEventType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxSubEventType.ImeMode")));
			this.comboBoxSubEventType.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxSubEventType.Location")));
			this.comboBoxSubEventType.Name = "comboBoxSubEventType";
			this.comboBoxSubEventType.NotDefinedItemID = -2;
			this.comboBoxSubEventType.NotDefinedItemText = null;
			this.comboBoxSubEventType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxSubEventType.RightToLeft")));
			this.comboBoxSubEventType.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxSubEventType.Size")));
			this.comboBoxSubEventType.TabIndex = ((int)(resources.GetObject("comboBoxSubEventType.TabIndex")));
			this.comboBoxSubEventType.TreatDel = false;
			this.comboBoxSubEventType.UpdateDataSource = false;
			this.comboBoxSubEventType.Visible = ((bool)(resources.GetObject("comboBoxSubEventType.Visible")));
			// 
			// labelSubEventType
			// 
			this.labelSubEventType.AccessibleDescription = resources.GetString("labelSubEventType.AccessibleDescription");
			this.labelSubEventType.AccessibleName = resources.GetString("labelSubEventType.AccessibleName");
			this.labelSubEventType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelSubEventType.Anchor")));
			this.labelSubEventType.AutoSize = ((bool)(resources.GetObject("labelSubEventType.AutoSize")));
			this.labelSubEventType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelSubEventType.Dock")));
			this.labelSubEventType.Enabled = ((bool)(resources.GetObject("labelSubEventType.Enabled")));
			this.labelSubEventType.Font = ((System.Drawing.Font)(resources.GetObject("labelSubEventType.Font")));
			this.labelSubEventType.Image = ((System.Drawing.Image)(resources.GetObject("labelSubEventType.Image")));
			this.labelSubEventType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelSubEventType.ImageAlign")));
			this.labelSubEventType.ImageIndex = ((int)(resources.GetObject("labelSubEventType.ImageIndex")));
			this.labelSubEventType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelSubEventType.ImeMode")));
			this.labelSubEventType.Location = ((System.Drawing.Point)(resources.GetObject("labelSubEventType.Location")));
			this.labelSubEventType.Name = "labelSubEventType";
			this.labelSubEventType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelSubEventType.RightToLeft")));
			this.labelSubEventType.Size = ((System.Drawing.Size)(resources.GetObject("labelSubEventType.Size")));
			this.labelSubEventType.TabIndex = ((int)(resources.GetObject("labelSubEventType.TabIndex")));
			this.labelSubEventType.Text = resources.GetString("labelSubEventType.Text");
			this.labelSubEventType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelSubEventType.TextAlign")));
			this.labelSubEventType.Visible = ((bool)(resources.GetObject("labelSubEventType.Visible")));
			// 
			// comboBoxEventType
			// 
			this.comboBoxEventType.AccessibleDescription = resources.GetString("comboBoxEventType.AccessibleDescription");
			this.comboBoxEventType.AccessibleName = resources.GetString("comboBoxEventType.AccessibleName");
			this.comboBoxEventType.AddNotDefinedItem = false;
			this.comboBoxEventType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxEventType.Anchor")));
			this.comboBoxEventType.AutoScroll = ((bool)(resources.GetObject("comboBoxEventType.AutoScroll")));
			this.comboBoxEventType.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("comboBoxEventType.AutoScrollMargin")));
			this.comboBoxEventType.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("comboBoxEventType.AutoScrollMinSize")));
			this.comboBoxEventType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxEventType.BackgroundImage")));
			this.comboBoxEventType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxEventType.Dock")));
			this.comboBoxEventType.EditValue = null;
			this.comboBoxEventType.EmptyField = false;
			this.comboBoxEventType.EmptyListText = null;
			this.comboBoxEventType.EmptyText = null;
			this.comboBoxEventType.Enabled = ((bool)(resources.GetObject("comboBoxEventType.Enabled")));
			this.comboBoxEventType.FieldName = "Name";
			this.comboBoxEventType.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEventType.Font")));
			this.comboBoxEventType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxEventType.ImeMode")));
			this.comboBoxEventType.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxEventType.Location")));
			this.comboBoxEventType.Name = "comboBoxEventType";
			this.comboBoxEventType.NotDefinedItemID = -2;
			this.comboBoxEventType.NotDefinedItemText = null;
			this.comboBoxEventType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxEventType.RightToLeft")));
			this.comboBoxEventType.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxEventType.Size")));
			this.comboBoxEventType.TabIndex = ((int)(resources.GetObject("comboBoxEventType.TabIndex")));
			this.comboBoxEventType.TreatDel = false;
			this.comboBoxEventType.UpdateDataSource = false;
			this.comboBoxEventType.Visible = ((bool)(resources.GetObject("comboBoxEventType.Visible")));
			// 
			// labelEventType
			// 
			this.labelEventType.AccessibleDescription = resources.GetString("labelEventType.AccessibleDescription");
			this.labelEventType.AccessibleName = resources.GetString("labelEventType.AccessibleName");
			this.labelEventType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelEventType.Anchor")));
			this.labelEventType.AutoSize = ((bool)(resources.GetObject("labelEventType.AutoSize")));
			this.labelEventType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelEventType.Dock")));
			this.labelEventType.Enabled = ((bool)(resources.GetObject("labelEventType.Enabled")));
			this.labelEventType.Font = ((System.Drawing.Font)(resources.GetObject("labelEventType.Font")));
			this.labelEventType.Image = ((System.Drawing.Image)(resources.GetObject("labelEventType.Image")));
			this.labelEventType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelEventType.ImageAlign")));
			this.labelEventType.ImageIndex = ((int)(resources.GetObject("labelEventType.ImageIndex")));
			this.labelEventType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelEventType.ImeMode")));
			this.labelEventType.Location = ((System.Drawing.Point)(resources.GetObject("labelEventType.Location")));
			this.labelEventType.Name = "labelEventType";
			this.labelEventType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelEventType.RightToLeft")));
			this.labelEventType.Size = ((System.Drawing.Size)(resources.GetObject("labelEventType.Size")));
			this.labelEventType.TabIndex = ((int)(resources.GetObject("labelEventType.TabIndex")));
			this.labelEventType.Text = resources.GetString("labelEventType.Text");
			this.labelEventType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelEventType.TextAlign")));
			this.labelEventType.Visible = ((bool)(resources.GetObject("labelEventType.Visible")));
			// 
			// comboBoxQuestDataSource
			// 
			this.comboBoxQuestDataSource.AccessibleDescription = resources.GetString("comboBoxQuestDataSource.AccessibleDescription");
			this.comboBoxQuestDataSource.AccessibleName = resources.GetString("comboBoxQuestDataSource.AccessibleName");
			this.comboBoxQuestDataSource.AddNotDefinedItem = false;
			this.comboBoxQuestDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxQuestDataSource.Anchor")));
			this.comboBoxQuestDataSource.AutoScroll = ((bool)(resources.GetObject("comboBoxQuestDataSource.AutoScroll")));
			this.comboBoxQuestDataSource.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("comboBoxQuestDataSource.AutoScrollMargin")));
			this.comboBoxQuestDataSource.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("comboBoxQuestDataSource.AutoScrollMinSize")));
			this.comboBoxQuestDataSource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxQuestDataSource.BackgroundImage")));
			this.comboBoxQuestDataSource.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxQuestDataSource.Dock")));
			this.comboBoxQuestDataSource.EditValue = null;
			this.comboBoxQuestDataSource.EmptyField = false;
			this.comboBoxQuestDataSource.EmptyListText = null;
			this.comboBoxQuestDataSource.EmptyText = null;
			this.comboBoxQuestDataSource.Enabled = ((bool)(resources.GetObject("comboBoxQuestDataSource.Enabled")));
			this.comboBoxQuestDataSource.FieldName = "Name";
			this.comboBoxQuestDataSource.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxQuestDataSource.Font")));
			this.comboBoxQuestDataSource.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxQuestDataSource.ImeMode")));
			this.comboBoxQuestDataSource.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxQuestDataSource.Location")));
			this.comboBoxQuestDataSource.Name = "comboBoxQuestDataSource";
			this.comboBoxQuestDataSource.NotDefinedItemID = -2;
			this.comboBoxQuestDataSource.NotDefinedItemText = null;
			this.comboBoxQuestDataSource.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxQuestDataSource.RightToLeft")));
			this.comboBoxQuestDataSource.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxQuestDataSource.Size")));
			this.comboBoxQuestDataSource.TabIndex = ((int)(resources.GetObject("comboBoxQuestDataSource.TabIndex")));
			this.comboBoxQuestDataSource.TreatDel = false;
			this.comboBoxQuestDataSource.UpdateDataSource = false;
			this.comboBoxQuestDataSource.Visible = ((bool)(resources.GetObject("comboBoxQuestDataSource.Visible")));
			// 
			// labelAccessPoint
			// 
			this.labelAccessPoint.AccessibleDescription = resources.GetString("labelAccessPoint.AccessibleDescription");
			this.labelAccessPoint.AccessibleName = resources.GetString("labelAccessPoint.AccessibleName");
			this.labelAccessPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelAccessPoint.Anchor")));
			this.labelAccessPoint.AutoSize = ((bool)(resources.GetObject("labelAccessPoint.AutoSize")));
			this.labelAccessPoint.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelAccessPoint.Dock")));
			this.labelAccessPoint.Enabled = ((bool)(resources.GetObject("labelAccessPoint.Enabled")));
			this.labelAccessPoint.Font = ((System.Drawing.Font)(resources.GetObject("labelAccessPoint.Font")));
			this.labelAccessPoint.Image = ((System.Drawing.Image)(resources.GetObject("labelAccessPoint.Image")));
			this.labelAccessPoint.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelAccessPoint.ImageAlign")));
			this.labelAccessPoint.ImageIndex = ((int)(resources.GetObject("labelAccessPoint.ImageIndex")));
			this.labelAccessPoint.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelAccessPoint.ImeMode")));
			this.labelAccessPoint.Location = ((System.Drawing.Point)(resources.GetObject("labelAccessPoint.Location")));
			this.labelAccessPoint.Name = "labelAccessPoint";
			this.labelAccessPoint.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelAccessPoint.RightToLeft")));
			this.labelAccessPoint.Size = ((System.Drawing.Size)(resources.GetObject("labelAccessPoint.Size")));
			this.labelAccessPoint.TabIndex = ((int)(resources.GetObject("labelAccessPoint.TabIndex")));
			this.labelAccessPoint.Text = resources.GetString("labelAccessPoint.Text");
			this.labelAccessPoint.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelAccessPoint.TextAlign")));
			this.labelAccessPoint.Visible = ((bool)(resources.GetObject("labelAccessPoint.Visible")));
			// 
			// comboBoxUser
			// 
			this.comboBoxUser.AccessibleDescription = resources.GetString("comboBoxUser.AccessibleDescription");
			this.comboBoxUser.AccessibleName = resources.GetString("comboBoxUser.AccessibleName");
			this.comboBoxUser.AddNotDefinedItem = false;
			this.comboBoxUser.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxUser.Anchor")));
			this.comboBoxUser.AutoScroll = ((bool)(resources.GetObject("comboBoxUser.AutoScroll")));
			this.comboBoxUser.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("comboBoxUser.AutoScrollMargin")));
			this.comboBoxUser.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("comboBoxUser.AutoScrollMinSize")));
			this.comboBoxUser.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxUser.BackgroundImage")));
			this.comboBoxUser.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxUser.Dock")));
			this.comboBoxUser.EditValue = null;
			this.comboBoxUser.EmptyField = false;
			this.comboBoxUser.EmptyListText = null;
			this.comboBoxUser.EmptyText = null;
			this.comboBoxUser.Enabled = ((bool)(resources.GetObject("comboBoxUser.Enabled")));
			this.comboBoxUser.FieldName = "Name";
			this.comboBoxUser.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxUser.Font")));
			this.comboBoxUser.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxUser.ImeMode")));
			this.comboBoxUser.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxUser.Location")));
			this.comboBoxUser.Name = "comboBoxUser";
			this.comboBoxUser.NotDefinedItemID = -2;
			this.comboBoxUser.NotDefinedItemText = null;
			this.comboBoxUser.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxUser.RightToLeft")));
			this.comboBoxUser.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxUser.Size")));
			this.comboBoxUser.TabIndex = ((int)(resources.GetObject("comboBoxUser.TabIndex")));
			this.comboBoxUser.TreatDel = false;
			this.comboBoxUser.UpdateDataSource = false;
			this.comboBoxUser.Visible = ((bool)(resources.GetObject("comboBoxUser.Visible")));
			// 
			// labeUser
			// 
			this.labeUser.AccessibleDescription = resources.GetString("labeUser.AccessibleDescription");
			this.labeUser.AccessibleName = resources.GetString("labeUser.AccessibleName");
			this.labeUser.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labeUser.Anchor")));
			this.labeUser.AutoSize = ((bool)(resources.GetObject("labeUser.AutoSize")));
			this.labeUser.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labeUser.Dock")));
			this.labeUser.Enabled = ((bool)(resources.GetObject("labeUser.Enabled")));
			this.labeUser.Font = ((System.Drawing.Font)(resources.GetObject("labeUser.Font")));
			this.labeUser.Image = ((System.Drawing.Image)(resources.GetObject("labeUser.Image")));
			this.labeUser.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labeUser.ImageAlign")));
			this.labeUser.ImageIndex = ((int)(resources.GetObject("labeUser.ImageIndex")));
			this.labeUser.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labeUser.ImeMode")));
			this.labeUser.Location = ((System.Drawing.Point)(resources.GetObject("labeUser.Location")));
			this.labeUser.Name = "labeUser";
			this.labeUser.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labeUser.RightToLeft")));
			this.labeUser.Size = ((System.Drawing.Size)(resources.GetObject("labeUser.Size")));
			this.labeUser.TabIndex = ((int)(resources.GetObject("labeUser.TabIndex")));
			this.labeUser.Text = resources.GetString("labeUser.Text");
			this.labeUser.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labeUser.TextAlign")));
			this.labeUser.Visible = ((bool)(resources.GetObject("labeUser.Visible")));
			// 
			// labelDateTime
			// 
			this.labelDateTime.AccessibleDescription = resources.GetString("labelDateTime.AccessibleDescription");
			this.labelDateTime.AccessibleName = resources.GetString("labelDateTime.AccessibleName");
			this.labelDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelDateTime.Anchor")));
			this.labelDateTime.AutoSize = ((bool)(resources.GetObject("labelDateTime.AutoSize")));
			this.labelDateTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelDateTime.Dock")));
			this.labelDateTime.Enabled = ((bool)(resources.GetObject("labelDateTime.Enabled")));
			this.labelDateTime.Font = ((System.Drawing.Font)(resources.GetObject("labelDateTime.Font")));
			this.labelDateTime.Image = ((System.Drawing.Image)(resources.GetObject("labelDateTime.Image")));
			this.labelDateTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDateTime.ImageAlign")));
			this.labelDateTime.ImageIndex = ((int)(resources.GetObject("labelDateTime.ImageIndex")));
			this.labelDateTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelDateTime.ImeMode")));
			this.labelDateTime.Location = ((System.Drawing.Point)(resources.GetObject("labelDateTime.Location")));
			this.labelDateTime.Name = "labelDateTime";
			this.labelDateTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelDateTime.RightToLeft")));
			this.labelDateTime.Size = ((System.Drawing.Size)(resources.GetObject("labelDateTime.Size")));
			this.labelDateTime.TabIndex = ((int)(resources.GetObject("labelDateTime.TabIndex")));
			this.labelDateTime.Text = resources.GetString("labelDateTime.Text");
			this.labelDateTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDateTime.TextAlign")));
			this.labelDateTime.Visible = ((bool)(resources.GetObject("labelDateTime.Visible")));
			// 
			// questDateTimeControlEventDate
			// 
			this.questDateTimeControlEventDate.AccessibleDescription = resources.GetString("questDateTimeControlEventDate.AccessibleDescription");
			this.questDateTimeControlEventDate.AccessibleName = resources.GetString("questDateTimeControlEventDate.AccessibleName");
			this.questDateTimeControlEventDate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("questDateTimeControlEventDate.Anchor")));
			this.questDateTimeControlEventDate.AutoScroll = ((bool)(resources.GetObject("questDateTimeControlEventDate.AutoScroll")));
			this.questDateTimeControlEventDate.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("questDateTimeControlEventDate.AutoScrollMargin")));
			this.questDateTimeControlEventDate.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("questDateTimeControlEventDate.AutoScrollMinSize")));
			this.questDateTimeControlEventDate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("questDateTimeControlEventDate.BackgroundImage")));
			this.questDateTimeControlEventDate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("questDateTimeControlEventDate.Dock")));
			this.questDateTimeControlEventDate.EditValue = new System.DateTime(2005, 4, 12, 18, 7, 54, 280);
			this.questDateTimeControlEventDate.Enabled = ((bool)(resources.GetObject("questDateTimeControlEventDate.Enabled")));
			this.questDateTimeControlEventDate.Font = ((System.Drawing.Font)(resources.GetObject("questDateTimeControlEventDate.Font")));
			this.questDateTimeControlEventDate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("questDateTimeControlEventDate.ImeMode")));
			this.questDateTimeControlEventDate.Location = ((System.Drawing.Point)(resources.GetObject("questDateTimeControlEventDate.Location")));
			this.questDateTimeControlEventDate.Name = "questDateTimeControlEventDate";
			this.questDateTimeControlEventDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("questDateTimeControlEventDate.RightToLeft")));
			this.questDateTimeControlEventDate.Size = ((System.Drawing.Size)(resources.GetObject("questDateTimeControlEventDate.Size")));
			this.questDateTimeControlEventDate.TabIndex = ((int)(resources.GetObject("questDateTimeControlEventDate.TabIndex")));
			this.questDateTimeControlEventDate.Visible = ((bool)(resources.GetObject("questDateTimeControlEventDate.Visible")));
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxDescription.Anchor")));
			this.textBoxDescription.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxDescription.BackgroundImage")));
			this.textBoxDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxDescription.Dock")));
			this.textBoxDescription.EditValue = ((object)(resources.GetString("textBoxDescription.EditValue")));
			this.textBoxDescription.Enabled = ((bool)(resources.GetObject("textBoxDescription.Enabled")));
			this.textBoxDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxDescription.ImeMode")));
			this.textBoxDescription.Location = ((System.Drawing.Point)(resources.GetObject("textBoxDescription.Location")));
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Properties.AccessibleDescription = resources.GetString("textBoxDescription.Properties.AccessibleDescription");
			this.textBoxDescription.Properties.AccessibleName = resources.GetString("textBoxDescription.Properties.AccessibleName");
			this.textBoxDescription.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxDescription.Properties.AutoHeight")));
			this.textBoxDescription.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxDescription.Properties.Mask.AutoComplete")));
			this.textBoxDescription.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxDescription.Properties.Mask.BeepOnError")));
			this.textBoxDescription.Properties.Mask.EditMask = resources.GetString("textBoxDescription.Properties.Mask.EditMask");
			this.textBoxDescription.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxDescription.Properties.Mask.IgnoreMaskBlank")));
			this.textBoxDescription.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxDescription.Properties.Mask.MaskType")));
			this.textBoxDescription.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxDescription.Properties.Mask.PlaceHolder")));
			this.textBoxDescription.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxDescription.Properties.Mask.SaveLiteral")));
			this.textBoxDescription.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxDescription.Properties.Mask.ShowPlaceHolders")));
			this.textBoxDescription.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxDescription.Properties.Mask.UseMaskAsDisplayFormat")));
			this.textBoxDescription.Properties.NullText = resources.GetString("textBoxDescription.Properties.NullText");
			this.textBoxDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxDescription.RightToLeft")));
			this.textBoxDescription.Size = ((System.Drawing.Size)(resources.GetObject("textBoxDescription.Size")));
			this.textBoxDescription.TabIndex = ((int)(resources.GetObject("textBoxDescription.TabIndex")));
			this.textBoxDescription.ToolTip = resources.GetString("textBoxDescription.ToolTip");
			this.textBoxDescription.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("textBoxDescription.ToolTipIconType")));
			this.textBoxDescription.ToolTipTitle = resources.GetString("textBoxDescription.ToolTipTitle");
			this.textBoxDescription.Visible = ((bool)(resources.GetObject("textBoxDescription.Visible")));
			// 
			// labelDescription
			// 
			this.labelDescription.AccessibleDescription = resources.GetString("labelDescription.AccessibleDescription");
			this.labelDescription.AccessibleName = resources.GetString("labelDescription.AccessibleName");
			this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelDescription.Anchor")));
			this.labelDescription.AutoSize = ((bool)(resources.GetObject("labelDescription.AutoSize")));
			this.labelDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelDescription.Dock")));
			this.labelDescription.Enabled = ((bool)(resources.GetObject("labelDescription.Enabled")));
			this.labelDescription.Font = ((System.Drawing.Font)(resources.GetObject("labelDescription.Font")));
			this.labelDescription.Image = ((System.Drawing.Image)(resources.GetObject("labelDescription.Image")));
			this.labelDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDescription.ImageAlign")));
			this.labelDescription.ImageIndex = ((int)(resources.GetObject("labelDescription.ImageIndex")));
			this.labelDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelDescription.ImeMode")));
			this.labelDescription.Location = ((System.Drawing.Point)(resources.GetObject("labelDescription.Location")));
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelDescription.RightToLeft")));
			this.labelDescription.Size = ((System.Drawing.Size)(resources.GetObject("labelDescription.Size")));
			this.labelDescription.TabIndex = ((int)(resources.GetObject("labelDescription.TabIndex")));
			this.labelDescription.Text = resources.GetString("labelDescription.Text");
			this.labelDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDescription.TextAlign")));
			this.labelDescription.Visible = ((bool)(resources.GetObject("labelDescription.Visible")));
			// 
			// Editor_EventExt
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBoxEventExt);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "Editor_EventExt";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxEventExt, 0);
			this.groupBoxEventExt.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textBoxDescription.Properties)).EndInit();
			this.ResumeLayout(false);

		}
    #endregion
	}
}
