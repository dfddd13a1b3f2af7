internal partial class Module1
{
    /// <summary>
    /// Builds the XML output, then returns kRetOK to report success to the host.
    /// </summary>
    internal static unsafe AcRx.AppRetCode On_kSaveMsg(CTELBETOApp* c, void* pkt)
    {
        // The result of makeXML is not inspected: whenever it returns normally the host gets
        // kRetOK, and if it throws, the exception leaves this handler before any return code is
        // produced.
        makeXML();
        return AcRx.AppRetCode.kRetOK;
    }

    /// <summary>
    /// Empty body, so the CTELBETOApp pointer is never read and calling this any number of times
    /// has no effect.
    /// </summary>
    internal static unsafe void initApp(CTELBETOApp* c)
    {
    }

    internal static void konekCommand()
    {
        // Forwards straight to getKonek; the command adds no arguments, checks or error handling
        // of its own.
        getKonek();
    }

    /// <summary>
    /// Empty body: calling it performs no work.
    /// </summary>
    internal static void bme()
    {
    }

    internal static unsafe void destroy(CZonaDlg* c)
    {
        // The cast does no conversion or offset adjustment, so the CAcUiDialog part must sit at
        // the very start of the CZonaDlg object; the CAcUiDialog overload then does all of the
        // teardown.
        destroy((CAcUiDialog*)c);
    }

    internal static unsafe void destroy(std.bs* c)
    {
        // Reads the first eight bytes of *c as a pointer-sized value and hands that to delete, so
        // what gets released is whatever that leading field refers to, not the memory of c itself.
        delete(*(long*)c);
    }

    internal static unsafe void deallocate(std.allocator_AcDbObjectId* c, AcDbObjectId* _Ptr, ulong count)
    {
        // Only _Ptr is used: the allocator and count are ignored, so one delete frees the whole
        // block however many elements it held.
        delete((void*)_Ptr);
    }

    internal static unsafe void bmu(void* p)
    {
        // Passes p to delete unchanged, with no null check of its own.
        delete(p);
    }

    /// <summary>
    /// These handlers do nothing and return kRetOK for every message they receive.
    /// </summary>
    internal static unsafe AcRx.AppRetCode On_kLoadDwgMsg(AcRxDbxApp* c, void* pkt)
    {
        // Neither the app pointer nor the packet pointer is read here or in the handlers that
        // follow, so a null pkt is accepted.
        return AcRx.AppRetCode.kRetOK;
    }

    internal static unsafe AcRx.AppRetCode On_kUnloadDwgMsg(AcRxDbxApp* c, void* pkt)
    {
        return AcRx.AppRetCode.kRetOK;
    }

    internal static unsafe AcRx.AppRetCode On_kInvkSubrMsg(AcRxDbxApp* c, void* pkt)
    {
        return AcRx.AppRetCode.kRetOK;
    }

    internal static unsafe AcRx.AppRetCode On_kCfgMsg(AcRxDbxApp* c, void* pkt)
    {
        return AcRx.AppRetCode.kRetOK;
    }

    internal static unsafe AcRx.AppRetCode On_kEndMsg(AcRxDbxApp* c, void* pkt)
    {
        return AcRx.AppRetCode.kRetOK;
    }

    internal static unsafe AcRx.AppRetCode On_kQuitMsg(AcRxDbxApp* c, void* pkt)
    {
        return AcRx.AppRetCode.kRetOK;
    }

    internal static unsafe AcRx.AppRetCode On_kDependencyMsg(AcRxDbxApp* c, void* pkt)
    {
        return AcRx.AppRetCode.kRetOK;
    }

    internal static unsafe AcRx.AppRetCode On_kNoDependencyMsg(AcRxDbxApp* c, void* pkt)
    {
        return AcRx.AppRetCode.kRetOK;
    }

    internal static unsafe AcRx.AppRetCode On_kOleUnloadAppMsg(AcRxDbxApp* c, void* pkt)
    {
        return AcRx.AppRetCode.kRetOK;
    }

    internal static unsafe AcRx.AppRetCode On_kPreQuitMsg(AcRxDbxApp* c, void* pkt)
    {
        return AcRx.AppRetCode.kRetOK;
    }

    /// <summary>
    /// Empty body: nothing is written to or read from the archive in either direction.
    /// </summary>
    internal static unsafe void serialize(CObject* c, CArchive* ar)
    {
    }

    internal static unsafe void bnv(CObject* c)
    {
    }

    /// <summary>
    /// Writes nothing to the dump context.
    /// </summary>
    internal static unsafe void dump(CObject* c, CDumpContext* dc)
    {
    }

    /// <summary>
    /// Empty body, so no control value is exchanged with a member variable in either direction.
    /// </summary>
    internal static unsafe void doDataExchange(CWnd* c, CDataExchange* pDX)
    {
    }

    internal static unsafe void destroy(YExcel.BOF* c)
    {
        // Every record overload from here down forwards to the shared YExcel.Record teardown by a
        // plain pointer cast, so the record part must lie at offset zero of each type, and no
        // type-specific cleanup runs.
        destroy((YExcel.Record*)c);
    }

    internal static unsafe void destroy(YExcel.YEOF* c)
    {
        destroy((YExcel.Record*)c);
    }

    internal static unsafe void destroy(YExcel.Workbook.Window1* c)
    {
        destroy((YExcel.Record*)c);
    }

    internal static unsafe void destroy(YExcel.Workbook.XF* c)
    {
        destroy((YExcel.Record*)c);
    }

    internal static unsafe void destroy(YExcel.Worksheet.Dimensions* c)
    {
        destroy((YExcel.Record*)c);
    }

    internal static unsafe void destroy(YExcel.Worksheet.Window2* c)
    {
        destroy((YExcel.Record*)c);
    }

    internal static unsafe void destroy(YExcel.Worksheet.ColInfo* c)
    {
        destroy((YExcel.Record*)c);
    }

    internal static unsafe void destroy(YExcel.Worksheet.CellTable.RowBlock.CellBlock.Blank* c)
    {
        destroy((YExcel.Record*)c);
    }

    internal static unsafe void destroy(YExcel.Worksheet.CellTable.RowBlock.CellBlock.BoolErr* c)
    {
        destroy((YExcel.Record*)c);
    }

    internal static unsafe void destroy(YExcel.Worksheet.CellTable.RowBlock.CellBlock.LabelSST* c)
    {
        destroy((YExcel.Record*)c);
    }

    internal static unsafe void destroy(YExcel.Worksheet.CellTable.RowBlock.CellBlock.Number* c)
    {
        destroy((YExcel.Record*)c);
    }

    internal static unsafe void destroy(YExcel.Worksheet.CellTable.RowBlock.CellBlock.RK* c)
    {
        destroy((YExcel.Record*)c);
    }

    internal static unsafe void destroy(YExcel.Worksheet.CellTable.RowBlock.CellBlock.Formula.Table* c)
    {
        destroy((YExcel.Record*)c);
    }

    internal static unsafe void destroy(YExcel.Worksheet.CellTable.RowBlock.Row* c)
    {
        destroy((YExcel.Record*)c);
    }

    internal static int intToRK(int value)
    {
        // Shifts the integer up two bits and sets bit 1, leaving bit 0 clear; for value 5 that is
        // 5 << 2 = 20, then 20 | 2 = 22. The shift drops the top two bits, so only values from
        // -536870912 to 536870911 come back unchanged when decoded by an arithmetic right shift of
        // two.
        return (value << 2) | 2;
    }

    internal static bool hasAtMostTwoDecimals(double value)
    {
        // Compares the value truncated at two and at four decimal places: for 1.25 both sides are
        // 12500 and the result is true; for 1.234 the left side is 123 * 100 = 12300 while the
        // right side is 12340, so the result is false. Only the third and fourth decimals are
        // examined, and both products must fit in an int.
        return (int)(value * 100.0) * 100 == (int)(value * 10000.0);
    }

    internal static unsafe int cellType(YExcel.BasicExcelCell* c)
    {
        // Reads the leading int of the cell as its type code, so the type field must stay the
        // first member of BasicExcelCell.
        return *(int*)(c);
    }

    internal static unsafe void setString(YExcel.BasicExcelCell* c, sbyte* str)
    {
        // The overload is picked by character width: a narrow sbyte string goes to
        // setNarrowString, while the char overload below goes to setWideString.
        setNarrowString(c, str);
    }

    internal static unsafe void setString(YExcel.BasicExcelCell* c, char* str)
    {
        setWideString(c, str);
    }

    internal static unsafe void resize(std.vector_char* c, ulong _Newsize)
    {
        // Each resize overload passes the zero of its own element type as the fill value: (sbyte)0
        // here, with 0u and '\0' in the two overloads below.
        resize(c, _Newsize, (sbyte)0);
    }

    internal static unsafe void resize(std.vector_uint* c, ulong _Newsize)
    {
        resize(c, _Newsize, 0u);
    }

    internal static unsafe void resize(std.vector_wchar_t* c, ulong _Newsize)
    {
        resize(c, _Newsize, '\0');
    }

    /// <summary>
    /// Makes c point at p and records one more holder of the block, whose reference count is its
    /// leading int. c is returned so that calls can be chained.
    /// </summary>
    internal static unsafe RefCount.CellBlockRef* makeReference(RefCount.CellBlockRef* c, YExcel.Worksheet.CellTable.RowBlock.CellBlock* p)
    {
        *(long*)c = (long)p;
        // A null block leaves c as an empty reference and touches no count; otherwise the count
        // rises by one, for example from 1 to 2 when a second reference is made. Nothing in this
        // method lowers the count.
        if (p != null)
        {
            *(int*)(p) = *(int*)(p) + 1;
        }
        return c;
    }

    internal static unsafe YExcel.Worksheet.CellTable.RowBlock.CellBlock* getCellBlock(RefCount.CellBlockRef* c)
    {
        // Returns the stored pointer without changing the block's reference count;
        // getConstCellBlock below performs exactly the same read.
        return (YExcel.Worksheet.CellTable.RowBlock.CellBlock*)(*(long*)(c));
    }

    internal static unsafe YExcel.Worksheet.CellTable.RowBlock.CellBlock* getConstCellBlock(RefCount.CellBlockRef* c)
    {
        return (YExcel.Worksheet.CellTable.RowBlock.CellBlock*)(*(long*)(c));
    }

    internal static unsafe void destroy(std.fg* c)
    {
        // Like the other std destroy overloads in this class, this passes the value held in the
        // first eight bytes of c to delete and leaves c's own memory alone.
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.fi* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.fj* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.fl* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.fn* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.fp* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.fr* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.ft* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.fv* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.fx* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.fz* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.gb* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.gd* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.gf* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.gh* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.gj* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.gl* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.gn* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.gp* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.fe* c)
    {
        // Tears down through the vector_char overload by a plain cast, so the vector must sit at
        // the start of the object; unwrap(std.fe*) relies on the same layout.
        destroy((std.vector_char*)c);
    }

    internal static unsafe void destroy(std.gq* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.ff* c)
    {
        // Same as the overload above, but through the vector_wchar_t overload, matching the layout
        // that unwrap(std.ff*) assumes.
        destroy((std.vector_wchar_t*)c);
    }

    internal static unsafe void destroy(std.gr* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.gt* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.gw* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void deallocate(std.allocator_uint* c, uint* _Ptr, ulong count)
    {
        // As with every deallocate overload here, the count argument is ignored and the block is
        // freed in a single call.
        delete((void*)_Ptr);
    }

    internal static unsafe void destroy(std.gz* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void deallocate(std.allocator_LargeString* c, YExcel.LargeString* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void deallocate(std.allocator_ushort* c, ushort* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void deallocate(std.allocator_Font* c, YExcel.Workbook.Font* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void deallocate(std.allocator_XF* c, YExcel.Workbook.XF* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void deallocate(std.allocator_Style* c, YExcel.Workbook.Style* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void deallocate(std.allocator_BoundSheet* c, YExcel.Workbook.BoundSheet* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void deallocate(std.allocator_ColInfo* c, YExcel.Worksheet.ColInfo* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void deallocate(std.allocator_CellBlockRef* c, RefCount.CellBlockRef* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void deallocate(std.allocator_RowBlock* c, YExcel.Worksheet.CellTable.RowBlock* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void deallocate(std.allocator_MergedCell* c, YExcel.Worksheet.MergedCells.MergedCell* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void deallocate(std.gm* c, RefCount.fb* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe bool isLess(std.less_vector_char* c, std.vector_char* _Left, std.vector_char* _Right)
    {
        // The comparator object c is not read; the ordering comes entirely from the two-vector
        // isLess overload.
        return isLess(_Left, _Right);
    }

    internal static unsafe bool isLess(std.less_vector_wchar_t* c, std.vector_wchar_t* _Left, std.vector_wchar_t* _Right)
    {
        return isLess(_Left, _Right);
    }

    internal static unsafe void deallocate(std.allocator_XFRK* c, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void deallocate(std.allocator_Row* c, YExcel.Worksheet.CellTable.RowBlock.Row* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void deallocate(std.allocator_Worksheet* c, YExcel.Worksheet* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void deallocate(std.go* c, std.ef* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.gu._Node** leftLink(std.gu._Node* _Pnode)
    {
        // Returns the node's own address reinterpreted as a link slot, so the link this names must
        // be the node's first pointer field.
        return (std.gu._Node**)(_Pnode);
    }

    internal static unsafe std.vector_char* unwrap(std.fe* _Val)
    {
        // This is a cast only: the vector is taken to start at the wrapper's address, and no copy
        // is made.
        return (std.vector_char*)_Val;
    }

    internal static unsafe void deallocate(std.hl* c, std.gu._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.dx.const_iterator* preIncrement(std.dx.const_iterator* c)
    {
        // Moves the iterator in place and then returns the same pointer, matching prefix ++ so the
        // caller sees the already-advanced position.
        increment(c);
        return c;
    }

    internal static unsafe std.dx.const_iterator* preDecrement(std.dx.const_iterator* c)
    {
        // Mirror of preIncrement: steps back in place and returns the same iterator.
        decrement(c);
        return c;
    }

    internal static unsafe std.gv._Node** leftLink(std.gv._Node* _Pnode)
    {
        return (std.gv._Node**)(_Pnode);
    }

    internal static unsafe std.vector_wchar_t* unwrap(std.ff* _Val)
    {
        return (std.vector_wchar_t*)_Val;
    }

    internal static unsafe void deallocate(std.hn* c, std.gv._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.dy.const_iterator* preIncrement(std.dy.const_iterator* c)
    {
        increment(c);
        return c;
    }

    internal static unsafe std.dy.const_iterator* preDecrement(std.dy.const_iterator* c)
    {
        decrement(c);
        return c;
    }

    internal static unsafe void deallocate(std.allocator_BasicExcelCell* c, YExcel.BasicExcelCell* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void construct(std.allocator_LargeString* c, YExcel.LargeString* _Ptr, YExcel.LargeString* _Val)
    {
        // Tracks whether the copy finished; it is set only after copy returns, so an exception
        // from copy leaves it false for the finally block.
        bool constructed = false;
        try
        {
            // A null target skips the copy but still counts as constructed, so no cleanup runs for
            // it.
            if (_Ptr != null)
            {
                copy(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            // Runs only when copy threw. It calls the two-argument delete, which has an empty
            // body, so no memory is freed here and the exception continues to the caller.
            if (!constructed) { delete(_Ptr, _Ptr); }
        }
    }

    internal static unsafe void construct(std.allocator_Font* c, YExcel.Workbook.Font* _Ptr, YExcel.Workbook.Font* _Val)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                // Same guarded-copy pattern as the LargeString construct above.
                copy(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete(_Ptr, _Ptr); }
        }
    }

    internal static unsafe void construct(std.allocator_XF* c, YExcel.Workbook.XF* _Ptr, YExcel.Workbook.XF* _Val)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                copy(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete(_Ptr, _Ptr); }
        }
    }

    internal static unsafe void construct(std.allocator_Style* c, YExcel.Workbook.Style* _Ptr, YExcel.Workbook.Style* _Val)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                copy(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete(_Ptr, _Ptr); }
        }
    }

    internal static unsafe void construct(std.allocator_BoundSheet* c, YExcel.Workbook.BoundSheet* _Ptr, YExcel.Workbook.BoundSheet* _Val)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                copy(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete(_Ptr, _Ptr); }
        }
    }

    internal static unsafe void construct(std.allocator_ColInfo* c, YExcel.Worksheet.ColInfo* _Ptr, YExcel.Worksheet.ColInfo* _Val)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                copy(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete(_Ptr, _Ptr); }
        }
    }

    internal static unsafe void construct(std.allocator_Row* c, YExcel.Worksheet.CellTable.RowBlock.Row* _Ptr, YExcel.Worksheet.CellTable.RowBlock.Row* _Val)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                // Same guarded-copy pattern; only the element type differs.
                copy(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete(_Ptr, _Ptr); }
        }
    }

    internal static unsafe void construct(std.allocator_RowBlock* c, YExcel.Worksheet.CellTable.RowBlock* _Ptr, YExcel.Worksheet.CellTable.RowBlock* _Val)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                copy(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete(_Ptr, _Ptr); }
        }
    }

    internal static unsafe void construct(std.allocator_Worksheet* c, YExcel.Worksheet* _Ptr, YExcel.Worksheet* _Val)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                copy(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete(_Ptr, _Ptr); }
        }
    }

    internal static unsafe void construct(std.go* c, std.ef* _Ptr, std.ef* _Val)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                copy(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete(_Ptr, _Ptr); }
        }
    }

    internal static unsafe void construct(std.allocator_BasicExcelCell* c, YExcel.BasicExcelCell* _Ptr, YExcel.BasicExcelCell* _Val)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                copy(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete(_Ptr, _Ptr); }
        }
    }

    internal static unsafe void swap(sbyte* _Left, sbyte* _Right)
    {
        // Equal addresses skip the exchange, since swapping a byte with itself changes nothing;
        // otherwise, for *_Left = 3 and *_Right = 7, the bytes end up as 7 and 3.
        if (_Left != _Right)
        {
            sbyte tmp = *_Left;
            *_Left = *_Right;
            *_Right = tmp;
        }
    }

    /// <summary>
    /// Empty body: the two-argument delete used by the construct and attachProxy cleanup paths
    /// releases nothing.
    /// </summary>
    internal static unsafe void delete(void* c, void* f)
    {
    }

    internal static unsafe void destroy(std.locale.facet* c)
    {
        // Forwards to destroyFacetBase; no facet-specific cleanup runs here.
        destroyFacetBase(c);
    }

    /// <summary>
    /// A null p is ignored and free is not called.
    /// </summary>
    internal static unsafe void release(void* p)
    {
        if (p != null)
        {
            free(p);
        }
    }

    internal static unsafe AcDbObjectId* setNull(AcDbObjectId* c)
    {
        *(long*)c = 0;
        // Returns c after its first eight bytes have been zeroed, so the caller can chain on the
        // cleared id.
        return c;
    }

    internal static unsafe bool isLess(std.less_AcDbObjectId* c, AcDbObjectId* _Left, AcDbObjectId* _Right)
    {
        // The comparator object c is not read. The left id's raw first eight bytes, and the right
        // id's first eight bytes cast to a stub pointer, go to c5ObjIdIsLessThan, which decides
        // the order.
        return c5ObjIdIsLessThan(*(long*)_Left, (AcDbStub*)*(long*)_Right);
    }

    internal static unsafe std.jl._Node** leftLink(std.jl._Node* _Pnode)
    {
        return (std.jl._Node**)(_Pnode);
    }

    internal static unsafe AcDbObjectId* unwrap(std.jk* _Val)
    {
        return (AcDbObjectId*)_Val;
    }

    internal static unsafe std.jc.const_iterator* preIncrement(std.jc.const_iterator* c)
    {
        increment(c);
        return c;
    }

    internal static unsafe std.jc.const_iterator* preDecrement(std.jc.const_iterator* c)
    {
        decrement(c);
        return c;
    }

    internal static unsafe void deallocate(std.ju* c, std.jl._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.jv._Node** leftLink(std.jv._Node* _Pnode)
    {
        return (std.jv._Node**)(_Pnode);
    }

    internal static unsafe void deallocate(std.jw* c, std.jv._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.jd.const_iterator* preIncrement(std.jd.const_iterator* c)
    {
        increment(c);
        return c;
    }

    internal static unsafe AcDbObjectId* unwrap(std.jy* _Val)
    {
        return (AcDbObjectId*)_Val;
    }

    internal static unsafe std.w.const_iterator* preIncrement(std.w.const_iterator* c)
    {
        increment(c);
        return c;
    }

    internal static unsafe void destroy(std.ke* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe std.kf._Node** leftLink(std.kf._Node* _Pnode)
    {
        return (std.kf._Node**)(_Pnode);
    }

    internal static unsafe void deallocate(std.kg* c, std.kf._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.jg.const_iterator* preIncrement(std.jg.const_iterator* c)
    {
        increment(c);
        return c;
    }

    internal static unsafe void deallocate(std.kb* c, std.ka._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.w.const_iterator* preDecrement(std.w.const_iterator* c)
    {
        decrement(c);
        return c;
    }

    internal static unsafe std.ka._Node** leftLink(std.ka._Node* _Pnode)
    {
        return (std.ka._Node**)(_Pnode);
    }

    internal static unsafe AcApDocument** unwrap(std.jt* _Val)
    {
        return (AcApDocument**)_Val;
    }

    internal static unsafe bool isLess(std.less_AcApDocument_ptr* c, AcApDocument** _Left, AcApDocument** _Right)
    {
        // Orders documents by pointer address compared as unsigned 64-bit numbers, so the order
        // has no relation to document contents, and two entries are equal only when they hold the
        // same address.
        return (ulong)*_Left < (ulong)*_Right;
    }

    internal static unsafe void destroy(std.kn* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void deallocate(std.allocator_int* c, int* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void destroy(std.ko* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void deallocate(std.allocator_double* c, double* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe AcApDocManager* documentManager(CMenuReactor* c)
    {
        // The reactor pointer c is not read; every reactor gets the same result from
        // acDocManagerPtr.
        return acDocManagerPtr();
    }

    internal static unsafe void destroy(std.kv* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.kw* c)
    {
        delete(*(long*)c);
    }

    /// <summary>
    /// Only the container pointer c is used; _Parg and _Al are ignored.
    /// </summary>
    internal static unsafe std.jl* attachProxy(std.jl* c, std.less_AcDbObjectId* _Parg, std.jx* _Al)
    {
        void* memory;
        std._Aux_cont* proxy;
        // Allocates eight bytes, exactly one pointer, to serve as the proxy object.
        memory = @new(8);
        bool constructed = false;
        try
        {
            // A non-null block gets a back pointer to the container c in its single field.
            if (memory != null)
            {
                *(long*)(memory) = (long)(c);
                proxy = (std._Aux_cont*)(memory);
            }
            else
            {
                // When allocation returns null, the proxy stays null, and the container's first
                // field is later set to null rather than left unset.
                proxy = null;
            }
            constructed = true;
        }
        finally
        {
            // constructed is set on both branches, so this cleanup runs only if an exception
            // escapes before that assignment; it uses the two-argument delete, which has an empty
            // body.
            if (!constructed) { delete(memory, memory); }
        }
        *(long*)(c) = (long)(proxy);
        // By this point c's first field holds the proxy and the proxy holds c, so the container
        // and its proxy point at each other.
        return c;
    }

    /// <summary>
    /// Sets up the proxy the same way as attachProxy for std.jl, here for std.jv.
    /// </summary>
    internal static unsafe std.jv* attachProxy(std.jv* c, std.less_AcDbObjectId* _Parg, std.kx* _Al)
    {
        void* memory;
        std._Aux_cont* proxy;
        memory = @new(8);
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                *(long*)(memory) = (long)(c);
                proxy = (std._Aux_cont*)(memory);
            }
            else
            {
                proxy = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete(memory, memory); }
        }
        *(long*)(c) = (long)(proxy);
        return c;
    }

    internal static unsafe void destroy(std.ky* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe CRuntimeClass* docDlgBaseClass()
    {
        // Reports the CAcUiDialog runtime class as this dialog's base, the same answer
        // kuDlgBaseClass and ouDlgBaseClass give.
        return acUiDialogRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* getMessageMap(CDocDlg* c)
    {
        // c is not read, so every instance gets the one class-wide message map.
        return docDlgMessageMap();
    }

    internal static unsafe long onKeepFocus(CDocDlg* c, ulong wParam, long lParam)
    {
        // Returns 1 without reading wParam or lParam, so the answer is the same on every call.
        return 1;
    }

    internal static unsafe void destroy(std.lm* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void destroy(std.lo* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe bool isLess(std.less_int* c, int* _Left, int* _Right)
    {
        return *_Left < *_Right;
    }

    internal static unsafe bool isLess(std.less_CString* c, ATL.CStringT* _Left, ATL.CStringT* _Right)
    {
        // Only a negative compare result counts as less, so equal strings give false in both
        // directions and the ordering stays strict; the comparator object c is not read.
        return compare(_Left, getString((ATL.CSimpleStringT*)(_Right))) < 0;
    }

    internal static unsafe int* unwrap(std.lj* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe std.lp._Node** leftLink(std.lp._Node* _Pnode)
    {
        return (std.lp._Node**)(_Pnode);
    }

    internal static unsafe ATL.CStringT* unwrap(std.ll* _Val)
    {
        return (ATL.CStringT*)_Val;
    }

    internal static unsafe void deallocate(std.lu* c, std.lp._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.lq._Node** leftLink(std.lq._Node* _Pnode)
    {
        return (std.lq._Node**)(_Pnode);
    }

    internal static unsafe int* unwrap(std.ln* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe void deallocate(std.lw* c, std.lq._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.jg.const_iterator* preDecrement(std.jg.const_iterator* c)
    {
        decrement(c);
        return c;
    }

    internal static unsafe std.lc.const_iterator* preIncrement(std.lc.const_iterator* c)
    {
        increment(c);
        return c;
    }

    internal static unsafe std.ld.const_iterator* preIncrement(std.ld.const_iterator* c)
    {
        increment(c);
        return c;
    }

    internal static unsafe std.ld.const_iterator* preDecrement(std.ld.const_iterator* c)
    {
        decrement(c);
        return c;
    }

    /// <summary>
    /// Sets up the proxy the same way as attachProxy for std.jl, here for std.kf.
    /// </summary>
    internal static unsafe std.kf* attachProxy(std.kf* c, std.less_int* _Parg, std.lk* _Al)
    {
        void* memory;
        std._Aux_cont* proxy;
        memory = @new(8);
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                *(long*)(memory) = (long)(c);
                proxy = (std._Aux_cont*)(memory);
            }
            else
            {
                proxy = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete(memory, memory); }
        }
        *(long*)(c) = (long)(proxy);
        return c;
    }

    internal static unsafe CRuntimeClass* kuDlgBaseClass()
    {
        return acUiDialogRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* getMessageMap(CKUDlg* c)
    {
        // As with the CDocDlg version, c is not read and the class-wide map is returned.
        return kuDlgMessageMap();
    }

    internal static unsafe long onKeepFocus(CKUDlg* c, ulong wParam, long lParam)
    {
        return 1;
    }

    internal static unsafe void destroy(std.mj* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe std.mk._Node** leftLink(std.mk._Node* _Pnode)
    {
        return (std.mk._Node**)(_Pnode);
    }

    internal static unsafe void deallocate(std.ml* c, std.mk._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.mg.const_iterator* preIncrement(std.mg.const_iterator* c)
    {
        increment(c);
        return c;
    }

    internal static double abs(double _X)
    {
        // Delegates to System.Math.Abs, which returns NaN for a NaN input.
        return System.Math.Abs(_X);
    }

    internal static unsafe double* asDblArray(AcGePoint3d* pnt)
    {
        // Treats the point as consecutive doubles without copying, so indices 0, 1 and 2 read x, y
        // and z in place, and writes through the result change the point.
        return (double*)(pnt);
    }

    internal static unsafe CRuntimeClass* ouDlgBaseClass()
    {
        return acUiDialogRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* getMessageMap(COUDlg* c)
    {
        return ouDlgMessageMap();
    }

    internal static unsafe long onKeepFocus(COUDlg* c, ulong wParam, long lParam)
    {
        return 1;
    }

    /// <summary>
    /// Registers releaseKonek with _atexit_m so it runs when the module shuts down.
    /// </summary>
    internal static unsafe void initModule()
    {
        _atexit_m(&releaseKonek);
    }

    /// <summary>
    /// These are the base-node casts, and each one returns null. A node of the matching type
    /// answers with itself instead, as toText, toUnknown and toDocument show.
    /// </summary>
    internal static unsafe TiXmlDocument* toDocument(TiXmlNode* c)
    {
        return null;
    }

    internal static unsafe TiXmlElement* toElement(TiXmlNode* c)
    {
        return null;
    }

    internal static unsafe TiXmlComment* toComment(TiXmlNode* c)
    {
        return null;
    }

    internal static unsafe TiXmlUnknown* toUnknown(TiXmlNode* c)
    {
        return null;
    }

    internal static unsafe TiXmlText* toText(TiXmlNode* c)
    {
        return null;
    }

    internal static unsafe TiXmlDeclaration* toDeclaration(TiXmlNode* c)
    {
        return null;
    }

    internal static unsafe TiXmlDocument* toConstDocument(TiXmlNode* c)
    {
        return null;
    }

    internal static unsafe TiXmlElement* toConstElement(TiXmlNode* c)
    {
        return null;
    }

    internal static unsafe TiXmlComment* toConstComment(TiXmlNode* c)
    {
        return null;
    }

    internal static unsafe TiXmlUnknown* toConstUnknown(TiXmlNode* c)
    {
        return null;
    }

    internal static unsafe TiXmlText* toConstText(TiXmlNode* c)
    {
        return null;
    }

    internal static unsafe TiXmlDeclaration* toConstDeclaration(TiXmlNode* c)
    {
        return null;
    }

    internal static unsafe TiXmlText* toText(TiXmlText* c)
    {
        return c;
    }

    internal static unsafe TiXmlText* toConstText(TiXmlText* c)
    {
        return c;
    }

    internal static unsafe TiXmlUnknown* toUnknown(TiXmlUnknown* c)
    {
        return c;
    }

    internal static unsafe TiXmlUnknown* toConstUnknown(TiXmlUnknown* c)
    {
        return c;
    }

    internal static unsafe TiXmlDocument* toDocument(TiXmlDocument* c)
    {
        return c;
    }

    internal static unsafe TiXmlDocument* toConstDocument(TiXmlDocument* c)
    {
        return c;
    }

    internal static unsafe TiXmlHandle* makeHandle(TiXmlHandle* c, TiXmlNode* _node)
    {
        *(long*)c = (long)_node;
        // Returns c after its first field has been set to _node; a null node yields a handle that
        // holds null.
        return c;
    }

    internal static double pow(double _X, int _Y)
    {
        uint num;
        // Works on the exponent's magnitude. For int.MinValue, the negation in the default
        // unchecked context stays int.MinValue, yet the cast to uint still gives 2147483648, the
        // true magnitude.
        if (_Y >= 0)
        {
            num = (uint)_Y;
        }
        else
        {
            num = (uint)(-_Y);
        }

        double result = 1.0;

        // Square-and-multiply over the exponent's bits from lowest to highest: for 3 to the 5th
        // (binary 101), result becomes 3, is left alone while _X squares to 9 and then 81, and
        // finally becomes 243.
        for (; ; )
        {
            if ((num & 1) != 0)
            {
                result *= _X;
            }

            num >>= 1;
            // Stopping before the last squaring avoids a product that would never be used; an
            // exponent of 0 leaves result at 1.0.
            if (num == 0)
            {
                break;
            }

            _X *= _X;
        }
        // A negative exponent returns the reciprocal, so pow(2, -2) is 1 / 4 = 0.25, and a zero
        // base then gives positive infinity under IEEE division.
        return (_Y < 0) ? 1.0/result : result;
    }

    /// <summary>
    /// A zero handle means there is nothing to release, so it is never passed to freeHandle.
    /// </summary>
    internal static unsafe void releaseHandle(System.Runtime.InteropServices.GCHandle* c)
    {
        // The handle's first eight bytes are read as an unsigned value, and zero is the only value
        // skipped.
        ulong handle = (ulong)(*(long*)c);
        if (handle != 0UL)
        {
            freeHandle(handle);
        }
    }

    internal static double roundToNDP(double val, int numDP)
    {
        // The scale factor is 10 to the power numDP, computed with the integer-exponent pow above.
        double num = pow(10.0, numDP);
        double scaled = num * val;
        int rounded;
        // Rounds halves away from zero: 1.25 with numDP 1 scales to 12.5, adding 0.5 gives 13, and
        // the result is 1.3; -1.25 scales to -12.5, subtracting 0.5 gives -13, and the result is
        // -1.3.
        if (scaled < 0.0)
        {
            rounded = (int)(scaled - 0.5);
        }
        else
        {
            // The int cast truncates toward zero, which is why the half is added before it; the
            // scaled value must stay within int range, about plus or minus 2.1 billion.
            rounded = (int)(scaled + 0.5);
        }

        // Dividing by the same factor restores the magnitude; the result is the nearest double to
        // the rounded value, so 1.3 is itself stored approximately.
        return rounded / num;
    }
}
