using Pribeza.Quest2.CommonLibrary.Classes;
namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Summary description for View_Editor_WorkTimeDoorGroup.
	/// </summary>
	public class View_Editor_WorkTimeDoorGroup :View
    {
        /// <summary>
        /// Редактор (визуальный компонент)
        /// </summary>
        private Editor_WorkTimeDoorGroup myEditor;
        public Editor_WorkTimeDoorGroup MyEditor { set { myEditor = value; } }
        
        /// <summary>
        /// Конструктор
        /// </summary>
        public View_Editor_WorkTimeDoorGroup(Model model) : base(model)
        {
        }
    }
}
