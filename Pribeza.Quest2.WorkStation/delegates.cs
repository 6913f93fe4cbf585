/*
 * Declares a delegate taking a progress message string and a flag.
 */
using Pribeza.Quest2.CommonLibrary.Classes;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;

namespace Pribeza.Quest2.WorkStation
{
	public delegate void DLoadSystem(string	progress_message, bool flag);
	
}
