/*
 * Shows one event record read-only in a vertical grid, under time, event and parameter categories,
 * beside an optional photo panel. DataToEditor copies the event's name properties into the grid
 * rows. It then checks the current licence to decide whether the work-time door group row and the
 * photo group are shown. The back and forward buttons move the focused row of the base form's
 * item-list grid view and reload this editor from the object now under focus. The view object
 * built in the constructor is handed to the base class through GetCurrentView.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraVerticalGrid.Rows;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
    /// <summary>
    /// Editor form for events; the grid is set non-editable in InitializeComponent, so values are
    /// display-only.
    /// </summary>
    public class Editor_Event : BaseEditor
    {
        private DevExpress.XtraVerticalGrid.VGridControl vGridControlEvent;
        /// <summary>
        /// View built for the workstation model; its MyEditor points back to this form.
        /// </summary>
        protected View_Editor_Event myView;
        private System.ComponentModel.IContainer components = null;

        public Editor_Event()
        {
            InitializeComponent();
            // The view is created after InitializeComponent, so the grid rows already exist when
            // the view refers back to this editor.
            myView = new View_Editor_Event(WSContext.wsModel);
            myView.MyEditor = this;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives the base editor the view created in the constructor.
        /// </summary>
        protected override View GetCurrentView()
        {
            return myView;
        }

        #region Методы MVP View

        /// <summary>
        /// Преобразует данные из объекта события в атрибуты элементов управления 
        /// формы Editor_Event
        /// </summary>
        /// <param name="dbObj"> объект события для заполнения содержимого пользовательских элементов управления</param>
        protected override void DataToEditor(DatabaseObject dbObj)
        {
            // dbObj must be a non-null Event: another type makes the cast throw, and null makes
            // the first property read throw.
            Event currEvent = (Event) dbObj;
            // Each key repeats a row's name, and the values are read back right away by the same
            // keys; Hashtable.Add throws on a duplicate key, so a new key must not repeat an
            // existing one.
            Hashtable hTable = new Hashtable();
            hTable.Add("editorRowTime", currEvent.Time);
            hTable.Add("editorRowEventType", currEvent.EventTypeName);
            hTable.Add("editorRowSubEventType", currEvent.SubEventTypeName);
            hTable.Add("editorRowBusinessLogicalServer", currEvent.BusinessLogicalServerName);
            hTable.Add("editorRowDevice", currEvent.DeviceName);
            hTable.Add("editorRowDeviceManagerServer", currEvent.DeviceManagerServerName);
            hTable.Add("editorRowDeviceServer", currEvent.DeviceServerName);
            hTable.Add("editorRowItem", currEvent.ItemName);
            hTable.Add("editorRowDescription", currEvent.DescriptionForList);
            hTable.Add("editorRowAccessRight", currEvent.AccessRightName);
            hTable.Add("editorRowPost", currEvent.PostName);
            hTable.Add("editorRowBaseWorkSchedule", currEvent.BaseWorkScheduleName);
            hTable.Add("editorRowCalendar", currEvent.CalendarName);
            hTable.Add("editorRowDepartment", currEvent.DepartmentName);
            hTable.Add("editorRowKey", currEvent.KeyName);
            hTable.Add("editorRowSchedule", currEvent.ScheduleName);
            hTable.Add("editorRowUsers", currEvent.UserName);
            hTable.Add("editorRowWorkSchedule", currEvent.WorkScheduleName);
            hTable.Add("editorRowWorkTimeDoorGroup", currEvent.WorkTimeDoorGroupName);
            hTable.Add("editorRowAccessPointGroup_APB", currEvent.AccessPointGroup_APBName);

            editorRowTime.Properties.Value = hTable["editorRowTime"];
            editorRowEventType.Properties.Value = hTable["editorRowEventType"];
            editorRowSubEventType.Properties.Value = hTable["editorRowSubEventType"];
            editorRowBusinessLogicalServer.Properties.Value = hTable["editorRowBusinessLogicalServer"];
            editorRowDevice.Properties.Value = hTable["editorRowDevice"];
            editorRowDeviceManagerServer.Properties.Value = hTable["editorRowDeviceManagerServer"];
            editorRowDeviceServer.Properties.Value = hTable["editorRowDeviceServer"];
            editorRowItem.Properties.Value = hTable["editorRowItem"];
            editorRowDescription.Properties.Value = hTable["editorRowDescription"];
            editorRowAccessRight.Properties.Value = hTable["editorRowAccessRight"];
            editorRowPost.Properties.Value = hTable["editorRowPost"];
            editorRowBaseWorkSchedule.Properties.Value = hTable["editorRowBaseWorkSchedule"];
            editorRowCalendar.Properties.Value = hTable["editorRowCalendar"];
            editorRowDepartment.Properties.Value = hTable["editorRowDepartment"];
            editorRowKey.Properties.Value = hTable["editorRowKey"];
            editorRowSchedule.Properties.Value = hTable["editorRowSchedule"];
            editorRowUsers.Properties.Value = hTable["editorRowUsers"];
            editorRowWorkSchedule.Properties.Value = hTable["editorRowWorkSchedule"];
            editorRowWorkTimeDoorGroup.Properties.Value = hTable["editorRowWorkTimeDoorGroup"];
            editorRowAccessPointGroup_APB.Properties.Value = hTable["editorRowAccessPointGroup_APB"];

            myView.MyEditor = this;

            LicenceDescrition currLic;
            // currLic may come back null; every check below treats null as a licence without the
            // feature.
            WSContext.LSforWS.GetCurrentLicence(out currLic);
            // Without time-control access, the work-time door group row is hidden.
            if (currLic != null && currLic.IsTimeControlAccessible())
            {
                editorRowWorkTimeDoorGroup.Visible = true;
            }
            else
            {
                editorRowWorkTimeDoorGroup.Visible = false;
            }
            // With no photo verification, the photo group is hidden and the grid fills the form.
            // Otherwise docking is set to None, so the grid keeps its designer bounds (480 wide)
            // left of the photo group placed at x=488.
            if (currLic == null || !currLic.IsPhotoVerificationAccessible)
            {
                groupBox2.Visible = false;
                vGridControlEvent.Dock = DockStyle.Fill;
            }
            else
            {
                vGridControlEvent.Dock = DockStyle.None;
                groupBox2.Visible = true;
                // The photo is asked for at the picture box size (192x248 from the designer). When
                // none is returned, the first image of imageCollection1 is shown instead.
                Image image = currEvent.GetUserPhoto(UserPhotoBox.Size);
                if (image == null)
                    UserPhotoBox.Image = imageCollection1.Images[0];
                else
                    UserPhotoBox.Image = image;
            }
        }

        #endregion Методы MVP View

        /// <summary>
        /// Also changes controls inherited from the base form. The OK button is hidden and Cancel
        /// is captioned to close, so the form offers only closing and row stepping.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (Editor_Event));
            this.vGridControlEvent = new DevExpress.XtraVerticalGrid.VGridControl();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.categoryRowTime = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.editorRowTime = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRowEvent = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.editorRowEventType = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowSubEventType = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRowParameters = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.editorRowBusinessLogicalServer = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowDevice = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowDeviceManagerServer = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowDeviceServer = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowItem = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowDescription = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowAccessRight = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowPost = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowBaseWorkSchedule = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowCalendar = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowDepartment = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowKey = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowSchedule = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowUsers = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowWorkSchedule = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowWorkTimeDoorGroup = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowAccessPointGroup_APB = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.buttonBack = new DevExpress.XtraEditors.SimpleButton();
            this.buttonForward = new DevExpress.XtraEditors.SimpleButton();
            this.UserPhotoBox = new System.Windows.Forms.PictureBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.vGridControlEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.imageCollection1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonForward);
            this.groupBox1.Controls.Add(this.buttonBack);
            this.groupBox1.Location = new System.Drawing.Point(0, 432);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(706, 48);
            this.groupBox1.Controls.SetChildIndex(this.buttonBack, 0);
            this.groupBox1.Controls.SetChildIndex(this.buttonForward, 0);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "Закрыть";
            // 
            // buttonOK
            // 
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Visible = false;
            // 
            // vGridControlEvent
            // 
            this.vGridControlEvent.Dock = System.Windows.Forms.DockStyle.Left;
            this.vGridControlEvent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.vGridControlEvent.Location = new System.Drawing.Point(0, 0);
            this.vGridControlEvent.Name = "vGridControlEvent";
            this.vGridControlEvent.OptionsBehavior.Editable = false;
            this.vGridControlEvent.OptionsView.AutoScaleBands = true;
            this.vGridControlEvent.RecordWidth = 528;
            this.vGridControlEvent.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.vGridControlEvent.RowHeaderWidth = 169;
            this.vGridControlEvent.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.categoryRowTime,
            this.categoryRowEvent,
            this.categoryRowParameters});
            this.vGridControlEvent.ShowButtonMode = DevExpress.XtraVerticalGrid.ShowButtonModeEnum.ShowAllButtons;
            this.vGridControlEvent.Size = new System.Drawing.Size(480, 432);
            this.vGridControlEvent.Styles.AddReplace("memoWordWrap", new DevExpress.Utils.ViewStyleEx("memoWordWrap", "customStyleCreator", "", DevExpress.Utils.StyleOptions.UseWordWrap
                                                             , true, true, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.vGridControlEvent.TabIndex = 0;
            this.vGridControlEvent.TabStop = false;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.AllowFocused = false;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // categoryRowTime
            // 
            this.categoryRowTime.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.editorRowTime});
            this.categoryRowTime.Height = 16;
            this.categoryRowTime.Name = "categoryRowTime";
            this.categoryRowTime.Properties.Caption = "Дата и время";
            // 
            // editorRowTime
            // 
            this.editorRowTime.Height = 16;
            this.editorRowTime.Name = "editorRowTime";
            this.editorRowTime.Properties.Caption = "Дата и время события";
            this.editorRowTime.Properties.FieldName = "Time";
            this.editorRowTime.Properties.Format.FormatString = "G";
            this.editorRowTime.Properties.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // categoryRowEvent
            // 
            this.categoryRowEvent.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.editorRowEventType,
            this.editorRowSubEventType});
            this.categoryRowEvent.Height = 16;
            this.categoryRowEvent.Name = "categoryRowEvent";
            this.categoryRowEvent.Properties.Caption = "Событие";
            // 
            // editorRowEventType
            // 
            this.editorRowEventType.Height = 16;
            this.editorRowEventType.Name = "editorRowEventType";
            this.editorRowEventType.Properties.Caption = "Событие";
            this.editorRowEventType.Properties.ReadOnly = true;
            // 
            // editorRowSubEventType
            // 
            this.editorRowSubEventType.Height = 16;
            this.editorRowSubEventType.Name = "editorRowSubEventType";
            this.editorRowSubEventType.Properties.Caption = "Тип события";
            this.editorRowSubEventType.Properties.ReadOnly = true;
            this.editorRowSubEventType.Properties.Value = "";
            // 
            // categoryRowParameters
            // 
            this.categoryRowParameters.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.editorRowBusinessLogicalServer,
            this.editorRowDevice,
            this.editorRowDeviceManagerServer,
            this.editorRowDeviceServer,
            this.editorRowItem,
            this.editorRowDescription,
            this.editorRowAccessRight,
            this.editorRowPost,
            this.editorRowBaseWorkSchedule,
            this.editorRowCalendar,
            this.editorRowDepartment,
            this.editorRowKey,
            this.editorRowSchedule,
            this.editorRowUsers,
            this.editorRowWorkSchedule,
            this.editorRowWorkTimeDoorGroup,
            this.editorRowAccessPointGroup_APB});
            this.categoryRowParameters.Name = "categoryRowParameters";
            this.categoryRowParameters.Properties.Caption = "Параметры";
            // 
            // editorRowBusinessLogicalServer
            // 
            this.editorRowBusinessLogicalServer.Name = "editorRowBusinessLogicalServer";
            this.editorRowBusinessLogicalServer.Properties.Caption = "Cервер бизнес-логики";
            // 
            // editorRowDevice
            // 
            this.editorRowDevice.Name = "editorRowDevice";
            this.editorRowDevice.Properties.Caption = "Устройство";
            // 
            // editorRowDeviceManagerServer
            // 
            this.editorRowDeviceManagerServer.Name = "editorRowDeviceManagerServer";
            this.editorRowDeviceManagerServer.Properties.Caption = "Менеджер устройств ";
            // 
            // editorRowDeviceServer
            // 
            this.editorRowDeviceServer.Name = "editorRowDeviceServer";
            this.editorRowDeviceServer.Properties.Caption = "Сервер устройств";
            // 
            // editorRowItem
            // 
            this.editorRowItem.Height = 18;
            this.editorRowItem.Name = "editorRowItem";
            this.editorRowItem.Properties.Caption = "Элемент";
            // 
            // editorRowDescription
            // 
            this.editorRowDescription.Height = 35;
            this.editorRowDescription.Name = "editorRowDescription";
            this.editorRowDescription.Properties.Caption = "Описание события";
            this.editorRowDescription.Properties.RowEdit = this.repositoryItemMemoEdit1;
            // 
            // editorRowAccessRight
            // 
            this.editorRowAccessRight.Name = "editorRowAccessRight";
            this.editorRowAccessRight.Properties.Caption = "Права доступа";
            // 
            // editorRowPost
            // 
            this.editorRowPost.Name = "editorRowPost";
            this.editorRowPost.Properties.Caption = "Должность";
            // 
            // editorRowBaseWorkSchedule
            // 
            this.editorRowBaseWorkSchedule.Name = "editorRowBaseWorkSchedule";
            this.editorRowBaseWorkSchedule.Properties.Caption = "Календарный график";
            // 
            // editorRowCalendar
            // 
            this.editorRowCalendar.Name = "editorRowCalendar";
            this.editorRowCalendar.Properties.Caption = "Календарь";
            // 
            // editorRowDepartment
            // 
            this.editorRowDepartment.Name = "editorRowDepartment";
            this.editorRowDepartment.Properties.Caption = "Подразделение";
            // 
            // editorRowKey
            // 
            this.editorRowKey.Name = "editorRowKey";
            this.editorRowKey.Properties.Caption = "Ключ";
            // 
            // editorRowSchedule
            // 
            this.editorRowSchedule.Name = "editorRowSchedule";
            this.editorRowSchedule.Properties.Caption = "Расписание";
            // 
            // editorRowUsers
            // 
            this.editorRowUsers.Name = "editorRowUsers";
            this.editorRowUsers.Properties.Caption = "Пользователь";
            // 
            // editorRowWorkSchedule
            // 
            this.editorRowWorkSchedule.Name = "editorRowWorkSchedule";
            this.editorRowWorkSchedule.Properties.Caption = "Рабочее расписание";
            // 
            // editorRowWorkTimeDoorGroup
            // 
            this.editorRowWorkTimeDoorGroup.Name = "editorRowWorkTimeDoorGroup";
            this.editorRowWorkTimeDoorGroup.Properties.Caption = "Группа точек доступа учета рабочего времени";
            // 
            // editorRowAccessPointGroup_APB
            // 
            this.editorRowAccessPointGroup_APB.Name = "editorRowAccessPointGroup_APB";
            this.editorRowAccessPointGroup_APB.Properties.Caption = "Зона запрета повторного прохода";
            // 
            // buttonBack
            // 
            this.buttonBack.Location = new System.Drawing.Point(272, 16);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(112, 23);
            this.buttonBack.TabIndex = 6;
            this.buttonBack.Text = "<< Предыдущее";
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonForward
            // 
            this.buttonForward.Location = new System.Drawing.Point(400, 16);
            this.buttonForward.Name = "buttonForward";
            this.buttonForward.Size = new System.Drawing.Size(112, 23);
            this.buttonForward.TabIndex = 7;
            this.buttonForward.Text = "Следующее >>";
            this.buttonForward.Click += new System.EventHandler(this.buttonForward_Click);
            // 
            // UserPhotoBox
            // 
            this.UserPhotoBox.Image = ((System.Drawing.Image) (resources.GetObject("UserPhotoBox.Image")));
            this.UserPhotoBox.Location = new System.Drawing.Point(8, 24);
            this.UserPhotoBox.Name = "UserPhotoBox";
            this.UserPhotoBox.Size = new System.Drawing.Size(192, 248);
            this.UserPhotoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.UserPhotoBox.TabIndex = 2;
            this.UserPhotoBox.TabStop = false;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(180, 240);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer) (resources.GetObject("imageCollection1.ImageStream")));
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.UserPhotoBox);
            this.groupBox2.Location = new System.Drawing.Point(488, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(208, 288);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Фотография:";
            // 
            // Editor_Event
            // 
            this.AcceptButton = this.buttonCancel;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(706, 480);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.vGridControlEvent);
            this.Name = "Editor_Event";
            this.Text = "Событие";
            this.Resize += new System.EventHandler(this.Editor_Event_Resize);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.vGridControlEvent, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.vGridControlEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.imageCollection1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void Editor_Event_Resize(object sender, System.EventArgs e)
        {
            // Keeps the value column filling the width left after the row headers; for example, a
            // form 800 wide gives 800 − 169 = 631.
            this.vGridControlEvent.RecordWidth = this.Width - vGridControlEvent.RowHeaderWidth;
        }

        private void buttonForward_Click(object sender, EventArgs e)
        {
            StepRow(true);
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            StepRow(false);
        }

        /// <summary>
        /// Moves the focused row of the list's grid view one step and shows the object now under
        /// focus. It does nothing when that grid view is null.
        /// </summary>
        private void StepRow(Boolean forward)
        {
            DevExpress.XtraGrid.Views.Grid.GridView objView = this.myBaseControl_ItemsList.gridItemView;
            if (objView != null)
            {
                if (forward)
                {
                    objView.FocusedRowHandle = objView.FocusedRowHandle + 1;
                }
                else
                {
                    objView.FocusedRowHandle = objView.FocusedRowHandle - 1;
                }

                // WSUtils.GetCurGridObject reads the object at the newly focused row, which
                // DataToEditor then loads into the rows.
                DataToEditor(WSUtils.GetCurGridObject(objView) as Event);
                // Forward is disabled on the last row and Back on row 0; for example, with
                // RowCount 5 and focus at 4, only Back stays enabled.
                this.buttonForward.Enabled = !((objView.RowCount - 1 == objView.FocusedRowHandle));
                this.buttonBack.Enabled = !(objView.FocusedRowHandle == 0);
            }
        }
        #region Элементы управления формы Editor_Event

        /// <summary>
        /// Category rows group the editor rows in the order they were added in InitializeComponent.
        /// </summary>
        private CategoryRow categoryRowTime;
        private EditorRow editorRowTime;
        private CategoryRow categoryRowEvent;
        private EditorRow editorRowEventType;
        private EditorRow editorRowSubEventType;
        private CategoryRow categoryRowParameters;
        private EditorRow editorRowBusinessLogicalServer;
        private EditorRow editorRowDevice;
        private EditorRow editorRowDeviceManagerServer;
        private EditorRow editorRowDeviceServer;
        private EditorRow editorRowItem;
        private EditorRow editorRowDescription;
        private EditorRow editorRowAccessRight;
        private EditorRow editorRowPost;
        private EditorRow editorRowBaseWorkSchedule;
        private EditorRow editorRowCalendar;
        private EditorRow editorRowDepartment;
        private EditorRow editorRowKey;
        private EditorRow editorRowSchedule;
        private EditorRow editorRowUsers;
        private EditorRow editorRowWorkSchedule;
        /// <summary>
        /// Shown or hidden in DataToEditor according to the licence.
        /// </summary>
        private EditorRow editorRowWorkTimeDoorGroup;
        private PictureBox UserPhotoBox;
        /// <summary>
        /// Holds the fallback photo at index 0, sized 180x240.
        /// </summary>
        private ImageCollection imageCollection1;
        /// <summary>
        /// Photo container whose visibility DataToEditor switches, together with the grid's
        /// docking.
        /// </summary>
        private GroupBox groupBox2;
        private EditorRow editorRowAccessPointGroup_APB;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        /// <summary>
        /// Both buttons are wired to StepRow, which also updates their Enabled state after each
        /// step.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton buttonBack;
        private DevExpress.XtraEditors.SimpleButton buttonForward;
        #endregion Элементы управления формы Editor_Event
    }
}
