/*
 * Polling frequency choices, each backed by a fixed integer value.
 */
namespace Pribeza.Quest2.WorkStation
{
	public enum en_PollingType
	{
		Often	= 100, 
		Usual	= 1000,
		Rare	= 10000,
		VeryRare = 60000
	}
}
