/*
 * User change kinds with explicit codes; declaration order differs from code order, since
 * ChangeIdentities is 9.
 */
namespace Daldenor.Quest2.QuestExtLanvito
{
	public enum LanviToUserStatus
	{
        /// <summary>
        /// Only negative code; the other codes cover 1 to 14 with no gaps.
        /// </summary>
        Unknown                 = -1,
        Hired                   =  1,
        TransferIn              =  2,
        ChangeIdentities        =  9,
        ChangePersonalInfo      =  3,
        ChangePost              =  4,
        TransferOut             =  5,
        LastDay                 =  6,
        Fired                   =  7,
        ChangeSecurityGroups    =  8,
        Updated                 = 10,
        ChangedPhoto            = 11,
        ChangedCard             = 12,
        ChangedPassword         = 13,
        Rehired                 = 14
	}
}
