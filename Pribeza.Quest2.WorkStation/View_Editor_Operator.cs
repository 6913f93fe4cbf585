/*
 * Fills the operator editor's role and user combo boxes from the shared workstation model before
 * the dialog opens. Both lists are bound whatever the object and operation are, and the hook
 * always reports success.
 */
using Pribeza.Quest2.CommonLibrary.Classes;
namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Вид для диалога редактирования Операторов
	/// </summary>
	public class View_Editor_Operator: View
	{
        private Editor_Operator myEditor;

        public Editor_Operator MyEditor { set { myEditor = value; } }

		public View_Editor_Operator(Model model): base(model)
		{
		}
		public override bool PrepareDataForTransmiteToDialog(DatabaseObject dbObj, BaseEditor.EditorOperation currOperation)
		{
			myEditor.comboBoxRole.DataSource = WSContext.wsModel.GetDatabaseObjectList(typeof(Role));
			myEditor.comboBoxUser.DataSource = WSContext.wsModel.GetDatabaseObjectList(typeof(User));
			return true;
		}
	}
}
