namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Шаблоны отчетов учета рабочего времени в группе задач "Учет рабочего времени":
	/// тот же список шаблонов, их редактор и построение отчета, что и в ViewControl_WorkTimeReportTemplate.
	/// </summary>
	public class ViewControl_ReportTemplateForTimeControl : ViewControl_WorkTimeReportTemplate
	{
		public ViewControl_ReportTemplateForTimeControl()
		{
			this.Name = "ViewControl_ReportTemplateForTimeControl";
		}
	}
}
