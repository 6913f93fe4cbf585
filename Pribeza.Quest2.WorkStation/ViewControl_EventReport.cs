/*
 * Shows Event records from the workstation model in a DevExpress grid. The constructor builds the
 * designer controls, then hands the grid, its view and the Event type to base-class fields before
 * calling SetViewParam.
 */
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
    public partial class ViewControl_EventReport : BaseControl_ItemsList
    {
        #region Fields

        System.ComponentModel.IContainer components = null;

        #endregion Fields

        public ViewControl_EventReport()
        {
            InitializeComponent();
         
            // This must follow InitializeComponent, because the grid controls passed here are
            // created there and would otherwise still be null.
            this.myView = new View_BaseControl_ItemsList(WSContext.wsModel, WSContext.wsModel.GetDatabaseObjectList(typeof(Event)), this.gridControlEventReport);
            this.gridItemView = this.gridViewEventReport;
            this.gridItems = this.gridControlEventReport;
            this.itemsType = typeof(Event);
            SetViewParam();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
   }
}
