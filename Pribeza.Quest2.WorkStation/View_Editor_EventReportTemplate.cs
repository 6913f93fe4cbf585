/*
 * Empties the shared workstation model's link lists for User and for Operator objects, both just
 * before an event report template is shown in its editor and just before it is written back to the
 * database. Both hooks stop early when the object is not an EventReportTemplate, and the dialog
 * hook then still reports success.
 */
using System.Windows.Forms; 
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
    /// <summary>
    /// Summary description for View_Editor_EventReportTemplate.
    /// </summary>
    public class View_Editor_EventReportTemplate : View
    {
        /// <summary>
        /// Редактор (визуальный компонент)
        /// </summary>
        private Editor_EventReportTemplate myEditor;
        public Editor_EventReportTemplate MyEditor { set { myEditor = value; } }

        /// <summary>
        /// Конструктор
        /// </summary>
        public View_Editor_EventReportTemplate(Model model)
            : base(model)
        {
        }

        public override void PrepareDataForTransmiteToDB(DatabaseObject dbObj)
        {
            EventReportTemplate obj = dbObj as EventReportTemplate;
            if (obj == null)
                return;

            // The lists cleared here belong to WSContext.wsModel, not to the model passed to the
            // constructor, so any code that reads these link lists from WSContext sees them empty
            // afterwards.
            WSContext.wsModel.GetDatabaseObjectLinkList(typeof(User)).Clear();
            WSContext.wsModel.GetDatabaseObjectLinkList(typeof(Operator)).Clear();
        }


        /// <summary>
        /// Подготавливает данные для передачи их в визуальный компонент из БД
        /// </summary>
        /// <param name="dbObj">Объект БД</param>
        /// <param name="currOperation">Текущая операция</param>
        public override bool PrepareDataForTransmiteToDialog(DatabaseObject dbObj, BaseEditor.EditorOperation currOperation)
        {
            EventReportTemplate obj = dbObj as EventReportTemplate;
            if (obj == null)
                return true;

            WSContext.wsModel.GetDatabaseObjectLinkList(typeof(User)).Clear();
            WSContext.wsModel.GetDatabaseObjectLinkList(typeof(Operator)).Clear();
            
            // Success is reported even though nothing is loaded into the dialog here.
            return true;

        }

    }
}
