/*
 * Holds a set of alternative Flows with one selected. Back, Next and their Can checks pass through
 * to the selected flow and return false when none is selected. Switching flows carries the current
 * tab page over, so a page shared by both flows keeps its place.
 */
using System;
using System.Windows.Forms;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Сценарий для решения специфических задач
	/// </summary>
	public class Scenario
	{
		private Flow[] flows = null;
		private int selectedIndex = -1;

		public Scenario(params Flow[] flows)
		{
			this.flows = flows;
			if(flows!=null && flows.Length>0)
			{
				selectedIndex = 0;
			}
		}
		
		public Scenario(Flow[] flows, Flow selectedFlow)
		{
			this.flows = flows;
			if(flows != null && flows.Length > 0)
			{
				// If selectedFlow is missing from flows, the index stays at -1 and nothing is
				// selected.
				selectedIndex = Array.IndexOf(flows, selectedFlow);
			}
		}

		public Flow SelectedFlow
		{
			set
			{
				if(value == null || flows == null)
				{
					selectedIndex = -1;
					return;
				}
				int index = Array.IndexOf(flows,value);
				// A flow that is not in the list is ignored and the current selection is kept.
				if(index>=0)
				{
					Flow currentFlow = SelectedFlow;
					TabPage tabPage = null;
					if(currentFlow!=null)
					{
						tabPage = currentFlow.SelectedTabPage;
					}
					selectedIndex = index;
					// If the new flow lacks that page, its index becomes -1, so its Back and Next
					// are disabled.
					flows[index].SelectedTabPage = tabPage;
				}
			}
			get
			{
				Flow result=null;
				if(selectedIndex>=0 && flows!=null && selectedIndex<flows.Length)
				{
					result = flows[selectedIndex];
				}
				return result;
			}
		}
		public bool Back()
		{
			return SelectedFlow!=null && SelectedFlow.Back();
		}


		public bool Next()
		{
			return SelectedFlow!=null && SelectedFlow.Next();
		}

		public bool CanBack
		{
			get
			{
				return SelectedFlow!=null && SelectedFlow.CanBack;
			}
		}

		public bool CanNext
		{
			get
			{
				return SelectedFlow!=null && SelectedFlow.CanNext;
			}
		}
		
	
	}
}
