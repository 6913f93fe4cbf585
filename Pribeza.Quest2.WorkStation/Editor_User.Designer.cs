using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Pribeza.Quest2.QuestWindowsControlLibrary;
using Pribeza.Quest2.WorkStation.Control;
using Pribeza.Quest2.WorkStation;
using System.Linq;



namespace Pribeza.Quest2.WorkStation
{
	public partial class Editor_User : BaseEditor
	{
		private void 
InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode4 = new DevExpress.XtraGrid.GridLevelNode();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Editor_User));
			DevExpress.XtraGrid.GridLevelNode gridLevelNode5 = new DevExpress.XtraGrid.GridLevelNode();
			this.tabControlUser = new System.Windows.Forms.TabControl();
			this.tabPageCommon = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.textBoxUserNumber = new System.Windows.Forms.TextBox();
			this.questPopupControlGridPost = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid();
			this.questPopupControlTreeListDepart = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlTreeList();
			this.labelUserNum = new System.Windows.Forms.Label();
			this.labelDepart = new System.Windows.Forms.Label();
			this.labelPost = new System.Windows.Forms.Label();
			this.labelFirm = new System.Windows.Forms.Label();
			this.questPopupControlGridFirm = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid();
			this.groupBoxFIO = new System.Windows.Forms.GroupBox();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.labelDesc = new System.Windows.Forms.Label();
			this.textBoxMiddleName = new System.Windows.Forms.TextBox();
			this.labelMName = new System.Windows.Forms.Label();
			this.textBoxFirstName = new System.Windows.Forms.TextBox();
			this.labelFName = new System.Windows.Forms.Label();
			this.textBoxLastName = new System.Windows.Forms.TextBox();
			this.labelLName = new System.Windows.Forms.Label();
			this.textBoxLastNameEng = new System.Windows.Forms.TextBox();
			this.textBoxFirstNameEng = new System.Windows.Forms.TextBox();
			this.textBoxQuestID = new System.Windows.Forms.TextBox();
			this.labelLNameEng = new System.Windows.Forms.Label();
			this.labelFnameEng = new System.Windows.Forms.Label();
			this.labelQuestID = new System.Windows.Forms.Label();
			this.tabPageKeys = new System.Windows.Forms.TabPage();
			this.groupBoxKey = new System.Windows.Forms.GroupBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.groupBoxTimeLimitedParam = new System.Windows.Forms.GroupBox();
			this.panelTimeParam = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.qDTCTimeLimit_Till = new Pribeza.Quest2.WorkStation.Control.QuestDateTimeControl();
			this.qDTCTimeLimit_From = new Pribeza.Quest2.WorkStation.Control.QuestDateTimeControl();
			this.checkBoxTimeLimitedParamEnabled = new System.Windows.Forms.CheckBox();
			this.gridControlKey = new DevExpress.XtraGrid.GridControl();
			this.gridViewKey = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnCardCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnMyCardTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelKey = new System.Windows.Forms.Panel();
			this.toolBarKey = new System.Windows.Forms.ToolBar();
			this.toolBarButtonAdd = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRemove = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonChange = new System.Windows.Forms.ToolBarButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tabPageLanviTo = new System.Windows.Forms.TabPage();
			this.resolvedButton = new DevExpress.XtraEditors.SimpleButton();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.workerTypeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textBoxWID = new System.Windows.Forms.TextBox();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.lanviToStatusCombobox = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textBoxDateChange = new System.Windows.Forms.TextBox();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.companyComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.tabPageMiscData = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.textBoxPhoneWork = new System.Windows.Forms.TextBox();
			this.labelPhoneWork = new System.Windows.Forms.Label();
			this.labelPhonePersonal = new System.Windows.Forms.Label();
			this.textBoxPhonePersonal = new System.Windows.Forms.TextBox();
			this.textBoxPhoneAdd1 = new System.Windows.Forms.TextBox();
			this.labelPhoneAdd1 = new System.Windows.Forms.Label();
			this.labelPhoneAdd2 = new System.Windows.Forms.Label();
			this.textBoxPhoneAdd2 = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.dateTimePassportDate = new System.Windows.Forms.DateTimePicker();
			this.labelPassportSerial = new System.Windows.Forms.Label();
			this.textBoxPassportSerial = new System.Windows.Forms.TextBox();
			this.labelPassportNumber = new System.Windows.Forms.Label();
			this.textBoxPassportNumber = new System.Windows.Forms.TextBox();
			this.textBoxPassportProvider = new System.Windows.Forms.TextBox();
			this.labelPassportProvider = new System.Windows.Forms.Label();
			this.textBoxPassportProviderCode = new System.Windows.Forms.TextBox();
			this.labelPassportProviderCode = new System.Windows.Forms.Label();
			this.labelPassportDate = new System.Windows.Forms.Label();
			this.tabPageBadge = new System.Windows.Forms.TabPage();
			this.labelBadge = new System.Windows.Forms.Label();
			this.panelBadgePreview = new System.Windows.Forms.Panel();
			this.badgeControlPreview = new Pribeza.Quest2.WorkStation.Control.BadgeControl();
			this.questPopupControlGridBadge = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid();
			this.btnBadgePrint = new DevExpress.XtraEditors.SimpleButton();
			this.tabPageWorktime = new System.Windows.Forms.TabPage();
			this.groupBoxWTDG = new System.Windows.Forms.GroupBox();
			this.gridControlWTDG = new DevExpress.XtraGrid.GridControl();
			this.gridView_DoorAndPassTypes = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnEnterPassTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnExitPassTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.questPopupControlGridWTDG = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid();
			this.groupBoxWS = new System.Windows.Forms.GroupBox();
			this.questPopupControlGridWS = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid();
			this.userPhotoTabPage = new System.Windows.Forms.TabPage();
			this.restoreButton = new DevExpress.XtraEditors.SimpleButton();
			this.ClearButton = new DevExpress.XtraEditors.SimpleButton();
			this.photoImageBox = new System.Windows.Forms.PictureBox();
			this.OpenFileButton = new DevExpress.XtraEditors.SimpleButton();
			this.tabPageAccessRight = new System.Windows.Forms.TabPage();
			this.groupBoxAccessRights = new System.Windows.Forms.GroupBox();
			this.gridControlAccessRights = new DevExpress.XtraGrid.GridControl();
			this.gridViewAccessRights = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnAR_Name = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnAR_Content = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panel2 = new System.Windows.Forms.Panel();
			this.toolBarAccessRights = new System.Windows.Forms.ToolBar();
			this.toolBarButton_AddAccessRight = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_RemoveAccessRight = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_StorePersonalAccess_Deleted = new System.Windows.Forms.ToolBarButton();
			this.checkBox_StorePersonalAccess = new System.Windows.Forms.CheckBox();
			this.groupBoxAP = new System.Windows.Forms.GroupBox();
			this.gridControlAccessPoints = new DevExpress.XtraGrid.GridControl();
			this.gridViewAccessPoints = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnItemName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnScheduleName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnAccessRightListName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tabPageCars = new System.Windows.Forms.TabPage();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.gridControlCars = new DevExpress.XtraGrid.GridControl();
			this.gridViewCars = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panel6 = new System.Windows.Forms.Panel();
			this.toolBarCars = new System.Windows.Forms.ToolBar();
			this.toolBarCarsButtonAdd = new System.Windows.Forms.ToolBarButton();
			this.toolBarCarsButtonRemove = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.defaultPhotoImage = new System.Windows.Forms.ImageList(this.components);
			this.openFileDialogEx1 = new Pribeza.Quest2.QuestWindowsControlLibrary.OpenFileDialogEx(this.components);
			this.prnSys = new DevExpress.XtraPrinting.PrintingSystem(this.components);
			this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
			this.tabControlUser.SuspendLayout();
			this.tabPageCommon.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBoxFIO.SuspendLayout();
			this.tabPageKeys.SuspendLayout();
			this.groupBoxKey.SuspendLayout();
			this.panel3.SuspendLayout();
			this.groupBoxTimeLimitedParam.SuspendLayout();
			this.panelTimeParam.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlKey)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewKey)).BeginInit();
			this.panelKey.SuspendLayout();
			this.tabPageLanviTo.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.workerTypeComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lanviToStatusCombobox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.companyComboBox.Properties)).BeginInit();
			this.tabPageMiscData.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabPageBadge.SuspendLayout();
			this.panelBadgePreview.SuspendLayout();
			this.tabPageWorktime.SuspendLayout();
			this.groupBoxWTDG.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlWTDG)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_DoorAndPassTypes)).BeginInit();
			this.groupBoxWS.SuspendLayout();
			this.userPhotoTabPage.SuspendLayout();
			this.tabPageAccessRight.SuspendLayout();
			this.groupBoxAccessRights.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlAccessRights)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewAccessRights)).BeginInit();
			this.panel2.SuspendLayout();
			this.groupBoxAP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlAccessPoints)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewAccessPoints)).BeginInit();
			this.tabPageCars.SuspendLayout();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlCars)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewCars)).BeginInit();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.prnSys)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(0, 487);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(474, 48);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Name = "buttonCancel";
			// 
			// buttonOK
			// 
			this.buttonOK.Name = "buttonOK";
			// 
			// tabControlUser
			// 
			this.tabControlUser.Controls.Add(this.tabPageCommon);
			this.tabControlUser.Controls.Add(this.tabPageKeys);
			this.tabControlUser.Controls.Add(this.tabPageLanviTo);
			this.tabControlUser.Controls.Add(this.tabPageMiscData);
			this.tabControlUser.Controls.Add(this.tabPageBadge);
			this.tabControlUser.Controls.Add(this.tabPageWorktime);
			this.tabControlUser.Controls.Add(this.userPhotoTabPage);
			this.tabControlUser.Controls.Add(this.tabPageAccessRight);
			this.tabControlUser.Controls.Add(this.tabPageCars);
			this.tabControlUser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlUser.ItemSize = new System.Drawing.Size(114, 18);
			this.tabControlUser.Location = new System.Drawing.Point(0, 0);
			this.tabControlUser.Multiline = true;
			this.tabControlUser.Name = "tabControlUser";
			this.tabControlUser.SelectedIndex = 0;
			this.tabControlUser.Size = new System.Drawing.Size(474, 487);
			this.tabControlUser.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tabControlUser.TabIndex = 0;
			this.tabControlUser.SelectedIndexChanged += new System.EventHandler(this.tabControlUser_Enter);
			// 
			// tabPageCommon
			// 
			this.tabPageCommon.Controls.Add(this.groupBox2);
			this.tabPageCommon.Controls.Add(this.groupBoxFIO);
			this.tabPageCommon.Location = new System.Drawing.Point(4, 40);
			this.tabPageCommon.Name = "tabPageCommon";
			this.tabPageCommon.Size = new System.Drawing.Size(466, 443);
			this.tabPageCommon.TabIndex = 0;
			this.tabPageCommon.Text = "Основные свойства";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.textBoxUserNumber);
			this.groupBox2.Controls.Add(this.questPopupControlGridPost);
			this.groupBox2.Controls.Add(this.questPopupControlTreeListDepart);
			this.groupBox2.Controls.Add(this.labelUserNum);
			this.groupBox2.Controls.Add(this.labelDepart);
			this.groupBox2.Controls.Add(this.labelPost);
			this.groupBox2.Controls.Add(this.labelFirm);
			this.groupBox2.Controls.Add(this.questPopupControlGridFirm);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(0, 216);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(466, 227);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "И&нформация отдела кадров";
			// 
			// textBoxUserNumber
			// 
			this.textBoxUserNumber.Location = new System.Drawing.Point(17, 184);
			this.textBoxUserNumber.MaxLength = 256;
			this.textBoxUserNumber.Name = "textBoxUserNumber";
			this.textBoxUserNumber.Size = new System.Drawing.Size(432, 20);
			this.textBoxUserNumber.TabIndex = 6;
			this.textBoxUserNumber.Text = "1234567890123456789012345678901234567890123456789012345678901234";
			// 
			// questPopupControlGridPost
			// 
			this.questPopupControlGridPost.AccessibleDescription = "";
			this.questPopupControlGridPost.AddNotDefinedItem = true;
			this.questPopupControlGridPost.EditValue = null;
			this.questPopupControlGridPost.EmptyField = false;
			this.questPopupControlGridPost.EmptyListText = null;
			this.questPopupControlGridPost.EmptyText = null;
			this.questPopupControlGridPost.FieldName = "Name";
			this.questPopupControlGridPost.Location = new System.Drawing.Point(16, 40);
			this.questPopupControlGridPost.Name = "questPopupControlGridPost";
			this.questPopupControlGridPost.NotDefinedItemID = -2;
			this.questPopupControlGridPost.NotDefinedItemText = "Не определено";
			this.questPopupControlGridPost.ShowAutoFilterRow = true;
			this.questPopupControlGridPost.Size = new System.Drawing.Size(432, 24);
			this.questPopupControlGridPost.TabIndex = 1;
			this.questPopupControlGridPost.TreatDel = true;
			this.questPopupControlGridPost.UpdateDataSource = false;
			// 
			// questPopupControlTreeListDepart
			// 
			this.questPopupControlTreeListDepart.AccessibleDescription = "";
			this.questPopupControlTreeListDepart.AddNotDefinedItem = true;
			this.questPopupControlTreeListDepart.EditValue = null;
			this.questPopupControlTreeListDepart.EmptyField = false;
			this.questPopupControlTreeListDepart.EmptyListText = null;
			this.questPopupControlTreeListDepart.EmptyText = null;
			this.questPopupControlTreeListDepart.Location = new System.Drawing.Point(16, 88);
			this.questPopupControlTreeListDepart.Name = "questPopupControlTreeListDepart";
			this.questPopupControlTreeListDepart.NotDefinedItemID = -2;
			this.questPopupControlTreeListDepart.NotDefinedItemText = "Не определено";
			this.questPopupControlTreeListDepart.Size = new System.Drawing.Size(432, 24);
			this.questPopupControlTreeListDepart.TabIndex = 3;
			this.questPopupControlTreeListDepart.TreatDel = true;
			this.questPopupControlTreeListDepart.UpdateDataSource = false;
			// 
			// labelUserNum
			// 
			this.labelUserNum.AutoSize = true;
			this.labelUserNum.Location = new System.Drawing.Point(16, 168);
			this.labelUserNum.Name = "labelUserNum";
			this.labelUserNum.Size = new System.Drawing.Size(103, 16);
			this.labelUserNum.TabIndex = 4;
			this.labelUserNum.Text = "&Табельный номер:";
			// 
			// labelDepart
			// 
			this.labelDepart.AutoSize = true;
			this.labelDepart.Location = new System.Drawing.Point(16, 72);
			this.labelDepart.Name = "labelDepart";
			this.labelDepart.Size = new System.Drawing.Size(91, 16);
			this.labelDepart.TabIndex = 2;
			this.labelDepart.Text = "&Подразделение:";
			// 
			// labelPost
			// 
			this.labelPost.AutoSize = true;
			this.labelPost.Location = new System.Drawing.Point(16, 24);
			this.labelPost.Name = "labelPost";
			this.labelPost.Size = new System.Drawing.Size(66, 16);
			this.labelPost.TabIndex = 0;
			this.labelPost.Text = "&Должность:";
			// 
			// labelFirm
			// 
			this.labelFirm.AutoSize = true;
			this.labelFirm.Location = new System.Drawing.Point(16, 120);
			this.labelFirm.Name = "labelFirm";
			this.labelFirm.Size = new System.Drawing.Size(61, 16);
			this.labelFirm.TabIndex = 2;
			this.labelFirm.Text = "&Компания:";
			// 
			// questPopupControlGridFirm
			// 
			this.questPopupControlGridFirm.AccessibleDescription = "";
			this.questPopupControlGridFirm.AddNotDefinedItem = true;
			this.questPopupControlGridFirm.EditValue = null;
			this.questPopupControlGridFirm.EmptyField = false;
			this.questPopupControlGridFirm.EmptyListText = null;
			this.questPopupControlGridFirm.EmptyText = null;
			this.questPopupControlGridFirm.FieldName = "Name";
			this.questPopupControlGridFirm.Location = new System.Drawing.Point(16, 136);
			this.questPopupControlGridFirm.Name = "questPopupControlGridFirm";
			this.questPopupControlGridFirm.NotDefinedItemID = -2;
			this.questPopupControlGridFirm.NotDefinedItemText = "Не определено";
			this.questPopupControlGridFirm.ShowAutoFilterRow = true;
			this.questPopupControlGridFirm.Size = new System.Drawing.Size(432, 24);
			this.questPopupControlGridFirm.TabIndex = 1;
			this.questPopupControlGridFirm.TreatDel = true;
			this.questPopupControlGridFirm.UpdateDataSource = false;
			// 
			// groupBoxFIO
			// 
			this.groupBoxFIO.Controls.Add(this.textBoxDescription);
			this.groupBoxFIO.Controls.Add(this.labelDesc);
			this.groupBoxFIO.Controls.Add(this.textBoxMiddleName);
			this.groupBoxFIO.Controls.Add(this.labelMName);
			this.groupBoxFIO.Controls.Add(this.textBoxFirstName);
			this.groupBoxFIO.Controls.Add(this.labelFName);
			this.groupBoxFIO.Controls.Add(this.textBoxLastName);
			this.groupBoxFIO.Controls.Add(this.labelLName);
			this.groupBoxFIO.Controls.Add(this.textBoxLastNameEng);
			this.groupBoxFIO.Controls.Add(this.textBoxFirstNameEng);
			this.groupBoxFIO.Controls.Add(this.textBoxQuestID);
			this.groupBoxFIO.Controls.Add(this.labelLNameEng);
			this.groupBoxFIO.Controls.Add(this.labelFnameEng);
			this.groupBoxFIO.Controls.Add(this.labelQuestID);
			this.groupBoxFIO.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxFIO.Location = new System.Drawing.Point(0, 0);
			this.groupBoxFIO.Name = "groupBoxFIO";
			this.groupBoxFIO.Size = new System.Drawing.Size(466, 216);
			this.groupBoxFIO.TabIndex = 0;
			this.groupBoxFIO.TabStop = false;
			this.groupBoxFIO.Text = "Общая &информация";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(16, 184);
			this.textBoxDescription.MaxLength = 256;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(432, 20);
			this.textBoxDescription.TabIndex = 7;
			this.textBoxDescription.Text = "1234567890123456789012345678901234567890123456789012345678901234";
			// 
			// labelDesc
			// 
			this.labelDesc.AutoSize = true;
			this.labelDesc.Location = new System.Drawing.Point(16, 168);
			this.labelDesc.Name = "labelDesc";
			this.labelDesc.Size = new System.Drawing.Size(80, 16);
			this.labelDesc.TabIndex = 6;
			this.labelDesc.Text = "&Комментарий:";
			// 
			// textBoxMiddleName
			// 
			this.textBoxMiddleName.Location = new System.Drawing.Point(16, 136);
			this.textBoxMiddleName.MaxLength = 255;
			this.textBoxMiddleName.Name = "textBoxMiddleName";
			this.textBoxMiddleName.Size = new System.Drawing.Size(216, 20);
			this.textBoxMiddleName.TabIndex = 5;
			this.textBoxMiddleName.Text = "1234567890123456789012345678901234567890123456789012345678901234";
			// 
			// labelMName
			// 
			this.labelMName.AutoSize = true;
			this.labelMName.Location = new System.Drawing.Point(16, 120);
			this.labelMName.Name = "labelMName";
			this.labelMName.Size = new System.Drawing.Size(57, 16);
			this.labelMName.TabIndex = 4;
			this.labelMName.Text = "&Отчество:";
			// 
			// textBoxFirstName
			// 
			this.textBoxFirstName.Location = new System.Drawing.Point(16, 88);
			this.textBoxFirstName.MaxLength = 255;
			this.textBoxFirstName.Name = "textBoxFirstName";
			this.textBoxFirstName.Size = new System.Drawing.Size(216, 20);
			this.textBoxFirstName.TabIndex = 3;
			this.textBoxFirstName.Text = "1234567890123456789012345678901234567890123456789012345678901234";
			// 
			// labelFName
			// 
			this.labelFName.AutoSize = true;
			this.labelFName.Location = new System.Drawing.Point(16, 72);
			this.labelFName.Name = "labelFName";
			this.labelFName.Size = new System.Drawing.Size(30, 16);
			this.labelFName.TabIndex = 2;
			this.labelFName.Text = "&Имя:";
			// 
			// textBoxLastName
			// 
			this.textBoxLastName.Location = new System.Drawing.Point(16, 40);
			this.textBoxLastName.MaxLength = 255;
			this.textBoxLastName.Name = "textBoxLastName";
			this.textBoxLastName.Size = new System.Drawing.Size(216, 20);
			this.textBoxLastName.TabIndex = 1;
			this.textBoxLastName.Text = "1234567890123456789012345678901234567890123456789012345678901234";
			// 
			// labelLName
			// 
			this.labelLName.AutoSize = true;
			this.labelLName.Location = new System.Drawing.Point(16, 24);
			this.labelLName.Name = "labelLName";
			this.labelLName.Size = new System.Drawing.Size(57, 16);
			this.labelLName.TabIndex = 0;
			this.labelLName.Text = "&Фамилия:";
			// 
			// textBoxLastNameEng
			// 
			this.textBoxLastNameEng.Location = new System.Drawing.Point(240, 40);
			this.textBoxLastNameEng.MaxLength = 255;
			this.textBoxLastNameEng.Name = "textBoxLastNameEng";
			this.textBoxLastNameEng.Size = new System.Drawing.Size(208, 20);
			this.textBoxLastNameEng.TabIndex = 1;
			this.textBoxLastNameEng.Text = "1234567890123456789012345678901234567890123456789012345678901234";
			// 
			// textBoxFirstNameEng
			// 
			this.textBoxFirstNameEng.Location = new System.Drawing.Point(240, 88);
			this.textBoxFirstNameEng.MaxLength = 255;
			this.textBoxFirstNameEng.Name = "textBoxFirstNameEng";
			this.textBoxFirstNameEng.Size = new System.Drawing.Size(208, 20);
			this.textBoxFirstNameEng.TabIndex = 1;
			this.textBoxFirstNameEng.Text = "1234567890123456789012345678901234567890123456789012345678901234";
			// 
			// textBoxQuestID
			// 
			this.textBoxQuestID.Location = new System.Drawing.Point(240, 136);
			this.textBoxQuestID.MaxLength = 255;
			this.textBoxQuestID.Name = "textBoxQuestID";
			this.textBoxQuestID.ReadOnly = true;
			this.textBoxQuestID.Size = new System.Drawing.Size(208, 20);
			this.textBoxQuestID.TabIndex = 1;
			this.textBoxQuestID.Text = "1234567890123456789012345678901234567890123456789012345678901234";
			// 
			// labelLNameEng
			// 
			this.labelLNameEng.AutoSize = true;
			this.labelLNameEng.Location = new System.Drawing.Point(240, 24);
			this.labelLNameEng.Name = "labelLNameEng";
			this.labelLNameEng.Size = new System.Drawing.Size(60, 16);
			this.labelLNameEng.TabIndex = 0;
			this.labelLNameEng.Text = "&Last name:";
			// 
			// labelFnameEng
			// 
			this.labelFnameEng.AutoSize = true;
			this.labelFnameEng.Location = new System.Drawing.Point(240, 72);
			this.labelFnameEng.Name = "labelFnameEng";
			this.labelFnameEng.Size = new System.Drawing.Size(61, 16);
			this.labelFnameEng.TabIndex = 0;
			this.labelFnameEng.Text = "&First name:";
			// 
			// labelQuestID
			// 
			this.labelQuestID.AutoSize = true;
			this.labelQuestID.Location = new System.Drawing.Point(240, 120);
			this.labelQuestID.Name = "labelQuestID";
			this.labelQuestID.Size = new System.Drawing.Size(52, 16);
			this.labelQuestID.TabIndex = 0;
			this.labelQuestID.Text = "&Quest ID:";
			// 
			// tabPageKeys
			// 
			this.tabPageKeys.Controls.Add(this.groupBoxKey);
			this.tabPageKeys.Location = new System.Drawing.Point(4, 40);
			this.tabPageKeys.Name = "tabPageKeys";
			this.tabPageKeys.Size = new System.Drawing.Size(466, 443);
			this.tabPageKeys.TabIndex = 2;
			this.tabPageKeys.Text = "Ключи";
			// 
			// groupBoxKey
			// 
			this.groupBoxKey.Controls.Add(this.panel3);
			this.groupBoxKey.Controls.Add(this.gridControlKey);
			this.groupBoxKey.Controls.Add(this.panelKey);
			this.groupBoxKey.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxKey.Location = new System.Drawing.Point(0, 0);
			this.groupBoxKey.Name = "groupBoxKey";
			this.groupBoxKey.Size = new System.Drawing.Size(466, 443);
			this.groupBoxKey.TabIndex = 0;
			this.groupBoxKey.TabStop = false;
			this.groupBoxKey.Text = "&Ключи, выданные пользователю:";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.groupBoxTimeLimitedParam);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(3, 376);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(460, 64);
			this.panel3.TabIndex = 16;
			// 
			// groupBoxTimeLimitedParam
			// 
			this.groupBoxTimeLimitedParam.Controls.Add(this.panelTimeParam);
			this.groupBoxTimeLimitedParam.Controls.Add(this.checkBoxTimeLimitedParamEnabled);
			this.groupBoxTimeLimitedParam.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBoxTimeLimitedParam.Location = new System.Drawing.Point(0, 8);
			this.groupBoxTimeLimitedParam.Name = "groupBoxTimeLimitedParam";
			this.groupBoxTimeLimitedParam.Size = new System.Drawing.Size(460, 56);
			this.groupBoxTimeLimitedParam.TabIndex = 17;
			this.groupBoxTimeLimitedParam.TabStop = false;
			// 
			// panelTimeParam
			// 
			this.panelTimeParam.Controls.Add(this.label2);
			this.panelTimeParam.Controls.Add(this.label1);
			this.panelTimeParam.Controls.Add(this.qDTCTimeLimit_Till);
			this.panelTimeParam.Controls.Add(this.qDTCTimeLimit_From);
			this.panelTimeParam.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelTimeParam.Location = new System.Drawing.Point(33, 16);
			this.panelTimeParam.Name = "panelTimeParam";
			this.panelTimeParam.Size = new System.Drawing.Size(424, 37);
			this.panelTimeParam.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(224, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(20, 16);
			this.label2.TabIndex = 8;
			this.label2.Text = "по:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(13, 16);
			this.label1.TabIndex = 7;
			this.label1.Text = "c:";
			// 
			// qDTCTimeLimit_Till
			// 
			this.qDTCTimeLimit_Till.AccessibleDescription = "";
			this.qDTCTimeLimit_Till.EditValue = new System.DateTime(2011, 4, 6, 12, 55, 22, 417);
			this.qDTCTimeLimit_Till.Location = new System.Drawing.Point(248, 8);
			this.qDTCTimeLimit_Till.Name = "qDTCTimeLimit_Till";
			this.qDTCTimeLimit_Till.Size = new System.Drawing.Size(168, 24);
			this.qDTCTimeLimit_Till.TabIndex = 6;
			this.qDTCTimeLimit_Till.TimeEditMask = "HH:mm:ss";
			this.qDTCTimeLimit_Till.TimeEditSize = new System.Drawing.Size(80, 20);
			// 
			// qDTCTimeLimit_From
			// 
			this.qDTCTimeLimit_From.AccessibleDescription = "";
			this.qDTCTimeLimit_From.EditValue = new System.DateTime(2011, 4, 6, 12, 55, 13, 794);
			this.qDTCTimeLimit_From.Location = new System.Drawing.Point(24, 8);
			this.qDTCTimeLimit_From.Name = "qDTCTimeLimit_From";
			this.qDTCTimeLimit_From.Size = new System.Drawing.Size(168, 24);
			this.qDTCTimeLimit_From.TabIndex = 5;
			this.qDTCTimeLimit_From.TimeEditMask = "HH:mm:ss";
			this.qDTCTimeLimit_From.TimeEditSize = new System.Drawing.Size(80, 20);
			// 
			// checkBoxTimeLimitedParamEnabled
			// 
			this.checkBoxTimeLimitedParamEnabled.Location = new System.Drawing.Point(16, -8);
			this.checkBoxTimeLimitedParamEnabled.Name = "checkBoxTimeLimitedParamEnabled";
			this.checkBoxTimeLimitedParamEnabled.Size = new System.Drawing.Size(232, 32);
			this.checkBoxTimeLimitedParamEnabled.TabIndex = 0;
			this.checkBoxTimeLimitedParamEnabled.Text = "Использовать временные ограничения";
			this.checkBoxTimeLimitedParamEnabled.CheckedChanged += new System.EventHandler(this.checkBoxTimeLimitedParamEnabled_CheckedChanged);
			// 
			// gridControlKey
			// 
			this.gridControlKey.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// gridControlKey.EmbeddedNavigator
			// 
			this.gridControlKey.EmbeddedNavigator.Name = "";
			gridLevelNode4.RelationName = "Level1";
			this.gridControlKey.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
																									  gridLevelNode4});
			this.gridControlKey.Location = new System.Drawing.Point(3, 40);
			this.gridControlKey.MainView = this.gridViewKey;
			this.gridControlKey.Name = "gridControlKey";
			this.gridControlKey.Size = new System.Drawing.Size(460, 400);
			this.gridControlKey.TabIndex = 0;
			this.gridControlKey.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																										   this.gridViewKey});
			this.gridControlKey.DataSourceChanged += new System.EventHandler(this.gridControlKey_DataSourceChanged);
			// 
			// gridViewKey
			// 
			this.gridViewKey.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							   this.gridColumnCardCode,
																							   this.gridColumnMyCardTypeName});
			this.gridViewKey.GridControl = this.gridControlKey;
			this.gridViewKey.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																								 new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridViewKey.Name = "gridViewKey";
			this.gridViewKey.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridViewKey.OptionsBehavior.Editable = false;
			this.gridViewKey.OptionsSelection.MultiSelect = true;
			this.gridViewKey.OptionsView.ShowAutoFilterRow = true;
			this.gridViewKey.OptionsView.ShowGroupPanel = false;
			this.gridViewKey.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																									   new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnCardCode, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridViewKey.RowCountChanged += new System.EventHandler(this.gridViewKey_RowCountChanged);
			this.gridViewKey.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewKey_SelectionChanged);
			// 
			// gridColumnCardCode
			// 
			this.gridColumnCardCode.Caption = "Номер ключа";
			this.gridColumnCardCode.FieldName = "KeyCode";
			this.gridColumnCardCode.Name = "gridColumnCardCode";
			this.gridColumnCardCode.OptionsColumn.AllowEdit = false;
			this.gridColumnCardCode.OptionsColumn.AllowFocus = false;
			this.gridColumnCardCode.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnCardCode.OptionsColumn.ReadOnly = true;
			this.gridColumnCardCode.Visible = true;
			this.gridColumnCardCode.VisibleIndex = 0;
			// 
			// gridColumnMyCardTypeName
			// 
			this.gridColumnMyCardTypeName.Caption = "Тип ключа";
			this.gridColumnMyCardTypeName.FieldName = "MyKeyTypeName";
			this.gridColumnMyCardTypeName.Name = "gridColumnMyCardTypeName";
			this.gridColumnMyCardTypeName.OptionsColumn.AllowFocus = false;
			this.gridColumnMyCardTypeName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnMyCardTypeName.Visible = true;
			this.gridColumnMyCardTypeName.VisibleIndex = 1;
			// 
			// panelKey
			// 
			this.panelKey.Controls.Add(this.toolBarKey);
			this.panelKey.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelKey.Location = new System.Drawing.Point(3, 16);
			this.panelKey.Name = "panelKey";
			this.panelKey.Size = new System.Drawing.Size(460, 24);
			this.panelKey.TabIndex = 15;
			// 
			// toolBarKey
			// 
			this.toolBarKey.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarKey.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						  this.toolBarButtonAdd,
																						  this.toolBarButtonRemove,
																						  this.toolBarButtonChange});
			this.toolBarKey.ButtonSize = new System.Drawing.Size(100, 24);
			this.toolBarKey.DropDownArrows = true;
			this.toolBarKey.ImageList = this.imageList1;
			this.toolBarKey.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.toolBarKey.Location = new System.Drawing.Point(0, 0);
			this.toolBarKey.Name = "toolBarKey";
			this.toolBarKey.ShowToolTips = true;
			this.toolBarKey.Size = new System.Drawing.Size(460, 30);
			this.toolBarKey.TabIndex = 0;
			this.toolBarKey.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBarKey.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// toolBarButtonAdd
			// 
			this.toolBarButtonAdd.ImageIndex = 0;
			this.toolBarButtonAdd.Text = "Добавить";
			// 
			// toolBarButtonRemove
			// 
			this.toolBarButtonRemove.ImageIndex = 1;
			this.toolBarButtonRemove.Text = "Удалить";
			// 
			// toolBarButtonChange
			// 
			this.toolBarButtonChange.ImageIndex = 2;
			this.toolBarButtonChange.Text = "Свойства";
			this.toolBarButtonChange.Visible = false;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// tabPageLanviTo
			// 
			this.tabPageLanviTo.Controls.Add(this.resolvedButton);
			this.tabPageLanviTo.Controls.Add(this.groupBox5);
			this.tabPageLanviTo.Location = new System.Drawing.Point(4, 40);
			this.tabPageLanviTo.Name = "tabPageLanviTo";
			this.tabPageLanviTo.Size = new System.Drawing.Size(466, 443);
			this.tabPageLanviTo.TabIndex = 6;
			this.tabPageLanviTo.Text = "Lanvito";
			// 
			// resolvedButton
			// 
			this.resolvedButton.Location = new System.Drawing.Point(176, 296);
			this.resolvedButton.Name = "resolvedButton";
			this.resolvedButton.Size = new System.Drawing.Size(104, 23);
			this.resolvedButton.TabIndex = 8;
			this.resolvedButton.Text = "Обработано";
			this.resolvedButton.Click += new System.EventHandler(this.resolvedButton_Click);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.workerTypeComboBox);
			this.groupBox5.Controls.Add(this.textBoxWID);
			this.groupBox5.Controls.Add(this.labelControl4);
			this.groupBox5.Controls.Add(this.labelControl5);
			this.groupBox5.Controls.Add(this.lanviToStatusCombobox);
			this.groupBox5.Controls.Add(this.textBoxDateChange);
			this.groupBox5.Controls.Add(this.labelControl2);
			this.groupBox5.Controls.Add(this.labelControl1);
			this.groupBox5.Controls.Add(this.companyComboBox);
			this.groupBox5.Controls.Add(this.labelControl3);
			this.groupBox5.Location = new System.Drawing.Point(8, 8);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(448, 272);
			this.groupBox5.TabIndex = 10;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Информация из системы Lanvito";
			// 
			// workerTypeComboBox
			// 
			this.workerTypeComboBox.EditValue = "";
			this.workerTypeComboBox.Location = new System.Drawing.Point(16, 128);
			this.workerTypeComboBox.Name = "workerTypeComboBox";
			this.workerTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.workerTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.workerTypeComboBox.Size = new System.Drawing.Size(416, 20);
			this.workerTypeComboBox.TabIndex = 9;
			// 
			// textBoxWID
			// 
			this.textBoxWID.Location = new System.Drawing.Point(16, 176);
			this.textBoxWID.MaxLength = 255;
			this.textBoxWID.Name = "textBoxWID";
			this.textBoxWID.Size = new System.Drawing.Size(416, 20);
			this.textBoxWID.TabIndex = 7;
			this.textBoxWID.Text = "";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(16, 160);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.TabIndex = 3;
			this.labelControl4.Text = "WID";
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(16, 112);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(96, 14);
			this.labelControl5.TabIndex = 0;
			this.labelControl5.Text = "Тип";
			// 
			// lanviToStatusCombobox
			// 
			this.lanviToStatusCombobox.EditValue = "";
			this.lanviToStatusCombobox.Location = new System.Drawing.Point(16, 32);
			this.lanviToStatusCombobox.Name = "lanviToStatusCombobox";
			this.lanviToStatusCombobox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lanviToStatusCombobox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.lanviToStatusCombobox.Size = new System.Drawing.Size(416, 20);
			this.lanviToStatusCombobox.TabIndex = 9;
			// 
			// textBoxDateChange
			// 
			this.textBoxDateChange.Location = new System.Drawing.Point(16, 80);
			this.textBoxDateChange.MaxLength = 255;
			this.textBoxDateChange.Name = "textBoxDateChange";
			this.textBoxDateChange.ReadOnly = true;
			this.textBoxDateChange.Size = new System.Drawing.Size(416, 20);
			this.textBoxDateChange.TabIndex = 5;
			this.textBoxDateChange.Text = "";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(16, 64);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(120, 14);
			this.labelControl2.TabIndex = 1;
			this.labelControl2.Text = "Дата изменений";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(16, 16);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(96, 14);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Статус";
			// 
			// companyComboBox
			// 
			this.companyComboBox.EditValue = "";
			this.companyComboBox.Location = new System.Drawing.Point(16, 232);
			this.companyComboBox.Name = "companyComboBox";
			this.companyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.companyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.companyComboBox.Size = new System.Drawing.Size(416, 20);
			this.companyComboBox.TabIndex = 9;
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(16, 216);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(96, 14);
			this.labelControl3.TabIndex = 0;
			this.labelControl3.Text = "Компания";
			// 
			// tabPageMiscData
			// 
			this.tabPageMiscData.Controls.Add(this.groupBox4);
			this.tabPageMiscData.Controls.Add(this.groupBox3);
			this.tabPageMiscData.Location = new System.Drawing.Point(4, 40);
			this.tabPageMiscData.Name = "tabPageMiscData";
			this.tabPageMiscData.Size = new System.Drawing.Size(466, 443);
			this.tabPageMiscData.TabIndex = 5;
			this.tabPageMiscData.Text = "Дополнительные свойства";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.textBoxPhoneWork);
			this.groupBox4.Controls.Add(this.labelPhoneWork);
			this.groupBox4.Controls.Add(this.labelPhonePersonal);
			this.groupBox4.Controls.Add(this.textBoxPhonePersonal);
			this.groupBox4.Controls.Add(this.textBoxPhoneAdd1);
			this.groupBox4.Controls.Add(this.labelPhoneAdd1);
			this.groupBox4.Controls.Add(this.labelPhoneAdd2);
			this.groupBox4.Controls.Add(this.textBoxPhoneAdd2);
			this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox4.Location = new System.Drawing.Point(0, 168);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(466, 275);
			this.groupBox4.TabIndex = 1;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Телефоны";
			// 
			// textBoxPhoneWork
			// 
			this.textBoxPhoneWork.Location = new System.Drawing.Point(16, 40);
			this.textBoxPhoneWork.MaxLength = 30;
			this.textBoxPhoneWork.Name = "textBoxPhoneWork";
			this.textBoxPhoneWork.Size = new System.Drawing.Size(208, 20);
			this.textBoxPhoneWork.TabIndex = 11;
			this.textBoxPhoneWork.Text = "123456789012345678901234567890";
			this.textBoxPhoneWork.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FilteredEditBox_KeyDown);
			this.textBoxPhoneWork.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PhoneFilteredEditBox_KeyDown);
			this.textBoxPhoneWork.TextChanged += new System.EventHandler(this.textBoxPhoneWork_TextChanged);
			// 
			// labelPhoneWork
			// 
			this.labelPhoneWork.Location = new System.Drawing.Point(16, 24);
			this.labelPhoneWork.Name = "labelPhoneWork";
			this.labelPhoneWork.Size = new System.Drawing.Size(64, 16);
			this.labelPhoneWork.TabIndex = 10;
			this.labelPhoneWork.Text = "&Рабочий:";
			// 
			// labelPhonePersonal
			// 
			this.labelPhonePersonal.Location = new System.Drawing.Point(16, 72);
			this.labelPhonePersonal.Name = "labelPhonePersonal";
			this.labelPhonePersonal.Size = new System.Drawing.Size(64, 16);
			this.labelPhonePersonal.TabIndex = 12;
			this.labelPhonePersonal.Text = "&Личный:";
			// 
			// textBoxPhonePersonal
			// 
			this.textBoxPhonePersonal.Location = new System.Drawing.Point(16, 88);
			this.textBoxPhonePersonal.MaxLength = 30;
			this.textBoxPhonePersonal.Name = "textBoxPhonePersonal";
			this.textBoxPhonePersonal.Size = new System.Drawing.Size(208, 20);
			this.textBoxPhonePersonal.TabIndex = 13;
			this.textBoxPhonePersonal.Text = "123456789012345678901234567890";
			this.textBoxPhonePersonal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FilteredEditBox_KeyDown);
			this.textBoxPhonePersonal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PhoneFilteredEditBox_KeyDown);
			this.textBoxPhonePersonal.TextChanged += new System.EventHandler(this.textBoxPhonePersonal_TextChanged);
			// 
			// textBoxPhoneAdd1
			// 
			this.textBoxPhoneAdd1.Location = new System.Drawing.Point(240, 40);
			this.textBoxPhoneAdd1.MaxLength = 30;
			this.textBoxPhoneAdd1.Name = "textBoxPhoneAdd1";
			this.textBoxPhoneAdd1.Size = new System.Drawing.Size(208, 20);
			this.textBoxPhoneAdd1.TabIndex = 15;
			this.textBoxPhoneAdd1.Text = "123456789012345678901234567890";
			this.textBoxPhoneAdd1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FilteredEditBox_KeyDown);
			this.textBoxPhoneAdd1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PhoneFilteredEditBox_KeyDown);
			this.textBoxPhoneAdd1.TextChanged += new System.EventHandler(this.textBoxPhoneAdd1_TextChanged);
			// 
			// labelPhoneAdd1
			// 
			this.labelPhoneAdd1.Location = new System.Drawing.Point(240, 24);
			this.labelPhoneAdd1.Name = "labelPhoneAdd1";
			this.labelPhoneAdd1.Size = new System.Drawing.Size(104, 16);
			this.labelPhoneAdd1.TabIndex = 14;
			this.labelPhoneAdd1.Text = "Дополнительный:";
			// 
			// labelPhoneAdd2
			// 
			this.labelPhoneAdd2.Location = new System.Drawing.Point(240, 72);
			this.labelPhoneAdd2.Name = "labelPhoneAdd2";
			this.labelPhoneAdd2.Size = new System.Drawing.Size(104, 16);
			this.labelPhoneAdd2.TabIndex = 16;
			this.labelPhoneAdd2.Text = "Дополнительный:";
			// 
			// textBoxPhoneAdd2
			// 
			this.textBoxPhoneAdd2.Location = new System.Drawing.Point(240, 88);
			this.textBoxPhoneAdd2.MaxLength = 30;
			this.textBoxPhoneAdd2.Name = "textBoxPhoneAdd2";
			this.textBoxPhoneAdd2.Size = new System.Drawing.Size(208, 20);
			this.textBoxPhoneAdd2.TabIndex = 17;
			this.textBoxPhoneAdd2.Text = "123456789012345678901234567890";
			this.textBoxPhoneAdd2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FilteredEditBox_KeyDown);
			this.textBoxPhoneAdd2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PhoneFilteredEditBox_KeyDown);
			this.textBoxPhoneAdd2.TextChanged += new System.EventHandler(this.textBoxPhoneAdd2_TextChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.dateTimePassportDate);
			this.groupBox3.Controls.Add(this.labelPassportSerial);
			this.groupBox3.Controls.Add(this.textBoxPassportSerial);
			this.groupBox3.Controls.Add(this.labelPassportNumber);
			this.groupBox3.Controls.Add(this.textBoxPassportNumber);
			this.groupBox3.Controls.Add(this.textBoxPassportProvider);
			this.groupBox3.Controls.Add(this.labelPassportProvider);
			this.groupBox3.Controls.Add(this.textBoxPassportProviderCode);
			this.groupBox3.Controls.Add(this.labelPassportProviderCode);
			this.groupBox3.Controls.Add(this.labelPassportDate);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox3.Location = new System.Drawing.Point(0, 0);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(466, 168);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Паспортные данные";
			// 
			// dateTimePassportDate
			// 
			this.dateTimePassportDate.Location = new System.Drawing.Point(16, 136);
			this.dateTimePassportDate.Name = "dateTimePassportDate";
			this.dateTimePassportDate.Size = new System.Drawing.Size(144, 20);
			this.dateTimePassportDate.TabIndex = 7;
			// 
			// labelPassportSerial
			// 
			this.labelPassportSerial.Location = new System.Drawing.Point(16, 24);
			this.labelPassportSerial.Name = "labelPassportSerial";
			this.labelPassportSerial.Size = new System.Drawing.Size(48, 16);
			this.labelPassportSerial.TabIndex = 0;
			this.labelPassportSerial.Text = "&Серия:";
			// 
			// textBoxPassportSerial
			// 
			this.textBoxPassportSerial.Location = new System.Drawing.Point(16, 40);
			this.textBoxPassportSerial.MaxLength = 20;
			this.textBoxPassportSerial.Name = "textBoxPassportSerial";
			this.textBoxPassportSerial.Size = new System.Drawing.Size(144, 20);
			this.textBoxPassportSerial.TabIndex = 1;
			this.textBoxPassportSerial.Text = "12345678901234567890";
			this.textBoxPassportSerial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FilteredEditBox_KeyDown);
			this.textBoxPassportSerial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LetterNumericAndSpaceFilteredEditBox_KeyDown);
			this.textBoxPassportSerial.TextChanged += new System.EventHandler(this.textBoxPassportSerial_TextChanged);
			// 
			// labelPassportNumber
			// 
			this.labelPassportNumber.Location = new System.Drawing.Point(176, 24);
			this.labelPassportNumber.Name = "labelPassportNumber";
			this.labelPassportNumber.Size = new System.Drawing.Size(48, 16);
			this.labelPassportNumber.TabIndex = 2;
			this.labelPassportNumber.Text = "&Номер:";
			// 
			// textBoxPassportNumber
			// 
			this.textBoxPassportNumber.Location = new System.Drawing.Point(176, 40);
			this.textBoxPassportNumber.MaxLength = 40;
			this.textBoxPassportNumber.Name = "textBoxPassportNumber";
			this.textBoxPassportNumber.Size = new System.Drawing.Size(272, 20);
			this.textBoxPassportNumber.TabIndex = 3;
			this.textBoxPassportNumber.Text = "1234567890123456789012345678901234567890";
			this.textBoxPassportNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FilteredEditBox_KeyDown);
			this.textBoxPassportNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericFilteredEditBox_KeyDown);
			this.textBoxPassportNumber.TextChanged += new System.EventHandler(this.textBoxPassportNumber_TextChanged);
			// 
			// textBoxPassportProvider
			// 
			this.textBoxPassportProvider.Location = new System.Drawing.Point(16, 88);
			this.textBoxPassportProvider.MaxLength = 75;
			this.textBoxPassportProvider.Name = "textBoxPassportProvider";
			this.textBoxPassportProvider.Size = new System.Drawing.Size(432, 20);
			this.textBoxPassportProvider.TabIndex = 5;
			this.textBoxPassportProvider.Text = "123456789012345678901234567890123456789012345678901234567890123456789012345";
			// 
			// labelPassportProvider
			// 
			this.labelPassportProvider.Location = new System.Drawing.Point(16, 72);
			this.labelPassportProvider.Name = "labelPassportProvider";
			this.labelPassportProvider.Size = new System.Drawing.Size(72, 16);
			this.labelPassportProvider.TabIndex = 4;
			this.labelPassportProvider.Text = "Кем &выдан:";
			// 
			// textBoxPassportProviderCode
			// 
			this.textBoxPassportProviderCode.Location = new System.Drawing.Point(176, 136);
			this.textBoxPassportProviderCode.MaxLength = 40;
			this.textBoxPassportProviderCode.Name = "textBoxPassportProviderCode";
			this.textBoxPassportProviderCode.Size = new System.Drawing.Size(272, 20);
			this.textBoxPassportProviderCode.TabIndex = 9;
			this.textBoxPassportProviderCode.Text = "1234567890123456789012345678901234567890";
			// 
			// labelPassportProviderCode
			// 
			this.labelPassportProviderCode.Location = new System.Drawing.Point(176, 120);
			this.labelPassportProviderCode.Name = "labelPassportProviderCode";
			this.labelPassportProviderCode.Size = new System.Drawing.Size(120, 16);
			this.labelPassportProviderCode.TabIndex = 8;
			this.labelPassportProviderCode.Text = "&Код подразделения:";
			// 
			// labelPassportDate
			// 
			this.labelPassportDate.Location = new System.Drawing.Point(16, 120);
			this.labelPassportDate.Name = "labelPassportDate";
			this.labelPassportDate.Size = new System.Drawing.Size(80, 16);
			this.labelPassportDate.TabIndex = 6;
			this.labelPassportDate.Text = "&Дата выдачи:";
			// 
			// tabPageBadge
			// 
			this.tabPageBadge.Controls.Add(this.labelBadge);
			this.tabPageBadge.Controls.Add(this.panelBadgePreview);
			this.tabPageBadge.Controls.Add(this.questPopupControlGridBadge);
			this.tabPageBadge.Controls.Add(this.btnBadgePrint);
			this.tabPageBadge.Location = new System.Drawing.Point(4, 40);
			this.tabPageBadge.Name = "tabPageBadge";
			this.tabPageBadge.Size = new System.Drawing.Size(466, 443);
			this.tabPageBadge.TabIndex = 7;
			this.tabPageBadge.Text = "Пропуск";
			this.tabPageBadge.Enter += new System.EventHandler(this.tabControlUser_Enter);
			// 
			// labelBadge
			// 
			this.labelBadge.Location = new System.Drawing.Point(8, 8);
			this.labelBadge.Name = "labelBadge";
			this.labelBadge.Size = new System.Drawing.Size(160, 16);
			this.labelBadge.TabIndex = 7;
			this.labelBadge.Text = "Шаблон пропуска";
			// 
			// panelBadgePreview
			// 
			this.panelBadgePreview.Controls.Add(this.badgeControlPreview);
			this.panelBadgePreview.Location = new System.Drawing.Point(8, 48);
			this.panelBadgePreview.Name = "panelBadgePreview";
			this.panelBadgePreview.Size = new System.Drawing.Size(448, 288);
			this.panelBadgePreview.TabIndex = 6;
			// 
			// badgeControlPreview
			// 
			this.badgeControlPreview.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.badgeControlPreview.Appearance.Options.UseBackColor = true;
			this.badgeControlPreview.Location = new System.Drawing.Point(160, 64);
			this.badgeControlPreview.Name = "badgeControlPreview";
			this.badgeControlPreview.Size = new System.Drawing.Size(128, 128);
			this.badgeControlPreview.TabIndex = 5;
			// 
			// questPopupControlGridBadge
			// 
			this.questPopupControlGridBadge.AccessibleDescription = "";
			this.questPopupControlGridBadge.AddNotDefinedItem = true;
			this.questPopupControlGridBadge.EditValue = null;
			this.questPopupControlGridBadge.EmptyField = false;
			this.questPopupControlGridBadge.EmptyListText = null;
			this.questPopupControlGridBadge.EmptyText = null;
			this.questPopupControlGridBadge.FieldName = "Name";
			this.questPopupControlGridBadge.Location = new System.Drawing.Point(8, 24);
			this.questPopupControlGridBadge.Name = "questPopupControlGridBadge";
			this.questPopupControlGridBadge.NotDefinedItemID = -2;
			this.questPopupControlGridBadge.NotDefinedItemText = "Не определен";
			this.questPopupControlGridBadge.ShowAutoFilterRow = true;
			this.questPopupControlGridBadge.Size = new System.Drawing.Size(448, 24);
			this.questPopupControlGridBadge.TabIndex = 1;
			this.questPopupControlGridBadge.TreatDel = true;
			this.questPopupControlGridBadge.UpdateDataSource = false;
			// 
			// btnBadgePrint
			// 
			this.btnBadgePrint.Location = new System.Drawing.Point(168, 344);
			this.btnBadgePrint.Name = "btnBadgePrint";
			this.btnBadgePrint.Size = new System.Drawing.Size(128, 24);
			this.btnBadgePrint.TabIndex = 4;
			this.btnBadgePrint.Text = "Печать...";
			this.btnBadgePrint.Click += new System.EventHandler(this.btnBadgePrint_Click);
			// 
			// tabPageWorktime
			// 
			this.tabPageWorktime.Controls.Add(this.groupBoxWTDG);
			this.tabPageWorktime.Controls.Add(this.groupBoxWS);
			this.tabPageWorktime.Location = new System.Drawing.Point(4, 40);
			this.tabPageWorktime.Name = "tabPageWorktime";
			this.tabPageWorktime.Size = new System.Drawing.Size(466, 443);
			this.tabPageWorktime.TabIndex = 3;
			this.tabPageWorktime.Text = "Учет рабочего времени";
			// 
			// groupBoxWTDG
			// 
			this.groupBoxWTDG.Controls.Add(this.gridControlWTDG);
			this.groupBoxWTDG.Controls.Add(this.questPopupControlGridWTDG);
			this.groupBoxWTDG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxWTDG.Location = new System.Drawing.Point(0, 64);
			this.groupBoxWTDG.Name = "groupBoxWTDG";
			this.groupBoxWTDG.Size = new System.Drawing.Size(466, 379);
			this.groupBoxWTDG.TabIndex = 1;
			this.groupBoxWTDG.TabStop = false;
			this.groupBoxWTDG.Text = "Группа &точек доступа учета рабочего времени";
			// 
			// gridControlWTDG
			// 
			// 
			// gridControlWTDG.EmbeddedNavigator
			// 
			this.gridControlWTDG.EmbeddedNavigator.Name = "";
			this.gridControlWTDG.Location = new System.Drawing.Point(16, 64);
			this.gridControlWTDG.MainView = this.gridView_DoorAndPassTypes;
			this.gridControlWTDG.Name = "gridControlWTDG";
			this.gridControlWTDG.Size = new System.Drawing.Size(432, 240);
			this.gridControlWTDG.TabIndex = 4;
			this.gridControlWTDG.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																										   this.gridView_DoorAndPassTypes});
			// 
			// gridView_DoorAndPassTypes
			// 
			this.gridView_DoorAndPassTypes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																											 this.gridColumn1,
																											 this.gridColumnEnterPassTypeName,
																											 this.gridColumnExitPassTypeName});
			this.gridView_DoorAndPassTypes.GridControl = this.gridControlWTDG;
			this.gridView_DoorAndPassTypes.Name = "gridView_DoorAndPassTypes";
			this.gridView_DoorAndPassTypes.OptionsDetail.AllowZoomDetail = false;
			this.gridView_DoorAndPassTypes.OptionsDetail.EnableMasterViewMode = false;
			this.gridView_DoorAndPassTypes.OptionsDetail.ShowDetailTabs = false;
			this.gridView_DoorAndPassTypes.OptionsDetail.SmartDetailExpand = false;
			this.gridView_DoorAndPassTypes.OptionsView.ShowDetailButtons = false;
			this.gridView_DoorAndPassTypes.OptionsView.ShowGroupPanel = false;
			this.gridView_DoorAndPassTypes.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																													  new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Descending)});
			this.gridView_DoorAndPassTypes.SynchronizeClones = false;
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "Точка доступа";
			this.gridColumn1.FieldName = "ItemName";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.AllowEdit = false;
			this.gridColumn1.OptionsColumn.AllowFocus = false;
			this.gridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn1.OptionsColumn.ReadOnly = true;
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			// 
			// gridColumnEnterPassTypeName
			// 
			this.gridColumnEnterPassTypeName.Caption = "Тип учета при входе";
			this.gridColumnEnterPassTypeName.FieldName = "EnterPassTypeName";
			this.gridColumnEnterPassTypeName.Name = "gridColumnEnterPassTypeName";
			this.gridColumnEnterPassTypeName.OptionsColumn.AllowEdit = false;
			this.gridColumnEnterPassTypeName.OptionsColumn.AllowFocus = false;
			this.gridColumnEnterPassTypeName.OptionsColumn.ReadOnly = true;
			this.gridColumnEnterPassTypeName.Visible = true;
			this.gridColumnEnterPassTypeName.VisibleIndex = 1;
			// 
			// gridColumnExitPassTypeName
			// 
			this.gridColumnExitPassTypeName.Caption = "Тип учета при выходе";
			this.gridColumnExitPassTypeName.FieldName = "ExitPassTypeName";
			this.gridColumnExitPassTypeName.Name = "gridColumnExitPassTypeName";
			this.gridColumnExitPassTypeName.OptionsColumn.AllowEdit = false;
			this.gridColumnExitPassTypeName.OptionsColumn.AllowFocus = false;
			this.gridColumnExitPassTypeName.OptionsColumn.ReadOnly = true;
			this.gridColumnExitPassTypeName.Visible = true;
			this.gridColumnExitPassTypeName.VisibleIndex = 2;
			// 
			// questPopupControlGridWTDG
			// 
			this.questPopupControlGridWTDG.AccessibleDescription = "";
			this.questPopupControlGridWTDG.AddNotDefinedItem = true;
			this.questPopupControlGridWTDG.EditValue = null;
			this.questPopupControlGridWTDG.EmptyField = false;
			this.questPopupControlGridWTDG.EmptyListText = "";
			this.questPopupControlGridWTDG.EmptyText = "";
			this.questPopupControlGridWTDG.FieldName = "Name";
			this.questPopupControlGridWTDG.Location = new System.Drawing.Point(16, 24);
			this.questPopupControlGridWTDG.Name = "questPopupControlGridWTDG";
			this.questPopupControlGridWTDG.NotDefinedItemID = -2;
			this.questPopupControlGridWTDG.NotDefinedItemText = "Не определено";
			this.questPopupControlGridWTDG.ShowAutoFilterRow = true;
			this.questPopupControlGridWTDG.Size = new System.Drawing.Size(432, 24);
			this.questPopupControlGridWTDG.TabIndex = 3;
			this.questPopupControlGridWTDG.TreatDel = true;
			this.questPopupControlGridWTDG.UpdateDataSource = false;
			// 
			// groupBoxWS
			// 
			this.groupBoxWS.Controls.Add(this.questPopupControlGridWS);
			this.groupBoxWS.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxWS.Location = new System.Drawing.Point(0, 0);
			this.groupBoxWS.Name = "groupBoxWS";
			this.groupBoxWS.Size = new System.Drawing.Size(466, 64);
			this.groupBoxWS.TabIndex = 0;
			this.groupBoxWS.TabStop = false;
			this.groupBoxWS.Text = "&График работы:";
			// 
			// questPopupControlGridWS
			// 
			this.questPopupControlGridWS.AccessibleDescription = "";
			this.questPopupControlGridWS.AddNotDefinedItem = true;
			this.questPopupControlGridWS.EditValue = null;
			this.questPopupControlGridWS.EmptyField = false;
			this.questPopupControlGridWS.EmptyListText = "";
			this.questPopupControlGridWS.EmptyText = "";
			this.questPopupControlGridWS.FieldName = "Name";
			this.questPopupControlGridWS.Location = new System.Drawing.Point(17, 24);
			this.questPopupControlGridWS.Name = "questPopupControlGridWS";
			this.questPopupControlGridWS.NotDefinedItemID = -2;
			this.questPopupControlGridWS.NotDefinedItemText = "Не определено";
			this.questPopupControlGridWS.ShowAutoFilterRow = true;
			this.questPopupControlGridWS.Size = new System.Drawing.Size(432, 24);
			this.questPopupControlGridWS.TabIndex = 2;
			this.questPopupControlGridWS.TreatDel = true;
			this.questPopupControlGridWS.UpdateDataSource = false;
			// 
			// userPhotoTabPage
			// 
			this.userPhotoTabPage.Controls.Add(this.restoreButton);
			this.userPhotoTabPage.Controls.Add(this.ClearButton);
			this.userPhotoTabPage.Controls.Add(this.photoImageBox);
			this.userPhotoTabPage.Controls.Add(this.OpenFileButton);
			this.userPhotoTabPage.Location = new System.Drawing.Point(4, 40);
			this.userPhotoTabPage.Name = "userPhotoTabPage";
			this.userPhotoTabPage.Size = new System.Drawing.Size(466, 443);
			this.userPhotoTabPage.TabIndex = 4;
			this.userPhotoTabPage.Text = "Фото";
			// 
			// restoreButton
			// 
			this.restoreButton.Enabled = false;
			this.restoreButton.Location = new System.Drawing.Point(304, 128);
			this.restoreButton.Name = "restoreButton";
			this.restoreButton.Size = new System.Drawing.Size(128, 23);
			this.restoreButton.TabIndex = 3;
			this.restoreButton.Text = "Восстановить";
			this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
			// 
			// ClearButton
			// 
			this.ClearButton.Location = new System.Drawing.Point(304, 88);
			this.ClearButton.Name = "ClearButton";
			this.ClearButton.Size = new System.Drawing.Size(128, 23);
			this.ClearButton.TabIndex = 2;
			this.ClearButton.Text = "Очистить";
			this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
			// 
			// photoImageBox
			// 
			this.photoImageBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.photoImageBox.Location = new System.Drawing.Point(32, 32);
			this.photoImageBox.Name = "photoImageBox";
			this.photoImageBox.Size = new System.Drawing.Size(200, 300);
			this.photoImageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.photoImageBox.TabIndex = 1;
			this.photoImageBox.TabStop = false;
			this.photoImageBox.Click += new System.EventHandler(this.photoImageBox_Click);
			// 
			// OpenFileButton
			// 
			this.OpenFileButton.Location = new System.Drawing.Point(304, 48);
			this.OpenFileButton.Name = "OpenFileButton";
			this.OpenFileButton.Size = new System.Drawing.Size(128, 23);
			this.OpenFileButton.TabIndex = 0;
			this.OpenFileButton.Text = "Загрузить...";
			this.OpenFileButton.Click += new System.EventHandler(this.OpenFileButton_Click);
			// 
			// tabPageAccessRight
			// 
			this.tabPageAccessRight.Controls.Add(this.groupBoxAccessRights);
			this.tabPageAccessRight.Controls.Add(this.checkBox_StorePersonalAccess);
			this.tabPageAccessRight.Controls.Add(this.groupBoxAP);
			this.tabPageAccessRight.Location = new System.Drawing.Point(4, 40);
			this.tabPageAccessRight.Name = "tabPageAccessRight";
			this.tabPageAccessRight.Size = new System.Drawing.Size(466, 443);
			this.tabPageAccessRight.TabIndex = 1;
			this.tabPageAccessRight.Text = "Доступ";
			// 
			// groupBoxAccessRights
			// 
			this.groupBoxAccessRights.Controls.Add(this.gridControlAccessRights);
			this.groupBoxAccessRights.Controls.Add(this.panel2);
			this.groupBoxAccessRights.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxAccessRights.Location = new System.Drawing.Point(0, 24);
			this.groupBoxAccessRights.Name = "groupBoxAccessRights";
			this.groupBoxAccessRights.Size = new System.Drawing.Size(466, 187);
			this.groupBoxAccessRights.TabIndex = 0;
			this.groupBoxAccessRights.TabStop = false;
			this.groupBoxAccessRights.Text = "&Группы доступа, в которые включен пользователь:";
			// 
			// gridControlAccessRights
			// 
			this.gridControlAccessRights.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// gridControlAccessRights.EmbeddedNavigator
			// 
			this.gridControlAccessRights.EmbeddedNavigator.Name = "";
			this.gridControlAccessRights.Location = new System.Drawing.Point(3, 40);
			this.gridControlAccessRights.MainView = this.gridViewAccessRights;
			this.gridControlAccessRights.Name = "gridControlAccessRights";
			this.gridControlAccessRights.Size = new System.Drawing.Size(460, 144);
			this.gridControlAccessRights.TabIndex = 0;
			this.gridControlAccessRights.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																												  this.gridViewAccessRights});
			// 
			// gridViewAccessRights
			// 
			this.gridViewAccessRights.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																										this.gridColumnAR_Name,
																										this.gridColumnAR_Content});
			this.gridViewAccessRights.GridControl = this.gridControlAccessRights;
			this.gridViewAccessRights.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																										   new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridViewAccessRights.Name = "gridViewAccessRights";
			this.gridViewAccessRights.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridViewAccessRights.OptionsBehavior.Editable = false;
			this.gridViewAccessRights.OptionsSelection.MultiSelect = true;
			this.gridViewAccessRights.OptionsView.ShowAutoFilterRow = true;
			this.gridViewAccessRights.OptionsView.ShowGroupPanel = false;
			this.gridViewAccessRights.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																												 new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnAR_Name, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridViewAccessRights.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewKey_SelectionChanged);
			// 
			// gridColumnAR_Name
			// 
			this.gridColumnAR_Name.Caption = "Группа доступа";
			this.gridColumnAR_Name.FieldName = "EntityName";
			this.gridColumnAR_Name.Name = "gridColumnAR_Name";
			this.gridColumnAR_Name.OptionsColumn.AllowEdit = false;
			this.gridColumnAR_Name.OptionsColumn.AllowFocus = false;
			this.gridColumnAR_Name.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnAR_Name.OptionsColumn.ReadOnly = true;
			this.gridColumnAR_Name.Visible = true;
			this.gridColumnAR_Name.VisibleIndex = 0;
			// 
			// gridColumnAR_Content
			// 
			this.gridColumnAR_Content.Caption = "Точки доступа с расписаниями";
			this.gridColumnAR_Content.FieldName = "Content";
			this.gridColumnAR_Content.Name = "gridColumnAR_Content";
			this.gridColumnAR_Content.OptionsColumn.AllowFocus = false;
			this.gridColumnAR_Content.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnAR_Content.Visible = true;
			this.gridColumnAR_Content.VisibleIndex = 1;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.toolBarAccessRights);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(3, 16);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(460, 24);
			this.panel2.TabIndex = 15;
			// 
			// toolBarAccessRights
			// 
			this.toolBarAccessRights.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarAccessRights.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																									this.toolBarButton_AddAccessRight,
																									this.toolBarButton_RemoveAccessRight,
																									this.toolBarButton3,
																									this.toolBarButton_StorePersonalAccess_Deleted});
			this.toolBarAccessRights.ButtonSize = new System.Drawing.Size(20, 24);
			this.toolBarAccessRights.DropDownArrows = true;
			this.toolBarAccessRights.ImageList = this.imageList1;
			this.toolBarAccessRights.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.toolBarAccessRights.Location = new System.Drawing.Point(0, 0);
			this.toolBarAccessRights.Name = "toolBarAccessRights";
			this.toolBarAccessRights.ShowToolTips = true;
			this.toolBarAccessRights.Size = new System.Drawing.Size(460, 30);
			this.toolBarAccessRights.TabIndex = 0;
			this.toolBarAccessRights.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBarAccessRights.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarAccessRights_ButtonClick);
			// 
			// toolBarButton_AddAccessRight
			// 
			this.toolBarButton_AddAccessRight.ImageIndex = 0;
			this.toolBarButton_AddAccessRight.Text = "Добавить";
			// 
			// toolBarButton_RemoveAccessRight
			// 
			this.toolBarButton_RemoveAccessRight.ImageIndex = 1;
			this.toolBarButton_RemoveAccessRight.Text = "Удалить";
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.ImageIndex = 2;
			this.toolBarButton3.Text = "Свойства";
			this.toolBarButton3.Visible = false;
			// 
			// toolBarButton_StorePersonalAccess_Deleted
			// 
			this.toolBarButton_StorePersonalAccess_Deleted.ImageIndex = 2;
			this.toolBarButton_StorePersonalAccess_Deleted.Pushed = true;
			this.toolBarButton_StorePersonalAccess_Deleted.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton_StorePersonalAccess_Deleted.Text = "Личный доступ";
			this.toolBarButton_StorePersonalAccess_Deleted.Visible = false;
			// 
			// checkBox_StorePersonalAccess
			// 
			this.checkBox_StorePersonalAccess.Checked = true;
			this.checkBox_StorePersonalAccess.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_StorePersonalAccess.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBox_StorePersonalAccess.Location = new System.Drawing.Point(0, 0);
			this.checkBox_StorePersonalAccess.Name = "checkBox_StorePersonalAccess";
			this.checkBox_StorePersonalAccess.Size = new System.Drawing.Size(466, 24);
			this.checkBox_StorePersonalAccess.TabIndex = 2;
			this.checkBox_StorePersonalAccess.Text = "Сохранить &индивидуальный доступ каждого пользователя";
			this.checkBox_StorePersonalAccess.CheckedChanged += new System.EventHandler(this.checkBox_StorePersonalAccess_CheckedChanged);
			// 
			// groupBoxAP
			// 
			this.groupBoxAP.Controls.Add(this.gridControlAccessPoints);
			this.groupBoxAP.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBoxAP.Location = new System.Drawing.Point(0, 211);
			this.groupBoxAP.Name = "groupBoxAP";
			this.groupBoxAP.Size = new System.Drawing.Size(466, 232);
			this.groupBoxAP.TabIndex = 1;
			this.groupBoxAP.TabStop = false;
			this.groupBoxAP.Text = "&Объединенный список разрешенных точек доступа и расписаний прохода:";
			// 
			// gridControlAccessPoints
			// 
			this.gridControlAccessPoints.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// gridControlAccessPoints.EmbeddedNavigator
			// 
			this.gridControlAccessPoints.EmbeddedNavigator.Name = "";
			this.gridControlAccessPoints.Location = new System.Drawing.Point(3, 16);
			this.gridControlAccessPoints.MainView = this.gridViewAccessPoints;
			this.gridControlAccessPoints.Name = "gridControlAccessPoints";
			this.gridControlAccessPoints.Size = new System.Drawing.Size(460, 213);
			this.gridControlAccessPoints.TabIndex = 3;
			this.gridControlAccessPoints.TabStop = false;
			this.gridControlAccessPoints.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																												   this.gridViewAccessPoints});
			// 
			// gridViewAccessPoints
			// 
			this.gridViewAccessPoints.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																										this.gridColumnItemName,
																										this.gridColumnScheduleName,
																										this.gridColumnAccessRightListName});
			this.gridViewAccessPoints.GridControl = this.gridControlAccessPoints;
			this.gridViewAccessPoints.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																										   new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridViewAccessPoints.Name = "gridViewAccessPoints";
			this.gridViewAccessPoints.OptionsDetail.AllowZoomDetail = false;
			this.gridViewAccessPoints.OptionsDetail.EnableMasterViewMode = false;
			this.gridViewAccessPoints.OptionsView.ShowAutoFilterRow = true;
			this.gridViewAccessPoints.OptionsView.ShowDetailButtons = false;
			this.gridViewAccessPoints.OptionsView.ShowGroupPanel = false;
			this.gridViewAccessPoints.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																												 new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnItemName, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// gridColumnItemName
			// 
			this.gridColumnItemName.Caption = "Точка доступа";
			this.gridColumnItemName.FieldName = "AccessPointName";
			this.gridColumnItemName.Name = "gridColumnItemName";
			this.gridColumnItemName.OptionsColumn.AllowEdit = false;
			this.gridColumnItemName.OptionsColumn.AllowFocus = false;
			this.gridColumnItemName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnItemName.OptionsColumn.ReadOnly = true;
			this.gridColumnItemName.Visible = true;
			this.gridColumnItemName.VisibleIndex = 0;
			// 
			// gridColumnScheduleName
			// 
			this.gridColumnScheduleName.Caption = "Расписания";
			this.gridColumnScheduleName.FieldName = "ScheduleListName";
			this.gridColumnScheduleName.Name = "gridColumnScheduleName";
			this.gridColumnScheduleName.OptionsColumn.AllowEdit = false;
			this.gridColumnScheduleName.OptionsColumn.AllowFocus = false;
			this.gridColumnScheduleName.OptionsColumn.ReadOnly = true;
			this.gridColumnScheduleName.Visible = true;
			this.gridColumnScheduleName.VisibleIndex = 1;
			// 
			// gridColumnAccessRightListName
			// 
			this.gridColumnAccessRightListName.Caption = "Группы доступа";
			this.gridColumnAccessRightListName.FieldName = "AccessRightListName";
			this.gridColumnAccessRightListName.Name = "gridColumnAccessRightListName";
			this.gridColumnAccessRightListName.OptionsColumn.AllowEdit = false;
			this.gridColumnAccessRightListName.OptionsColumn.AllowFocus = false;
			this.gridColumnAccessRightListName.OptionsColumn.ReadOnly = true;
			this.gridColumnAccessRightListName.Visible = true;
			this.gridColumnAccessRightListName.VisibleIndex = 2;
			// 
			// tabPageCars
			// 
			this.tabPageCars.Controls.Add(this.groupBox6);
			this.tabPageCars.Location = new System.Drawing.Point(4, 40);
			this.tabPageCars.Name = "tabPageCars";
			this.tabPageCars.Size = new System.Drawing.Size(466, 443);
			this.tabPageCars.TabIndex = 8;
			this.tabPageCars.Text = "Автомобили";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.gridControlCars);
			this.groupBox6.Controls.Add(this.panel6);
			this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox6.Location = new System.Drawing.Point(0, 0);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(466, 443);
			this.groupBox6.TabIndex = 1;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "&Автомобили, закрепленные за пользователем:";
			// 
			// gridControlCars
			// 
			this.gridControlCars.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// gridControlCars.EmbeddedNavigator
			// 
			this.gridControlCars.EmbeddedNavigator.Name = "";
			gridLevelNode5.RelationName = "Level1";
			this.gridControlCars.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
																									  gridLevelNode5});
			this.gridControlCars.Location = new System.Drawing.Point(3, 40);
			this.gridControlCars.MainView = this.gridViewCars;
			this.gridControlCars.Name = "gridControlCars";
			this.gridControlCars.Size = new System.Drawing.Size(460, 400);
			this.gridControlCars.TabIndex = 0;
			this.gridControlCars.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																										   this.gridViewCars});
			// 
			// gridViewCars
			// 
			this.gridViewCars.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																								this.gridColumn2,
																								this.gridColumn3,
																								this.gridColumn4});
			this.gridViewCars.GridControl = this.gridControlCars;
			this.gridViewCars.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																								  new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridViewCars.Name = "gridViewCars";
			this.gridViewCars.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridViewCars.OptionsBehavior.Editable = false;
			this.gridViewCars.OptionsSelection.MultiSelect = true;
			this.gridViewCars.OptionsView.ShowAutoFilterRow = true;
			this.gridViewCars.OptionsView.ShowGroupPanel = false;
			this.gridViewCars.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																										 new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn2, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "Номер";
			this.gridColumn2.FieldName = "CarNumber";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.AllowEdit = false;
			this.gridColumn2.OptionsColumn.AllowFocus = false;
			this.gridColumn2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn2.OptionsColumn.ReadOnly = true;
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 0;
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "Модель";
			this.gridColumn3.FieldName = "CarModel";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.AllowEdit = false;
			this.gridColumn3.OptionsColumn.AllowFocus = false;
			this.gridColumn3.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn3.OptionsColumn.ReadOnly = true;
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 1;
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "Цвет";
			this.gridColumn4.FieldName = "Color";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.OptionsColumn.AllowEdit = false;
			this.gridColumn4.OptionsColumn.AllowFocus = false;
			this.gridColumn4.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn4.OptionsColumn.ReadOnly = true;
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 2;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.toolBarCars);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(3, 16);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(460, 24);
			this.panel6.TabIndex = 15;
			// 
			// toolBarCars
			// 
			this.toolBarCars.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarCars.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						   this.toolBarCarsButtonAdd,
																						   this.toolBarCarsButtonRemove,
																						   this.toolBarButton4});
			this.toolBarCars.ButtonSize = new System.Drawing.Size(100, 24);
			this.toolBarCars.DropDownArrows = true;
			this.toolBarCars.ImageList = this.imageList1;
			this.toolBarCars.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.toolBarCars.Location = new System.Drawing.Point(0, 0);
			this.toolBarCars.Name = "toolBarCars";
			this.toolBarCars.ShowToolTips = true;
			this.toolBarCars.Size = new System.Drawing.Size(460, 28);
			this.toolBarCars.TabIndex = 0;
			this.toolBarCars.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBarCars.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarCarsButtonAdd
			// 
			this.toolBarCarsButtonAdd.ImageIndex = 0;
			this.toolBarCarsButtonAdd.Text = "Добавить";
			// 
			// toolBarCarsButtonRemove
			// 
			this.toolBarCarsButtonRemove.ImageIndex = 1;
			this.toolBarCarsButtonRemove.Text = "Удалить";
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.ImageIndex = 2;
			this.toolBarButton4.Text = "Свойства";
			this.toolBarButton4.Visible = false;
			// 
			// defaultPhotoImage
			// 
			this.defaultPhotoImage.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.defaultPhotoImage.ImageSize = new System.Drawing.Size(180, 240);
			this.defaultPhotoImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("defaultPhotoImage.ImageStream")));
			this.defaultPhotoImage.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// openFileDialogEx1
			// 
			this.openFileDialogEx1.DialogTitle = "Выбор фотографии...";
			this.openFileDialogEx1.ExtensionFilter = "Формат JPEG (*.jpg; *.jpeg; *.jfif; *.jpe) |*.jpg; *.jpeg; *.jfif; *.jpe";
			this.openFileDialogEx1.FilterIndex = 0;
			this.openFileDialogEx1.InitialDirectory = "";
			// 
			// prnSys
			// 
			this.prnSys.Links.AddRange(new object[] {
														this.printableComponentLink1});
			this.prnSys.ExportOptions.XlsNativeFormat = true;
			// 
			// printableComponentLink1
			// 
			this.printableComponentLink1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink1.ImageStream")));
			this.printableComponentLink1.PrintingSystem = this.prnSys;
			// 
			// Editor_User
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(474, 535);
			this.Controls.Add(this.tabControlUser);
			this.Name = "Editor_User";
			this.Text = "Пользователь";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.tabControlUser, 0);
			this.tabControlUser.ResumeLayout(false);
			this.tabPageCommon.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBoxFIO.ResumeLayout(false);
			this.tabPageKeys.ResumeLayout(false);
			this.groupBoxKey.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.groupBoxTimeLimitedParam.ResumeLayout(false);
			this.panelTimeParam.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlKey)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewKey)).EndInit();
			this.panelKey.ResumeLayout(false);
			this.tabPageLanviTo.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.workerTypeComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lanviToStatusCombobox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.companyComboBox.Properties)).EndInit();
			this.tabPageMiscData.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.tabPageBadge.ResumeLayout(false);
			this.panelBadgePreview.ResumeLayout(false);
			this.tabPageWorktime.ResumeLayout(false);
			this.groupBoxWTDG.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlWTDG)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_DoorAndPassTypes)).EndInit();
			this.groupBoxWS.ResumeLayout(false);
			this.userPhotoTabPage.ResumeLayout(false);
			this.tabPageAccessRight.ResumeLayout(false);
			this.groupBoxAccessRights.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlAccessRights)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewAccessRights)).EndInit();
			this.panel2.ResumeLayout(false);
			this.groupBoxAP.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlAccessPoints)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewAccessPoints)).EndInit();
			this.tabPageCars.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlCars)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewCars)).EndInit();
			this.panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.prnSys)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
