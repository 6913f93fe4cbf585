/*
 * Sets up the absence-type list by binding the designer grid, the model's AbsenceType objects and
 * the Editor_AbsenceType editor into the base list control.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
    public partial class ViewControl_AbsenceType : BaseControl_ItemsList
    {
        public ViewControl_AbsenceType()
        {
            // Runs first because it creates gridControl_AbsenceType and gridView_AbsenceType,
            // which the lines below pass on.
            InitializeComponent();

            myView = new View_BaseControl_ItemsList(
               (Model)WSContext.wsModel,
               WSContext.wsModel.GetDatabaseObjectList(typeof(AbsenceType)),
               gridControl_AbsenceType);

            gridItemView = gridView_AbsenceType;
            gridItems = gridControl_AbsenceType;
            myEditorType = typeof(Editor_AbsenceType);
            itemsType = typeof(AbsenceType);

            // Called only after the grid, view, editor and item-type fields above are assigned.
            SetViewParam();
        }
    }
}
