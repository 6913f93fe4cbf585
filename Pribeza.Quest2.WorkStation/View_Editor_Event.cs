namespace Pribeza.Quest2.WorkStation
{
    /// <summary>
    /// Вид для диалога просмотра Событий
    /// </summary>
    public class View_Editor_Event : View
    {
        /// <summary>
        /// Редактор (визуальный компонент)
        /// </summary>
        private BaseEditor myEditor;
        /// <summary>
        /// Typed as BaseEditor, so any editor kind can be assigned; write-only.
        /// </summary>
        public BaseEditor MyEditor { set { myEditor = value; } }

        /// <summary>
        /// Конструктор
        /// </summary>
        public View_Editor_Event(Model model)
            : base(model)
        {
        }
    }
}
