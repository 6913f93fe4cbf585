/*
 * Keeps the main form's status bar caption for the current operator up to date. After base
 * handling, an OperatorActionChange event about an operator looks up WSContext.OperatorID in the
 * shared model. The caption then shows that operator's full name, or is empty if none is found.
 */
using System.Windows.Forms; 
using Pribeza.Quest2.CommonLibrary.Classes;
using DevExpress.XtraBars;
namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Summary description for View_FormMain.
	/// </summary>
	public class View_FormMain: View
	{
		private formMain myForm;
		public View_FormMain(Model model, formMain form): base(model)
		{
			myForm = form;
		}

		public override void TreatEvent(Event ev)
		{
			base.TreatEvent (ev);
			if(ev.EventType == EventTypeEnum.OperatorActionChange && ev.SubEventType == SubEventTypeEnum.Operator)
			{
				Operator currOper = WSContext.wsModel.GetDatabaseObjectByID(typeof(Operator), WSContext.OperatorID) as Operator;
				if(currOper == null)
				{
					myForm.barStaticItemCurOperator.Caption = "";
				}
				else
				{
					myForm.barStaticItemCurOperator.Caption = WSContext.wsResourse.CurrentOperator(currOper.FullName);
				}
			}
		}
	}
}
