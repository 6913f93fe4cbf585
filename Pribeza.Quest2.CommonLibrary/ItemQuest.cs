/*
 * Declares an interface for objects that return a QuestAddress through GetQuestAddress.
 */
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;

namespace Pribeza.Quest2.CommonLibrary
{
	public interface IItemQuest
	{
		QuestAddress GetQuestAddress();
	}
}
