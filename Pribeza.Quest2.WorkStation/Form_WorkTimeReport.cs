using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.QuestWindowsControlLibrary;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Построенный отчет учета рабочего времени (WorkTimeReportTemplate.ReportResult):
	/// таблица по сотрудникам и дням и ее предварительный просмотр печати.
	/// </summary>
	public class Form_WorkTimeReport : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControlReport;
		private System.Windows.Forms.TabPage tabPageGrid;
		private System.Windows.Forms.TabPage tabPagePreview;
		private DevExpress.XtraGrid.GridControl gridControlReport;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewReport;
		private QuestPrintPreviewControl questPrintPreviewControlReport;

		public Form_WorkTimeReport()
		{
			InitializeComponent();

			// колонки: поле строки отчета - заголовок - ширина
			string[,] columns = {
				{"UserName", "Сотрудник", "150"}, {"UserNumber", "Таб. номер", "70"}, {"DepartmentName", "Подразделение", "110"},
				{"Date", "Дата", "75"}, {"DayTypeName", "Тип дня", "100"}, {"DueTime", "По графику", "70"},
				{"ActualTime", "Фактически", "70"}, {"CalculatedTime", "Зачтено", "60"}, {"MissTime", "Недоработка", "75"},
				{"FirstEntranceTime", "Приход", "60"}, {"LastExitTime", "Уход", "60"}, {"Absence", "Отсутствие", "70"} };
			for (int i = 0; i < columns.GetLength(0); i++)
			{
				DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
				column.FieldName = columns[i, 0];
				column.Caption = columns[i, 1];
				column.OptionsColumn.AllowEdit = false;
				column.Visible = true;
				column.VisibleIndex = i;
				column.Width = int.Parse(columns[i, 2]);
				if (column.FieldName == "Date")
				{
					column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
					column.DisplayFormat.FormatString = "d";
				}
				gridViewReport.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { column });
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tabControlReport = new System.Windows.Forms.TabControl();
			this.tabPageGrid = new System.Windows.Forms.TabPage();
			this.tabPagePreview = new System.Windows.Forms.TabPage();
			this.gridControlReport = new DevExpress.XtraGrid.GridControl();
			this.gridViewReport = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.questPrintPreviewControlReport = new Pribeza.Quest2.QuestWindowsControlLibrary.QuestPrintPreviewControl();
			this.tabControlReport.SuspendLayout();
			this.tabPageGrid.SuspendLayout();
			this.tabPagePreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewReport)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControlReport
			// 
			this.tabControlReport.Controls.Add(this.tabPageGrid);
			this.tabControlReport.Controls.Add(this.tabPagePreview);
			this.tabControlReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlReport.Name = "tabControlReport";
			this.tabControlReport.SelectedIndex = 0;
			this.tabControlReport.TabIndex = 0;
			this.tabControlReport.SelectedIndexChanged += new System.EventHandler(this.tabControlReport_SelectedIndexChanged);
			// 
			// tabPageGrid
			// 
			this.tabPageGrid.Controls.Add(this.gridControlReport);
			this.tabPageGrid.Name = "tabPageGrid";
			this.tabPageGrid.Text = "Отчет";
			// 
			// tabPagePreview
			// 
			this.tabPagePreview.Controls.Add(this.questPrintPreviewControlReport);
			this.tabPagePreview.Name = "tabPagePreview";
			this.tabPagePreview.Text = "Предварительный просмотр";
			// 
			// gridControlReport
			// 
			this.gridControlReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlReport.MainView = this.gridViewReport;
			this.gridControlReport.Name = "gridControlReport";
			this.gridControlReport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gridViewReport});
			// 
			// gridViewReport
			// 
			this.gridViewReport.GridControl = this.gridControlReport;
			this.gridViewReport.Name = "gridViewReport";
			this.gridViewReport.OptionsView.ShowAutoFilterRow = true;
			// 
			// questPrintPreviewControlReport
			// 
			this.questPrintPreviewControlReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.questPrintPreviewControlReport.Name = "questPrintPreviewControlReport";
			// 
			// Form_WorkTimeReport
			// 
			this.ClientSize = new System.Drawing.Size(1000, 560);
			this.Controls.Add(this.tabControlReport);
			this.Name = "Form_WorkTimeReport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Отчет учета рабочего времени";
			this.tabControlReport.ResumeLayout(false);
			this.tabPageGrid.ResumeLayout(false);
			this.tabPagePreview.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewReport)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Показывает последний построенный отчет шаблона
		/// </summary>
		public static void ShowReport(WorkTimeReportTemplate template)
		{
			Form_WorkTimeReport form = new Form_WorkTimeReport();
			form.Text = form.Text + ": " + template.Name + " (" + template.DateFrom.ToString("d") + " - " + template.DateTo.ToString("d") + ")";
			form.gridControlReport.DataSource = template.ReportResult;
			form.ShowDialog();
			form.Dispose();
		}

		private void tabControlReport_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControlReport.SelectedTab != tabPagePreview) return;

			Cursor.Current = Cursors.WaitCursor;
			questPrintPreviewControlReport.PrintableComponentLink.Component = gridControlReport;
			questPrintPreviewControlReport.PrintableComponentLink.CreateDocument(questPrintPreviewControlReport.PrintControl.PrintingSystem);
			questPrintPreviewControlReport.PrintControl.PrintingSystem.PageSettings.Landscape = true;
			Cursor.Current = Cursors.Default;
		}
	}
}
