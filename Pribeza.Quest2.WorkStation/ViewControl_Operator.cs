// Description: ViewControl_Operator
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	public partial class ViewControl_Operator : BaseControl_ItemsList
	{
		public ViewControl_Operator ()
		{
			InitializeComponent ();
			// Must follow InitializeComponent, because gridControl is only created there.
			myView = new View_BaseControl_ItemsList ( WSContext.wsModel, WSContext.wsModel.GetDatabaseObjectList ( typeof ( Operator ) ), gridControl );
				
			gridItemView = gridView;
			gridItems = gridControl;
			
			myEditorType = typeof ( Editor_Operator );
			itemsType	 = typeof ( Operator ); 
			
			SetViewParam ();
		}
		
		protected override void buttonRefresh_Click(object sender, EventArgs e)
		{
			// Reloads the User and Role lists before the base refresh runs.
			WSContext.wsModel.LoadList ( typeof ( User ) );
			WSContext.wsModel.LoadList ( typeof ( Role ) );
			base.buttonRefresh_Click(sender, e);
		}

		
		protected override void SetButtonStateBySelList( DatabaseObjectList objList )
		{
			if ( objList != null )
			{
				// Remove stays enabled only if every selected object allows removal and none has
				// the current operator's ID; an empty list leaves it enabled.
				bool onCanRemovetState = true;
				foreach ( DatabaseObject obj in objList )
					if (!obj.CanRemove || (obj.ID == WSContext.OperatorID))
					{
						onCanRemovetState = false;
						break;
					}

				toolBarButtonRemove.Enabled	= onCanRemovetState;
				// Count is checked first, so objList[0] is never read on an empty selection.
				toolBarButtonAdd.Enabled	= objList.Count == 1 && ((DatabaseObject) objList[0]).CanAdd; 
				toolBarButtonChange.Enabled	= objList.Count == 1;
			}
			else
			{
				// With no selection list, only Add is enabled.
				toolBarButtonRemove.Enabled	= false;
				toolBarButtonAdd.Enabled	= true;
				toolBarButtonChange.Enabled	= false;
			}
		}
		

	}
}
