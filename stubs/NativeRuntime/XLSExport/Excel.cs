// Stand-in for Microsoft Excel, the host program that the native half of XLSExport starts and drives through COM.
// Excel can't be had here: this one keeps its workbooks in memory, opens no window and writes no file. A new
// workbook has Excel's three worksheets; a worksheet records its cells in use (with the borders of each side), its
// merged areas, the columns and rows auto-fitted and whether it is selected. Only what the exporter asks of Excel.
using System.Collections.Generic;
using System.Linq;
using Pribeza.Quest2.XLSExport;

namespace Excel
{
	/// <summary>A running Excel; the native code knows it by the handle that Start gives (its IDispatch).</summary>
	internal class Application
	{
		static readonly List<Application> running = new List<Application>();
		public readonly List<Workbook> Workbooks = new List<Workbook>();
		public bool Visible;

		public static uint Start()
		{
			running.Add(new Application());
			return (uint)running.Count;
		}

		public static Application Get(uint handle)
		{
			return running[(int)handle - 1];
		}

		/// <summary>Closes the workbooks and ends this Excel.</summary>
		public void Quit()
		{
			Workbooks.Clear();
			running[running.IndexOf(this)] = null;
		}

		/// <summary>The first worksheet of the last workbook added, none without a workbook.</summary>
		public Worksheet ActiveSheet
		{
			get { return Workbooks.Count == 0 ? null : Workbooks[Workbooks.Count - 1].Worksheets[0]; }
		}
	}

	internal class Workbook
	{
		public readonly Worksheet[] Worksheets = { new Worksheet(), new Worksheet(), new Worksheet() };
	}

	internal struct Border
	{
		public XlLineStyle Style;
		public XlBorderWeight Weight;
		public uint Color;
	}

	/// <summary>Rows and columns count from 1; a range is given by its top, left, bottom and right.</summary>
	internal class Worksheet
	{
		public readonly Dictionary<(int Row, int Column), Dictionary<XlBorderIndex, Border>> Cells = new Dictionary<(int, int), Dictionary<XlBorderIndex, Border>>();
		public readonly List<(int Top, int Left, int Bottom, int Right)> MergedAreas = new List<(int, int, int, int)>();
		public readonly SortedSet<int> FittedColumns = new SortedSet<int>();
		public readonly SortedSet<int> FittedRows = new SortedSet<int>();
		public bool Selected;

		/// <summary>Inserts empty cells at the range: the cells below it in its columns move down.</summary>
		public void Insert(int top, int left, int bottom, int right)
		{
			int height = bottom - top + 1;
			foreach (var cell in Cells.Where(c => c.Key.Row >= top && c.Key.Column >= left && c.Key.Column <= right).OrderByDescending(c => c.Key.Row).ToList())
			{
				Cells.Remove(cell.Key);
				Cells[(cell.Key.Row + height, cell.Key.Column)] = cell.Value;
			}
			for (int i = 0; i < MergedAreas.Count; i++)
			{
				var a = MergedAreas[i];
				if (a.Top >= top && a.Left >= left && a.Right <= right)
					MergedAreas[i] = (a.Top + height, a.Left, a.Bottom + height, a.Right);
			}
			for (int row = top; row <= bottom; row++)
				for (int column = left; column <= right; column++)
					Cells[(row, column)] = new Dictionary<XlBorderIndex, Border>();
		}

		/// <summary>Inserts a copy of the range (its cells' borders and its merged areas) right below it.</summary>
		public void InsertCopyBelow(int top, int left, int bottom, int right)
		{
			int height = bottom - top + 1;
			Insert(bottom + 1, left, bottom + height, right);
			for (int row = top; row <= bottom; row++)
				for (int column = left; column <= right; column++)
					if (Cells.ContainsKey((row, column)))
						Cells[(row + height, column)] = new Dictionary<XlBorderIndex, Border>(Cells[(row, column)]);
			foreach (var a in MergedAreas.Where(a => a.Top >= top && a.Bottom <= bottom && a.Left >= left && a.Right <= right).ToList())
				MergedAreas.Add((a.Top + height, a.Left, a.Bottom + height, a.Right));
		}

		/// <summary>Borders the outline of the range, or each of its cells.</summary>
		public void SetBorders(int top, int left, int bottom, int right, Border border, bool eachCell)
		{
			for (int row = top; row <= bottom; row++)
				for (int column = left; column <= right; column++)
				{
					Dictionary<XlBorderIndex, Border> sides;
					if (!Cells.TryGetValue((row, column), out sides))
						Cells[(row, column)] = sides = new Dictionary<XlBorderIndex, Border>();
					if (eachCell || row == top)
						sides[XlBorderIndex.xlEdgeTop] = border;
					if (eachCell || row == bottom)
						sides[XlBorderIndex.xlEdgeBottom] = border;
					if (eachCell || column == left)
						sides[XlBorderIndex.xlEdgeLeft] = border;
					if (eachCell || column == right)
						sides[XlBorderIndex.xlEdgeRight] = border;
				}
		}

		public void Merge(int top, int left, int bottom, int right)
		{
			MergedAreas.Add((top, left, bottom, right));
		}

		/// <summary>Fits the columns of the cells in use to their content.</summary>
		public void AutoFitColumns()
		{
			FittedColumns.UnionWith(Cells.Keys.Select(c => c.Column));
		}

		/// <summary>Fits the rows of the cells in use to their content.</summary>
		public void AutoFitRows()
		{
			FittedRows.UnionWith(Cells.Keys.Select(c => c.Row));
		}
	}
}
