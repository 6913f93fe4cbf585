// Stand-in for the native classes of XLSExport itself (exporter.h): the CExporter object that drives Excel,
// and the cell value and cell font records it queues (CArray<st_CellValue>, CArray<st_CellFont>). Their code
// stayed native and is not here; decompiled code only passes them by pointer, so they are opaque here.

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
