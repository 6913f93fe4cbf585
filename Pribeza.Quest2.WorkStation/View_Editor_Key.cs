using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
    /// <summary>
    /// Вид для диалога редактирования Ключей
    /// </summary>
    public class View_Editor_Key: View
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public View_Editor_Key(Model model)
            : base(model)
        {
        }

        /// <summary>
        /// Редактор (визуальный компонент)
        /// </summary>
        private Editor_Key myEditor;
        /// <summary>
        /// Must be assigned before PrepareDataForTransmiteToDialog runs, which dereferences
        /// myEditor.
        /// </summary>
        public Editor_Key MyEditor { set { myEditor = value; } }

        /// <summary>
        /// Подготавливает данные для передачи их в визуальный компонент из БД
        /// </summary>
        /// <param name="dbObj">Объект БД</param>
        /// <param name="currOperation">Текущая операция</param>
        public override bool PrepareDataForTransmiteToDialog(DatabaseObject dbObj, BaseEditor.EditorOperation currOperation)
        {
            // Objects that are not a Key leave the combo box untouched and still return true.
            Key obj = dbObj as Key;
            if (obj == null)
                return true;

            // получим все типы ключей для комбо-бокса
            myEditor.comboBoxKeyType.DataSource = model.GetDatabaseObjectList(typeof(KeyType));
            return true;
        }


    }
}
