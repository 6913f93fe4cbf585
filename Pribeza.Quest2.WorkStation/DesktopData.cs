/*
 * Holds desktop settings as a plain property bag. The two menu style strings stay null until set.
 * Monitor top starts at 100 and passage number starts at 1. Every setter stores its value without
 * checks.
 */
namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Summary description for DesktopData.
	/// </summary>
	public class DesktopData
	{
		private string menuStylePaint;
		private string menuStyleControlPanel;

		private int monitorTop = 100;
		private int passageNumber = 1;

		public DesktopData()
		{
		}
		public string MenuStylePaint
		{
			get	{ return menuStylePaint; }
			set	{ menuStylePaint = value;}
		}
		public string MenuStyleControlPanel
		{
			get { return menuStyleControlPanel; }
			set	{ menuStyleControlPanel = value; }
		}

		public int MonitorTop
		{
			get { return monitorTop; }
			set	{ monitorTop = value; }
		}

		public int PassageNumber
		{
			get { return passageNumber; }
			set	{ passageNumber = value; }
		}
	}
}
