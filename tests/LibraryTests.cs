using System.Runtime.InteropServices;
using Xunit;

public unsafe class LibraryTests
{
    [Fact]
    public void DialogsKeepFocusThroughTheirMessageMaps()
    {
        CDocDlg doc;
        CKUDlg ku;
        COUDlg ou;
        Assert.Equal(1, Module1.SendMessage(Module1.dhk(&doc), &doc, Module1.WM_ACAD_KEEPFOCUS, 0, 0));
        Assert.Equal(1, Module1.SendMessage(Module1.dll(&ku), &ku, Module1.WM_ACAD_KEEPFOCUS, 0, 0));
        Assert.Equal(1, Module1.SendMessage(Module1.dni(&ou), &ou, Module1.WM_ACAD_KEEPFOCUS, 0, 0));
        Assert.Equal(0, Module1.SendMessage(Module1.dhk(&doc), &doc, 0x10, 0, 0));
        Assert.True(Module1.dhi() == Module1.dlj() && Module1.dng() == Module1.dhi());
        Assert.Equal("CAcUiDialog", new string(Module1.dng()->m_lpszClassName));
    }

    [Fact]
    public void CellsKeepTheirTextAndType()
    {
        Assert.Equal(22, Module1.bwr(5));
        Assert.True(Module1.bws(1.25));
        Assert.False(Module1.bws(1.255));
        YExcel.BasicExcelCell cell = default;
        fixed (byte* text = "ab"u8)
        {
            Module1.byb(&cell, (sbyte*)text);
        }
        fixed (char* text = "xyz")
        {
            Module1.byb(&cell, text);
        }
        Assert.Equal(YExcel.BasicExcelCell.WSTRING, Module1.bxw(&cell));
        Assert.Equal("ab\0", new string((sbyte*)cell.str._Myfirst, 0, 3));
        Assert.Equal("xyz\0", new string(cell.wstr._Myfirst, 0, 4));
    }

    [Fact]
    public void CopiesAndTheirOriginalsAreEachCleanedWithoutSharingStorage()
    {
        YExcel.BasicExcelCell cell = default, cellCopy;
        fixed (byte* text = "ab"u8)
        {
            Module1.byb(&cell, (sbyte*)text);
        }
        Module1.cvo(null, &cellCopy, &cell);
        Module1.byl(&cell.str);
        Assert.Equal(YExcel.BasicExcelCell.STRING, cellCopy.type);
        Assert.Equal("ab", new string(cellCopy.str._Myfirst));
        Module1.byl(&cellCopy.str);
        YExcel.Worksheet.CellTable.RowBlock.Row row = default, rowCopy;
        Module1.byp(&row.record.data, 2, 7);
        Module1.cuz(null, &rowCopy, &row);
        Module1.bvk(&row);
        Assert.True(row.record.data._Myfirst == null);
        Assert.Equal(7, rowCopy.record.data._Myfirst[1]);
        Module1.bvk(&rowCopy);
    }

    [Fact]
    public void CellBlockReferencesCountTheirTakers()
    {
        YExcel.Worksheet.CellTable.RowBlock.CellBlock block = default;
        long reference;
        Module1.cco((RefCount.ew*)&reference, &block);
        Assert.Equal(1, block.refCount);
        Assert.True(Module1.ccq((RefCount.ew*)&reference) == &block);
        Module1.cco((RefCount.ew*)&reference, null);
        Assert.Equal(0, reference);
    }

    [Fact]
    public void XmlNodesAnswerTheirOwnCastAndAHandleHoldsItsNode()
    {
        TiXmlText text;
        TiXmlHandle handle;
        Assert.True(Module1.dom(&text) == &text);
        Assert.True(Module1.doj((TiXmlNode*)&text) == null);
        Module1.dou(&handle, (TiXmlNode*)&text);
        Assert.True(handle.node == &text);
    }

    [Fact]
    public void NumbersRoundAwayFromZero()
    {
        AcGePoint3d point = new AcGePoint3d { x = 1, y = 2, z = -3 };
        Assert.Equal(1.24, Module1.roundToNDP(1.236, 2));
        Assert.Equal(-1.235, Module1.roundToNDP(-1.2346, 3));
        Assert.Equal(1230, Module1.roundToNDP(1234, -1));
        Assert.Equal(0.01, Module1.dow(10, -2));
        Assert.Equal(3, Module1.abs(Module1.asDblArray(&point)[2]));
        Assert.Equal(-2, Module1.bwr(-1));
    }

    [Fact]
    public void VectorsGrowKeepingTheirElementsAndCompareInOrder()
    {
        std.eh numbers = default;
        Module1.byx(&numbers, 2, 7u);
        Module1.byx(&numbers, 3);
        Assert.Equal(new uint[] { 7, 7, 0 }, Module1.span((uint**)&numbers).ToArray());
        std.ec a = default, b = default;
        Module1.byp(&a, 2, 1);
        Module1.byp(&b, 1, 2);
        Assert.True(Module1.cjk(null, &a, &b));
        Assert.False(Module1.cjk(null, &b, &a));
        Module1.byl(&a);
        Assert.True(a._Myfirst == null && a._Mylast == null);
        std.ei wide = default;
        Module1.bzf(&wide, 1);
        Assert.True(Module1.cjq(null, &wide, &wide) == false);
        sbyte left = 1, right = 2;
        Module1.cxp(&left, &right);
        Assert.Equal(2, left);
    }

    [Fact]
    public void OrderedKeysCompareStrictly()
    {
        AcDbObjectId low = new AcDbObjectId { stub = (AcDbStub*)8 }, high = new AcDbObjectId { stub = (AcDbStub*)-8 };
        Assert.True(Module1.czw(null, &low, &high));
        Assert.False(Module1.czw(null, &high, &low));
        AcApDocument* first = (AcApDocument*)8, second = (AcApDocument*)16;
        Assert.True(Module1.deu(null, &first, &second));
        int one = 1, two = 2;
        Assert.True(Module1.dim(null, &one, &two) && !Module1.dim(null, &one, &one));
        fixed (char* abc = "abc", abd = "abd")
        {
            ATL.ab x = new ATL.ab { str = new ATL.al { m_pszData = abc } }, y = new ATL.ab { str = new ATL.al { m_pszData = abd } };
            Assert.True(Module1.div(null, &x, &y));
            Assert.False(Module1.div(null, &y, &x));
        }
    }

    [Fact]
    public void ProxiesPointBackAtTheirContainer()
    {
        long container;
        std.jn less;
        Module1.dgv((std.jl*)&container, &less, null);
        Assert.Equal((long)&container, *(long*)container);
        Module1.delete(container);
    }

    private struct Node
    {
        public Node* left, parent, right;
        public byte color, isHead;
    }

    [Fact]
    public void SetIteratorsStepThroughATreeAndFromEnd()
    {
        Node head = default, one = default, two = default, three = default;
        head = new Node { parent = &two, left = &one, right = &three, isHead = 1 };
        two = new Node { left = &one, parent = &head, right = &three };
        one = new Node { left = &head, parent = &two, right = &head };
        three = new Node { left = &head, parent = &two, right = &head };
        Node* it = &one;
        Module1.cof((std.dx.const_iterator*)&it);
        Assert.True(it == &two);
        Module1.dmv((std.mg.const_iterator*)&it);
        Module1.cof((std.dx.const_iterator*)&it);
        Assert.True(it == &head);
        Module1.cof((std.dx.const_iterator*)&it);
        Assert.True(it == &head);
        Module1.coe((std.dx.const_iterator*)&it);
        Assert.True(it == &three);
        Module1.dla((std.ld.const_iterator*)&it);
        Module1.coe((std.dx.const_iterator*)&it);
        Assert.True(it == &one);
    }

    [Fact]
    public void ModuleExitReleasesKonekAndHandlesAreCleared()
    {
        Module1.konek = GCHandle.Alloc(new object());
        Module1.doc();
        Assert.False(Module1.konek.IsAllocated);
        Module1.doc();
        Module1.cyn(null);
        Module1.cyn(Module1.@new(8));
        AcDbObjectId id = new AcDbObjectId { stub = (AcDbStub*)8 };
        Assert.True(Module1.cyo(&id)->stub == null);
        Module1.cyk(null);
    }
}
