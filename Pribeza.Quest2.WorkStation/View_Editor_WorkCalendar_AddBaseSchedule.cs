using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
    /// <summary>
    /// Summary description for View_Editor_WorkSchedule_AddBaseSchedule.
    /// </summary>
    public class View_Editor_WorkSchedule_AddBaseSchedule : View
    {
        /// <summary>
        /// Редактор (визуальный компонент)
        /// </summary>
        private Editor_WorkSchedule_AddBaseSchedule myEditor;
        public Editor_WorkSchedule_AddBaseSchedule MyEditor { set { myEditor = value; } }

        /// <summary>
        /// Конструктор
        /// </summary>
        public View_Editor_WorkSchedule_AddBaseSchedule(Model model)
            : base(model)
        {
        }
    }
}
