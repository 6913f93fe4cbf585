/*
 * Declares a public class whose only member is an empty parameterless constructor, so its
 * instances hold no state.
 */
namespace Pribeza.Quest2.DeviceClassQuestCtrl
{
	public class QuestStat
	{
		//****************************************************************************
		// MANAGED 
		//****************************************************************************
		public QuestStat()
		{
			//construct
		}

	}
}
