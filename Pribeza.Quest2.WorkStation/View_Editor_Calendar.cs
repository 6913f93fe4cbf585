/*
 * Ties a calendar editor to the shared model; the editor is handed in through a write-only
 * property.
 */
namespace Pribeza.Quest2.WorkStation
{
    public class View_Editor_Calendar: View
	{
        private Editor_Calendar myEditor;
        public Editor_Calendar MyEditor
        {
            set { myEditor = value; }
        }
		public View_Editor_Calendar(Model model): base(model)
		{
		}
	}
}
