// Stand-in for the spreadsheet writer built into the module (namespaces YExcel and RefCount).
// Written from Module1's callers: records keep their bytes in a vector, a cell keeps its type and
// its narrow and wide strings, a cell block starts with its reference count.
using System;
using System.Runtime.InteropServices;

namespace YExcel
{
    internal struct Record { public std.vector_char data; }
    internal struct BOF { public Record record; }
    internal struct YEOF { public Record record; }
    internal struct LargeString { }

    internal struct BasicExcelCell
    {
        public const int STRING = 3, WSTRING = 4;
        public int type;
        public std.vector_char str;
        public std.vector_wchar_t wstr;
    }

    internal struct Workbook
    {
        internal struct BoundSheet { }
        internal struct Font { }
        internal struct Style { }
        internal struct Window1 { public Record record; }
        internal struct XF { public Record record; }
    }

    internal struct Worksheet
    {
        internal struct ColInfo { public Record record; }
        internal struct Dimensions { public Record record; }
        internal struct Window2 { public Record record; }
        internal struct MergedCells { internal struct MergedCell { } }

        internal struct CellTable
        {
            internal struct RowBlock
            {
                internal struct Row { public Record record; }

                internal struct CellBlock
                {
                    public int refCount;

                    internal struct Blank { public Record record; }
                    internal struct BoolErr { public Record record; }
                    internal struct LabelSST { public Record record; }
                    internal struct Number { public Record record; }
                    internal struct RK { public Record record; }
                    internal struct Formula { internal struct Table { public Record record; } }
                    internal struct MulRK { internal struct XFRK { } }
                }
            }
        }
    }
}

namespace RefCount
{
    internal struct CellBlockRef { }
    internal struct fb { }
}

internal partial class Module1
{
    internal static unsafe void destroy(YExcel.Record* c)
    {
        destroy(&c->data);
    }

    /// <summary>
    /// An empty string still gives a STRING cell holding only the terminator here, whereas
    /// BasicExcel's SetString erases the cell's contents when the length is 0.
    /// </summary>
    internal static unsafe void setNarrowString(YExcel.BasicExcelCell* c, sbyte* str)
    {
        int length = MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)str).Length + 1;
        resize(&c->str, (ulong)length);
        Buffer.MemoryCopy(str, c->str._Myfirst, length, length);
        c->type = YExcel.BasicExcelCell.STRING;
    }

    internal static unsafe void setWideString(YExcel.BasicExcelCell* c, char* str)
    {
        int length = MemoryMarshal.CreateReadOnlySpanFromNullTerminated(str).Length + 1;
        resize(&c->wstr, (ulong)length);
        Buffer.MemoryCopy(str, c->wstr._Myfirst, 2 * length, 2 * length);
        c->type = YExcel.BasicExcelCell.WSTRING;
    }

    internal static unsafe YExcel.LargeString* copy(YExcel.LargeString* c, YExcel.LargeString* _Right)
    {
        *c = *_Right;
        return c;
    }

    internal static unsafe YExcel.Workbook.Font* copy(YExcel.Workbook.Font* c, YExcel.Workbook.Font* _Right)
    {
        *c = *_Right;
        return c;
    }

    internal static unsafe YExcel.Workbook.XF* copy(YExcel.Workbook.XF* c, YExcel.Workbook.XF* _Right)
    {
        *c = *_Right;
        own((sbyte**)c);
        return c;
    }

    internal static unsafe YExcel.Workbook.Style* copy(YExcel.Workbook.Style* c, YExcel.Workbook.Style* _Right)
    {
        *c = *_Right;
        return c;
    }

    internal static unsafe YExcel.Workbook.BoundSheet* copy(YExcel.Workbook.BoundSheet* c, YExcel.Workbook.BoundSheet* _Right)
    {
        *c = *_Right;
        return c;
    }

    internal static unsafe YExcel.Worksheet.ColInfo* copy(YExcel.Worksheet.ColInfo* c, YExcel.Worksheet.ColInfo* _Right)
    {
        *c = *_Right;
        own((sbyte**)c);
        return c;
    }

    internal static unsafe YExcel.Worksheet.CellTable.RowBlock.Row* copy(YExcel.Worksheet.CellTable.RowBlock.Row* c, YExcel.Worksheet.CellTable.RowBlock.Row* _Right)
    {
        *c = *_Right;
        own((sbyte**)c);
        return c;
    }

    internal static unsafe YExcel.Worksheet.CellTable.RowBlock* copy(YExcel.Worksheet.CellTable.RowBlock* c, YExcel.Worksheet.CellTable.RowBlock* _Right)
    {
        *c = *_Right;
        return c;
    }

    internal static unsafe YExcel.Worksheet* copy(YExcel.Worksheet* c, YExcel.Worksheet* _Right)
    {
        *c = *_Right;
        return c;
    }

    internal static unsafe YExcel.BasicExcelCell* copy(YExcel.BasicExcelCell* c, YExcel.BasicExcelCell* _Right)
    {
        *c = *_Right;
        own((sbyte**)&c->str);
        own((char**)&c->wstr);
        return c;
    }
}
