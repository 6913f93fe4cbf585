/*
 * Ties a firm editor to the shared model through a write-only property; no data preparation is
 * overridden here.
 */
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	public class View_Editor_Firm: View
	{
        /// <summary>
        /// Редактор (визуальный компонент)
        /// </summary>
        private Editor_Firm myEditor;
        public Editor_Firm MyEditor { set { myEditor = value; } }

		public View_Editor_Firm(Model model): base(model)
		{
		}
	}
}
