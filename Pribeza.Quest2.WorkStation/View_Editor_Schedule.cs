using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
    /// <summary>
    /// Summary description for View_Editor_Schedule.
    /// </summary>
    public class View_Editor_Schedule : View
    {
        /// <summary>
        /// Редактор (визуальный компонент)
        /// </summary>
        private Editor_Schedule myEditor;
        public Editor_Schedule MyEditor { set { myEditor = value; } }

        /// <summary>
        /// Конструктор
        /// </summary>
        public View_Editor_Schedule(Model model)
            : base(model)
        {
        }
    }
}
