/*
 * Wizard form for editing a work time report template, which can also build and show the report
 * directly. DataToEditor copies a WorkTimeReportTemplate into the tab pages, and EditorToData
 * writes the controls back into a template. The report type buttons pick one of four Flows, which
 * are lists of tab pages, and show or hide the parameter panels to match. The period handler
 * writes the period straight into the held template, wtTemplate. Because that handler uses
 * wtTemplate, DataToEditor must run before any period or report type button changes. The entity
 * buttons keep the last pick for each entity kind in the selected* fields, so switching away and
 * back restores it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.WorkStation.Control;

namespace Pribeza.Quest2.WorkStation
{
	public class Editor_WorkTimeReportTemplate : BaseWizard
	{
		/// <summary>
		/// View returned by GetCurrentView; DataToEditor points its MyEditor back at this form.
		/// </summary>
		protected View_Editor_WorkTimeReportTemplate myView;

		#region Components

		/// <summary>
		///	Required by the Designer
		///</summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose (disposing true), not
			// from the finalizer; the base class is always disposed.
			if(disposing)
				if(components!=null)
					components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabPageCommon = new System.Windows.Forms.TabPage();
			this.groupBoxDescription = new System.Windows.Forms.GroupBox();
			this.groupBoxParameters = new System.Windows.Forms.GroupBox();
			this.labelQueryTimeout = new System.Windows.Forms.Label();
			this.numQueryTimeout = new System.Windows.Forms.NumericUpDown();
			this.groupBoxReportType = new System.Windows.Forms.GroupBox();
			this.radioButtonMissReport = new System.Windows.Forms.RadioButton();
			this.radioButtonOvertimeReport = new System.Windows.Forms.RadioButton();
			this.radioButtonDelayReport = new System.Windows.Forms.RadioButton();
			this.radioButtonWorktimeReport = new System.Windows.Forms.RadioButton();
			this.radioButtonT13Report = new System.Windows.Forms.RadioButton();
			this.textBoxDescription = new DevExpress.XtraEditors.TextEdit();
			this.textBoxName = new DevExpress.XtraEditors.TextEdit();
			this.labelDescription = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.tabPageType = new System.Windows.Forms.TabPage();
			this.panelExtUserData = new System.Windows.Forms.Panel();
			this.groupBoxExtData = new System.Windows.Forms.GroupBox();
			this.checkBoxIncludeFirstEntranceLastExit = new System.Windows.Forms.CheckBox();
			this.checkBoxIncludeDateOfUser = new System.Windows.Forms.CheckBox();
			this.panelTypes = new System.Windows.Forms.Panel();
			this.groupBoxEntityType = new System.Windows.Forms.GroupBox();
			this.questPopupControlGridPost = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid();
			this.questPopupControlTreeListDepart = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlTreeList();
			this.questPopupControlGridWS = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid();
			this.questPopupControlGridUser = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid();
			this.radioButtonPost = new System.Windows.Forms.RadioButton();
			this.radioButtonDepartment = new System.Windows.Forms.RadioButton();
			this.radioButtonWS = new System.Windows.Forms.RadioButton();
			this.radioButtonUser = new System.Windows.Forms.RadioButton();
			this.radioButtonAllUser = new System.Windows.Forms.RadioButton();
			this.tabPageCorrect = new System.Windows.Forms.TabPage();
			this.groupBoxCorrect = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.timeEditMaxOffset = new DevExpress.XtraEditors.TimeEdit();
			this.labelCorrectionMaxOffset = new System.Windows.Forms.Label();
			this.checkBoxCorrectionOffsetCheck = new System.Windows.Forms.CheckBox();
			this.groupBoxCorrectEnd = new System.Windows.Forms.GroupBox();
			this.radioButtonEndLast = new System.Windows.Forms.RadioButton();
			this.radioButtonEndFirst = new System.Windows.Forms.RadioButton();
			this.groupBoxCorrectBegin = new System.Windows.Forms.GroupBox();
			this.radioButtonBeginLast = new System.Windows.Forms.RadioButton();
			this.radioButtonBeginFirst = new System.Windows.Forms.RadioButton();
			this.checkBoxCorrectInvalidData = new System.Windows.Forms.CheckBox();
			this.timeEditOffhourAdvent = new DevExpress.XtraEditors.TimeEdit();
			this.labelCorrectionOffhourAdvent = new System.Windows.Forms.Label();
			this.checkBoxCorrectionOffhourAdventCheck = new System.Windows.Forms.CheckBox();
			this.tabPageParam = new System.Windows.Forms.TabPage();
			this.groupBoxAdditional = new System.Windows.Forms.GroupBox();
			this.panelMiss = new System.Windows.Forms.Panel();
			this.checkBoxGroupDoorsOnly = new System.Windows.Forms.CheckBox();
			this.panelDelay = new System.Windows.Forms.Panel();
			this.timeEditTruancy = new DevExpress.XtraEditors.TimeEdit();
			this.labelMinTruancy = new System.Windows.Forms.Label();
			this.checkBoxIncludePrematurelyDelay = new System.Windows.Forms.CheckBox();
			this.panelDelayOver = new System.Windows.Forms.Panel();
			this.checkBoxExcludeNoEventDays = new System.Windows.Forms.CheckBox();
			this.checkBoxExcludeNoScheduleDays = new System.Windows.Forms.CheckBox();
			this.buttonMakeReport = new DevExpress.XtraEditors.SimpleButton();
			this.tabPagePeriod = new System.Windows.Forms.TabPage();
			this.groupBoxPeriod = new System.Windows.Forms.GroupBox();
			this.panelMonth = new System.Windows.Forms.Panel();
			this.dateMonth = new System.Windows.Forms.DateTimePicker();
			this.panelPeriod = new System.Windows.Forms.Panel();
			this.dateEditTo = new DevExpress.XtraEditors.DateEdit();
			this.dateEditFrom = new DevExpress.XtraEditors.DateEdit();
			this.labelFrom = new System.Windows.Forms.Label();
			this.labelTo = new System.Windows.Forms.Label();
			this.radioButtonSetPeriod = new System.Windows.Forms.RadioButton();
			this.radioButtonPreviousMonth = new System.Windows.Forms.RadioButton();
			this.radioButtonPreviousWeek = new System.Windows.Forms.RadioButton();
			this.radioButtonCurrentWeek = new System.Windows.Forms.RadioButton();
			this.radioButtonPreviousDay = new System.Windows.Forms.RadioButton();
			this.radioButtonCurrentDay = new System.Windows.Forms.RadioButton();
			this.radioButtonSetMonth = new System.Windows.Forms.RadioButton();
			this.tabControlWizard.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPageCommon.SuspendLayout();
			this.groupBoxDescription.SuspendLayout();
			this.groupBoxParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numQueryTimeout)).BeginInit();
			this.groupBoxReportType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).BeginInit();
			this.tabPageType.SuspendLayout();
			this.panelExtUserData.SuspendLayout();
			this.groupBoxExtData.SuspendLayout();
			this.panelTypes.SuspendLayout();
			this.groupBoxEntityType.SuspendLayout();
			this.tabPageCorrect.SuspendLayout();
			this.groupBoxCorrect.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeEditMaxOffset.Properties)).BeginInit();
			this.groupBoxCorrectEnd.SuspendLayout();
			this.groupBoxCorrectBegin.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeEditOffhourAdvent.Properties)).BeginInit();
			this.tabPageParam.SuspendLayout();
			this.groupBoxAdditional.SuspendLayout();
			this.panelMiss.SuspendLayout();
			this.panelDelay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeEditTruancy.Properties)).BeginInit();
			this.panelDelayOver.SuspendLayout();
			this.tabPagePeriod.SuspendLayout();
			this.groupBoxPeriod.SuspendLayout();
			this.panelMonth.SuspendLayout();
			this.panelPeriod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dateEditTo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditFrom.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControlWizard
			// 
			this.tabControlWizard.Controls.Add(this.tabPageCommon);
			this.tabControlWizard.Controls.Add(this.tabPageCorrect);
			this.tabControlWizard.Controls.Add(this.tabPageType);
			this.tabControlWizard.Controls.Add(this.tabPageParam);
			this.tabControlWizard.Controls.Add(this.tabPagePeriod);
			this.tabControlWizard.Name = "tabControlWizard";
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
			// buttonOK
			// 
			this.buttonOK.Name = "buttonOK";
			// 
			// tabPageCommon
			// 
			this.tabPageCommon.Controls.Add(this.groupBoxDescription);
			this.tabPageCommon.Location = new System.Drawing.Point(4, 25);
			this.tabPageCommon.Name = "tabPageCommon";
			this.tabPageCommon.Size = new System.Drawing.Size(626, 399);
			this.tabPageCommon.TabIndex = 0;
			this.tabPageCommon.Text = "tabPage1";
			// 
			// groupBoxDescription
			// 
			this.groupBoxDescription.Controls.Add(this.groupBoxParameters);
			this.groupBoxDescription.Controls.Add(this.groupBoxReportType);
			this.groupBoxDescription.Controls.Add(this.textBoxDescription);
			this.groupBoxDescription.Controls.Add(this.textBoxName);
			this.groupBoxDescription.Controls.Add(this.labelDescription);
			this.groupBoxDescription.Controls.Add(this.labelName);
			this.groupBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxDescription.Location = new System.Drawing.Point(0, 0);
			this.groupBoxDescription.Name = "groupBoxDescription";
			this.groupBoxDescription.Size = new System.Drawing.Size(626, 399);
			this.groupBoxDescription.TabIndex = 0;
			this.groupBoxDescription.TabStop = false;
			this.groupBoxDescription.Text = "Общая &информация";
			// 
			// groupBoxParameters
			// 
			this.groupBoxParameters.Controls.Add(this.labelQueryTimeout);
			this.groupBoxParameters.Controls.Add(this.numQueryTimeout);
			this.groupBoxParameters.Location = new System.Drawing.Point(240, 120);
			this.groupBoxParameters.Name = "groupBoxParameters";
			this.groupBoxParameters.Size = new System.Drawing.Size(368, 264);
			this.groupBoxParameters.TabIndex = 10;
			this.groupBoxParameters.TabStop = false;
			this.groupBoxParameters.Text = "Па&раметры";
			// 
			// labelQueryTimeout
			// 
			this.labelQueryTimeout.Location = new System.Drawing.Point(16, 24);
			this.labelQueryTimeout.Name = "labelQueryTimeout";
			this.labelQueryTimeout.Size = new System.Drawing.Size(272, 24);
			this.labelQueryTimeout.TabIndex = 1;
			this.labelQueryTimeout.Text = "Максимальное время ожидания выполнения запроса к БД (мин):";
			this.labelQueryTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numQueryTimeout
			// 
			this.numQueryTimeout.Location = new System.Drawing.Point(296, 24);
			this.numQueryTimeout.Maximum = new System.Decimal(new int[] {
				3000,
				0,
				0,
				0});
			this.numQueryTimeout.Name = "numQueryTimeout";
			this.numQueryTimeout.Size = new System.Drawing.Size(56, 20);
			this.numQueryTimeout.TabIndex = 0;
			// 
			// groupBoxReportType
			// 
			this.groupBoxReportType.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.groupBoxReportType.Controls.Add(this.radioButtonMissReport);
			this.groupBoxReportType.Controls.Add(this.radioButtonOvertimeReport);
			this.groupBoxReportType.Controls.Add(this.radioButtonDelayReport);
			this.groupBoxReportType.Controls.Add(this.radioButtonWorktimeReport);
			this.groupBoxReportType.Controls.Add(this.radioButtonT13Report);
			this.groupBoxReportType.Location = new System.Drawing.Point(16, 120);
			this.groupBoxReportType.Name = "groupBoxReportType";
			this.groupBoxReportType.Size = new System.Drawing.Size(208, 264);
			this.groupBoxReportType.TabIndex = 9;
			this.groupBoxReportType.TabStop = false;
			this.groupBoxReportType.Text = "&Тип отчета:";
			// 
			// radioButtonMissReport
			// 
			this.radioButtonMissReport.Location = new System.Drawing.Point(16, 152);
			this.radioButtonMissReport.Name = "radioButtonMissReport";
			this.radioButtonMissReport.Size = new System.Drawing.Size(176, 24);
			this.radioButtonMissReport.TabIndex = 3;
			this.radioButtonMissReport.Text = "radioButton4";
			this.radioButtonMissReport.Visible = false;
			this.radioButtonMissReport.CheckedChanged += new System.EventHandler(this.radioButtonReportType_CheckedChanged);
			// 
			// radioButtonOvertimeReport
			// 
			this.radioButtonOvertimeReport.Location = new System.Drawing.Point(16, 120);
			this.radioButtonOvertimeReport.Name = "radioButtonOvertimeReport";
			this.radioButtonOvertimeReport.Size = new System.Drawing.Size(176, 24);
			this.radioButtonOvertimeReport.TabIndex = 2;
			this.radioButtonOvertimeReport.Text = "Отчет о переработках";
			this.radioButtonOvertimeReport.CheckedChanged += new System.EventHandler(this.radioButtonReportType_CheckedChanged);
			// 
			// radioButtonDelayReport
			// 
			this.radioButtonDelayReport.Location = new System.Drawing.Point(16, 88);
			this.radioButtonDelayReport.Name = "radioButtonDelayReport";
			this.radioButtonDelayReport.Size = new System.Drawing.Size(176, 24);
			this.radioButtonDelayReport.TabIndex = 1;
			this.radioButtonDelayReport.Text = "radioButton2";
			this.radioButtonDelayReport.CheckedChanged += new System.EventHandler(this.radioButtonReportType_CheckedChanged);
			// 
			// radioButtonWorktimeReport
			// 
			this.radioButtonWorktimeReport.Location = new System.Drawing.Point(16, 26);
			this.radioButtonWorktimeReport.Name = "radioButtonWorktimeReport";
			this.radioButtonWorktimeReport.Size = new System.Drawing.Size(176, 14);
			this.radioButtonWorktimeReport.TabIndex = 0;
			this.radioButtonWorktimeReport.Text = "О&тчет по рабочему времени";
			this.radioButtonWorktimeReport.CheckedChanged += new System.EventHandler(this.radioButtonReportType_CheckedChanged);
			// 
			// radioButtonT13Report
			// 
			this.radioButtonT13Report.Location = new System.Drawing.Point(16, 56);
			this.radioButtonT13Report.Name = "radioButtonT13Report";
			this.radioButtonT13Report.Size = new System.Drawing.Size(176, 24);
			this.radioButtonT13Report.TabIndex = 3;
			this.radioButtonT13Report.Text = "radio_форма Т-13";
			this.radioButtonT13Report.CheckedChanged += new System.EventHandler(this.radioButtonReportType_CheckedChanged);
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.EditValue = "";
			this.textBoxDescription.Location = new System.Drawing.Point(16, 88);
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(592, 20);
			this.textBoxDescription.TabIndex = 1;
			// 
			// textBoxName
			// 
			this.textBoxName.EditValue = "";
			this.textBoxName.Location = new System.Drawing.Point(16, 40);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(320, 20);
			this.textBoxName.TabIndex = 0;
			// 
			// labelDescription
			// 
			this.labelDescription.AutoSize = true;
			this.labelDescription.Location = new System.Drawing.Point(16, 72);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(60, 16);
			this.labelDescription.TabIndex = 8;
			this.labelDescription.Text = "О&писание:";
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(16, 24);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(86, 16);
			this.labelName.TabIndex = 6;
			this.labelName.Text = "&Наименование:";
			// 
			// tabPageType
			// 
			this.tabPageType.Controls.Add(this.panelExtUserData);
			this.tabPageType.Controls.Add(this.panelTypes);
			this.tabPageType.Location = new System.Drawing.Point(4, 25);
			this.tabPageType.Name = "tabPageType";
			this.tabPageType.Size = new System.Drawing.Size(626, 399);
			this.tabPageType.TabIndex = 1;
			this.tabPageType.Text = "tabPage2";
			// 
			// panelExtUserData
			// 
			this.panelExtUserData.Controls.Add(this.groupBoxExtData);
			this.panelExtUserData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelExtUserData.Location = new System.Drawing.Point(0, 312);
			this.panelExtUserData.Name = "panelExtUserData";
			this.panelExtUserData.Size = new System.Drawing.Size(626, 87);
			this.panelExtUserData.TabIndex = 1;
			// 
			// groupBoxExtData
			// 
			this.groupBoxExtData.Controls.Add(this.checkBoxIncludeFirstEntranceLastExit);
			this.groupBoxExtData.Controls.Add(this.checkBoxIncludeDateOfUser);
			this.groupBoxExtData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxExtData.Location = new System.Drawing.Point(0, 0);
			this.groupBoxExtData.Name = "groupBoxExtData";
			this.groupBoxExtData.Size = new System.Drawing.Size(626, 87);
			this.groupBoxExtData.TabIndex = 0;
			this.groupBoxExtData.TabStop = false;
			this.groupBoxExtData.Text = "&Расширенная информация:";
			// 
			// checkBoxIncludeFirstEntranceLastExit
			// 
			this.checkBoxIncludeFirstEntranceLastExit.Location = new System.Drawing.Point(16, 56);
			this.checkBoxIncludeFirstEntranceLastExit.Name = "checkBoxIncludeFirstEntranceLastExit";
			this.checkBoxIncludeFirstEntranceLastExit.Size = new System.Drawing.Size(592, 24);
			this.checkBoxIncludeFirstEntranceLastExit.TabIndex = 1;
			this.checkBoxIncludeFirstEntranceLastExit.Text = "Включать в отчет информацию о первом приходе и последнем уходе пользователя";
			// 
			// checkBoxIncludeDateOfUser
			// 
			this.checkBoxIncludeDateOfUser.Location = new System.Drawing.Point(16, 24);
			this.checkBoxIncludeDateOfUser.Name = "checkBoxIncludeDateOfUser";
			this.checkBoxIncludeDateOfUser.Size = new System.Drawing.Size(592, 24);
			this.checkBoxIncludeDateOfUser.TabIndex = 0;
			this.checkBoxIncludeDateOfUser.Text = "Включать в отчет расширенную информацию о пользователе";
			// 
			// panelTypes
			// 
			this.panelTypes.Controls.Add(this.groupBoxEntityType);
			this.panelTypes.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTypes.Location = new System.Drawing.Point(0, 0);
			this.panelTypes.Name = "panelTypes";
			this.panelTypes.Size = new System.Drawing.Size(626, 312);
			this.panelTypes.TabIndex = 0;
			// 
			// groupBoxEntityType
			// 
			this.groupBoxEntityType.Controls.Add(this.questPopupControlGridPost);
			this.groupBoxEntityType.Controls.Add(this.questPopupControlTreeListDepart);
			this.groupBoxEntityType.Controls.Add(this.questPopupControlGridWS);
			this.groupBoxEntityType.Controls.Add(this.questPopupControlGridUser);
			this.groupBoxEntityType.Controls.Add(this.radioButtonPost);
			this.groupBoxEntityType.Controls.Add(this.radioButtonDepartment);
			this.groupBoxEntityType.Controls.Add(this.radioButtonWS);
			this.groupBoxEntityType.Controls.Add(this.radioButtonUser);
			this.groupBoxEntityType.Controls.Add(this.radioButtonAllUser);
			this.groupBoxEntityType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxEntityType.Location = new System.Drawing.Point(0, 0);
			this.groupBoxEntityType.Name = "groupBoxEntityType";
			this.groupBoxEntityType.Size = new System.Drawing.Size(626, 312);
			this.groupBoxEntityType.TabIndex = 1;
			this.groupBoxEntityType.TabStop = false;
			this.groupBoxEntityType.Text = "&Объекты отчета:";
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
			this.questPopupControlGridPost.Location = new System.Drawing.Point(24, 280);
			this.questPopupControlGridPost.Name = "questPopupControlGridPost";
			this.questPopupControlGridPost.NotDefinedItemID = -2;
			this.questPopupControlGridPost.NotDefinedItemText = "Не определено";
			this.questPopupControlGridPost.ShowAutoFilterRow = true;
			this.questPopupControlGridPost.Size = new System.Drawing.Size(376, 24);
			this.questPopupControlGridPost.TabIndex = 8;
			this.questPopupControlGridPost.TreatDel = false;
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
			this.questPopupControlTreeListDepart.Location = new System.Drawing.Point(24, 216);
			this.questPopupControlTreeListDepart.Name = "questPopupControlTreeListDepart";
			this.questPopupControlTreeListDepart.NotDefinedItemID = -2;
			this.questPopupControlTreeListDepart.NotDefinedItemText = "Не определено";
			this.questPopupControlTreeListDepart.Size = new System.Drawing.Size(376, 24);
			this.questPopupControlTreeListDepart.TabIndex = 6;
			this.questPopupControlTreeListDepart.TreatDel = true;
			this.questPopupControlTreeListDepart.UpdateDataSource = false;
			// 
			// questPopupControlGridWS
			// 
			this.questPopupControlGridWS.AccessibleDescription = "";
			this.questPopupControlGridWS.AddNotDefinedItem = true;
			this.questPopupControlGridWS.EditValue = null;
			this.questPopupControlGridWS.EmptyField = false;
			this.questPopupControlGridWS.EmptyListText = null;
			this.questPopupControlGridWS.EmptyText = null;
			this.questPopupControlGridWS.FieldName = "Name";
			this.questPopupControlGridWS.Location = new System.Drawing.Point(24, 152);
			this.questPopupControlGridWS.Name = "questPopupControlGridWS";
			this.questPopupControlGridWS.NotDefinedItemID = -2;
			this.questPopupControlGridWS.NotDefinedItemText = "Не определено";
			this.questPopupControlGridWS.ShowAutoFilterRow = true;
			this.questPopupControlGridWS.Size = new System.Drawing.Size(376, 24);
			this.questPopupControlGridWS.TabIndex = 4;
			this.questPopupControlGridWS.TreatDel = false;
			this.questPopupControlGridWS.UpdateDataSource = false;
			// 
			// questPopupControlGridUser
			// 
			this.questPopupControlGridUser.AccessibleDescription = "";
			this.questPopupControlGridUser.AddNotDefinedItem = true;
			this.questPopupControlGridUser.EditValue = null;
			this.questPopupControlGridUser.EmptyField = false;
			this.questPopupControlGridUser.EmptyListText = null;
			this.questPopupControlGridUser.EmptyText = null;
			this.questPopupControlGridUser.FieldName = "VisibleNameForComboBox";
			this.questPopupControlGridUser.Location = new System.Drawing.Point(24, 88);
			this.questPopupControlGridUser.Name = "questPopupControlGridUser";
			this.questPopupControlGridUser.NotDefinedItemID = -2;
			this.questPopupControlGridUser.NotDefinedItemText = "Не определено";
			this.questPopupControlGridUser.ShowAutoFilterRow = true;
			this.questPopupControlGridUser.Size = new System.Drawing.Size(376, 24);
			this.questPopupControlGridUser.TabIndex = 2;
			this.questPopupControlGridUser.TreatDel = false;
			this.questPopupControlGridUser.UpdateDataSource = false;
			// 
			// radioButtonPost
			// 
			this.radioButtonPost.Location = new System.Drawing.Point(16, 248);
			this.radioButtonPost.Name = "radioButtonPost";
			this.radioButtonPost.Size = new System.Drawing.Size(384, 24);
			this.radioButtonPost.TabIndex = 7;
			this.radioButtonPost.Text = "radioButton9";
			this.radioButtonPost.CheckedChanged += new System.EventHandler(this.radioButtonEntityType_CheckedChanged);
			// 
			// radioButtonDepartment
			// 
			this.radioButtonDepartment.Location = new System.Drawing.Point(16, 184);
			this.radioButtonDepartment.Name = "radioButtonDepartment";
			this.radioButtonDepartment.Size = new System.Drawing.Size(384, 24);
			this.radioButtonDepartment.TabIndex = 5;
			this.radioButtonDepartment.Text = "radioButton5";
			this.radioButtonDepartment.CheckedChanged += new System.EventHandler(this.radioButtonEntityType_CheckedChanged);
			// 
			// radioButtonWS
			// 
			this.radioButtonWS.Location = new System.Drawing.Point(16, 120);
			this.radioButtonWS.Name = "radioButtonWS";
			this.radioButtonWS.Size = new System.Drawing.Size(384, 24);
			this.radioButtonWS.TabIndex = 3;
			this.radioButtonWS.Text = "radioButton6";
			this.radioButtonWS.CheckedChanged += new System.EventHandler(this.radioButtonEntityType_CheckedChanged);
			// 
			// radioButtonUser
			// 
			this.radioButtonUser.Location = new System.Drawing.Point(16, 56);
			this.radioButtonUser.Name = "radioButtonUser";
			this.radioButtonUser.Size = new System.Drawing.Size(384, 24);
			this.radioButtonUser.TabIndex = 1;
			this.radioButtonUser.Text = "radioButton7";
			this.radioButtonUser.CheckedChanged += new System.EventHandler(this.radioButtonEntityType_CheckedChanged);
			// 
			// radioButtonAllUser
			// 
			this.radioButtonAllUser.Location = new System.Drawing.Point(16, 24);
			this.radioButtonAllUser.Name = "radioButtonAllUser";
			this.radioButtonAllUser.Size = new System.Drawing.Size(384, 24);
			this.radioButtonAllUser.TabIndex = 0;
			this.radioButtonAllUser.Text = "radioButton8";
			this.radioButtonAllUser.CheckedChanged += new System.EventHandler(this.radioButtonEntityType_CheckedChanged);
			// 
			// tabPageCorrect
			// 
			this.tabPageCorrect.Controls.Add(this.groupBoxCorrect);
			this.tabPageCorrect.Location = new System.Drawing.Point(4, 25);
			this.tabPageCorrect.Name = "tabPageCorrect";
			this.tabPageCorrect.Size = new System.Drawing.Size(626, 399);
			this.tabPageCorrect.TabIndex = 2;
			this.tabPageCorrect.Text = "tabPage3";
			// 
			// groupBoxCorrect
			// 
			this.groupBoxCorrect.Controls.Add(this.groupBox2);
			this.groupBoxCorrect.Controls.Add(this.timeEditOffhourAdvent);
			this.groupBoxCorrect.Controls.Add(this.labelCorrectionOffhourAdvent);
			this.groupBoxCorrect.Controls.Add(this.checkBoxCorrectionOffhourAdventCheck);
			this.groupBoxCorrect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxCorrect.Location = new System.Drawing.Point(0, 0);
			this.groupBoxCorrect.Name = "groupBoxCorrect";
			this.groupBoxCorrect.Size = new System.Drawing.Size(626, 399);
			this.groupBoxCorrect.TabIndex = 0;
			this.groupBoxCorrect.TabStop = false;
			this.groupBoxCorrect.Text = "&Корректировка событий о проходах";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.timeEditMaxOffset);
			this.groupBox2.Controls.Add(this.labelCorrectionMaxOffset);
			this.groupBox2.Controls.Add(this.checkBoxCorrectionOffsetCheck);
			this.groupBox2.Controls.Add(this.groupBoxCorrectEnd);
			this.groupBox2.Controls.Add(this.groupBoxCorrectBegin);
			this.groupBox2.Controls.Add(this.checkBoxCorrectInvalidData);
			this.groupBox2.Location = new System.Drawing.Point(16, 24);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(600, 312);
			this.groupBox2.TabIndex = 9;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Параметры корректировки данных о проходах";
			// 
			// timeEditMaxOffset
			// 
			this.timeEditMaxOffset.EditValue = new System.DateTime(2005, 4, 11, 11, 0, 0, 0);
			this.timeEditMaxOffset.Location = new System.Drawing.Point(288, 280);
			this.timeEditMaxOffset.Name = "timeEditMaxOffset";
			this.timeEditMaxOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														  new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEditMaxOffset.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.timeEditMaxOffset.Properties.Mask.EditMask = "HH:mm:ss";
			this.timeEditMaxOffset.Size = new System.Drawing.Size(68, 20);
			this.timeEditMaxOffset.TabIndex = 11;
			// 
			// labelCorrectionMaxOffset
			// 
			this.labelCorrectionMaxOffset.AutoSize = true;
			this.labelCorrectionMaxOffset.Enabled = false;
			this.labelCorrectionMaxOffset.Location = new System.Drawing.Point(48, 280);
			this.labelCorrectionMaxOffset.Name = "labelCorrectionMaxOffset";
			this.labelCorrectionMaxOffset.Size = new System.Drawing.Size(229, 16);
			this.labelCorrectionMaxOffset.TabIndex = 10;
			this.labelCorrectionMaxOffset.Text = "Интервал коррекции повторных проходов:";
			// 
			// checkBoxCorrectionOffsetCheck
			// 
			this.checkBoxCorrectionOffsetCheck.Location = new System.Drawing.Point(24, 248);
			this.checkBoxCorrectionOffsetCheck.Name = "checkBoxCorrectionOffsetCheck";
			this.checkBoxCorrectionOffsetCheck.Size = new System.Drawing.Size(556, 24);
			this.checkBoxCorrectionOffsetCheck.TabIndex = 9;
			this.checkBoxCorrectionOffsetCheck.Text = "Включить режим использования интервала коррекции &повторных проходов";
			this.checkBoxCorrectionOffsetCheck.CheckedChanged += new System.EventHandler(this.checkBoxCorrectInvalidData_CheckedChanged);
			// 
			// groupBoxCorrectEnd
			// 
			this.groupBoxCorrectEnd.Controls.Add(this.radioButtonEndLast);
			this.groupBoxCorrectEnd.Controls.Add(this.radioButtonEndFirst);
			this.groupBoxCorrectEnd.Location = new System.Drawing.Point(24, 152);
			this.groupBoxCorrectEnd.Name = "groupBoxCorrectEnd";
			this.groupBoxCorrectEnd.Size = new System.Drawing.Size(564, 88);
			this.groupBoxCorrectEnd.TabIndex = 8;
			this.groupBoxCorrectEnd.TabStop = false;
			this.groupBoxCorrectEnd.Text = "Учет повторных событий &окончания работы:";
			// 
			// radioButtonEndLast
			// 
			this.radioButtonEndLast.Location = new System.Drawing.Point(16, 56);
			this.radioButtonEndLast.Name = "radioButtonEndLast";
			this.radioButtonEndLast.Size = new System.Drawing.Size(500, 24);
			this.radioButtonEndLast.TabIndex = 1;
			this.radioButtonEndLast.Text = "учитывать только последнее по времени";
			// 
			// radioButtonEndFirst
			// 
			this.radioButtonEndFirst.Location = new System.Drawing.Point(16, 24);
			this.radioButtonEndFirst.Name = "radioButtonEndFirst";
			this.radioButtonEndFirst.Size = new System.Drawing.Size(500, 24);
			this.radioButtonEndFirst.TabIndex = 0;
			this.radioButtonEndFirst.Text = "учитывать только первое по времени";
			// 
			// groupBoxCorrectBegin
			// 
			this.groupBoxCorrectBegin.Controls.Add(this.radioButtonBeginLast);
			this.groupBoxCorrectBegin.Controls.Add(this.radioButtonBeginFirst);
			this.groupBoxCorrectBegin.Location = new System.Drawing.Point(24, 56);
			this.groupBoxCorrectBegin.Name = "groupBoxCorrectBegin";
			this.groupBoxCorrectBegin.Size = new System.Drawing.Size(564, 88);
			this.groupBoxCorrectBegin.TabIndex = 7;
			this.groupBoxCorrectBegin.TabStop = false;
			this.groupBoxCorrectBegin.Text = "Учет повторных событий &начала работы:";
			// 
			// radioButtonBeginLast
			// 
			this.radioButtonBeginLast.Location = new System.Drawing.Point(16, 56);
			this.radioButtonBeginLast.Name = "radioButtonBeginLast";
			this.radioButtonBeginLast.Size = new System.Drawing.Size(544, 24);
			this.radioButtonBeginLast.TabIndex = 1;
			this.radioButtonBeginLast.Text = "учитывать только последнее по времени";
			// 
			// radioButtonBeginFirst
			// 
			this.radioButtonBeginFirst.Location = new System.Drawing.Point(16, 24);
			this.radioButtonBeginFirst.Name = "radioButtonBeginFirst";
			this.radioButtonBeginFirst.Size = new System.Drawing.Size(544, 24);
			this.radioButtonBeginFirst.TabIndex = 0;
			this.radioButtonBeginFirst.Text = "учитывать только первое по времени";
			// 
			// checkBoxCorrectInvalidData
			// 
			this.checkBoxCorrectInvalidData.Location = new System.Drawing.Point(16, 24);
			this.checkBoxCorrectInvalidData.Name = "checkBoxCorrectInvalidData";
			this.checkBoxCorrectInvalidData.Size = new System.Drawing.Size(572, 24);
			this.checkBoxCorrectInvalidData.TabIndex = 6;
			this.checkBoxCorrectInvalidData.Text = "Ко&рректировать неверные данные о проходах";
			this.checkBoxCorrectInvalidData.CheckedChanged += new System.EventHandler(this.checkBoxCorrectInvalidData_CheckedChanged);
			// 
			// timeEditOffhourAdvent
			// 
			this.timeEditOffhourAdvent.EditValue = new System.DateTime(2005, 4, 11, 11, 0, 0, 0);
			this.timeEditOffhourAdvent.Location = new System.Drawing.Point(328, 368);
			this.timeEditOffhourAdvent.Name = "timeEditOffhourAdvent";
			this.timeEditOffhourAdvent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																															 new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEditOffhourAdvent.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.timeEditOffhourAdvent.Properties.Mask.EditMask = "HH:mm:ss";
			this.timeEditOffhourAdvent.Size = new System.Drawing.Size(72, 20);
			this.timeEditOffhourAdvent.TabIndex = 8;
			// 
			// labelCorrectionOffhourAdvent
			// 
			this.labelCorrectionOffhourAdvent.AutoSize = true;
			this.labelCorrectionOffhourAdvent.Location = new System.Drawing.Point(32, 368);
			this.labelCorrectionOffhourAdvent.Name = "labelCorrectionOffhourAdvent";
			this.labelCorrectionOffhourAdvent.Size = new System.Drawing.Size(288, 16);
			this.labelCorrectionOffhourAdvent.TabIndex = 7;
			this.labelCorrectionOffhourAdvent.Text = "Интервал коррекции внеурочного прихода на работу:";
			// 
			// checkBoxCorrectionOffhourAdventCheck
			// 
			this.checkBoxCorrectionOffhourAdventCheck.Location = new System.Drawing.Point(16, 336);
			this.checkBoxCorrectionOffhourAdventCheck.Name = "checkBoxCorrectionOffhourAdventCheck";
			this.checkBoxCorrectionOffhourAdventCheck.Size = new System.Drawing.Size(592, 24);
			this.checkBoxCorrectionOffhourAdventCheck.TabIndex = 6;
			this.checkBoxCorrectionOffhourAdventCheck.Text = "Включить режим использования интервала коррекции &внеурочного прихода на работу";
			this.checkBoxCorrectionOffhourAdventCheck.CheckedChanged += new System.EventHandler(this.checkBoxCorrectInvalidData_CheckedChanged);
			// 
			// tabPageParam
			// 
			this.tabPageParam.Controls.Add(this.groupBoxAdditional);
			this.tabPageParam.Location = new System.Drawing.Point(4, 25);
			this.tabPageParam.Name = "tabPageParam";
			this.tabPageParam.Size = new System.Drawing.Size(626, 399);
			this.tabPageParam.TabIndex = 3;
			this.tabPageParam.Text = "tabPage4";
			// 
			// groupBoxAdditional
			// 
			this.groupBoxAdditional.Controls.Add(this.panelMiss);
			this.groupBoxAdditional.Controls.Add(this.panelDelay);
			this.groupBoxAdditional.Controls.Add(this.panelDelayOver);
			this.groupBoxAdditional.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxAdditional.Location = new System.Drawing.Point(0, 0);
			this.groupBoxAdditional.Name = "groupBoxAdditional";
			this.groupBoxAdditional.Size = new System.Drawing.Size(626, 399);
			this.groupBoxAdditional.TabIndex = 0;
			this.groupBoxAdditional.TabStop = false;
			this.groupBoxAdditional.Text = "&Дополнительные параметры:";
			// 
			// panelMiss
			// 
			this.panelMiss.Controls.Add(this.checkBoxGroupDoorsOnly);
			this.panelMiss.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMiss.Location = new System.Drawing.Point(3, 184);
			this.panelMiss.Name = "panelMiss";
			this.panelMiss.Size = new System.Drawing.Size(620, 40);
			this.panelMiss.TabIndex = 2;
			// 
			// checkBoxGroupDoorsOnly
			// 
			this.checkBoxGroupDoorsOnly.Location = new System.Drawing.Point(16, 16);
			this.checkBoxGroupDoorsOnly.Name = "checkBoxGroupDoorsOnly";
			this.checkBoxGroupDoorsOnly.Size = new System.Drawing.Size(592, 24);
			this.checkBoxGroupDoorsOnly.TabIndex = 4;
			this.checkBoxGroupDoorsOnly.Text = "Включать &в отчет о неявках только проходы через точки доступа, входящие в график" +
				" работы";
			// 
			// panelDelay
			// 
			this.panelDelay.Controls.Add(this.timeEditTruancy);
			this.panelDelay.Controls.Add(this.labelMinTruancy);
			this.panelDelay.Controls.Add(this.checkBoxIncludePrematurelyDelay);
			this.panelDelay.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDelay.Location = new System.Drawing.Point(3, 96);
			this.panelDelay.Name = "panelDelay";
			this.panelDelay.Size = new System.Drawing.Size(620, 88);
			this.panelDelay.TabIndex = 1;
			// 
			// timeEditTruancy
			// 
			this.timeEditTruancy.EditValue = new System.DateTime(2005, 4, 11, 11, 0, 0, 0);
			this.timeEditTruancy.Location = new System.Drawing.Point(384, 56);
			this.timeEditTruancy.Name = "timeEditTruancy";
			this.timeEditTruancy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEditTruancy.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.timeEditTruancy.Size = new System.Drawing.Size(72, 20);
			this.timeEditTruancy.TabIndex = 2;
			// 
			// labelMinTruancy
			// 
			this.labelMinTruancy.Location = new System.Drawing.Point(16, 51);
			this.labelMinTruancy.Name = "labelMinTruancy";
			this.labelMinTruancy.Size = new System.Drawing.Size(352, 32);
			this.labelMinTruancy.TabIndex = 1;
			this.labelMinTruancy.Text = "&Минимальное суммарное время отсутствий на рабочем месте в течение рабочего дня," +
				" рассматриваемое как прогул:";
			// 
			// checkBoxIncludePrematurelyDelay
			// 
			this.checkBoxIncludePrematurelyDelay.Location = new System.Drawing.Point(16, 16);
			this.checkBoxIncludePrematurelyDelay.Name = "checkBoxIncludePrematurelyDelay";
			this.checkBoxIncludePrematurelyDelay.Size = new System.Drawing.Size(592, 24);
			this.checkBoxIncludePrematurelyDelay.TabIndex = 0;
			this.checkBoxIncludePrematurelyDelay.Text = "Включать в отчет &о нарушениях \"преждевременные уходы\"";
			// 
			// panelDelayOver
			// 
			this.panelDelayOver.Controls.Add(this.checkBoxExcludeNoEventDays);
			this.panelDelayOver.Controls.Add(this.checkBoxExcludeNoScheduleDays);
			this.panelDelayOver.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDelayOver.Location = new System.Drawing.Point(3, 16);
			this.panelDelayOver.Name = "panelDelayOver";
			this.panelDelayOver.Size = new System.Drawing.Size(620, 80);
			this.panelDelayOver.TabIndex = 0;
			// 
			// checkBoxExcludeNoEventDays
			// 
			this.checkBoxExcludeNoEventDays.Location = new System.Drawing.Point(16, 48);
			this.checkBoxExcludeNoEventDays.Name = "checkBoxExcludeNoEventDays";
			this.checkBoxExcludeNoEventDays.Size = new System.Drawing.Size(592, 24);
			this.checkBoxExcludeNoEventDays.TabIndex = 2;
			this.checkBoxExcludeNoEventDays.Text = "И&сключать из отчета дни без интересующих событий";
			// 
			// checkBoxExcludeNoScheduleDays
			// 
			this.checkBoxExcludeNoScheduleDays.Location = new System.Drawing.Point(16, 16);
			this.checkBoxExcludeNoScheduleDays.Name = "checkBoxExcludeNoScheduleDays";
			this.checkBoxExcludeNoScheduleDays.Size = new System.Drawing.Size(592, 24);
			this.checkBoxExcludeNoScheduleDays.TabIndex = 1;
			this.checkBoxExcludeNoScheduleDays.Text = "&Исключать из отчета дни без расписания";
			// 
			// buttonMakeReport
			// 
			this.buttonMakeReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
			this.tabPagePeriod.TabIndex = 4;
			this.tabPagePeriod.Text = "tabPagePeriod";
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
			this.groupBoxPeriod.Location = new System.Drawing.Point(13, 16);
			this.groupBoxPeriod.Name = "groupBoxPeriod";
			this.groupBoxPeriod.Size = new System.Drawing.Size(600, 376);
			this.groupBoxPeriod.TabIndex = 13;
			this.groupBoxPeriod.TabStop = false;
			this.groupBoxPeriod.Text = "Период &времени, за который формируется отчет:";
			// 
			// panelMonth
			// 
			this.panelMonth.Controls.Add(this.dateMonth);
			this.panelMonth.Location = new System.Drawing.Point(16, 216);
			this.panelMonth.Name = "panelMonth";
			this.panelMonth.Size = new System.Drawing.Size(272, 32);
			this.panelMonth.TabIndex = 25;
			// 
			// dateMonth
			// 
			this.dateMonth.CustomFormat = "MMMM yyyy";
			this.dateMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateMonth.Location = new System.Drawing.Point(40, 8);
			this.dateMonth.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
			this.dateMonth.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dateMonth.Name = "dateMonth";
			this.dateMonth.ShowUpDown = true;
			this.dateMonth.Size = new System.Drawing.Size(120, 20);
			this.dateMonth.TabIndex = 0;
			this.dateMonth.ValueChanged += new System.EventHandler(this.radioButtonCurrentWeek_CheckedChanged);
			// 
			// panelPeriod
			// 
			this.panelPeriod.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelPeriod.Controls.Add(this.dateEditTo);
			this.panelPeriod.Controls.Add(this.dateEditFrom);
			this.panelPeriod.Controls.Add(this.labelFrom);
			this.panelPeriod.Controls.Add(this.labelTo);
			this.panelPeriod.Location = new System.Drawing.Point(24, 288);
			this.panelPeriod.Name = "panelPeriod";
			this.panelPeriod.Size = new System.Drawing.Size(272, 32);
			this.panelPeriod.TabIndex = 24;
			// 
			// dateEditTo
			// 
			this.dateEditTo.EditValue = new System.DateTime(2005, 4, 19, 0, 0, 0, 0);
			this.dateEditTo.Location = new System.Drawing.Point(152, 8);
			this.dateEditTo.Name = "dateEditTo";
			this.dateEditTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.dateEditTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditTo.Properties.MaxValue = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
			this.dateEditTo.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dateEditTo.Properties.ShowWeekNumbers = true;
			this.dateEditTo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.dateEditTo.Size = new System.Drawing.Size(96, 20);
			this.dateEditTo.TabIndex = 11;
			// 
			// dateEditFrom
			// 
			this.dateEditFrom.EditValue = new System.DateTime(2005, 4, 19, 0, 0, 0, 0);
			this.dateEditFrom.Location = new System.Drawing.Point(32, 8);
			this.dateEditFrom.Name = "dateEditFrom";
			this.dateEditFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.dateEditFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditFrom.Properties.Mask.BeepOnError = true;
			this.dateEditFrom.Properties.Mask.EditMask = "00.00.0000";
			this.dateEditFrom.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
			this.dateEditFrom.Properties.MaxValue = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
			this.dateEditFrom.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dateEditFrom.Properties.ShowWeekNumbers = true;
			this.dateEditFrom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.dateEditFrom.Size = new System.Drawing.Size(88, 20);
			this.dateEditFrom.TabIndex = 10;
			// 
			// labelFrom
			// 
			this.labelFrom.AutoSize = true;
			this.labelFrom.Location = new System.Drawing.Point(8, 8);
			this.labelFrom.Name = "labelFrom";
			this.labelFrom.Size = new System.Drawing.Size(22, 16);
			this.labelFrom.TabIndex = 0;
			this.labelFrom.Text = "от: ";
			// 
			// labelTo
			// 
			this.labelTo.AutoSize = true;
			this.labelTo.Location = new System.Drawing.Point(128, 8);
			this.labelTo.Name = "labelTo";
			this.labelTo.Size = new System.Drawing.Size(23, 16);
			this.labelTo.TabIndex = 0;
			this.labelTo.Text = "до: ";
			// 
			// radioButtonSetPeriod
			// 
			this.radioButtonSetPeriod.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.radioButtonSetPeriod.Location = new System.Drawing.Point(16, 264);
			this.radioButtonSetPeriod.Name = "radioButtonSetPeriod";
			this.radioButtonSetPeriod.Size = new System.Drawing.Size(256, 24);
			this.radioButtonSetPeriod.TabIndex = 7;
			this.radioButtonSetPeriod.Tag = "6";
			this.radioButtonSetPeriod.Text = "Заданны&й интервал";
			this.radioButtonSetPeriod.CheckedChanged += new System.EventHandler(this.radioButtonCurrentWeek_CheckedChanged);
			// 
			// radioButtonPreviousMonth
			// 
			this.radioButtonPreviousMonth.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.radioButtonPreviousMonth.Location = new System.Drawing.Point(16, 156);
			this.radioButtonPreviousMonth.Name = "radioButtonPreviousMonth";
			this.radioButtonPreviousMonth.Size = new System.Drawing.Size(256, 24);
			this.radioButtonPreviousMonth.TabIndex = 6;
			this.radioButtonPreviousMonth.Tag = "5";
			this.radioButtonPreviousMonth.Text = "Пред&ыдущий месяц";
			this.radioButtonPreviousMonth.CheckedChanged += new System.EventHandler(this.radioButtonCurrentWeek_CheckedChanged);
			// 
			// radioButtonPreviousWeek
			// 
			this.radioButtonPreviousWeek.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.radioButtonPreviousWeek.Location = new System.Drawing.Point(16, 123);
			this.radioButtonPreviousWeek.Name = "radioButtonPreviousWeek";
			this.radioButtonPreviousWeek.Size = new System.Drawing.Size(256, 24);
			this.radioButtonPreviousWeek.TabIndex = 5;
			this.radioButtonPreviousWeek.Tag = "4";
			this.radioButtonPreviousWeek.Text = "Пре&дыдущая неделя";
			this.radioButtonPreviousWeek.CheckedChanged += new System.EventHandler(this.radioButtonCurrentWeek_CheckedChanged);
			// 
			// radioButtonCurrentWeek
			// 
			this.radioButtonCurrentWeek.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.radioButtonCurrentWeek.Location = new System.Drawing.Point(16, 90);
			this.radioButtonCurrentWeek.Name = "radioButtonCurrentWeek";
			this.radioButtonCurrentWeek.Size = new System.Drawing.Size(256, 24);
			this.radioButtonCurrentWeek.TabIndex = 4;
			this.radioButtonCurrentWeek.Tag = "3";
			this.radioButtonCurrentWeek.Text = "Те&кущая неделя";
			this.radioButtonCurrentWeek.CheckedChanged += new System.EventHandler(this.radioButtonCurrentWeek_CheckedChanged);
			// 
			// radioButtonPreviousDay
			// 
			this.radioButtonPreviousDay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.radioButtonPreviousDay.Location = new System.Drawing.Point(16, 57);
			this.radioButtonPreviousDay.Name = "radioButtonPreviousDay";
			this.radioButtonPreviousDay.Size = new System.Drawing.Size(256, 24);
			this.radioButtonPreviousDay.TabIndex = 3;
			this.radioButtonPreviousDay.Tag = "2";
			this.radioButtonPreviousDay.Text = "П&редыдущий день";
			this.radioButtonPreviousDay.CheckedChanged += new System.EventHandler(this.radioButtonCurrentWeek_CheckedChanged);
			// 
			// radioButtonCurrentDay
			// 
			this.radioButtonCurrentDay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.radioButtonCurrentDay.Location = new System.Drawing.Point(16, 24);
			this.radioButtonCurrentDay.Name = "radioButtonCurrentDay";
			this.radioButtonCurrentDay.Size = new System.Drawing.Size(256, 24);
			this.radioButtonCurrentDay.TabIndex = 2;
			this.radioButtonCurrentDay.Tag = "1";
			this.radioButtonCurrentDay.Text = "&Текущий день";
			this.radioButtonCurrentDay.CheckedChanged += new System.EventHandler(this.radioButtonCurrentWeek_CheckedChanged);
			// 
			// radioButtonSetMonth
			// 
			this.radioButtonSetMonth.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.radioButtonSetMonth.Location = new System.Drawing.Point(16, 189);
			this.radioButtonSetMonth.Name = "radioButtonSetMonth";
			this.radioButtonSetMonth.Size = new System.Drawing.Size(256, 24);
			this.radioButtonSetMonth.TabIndex = 6;
			this.radioButtonSetMonth.Tag = "5";
			this.radioButtonSetMonth.Text = "Задан&ный месяц";
			this.radioButtonSetMonth.CheckedChanged += new System.EventHandler(this.radioButtonCurrentWeek_CheckedChanged);
			// 
			// Editor_WorkTimeReportTemplate
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(634, 455);
			this.DockPadding.Top = -21;
			this.Name = "Editor_WorkTimeReportTemplate";
			this.Text = "Шаблон отчета по учету рабочего времени";
			this.tabControlWizard.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tabPageCommon.ResumeLayout(false);
			this.groupBoxDescription.ResumeLayout(false);
			this.groupBoxParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numQueryTimeout)).EndInit();
			this.groupBoxReportType.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textBoxDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).EndInit();
			this.tabPageType.ResumeLayout(false);
			this.panelExtUserData.ResumeLayout(false);
			this.groupBoxExtData.ResumeLayout(false);
			this.panelTypes.ResumeLayout(false);
			this.groupBoxEntityType.ResumeLayout(false);
			this.tabPageCorrect.ResumeLayout(false);
			this.groupBoxCorrect.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timeEditMaxOffset.Properties)).EndInit();
			this.groupBoxCorrectEnd.ResumeLayout(false);
			this.groupBoxCorrectBegin.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timeEditOffhourAdvent.Properties)).EndInit();
			this.tabPageParam.ResumeLayout(false);
			this.groupBoxAdditional.ResumeLayout(false);
			this.panelMiss.ResumeLayout(false);
			this.panelDelay.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timeEditTruancy.Properties)).EndInit();
			this.panelDelayOver.ResumeLayout(false);
			this.tabPagePeriod.ResumeLayout(false);
			this.groupBoxPeriod.ResumeLayout(false);
			this.panelMonth.ResumeLayout(false);
			this.panelPeriod.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dateEditTo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditFrom.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Tab pages for the work time report: no tabPageParam, so the delay, overtime and miss
		/// panels are never reached in this flow.
		/// </summary>
		private Flow flowWorkTime;

		/// <summary>
		/// Shared by the delay and the overtime reports; the two differ only in which panels of
		/// tabPageParam are visible.
		/// </summary>
		private Flow flowDelayOver;

		/// <summary>
		/// Tab pages for the miss report, which skips the correction page.
		/// </summary>
		private Flow flowMiss;

		/// <summary>
		/// Same page list as flowDelayOver but a separate Flow object, so the T-13 report is
		/// selected as its own flow.
		/// </summary>
		private Flow flowT13;

		private TabPage tabPageCommon;
		private TabPage tabPageType;
		private TabPage tabPageCorrect;
		private TabPage tabPageParam;
		private GroupBox groupBoxDescription;
		private TextEdit textBoxDescription;
		private Label labelDescription;
		private TextEdit textBoxName;
		private Label labelName;
		private QuestPopupControlGrid questPopupControlGridWS;
		private QuestPopupControlTreeList questPopupControlTreeListDepart;
		private QuestPopupControlGrid questPopupControlGridPost;
		private CheckBox checkBoxIncludeDateOfUser;
		private CheckBox checkBoxCorrectionOffhourAdventCheck;
		private CheckBox checkBoxExcludeNoScheduleDays;
		private CheckBox checkBoxExcludeNoEventDays;
		private CheckBox checkBoxIncludePrematurelyDelay;
		private GroupBox groupBoxEntityType;
		private GroupBox groupBoxExtData;
		private GroupBox groupBoxCorrect;
		private GroupBox groupBoxAdditional;
		private CheckBox checkBoxGroupDoorsOnly;
		private Label labelCorrectionOffhourAdvent;
		private Panel panelTypes;
		private RadioButton radioButtonPost;
		private RadioButton radioButtonDepartment;
		private RadioButton radioButtonWS;
		private RadioButton radioButtonUser;
		private RadioButton radioButtonAllUser;
		private Panel panelMiss;
		private Panel panelDelay;
		private Panel panelDelayOver;
		/// <summary>
		/// Last pick per entity kind, saved when its button is unchecked and put back into its
		/// picker when the button is checked again. DataToEditor seeds the one that matches the
		/// template's entity.
		/// </summary>
		private Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject selectedUser = null;
		private Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject selectedDepartment = null;
		private Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject selectedWS = null;
		private Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject selectedPost = null;
		public QuestPopupControlGrid questPopupControlGridUser;
		private System.ComponentModel.IContainer components = null;
		private SimpleButton buttonMakeReport;
		private Label labelMinTruancy;
		private TimeEdit timeEditTruancy;
		private TimeEdit timeEditOffhourAdvent;
		/// <summary>
		/// Template being edited, set by DataToEditor. The period handler writes into it on every
		/// change, and buttonMakeReport fills and uses this same object.
		/// </summary>
		private Pribeza.Quest2.CommonLibrary.Classes.WorkTimeReportTemplate wtTemplate = null;

		private GroupBox groupBoxPeriod;
		private Panel panelMonth;
		private DateTimePicker dateMonth;
		private Panel panelPeriod;
		private DateEdit dateEditTo;
		private DateEdit dateEditFrom;
		private Label labelFrom;
		private Label labelTo;
		private RadioButton radioButtonSetPeriod;
		private RadioButton radioButtonPreviousMonth;
		private RadioButton radioButtonPreviousWeek;
		private RadioButton radioButtonCurrentWeek;
		private RadioButton radioButtonPreviousDay;
		private RadioButton radioButtonCurrentDay;
		private RadioButton radioButtonSetMonth;
		private GroupBox groupBoxReportType;
		private RadioButton radioButtonMissReport;
		private RadioButton radioButtonOvertimeReport;
		private RadioButton radioButtonDelayReport;
		private RadioButton radioButtonWorktimeReport;
		private RadioButton radioButtonT13Report;
		private TabPage tabPagePeriod;
		private Panel panelExtUserData;
		private GroupBox groupBox2;
		private TimeEdit timeEditMaxOffset;
		private Label labelCorrectionMaxOffset;
		private CheckBox checkBoxCorrectionOffsetCheck;
		private GroupBox groupBoxCorrectEnd;
		private RadioButton radioButtonEndLast;
		private RadioButton radioButtonEndFirst;
		private GroupBox groupBoxCorrectBegin;
		private RadioButton radioButtonBeginLast;
		private RadioButton radioButtonBeginFirst;
		private CheckBox checkBoxCorrectInvalidData;
		private CheckBox checkBoxIncludeFirstEntranceLastExit;
		private GroupBox groupBoxParameters;
		private Label labelQueryTimeout;
		private NumericUpDown numQueryTimeout;

		/// <summary>
		///   Конструктор редактора
		/// </summary>
		public Editor_WorkTimeReportTemplate()
		{
			InitializeComponent();
			allowAlwaysPressOK = true;

			// Each Flow lists the tab pages, in order, for one group of report types. The Scenario
			// is given all four, and SetSelectedFlow in the report type handler chooses among
			// them.
			flowWorkTime = new Flow(
				new TabPage[] { tabPageCommon, tabPagePeriod, tabPageType, tabPageCorrect }
				);
			flowDelayOver = new Flow(
				new TabPage[] { tabPageCommon, tabPagePeriod, tabPageType, tabPageCorrect, tabPageParam }
				);
			flowMiss = new Flow(
				new TabPage[] { tabPageCommon, tabPagePeriod, tabPageType, tabPageParam }
				);
			flowT13 = new Flow(
				new TabPage[] { tabPageCommon, tabPagePeriod, tabPageType, tabPageCorrect, tabPageParam }
				);
			this.Scenario = new Scenario(
				new Flow[] { flowWorkTime, flowDelayOver, flowMiss, flowT13 }
				);

			// The view works over the shared workstation model held in WSContext.
			myView = new View_Editor_WorkTimeReportTemplate(WSContext.wsModel);
			
			// Captions come from resources keyed by enum value and replace the designer's
			// placeholder texts. The buttons followed by a picker get a trailing colon.
			radioButtonWorktimeReport.Text = Utils.GetResourceByEnum(en_TimeControlReportType.enWorktimeReport);
			radioButtonDelayReport.Text = Utils.GetResourceByEnum(en_TimeControlReportType.enDelayReport);
			radioButtonOvertimeReport.Text = Utils.GetResourceByEnum(en_TimeControlReportType.enOvertimeReport);
			radioButtonMissReport.Text = Utils.GetResourceByEnum(en_TimeControlReportType.enMissReport);
			radioButtonT13Report.Text = Utils.GetResourceByEnum(en_TimeControlReportType.enT13Report);

			radioButtonAllUser.Text = Utils.GetResourceByEnum(en_WTReportObject.enWTREveryone);
			radioButtonUser.Text = Utils.GetResourceByEnum(en_WTReportObject.enWTRPerson) + ":";
			radioButtonDepartment.Text = Utils.GetResourceByEnum(en_WTReportObject.enWTRDept)+ ":";
			radioButtonPost.Text = Utils.GetResourceByEnum(en_WTReportObject.enWTRPosition) + ":";
			radioButtonWS.Text = Utils.GetResourceByEnum(en_WTReportObject.enWTRSchedule) + ":";

			radioButtonCurrentDay.Text = Utils.GetResourceByEnum(PeriodType.CurrentDay);
			radioButtonPreviousDay.Text = Utils.GetResourceByEnum(PeriodType.PriorDay);
			radioButtonCurrentWeek.Text = Utils.GetResourceByEnum(PeriodType.CurrentWeek);
			radioButtonPreviousWeek.Text = Utils.GetResourceByEnum(PeriodType.PriorWeek);
			radioButtonPreviousMonth.Text = Utils.GetResourceByEnum(PeriodType.PriorMonth);
			radioButtonSetMonth.Text = Utils.GetResourceByEnum(PeriodType.CustomMonth);
			radioButtonSetPeriod.Text = Utils.GetResourceByEnum(PeriodType.DateTimeInterval);
		}

		/// <summary>
		///  Возвращает текущее представление графического интерфейса 
		/// редактора шаблона
		/// </summary>
		/// <returns>Текущее представление графического интерфейса 
		/// редактора шаблона</returns>
		protected override View GetCurrentView()
		{
			return myView;
		}

		/// <summary>
		/// Called for every report type button, including the one being unchecked, and with null
		/// arguments from DataToEditor. The sender is never read, so the result depends only on
		/// which button is checked. The period handler runs first because the T-13 choice limits
		/// the allowed periods. The work time branch leaves the tabPageParam panels as they were,
		/// since that page is not in its flow.
		/// </summary>
		private void radioButtonReportType_CheckedChanged(object sender, System.EventArgs e)
		{
			// Вызываем обработчик для радиобаттонов настроек предопределенных периодов 
			radioButtonCurrentWeek_CheckedChanged(sender, e); 
			if (this.radioButtonWorktimeReport.Checked)
			{
				SetSelectedFlow(this.flowWorkTime);
				panelExtUserData.Visible = true;
				checkBoxIncludePrematurelyDelay.Visible = true;
				checkBoxIncludeFirstEntranceLastExit.Visible = true;
			}
			else if (this.radioButtonDelayReport.Checked)
			{
				SetSelectedFlow(this.flowDelayOver);
				panelDelayOver.Visible = true;
				panelDelay.Visible = true;
				panelMiss.Visible = false;
				panelExtUserData.Visible = true;
				checkBoxIncludePrematurelyDelay.Visible = true;
				checkBoxIncludeFirstEntranceLastExit.Visible = false;
			}
			else if (this.radioButtonOvertimeReport.Checked)
			{
				SetSelectedFlow(this.flowDelayOver);
				panelDelayOver.Visible = true;
				panelDelay.Visible = false;
				panelMiss.Visible = false;
				panelExtUserData.Visible = true;
				checkBoxIncludePrematurelyDelay.Visible = true;
				checkBoxIncludeFirstEntranceLastExit.Visible = false;
			}
			else if (this.radioButtonMissReport.Checked)
			{
				SetSelectedFlow(this.flowMiss);
				panelDelayOver.Visible = false;
				panelDelay.Visible = false;
				panelMiss.Visible = true;
				panelExtUserData.Visible = true;
				checkBoxIncludePrematurelyDelay.Visible = true;
				checkBoxIncludeFirstEntranceLastExit.Visible = false;
			}
			else if (this.radioButtonT13Report.Checked)
			{
				SetSelectedFlow(this.flowT13);
				panelDelayOver.Visible = false;
				panelDelay.Visible = true;
				panelMiss.Visible = false;
				panelExtUserData.Visible = false;
				checkBoxIncludePrematurelyDelay.Visible = false;
				checkBoxIncludeFirstEntranceLastExit.Visible = false;
			}
		} 
		
		
		/// <summary>
		/// Runs for both the button losing the check and the one gaining it. The unchecked one
		/// saves its picker's value, and the checked one clears the other pickers and restores its
		/// own saved pick. "All users" clears every picker but keeps the selected* fields, so
		/// earlier picks survive it.
		/// </summary>
		private void radioButtonEntityType_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the five entity buttons are wired to this handler, so the sender is one of
			// them.
			RadioButton rb = sender as RadioButton;
			if (!rb.Checked)
			{
				if (rb == radioButtonUser)
				{
					selectedUser = this.questPopupControlGridUser.EditValue as DatabaseObject;
				}
				else if (rb == radioButtonWS)
				{
					selectedWS = this.questPopupControlGridWS.EditValue as DatabaseObject;
				}
				else if (rb == radioButtonDepartment)
				{
					selectedDepartment = this.questPopupControlTreeListDepart.EditValue as DatabaseObject;
				}
				else if (rb == radioButtonPost)
				{
					selectedPost = this.questPopupControlGridPost.EditValue as DatabaseObject;
				}
			}

			// Separate ifs rather than else-if; the five share one group box, so at most one
			// branch runs.
			if (radioButtonAllUser.Checked)
			{
				questPopupControlGridUser.EditValue = null;
				questPopupControlGridWS.EditValue = null;
				questPopupControlTreeListDepart.EditValue = null;
				questPopupControlGridPost.EditValue = null;
				this.checkBoxIncludeDateOfUser.Enabled = true;
				this.checkBoxIncludeFirstEntranceLastExit.Enabled = true;
				this.questPopupControlGridUser.Enabled = false;
				this.questPopupControlGridPost.Enabled = false;
				this.questPopupControlGridWS.Enabled = false;
				this.questPopupControlTreeListDepart.Enabled = false;
			}
			if (radioButtonUser.Checked)
			{
				this.checkBoxIncludeFirstEntranceLastExit.Enabled = true;
				// This branch sets Checked on the extended-data box instead of Enabled, so Enabled
				// keeps whatever state it had.
				this.checkBoxIncludeDateOfUser.Checked = true;
				this.questPopupControlGridUser.Enabled = true;
				this.questPopupControlGridPost.Enabled = false;
				this.questPopupControlGridWS.Enabled = false;
				this.questPopupControlTreeListDepart.Enabled = false;
				questPopupControlGridWS.EditValue = null;
				questPopupControlTreeListDepart.EditValue = null;
				questPopupControlGridPost.EditValue = null;
				questPopupControlGridUser.EditValue = this.selectedUser;
			}
			if (radioButtonWS.Checked)
			{
				this.checkBoxIncludeDateOfUser.Enabled = true;
				this.checkBoxIncludeFirstEntranceLastExit.Enabled = true;
				this.questPopupControlGridUser.Enabled = false;
				this.questPopupControlGridPost.Enabled = false;
				this.questPopupControlGridWS.Enabled = true;
				this.questPopupControlTreeListDepart.Enabled = false;
				questPopupControlGridUser.EditValue = null;
				questPopupControlTreeListDepart.EditValue = null;
				questPopupControlGridPost.EditValue = null;
				questPopupControlGridWS.EditValue = this.selectedWS;
			}
			if (radioButtonDepartment.Checked)
			{
				this.checkBoxIncludeDateOfUser.Enabled = true;
				this.checkBoxIncludeFirstEntranceLastExit.Enabled = true;
				this.questPopupControlGridUser.Enabled = false;
				this.questPopupControlGridPost.Enabled = false;
				this.questPopupControlGridWS.Enabled = false;
				this.questPopupControlTreeListDepart.Enabled = true;
				questPopupControlGridUser.EditValue = null;
				questPopupControlGridWS.EditValue = null;
				questPopupControlGridPost.EditValue = null;
				questPopupControlTreeListDepart.EditValue = this.selectedDepartment;
			}
			if (radioButtonPost.Checked)
			{	
				this.checkBoxIncludeDateOfUser.Enabled = true;
				this.checkBoxIncludeFirstEntranceLastExit.Enabled = true;
				this.questPopupControlGridUser.Enabled = false;
				this.questPopupControlGridPost.Enabled = true;
				this.questPopupControlGridWS.Enabled = false;
				this.questPopupControlTreeListDepart.Enabled = false;
				questPopupControlGridUser.EditValue = null;
				questPopupControlGridWS.EditValue = null;
				questPopupControlTreeListDepart.EditValue = null;
				questPopupControlGridPost.EditValue = this.selectedPost;
			}
		}


		/// <summary>
		/// Shared by the three correction checkboxes; each call recomputes every dependent Enabled
		/// state from the current check states. The offhour interval depends only on its own
		/// checkbox, and the repeat-pass interval needs the invalid-data box as well.
		/// </summary>
		private void checkBoxCorrectInvalidData_CheckedChanged(object sender, System.EventArgs e)
		{			
			groupBoxCorrectBegin.Enabled = checkBoxCorrectInvalidData.Checked;
			groupBoxCorrectEnd.Enabled = checkBoxCorrectInvalidData.Checked;
			

			// Computed before the offset box may be cleared below.
			timeEditMaxOffset.Enabled = checkBoxCorrectionOffsetCheck.Checked;	
			timeEditOffhourAdvent.Enabled = checkBoxCorrectionOffhourAdventCheck.Checked;

			checkBoxCorrectionOffsetCheck.Enabled = checkBoxCorrectInvalidData.Checked;
			if (!checkBoxCorrectInvalidData.Checked)
			{
				// If the box was checked, clearing it raises CheckedChanged, which re-enters this
				// handler. The nested call then disables timeEditMaxOffset and its label. Example:
				// invalid-data box off while the offset box is on; the nested run leaves both the
				// offset box and its time edit disabled.
				checkBoxCorrectionOffsetCheck.Checked = false;
			}
			labelCorrectionMaxOffset.Enabled = checkBoxCorrectionOffsetCheck.Checked;
		}

		/// 	<summary>
		/// 	Заполняет данные редактируемого шаблона в 
		/// редакторе шаблона
		/// 	</summary>
		///  <param name="dbObj">Реактируемый шаблон</param>
		protected override void DataToEditor(CommonLibrary.Classes.DatabaseObject dbObj)
		{

			myView.MyEditor = this;
			// dbObj must be a WorkTimeReportTemplate; the lines below dereference the cast result.
			wtTemplate = dbObj as WorkTimeReportTemplate;
			textBoxName.Text = wtTemplate.Name;
			textBoxDescription.Text = wtTemplate.Description;
			// NumericUpDown rejects values outside 0..3000 with ArgumentOutOfRangeException, so
			// the stored timeout must lie in that range.
			numQueryTimeout.Value = wtTemplate.QueryTimeout;
			// First day of DateFrom's month at midnight. Example: the 19th at 10:30 gives the 1st
			// of the same month at 00:00. It seeds the month picker below.
			DateTime defaultDate = new DateTime(wtTemplate.DateFrom.Year,wtTemplate.DateFrom.Month,1);
			dateEditFrom.EditValue = wtTemplate.DateFrom;
			dateEditTo.EditValue = wtTemplate.DateTo;
			// Setting Checked raises the period handler, which stores the period type and copies
			// wtTemplate's dates into the editors and dateMonth. If no case matches, no period
			// button gets checked.
			switch (wtTemplate.PeriodType)
			{
				case PeriodType.CurrentDay : 
					this.radioButtonCurrentDay.Checked = true;
					break;
				case PeriodType.PriorDay : 
					this.radioButtonPreviousDay.Checked = true;
					break;
				case PeriodType.CurrentWeek : 
					this.radioButtonCurrentWeek.Checked = true;
					break;
				case PeriodType.PriorWeek : 
					this.radioButtonPreviousWeek.Checked = true;
					break;
				case PeriodType.PriorMonth : 
					this.radioButtonPreviousMonth.Checked = true;
					break;
				case PeriodType.DateTimeInterval : 
					this.radioButtonSetPeriod.Checked = true;
					break;
				case PeriodType.CustomMonth : 
					this.radioButtonSetMonth.Checked = true;
					break;
			}
			// dateMonth.ValueChanged is wired to the period handler. If the value changes while
			// "custom month" is checked, the template's DateFrom and DateTo both become this first
			// day.
			dateMonth.Value = defaultDate;
			// Checking a button raises the report type handler, which selects the flow. The miss
			// button is hidden but can still be checked here.
			switch (wtTemplate.ReportType)
			{
				case en_TimeControlReportType.enWorktimeReport :
					this.radioButtonWorktimeReport.Checked = true;
					break;
				case en_TimeControlReportType.enDelayReport :
					this.radioButtonDelayReport.Checked = true;
					break;
				case en_TimeControlReportType.enOvertimeReport :
					this.radioButtonOvertimeReport.Checked = true;
					break;
				case en_TimeControlReportType.enMissReport :
					this.radioButtonMissReport.Checked = true;
					break;
				case en_TimeControlReportType.enT13Report :
					this.radioButtonT13Report.Checked = true;
					break;

			}
            
            		// The lists are loaded before the entity buttons are checked, so the pickers
            		// hold their items when the entity handler assigns the saved picks.
            		questPopupControlGridUser.DataSource =
				WSContext.wsModel.GetDatabaseObjectList(typeof (User));
			
			questPopupControlTreeListDepart.DataSource = WSContext.wsModel.GetDatabaseObjectList(typeof(Department));
			
			questPopupControlGridPost.DataSource =
				WSContext.wsModel.GetDatabaseObjectList(typeof (Post));
			
			questPopupControlGridWS.DataSource =
				WSContext.wsModel.GetDatabaseObjectList(typeof (WorkSchedule));
			// Each selected* field is set before its button is checked, so the entity handler
			// finds the template's entity and puts it into the picker.
			switch (wtTemplate.EntityType)
			{
				case en_WTReportObject.enWTREveryone :
					radioButtonAllUser.Checked = true;
					break;
				case en_WTReportObject.enWTRPerson : 
					selectedUser = wtTemplate.Entity;
					radioButtonUser.Checked = true;
					break;
				case en_WTReportObject.enWTRSchedule : 
					selectedWS = wtTemplate.Entity;
					radioButtonWS.Checked = true;
					break;
				case en_WTReportObject.enWTRDept : 
					selectedDepartment = wtTemplate.Entity;
					radioButtonDepartment.Checked = true;
					break;
				case en_WTReportObject.enWTRPosition : 
					selectedPost = wtTemplate.Entity;
					radioButtonPost.Checked = true;
					break;

			}
			
			checkBoxIncludeDateOfUser.Checked = wtTemplate.Params.worktimeReportIncludeDateOfUser;
			checkBoxIncludeFirstEntranceLastExit.Checked = wtTemplate.Params.worktimeReportAddTimeBeginAndEnd;

			checkBoxCorrectInvalidData.Checked = wtTemplate.Params.worktimeReportCorrectInvalidData;
			en_PassCorrectionMode corMode = wtTemplate.Params.worktimeReportCorrectionMode;
			// One stored mode maps onto two button groups: the begin group (first or last) and the
			// end group (first or last). For example, enLeaveFirstPlusLastMinus checks begin-first
			// and end-last. EditorToData reverses this mapping.
			switch (corMode)
			{
				case en_PassCorrectionMode.enLeaveFirst :
					radioButtonBeginFirst.Checked = true;
					radioButtonEndFirst.Checked = true;
					break;
				case en_PassCorrectionMode.enLeaveLast :
					radioButtonBeginLast.Checked = true;
					radioButtonEndLast.Checked = true;
					break;
				case en_PassCorrectionMode.enLeaveFirstPlusLastMinus :
					radioButtonBeginFirst.Checked = true;
					radioButtonEndLast.Checked = true;
					break;
				case en_PassCorrectionMode.enLeaveLastPlusFirstMinus :
					radioButtonBeginLast.Checked = true;
					radioButtonEndFirst.Checked = true;
					break;
			}
			
			checkBoxCorrectionOffsetCheck.Checked = wtTemplate.Params.worktimeReportCorrectionOffsetCheck;
			checkBoxCorrectionOffhourAdventCheck.Checked = wtTemplate.Params.worktimeReportCorrectionOffhourAdventCheck; 
			
			// Stored seconds are shown as a time of day counted from DateTime(0) at midnight.
			// Example: 3600 shows as 01:00:00. EditorToData reads back TimeOfDay, so 90000 seconds
			// returns as 3600.
			timeEditMaxOffset.Time = new DateTime(0).AddSeconds(wtTemplate.Params.worktimeReportCorrectionMaxOffset);
			timeEditOffhourAdvent.Time = new DateTime(0).AddSeconds(wtTemplate.Params.worktimeReportCorrectionOffhourAdvent); 

			timeEditTruancy.Time = new DateTime(0).AddSeconds(wtTemplate.Params.worktimeReportMinTimeAbsence); 
			
			checkBoxExcludeNoEventDays.Checked = wtTemplate.Params.worktimeReportExcludeNoEventDays;
			checkBoxExcludeNoScheduleDays.Checked = wtTemplate.Params.worktimeReportExcludeNoScheduleDays;

			checkBoxGroupDoorsOnly.Checked = wtTemplate.Params.worktimeReportGroupDoorsOnly;
			checkBoxIncludePrematurelyDelay.Checked = wtTemplate.Params.worktimeReportIncludePrematurelyDelay;
			// Вызываем обработчик выбора типа отчета
			radioButtonReportType_CheckedChanged(null,null);
			checkBoxCorrectInvalidData_CheckedChanged(null, null);
			// The handlers fired above copy wtTemplate's dates into the editors; this repeats the
			// assignment after all of them have run.
			dateEditFrom.EditValue = wtTemplate.DateFrom;
			dateEditTo.EditValue = wtTemplate.DateTo;
			// The interval editors are enabled only for "set interval", and the month picker only
			// for "custom month".
			panelPeriod.Enabled = radioButtonSetPeriod.Checked;
			panelMonth.Enabled = radioButtonSetMonth.Checked;
			this.textBoxName.SelectAll();
			this.textBoxName.Focus();
		}

		/// 	<summary>
		/// 	Получает данные редактируемого шаблона из 
		/// редактора шаблона
		/// 	</summary>
		///  <param name="dbObj">Реактируемый шаблон</param>
		protected override void EditorToData(CommonLibrary.Classes.DatabaseObject dbObj)
		{
			DatabaseObject currentObject = dbObj;
			WorkTimeReportTemplate currentTemplate = currentObject as WorkTimeReportTemplate;
			currentTemplate.Name = textBoxName.Text;
			currentTemplate.Description = textBoxDescription.Text;
			// If no period button is checked, the template keeps its previous PeriodType.
			if (radioButtonCurrentDay.Checked)
				currentTemplate.PeriodType = PeriodType.CurrentDay;
			else if (radioButtonPreviousDay.Checked)
				currentTemplate.PeriodType = PeriodType.PriorDay;
			else if (radioButtonCurrentWeek.Checked)
				currentTemplate.PeriodType = PeriodType.CurrentWeek;
			else if (radioButtonPreviousWeek.Checked)
				currentTemplate.PeriodType = PeriodType.PriorWeek;
			else if (radioButtonPreviousMonth.Checked)
				currentTemplate.PeriodType = PeriodType.PriorMonth;
			else if (radioButtonSetPeriod.Checked)
				currentTemplate.PeriodType = PeriodType.DateTimeInterval;
			else if (radioButtonSetMonth.Checked)
				currentTemplate.PeriodType = PeriodType.CustomMonth;
			// Both editors have null input turned off, which the unboxing casts rely on.
			currentTemplate.DateFrom = (DateTime)dateEditFrom.EditValue;
			currentTemplate.DateTo = (DateTime)dateEditTo.EditValue; 
			// A DateTo at hour 0 is pushed forward 86399 seconds so the last day is included.
			// Example: midnight becomes 23:59:59 of the same day. On the next load the hour is 23,
			// so the shift is not applied twice. Only the hour is tested, so 00:30 becomes
			// 00:29:59 of the next day.
			if (currentTemplate.DateTo.Hour == 0)
			{
				// Отбрасываем последние секунды, если введен 0 час
				currentTemplate.DateTo = currentTemplate.DateTo.AddSeconds(24*60*60-1);
			}
			
			// DecimalPlaces is left at 0, so the value is whole before the conversion.
			currentTemplate.QueryTimeout = decimal.ToInt32(numQueryTimeout.Value);
			if (radioButtonWorktimeReport.Checked)
			{
				currentTemplate.ReportType = en_TimeControlReportType.enWorktimeReport;
			} else if (radioButtonDelayReport.Checked)
			{
				currentTemplate.ReportType = en_TimeControlReportType.enDelayReport;
			} else if (radioButtonOvertimeReport.Checked)
			{
				currentTemplate.ReportType = en_TimeControlReportType.enOvertimeReport;
			} else if (radioButtonMissReport.Checked)
			{
				currentTemplate.ReportType = en_TimeControlReportType.enMissReport;
			} else if (radioButtonT13Report.Checked)
			{
				currentTemplate.ReportType = en_TimeControlReportType.enT13Report;
			}
		
			if (radioButtonAllUser.Checked)
			{
				currentTemplate.EntityType = en_WTReportObject.enWTREveryone;
			} else if (radioButtonUser.Checked)
			{
				currentTemplate.EntityType = en_WTReportObject.enWTRPerson;
			} 			
			else if (radioButtonWS.Checked)
			{
				currentTemplate.EntityType = en_WTReportObject.enWTRSchedule;
			}			
			else if (radioButtonDepartment.Checked)
			{
				currentTemplate.EntityType = en_WTReportObject.enWTRDept;
			} 			
			else if (radioButtonPost.Checked)
			{
				currentTemplate.EntityType = en_WTReportObject.enWTRPosition;
			}
			// Uses the EntityType just set. Both "everyone" and a picker holding no DatabaseObject
			// give EntityId -1.
			switch (currentTemplate.EntityType)
			{
				case en_WTReportObject.enWTREveryone :
					currentTemplate.EntityId = -1;
					break;
				case en_WTReportObject.enWTRPerson :
                    currentTemplate.EntityId = 
                        this.questPopupControlGridUser.EditValue is DatabaseObject ? 
                        (this.questPopupControlGridUser.EditValue as DatabaseObject).Id : -1;
					break;
				case en_WTReportObject.enWTRSchedule :
                    currentTemplate.EntityId =
                        this.questPopupControlGridWS.EditValue is DatabaseObject ?
                        (this.questPopupControlGridWS.EditValue as DatabaseObject).Id : -1;
                    break;
				case en_WTReportObject.enWTRDept : 
                    currentTemplate.EntityId =
                        this.questPopupControlTreeListDepart.EditValue is DatabaseObject ?
                        (this.questPopupControlTreeListDepart.EditValue as DatabaseObject).Id : -1;
                    break;
				case en_WTReportObject.enWTRPosition : 
                    currentTemplate.EntityId =
                        this.questPopupControlGridPost.EditValue is DatabaseObject ?
                        (this.questPopupControlGridPost.EditValue as DatabaseObject).Id : -1;
                    break;
			}
			// Детальная настройка отчета по рабочему времени
			
			currentTemplate.Params.worktimeReportIncludeDateOfUser = checkBoxIncludeDateOfUser.Checked;
			currentTemplate.Params.worktimeReportAddTimeBeginAndEnd = checkBoxIncludeFirstEntranceLastExit.Checked;

			currentTemplate.Params.worktimeReportCorrectInvalidData = checkBoxCorrectInvalidData.Checked; 
			// Each pair covers one combination of the two radio groups. If a group has nothing
			// checked, the stored mode stays unchanged.
			if (radioButtonBeginFirst.Checked && radioButtonEndFirst.Checked)
				currentTemplate.Params.worktimeReportCorrectionMode = en_PassCorrectionMode.enLeaveFirst;
			else if (radioButtonBeginLast.Checked && radioButtonEndLast.Checked)
				currentTemplate.Params.worktimeReportCorrectionMode = en_PassCorrectionMode.enLeaveLast;
			else if (radioButtonBeginFirst.Checked && radioButtonEndLast.Checked)
				currentTemplate.Params.worktimeReportCorrectionMode = en_PassCorrectionMode.enLeaveFirstPlusLastMinus;
			else if (radioButtonBeginLast.Checked && radioButtonEndFirst.Checked)
				currentTemplate.Params.worktimeReportCorrectionMode = en_PassCorrectionMode.enLeaveLastPlusFirstMinus;
 			
			currentTemplate.Params.worktimeReportCorrectionOffsetCheck = checkBoxCorrectionOffsetCheck.Checked; 
			currentTemplate.Params.worktimeReportCorrectionOffhourAdventCheck = checkBoxCorrectionOffhourAdventCheck.Checked; 
				
			// Only the time-of-day part is kept, so the value lies in 0..86399 seconds.
			currentTemplate.Params.worktimeReportCorrectionMaxOffset = (int)this.timeEditMaxOffset.Time.TimeOfDay.TotalSeconds; 
            currentTemplate.Params.worktimeReportCorrectionOffhourAdvent = (int)this.timeEditOffhourAdvent.Time.TimeOfDay.TotalSeconds;
			
			currentTemplate.Params.worktimeReportMinTimeAbsence = (int)this.timeEditTruancy.Time.TimeOfDay.TotalSeconds;
			
			currentTemplate.Params.worktimeReportExcludeNoEventDays = checkBoxExcludeNoEventDays.Checked;
			currentTemplate.Params.worktimeReportExcludeNoScheduleDays = checkBoxExcludeNoScheduleDays.Checked;

			currentTemplate.Params.worktimeReportGroupDoorsOnly = checkBoxGroupDoorsOnly.Checked; 
			currentTemplate.Params.worktimeReportIncludePrematurelyDelay = checkBoxIncludePrematurelyDelay.Checked;
			
		}


		/// <summary>
		/// Wired to all seven period buttons and to dateMonth.ValueChanged, and also called by the
		/// report type handler. It writes straight into wtTemplate, so wtTemplate must already be
		/// set. Setting dateMonth.Value or a button's Checked below can re-enter it. The nested
		/// call sees the same state and assigns equal values, so it raises no further events.
		/// </summary>
		private void radioButtonCurrentWeek_CheckedChanged(object sender, System.EventArgs e)
		{			
			if (radioButtonCurrentDay.Checked) 
				wtTemplate.PeriodType = PeriodType.CurrentDay;
			else if (radioButtonPreviousDay.Checked)
				wtTemplate.PeriodType = PeriodType.PriorDay;
			else if (radioButtonCurrentWeek.Checked)
				wtTemplate.PeriodType = PeriodType.CurrentWeek;
			else if (radioButtonPreviousWeek.Checked)
				wtTemplate.PeriodType = PeriodType.PriorWeek;
			else if (radioButtonPreviousMonth.Checked)
				wtTemplate.PeriodType = PeriodType.PriorMonth;
			else if (radioButtonSetPeriod.Checked)
				wtTemplate.PeriodType = PeriodType.DateTimeInterval;
			else if (radioButtonSetMonth.Checked)
				wtTemplate.PeriodType = PeriodType.CustomMonth;

			if (radioButtonSetMonth.Checked)
			{
				// For a custom month both dates are set to the picked value; the month picker
				// shows only month and year.
				wtTemplate.DateFrom = wtTemplate.DateTo = dateMonth.Value;
			} 
			dateEditFrom.EditValue = wtTemplate.DateFrom;
			dateEditTo.EditValue = wtTemplate.DateTo;
			dateMonth.Value = wtTemplate.DateFrom;
            // The T-13 report allows only month periods. Any other checked period is replaced by
            // "previous month", and that change re-enters this handler.
            if (this.radioButtonT13Report.Checked)
            {
                radioButtonCurrentDay.Enabled = false;
                radioButtonPreviousDay.Enabled = false;
                radioButtonCurrentWeek.Enabled = false;
                radioButtonPreviousWeek.Enabled = false;
                radioButtonPreviousMonth.Enabled = true;
                radioButtonSetPeriod.Enabled = false;
                radioButtonSetMonth.Enabled = true;
                if ((!radioButtonPreviousMonth.Checked) && (!radioButtonSetMonth.Checked))
                    radioButtonPreviousMonth.Checked = true;
            }
            else
            {
                radioButtonCurrentDay.Enabled = true;
                radioButtonPreviousDay.Enabled = true;
                radioButtonCurrentWeek.Enabled = true;
                radioButtonPreviousWeek.Enabled = true;
                radioButtonPreviousMonth.Enabled = true;
                radioButtonSetPeriod.Enabled = true;
                radioButtonSetMonth.Enabled = true;
            }
			panelPeriod.Enabled = radioButtonSetPeriod.Checked;
			panelMonth.Enabled = radioButtonSetMonth.Checked;
		}

		private void buttonMakeReport_Click(object sender, System.EventArgs e)
		{
			// Writes the controls into wtTemplate itself, so the form's edits reach that object
			// before any OK.
			this.EditorToData(wtTemplate);
			// OperationResult is tested directly as a condition. A failed check or a failed build
			// falls through to the warning below, which shows the result's text.
			OperationResult or = wtTemplate.CheckSelf();
			if (or)
			{
				Cursor.Current = Cursors.WaitCursor;
				or = wtTemplate.MakeReport();
                // The wait cursor is reset before the report is shown, whether or not MakeReport
                // succeeded.
                Cursor.Current = Cursors.Default;
				if (or) Form_WorkTimeReport.ShowReport(wtTemplate);
            }
			if (!or)
			{
				System.Windows.Forms.MessageBox.Show(or.ToString(),
					this.Text,
					MessageBoxButtons.OK, 
					MessageBoxIcon.Warning);
			}
		}
	}
}
