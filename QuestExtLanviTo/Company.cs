/*
 * Numeric codes for companies, with Unknown as -1 for unmatched values.
 */
namespace Daldenor.Quest2.QuestExtLanvito
{
	public enum Company{
        Unknown = -1,
        Tallera   =  1,
        IxroZa   =  2,
        TalviFen =  3
    }
}
