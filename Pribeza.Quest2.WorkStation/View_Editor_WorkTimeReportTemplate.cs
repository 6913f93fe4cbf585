using System.Windows.Forms; 
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
    /// <summary>
    /// Summary description for View_Editor_WorkTimeReportTemplate.
    /// </summary>
    public class View_Editor_WorkTimeReportTemplate : View
    {
        /// <summary>
        /// Редактор (визуальный компонент)
        /// </summary>
        private Editor_WorkTimeReportTemplate myEditor;
        public Editor_WorkTimeReportTemplate MyEditor { set { myEditor = value; } }

        /// <summary>
        /// Конструктор
        /// </summary>
        public View_Editor_WorkTimeReportTemplate(Model model)
            : base(model)
        {
        }

    }
}
