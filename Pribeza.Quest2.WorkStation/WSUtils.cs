/*
 * Reads the focused or selected DatabaseObject rows from DevExpress grid, card and tree views, and
 * keeps each row's selection and expand state across a data refresh. UpdateGridControl and
 * UpdateTreeList each take a snapshot, rebind the data, and then restore the snapshot. The
 * snapshot is a Hashtable of SelectAndGroup entries. Data rows are keyed by object Id, so a row
 * keeps its state even if its handle changes. Group rows are keyed by their negative row handle.
 * WriteConfig writes a settings object to a per-section file under the application's Config
 * folder.
 */
using System;
using System.Windows.Forms;
using System.Collections;


using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Nodes;

using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	public abstract class WSUtils
	{
		#region DataUtils

		/// <summary>
		/// A negative handle is not treated as a data row here. The method returns null when no row
		/// is focused, when the handle is invalid, or when the row is not a DatabaseObject.
		/// </summary>
		public static DatabaseObject GetCurGridObject(GridView grid_view)
		{
			int row_handle = grid_view.FocusedRowHandle;

			if (row_handle >= 0 && grid_view.IsValidRowHandle(row_handle))
			{
				return grid_view.GetRow(row_handle)	as DatabaseObject;
			}
			else 
			{ 
				return null;  
			}
		}

		/// <summary>
		/// The list's element type is taken from the first qualifying row. The method returns null
		/// instead of an empty list when nothing qualifies. Example: selected handles {-1, 3, 5},
		/// where row 5 is not a DatabaseObject, give a list holding only row 3's object.
		/// </summary>
		public static DatabaseObjectList GetCurGridObjectList(ColumnView columnView)
		{
			DatabaseObjectList objects = null;

			int[] selected_rows = columnView.GetSelectedRows();

			if (selected_rows != null)
			{
				for (int i=0; i<selected_rows.Length; i++)
				{
					if (selected_rows[i] >= 0 && columnView.IsValidRowHandle(selected_rows[i]))
					{
						DatabaseObject tmp = columnView.GetRow(selected_rows[i]) as DatabaseObject;

						if (tmp != null)					
						{ 
							if (objects == null)
							{
								objects = new DatabaseObjectList(tmp.GetType()); 
							}

							objects.Add(tmp);
						}
					}
				}
			}

			return objects;
		}
		
		/// <summary>
		/// Same filtering as GetCurGridObjectList, but the result is an untyped ArrayList. It is
		/// still null when nothing qualifies.
		/// </summary>
		public static ArrayList GetCurGridObjectArrayList(ColumnView columnView)
		{
			ArrayList objects = null;

			int[] selected_rows = columnView.GetSelectedRows();

			if (selected_rows != null)
			{
				for (int i=0; i<selected_rows.Length; i++)
				{
					if (selected_rows[i] >= 0 && columnView.IsValidRowHandle(selected_rows[i]))
					{
						DatabaseObject tmp = columnView.GetRow(selected_rows[i]) as DatabaseObject;

						if (tmp != null)					
						{ 
							if (objects == null)
							{
								objects = new ArrayList(); 
							}

							objects.Add(tmp);
						}
					}
				}
			}

			return objects;
		}		

		/// <summary>
		/// Returns null when no node is focused or when the node's record is not a DatabaseObject.
		/// </summary>
		public static DatabaseObject GetCurTreeObject(TreeList tree_view)
		{
			TreeListNode node = tree_view.FocusedNode;

			if (node != null)
			{
				return tree_view.GetDataRecordByNode(node) as DatabaseObject;
			}
			else 
			{
				return null; 
			}
		}

		/// <summary>
		/// The tree counterpart of GetCurGridObjectList. It skips null selection entries and
		/// non-DatabaseObject records, and returns null when none remain.
		/// </summary>
		public static DatabaseObjectList GetCurTreeObjectList(TreeList tree_view)
		{
			DatabaseObjectList objects = null;

			TreeListMultiSelection selected_rows = tree_view.Selection;

			if (selected_rows != null)
			{
				for (int i=0; i<selected_rows.Count; i++)
				{
					if (selected_rows[i] != null)
					{
						DatabaseObject tmp = tree_view.GetDataRecordByNode(selected_rows[i]) as DatabaseObject;

						if (tmp != null)					
						{ 
							if (objects == null)
							{
								objects = new DatabaseObjectList(tmp.GetType()); 
							}

							objects.Add(tmp);
						}
					}
				}
			}

			return objects;
		}

		/// <summary>
		/// Untyped variant of GetCurTreeObjectList, with the same null result when nothing
		/// qualifies.
		/// </summary>
		public static ArrayList GetCurTreeObjectArrayList(TreeList tree_view)
		{
			ArrayList objects = null;

			TreeListMultiSelection selected_rows = tree_view.Selection;

			if (selected_rows != null)
			{
				for (int i=0; i<selected_rows.Count; i++)
				{
					if (selected_rows[i] != null)
					{
						DatabaseObject tmp = tree_view.GetDataRecordByNode(selected_rows[i]) as DatabaseObject;

						if (tmp != null)					
						{ 
							if (objects == null)
							{
								objects = new ArrayList(); 
							}

							objects.Add(tmp);
						}
					}
				}
			}

			return objects;
		}		

		#endregion

		#region Save and Restore
		/// <summary>
		/// State of one row in a snapshot. For card views, expanded is stored as the inverse of
		/// collapsed, so grids, cards and trees can all share this type.
		/// </summary>
		private class SelectAndGroup
		{
			public bool selected;
			public bool expanded;

			public SelectAndGroup(bool selected, bool expanded)
			{
				this.selected	= selected;
				this.expanded	= expanded;
			}
		}

		/// <summary>
		/// Only rows reachable through a visible index are recorded. Data rows are keyed by Id and
		/// group rows by their negative handle. A group entry therefore only matches after refresh
		/// if the same handle comes back.
		/// </summary>
		public static Hashtable SaveGridSelectionAndGroup(GridView gridView)
		{
			Hashtable sagHashtable = new Hashtable();			

			for (int i=0; i<gridView.RowCount; i++)
			{
				int row_handle = gridView.GetVisibleRowHandle(i);

				if (gridView.IsValidRowHandle(row_handle))
				{
					if (row_handle >= 0)
					{
						DatabaseObject tmp = gridView.GetRow(row_handle) as DatabaseObject;

						if (tmp != null)
						{
							// If two rows share an Id, the later one overwrites the earlier entry.
							sagHashtable[tmp.Id] = new SelectAndGroup(gridView.IsRowSelected(row_handle), gridView.GetRowExpanded(row_handle));
						}
					}
					else
					{
						sagHashtable[row_handle] = new SelectAndGroup(gridView.IsRowSelected(row_handle), gridView.GetRowExpanded(row_handle));
					}
				}
			}

			return sagHashtable;
		}

		/// <summary>
		/// Same walk as SaveGridSelectionAndGroup, but card collapse state is stored inverted as
		/// expanded.
		/// </summary>
		public static Hashtable SaveCardSelectionAndGroup(CardView cardView)
		{
			Hashtable sagHashtable = new Hashtable();			

			for (int i=0; i<cardView.RowCount; i++)
			{
				int row_handle = cardView.GetVisibleRowHandle(i);

				if (cardView.IsValidRowHandle(row_handle))
				{
					if (row_handle >= 0)
					{
						DatabaseObject tmp = cardView.GetRow(row_handle) as DatabaseObject;

						if (tmp != null)
						{
							sagHashtable[tmp.Id] = new SelectAndGroup(cardView.IsRowSelected(row_handle), !cardView.GetCardCollapsed(row_handle));
						}
					}
					else
					{
						sagHashtable[row_handle] = new SelectAndGroup(cardView.IsRowSelected(row_handle), !cardView.GetCardCollapsed(row_handle));
					}
				}
			}

			return sagHashtable;
		}
		
		/// <summary>
		/// Compares rows by reference among visible data rows. It returns -999999 when no row
		/// matches.
		/// </summary>
		public static int FindRowHandleByObj(GridView gridView, DatabaseObject dbObj)
		{
			int rowHandle = -999999;

			for (int i=0; i<gridView.RowCount; i++)
			{
				int row_handle = gridView.GetVisibleRowHandle(i);

				if (gridView.IsValidRowHandle(row_handle))
				{
					if (row_handle >= 0)
					{
						if (gridView.GetRow(row_handle) == dbObj)
						{
							rowHandle = row_handle;
							break;
						}
					}
				}
			}
			return rowHandle;
		}

		public static void UnselectRemovingRow(GridView gridView, DatabaseObject obj) 
		{
			if (gridView != null && obj != null)
			{
				int rowHandle = WSUtils.FindRowHandleByObj(gridView, obj);

				// The row is unselected only if the handle from FindRowHandleByObj passes
				// IsValidRowHandle.
				if (gridView.IsValidRowHandle(rowHandle)) 
				{
					gridView.UnselectRow(rowHandle);
				}
			}
		}

		public static void UnselectRemovingNode(TreeList treeList, DatabaseObject obj) 
		{
			UnselectRemovingNode(treeList, treeList.Nodes, obj);
		}

		/// <summary>
		/// Depth-first search that compares node records by reference. Returning true on the first
		/// match unwinds the recursion. False means no node in this subtree matched.
		/// </summary>
		private static bool UnselectRemovingNode(TreeList treeList, TreeListNodes nodes, DatabaseObject obj) 
		{
			foreach (TreeListNode node in nodes)
			{
				if (treeList.GetDataRecordByNode(node) == obj) 
				{
					treeList.Selection.Remove(node); 
					return true;
				}

				if (UnselectRemovingNode(treeList, node.Nodes, obj))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The loop re-reads RowCount on every pass. A change in the number of visible rows made by
		/// SetRowExpanded is therefore seen by later iterations.
		/// </summary>
		public static void RestoreGridSelectionAndGroup(GridView gridView, Hashtable sagHashtable)
		{
			for (int i=0; i<gridView.RowCount; i++)
			{
				int row_handle = gridView.GetVisibleRowHandle(i);

				if (gridView.IsValidRowHandle(row_handle))
				{
					if (row_handle >= 0)
					{
						DatabaseObject tmp = gridView.GetRow(row_handle) as DatabaseObject;

						if (tmp != null)
						{
							if (sagHashtable.ContainsKey(tmp.Id))
							{
								SelectAndGroup sag = sagHashtable[tmp.Id] as SelectAndGroup;

								if (sag != null)
								{
									gridView.SetRowExpanded(row_handle, sag.expanded);

									if (sag.selected)
									{
										gridView.SelectRow(row_handle);
									}
									else
									{
										gridView.UnselectRow(row_handle);
									}
								}
							}
							else
							{
								// A data row whose Id is not in the snapshot is collapsed and
								// unselected.
								gridView.SetRowExpanded(row_handle, false);
								gridView.UnselectRow(row_handle);
							}
						}
					}
					else
					{
						if (sagHashtable.ContainsKey(row_handle))
						{
							SelectAndGroup sag = sagHashtable[row_handle] as SelectAndGroup;

							if (sag != null)
							{
								gridView.SetRowExpanded(row_handle, sag.expanded);

								if (sag.selected)
								{
									gridView.SelectRow(row_handle);
								}
								else
								{
									gridView.UnselectRow(row_handle);
								}
							}
						}
						else
						{
							// A group handle that is not in the snapshot gets the same reset as an
							// unknown data row.
							gridView.SetRowExpanded(row_handle, false);
							gridView.UnselectRow(row_handle);
						}
					}

				}
			}
		}

		/// <summary>
		/// Card counterpart of RestoreGridSelectionAndGroup. It maps the stored expanded flag back
		/// to collapsed.
		/// </summary>
		public static void RestoreCardSelectionAndGroup(CardView cardView, Hashtable sagHashtable)
		{
			for (int i=0; i<cardView.RowCount; i++)
			{
				int row_handle = cardView.GetVisibleRowHandle(i);

				if (cardView.IsValidRowHandle(row_handle))
				{
					if (row_handle >= 0)
					{
						DatabaseObject tmp = cardView.GetRow(row_handle) as DatabaseObject;

						if (tmp != null)
						{
							if (sagHashtable.ContainsKey(tmp.Id))
							{
								SelectAndGroup sag = sagHashtable[tmp.Id] as SelectAndGroup;

								if (sag != null)
								{
									cardView.SetCardCollapsed(row_handle, !sag.expanded);

									if (sag.selected)
									{
										cardView.SelectRow(row_handle);
									}
									else
									{
										cardView.UnselectRow(row_handle);
									}
								}
							}
							else
							{
								// A card with no snapshot entry is set to not collapsed and
								// unselected.
								cardView.SetCardCollapsed(row_handle, false);
								cardView.UnselectRow(row_handle);
							}
						}
					}
					else
					{
						if (sagHashtable.ContainsKey(row_handle))
						{
							SelectAndGroup sag = sagHashtable[row_handle] as SelectAndGroup;

							if (sag != null)
							{
								cardView.SetCardCollapsed(row_handle, !sag.expanded);

								if (sag.selected)
								{
									cardView.SelectRow(row_handle);
								}
								else
								{
									cardView.UnselectRow(row_handle);
								}
							}
						}
						else
						{
							cardView.SetCardCollapsed(row_handle, false);
							cardView.UnselectRow(row_handle);
						}
					}

				}
			}
		}

		/// <summary>
		/// Node visitor run by NodesIterator. For each node whose record is a DatabaseObject, it
		/// records selection membership and expansion, keyed by Id.
		/// </summary>
		public class TreeListSaveOperation : TreeListOperation 
		{
			public Hashtable result = new Hashtable();
			public override void Execute(TreeListNode node) 
			{
				DatabaseObject tmp = node.TreeList.GetDataRecordByNode(node) as DatabaseObject;

				if (tmp != null)
				{
					result[tmp.Id] = new SelectAndGroup(node.TreeList.Selection.Contains(node), node.Expanded);
				}
			}
		}
		
		/// <summary>
		/// Applies a snapshot node by node. Nodes whose Id is missing are left as they are.
		/// RestoreTreeSelectionAndGroup clears the selection first, so those nodes end up
		/// unselected.
		/// </summary>
		public class TreeListRestoreOperation : TreeListOperation 
		{
			public Hashtable result;

			public TreeListRestoreOperation(Hashtable result) : base() 
			{
				this.result = result;
			}

			public override void Execute(TreeListNode node) 
			{
				DatabaseObject tmp = node.TreeList.GetDataRecordByNode(node) as DatabaseObject;

				if (tmp != null)
				{
					if (result.ContainsKey(tmp.Id))
					{
						SelectAndGroup sag = result[tmp.Id] as SelectAndGroup;

						if (sag != null)
						{
							node.Expanded = sag.expanded;

							if (sag.selected)
							{
								node.TreeList.Selection.Add(node);
							}
							else
							{
								node.TreeList.Selection.Remove(node);
							}
						}
						else
						{
							// Reached when the key exists but its value is not a SelectAndGroup.
							// The node is then collapsed.
							node.Expanded = false;

						}
					}

				}
			}
		}

		/// <summary>
		/// The iterator visits every node, not only visible ones, so collapsed branches are
		/// captured too.
		/// </summary>
		public static Hashtable SaveTreeSelectionAndGroup(TreeList treeList)
		{
			TreeListSaveOperation sagOperation = new TreeListSaveOperation();

			treeList.NodesIterator.DoOperation(sagOperation);

			return sagOperation.result;
		}

		public static void RestoreTreeSelectionAndGroup(TreeList treeList, Hashtable sagHashtable)
		{
			// Clearing the selection is needed because the restore operation only changes nodes
			// that have a snapshot entry.
			treeList.Selection.Clear();

			WSUtils.TreeListRestoreOperation rsagOperation = new WSUtils.TreeListRestoreOperation(sagHashtable);

			treeList.NodesIterator.DoOperation(rsagOperation);
		}
		#endregion

		#region UpdateControls

		/// <summary>
		/// Delegate signatures matching UpdateGridControl, UpdateTreeList, UnselectRemovingRow and
		/// UnselectRemovingNode.
		/// </summary>
		public delegate void DUpdateGridControl(DevExpress.XtraGrid.GridControl gridControl);
		public delegate void DUpdateTreeList(TreeList treeList);
		public delegate void DUnselectRemovingRow(DevExpress.XtraGrid.Views.Grid.GridView gridView, DatabaseObject obj);
		public delegate void DUnselectRemovingNode(TreeList treeList, DatabaseObject obj);

		/// <summary>
		/// The order is required: snapshot, refresh, restore. Restoring first would be lost on
		/// refresh. If MainView is neither a GridView nor a CardView, nothing is refreshed.
		/// </summary>
		public static void UpdateGridControl(DevExpress.XtraGrid.GridControl gridControl)
		{
			if (gridControl.MainView is GridView)
			{
				Hashtable sagHashtable = WSUtils.SaveGridSelectionAndGroup(gridControl.MainView as GridView);
			
				gridControl.RefreshDataSource();

				WSUtils.RestoreGridSelectionAndGroup(gridControl.MainView as GridView, sagHashtable);
			}
			else if (gridControl.MainView is CardView)
			{
				Hashtable sagHashtable = WSUtils.SaveCardSelectionAndGroup(gridControl.MainView as CardView);
			
				gridControl.RefreshDataSource();

				WSUtils.RestoreCardSelectionAndGroup(gridControl.MainView as CardView, sagHashtable);
			}
		}

		/// <summary>
		/// The snapshot is taken before rebinding and restored after it.
		/// </summary>
		public static void UpdateTreeList(TreeList treeList)
		{
			Hashtable sagHashtable = WSUtils.SaveTreeSelectionAndGroup(treeList);
			
			object dataSource	= treeList.DataSource;
			// Setting DataSource to null and then back forces the tree to rebind to the same
			// source.
			treeList.DataSource = null;
			treeList.DataSource = dataSource;
			
			WSUtils.RestoreTreeSelectionAndGroup(treeList, sagHashtable);
		}
		#endregion

		#region Configuration
		/// <summary>
		/// Does nothing when config is null. Example: section "Grid" resolves to
		/// StartupPath\Config\Grid.config. Any exception is logged and shown in a message box
		/// instead of being rethrown.
		/// </summary>
		public static void WriteConfig(string section, object config)
		{
			if (config != null)
			{
				string sectionPath = System.IO.Path.Combine(System.IO.Path.Combine(Application.StartupPath, "Config"), section + ".config");

				try
				{	
					if (!System.IO.File.Exists(sectionPath))
					{
						// An empty file is created so the file exists before the write. If the
						// Config folder itself is missing, File.Create throws and the catch below
						// handles it.
						System.IO.FileStream fileStream = System.IO.File.Create(sectionPath);
						fileStream.Flush();
						fileStream.Close();
					}

					System.IO.FileAttributes fileAttributes = System.IO.File.GetAttributes(sectionPath);

					// A read-only flag is cleared so the configuration write can replace the file.
					if ((fileAttributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
					{
						System.IO.File.SetAttributes(sectionPath, fileAttributes & ~System.IO.FileAttributes.ReadOnly);
					}							

					if (System.IO.File.Exists(sectionPath))
					{
						Microsoft.Practices.EnterpriseLibrary.Configuration.ConfigurationManager.WriteConfiguration(section, config);
					}
				}
				catch(Exception ex) 
				{
					Quest2Logger.Write(ex);

					MessageBox.Show(WSContext.wsResourse.MsgCannotWriteConfig(sectionPath), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); 
				}
			}
		}
		#endregion
	}
}
