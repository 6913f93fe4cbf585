/*
 * Serializable access point type that adds only a parameterless constructor to AccessPointBase.
 */
using System;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class AccessPointQuest2 : AccessPointBase
	{
		public AccessPointQuest2()
		{
		}
	}
}
