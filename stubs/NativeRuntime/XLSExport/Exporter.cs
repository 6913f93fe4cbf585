// Stand-in for the native classes of XLSExport itself (exporter.h, exporter.cpp): the CExporter object that drives
// Excel, and the cell value and cell font records it queues (CArray<st_CellValue>, CArray<st_CellFont>). The
// records are only passed by pointer, so they are opaque here. CExporter's methods that Export calls drive the
// Excel stand-in (Excel.cs): the exporter starts an Excel and keeps in its 24 bytes whether it leaves Excel open at
// its end (at 0) and the handle of that Excel (at 4, where Export.ShowExcelWindow reads it). A method that needs a
// worksheet gives 0 when no workbook was added, 1 when done, as Export reads them.
using System;
using Pribeza.Quest2.XLSExport;
using Pribeza.Quest2.XLSExport.Internal;

namespace Pribeza.Quest2.XLSExport.Internal {
    internal struct CExporter {
    }

    internal struct st_CellValue {
    }

    internal struct st_CellFont {
    }

    internal struct CellValueArray {
    }

    internal struct CellFontArray {
    }
}

internal partial class Module1
{
	static unsafe Excel.Application ExcelOf(CExporter* self)
	{
		return Excel.Application.Get(*(uint*)((nint)self + 4));
	}

	static unsafe int OnSheet(CExporter* self, Action<Excel.Worksheet> action)
	{
		Excel.Worksheet sheet = ExcelOf(self).ActiveSheet;
		if (sheet == null)
			return 0;
		action(sheet);
		return 1;
	}

	public static unsafe CExporter* ConstructExporter(CExporter* self, int bLeave)
	{
		*(int*)self = bLeave;
		*(uint*)((nint)self + 4) = Excel.Application.Start();
		return self;
	}

	public static unsafe void DestructExporter(CExporter* self)
	{
		if (*(int*)self == 0)
			ExcelOf(self).Quit();
	}

	public static unsafe int AddWorkbook(CExporter* self)
	{
		ExcelOf(self).Workbooks.Add(new Excel.Workbook());
		return 1;
	}

	/// <summary>Selects all worksheets of the workbook together.</summary>
	public static unsafe int GroupWorksheets(CExporter* self)
	{
		Excel.Application excel = ExcelOf(self);
		if (excel.Workbooks.Count == 0)
			return 0;
		foreach (Excel.Worksheet sheet in excel.Workbooks[excel.Workbooks.Count - 1].Worksheets)
			sheet.Selected = true;
		return 1;
	}

	public static unsafe int AutoFitColumns(CExporter* self)
	{
		return OnSheet(self, sheet => sheet.AutoFitColumns());
	}

	public static unsafe int AutoFitRows(CExporter* self)
	{
		return OnSheet(self, sheet => sheet.AutoFitRows());
	}

	public static unsafe int SetCellBorders(CExporter* self, int lTop, int lLeft, int lBottom, int lRight, XlLineStyle style, XlBorderWeight weight, uint color, int bBorderEachCell)
	{
		Excel.Border border = new Excel.Border { Style = style, Weight = weight, Color = color };
		return OnSheet(self, sheet => sheet.SetBorders(lTop, lLeft, lBottom, lRight, border, bBorderEachCell != 0));
	}

	public static unsafe int MergeCells(CExporter* self, int lTop, int lLeft, int lBottom, int lRight)
	{
		return OnSheet(self, sheet => sheet.Merge(lTop, lLeft, lBottom, lRight));
	}

	public static unsafe int ExportRange(CExporter* self, int col_l, int row_l, int col_r, int row_r)
	{
		return OnSheet(self, sheet => sheet.Insert(row_l, col_l, row_r, col_r));
	}

	/// <summary>Copies the rows row_l to nRow of the columns col_l to col_r in below nRow (Export's repeated range doubles with it).</summary>
	public static unsafe int CopyRangeToRow(CExporter* self, int col_l, int row_l, int col_r, int nRow)
	{
		return OnSheet(self, sheet => sheet.InsertCopyBelow(row_l, col_l, nRow, col_r));
	}

	public static void SetApplicationVisible(uint pApplication, int bVisible)
	{
		Excel.Application.Get(pApplication).Visible = bVisible != 0;
	}
}
