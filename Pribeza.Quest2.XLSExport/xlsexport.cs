/*
 * Wraps a native exporter object so managed code can drive a spreadsheet export: an Export
 * instance allocates and constructs the native object, and each public method forwards the stored
 * pointer and its arguments to a matching Module1 function. Each of those methods reports success
 * only when the native call returns 1. The enums carry numeric codes passed straight through to
 * those calls, while st_Cell and st_FontDescSafe are plain field bundles describing a cell and a
 * font. Dispose destroys and frees the native object and clears the pointer, and a static counter
 * tracks how many instances hold one.
 */
using System;
using Microsoft.VisualC;
using System.Runtime.InteropServices;

namespace Pribeza
{
	namespace Quest2
	{
		namespace XLSExport
		{

			public enum XlBorderWeight
			{
				xlThin = 2,
				xlThick = 4,
				xlMedium = -4138,
				xlHairline = 1
			}

			public enum XlCellFmtFlags
			{
				xlColorIndex = 16,
				xlColor = 8,
				xlTextWrap = 4,
				xlHAlign = 2,
				xlVAlign = 1
			}

			public enum XlCellType
			{
				xlDate = 4,
				xlHeader = 3,
				xlNormal = 2,
				xlResult = 1,
				xlTitul = 0
			}

			public enum XlColors
			{
				xlAbsenceMarkColoIdx = 3,
				xlTotalColorIdx = 34,
				xlDateColorIdx = 35,
				xlHeaderColorIdx = 36,
				xlNone = 0
			}

			public enum XlHAlign
			{
				xlHAlignRight = -4152,
				xlHAlignLeft = -4131,
				xlHAlignJustify = -4130,
				xlHAlignGeneral = 1,
				xlHAlignFill = 5,
				xlHAlignDistributed = -4117,
				xlHAlignCenterAcrossSelection = 7,
				xlHAlignCenter = -4108
			}

			public enum XlLineStyle
			{
				xlLineStyleNone = -4142,
				xlSlantDashDot = 13,
				xlDouble = -4119,
				xlDot = -4118,
				xlDashDotDot = 5,
				xlDashDot = 4,
				xlDash = -4115,
				xlContinuous = 1
			}

			public enum XlVAlign
			{
				xlVAlignTop = -4160,
				xlVAlignJustify = -4130,
				xlVAlignDistributed = -4117,
				xlVAlignCenter = -4108,
				xlVAlignBottom = -4107
			}

			public enum XLDirection
			{
				xlDown = -4121
			}

			public enum XlBorderPosition
			{
				xlEdgeTop = 8,
				xlEdgeRight = 10,
				xlEdgeLeft = 7,
				xlEdgeBottom = 9,
				xlDiagonalUp = 6,
				xlDiagonalDown = 5,
				xlInsideVertical = 11,
				xlInsideHorizontal = 12
			}

			public enum XlBorderIndex
			{
				xlEdgeTop = 8,
				xlEdgeRight = 10,
				xlEdgeLeft = 7,
				xlEdgeBottom = 9,
				xlDiagonalUp = 6,
				xlDiagonalDown = 5,
				xlInsideVertical = 11,
				xlInsideHorizontal = 12
			}

			/// <summary>
			/// Presets a cell by kind; vtValue and strFormat are never set here, so they stay null
			/// until the caller fills them.
			/// </summary>
			[MiscellaneousBits(1)]
			public class st_Cell
			{

				public st_Cell( XlCellType type )
				{
					switch(type)
					{
					   case XlCellType.xlResult:
						{
							lRow = 1;
							lColumn = 1;
							// The flags combine xlHAlign (2) and xlColorIndex (16) into 18, so
							// horizontal alignment and the fill colour index are applied while
							// wrap and vertical alignment are not flagged.
							dwFlags = (uint) ( XlCellFmtFlags.xlHAlign | XlCellFmtFlags.xlColorIndex);
							bWrapText = false;
							enVAlign = XlVAlign.xlVAlignCenter;
							enHAlign = XlHAlign.xlHAlignLeft;
							lColor = XlColors.xlTotalColorIdx;
							fFormat = false;
						}
						break;
					    case XlCellType.xlHeader:
						{
							lRow = 1;
							lColumn = 1;
							dwFlags = (uint) ( XlCellFmtFlags.xlHAlign | XlCellFmtFlags.xlColorIndex);
							bWrapText = false;
							enVAlign = XlVAlign.xlVAlignCenter;
							enHAlign = XlHAlign.xlHAlignLeft;
							lColor = XlColors.xlHeaderColorIdx;
							fFormat = false;
						}
						break;
                        case XlCellType.xlDate:
                        {
                            lRow = 1;
                            lColumn = 1;
                            dwFlags = (uint) ( XlCellFmtFlags.xlHAlign | XlCellFmtFlags.xlColorIndex);
                            bWrapText = false;
                            enVAlign = XlVAlign.xlVAlignCenter;
                            enHAlign = XlHAlign.xlHAlignLeft;
                            lColor = XlColors.xlDateColorIdx;
                            fFormat = false;
                        }
                        break;
					   // Both xlNormal and xlTitul land here, as does any undefined value, so such
					   // cells get no formatting flags and no colour.
					   default:
						{
							lRow = 1;
							lColumn = 1;
							dwFlags = 0;
							bWrapText = false;
							enVAlign = XlVAlign.xlVAlignCenter;
							enHAlign = XlHAlign.xlHAlignLeft;
							lColor = XlColors.xlNone;
							fFormat = false;
						}
						break;
					}
				}

				public int lRow;
				public int lColumn;
				public String vtValue;
				public uint dwFlags;
				public bool bWrapText;
				public XlVAlign enVAlign;
				public XlHAlign enHAlign;
				public XlColors lColor;
				public bool fFormat;
				public String strFormat;
			}
			[MiscellaneousBits(1)]
			public class st_FontDescSafe
			{
				public String strName;
				public int lSize;
				public uint rgbColor;
				public bool bBold;
				public bool bItalic;
				public bool bUnderline;
			}

			public class XLSException : System.ApplicationException
			{
				/// <summary>
				/// None and OK share the value 0, so the two are indistinguishable once stored.
				/// </summary>
				public enum Result
				{
					None = 0,
					OK = 0,
					ExcelInitError = 1,
					COMInitError = 2
				}
				public XLSException(Result code) : base()
				{
					errorCode = code;
				}
	
				/// <summary>
				/// Without a code the exception reports OK.
				/// </summary>
				public XLSException() : base()
				{
					errorCode = Result.OK;
				}

				private Result errorCode;
				public Result ErrorCode
				{
					get { return errorCode; }
					set { errorCode = value; }
				}
			}

			public partial class Export : System.IDisposable
			{
				public unsafe static void MyInitialize()
				{
					Module1.__crt_dll_initialize();
				}

				public unsafe static void MyTerminate()
				{
					Module1.__crt_dll_terminate();
				}

				/// <summary>
				/// The native object is created in two steps, a 24-byte allocation and then
				/// construction in place; leave is passed on as 0 or 1.
				/// </summary>
				public unsafe Export([MarshalAs(UnmanagedType.U1)] bool
					leave)
				{
					Internal.CExporter* pMemory = (Internal.CExporter*)Module1.@new(24);
					bool flag = false;

					Internal.CExporter* pExporter;
					try
					{
						// If allocation yields null, construction is skipped and the wrapper keeps
						// a null pointer.
						pExporter = (((pMemory != null) ? Module1.ConstructExporter(pMemory, (!leave ? 0 : 1)) : null));
						flag = true;
					}
					finally
					{
						// flag is still false only when construction threw, so the raw block is
						// freed here instead of leaking; on success ownership passes to
						// m_pclXLExport.
						if(!flag)
							Module1.delete(pMemory);
					}

					m_pclXLExport = pExporter;
					// The counter rises on every construction, whether or not a native object was
					// obtained.
					count = count + 1;
				}

				[return: MarshalAs(UnmanagedType.U1)]
				public unsafe bool GroupWorksheets()
				{
					return ((Module1.GroupWorksheets(m_pclXLExport) == 1));
				}

				[return: MarshalAs(UnmanagedType.U1)]
				public unsafe bool SetAutoFitForColumns()
				{
					return ((Module1.AutoFitColumns(m_pclXLExport) == 1));
				}

				[return: MarshalAs(UnmanagedType.U1)]
				public unsafe bool SetAutoFitForRows()
				{
					return ((Module1.AutoFitRows(m_pclXLExport) == 1));
				}

				[return: MarshalAs(UnmanagedType.U1)]
				public unsafe bool AddWorkbook()
				{
					return ((Module1.AddWorkbook(m_pclXLExport) == 1));
				}

				[return: MarshalAs(UnmanagedType.U1)]
				public unsafe bool ShowExcelWindow([MarshalAs(UnmanagedType.U1)] bool
					bShow)
				{
					int result;

					 // Reads the 32-bit value at byte offset 4 of the native object; zero means no
					 // application handle, so nothing is called and false is returned.
					 uint pApplication = *((uint*)((nint)m_pclXLExport + 4));
					int status;
					if (pApplication != 0)
					{
						Module1.SetApplicationVisible(pApplication, (!bShow ? 0 : 1));
						status = 1;
					}
					else
					{
						status = 0;
					}
					result = status;

					return ((result == 1));
				}

				/// <summary>
				/// Shorthand for the full overload with a continuous thin line, colour value 0 and
				/// bBorderEachCell false.
				/// </summary>
				[return: MarshalAs(UnmanagedType.U1)]
				public unsafe bool SetCellBorders(int
					lTop, int lLeft, int lBottom, int lRight)
				{
					return ((Module1.SetCellBorders(m_pclXLExport, lTop, lLeft, lBottom, lRight, XlLineStyle.xlContinuous, XlBorderWeight.xlThin, 0, 0) == 1));
				}

				[return: MarshalAs(UnmanagedType.U1)]
				public unsafe bool SetCellBorders(int
					lTop, int lLeft, int lBottom, int lRight, XlLineStyle style, XlBorderWeight weight, byte
					r, byte g, byte b, [MarshalAs(UnmanagedType.U1)] bool
					bBorderEachCell)
				{
					// Packs the colour as r + g·256 + b·65536; for example r=255, g=0, b=0 gives
					// 255, and r=0, g=0, b=255 gives 16711680.
					return ((Module1.SetCellBorders(m_pclXLExport, lTop, lLeft, lBottom, lRight, style, weight, (((uint)b << 8) | g) << 8 | r, (!bBorderEachCell ? 0 : 1)) == 1));
				}

				[return: MarshalAs(UnmanagedType.U1)]
				public unsafe bool MergeCells(int
					lTop, int lLeft, int lBottom, int lRight)
				{
					return ((Module1.MergeCells(m_pclXLExport, lTop, lLeft, lBottom, lRight) == 1));
				}

				/// <summary>
				/// Passes nRepeat on with the range; the four-argument overload below calls a
				/// different native function with no repeat count.
				/// </summary>
				[return: MarshalAs(UnmanagedType.U1)]
				public unsafe bool Insert(int
					col_l, int row_l, int col_r, int row_r, int nRepeat)
				{
					return ((Module1.ExportRepeatedRange(m_pclXLExport, col_l, row_l, col_r, row_r, nRepeat) == 1));
				}

				[return: MarshalAs(UnmanagedType.U1)]
				public unsafe bool Insert(int
					col_l, int row_l, int col_r, int row_r)
				{
					return ((Module1.ExportRange(m_pclXLExport, col_l, row_l, col_r, row_r) == 1));
				}

				/// <summary>
				/// Finalization is suppressed before release, so once Dispose has run, cleanup
				/// depends only on ReleaseExporter.
				/// </summary>
				public void Dispose()
				{
					GC.SuppressFinalize(this);
					ReleaseExporter();
				}

				/// <summary>
				/// The pointer is nulled after destruction and freeing, so a second call does
				/// nothing and the counter falls only once per live object.
				/// </summary>
				private unsafe void ReleaseExporter()
				{
					if (m_pclXLExport != null)
					{
						// The destructor runs before the memory is freed, the reverse of the
						// allocate-then-construct order used in the constructor.
						Module1.DestructExporter(m_pclXLExport);
						Module1.delete(m_pclXLExport);
						m_pclXLExport = null;
						count = count - 1;
					}
				}

				/// <summary>
				/// Shared by all instances and changed only by the constructor and ReleaseExporter.
				/// </summary>
				unsafe private static int count = 0;
				/// <summary>
				/// Owned by this instance from construction until ReleaseExporter; null means no
				/// native object is held.
				/// </summary>
				unsafe private Internal.CExporter *m_pclXLExport;
			}

		}

	}
}
