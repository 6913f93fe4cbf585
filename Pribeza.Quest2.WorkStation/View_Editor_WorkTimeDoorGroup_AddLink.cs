namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Summary description for View_Editor_WorkTimeDoorGroup_AddLink.
	/// </summary>
	public class View_Editor_WorkTimeDoorGroup_AddLink :View
	{

        /// <summary>
        /// Редактор (визуальный компонент)
        /// </summary>
        private Editor_WorkTimeDoorGroup_AddLink myEditor;
        public Editor_WorkTimeDoorGroup_AddLink MyEditor { set { myEditor = value; } }

        /// <summary>
        /// Конструктор
        /// </summary>
        public View_Editor_WorkTimeDoorGroup_AddLink(Model model) : base(model)
		{
		}
	}
}
