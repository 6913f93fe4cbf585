/*
 * Edits a report template for either an event report or a passage-count report in a tabbed wizard
 * whose tab sequence depends on the chosen report subtype. DataToEditor copies the template into
 * the controls and builds the check-box trees and grids. The handlers attached there keep the
 * template in step as radio buttons change. EditorToData writes the name, period, event links,
 * user, operator and device or access-point choices back into the template's request link lists.
 * The template held in eRTemplate is shared by all these steps, and the event tree is rebuilt from
 * its stored links whenever the view or subtype changes, so EditorToData runs before each rebuild
 * to keep the user's checks.
 */
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using WSDatabaseObject = Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Wizard editor bound to one template at a time. eRTemplate stays null until DataToEditor
	/// runs, and the radio button handlers that write into it are attached only at the end of that
	/// method, after the controls are loaded.
	/// </summary>
	public class Editor_EventReportTemplate : BaseWizard
	{
        /// <summary>
        /// Flat list of head and child entries behind the event tree. GetLinkEventType clears and
        /// refills this same instance, and EditorToData, the Next/Back checks and the select-all
        /// buttons all read it, so its CheckFlag values are the editor's record of which event
        /// links are chosen.
        /// </summary>
        private System.Collections.ArrayList arrEventTypeAndSubEventType = new ArrayList();

        /// <summary>
        /// Tab sequences for the two report subtypes; radioButtonReportSubtype_Event_CheckedChanged
        /// picks one of them through SetSelectedFlow.
        /// </summary>
        private Flow flowEventReport;
        private Flow flowPassCountReport;
        protected View_Editor_EventReportTemplate myView;
        private System.Windows.Forms.TabPage tabPageDescription;
        private System.Windows.Forms.TabPage tabPageEvent;
        private System.Windows.Forms.TabPage tabPageUser;
        private System.Windows.Forms.TabPage tabPageOperator;
        private System.Windows.Forms.TabPage tabPageDevice;
        private System.Windows.Forms.GroupBox groupBoxDescription;
        private System.Windows.Forms.GroupBox groupBoxEvent;
        private System.Windows.Forms.GroupBox groupBoxUser;
        private System.Windows.Forms.GroupBox groupBoxOperator;
        private System.Windows.Forms.GroupBox groupBoxDevice;
        private System.Windows.Forms.Label labelReportName;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioButtonChoiceUser;
        private System.Windows.Forms.RadioButton radioButtonAllUser;
        private DevExpress.XtraGrid.GridControl gridControlUser;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUserNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLastName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMiddleName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDepartmentName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCheck;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUser;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton radioButtonChoiceOperator;
        private System.Windows.Forms.RadioButton radioButtonAllOperator;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLogin;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRole;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUser;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCheckFlag;
        private DevExpress.XtraGrid.GridControl gridControlOperator;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOperator;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton radioButtonSubEventType;
        private System.Windows.Forms.RadioButton radioButtonEventType;
        private DevExpress.XtraTreeList.TreeList treeListEvent;
        private System.Windows.Forms.ImageList imageListCheking;
		private DevExpress.XtraEditors.TextEdit textBoxReportName;
		private DevExpress.XtraEditors.TextEdit textBoxDescription;
		private DevExpress.XtraEditors.SimpleButton buttonMakeReport;
		private DevExpress.XtraTreeList.TreeList treeListConfig;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnConfig;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnCheck;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnEvent;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnCheckFlag;
        private DevExpress.XtraEditors.SimpleButton m_btnSelectAll;
        private DevExpress.XtraEditors.SimpleButton m_btnUnselectAll;
        private System.Windows.Forms.TabPage tabPagePeriod;
        private System.Windows.Forms.GroupBox groupBoxPeriod;
        private System.Windows.Forms.Panel panelPeriod;
        private Pribeza.Quest2.WorkStation.Control.QuestDateTimeControl questDateTimeControlTo;
        private Pribeza.Quest2.WorkStation.Control.QuestDateTimeControl questDateTimeControlFrom;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.RadioButton radioButtonSetPeriod;
        private System.Windows.Forms.RadioButton radioButtonPreviousMonth;
        private System.Windows.Forms.RadioButton radioButtonPreviousWeek;
        private System.Windows.Forms.RadioButton radioButtonCurrentWeek;
        private System.Windows.Forms.RadioButton radioButtonPreviousDay;
        private System.Windows.Forms.RadioButton radioButtonCurrentDay;
        private System.Windows.Forms.RadioButton radioButtonSetMonth;
        private System.Windows.Forms.Panel panelMonth;
        private System.Windows.Forms.DateTimePicker dateMonth;
        private System.Windows.Forms.GroupBox groupBoxParameters;
        private System.Windows.Forms.Label labelQueryTimeout;
        private System.Windows.Forms.NumericUpDown numQueryTimeout;
        /// <summary>
        /// Template being edited; set by DataToEditor and written by EditorToData and by the period
        /// handler.
        /// </summary>
        private Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate eRTemplate = null;
        /// <summary>
        /// Configuration elements taken from the shared model and shown in the device tree. Their
        /// CheckFlag values outlive one edit, so DataToEditor_DeviceAndItems resets every flag
        /// before marking the template's choices.
        /// </summary>
        private DatabaseObjectList arrItems = WSContext.wsModel.GetDatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.ConfigElement));
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonReportSubtype_Event;
        private System.Windows.Forms.RadioButton radioButtonReportSubtype_PassageCount;
        private System.Windows.Forms.TabPage tabPageAccessPoint;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_AccessPoint;
        private System.Windows.Forms.GroupBox groupBoxAP;
        private System.Windows.Forms.Panel panelFreeAP;
        private System.Windows.Forms.Label labelFreeAP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Check;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Schedule;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUnselectAllAP;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAllAP;
		public DevExpress.XtraGrid.GridControl gridControlAccessPoint;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewAP;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Editor_EventReportTemplate()
		{
			InitializeComponent();
			allowAlwaysPressOK = true;

            // The event report walks description, period, events, users, operators and devices;
            // the passage-count report replaces operators and devices with a single access-point
            // tab.
            flowEventReport = new Flow( tabPageDescription, tabPagePeriod, tabPageEvent, tabPageUser, tabPageOperator, tabPageDevice );
            flowPassCountReport = new Flow(tabPageDescription, tabPagePeriod, tabPageEvent, tabPageUser, tabPageAccessPoint);
			this.Scenario = new Scenario(flowEventReport, flowPassCountReport);
			// View returned by GetCurrentView; DataToEditor later points it back at this editor.
			myView = new View_Editor_EventReportTemplate( WSContext.wsModel );
		}

		/// <summary>
		/// Builds the two-level event tree in arrEventTypeAndSubEventType and returns that same
		/// list. With eventTypeFlag set, the heads are event types and the children are the
		/// subtypes linked to them through Link_EventTypeAndSubEventType rows; otherwise the roles
		/// swap. Each child keeps its link ID in IdLink and starts checked when the template
		/// already holds that link, while heads keep IdLink at -1. It reads eRTemplate, so
		/// DataToEditor must have set it first.
		/// </summary>
		private ArrayList GetLinkEventType(bool eventTypeFlag, Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate.en_ReportSubType report_sub_type )
		{
			DatabaseObjectList eheads = null;
            arrEventTypeAndSubEventType.Clear();
            if (eventTypeFlag)
			{
				eheads = WSContext.wsModel.GetDatabaseObjectList(typeof( Pribeza.Quest2.CommonLibrary.Classes.EventType));
			}
			else
			{
				eheads = WSContext.wsModel.GetDatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.SubEventType));
			}
            // One running counter numbers heads and children, and each child's ParentID is its
            // head's ID. For example, the first head gets 0, its two children get 1 and 2 with
            // ParentID 0, and the next head gets 3.
            int id = 0;
            foreach (WSDatabaseObject obj in eheads)
            {
                if (obj == null) continue;
                // В режиме "Число проходов" включаются только типы событий прохода и подтип прохода
                if (eventTypeFlag &&
                    report_sub_type == Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate.en_ReportSubType.PassageCount &&
                    obj.ID != (int)EventTypeEnum.Entrance &&
                    obj.ID != (int)EventTypeEnum.Exit)
                {
                    continue;
                }
                if (!eventTypeFlag &&
                    report_sub_type == Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate.en_ReportSubType.PassageCount &&
                    obj.ID != (int)SubEventTypeEnum.ByKey )
                {
                    continue;
                }
                MyEvent eHead = new MyEvent();
                eHead.obj = obj;
                eHead.ID = id;
                arrEventTypeAndSubEventType.Add(eHead);
                // The full link list is fetched and scanned again for every head, so the work
                // grows with heads times links.
                DatabaseObjectList ehs = WSContext.wsModel.GetDatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Link_EventTypeAndSubEventType));
                int parentID = id++;
                // flagCheck stays true only while no child is left unchecked, and flagUnCheck
                // turns true once any child is checked; together they set the head's state after
                // the loop.
                bool flagCheck = true;
                bool flagUnCheck = false;
                foreach (WSDatabaseObject link in ehs)
                {
                    Pribeza.Quest2.CommonLibrary.Classes.Link_EventTypeAndSubEventType eh = link as Pribeza.Quest2.CommonLibrary.Classes.Link_EventTypeAndSubEventType;

                    // В режиме "Число проходов" отображаются только связи типов EntryPassed и ExitPassed с подтипом PassedInOut
                    if ( report_sub_type == Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate.en_ReportSubType.PassageCount &&
                        ( eh.EventTypeId != (int)EventTypeEnum.Entrance && eh.EventTypeId !=(int)EventTypeEnum.Exit || 
                          eh.SubEventTypeId != (int)SubEventTypeEnum.ByKey )
                       )
                    {
                        continue;
                    }
                    // Keep only links whose head-side ID matches this head: the event type side
                    // when event types are heads, the subtype side otherwise.
                    if (eventTypeFlag)
                    {
                        if (eh == null) continue;
                        if (eh.EventTypeId != obj.Id) continue;
                    }
                    else
                    {
                        if (eh == null || eh.SubEventTypeId != obj.Id) continue;
                    }
                    MyEvent eChild = new MyEvent();
                    eChild.ID = id++;
                    // The child shows the object on the other side of the link, looked up by ID in
                    // the model.
                    if (eventTypeFlag)
                    {
                        eChild.obj = WSContext.wsModel.GetDatabaseObjectByID(typeof(Pribeza.Quest2.CommonLibrary.Classes.SubEventType), eh.SubEventTypeId);
                    }
                    else
                    {
                        eChild.obj = WSContext.wsModel.GetDatabaseObjectByID(typeof(Pribeza.Quest2.CommonLibrary.Classes.EventType), eh.EventTypeId);
                    }
                    eChild.ParentID = parentID;
                    eChild.IdLink = eh.ID;
                    // A link already stored in the template's filter starts checked; any child
                    // left unchecked clears flagCheck.
                    if (eRTemplate.FindObjectById(typeof (Pribeza.Quest2.CommonLibrary.Classes.Link_EventTypeAndSubEventType), eh.ID))
                    {
                        eChild.CheckFlag = en_Check.Checked;
                        flagUnCheck = true;
                    }
                    else
                    {
                        flagCheck = false;
                    }
                    arrEventTypeAndSubEventType.Add(eChild);
                }
                // Head state from its children: all checked gives Checked, some checked gives
                // Indeterminate, and none checked gives Unchecked, which also covers a head with
                // no children. For example, three linked children with two stored in the template
                // give Indeterminate.
                if (flagUnCheck && flagCheck != false)
                {
                    eHead.CheckFlag = en_Check.Checked;
                }
                else if (flagUnCheck && flagCheck == false)
                {
                    eHead.CheckFlag = en_Check.Indeterminate;
                }
                else if (flagUnCheck == false)
                {
                    eHead.CheckFlag = en_Check.Unchecked;
                }
            }
            // When the template has no stored link list, or the list is empty, every head and
            // child is checked, so a template without an event selection opens with everything
            // chosen.
            if (!(eRTemplate.Filter.ListObjID[typeof(Pribeza.Quest2.CommonLibrary.Classes.Link_EventTypeAndSubEventType)]
                is ArrayList) ||
                ((eRTemplate.Filter.ListObjID[typeof(Pribeza.Quest2.CommonLibrary.Classes.Link_EventTypeAndSubEventType)]
                as ArrayList).Count == 0))
            {
                foreach (MyEvent eHead in arrEventTypeAndSubEventType)
                {
                    eHead.CheckFlag = en_Check.Checked;
                }
            }
			// The caller gets the field itself, so binding it to the tree makes the tree edit
			// these same row objects.
			return arrEventTypeAndSubEventType;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Returns the view created in the constructor.
		/// </summary>
		protected override View GetCurrentView()
		{
			return myView;
		}

		/// <summary>
		/// Loads the template into every tab. Order matters at the end: the direct call to
		/// radioButtonReportSubtype_Event_CheckedChanged selects the tab flow and rebuilds the
		/// event tree, and only after that are the period and subtype handlers attached. Attaching
		/// them earlier would let the radio button assignments below rewrite PeriodType, dates and
		/// the event tree while the template is only partly loaded.
		/// </summary>
		protected override void DataToEditor(Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject dbObj)
		{
            myView.MyEditor = this;

			// dbObj has to be an EventReportTemplate; any other type gives null here.
			this.eRTemplate = dbObj as Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate;
			
			//Строка "Имя"
			textBoxReportName.Text = eRTemplate.Name;
			//Строка "Описание"
			textBoxDescription.Text = eRTemplate.Description;
			//Время для таймаута
			numQueryTimeout.Value = eRTemplate.QueryTimeout;

			// A subtype other than the two listed leaves both buttons as they were, with the event
			// report button checked by the designer code.
			switch( eRTemplate.ReportSubType )
			{
				case Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate.en_ReportSubType.Normal:
					radioButtonReportSubtype_Event.Checked = true;
					break;
				case Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate.en_ReportSubType.PassageCount:
					radioButtonReportSubtype_PassageCount.Checked = true;
					break;
			}

			//Время
            questDateTimeControlFrom.EditValue = ((Pribeza.Quest2.CommonLibrary.Classes.BaseReportTemplate)eRTemplate).DateFrom;
            questDateTimeControlTo.EditValue = eRTemplate.DateTo;
            // The month picker takes DateFrom, so for a custom month the stored start date picks
            // the month shown.
            dateMonth.Value = eRTemplate.DateFrom;

			switch (eRTemplate.PeriodType)
			{
				case Pribeza.Quest2.CommonLibrary.Classes.PeriodType.CurrentDay:
					radioButtonCurrentDay.Checked = true;
					break;
				case Pribeza.Quest2.CommonLibrary.Classes.PeriodType.PriorDay:
					radioButtonPreviousDay.Checked =true;
					break;
				case Pribeza.Quest2.CommonLibrary.Classes.PeriodType.CurrentWeek:
					radioButtonCurrentWeek.Checked = true;
					break;
				case Pribeza.Quest2.CommonLibrary.Classes.PeriodType.PriorWeek:
					radioButtonPreviousWeek.Checked = true;
					break;
				case Pribeza.Quest2.CommonLibrary.Classes.PeriodType.PriorMonth:
					radioButtonPreviousMonth.Checked = true;
					break;
				case Pribeza.Quest2.CommonLibrary.Classes.PeriodType.DateTimeInterval:
					radioButtonSetPeriod.Checked = true;
					break;
				case Pribeza.Quest2.CommonLibrary.Classes.PeriodType.CustomMonth:
					radioButtonSetMonth.Checked = true;
					break;
			}
			// Only the picker that matches the chosen button stays editable: the From/To pair for
			// a set interval, the month picker for a set month.
			panelPeriod.Enabled = radioButtonSetPeriod.Checked;
			panelMonth.Enabled = radioButtonSetMonth.Checked;

			//Тип событий или подтипов событий
			radioButtonSubEventType.Checked = (eRTemplate.EventTypeOrSubEventTypeId == Int16.Parse(this.radioButtonSubEventType.Tag.ToString()));
            // The stored id is compared with the subtype button's Tag of 2; any other value,
            // including 1 from the event-type button, shows the event-type view.
            radioButtonEventType.Checked = !radioButtonSubEventType.Checked;
            treeListEvent.DataSource = GetLinkEventType(radioButtonEventType.Checked, eRTemplate.ReportSubType);

			//Параметры пользователей
			if (eRTemplate.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.User)).Count != 0)
			{
				// Each stored user ID for which GetDatabaseDeletedObjectByID returns null goes
				// into the model's user link list, which EditorToData later copies back as the
				// selection. A nonempty stored list selects the choose-users mode.
				foreach (int link in eRTemplate.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.User)))
				{
					if (WSContext.wsModel.GetDatabaseDeletedObjectByID(typeof(Pribeza.Quest2.CommonLibrary.Classes.User), link) == null)
					{
						WSContext.wsModel.GetDatabaseObjectLinkList(typeof(Pribeza.Quest2.CommonLibrary.Classes.User)).Add(link);
					}
				}
				radioButtonChoiceUser.Checked = true;
			}
			else
			{
				radioButtonAllUser.Checked = true;
			}
			// The grid is hidden in all-users mode; radioButtonAllUser_CheckedChanged keeps that
			// in step afterwards.
			gridControlUser.DataSource = WSContext.wsModel.GetDatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.User));
			gridControlUser.Visible = !radioButtonAllUser.Checked;

			//Параметры операторов
			if (eRTemplate.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.Operator)).Count != 0)
			{
				// Operator IDs go into the model's operator link list without the deleted-object
				// test used for users.
				foreach (int link in eRTemplate.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.Operator)))
				{
					WSContext.wsModel.GetDatabaseObjectLinkList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Operator)).Add(link);
				}
				radioButtonChoiceOperator.Checked = true;
			}
			else
			{
				radioButtonAllOperator.Checked = true;
			}
			gridControlOperator.DataSource = WSContext.wsModel.GetDatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Operator));
			gridControlOperator.Visible = !radioButtonAllOperator.Checked;

			//Параметры Устройств
			DataToEditor_DeviceAndItems(eRTemplate);
            DataToEditor_APList(eRTemplate);

            // Called directly with null arguments to choose the tab flow for the loaded subtype
            // and rebuild the event tree. Through radioButtonEventType_CheckedChanged this also
            // runs EditorToData, which writes the just-loaded control values back into the
            // template.
            radioButtonReportSubtype_Event_CheckedChanged(null, null);

			//RadioButton
			this.radioButtonEventType.CheckedChanged += new EventHandler(radioButtonEventType_CheckedChanged);
			// All period buttons share one handler, which reads whichever button is checked at
			// that moment.
			this.radioButtonSetPeriod.CheckedChanged += new EventHandler(this.radioButtonCurrentDay_CheckedChanged);
			this.radioButtonPreviousMonth.CheckedChanged += new EventHandler(this.radioButtonCurrentDay_CheckedChanged);
			this.radioButtonPreviousWeek.CheckedChanged += new EventHandler(this.radioButtonCurrentDay_CheckedChanged);
			this.radioButtonCurrentWeek.CheckedChanged += new EventHandler(this.radioButtonCurrentDay_CheckedChanged);
			this.radioButtonPreviousDay.CheckedChanged += new EventHandler(this.radioButtonCurrentDay_CheckedChanged);
			this.radioButtonCurrentDay.CheckedChanged += new EventHandler(this.radioButtonCurrentDay_CheckedChanged);
			this.radioButtonSetMonth.CheckedChanged += new EventHandler(this.radioButtonCurrentDay_CheckedChanged);

            // Both subtype buttons share one handler; see
            // radioButtonReportSubtype_Event_CheckedChanged.
            this.radioButtonReportSubtype_Event.CheckedChanged += new EventHandler(this.radioButtonReportSubtype_Event_CheckedChanged);
            this.radioButtonReportSubtype_PassageCount.CheckedChanged += new EventHandler(this.radioButtonReportSubtype_Event_CheckedChanged);

			//Focus
			textBoxReportName.SelectAll();
			// The name is selected and focused, so typing replaces it at once.
			textBoxReportName.Focus();
		}

        /// <summary>
        /// Replaces the template's device server, device, item and business logical server links
        /// with the checked nodes of the device tree. Each ID is stored under the element's runtime
        /// type, and DataToEditor_DeviceAndItems matches derived types when it reads them back.
        /// </summary>
        private void EditorToData_DeviceAndItems(Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate rep)
        {
            rep.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.DeviceServer)).Clear();
            rep.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.Device)).Clear();
            rep.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.Item)).Clear();
            rep.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.BusinessLogicalServer)).Clear();

            foreach (ConfigElement node in arrItems)
            {
                if (node.CheckFlag == en_Check.Checked)
                    rep.GetRequestLinkByType(node.Element.GetType()).Add(node.Element.ID);
            }
        }

        /// <summary>
        /// Used for passage-count reports. It clears the same four link lists as the device path
        /// and then stores the ID of each selected access point under Item, so device-tree choices
        /// are not kept for this subtype. A row with no wrapped object adds -1.
        /// </summary>
        private void EditorToData_APList(Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate rep)
        {
            rep.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.DeviceServer)).Clear();
            rep.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.Device)).Clear();
            rep.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.Item)).Clear();
            rep.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.BusinessLogicalServer)).Clear();

            // The grid's source is the APInfo list built by DataToEditor_APList.
            ArrayList aps = (ArrayList)this.gridControlAccessPoint.DataSource;
            foreach( APInfo info in aps )
            {
                if (info.Selected)
                    rep.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.Item)).Add(info.ItemID);
            }
        }

        /// <summary>
        /// Lists every non-null access point from the model as an APInfo row and binds the new list
        /// to the grid. An object that is not a DatabaseObjectWithName gets a null Item, so its row
        /// shows an empty name.
        /// </summary>
        private void DataToEditor_APList(Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate rep)
        {
            DatabaseObjectList APs = WSContext.wsModel.GetDatabaseObjectList( typeof( AccessPointBase ) );
            ArrayList freeAPs = new ArrayList();
            foreach( WSDatabaseObject obj in APs )
            {
                if ( obj == null )
                    continue;

                APInfo info = new APInfo();
                info.Item = obj as DatabaseObjectWithName;
                // IndexOf returns -1 when the ID is not among the stored Item links, which leaves
                // the row unselected.
                info.Selected = ( eRTemplate.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.Item)).IndexOf( obj.ID ) != -1 );

                freeAPs.Add( info );
            }
            gridControlAccessPoint.DataSource = freeAPs;
            // RefreshDataSource makes the grid read the new rows.
            gridControlAccessPoint.RefreshDataSource();
        }

        /// <summary>
        /// Marks the device-tree nodes whose element is stored in the template under one of four
        /// types. For each stored ID it scans arrItems for a node of that type, or of a type
        /// derived from it, with the same ID. It checks the first match and stops, so the work
        /// grows with stored IDs times nodes.
        /// </summary>
        private void DataToEditor_DeviceAndItems(Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate rep)
		{
			foreach (ConfigElement node in arrItems) //Пометка всех элементов как НЕвыделенные
            {
                node.CheckFlag = en_Check.Unchecked;
            }

            Type[] typeConfigElement = { typeof(Pribeza.Quest2.CommonLibrary.Classes.DeviceServer), 
				typeof(Pribeza.Quest2.CommonLibrary.Classes.BusinessLogicalServer),
				typeof(Pribeza.Quest2.CommonLibrary.Classes.Item),
				typeof(Pribeza.Quest2.CommonLibrary.Classes.Device)};

			foreach (Type type in typeConfigElement)
			{
				// A type with no stored links skips the scan.
				if (eRTemplate.GetRequestLinkByType(type).Count != 0) //Если по типу были выбранные 
				{
					foreach (int link in eRTemplate.GetRequestLinkByType(type)) 
                    {
                        foreach (ConfigElement node in arrItems) //Пометка в сетке тех элементов, которые выделены
                        {
                            if (node.Element.GetType() == type ||
                                node.Element.GetType().IsSubclassOf(type))
                            {
                                if (node.Element.ID == link)
                                {
                                    node.CheckFlag = en_Check.Checked;
                                    break;
                                }
                            }
                        }
                    }
				}
			}

            // Binding and expanding come after the flags are set, so the tree opens showing the
            // final states.
            treeListConfig.DataSource = arrItems;
            treeListConfig.ExpandAll();
		}

        /// <summary>
        /// Writes the whole editor state into dbObj. The view-switch handler and the report button
        /// also call it with eRTemplate, so it must leave the template complete at any point in the
        /// wizard.
        /// </summary>
        protected override void EditorToData(Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject dbObj)
		{
			// PostEditor commits any cell still being edited in the grids and trees, so a check
			// box the user has just clicked is in the bound data before it is read below.
			gridViewOperator.PostEditor();
			gridViewUser.PostEditor();
            treeListConfig.PostEditor();
            treeListEvent.PostEditor();

			// This local shadows the eRTemplate field; everything below writes to dbObj.
			Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate eRTemplate = dbObj as Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate;
			eRTemplate.Name = textBoxReportName.Text;

			//Description
			eRTemplate.Description = textBoxDescription.Text;
			//Период времени
            if (radioButtonReportSubtype_PassageCount.Checked)
            {
                eRTemplate.ReportSubType = Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate.en_ReportSubType.PassageCount;
            }
            else if (radioButtonReportSubtype_Event.Checked)
            {
                eRTemplate.ReportSubType = Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate.en_ReportSubType.Normal;
            }
			// Each preset stores its button's Tag as PeriodTypeId; for example, the previous-week
			// button stores 4. Only the interval and month choices also write dates.
			if (radioButtonCurrentDay.Checked)
			{
				eRTemplate.PeriodTypeId = int.Parse(this.radioButtonCurrentDay.Tag.ToString());
			}
			else if (radioButtonPreviousDay.Checked)
			{
				eRTemplate.PeriodTypeId = int.Parse(this.radioButtonPreviousDay.Tag.ToString());
			}
			else if (radioButtonCurrentWeek.Checked)
			{
				eRTemplate.PeriodTypeId = int.Parse(this.radioButtonCurrentWeek.Tag.ToString());
			}
			else if (radioButtonPreviousWeek.Checked)
			{
				eRTemplate.PeriodTypeId = int.Parse(this.radioButtonPreviousWeek.Tag.ToString());
			}
			else if (radioButtonPreviousMonth.Checked)
			{
				eRTemplate.PeriodTypeId = int.Parse(this.radioButtonPreviousMonth.Tag.ToString());
			}
			else if (radioButtonSetPeriod.Checked)
			{
				eRTemplate.PeriodTypeId = int.Parse(this.radioButtonSetPeriod.Tag.ToString());
				eRTemplate.DateFrom = questDateTimeControlFrom.EditValue;
				eRTemplate.DateTo = questDateTimeControlTo.EditValue;
			}
			else if (radioButtonSetMonth.Checked)
			{
                // The month choice sets PeriodType directly and stores the picked date as both
                // DateFrom and DateTo.
                eRTemplate.PeriodType = PeriodType.CustomMonth;
				eRTemplate.DateFrom = eRTemplate.DateTo = dateMonth.Value;
			}
			// The spinner limits the value to 0 through 3000 and shows no decimals, so the
			// conversion always fits an int.
			eRTemplate.QueryTimeout = Decimal.ToInt32( numQueryTimeout.Value);
			
			// Event links are rebuilt from scratch. Only checked children are stored, identified
			// by IdLink; heads carry -1 and are skipped, so a checked head counts only through its
			// children.
			eRTemplate.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.Link_EventTypeAndSubEventType)).Clear();
            foreach (MyEvent node in arrEventTypeAndSubEventType)
            {
                if (node.CheckFlag == en_Check.Checked &&
                    node.IdLink != -1)
                {
                    eRTemplate.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.Link_EventTypeAndSubEventType)).Add(
                        node.IdLink);
                }
            }
			//Тип событий или подтипов событий
			if (radioButtonEventType.Checked)
			{
				// The stored id is the Tag of the chosen view's button, 1 for event types and 2
				// for subtypes; DataToEditor reads it back the same way.
				eRTemplate.EventTypeOrSubEventTypeId = Int16.Parse(this.radioButtonEventType.Tag.ToString());
			}
			else
			{
				eRTemplate.EventTypeOrSubEventTypeId = Int16.Parse(this.radioButtonSubEventType.Tag.ToString());
			}

			//ParametersTemplate - User
            eRTemplate.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.User)).Clear();
            // In all-users mode the list stays empty, and an empty list is what DataToEditor reads
            // as all users.
            if (!radioButtonAllUser.Checked)
			{
				foreach (int num in WSContext.wsModel.GetDatabaseObjectLinkList(typeof(Pribeza.Quest2.CommonLibrary.Classes.User)))
				{
					eRTemplate.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.User)).Add(num);
				}
			}

			//ParametersTemplate - Operator
            eRTemplate.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.Operator)).Clear();
            // Same rule for operators: an empty list means all operators.
            if (!radioButtonAllOperator.Checked)
			{
				foreach (int num in WSContext.wsModel.GetDatabaseObjectLinkList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Operator)))
				{
					eRTemplate.GetRequestLinkByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.Operator)).Add(num);
				}
			}

            // Only the active subtype's device or access-point choice is written. Both paths first
            // clear the same four link lists, so the inactive subtype's choices are dropped.
            switch (eRTemplate.ReportSubType)
            {
                case Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate.en_ReportSubType.PassageCount:
                    EditorToData_APList(eRTemplate);
                    break;

                case Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate.en_ReportSubType.Normal:
                    EditorToData_DeviceAndItems(eRTemplate);
                    break;
            }
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Editor_EventReportTemplate));
            this.tabPageDescription = new System.Windows.Forms.TabPage();
            this.groupBoxDescription = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonReportSubtype_PassageCount = new System.Windows.Forms.RadioButton();
            this.radioButtonReportSubtype_Event = new System.Windows.Forms.RadioButton();
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.labelQueryTimeout = new System.Windows.Forms.Label();
            this.numQueryTimeout = new System.Windows.Forms.NumericUpDown();
            this.textBoxDescription = new DevExpress.XtraEditors.TextEdit();
            this.textBoxReportName = new DevExpress.XtraEditors.TextEdit();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelReportName = new System.Windows.Forms.Label();
            this.tabPageEvent = new System.Windows.Forms.TabPage();
            this.groupBoxEvent = new System.Windows.Forms.GroupBox();
            this.treeListEvent = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnEvent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnCheckFlag = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageListCheking = new System.Windows.Forms.ImageList(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_btnUnselectAll = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.radioButtonSubEventType = new System.Windows.Forms.RadioButton();
            this.radioButtonEventType = new System.Windows.Forms.RadioButton();
            this.tabPageUser = new System.Windows.Forms.TabPage();
            this.groupBoxUser = new System.Windows.Forms.GroupBox();
            this.gridControlUser = new DevExpress.XtraGrid.GridControl();
            this.gridViewUser = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumnUserNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMiddleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDepartmentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButtonChoiceUser = new System.Windows.Forms.RadioButton();
            this.radioButtonAllUser = new System.Windows.Forms.RadioButton();
            this.tabPageOperator = new System.Windows.Forms.TabPage();
            this.groupBoxOperator = new System.Windows.Forms.GroupBox();
            this.gridControlOperator = new DevExpress.XtraGrid.GridControl();
            this.gridViewOperator = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnCheckFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumnLogin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnRole = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButtonChoiceOperator = new System.Windows.Forms.RadioButton();
            this.radioButtonAllOperator = new System.Windows.Forms.RadioButton();
            this.tabPageDevice = new System.Windows.Forms.TabPage();
            this.groupBoxDevice = new System.Windows.Forms.GroupBox();
            this.treeListConfig = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnConfig = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnCheck = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.buttonMakeReport = new DevExpress.XtraEditors.SimpleButton();
            this.tabPagePeriod = new System.Windows.Forms.TabPage();
            this.groupBoxPeriod = new System.Windows.Forms.GroupBox();
            this.panelMonth = new System.Windows.Forms.Panel();
            this.dateMonth = new System.Windows.Forms.DateTimePicker();
            this.panelPeriod = new System.Windows.Forms.Panel();
            this.questDateTimeControlTo = new Pribeza.Quest2.WorkStation.Control.QuestDateTimeControl();
            this.questDateTimeControlFrom = new Pribeza.Quest2.WorkStation.Control.QuestDateTimeControl();
            this.labelFrom = new System.Windows.Forms.Label();
            this.labelTo = new System.Windows.Forms.Label();
            this.radioButtonSetPeriod = new System.Windows.Forms.RadioButton();
            this.radioButtonPreviousMonth = new System.Windows.Forms.RadioButton();
            this.radioButtonPreviousWeek = new System.Windows.Forms.RadioButton();
            this.radioButtonCurrentWeek = new System.Windows.Forms.RadioButton();
            this.radioButtonPreviousDay = new System.Windows.Forms.RadioButton();
            this.radioButtonCurrentDay = new System.Windows.Forms.RadioButton();
            this.radioButtonSetMonth = new System.Windows.Forms.RadioButton();
            this.tabPageAccessPoint = new System.Windows.Forms.TabPage();
            this.groupBoxAP = new System.Windows.Forms.GroupBox();
            this.gridControlAccessPoint = new DevExpress.XtraGrid.GridControl();
            this.gridViewAP = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Check = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox_Schedule = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.panelFreeAP = new System.Windows.Forms.Panel();
            this.simpleButtonUnselectAllAP = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelectAllAP = new DevExpress.XtraEditors.SimpleButton();
            this.labelFreeAP = new System.Windows.Forms.Label();
            this.gridColumn_AccessPoint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabControlWizard.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageDescription.SuspendLayout();
            this.groupBoxDescription.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQueryTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxReportName.Properties)).BeginInit();
            this.tabPageEvent.SuspendLayout();
            this.groupBoxEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListEvent)).BeginInit();
            this.panel4.SuspendLayout();
            this.tabPageUser.SuspendLayout();
            this.groupBoxUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabPageOperator.SuspendLayout();
            this.groupBoxOperator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabPageDevice.SuspendLayout();
            this.groupBoxDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListConfig)).BeginInit();
            this.tabPagePeriod.SuspendLayout();
            this.groupBoxPeriod.SuspendLayout();
            this.panelMonth.SuspendLayout();
            this.panelPeriod.SuspendLayout();
            this.tabPageAccessPoint.SuspendLayout();
            this.groupBoxAP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAccessPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Schedule)).BeginInit();
            this.panelFreeAP.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlWizard
            // 
            this.tabControlWizard.Controls.Add(this.tabPageDescription);
            this.tabControlWizard.Controls.Add(this.tabPageEvent);
            this.tabControlWizard.Controls.Add(this.tabPageUser);
            this.tabControlWizard.Controls.Add(this.tabPageOperator);
            this.tabControlWizard.Controls.Add(this.tabPageDevice);
            this.tabControlWizard.Controls.Add(this.tabPagePeriod);
            this.tabControlWizard.Controls.Add(this.tabPageAccessPoint);
            this.tabControlWizard.Name = "tabControlWizard";
            // 
            // buttonOK
            // 
            this.buttonOK.Name = "buttonOK";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonMakeReport);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Controls.SetChildIndex(this.buttonMakeReport, 0);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Name = "buttonCancel";
            // 
            // tabPageDescription
            // 
            this.tabPageDescription.Controls.Add(this.groupBoxDescription);
            this.tabPageDescription.Location = new System.Drawing.Point(4, 25);
            this.tabPageDescription.Name = "tabPageDescription";
            this.tabPageDescription.Size = new System.Drawing.Size(626, 399);
            this.tabPageDescription.TabIndex = 0;
            this.tabPageDescription.Text = "Описание";
            // 
            // groupBoxDescription
            // 
            this.groupBoxDescription.Controls.Add(this.groupBox2);
            this.groupBoxDescription.Controls.Add(this.groupBoxParameters);
            this.groupBoxDescription.Controls.Add(this.textBoxDescription);
            this.groupBoxDescription.Controls.Add(this.textBoxReportName);
            this.groupBoxDescription.Controls.Add(this.labelDescription);
            this.groupBoxDescription.Controls.Add(this.labelReportName);
            this.groupBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDescription.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDescription.Name = "groupBoxDescription";
            this.groupBoxDescription.Size = new System.Drawing.Size(626, 399);
            this.groupBoxDescription.TabIndex = 0;
            this.groupBoxDescription.TabStop = false;
            this.groupBoxDescription.Text = "Общая &информация";
            this.groupBoxDescription.Enter += new System.EventHandler(this.groupBoxDescription_Enter);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonReportSubtype_PassageCount);
            this.groupBox2.Controls.Add(this.radioButtonReportSubtype_Event);
            this.groupBox2.Location = new System.Drawing.Point(17, 131);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(592, 109);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "&Тип отчета";
            // 
            // radioButtonReportSubtype_PassageCount
            // 
            this.radioButtonReportSubtype_PassageCount.Location = new System.Drawing.Point(16, 48);
            this.radioButtonReportSubtype_PassageCount.Name = "radioButtonReportSubtype_PassageCount";
            this.radioButtonReportSubtype_PassageCount.Size = new System.Drawing.Size(208, 24);
            this.radioButtonReportSubtype_PassageCount.TabIndex = 5;
            this.radioButtonReportSubtype_PassageCount.Text = "Число проходов";
            // 
            // radioButtonReportSubtype_Event
            // 
            this.radioButtonReportSubtype_Event.Checked = true;
            this.radioButtonReportSubtype_Event.Location = new System.Drawing.Point(16, 24);
            this.radioButtonReportSubtype_Event.Name = "radioButtonReportSubtype_Event";
            this.radioButtonReportSubtype_Event.Size = new System.Drawing.Size(208, 24);
            this.radioButtonReportSubtype_Event.TabIndex = 4;
            this.radioButtonReportSubtype_Event.TabStop = true;
            this.radioButtonReportSubtype_Event.Text = "Отчет по событиям";
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.labelQueryTimeout);
            this.groupBoxParameters.Controls.Add(this.numQueryTimeout);
            this.groupBoxParameters.Location = new System.Drawing.Point(16, 248);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(592, 136);
            this.groupBoxParameters.TabIndex = 4;
            this.groupBoxParameters.TabStop = false;
            this.groupBoxParameters.Text = "Па&раметры";
            // 
            // labelQueryTimeout
            // 
            this.labelQueryTimeout.Location = new System.Drawing.Point(16, 24);
            this.labelQueryTimeout.Name = "labelQueryTimeout";
            this.labelQueryTimeout.Size = new System.Drawing.Size(352, 20);
            this.labelQueryTimeout.TabIndex = 3;
            this.labelQueryTimeout.Text = "Максимальное время ожидания выполнения запроса к БД (мин):";
            this.labelQueryTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numQueryTimeout
            // 
            this.numQueryTimeout.Location = new System.Drawing.Point(376, 24);
            this.numQueryTimeout.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numQueryTimeout.Name = "numQueryTimeout";
            this.numQueryTimeout.Size = new System.Drawing.Size(56, 20);
            this.numQueryTimeout.TabIndex = 2;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.EditValue = "";
            this.textBoxDescription.Location = new System.Drawing.Point(16, 88);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(592, 20);
            this.textBoxDescription.TabIndex = 3;
            this.textBoxDescription.EditValueChanged += new System.EventHandler(this.textBoxDescription_EditValueChanged);
            // 
            // textBoxReportName
            // 
            this.textBoxReportName.EditValue = "";
            this.textBoxReportName.Location = new System.Drawing.Point(16, 40);
            this.textBoxReportName.Name = "textBoxReportName";
            this.textBoxReportName.Size = new System.Drawing.Size(320, 20);
            this.textBoxReportName.TabIndex = 1;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(16, 72);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(60, 16);
            this.labelDescription.TabIndex = 2;
            this.labelDescription.Text = "О&писание:";
            this.labelDescription.Click += new System.EventHandler(this.labelDescription_Click);
            // 
            // labelReportName
            // 
            this.labelReportName.AutoSize = true;
            this.labelReportName.Location = new System.Drawing.Point(16, 24);
            this.labelReportName.Name = "labelReportName";
            this.labelReportName.Size = new System.Drawing.Size(86, 16);
            this.labelReportName.TabIndex = 0;
            this.labelReportName.Text = "&Наименование:";
            // 
            // tabPageEvent
            // 
            this.tabPageEvent.Controls.Add(this.groupBoxEvent);
            this.tabPageEvent.Location = new System.Drawing.Point(4, 25);
            this.tabPageEvent.Name = "tabPageEvent";
            this.tabPageEvent.Size = new System.Drawing.Size(626, 399);
            this.tabPageEvent.TabIndex = 1;
            this.tabPageEvent.Text = "События";
            // 
            // groupBoxEvent
            // 
            this.groupBoxEvent.Controls.Add(this.treeListEvent);
            this.groupBoxEvent.Controls.Add(this.panel4);
            this.groupBoxEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEvent.Location = new System.Drawing.Point(0, 0);
            this.groupBoxEvent.Name = "groupBoxEvent";
            this.groupBoxEvent.Size = new System.Drawing.Size(626, 399);
            this.groupBoxEvent.TabIndex = 0;
            this.groupBoxEvent.TabStop = false;
            this.groupBoxEvent.Text = "События";
            // 
            // treeListEvent
            // 
            this.treeListEvent.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnEvent,
            this.treeListColumnCheckFlag});
            this.treeListEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListEvent.Location = new System.Drawing.Point(3, 64);
            this.treeListEvent.Name = "treeListEvent";
            this.treeListEvent.OptionsPrint.PrintHorzLines = false;
            this.treeListEvent.OptionsPrint.PrintVertLines = false;
            this.treeListEvent.OptionsView.ShowHorzLines = false;
            this.treeListEvent.OptionsView.ShowVertLines = false;
            this.treeListEvent.Size = new System.Drawing.Size(620, 332);
            this.treeListEvent.StateImageList = this.imageListCheking;
            this.treeListEvent.TabIndex = 1;
            this.treeListEvent.TabStop = false;
            this.treeListEvent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListEvent_MouseDown);
            this.treeListEvent.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeListEvent_GetStateImage);
            this.treeListEvent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeListEvent_KeyDown);
            // 
            // treeListColumnEvent
            // 
            this.treeListColumnEvent.Caption = "События";
            this.treeListColumnEvent.FieldName = "Name";
            this.treeListColumnEvent.MinWidth = 275;
            this.treeListColumnEvent.Name = "treeListColumnEvent";
            this.treeListColumnEvent.OptionsColumn.AllowFocus = false;
            this.treeListColumnEvent.OptionsColumn.AllowMove = false;
            this.treeListColumnEvent.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnEvent.OptionsColumn.ReadOnly = true;
            this.treeListColumnEvent.VisibleIndex = 0;
            this.treeListColumnEvent.Width = 224;
            // 
            // treeListColumnCheckFlag
            // 
            this.treeListColumnCheckFlag.Caption = "CheckFlag";
            this.treeListColumnCheckFlag.FieldName = "CheckFlag";
            this.treeListColumnCheckFlag.Name = "treeListColumnCheckFlag";
            this.treeListColumnCheckFlag.OptionsColumn.AllowMove = false;
            this.treeListColumnCheckFlag.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnCheckFlag.OptionsColumn.AllowSize = false;
            this.treeListColumnCheckFlag.OptionsColumn.AllowSort = false;
            this.treeListColumnCheckFlag.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // imageListCheking
            // 
            this.imageListCheking.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListCheking.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCheking.ImageStream")));
            this.imageListCheking.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.m_btnUnselectAll);
            this.panel4.Controls.Add(this.m_btnSelectAll);
            this.panel4.Controls.Add(this.radioButtonSubEventType);
            this.panel4.Controls.Add(this.radioButtonEventType);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 16);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(620, 48);
            this.panel4.TabIndex = 0;
            // 
            // m_btnUnselectAll
            // 
            this.m_btnUnselectAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_btnUnselectAll.Location = new System.Drawing.Point(520, 13);
            this.m_btnUnselectAll.Name = "m_btnUnselectAll";
            this.m_btnUnselectAll.Size = new System.Drawing.Size(88, 23);
            this.m_btnUnselectAll.TabIndex = 3;
            this.m_btnUnselectAll.Text = "Очистить все";
            this.m_btnUnselectAll.Click += new System.EventHandler(this.m_btnUnselectAll_Click);
            // 
            // m_btnSelectAll
            // 
            this.m_btnSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_btnSelectAll.Location = new System.Drawing.Point(424, 13);
            this.m_btnSelectAll.Name = "m_btnSelectAll";
            this.m_btnSelectAll.Size = new System.Drawing.Size(88, 23);
            this.m_btnSelectAll.TabIndex = 2;
            this.m_btnSelectAll.Text = "Выделить все";
            this.m_btnSelectAll.Click += new System.EventHandler(this.m_btnSelectAll_Click);
            // 
            // radioButtonSubEventType
            // 
            this.radioButtonSubEventType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radioButtonSubEventType.Location = new System.Drawing.Point(8, 25);
            this.radioButtonSubEventType.Name = "radioButtonSubEventType";
            this.radioButtonSubEventType.Size = new System.Drawing.Size(184, 16);
            this.radioButtonSubEventType.TabIndex = 1;
            this.radioButtonSubEventType.Tag = "2";
            this.radioButtonSubEventType.Text = "По типу";
            // 
            // radioButtonEventType
            // 
            this.radioButtonEventType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radioButtonEventType.Location = new System.Drawing.Point(8, 7);
            this.radioButtonEventType.Name = "radioButtonEventType";
            this.radioButtonEventType.Size = new System.Drawing.Size(176, 16);
            this.radioButtonEventType.TabIndex = 0;
            this.radioButtonEventType.Tag = "1";
            this.radioButtonEventType.Text = "По событию";
            // 
            // tabPageUser
            // 
            this.tabPageUser.Controls.Add(this.groupBoxUser);
            this.tabPageUser.Location = new System.Drawing.Point(4, 25);
            this.tabPageUser.Name = "tabPageUser";
            this.tabPageUser.Size = new System.Drawing.Size(626, 399);
            this.tabPageUser.TabIndex = 2;
            this.tabPageUser.Text = "Пользователи";
            // 
            // groupBoxUser
            // 
            this.groupBoxUser.Controls.Add(this.gridControlUser);
            this.groupBoxUser.Controls.Add(this.panel2);
            this.groupBoxUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxUser.Location = new System.Drawing.Point(0, 0);
            this.groupBoxUser.Name = "groupBoxUser";
            this.groupBoxUser.Size = new System.Drawing.Size(626, 399);
            this.groupBoxUser.TabIndex = 0;
            this.groupBoxUser.TabStop = false;
            this.groupBoxUser.Text = "Пользователи";
            // 
            // gridControlUser
            // 
            this.gridControlUser.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.gridControlUser.EmbeddedNavigator.Name = "";
            this.gridControlUser.Location = new System.Drawing.Point(3, 64);
            this.gridControlUser.MainView = this.gridViewUser;
            this.gridControlUser.Name = "gridControlUser";
            this.gridControlUser.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridControlUser.Size = new System.Drawing.Size(620, 332);
            this.gridControlUser.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControlUser.TabIndex = 1;
            this.gridControlUser.TabStop = false;
            this.gridControlUser.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewUser});
            this.gridControlUser.DoubleClick += new System.EventHandler(this.gridControlUser_DoubleClick);
            this.gridControlUser.Click += new System.EventHandler(this.gridControlUser_Click);
            // 
            // gridViewUser
            // 
            this.gridViewUser.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnCheck,
            this.gridColumnUserNumber,
            this.gridColumnLastName,
            this.gridColumnFirstName,
            this.gridColumnMiddleName,
            this.gridColumnDepartmentName});
            this.gridViewUser.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewUser.GridControl = this.gridControlUser;
            this.gridViewUser.Name = "gridViewUser";
            this.gridViewUser.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewUser.OptionsDetail.AllowZoomDetail = false;
            this.gridViewUser.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewUser.OptionsDetail.ShowDetailTabs = false;
            this.gridViewUser.OptionsDetail.SmartDetailExpand = false;
            this.gridViewUser.OptionsSelection.MultiSelect = true;
            this.gridViewUser.OptionsView.RowAutoHeight = true;
            this.gridViewUser.OptionsView.ShowAutoFilterRow = true;
            this.gridViewUser.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnLastName, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumnCheck
            // 
            this.gridColumnCheck.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumnCheck.FieldName = "CheckFlag";
            this.gridColumnCheck.Name = "gridColumnCheck";
            this.gridColumnCheck.Visible = true;
            this.gridColumnCheck.VisibleIndex = 0;
            this.gridColumnCheck.Width = 20;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridColumnUserNumber
            // 
            this.gridColumnUserNumber.Caption = "Таб. Номер";
            this.gridColumnUserNumber.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnUserNumber.FieldName = "UserNumber";
            this.gridColumnUserNumber.Name = "gridColumnUserNumber";
            this.gridColumnUserNumber.OptionsColumn.AllowFocus = false;
            this.gridColumnUserNumber.OptionsColumn.ReadOnly = true;
            this.gridColumnUserNumber.Visible = true;
            this.gridColumnUserNumber.VisibleIndex = 1;
            this.gridColumnUserNumber.Width = 84;
            // 
            // gridColumnLastName
            // 
            this.gridColumnLastName.Caption = "Фамилия";
            this.gridColumnLastName.FieldName = "GridLastName";
            this.gridColumnLastName.Name = "gridColumnLastName";
            this.gridColumnLastName.OptionsColumn.AllowFocus = false;
            this.gridColumnLastName.OptionsColumn.ReadOnly = true;
            this.gridColumnLastName.Visible = true;
            this.gridColumnLastName.VisibleIndex = 2;
            this.gridColumnLastName.Width = 124;
            // 
            // gridColumnFirstName
            // 
            this.gridColumnFirstName.Caption = "Имя";
            this.gridColumnFirstName.FieldName = "GridFirstName";
            this.gridColumnFirstName.Name = "gridColumnFirstName";
            this.gridColumnFirstName.OptionsColumn.AllowFocus = false;
            this.gridColumnFirstName.OptionsColumn.ReadOnly = true;
            this.gridColumnFirstName.Visible = true;
            this.gridColumnFirstName.VisibleIndex = 3;
            this.gridColumnFirstName.Width = 113;
            // 
            // gridColumnMiddleName
            // 
            this.gridColumnMiddleName.Caption = "Отчество";
            this.gridColumnMiddleName.FieldName = "GridMiddleName";
            this.gridColumnMiddleName.Name = "gridColumnMiddleName";
            this.gridColumnMiddleName.OptionsColumn.AllowFocus = false;
            this.gridColumnMiddleName.OptionsColumn.ReadOnly = true;
            this.gridColumnMiddleName.Visible = true;
            this.gridColumnMiddleName.VisibleIndex = 4;
            this.gridColumnMiddleName.Width = 103;
            // 
            // gridColumnDepartmentName
            // 
            this.gridColumnDepartmentName.Caption = "Подразделение";
            this.gridColumnDepartmentName.FieldName = "DepartmentName";
            this.gridColumnDepartmentName.Name = "gridColumnDepartmentName";
            this.gridColumnDepartmentName.OptionsColumn.AllowFocus = false;
            this.gridColumnDepartmentName.OptionsColumn.ReadOnly = true;
            this.gridColumnDepartmentName.Visible = true;
            this.gridColumnDepartmentName.VisibleIndex = 5;
            this.gridColumnDepartmentName.Width = 140;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButtonChoiceUser);
            this.panel2.Controls.Add(this.radioButtonAllUser);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(620, 48);
            this.panel2.TabIndex = 0;
            // 
            // radioButtonChoiceUser
            // 
            this.radioButtonChoiceUser.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radioButtonChoiceUser.Location = new System.Drawing.Point(8, 28);
            this.radioButtonChoiceUser.Name = "radioButtonChoiceUser";
            this.radioButtonChoiceUser.Size = new System.Drawing.Size(184, 16);
            this.radioButtonChoiceUser.TabIndex = 1;
            this.radioButtonChoiceUser.Text = "Выбрать пользователей";
            this.radioButtonChoiceUser.CheckedChanged += new System.EventHandler(this.radioButtonAllUser_CheckedChanged);
            // 
            // radioButtonAllUser
            // 
            this.radioButtonAllUser.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radioButtonAllUser.Location = new System.Drawing.Point(8, 8);
            this.radioButtonAllUser.Name = "radioButtonAllUser";
            this.radioButtonAllUser.Size = new System.Drawing.Size(176, 16);
            this.radioButtonAllUser.TabIndex = 0;
            this.radioButtonAllUser.Text = "Все пользователи";
            this.radioButtonAllUser.CheckedChanged += new System.EventHandler(this.radioButtonAllUser_CheckedChanged);
            // 
            // tabPageOperator
            // 
            this.tabPageOperator.Controls.Add(this.groupBoxOperator);
            this.tabPageOperator.Location = new System.Drawing.Point(4, 25);
            this.tabPageOperator.Name = "tabPageOperator";
            this.tabPageOperator.Size = new System.Drawing.Size(626, 399);
            this.tabPageOperator.TabIndex = 3;
            this.tabPageOperator.Text = "Операторы";
            // 
            // groupBoxOperator
            // 
            this.groupBoxOperator.Controls.Add(this.gridControlOperator);
            this.groupBoxOperator.Controls.Add(this.panel3);
            this.groupBoxOperator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxOperator.Location = new System.Drawing.Point(0, 0);
            this.groupBoxOperator.Name = "groupBoxOperator";
            this.groupBoxOperator.Size = new System.Drawing.Size(626, 399);
            this.groupBoxOperator.TabIndex = 0;
            this.groupBoxOperator.TabStop = false;
            this.groupBoxOperator.Text = "Операторы";
            // 
            // gridControlOperator
            // 
            this.gridControlOperator.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.gridControlOperator.EmbeddedNavigator.Name = "";
            this.gridControlOperator.Location = new System.Drawing.Point(3, 64);
            this.gridControlOperator.MainView = this.gridViewOperator;
            this.gridControlOperator.Name = "gridControlOperator";
            this.gridControlOperator.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit2});
            this.gridControlOperator.Size = new System.Drawing.Size(620, 332);
            this.gridControlOperator.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControlOperator.TabIndex = 1;
            this.gridControlOperator.TabStop = false;
            this.gridControlOperator.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewOperator});
            // 
            // gridViewOperator
            // 
            this.gridViewOperator.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnCheckFlag,
            this.gridColumnLogin,
            this.gridColumnRole,
            this.gridColumnUser});
            this.gridViewOperator.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewOperator.GridControl = this.gridControlOperator;
            this.gridViewOperator.Name = "gridViewOperator";
            this.gridViewOperator.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewOperator.OptionsDetail.AllowZoomDetail = false;
            this.gridViewOperator.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewOperator.OptionsDetail.ShowDetailTabs = false;
            this.gridViewOperator.OptionsDetail.SmartDetailExpand = false;
            this.gridViewOperator.OptionsView.RowAutoHeight = true;
            this.gridViewOperator.OptionsView.ShowAutoFilterRow = true;
            // 
            // gridColumnCheckFlag
            // 
            this.gridColumnCheckFlag.ColumnEdit = this.repositoryItemCheckEdit2;
            this.gridColumnCheckFlag.FieldName = "CheckFlag";
            this.gridColumnCheckFlag.Name = "gridColumnCheckFlag";
            this.gridColumnCheckFlag.Visible = true;
            this.gridColumnCheckFlag.VisibleIndex = 0;
            this.gridColumnCheckFlag.Width = 22;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // gridColumnLogin
            // 
            this.gridColumnLogin.Caption = "Логин";
            this.gridColumnLogin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnLogin.FieldName = "Login";
            this.gridColumnLogin.Name = "gridColumnLogin";
            this.gridColumnLogin.OptionsColumn.AllowFocus = false;
            this.gridColumnLogin.OptionsColumn.ReadOnly = true;
            this.gridColumnLogin.Visible = true;
            this.gridColumnLogin.VisibleIndex = 1;
            this.gridColumnLogin.Width = 132;
            // 
            // gridColumnRole
            // 
            this.gridColumnRole.Caption = "Роль";
            this.gridColumnRole.FieldName = "RoleName";
            this.gridColumnRole.Name = "gridColumnRole";
            this.gridColumnRole.OptionsColumn.AllowFocus = false;
            this.gridColumnRole.OptionsColumn.ReadOnly = true;
            this.gridColumnRole.Visible = true;
            this.gridColumnRole.VisibleIndex = 2;
            this.gridColumnRole.Width = 136;
            // 
            // gridColumnUser
            // 
            this.gridColumnUser.Caption = "Пользователь с которым связан оператор";
            this.gridColumnUser.FieldName = "MyUserName";
            this.gridColumnUser.Name = "gridColumnUser";
            this.gridColumnUser.OptionsColumn.AllowFocus = false;
            this.gridColumnUser.OptionsColumn.ReadOnly = true;
            this.gridColumnUser.Visible = true;
            this.gridColumnUser.VisibleIndex = 3;
            this.gridColumnUser.Width = 166;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButtonChoiceOperator);
            this.panel3.Controls.Add(this.radioButtonAllOperator);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(620, 48);
            this.panel3.TabIndex = 0;
            // 
            // radioButtonChoiceOperator
            // 
            this.radioButtonChoiceOperator.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radioButtonChoiceOperator.Location = new System.Drawing.Point(8, 28);
            this.radioButtonChoiceOperator.Name = "radioButtonChoiceOperator";
            this.radioButtonChoiceOperator.Size = new System.Drawing.Size(184, 16);
            this.radioButtonChoiceOperator.TabIndex = 1;
            this.radioButtonChoiceOperator.Text = "Выбрать операторов";
            this.radioButtonChoiceOperator.CheckedChanged += new System.EventHandler(this.radioButtonAllOperator_CheckedChanged);
            // 
            // radioButtonAllOperator
            // 
            this.radioButtonAllOperator.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radioButtonAllOperator.Location = new System.Drawing.Point(8, 8);
            this.radioButtonAllOperator.Name = "radioButtonAllOperator";
            this.radioButtonAllOperator.Size = new System.Drawing.Size(176, 16);
            this.radioButtonAllOperator.TabIndex = 0;
            this.radioButtonAllOperator.Text = "Все операторы";
            this.radioButtonAllOperator.CheckedChanged += new System.EventHandler(this.radioButtonAllOperator_CheckedChanged);
            // 
            // tabPageDevice
            // 
            this.tabPageDevice.Controls.Add(this.groupBoxDevice);
            this.tabPageDevice.Location = new System.Drawing.Point(4, 25);
            this.tabPageDevice.Name = "tabPageDevice";
            this.tabPageDevice.Size = new System.Drawing.Size(626, 399);
            this.tabPageDevice.TabIndex = 4;
            this.tabPageDevice.Text = "Устройства и элементы";
            // 
            // groupBoxDevice
            // 
            this.groupBoxDevice.Controls.Add(this.treeListConfig);
            this.groupBoxDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDevice.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDevice.Name = "groupBoxDevice";
            this.groupBoxDevice.Size = new System.Drawing.Size(626, 399);
            this.groupBoxDevice.TabIndex = 0;
            this.groupBoxDevice.TabStop = false;
            this.groupBoxDevice.Text = "Уcтройства и элементы";
            // 
            // treeListConfig
            // 
            this.treeListConfig.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnConfig,
            this.treeListColumnCheck});
            this.treeListConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListConfig.Location = new System.Drawing.Point(3, 16);
            this.treeListConfig.Name = "treeListConfig";
            this.treeListConfig.OptionsPrint.PrintAllNodes = true;
            this.treeListConfig.OptionsPrint.PrintFilledTreeIndent = true;
            this.treeListConfig.OptionsPrint.PrintHorzLines = false;
            this.treeListConfig.OptionsPrint.PrintVertLines = false;
            this.treeListConfig.OptionsView.ShowHorzLines = false;
            this.treeListConfig.OptionsView.ShowVertLines = false;
            this.treeListConfig.Size = new System.Drawing.Size(620, 380);
            this.treeListConfig.StateImageList = this.imageListCheking;
            this.treeListConfig.TabIndex = 0;
            this.treeListConfig.TabStop = false;
            this.treeListConfig.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListEvent_MouseDown);
            this.treeListConfig.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeListEvent_GetStateImage);
            this.treeListConfig.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeListEvent_KeyDown);
            // 
            // treeListColumnConfig
            // 
            this.treeListColumnConfig.Caption = "Устройства и элементы";
            this.treeListColumnConfig.FieldName = "Name";
            this.treeListColumnConfig.MinWidth = 241;
            this.treeListColumnConfig.Name = "treeListColumnConfig";
            this.treeListColumnConfig.OptionsColumn.AllowFocus = false;
            this.treeListColumnConfig.OptionsColumn.AllowMove = false;
            this.treeListColumnConfig.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnConfig.OptionsColumn.ReadOnly = true;
            this.treeListColumnConfig.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Count;
            this.treeListColumnConfig.VisibleIndex = 0;
            this.treeListColumnConfig.Width = 122;
            // 
            // treeListColumnCheck
            // 
            this.treeListColumnCheck.FieldName = "CheckFlag";
            this.treeListColumnCheck.Name = "treeListColumnCheck";
            this.treeListColumnCheck.OptionsColumn.AllowMove = false;
            this.treeListColumnCheck.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnCheck.OptionsColumn.AllowSize = false;
            this.treeListColumnCheck.OptionsColumn.AllowSort = false;
            this.treeListColumnCheck.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumnCheck.Width = 301;
            // 
            // buttonMakeReport
            // 
            this.buttonMakeReport.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonMakeReport.Location = new System.Drawing.Point(196, 16);
            this.buttonMakeReport.Name = "buttonMakeReport";
            this.buttonMakeReport.TabIndex = 0;
            this.buttonMakeReport.Text = "Построить";
            this.buttonMakeReport.Click += new System.EventHandler(this.buttonMakeReport_Click);
            // 
            // tabPagePeriod
            // 
            this.tabPagePeriod.Controls.Add(this.groupBoxPeriod);
            this.tabPagePeriod.Location = new System.Drawing.Point(4, 25);
            this.tabPagePeriod.Name = "tabPagePeriod";
            this.tabPagePeriod.Size = new System.Drawing.Size(626, 399);
            this.tabPagePeriod.TabIndex = 5;
            this.tabPagePeriod.Text = "tabPage1";
            // 
            // groupBoxPeriod
            // 
            this.groupBoxPeriod.Controls.Add(this.panelMonth);
            this.groupBoxPeriod.Controls.Add(this.panelPeriod);
            this.groupBoxPeriod.Controls.Add(this.radioButtonSetPeriod);
            this.groupBoxPeriod.Controls.Add(this.radioButtonPreviousMonth);
            this.groupBoxPeriod.Controls.Add(this.radioButtonPreviousWeek);
            this.groupBoxPeriod.Controls.Add(this.radioButtonCurrentWeek);
            this.groupBoxPeriod.Controls.Add(this.radioButtonPreviousDay);
            this.groupBoxPeriod.Controls.Add(this.radioButtonCurrentDay);
            this.groupBoxPeriod.Controls.Add(this.radioButtonSetMonth);
            this.groupBoxPeriod.Location = new System.Drawing.Point(17, 8);
            this.groupBoxPeriod.Name = "groupBoxPeriod";
            this.groupBoxPeriod.Size = new System.Drawing.Size(592, 376);
            this.groupBoxPeriod.TabIndex = 5;
            this.groupBoxPeriod.TabStop = false;
            this.groupBoxPeriod.Text = "Период &времени, за который формируется отчет:";
            // 
            // panelMonth
            // 
            this.panelMonth.Controls.Add(this.dateMonth);
            this.panelMonth.Location = new System.Drawing.Point(10, 208);
            this.panelMonth.Name = "panelMonth";
            this.panelMonth.Size = new System.Drawing.Size(573, 40);
            this.panelMonth.TabIndex = 26;
            // 
            // dateMonth
            // 
            this.dateMonth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dateMonth.CustomFormat = "MMMM yyyy";
            this.dateMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateMonth.Location = new System.Drawing.Point(48, 8);
            this.dateMonth.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.dateMonth.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dateMonth.Name = "dateMonth";
            this.dateMonth.ShowUpDown = true;
            this.dateMonth.Size = new System.Drawing.Size(120, 20);
            this.dateMonth.TabIndex = 0;
            // 
            // panelPeriod
            // 
            this.panelPeriod.Controls.Add(this.questDateTimeControlTo);
            this.panelPeriod.Controls.Add(this.questDateTimeControlFrom);
            this.panelPeriod.Controls.Add(this.labelFrom);
            this.panelPeriod.Controls.Add(this.labelTo);
            this.panelPeriod.Location = new System.Drawing.Point(10, 288);
            this.panelPeriod.Name = "panelPeriod";
            this.panelPeriod.Size = new System.Drawing.Size(570, 48);
            this.panelPeriod.TabIndex = 6;
            // 
            // questDateTimeControlTo
            // 
            this.questDateTimeControlTo.AccessibleDescription = "";
            this.questDateTimeControlTo.EditValue = new System.DateTime(2005, 12, 6, 17, 9, 17, 670);
            this.questDateTimeControlTo.Location = new System.Drawing.Point(248, 8);
            this.questDateTimeControlTo.Name = "questDateTimeControlTo";
            this.questDateTimeControlTo.Size = new System.Drawing.Size(168, 24);
            this.questDateTimeControlTo.TabIndex = 3;
            this.questDateTimeControlTo.TimeEditMask = "HH:mm:ss";
            this.questDateTimeControlTo.TimeEditSize = new System.Drawing.Size(80, 20);
            // 
            // questDateTimeControlFrom
            // 
            this.questDateTimeControlFrom.AccessibleDescription = "";
            this.questDateTimeControlFrom.EditValue = new System.DateTime(2005, 12, 6, 17, 9, 17, 680);
            this.questDateTimeControlFrom.Location = new System.Drawing.Point(48, 8);
            this.questDateTimeControlFrom.Name = "questDateTimeControlFrom";
            this.questDateTimeControlFrom.Size = new System.Drawing.Size(168, 24);
            this.questDateTimeControlFrom.TabIndex = 1;
            this.questDateTimeControlFrom.TimeEditMask = "HH:mm:ss";
            this.questDateTimeControlFrom.TimeEditSize = new System.Drawing.Size(80, 20);
            // 
            // labelFrom
            // 
            this.labelFrom.AutoSize = true;
            this.labelFrom.Location = new System.Drawing.Point(24, 11);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new System.Drawing.Size(22, 16);
            this.labelFrom.TabIndex = 0;
            this.labelFrom.Text = "от: ";
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.Location = new System.Drawing.Point(224, 11);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(23, 16);
            this.labelTo.TabIndex = 2;
            this.labelTo.Text = "до: ";
            // 
            // radioButtonSetPeriod
            // 
            this.radioButtonSetPeriod.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radioButtonSetPeriod.Location = new System.Drawing.Point(16, 264);
            this.radioButtonSetPeriod.Name = "radioButtonSetPeriod";
            this.radioButtonSetPeriod.Size = new System.Drawing.Size(568, 24);
            this.radioButtonSetPeriod.TabIndex = 5;
            this.radioButtonSetPeriod.Tag = "6";
            this.radioButtonSetPeriod.Text = "заданный интервал";
            // 
            // radioButtonPreviousMonth
            // 
            this.radioButtonPreviousMonth.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radioButtonPreviousMonth.Location = new System.Drawing.Point(16, 152);
            this.radioButtonPreviousMonth.Name = "radioButtonPreviousMonth";
            this.radioButtonPreviousMonth.Size = new System.Drawing.Size(568, 24);
            this.radioButtonPreviousMonth.TabIndex = 4;
            this.radioButtonPreviousMonth.Tag = "5";
            this.radioButtonPreviousMonth.Text = "предыдущий месяц";
            // 
            // radioButtonPreviousWeek
            // 
            this.radioButtonPreviousWeek.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radioButtonPreviousWeek.Location = new System.Drawing.Point(16, 120);
            this.radioButtonPreviousWeek.Name = "radioButtonPreviousWeek";
            this.radioButtonPreviousWeek.Size = new System.Drawing.Size(568, 24);
            this.radioButtonPreviousWeek.TabIndex = 3;
            this.radioButtonPreviousWeek.Tag = "4";
            this.radioButtonPreviousWeek.Text = "предыдущая неделя";
            // 
            // radioButtonCurrentWeek
            // 
            this.radioButtonCurrentWeek.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radioButtonCurrentWeek.Location = new System.Drawing.Point(16, 88);
            this.radioButtonCurrentWeek.Name = "radioButtonCurrentWeek";
            this.radioButtonCurrentWeek.Size = new System.Drawing.Size(568, 24);
            this.radioButtonCurrentWeek.TabIndex = 2;
            this.radioButtonCurrentWeek.Tag = "3";
            this.radioButtonCurrentWeek.Text = "текущая неделя";
            // 
            // radioButtonPreviousDay
            // 
            this.radioButtonPreviousDay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radioButtonPreviousDay.Location = new System.Drawing.Point(16, 56);
            this.radioButtonPreviousDay.Name = "radioButtonPreviousDay";
            this.radioButtonPreviousDay.Size = new System.Drawing.Size(568, 24);
            this.radioButtonPreviousDay.TabIndex = 1;
            this.radioButtonPreviousDay.Tag = "2";
            this.radioButtonPreviousDay.Text = "предыдущий день";
            // 
            // radioButtonCurrentDay
            // 
            this.radioButtonCurrentDay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radioButtonCurrentDay.Location = new System.Drawing.Point(16, 24);
            this.radioButtonCurrentDay.Name = "radioButtonCurrentDay";
            this.radioButtonCurrentDay.Size = new System.Drawing.Size(568, 24);
            this.radioButtonCurrentDay.TabIndex = 0;
            this.radioButtonCurrentDay.Tag = "1";
            this.radioButtonCurrentDay.Text = "текущий день";
            // 
            // radioButtonSetMonth
            // 
            this.radioButtonSetMonth.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radioButtonSetMonth.Location = new System.Drawing.Point(16, 184);
            this.radioButtonSetMonth.Name = "radioButtonSetMonth";
            this.radioButtonSetMonth.Size = new System.Drawing.Size(568, 24);
            this.radioButtonSetMonth.TabIndex = 4;
            this.radioButtonSetMonth.Tag = "5";
            this.radioButtonSetMonth.Text = "заданный месяц";
            // 
            // tabPageAccessPoint
            // 
            this.tabPageAccessPoint.Controls.Add(this.groupBoxAP);
            this.tabPageAccessPoint.Location = new System.Drawing.Point(4, 25);
            this.tabPageAccessPoint.Name = "tabPageAccessPoint";
            this.tabPageAccessPoint.Size = new System.Drawing.Size(626, 399);
            this.tabPageAccessPoint.TabIndex = 6;
            this.tabPageAccessPoint.Text = "tabPage1";
            // 
            // groupBoxAP
            // 
            this.groupBoxAP.Controls.Add(this.gridControlAccessPoint);
            this.groupBoxAP.Controls.Add(this.panelFreeAP);
            this.groupBoxAP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxAP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxAP.Location = new System.Drawing.Point(0, 0);
            this.groupBoxAP.Name = "groupBoxAP";
            this.groupBoxAP.Size = new System.Drawing.Size(626, 399);
            this.groupBoxAP.TabIndex = 4;
            this.groupBoxAP.TabStop = false;
            this.groupBoxAP.Text = "&Список точек доступа";
            // 
            // gridControlAccessPoint
            // 
            this.gridControlAccessPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.gridControlAccessPoint.EmbeddedNavigator.Name = "";
            this.gridControlAccessPoint.Location = new System.Drawing.Point(3, 72);
            this.gridControlAccessPoint.MainView = this.gridViewAP;
            this.gridControlAccessPoint.Name = "gridControlAccessPoint";
            this.gridControlAccessPoint.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox_Schedule});
            this.gridControlAccessPoint.Size = new System.Drawing.Size(620, 324);
            this.gridControlAccessPoint.TabIndex = 4;
            this.gridControlAccessPoint.TabStop = false;
            this.gridControlAccessPoint.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAP});
            // 
            // gridViewAP
            // 
            this.gridViewAP.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Check,
            this.gridColumn1});
            this.gridViewAP.GridControl = this.gridControlAccessPoint;
            this.gridViewAP.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
            this.gridViewAP.Name = "gridViewAP";
            this.gridViewAP.OptionsView.ShowAutoFilterRow = true;
            this.gridViewAP.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn_Check
            // 
            this.gridColumn_Check.Caption = "Выбрать";
            this.gridColumn_Check.FieldName = "Selected";
            this.gridColumn_Check.Name = "gridColumn_Check";
            this.gridColumn_Check.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.gridColumn_Check.Visible = true;
            this.gridColumn_Check.VisibleIndex = 0;
            this.gridColumn_Check.Width = 54;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Точка доступа";
            this.gridColumn1.FieldName = "APName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 279;
            // 
            // repositoryItemComboBox_Schedule
            // 
            this.repositoryItemComboBox_Schedule.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemComboBox_Schedule.AutoHeight = false;
            this.repositoryItemComboBox_Schedule.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_Schedule.Name = "repositoryItemComboBox_Schedule";
            this.repositoryItemComboBox_Schedule.Sorted = true;
            this.repositoryItemComboBox_Schedule.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // panelFreeAP
            // 
            this.panelFreeAP.Controls.Add(this.simpleButtonUnselectAllAP);
            this.panelFreeAP.Controls.Add(this.simpleButtonSelectAllAP);
            this.panelFreeAP.Controls.Add(this.labelFreeAP);
            this.panelFreeAP.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFreeAP.Location = new System.Drawing.Point(3, 16);
            this.panelFreeAP.Name = "panelFreeAP";
            this.panelFreeAP.Size = new System.Drawing.Size(620, 56);
            this.panelFreeAP.TabIndex = 5;
            // 
            // simpleButtonUnselectAllAP
            // 
            this.simpleButtonUnselectAllAP.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButtonUnselectAllAP.Location = new System.Drawing.Point(96, 24);
            this.simpleButtonUnselectAllAP.Name = "simpleButtonUnselectAllAP";
            this.simpleButtonUnselectAllAP.Size = new System.Drawing.Size(88, 23);
            this.simpleButtonUnselectAllAP.TabIndex = 5;
            this.simpleButtonUnselectAllAP.Text = "Очистить все";
            this.simpleButtonUnselectAllAP.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButtonSelectAllAP
            // 
            this.simpleButtonSelectAllAP.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButtonSelectAllAP.Location = new System.Drawing.Point(0, 24);
            this.simpleButtonSelectAllAP.Name = "simpleButtonSelectAllAP";
            this.simpleButtonSelectAllAP.Size = new System.Drawing.Size(88, 23);
            this.simpleButtonSelectAllAP.TabIndex = 4;
            this.simpleButtonSelectAllAP.Text = "Выделить все";
            this.simpleButtonSelectAllAP.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // labelFreeAP
            // 
            this.labelFreeAP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFreeAP.Location = new System.Drawing.Point(0, 0);
            this.labelFreeAP.Name = "labelFreeAP";
            this.labelFreeAP.Size = new System.Drawing.Size(620, 56);
            this.labelFreeAP.TabIndex = 0;
            this.labelFreeAP.Text = "Выберите одну или несколько точек доступа для добавления их в отчет.";
            // 
            // gridColumn_AccessPoint
            // 
            this.gridColumn_AccessPoint.Caption = "Точка доступа";
            this.gridColumn_AccessPoint.FieldName = "ItemName";
            this.gridColumn_AccessPoint.Name = "gridColumn_AccessPoint";
            this.gridColumn_AccessPoint.OptionsColumn.AllowFocus = false;
            this.gridColumn_AccessPoint.Visible = true;
            this.gridColumn_AccessPoint.VisibleIndex = 1;
            this.gridColumn_AccessPoint.Width = 279;
            // 
            // Editor_EventReportTemplate
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(634, 455);
            this.DockPadding.Top = -21;
            this.Name = "Editor_EventReportTemplate";
            this.Text = "Шаблон отчета по событиям";
            this.tabControlWizard.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPageDescription.ResumeLayout(false);
            this.groupBoxDescription.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBoxParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numQueryTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxReportName.Properties)).EndInit();
            this.tabPageEvent.ResumeLayout(false);
            this.groupBoxEvent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListEvent)).EndInit();
            this.panel4.ResumeLayout(false);
            this.tabPageUser.ResumeLayout(false);
            this.groupBoxUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tabPageOperator.ResumeLayout(false);
            this.groupBoxOperator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tabPageDevice.ResumeLayout(false);
            this.groupBoxDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListConfig)).EndInit();
            this.tabPagePeriod.ResumeLayout(false);
            this.groupBoxPeriod.ResumeLayout(false);
            this.panelMonth.ResumeLayout(false);
            this.panelPeriod.ResumeLayout(false);
            this.tabPageAccessPoint.ResumeLayout(false);
            this.groupBoxAP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAccessPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Schedule)).EndInit();
            this.panelFreeAP.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region Переключатель периода
		/// <summary>
		/// Runs on every period button change, including the button being unchecked, and sets
		/// PeriodType from whichever button is checked now. It then copies the template's dates
		/// back into the pickers, so they show DateFrom and DateTo as the template holds them after
		/// the change.
		/// </summary>
		private void radioButtonCurrentDay_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonCurrentDay.Checked)
			{
				eRTemplate.PeriodType = PeriodType.CurrentDay;
			} 
			else if (radioButtonPreviousDay.Checked)
			{
				eRTemplate.PeriodType = PeriodType.PriorDay;
			}
			else if (radioButtonCurrentWeek.Checked)
			{
				eRTemplate.PeriodType = PeriodType.CurrentWeek;
			}
			else if (radioButtonPreviousWeek.Checked)
			{
				eRTemplate.PeriodType = PeriodType.PriorWeek;
			}
			else if (radioButtonPreviousMonth.Checked)
			{
				eRTemplate.PeriodType = PeriodType.PriorMonth;
			}
			else if (radioButtonSetPeriod.Checked)
			{
				eRTemplate.PeriodType = PeriodType.DateTimeInterval;
			}
			else if (radioButtonSetMonth.Checked)
			{
				eRTemplate.PeriodType = PeriodType.CustomMonth;
			}

			//Обновление контрола времени
			if (radioButtonSetMonth.Checked)
			{
                // For a set month, the picker's date becomes both ends before the controls are
                // refreshed from the template.
                eRTemplate.DateFrom = eRTemplate.DateTo = dateMonth.Value;
			}
			questDateTimeControlFrom.EditValue = eRTemplate.DateFrom;
			questDateTimeControlTo.EditValue = eRTemplate.DateTo;
			dateMonth.Value = eRTemplate.DateFrom;

			//Проверка состояния контрола выбора дат.
			panelPeriod.Enabled = radioButtonSetPeriod.Checked;
			panelMonth.Enabled = radioButtonSetMonth.Checked;
		}
		#endregion


        #region Панелька пользователей
        private void gridControlUser_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both user buttons share this handler; the grid shows only in choose-users mode.
        /// </summary>
        private void radioButtonAllUser_CheckedChanged(object sender, EventArgs e)
        {
            gridControlUser.Visible = !radioButtonAllUser.Checked;
        }

        private void gridControlUser_Click(object sender, EventArgs e)
        {
        }

        #endregion
        #region Панелька операторов
        private void radioButtonAllOperator_CheckedChanged(object sender, EventArgs e)
        {
            // Both operator buttons share this handler; the grid shows only in choose-operators
            // mode.
            this.gridControlOperator.Visible = !radioButtonAllOperator.Checked;
        }
        #endregion

		#region Обработка Общих событий
		/// <summary>
		/// Both trees use this to draw the check box from the row's CheckFlag: image 0 for
		/// Unchecked, 1 for Checked and 2 for any other value. imageListCheking must hold its
		/// images in that order.
		/// </summary>
		private void treeListEvent_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
		{

			Pribeza.Quest2.CommonLibrary.Classes.en_Check checkFlag = (Pribeza.Quest2.CommonLibrary.Classes.en_Check)e.Node.GetValue("CheckFlag");
			if (checkFlag == Pribeza.Quest2.CommonLibrary.Classes.en_Check.Unchecked)
			{
				e.NodeImageIndex = 0;
			}
			else if (checkFlag == Pribeza.Quest2.CommonLibrary.Classes.en_Check.Checked)
			{
				e.NodeImageIndex = 1;
			}
			else
			{
				e.NodeImageIndex = 2;
			}
		}

		/// <summary>
		/// Only a left click on the state image toggles the node; clicks elsewhere on the row do
		/// not. treeListEvent_KeyDown gives the same toggle for Space.
		/// </summary>
		private void treeListEvent_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				DevExpress.XtraTreeList.TreeListHitInfo hitInfo = ((DevExpress.XtraTreeList.TreeList)sender).CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
				if (hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.StateImage)
				{
					SetCheckedNode(hitInfo.Node);
				}
			}
		}

		/// <summary>
		/// Indeterminate and Unchecked both become Checked, and Checked becomes Unchecked. SetValue
		/// writes the state into the bound row object's CheckFlag, which is what EditorToData and
		/// the Next/Back checks read. In the event tree the new state spreads to children and
		/// parents; in the device tree each node toggles alone. BeginUpdate and EndUpdate batch the
		/// changes into one repaint.
		/// </summary>
		private void SetCheckedNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			Pribeza.Quest2.CommonLibrary.Classes.en_Check check = (Pribeza.Quest2.CommonLibrary.Classes.en_Check)node.GetValue("CheckFlag");
			if (check == Pribeza.Quest2.CommonLibrary.Classes.en_Check.Indeterminate || check == Pribeza.Quest2.CommonLibrary.Classes.en_Check.Unchecked)
			{
				check = Pribeza.Quest2.CommonLibrary.Classes.en_Check.Checked;
			}
			else
			{
				check = Pribeza.Quest2.CommonLibrary.Classes.en_Check.Unchecked;
			}
			node.TreeList.SetFocusedNode(node);
			node.TreeList.BeginUpdate();

			node.SetValue("CheckFlag", check);
			if (node.TreeList != this.treeListConfig)
			{
				SetCheckedChildNodes(node, check);
				SetCheckedParentNodes(node, check);
			}
			node.TreeList.EndUpdate();
		}

		/// <summary>
		/// Recursively gives every descendant the same state.
		/// </summary>
		private void SetCheckedChildNodes(DevExpress.XtraTreeList.Nodes.TreeListNode node, Pribeza.Quest2.CommonLibrary.Classes.en_Check check)
		{
			for (int i = 0; i < node.Nodes.Count; i++)
			{
				node.Nodes[i].SetValue("CheckFlag", check);
				SetCheckedChildNodes(node.Nodes[i], check);
			}
		}

		/// <summary>
		/// Sets the parent to Indeterminate when any of its children, the clicked node included,
		/// differs from check, and to check otherwise, then repeats one level up with the same
		/// check. For example, checking one of three unchecked children makes the parent
		/// Indeterminate, and checking the last unchecked one makes it Checked.
		/// </summary>
		private void SetCheckedParentNodes(DevExpress.XtraTreeList.Nodes.TreeListNode node, Pribeza.Quest2.CommonLibrary.Classes.en_Check check)
		{
			if (node.ParentNode != null)
			{
				bool b = false;
				for (int i = 0; i < node.ParentNode.Nodes.Count; i++)
				{
					// The assignment inside the condition leaves b true when the loop stops at the
					// first differing child.
					if (b = (check != (Pribeza.Quest2.CommonLibrary.Classes.en_Check)node.ParentNode.Nodes[i].GetValue("CheckFlag")))
						break;
				}
				node.ParentNode.SetValue("CheckFlag", b ? Pribeza.Quest2.CommonLibrary.Classes.en_Check.Indeterminate : check);
				SetCheckedParentNodes(node.ParentNode, check);
			}
		}

		private void treeListEvent_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Space)
			{
				// The focused node is toggled exactly as a click on its check box would toggle it.
				SetCheckedNode(((DevExpress.XtraTreeList.TreeList)sender).FocusedNode);
			}
		}
		#endregion

		/// <summary>
		/// Switches the event tree between event-type and subtype heads without losing the
		/// selection. EditorToData first saves the checked links into the template, and
		/// GetLinkEventType then rebuilds the tree from those links in the new orientation; a link
		/// checked under its event type shows checked under its subtype. The tree is detached first
		/// because GetLinkEventType clears and refills the very list it is bound to.
		/// </summary>
		private void radioButtonEventType_CheckedChanged(object sender, EventArgs e)
		{
			treeListEvent.BeginUnboundLoad();
			//Запомнить значение
            EditorToData(eRTemplate);
            treeListEvent.DataSource = null;
			//Заменить то, что отображаем (по событию - типу события):
            treeListEvent.DataSource = GetLinkEventType(radioButtonEventType.Checked, eRTemplate.ReportSubType);
			//Выполнить сброс представления
			treeListEvent.RefreshDataSource();
			treeListEvent.EndUnboundLoad();

			// Focus returns to the first node of the rebuilt tree.
			treeListEvent.MoveFirst();
            treeListEvent.Refresh();
		}

		/// <summary>
		/// Writes the editor into the template, runs the template's own check and also requires at
		/// least one stored event link. When both pass, the report is built from the template;
		/// otherwise the result text is shown in a warning box.
		/// </summary>
		private void buttonMakeReport_Click(object sender, EventArgs e)
		{
            EditorToData(eRTemplate);
            OperationResult res = eRTemplate.CheckSelf();
            if (res)
            {
                // Same empty-list test as in GetLinkEventType, treated here as an error because
                // the report needs at least one event link.
                if (!(eRTemplate.Filter.ListObjID[typeof(Pribeza.Quest2.CommonLibrary.Classes.Link_EventTypeAndSubEventType)]
                    is ArrayList) ||
                    ((eRTemplate.Filter.ListObjID[typeof(Pribeza.Quest2.CommonLibrary.Classes.Link_EventTypeAndSubEventType)]
                    as ArrayList).Count == 0))
                {
                    res = new OperationResult(false, CommonLibraryContext.resEvent.Message_Error_EventReport_EventListEmpty);
                }
            }

            if (res)
            {
                ViewControl_EventReportTemplate.MakeReport( eRTemplate );
            }
            else
            {
                MessageBox.Show(res.ToString(), this.Text, 
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

		}

		private void textBoxDescription_EditValueChanged(object sender, EventArgs e)
		{

		}

		private void groupBoxDescription_Enter(object sender, EventArgs e)
		{

		}

		private void groupBoxPeriod_Enter(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Row object behind the event tree. Heads keep ParentID and IdLink at -1, and children
		/// carry the ID of their Link_EventTypeAndSubEventType row in IdLink. CheckFlag starts
		/// Unchecked.
		/// </summary>
		private class MyEvent
		{
			protected int parentId = -1;
			protected int id = -1;
			
			protected int idLink = -1;
			public WSDatabaseObject obj = null;
			
			private en_Check checkFlag = en_Check.Unchecked;
            
			public MyEvent() { }

			public int ID
			{
				get { return this.id; }
				set { id = value; }
			}
			public int ParentID
			{
				get { return this.parentId; }
				set { parentId = value; }
			}
			/// <summary>
			/// Shown in the Name column. obj must be a DatabaseObjectWithName, and a name that is
			/// empty or only spaces is replaced by a bracketed placeholder from the resources.
			/// </summary>
			public string Name
			{
				get 
				{
					string retValue = (obj as DatabaseObjectWithName).Name;
					if (retValue.Trim() == "")
					{
						retValue = "<" + WSContext.wsResourse.Event_NotDefined_ShowName + ">";
					}
					return retValue;
				}
			}
			public en_Check CheckFlag
			{
				get { return this.checkFlag; }
				set { checkFlag = value; }
			}
			public int IdLink
			{
				get { return idLink; }
				set { idLink = value; }
			}
		}

		private void labelDescription_Click(object sender, System.EventArgs e)
		{
		
		}

        private void m_btnSelectAll_Click(object sender, System.EventArgs e)
        {
            SetSelectionAllEvents(true);
        }

        private void m_btnUnselectAll_Click(object sender, System.EventArgs e)
        {
            SetSelectionAllEvents(false);
        }

        /// <summary>
        /// Leaving the event tab requires at least one entry that is not Unchecked, and an
        /// Indeterminate head counts. Otherwise a warning is shown and the tab does not change.
        /// Other tabs pass straight to the base wizard.
        /// </summary>
        protected override void buttonBack_Click(object sender, EventArgs e)
        {
            bool bNext = false;
            if (this.tabControlWizard.SelectedTab == this.tabPageEvent)
            {
                foreach (MyEvent eHead in this.arrEventTypeAndSubEventType)
                {
                    if (eHead.CheckFlag != en_Check.Unchecked)
                    {
                        bNext = true;
                        break;
                    }
                }
                if (!bNext)
                {
                    MessageBox.Show(CommonLibraryContext.resEvent.Message_Error_EventReport_EventListEmpty, this.Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                bNext = true;
            }
            if (bNext)
            {
                base.buttonBack_Click(sender, e);
            }
        }

        /// <summary>
        /// Same rule as buttonBack_Click, applied when moving forward.
        /// </summary>
        protected override void buttonNext_Click(object sender, System.EventArgs e)
        {
            bool bNext = false;
            if (this.tabControlWizard.SelectedTab == this.tabPageEvent)
            {
                foreach (MyEvent eHead in this.arrEventTypeAndSubEventType)
                {
                    if (eHead.CheckFlag != en_Check.Unchecked)
                    {
                        bNext = true;
                        break;
                    }
                }
                if (!bNext)
                {
                    MessageBox.Show(CommonLibraryContext.resEvent.Message_Error_EventReport_EventListEmpty, this.Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                bNext = true;
            }
            if (bNext)
            {
                base.buttonNext_Click(sender, e);
            }
        }

        /// <summary>
        /// Sets every head and child directly instead of going through SetCheckedNode, since all
        /// take the same state; Refresh repaints from the changed row objects.
        /// </summary>
        private void SetSelectionAllEvents(bool sel)
        {
            foreach (MyEvent eHead in this.arrEventTypeAndSubEventType)
            {
                eHead.CheckFlag = (sel ? en_Check.Checked : en_Check.Unchecked);
            }
            this.treeListEvent.Refresh();
        }

        /// <summary>
        /// Does nothing until DataToEditor_APList has bound a list; RefreshDataSource then makes
        /// the grid show the new Selected values.
        /// </summary>
        private void SetSelectionAllAPs(bool sel)
        {
            ArrayList aps = (ArrayList)this.gridControlAccessPoint.DataSource;
            if (aps == null)
                return;

            foreach (APInfo info in aps)
            {
                info.Selected = sel;
            }

            this.gridControlAccessPoint.RefreshDataSource();
        }

        /// <summary>
        /// Bound to the select-all access-point button.
        /// </summary>
        private void simpleButton2_Click(object sender, System.EventArgs e)
        {
            SetSelectionAllAPs(true);
        }

        /// <summary>
        /// Bound to the clear-all access-point button.
        /// </summary>
        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
            SetSelectionAllAPs(false);
        }

        /// <summary>
        /// Grid row for one access point, with Selected bound to the check column and APName to the
        /// name column. Without an Item, the name is empty and ItemID is -1.
        /// </summary>
        private class APInfo
        {
            private bool selected = false;
            private DatabaseObjectWithName item = null;

            public APInfo()
            {
            }
            public void APinfo()
            {
            }
            public string APName
            {
                get
                {
                    return (item != null ? item.Name : "");
                }
            }
            public bool Selected
            {
                get { return selected; }
                set { selected = value; }
            }

            public int ItemID
            {
                get { return item != null ? item.ID : -1; }
            }

            public DatabaseObjectWithName Item
            {
                get { return item; }
                set { item = value; }
            }
        }

        /// <summary>
        /// Both subtype buttons fire this, once for the button losing the check and once for the
        /// one gaining it. Each run reads the current state and picks the matching tab flow. It
        /// then rebuilds the event tree, which goes through EditorToData and so stores the new
        /// ReportSubType before GetLinkEventType filters by it.
        /// </summary>
        private void radioButtonReportSubtype_Event_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonReportSubtype_Event.Checked)
            {
                this.SetSelectedFlow(this.flowEventReport);
            }
            else if (radioButtonReportSubtype_PassageCount.Checked)
            {
                this.SetSelectedFlow(this.flowPassCountReport);
            }
            radioButtonEventType_CheckedChanged(null, null);
        }

    }
}
