/*
 * Exercises the interop helpers exposed through Module1 with xUnit facts: dialog message maps,
 * spreadsheet cells and rows, cell-block reference counts, XML casts, rounding, vector and
 * comparator helpers, tree iterators and module-level handle cleanup. Each fact builds structs on
 * the stack, passes their addresses to Module1 and then reads fields directly, so the assertions
 * hold only while these struct layouts match what Module1 reads and writes.
 */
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
        // Each dialog's own message map handles the keep-focus message and returns 1.
        Assert.Equal(1, Module1.SendMessage(Module1.getMessageMap(&doc), &doc, Module1.WM_ACAD_KEEPFOCUS, 0, 0));
        Assert.Equal(1, Module1.SendMessage(Module1.getMessageMap(&ku), &ku, Module1.WM_ACAD_KEEPFOCUS, 0, 0));
        Assert.Equal(1, Module1.SendMessage(Module1.getMessageMap(&ou), &ou, Module1.WM_ACAD_KEEPFOCUS, 0, 0));
        // A message id the map does not handle comes back as 0.
        Assert.Equal(0, Module1.SendMessage(Module1.getMessageMap(&doc), &doc, 0x10, 0, 0));
        // All three dialogs resolve to the same base-class record, so checking one class name
        // covers all of them.
        Assert.True(Module1.docDlgBaseClass() == Module1.kuDlgBaseClass() && Module1.ouDlgBaseClass() == Module1.docDlgBaseClass());
        Assert.Equal("CAcUiDialog", new string(Module1.ouDlgBaseClass()->m_lpszClassName));
    }

    [Fact]
    public void CellsKeepTheirTextAndType()
    {
        Assert.Equal(22, Module1.intToRK(5));
        Assert.True(Module1.hasAtMostTwoDecimals(1.25));
        Assert.False(Module1.hasAtMostTwoDecimals(1.255));
        YExcel.BasicExcelCell cell = default;
        fixed (byte* text = "ab"u8)
        {
            Module1.setString(&cell, (sbyte*)text);
        }
        fixed (char* text = "xyz")
        {
            // Setting the wide string after the narrow one leaves the type as WSTRING, yet the
            // narrow buffer still holds "ab". Three characters are read so that its terminator is
            // checked too.
            Module1.setString(&cell, text);
        }
        Assert.Equal(YExcel.BasicExcelCell.WSTRING, Module1.cellType(&cell));
        Assert.Equal("ab\0", new string((sbyte*)cell.str._Myfirst, 0, 3));
        Assert.Equal("xyz\0", new string(cell.wstr._Myfirst, 0, 4));
    }

    [Fact]
    public void CopiesAndTheirOriginalsAreEachCleanedWithoutSharingStorage()
    {
        YExcel.BasicExcelCell cell = default, cellCopy;
        fixed (byte* text = "ab"u8)
        {
            Module1.setString(&cell, (sbyte*)text);
        }
        // Destroying the original's string before reading the copy shows that the copy owns
        // separate storage.
        Module1.construct(null, &cellCopy, &cell);
        Module1.destroy(&cell.str);
        Assert.Equal(YExcel.BasicExcelCell.STRING, cellCopy.type);
        Assert.Equal("ab", new string(cellCopy.str._Myfirst));
        Module1.destroy(&cellCopy.str);
        YExcel.Worksheet.CellTable.RowBlock.Row row = default, rowCopy;
        // This gives the row's record data two elements, each 7, so the copy has contents to
        // check.
        Module1.resize(&row.record.data, 2, 7);
        Module1.construct(null, &rowCopy, &row);
        Module1.destroy(&row);
        // Destroying a row empties its data vector, while the copy keeps its own elements.
        Assert.True(row.record.data._Myfirst == null);
        Assert.Equal(7, rowCopy.record.data._Myfirst[1]);
        Module1.destroy(&rowCopy);
    }

    [Fact]
    public void CellBlockReferencesCountTheirTakers()
    {
        YExcel.Worksheet.CellTable.RowBlock.CellBlock block = default;
        // A long serves as pointer-sized storage for the reference.
        long reference;
        Module1.makeReference((RefCount.CellBlockRef*)&reference, &block);
        Assert.Equal(1, block.refCount);
        Assert.True(Module1.getCellBlock((RefCount.CellBlockRef*)&reference) == &block);
        // Passing null clears the stored reference to zero.
        Module1.makeReference((RefCount.CellBlockRef*)&reference, null);
        Assert.Equal(0, reference);
    }

    [Fact]
    public void XmlNodesAnswerTheirOwnCastAndAHandleHoldsItsNode()
    {
        TiXmlText text;
        TiXmlHandle handle;
        Assert.True(Module1.toText(&text) == &text);
        // The same object passed as a plain node pointer yields null, so the result depends on
        // which overload is called.
        Assert.True(Module1.toText((TiXmlNode*)&text) == null);
        Module1.makeHandle(&handle, (TiXmlNode*)&text);
        Assert.True(handle.node == &text);
    }

    [Fact]
    public void NumbersRoundAwayFromZero()
    {
        AcGePoint3d point = new AcGePoint3d { x = 1, y = 2, z = -3 };
        Assert.Equal(1.24, Module1.roundToNDP(1.236, 2));
        // Negative values round away from zero: -1.2346 to three places gives -1.235, not -1.234.
        Assert.Equal(-1.235, Module1.roundToNDP(-1.2346, 3));
        // A negative place count rounds to tens, so 1234 gives 1230.
        Assert.Equal(1230, Module1.roundToNDP(1234, -1));
        Assert.Equal(0.01, Module1.pow(10, -2));
        // Element 2 of the coordinate array is z, -3, so its absolute value is 3.
        Assert.Equal(3, Module1.abs(Module1.asDblArray(&point)[2]));
        Assert.Equal(-2, Module1.intToRK(-1));
    }

    [Fact]
    public void VectorsGrowKeepingTheirElementsAndCompareInOrder()
    {
        std.vector_uint numbers = default;
        Module1.resize(&numbers, 2, 7u);
        // Growing from two to three elements keeps both 7s and zero-fills the new slot.
        Module1.resize(&numbers, 3);
        Assert.Equal(new uint[] { 7, 7, 0 }, Module1.span((uint**)&numbers).ToArray());
        std.vector_char a = default, b = default;
        Module1.resize(&a, 2, 1);
        Module1.resize(&b, 1, 2);
        // Comparison is element by element: {1,1} is less than {2} because 1<2, even though it is
        // longer.
        Assert.True(Module1.isLess(null, &a, &b));
        Assert.False(Module1.isLess(null, &b, &a));
        Module1.destroy(&a);
        Assert.True(a._Myfirst == null && a._Mylast == null);
        std.vector_wchar_t wide = default;
        Module1.resize(&wide, 1);
        Assert.True(Module1.isLess(null, &wide, &wide) == false);
        sbyte left = 1, right = 2;
        Module1.swap(&left, &right);
        Assert.Equal(2, left);
    }

    [Fact]
    public void OrderedKeysCompareStrictly()
    {
        // Cast to a pointer, -8 is a very large address, so low<high holds only under unsigned
        // comparison.
        AcDbObjectId low = new AcDbObjectId { stub = (AcDbStub*)8 }, high = new AcDbObjectId { stub = (AcDbStub*)-8 };
        Assert.True(Module1.isLess(null, &low, &high));
        Assert.False(Module1.isLess(null, &high, &low));
        AcApDocument* first = (AcApDocument*)8, second = (AcApDocument*)16;
        Assert.True(Module1.isLess(null, &first, &second));
        int one = 1, two = 2;
        Assert.True(Module1.isLess(null, &one, &two) && !Module1.isLess(null, &one, &one));
        fixed (char* abc = "abc", abd = "abd")
        {
            ATL.CStringT x = new ATL.CStringT { str = new ATL.CSimpleStringT { m_pszData = abc } }, y = new ATL.CStringT { str = new ATL.CSimpleStringT { m_pszData = abd } };
            Assert.True(Module1.isLess(null, &x, &y));
            Assert.False(Module1.isLess(null, &y, &x));
        }
    }

    [Fact]
    public void ProxiesPointBackAtTheirContainer()
    {
        long container;
        std.less_AcDbObjectId less;
        Module1.attachProxy((std.jl*)&container, &less, null);
        Assert.Equal((long)&container, *(long*)container);
        Module1.delete(container);
    }

    /// <summary>
    /// Field order matches the tree nodes that the iterators walk; isHead marks the sentinel.
    /// </summary>
    private struct Node
    {
        public Node* left, parent, right;
        public byte color, isHead;
    }

    [Fact]
    public void SetIteratorsStepThroughATreeAndFromEnd()
    {
        // Zero-initialized so that every address can be taken before the links are filled in.
        Node head = default, one = default, two = default, three = default;
        // The head's parent is the root, its left is the smallest node and its right is the
        // largest, so in-order order is one, two, three, then head.
        head = new Node { parent = &two, left = &one, right = &three, isHead = 1 };
        two = new Node { left = &one, parent = &head, right = &three };
        one = new Node { left = &head, parent = &two, right = &head };
        three = new Node { left = &head, parent = &two, right = &head };
        Node* it = &one;
        Module1.increment((std.dx.const_iterator*)&it);
        Assert.True(it == &two);
        // The mg and ld iterator casts step over the same layout, giving two to three, then three
        // to head.
        Module1.increment((std.mg.const_iterator*)&it);
        Module1.increment((std.dx.const_iterator*)&it);
        Assert.True(it == &head);
        // Incrementing from the head leaves it at the head.
        Module1.increment((std.dx.const_iterator*)&it);
        Assert.True(it == &head);
        // Decrementing from the head moves to the largest node.
        Module1.decrement((std.dx.const_iterator*)&it);
        Assert.True(it == &three);
        Module1.decrement((std.ld.const_iterator*)&it);
        Module1.decrement((std.dx.const_iterator*)&it);
        Assert.True(it == &one);
    }

    [Fact]
    public void ModuleExitReleasesKonekAndHandlesAreCleared()
    {
        Module1.konek = GCHandle.Alloc(new object());
        Module1.releaseKonek();
        Assert.False(Module1.konek.IsAllocated);
        // A second release finds the handle unallocated and returns without error, as do the null
        // releases that follow.
        Module1.releaseKonek();
        Module1.release(null);
        Module1.release(Module1.@new(8));
        AcDbObjectId id = new AcDbObjectId { stub = (AcDbStub*)8 };
        Assert.True(Module1.setNull(&id)->stub == null);
        Module1.destroy((std.locale.facet*)null);
    }
}
