using System.Windows.Forms; 
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Summary description for View_Editor_WorkSchedule.
	/// </summary>
    public class View_Editor_WorkSchedule : View
    {
        /// <summary>
        /// Редактор (визуальный компонент)
        /// </summary>
        private Editor_WorkSchedule myEditor;
        public Editor_WorkSchedule MyEditor { set { myEditor = value; } }

        /// <summary>
        /// Конструктор
        /// </summary>
        public View_Editor_WorkSchedule(Model model)
            : base(model)
        {
        }
    }
}
