using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Daldenor.Quest2.QuestExtLanvito;
using QuestExtLanviTo;

namespace Pribeza.Quest2.WorkStation
{
    /// <summary>
    /// Полный список ПРИНЯТЫХ служащих
    /// </summary>
    public partial class ViewControl_User_Hired : ViewControl_User
    {
        public ViewControl_User_Hired ()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// устанавливаем фильтр по отображаемым статусам
            string euroLocalizedDesc = QuestExtLanviTo.Utils.EnumDescription.GetResourceByEnum(LanviToUserStatus.Hired);

            this.gridView.ActiveFilterString = string.Format("[LanviToUserStatusDescription] = '{0}'",
                euroLocalizedDesc );
		}

    }
}
