using Pribeza.Quest2.CommonLibrary.Classes;
namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Вид для диалога редактирования URов (ЮЛ).
	/// </summary>
	public class View_Editor_User: View
	{

        /// <summary>
        /// Редактор (визуальный компонент)
        /// </summary>
        private Editor_User myEditor;
        /// <summary>
        /// Write-only: the editor is assigned after construction and only stored here.
        /// </summary>
        public Editor_User MyEditor { set { myEditor = value; } }

		public View_Editor_User(Model model): base(model)
		{
		}
	}
}
