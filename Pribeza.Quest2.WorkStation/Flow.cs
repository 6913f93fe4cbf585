/*
 * Keeps an ordered list of tab pages that is walked with Back and Next. The position starts at the
 * first page, or at -1 when the list is empty, and each move selects the new page in its parent
 * TabControl.
 */
using System;
using System.Windows.Forms;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Поток для TabSheet
	/// </summary>
	public class Flow
	{
		private TabPage[] tabPages = null;
		/// <summary>
		/// -1 means there is no current page, which makes both CanBack and CanNext false.
		/// </summary>
		private int selectedIndex = -1;

		public Flow(params TabPage[] tabPages)
		{
			this.tabPages = tabPages;
			if(tabPages!=null && tabPages.Length>0)
			{
				selectedIndex = 0;
			}
		}
		private void Activate()
		{
			// A page that is not placed in a TabControl changes only the index.
			TabControl tabControl = tabPages[selectedIndex].Parent as TabControl;
			if(tabControl!=null)
			{
				tabControl.SelectedTab = tabPages[selectedIndex];
			}
		}
		/// <summary>
		/// Выбрать предыдущий tabPage
		/// </summary>
		/// <returns>false - достигнут первый tabPage</returns>
		public bool Back()
		{
			bool result = selectedIndex>0;
			if(result)
			{
				selectedIndex--;
				Activate();
			}
			return result;
		}

		public bool CanBack
		{
			get
			{
				return selectedIndex>0;
			}
		}

		public bool CanNext
		{
			get
			{
				// With 3 pages at index 2, the test 2 < 2 is false, so the last page has no Next.
				return tabPages!=null && selectedIndex!=-1 && selectedIndex<tabPages.Length-1;		
			}
		}

		/// <summary>
		/// Выбрать следующий tabPage
		/// </summary>
		/// <returns>false - достигнут последний tabPage</returns>
		public bool Next()
		{
			bool result = selectedIndex<tabPages.Length-1;
			if(result)
			{
				selectedIndex++;
				Activate();
			}
			return result;
		}

		public TabPage SelectedTabPage
		{
			set
			{
				if(value == null || tabPages == null)
				{
					selectedIndex = -1;
					return;
				}
				// A page that is not in this flow gives -1. The visible tab is not switched here.
				selectedIndex = Array.IndexOf(tabPages,value);
			}
			get
			{
				TabPage result=null;
				if(selectedIndex>=0 && tabPages!=null && selectedIndex<tabPages.Length)
				{
					result = tabPages[selectedIndex];
				}
				return result;
			}
		}
	}
}
