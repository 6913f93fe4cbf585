/*
 * Holds the pinging period setting, an integer that starts at 200 and can be read or replaced
 * through PeriodPinging.
 */
namespace Pribeza.Quest2.LogicServer.ConfigData
{
	/// <summary>
	/// Summary description for PingingComponents.
	/// </summary>
	public class PingingComponentsData
	{
    public int PeriodPinging
    {
      get { return periodPinging; }
      set { periodPinging = value; }
    }

    private int periodPinging = 200;

		public PingingComponentsData()
		{
		}
	}
}
