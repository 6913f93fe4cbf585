using Daldenor.Quest2.QuestExtLanvito;
using QuestExtLanviTo.Utils;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Список служащих, ПЕРЕВЕДЕННЫХ в другую организацию (статус LanviTo)
	/// </summary>
	public class ViewControl_User_TransferOut : ViewControl_User
	{
		public ViewControl_User_TransferOut()
		{
			// устанавливаем фильтр по отображаемому статусу
			this.gridView.ActiveFilterString = "[LanviToUserStatusDescription] = '"
				+ EnumDescription.GetResourceByEnum(LanviToUserStatus.TransferOut) + "'";
		}
	}
}
