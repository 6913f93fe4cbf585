using Pribeza.Quest2.CommonLibrary.Classes;
namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Summary description for View_Editor_Department.
	/// </summary>
	public class View_Editor_Department: View
	{
        /// <summary>
        /// Редактор (визуальный компонент)
        /// </summary>
        private Editor_Department myEditor;
        public Editor_Department MyEditor { set { myEditor = value; } }

        /// <summary>
        /// Конструктор
        /// </summary>
        public View_Editor_Department(Model model)
            : base(model)
        {
        }
        /// <summary>
        /// Подготавливает данные для передачи их в визуальный компонент из БД
        /// </summary>
        /// <param name="dbObj">Объект БД</param>
        /// <param name="currOperation">Текущая операция</param>
        public override bool PrepareDataForTransmiteToDialog(DatabaseObject dbObj, BaseEditor.EditorOperation currOperation)
		{
            // Objects that are not a Department leave the dialog untouched and still report
            // success (true).
            Department obj = dbObj as Department;
			if(obj==null)
				return true;

            // When adding, every department in the model is offered as a parent; when editing, the
            // list comes from obj.DepartmentNotChildList instead.
            if (currOperation == BaseEditor.EditorOperation.eEditor_Add)
            {
                // myEditor must be set through MyEditor before this runs, since it is dereferenced
                // here.
                myEditor.questPopupControlTreeListParentDepartmentName.DataSource 
                    = model.GetDatabaseObjectList(typeof(Department));
            }
            else
            {
                myEditor.questPopupControlTreeListParentDepartmentName.DataSource
                    = obj.DepartmentNotChildList;
            }
			return true;
		}


	}
}
