internal partial class Module1
{
    /// <summary>
    /// Builds the XML output, then returns 0 (kRetOK) to report success to the host.
    /// </summary>
    internal static unsafe AcRx.AppRetCode bma(CTELBETOApp* c, void* pkt)
    {
        makeXML();
        return (AcRx.AppRetCode)0;
    }

    internal static unsafe void bmb(CTELBETOApp* c)
    {
    }

    internal static void bmc()
    {
        getKonek();
    }

    internal static void bme()
    {
    }

    internal static unsafe void bmm(CZonaDlg* c)
    {
        ece((CAcUiDialog*)c);
    }

    /// <summary>
    /// Frees the buffer whose address is held in the container's first field. The one-line
    /// delete(*(long*)c) helpers below do the same for their own container types.
    /// </summary>
    internal static unsafe void bmp(std.bs* c)
    {
        delete(*(long*)c);
    }

    /// <summary>
    /// Releases storage only; no element is destroyed here. The other three-argument delete helpers
    /// behave the same way.
    /// </summary>
    internal static unsafe void bmq(std.bt* c, AcDbObjectId* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void bmu(void* p)
    {
        delete(p);
    }

    /// <summary>
    /// These handlers do nothing and return 0 (kRetOK) for every message they receive.
    /// </summary>
    internal static unsafe AcRx.AppRetCode bng(AcRxDbxApp* c, void* pkt)
    {
        return (AcRx.AppRetCode)0;
    }

    internal static unsafe AcRx.AppRetCode bnh(AcRxDbxApp* c, void* pkt)
    {
        return (AcRx.AppRetCode)0;
    }

    internal static unsafe AcRx.AppRetCode bni(AcRxDbxApp* c, void* pkt)
    {
        return (AcRx.AppRetCode)0;
    }

    internal static unsafe AcRx.AppRetCode bnj(AcRxDbxApp* c, void* pkt)
    {
        return (AcRx.AppRetCode)0;
    }

    internal static unsafe AcRx.AppRetCode bnk(AcRxDbxApp* c, void* pkt)
    {
        return (AcRx.AppRetCode)0;
    }

    internal static unsafe AcRx.AppRetCode bnl(AcRxDbxApp* c, void* pkt)
    {
        return (AcRx.AppRetCode)0;
    }

    internal static unsafe AcRx.AppRetCode bnm(AcRxDbxApp* c, void* pkt)
    {
        return (AcRx.AppRetCode)0;
    }

    internal static unsafe AcRx.AppRetCode bnn(AcRxDbxApp* c, void* pkt)
    {
        return (AcRx.AppRetCode)0;
    }

    internal static unsafe AcRx.AppRetCode bno(AcRxDbxApp* c, void* pkt)
    {
        return (AcRx.AppRetCode)0;
    }

    internal static unsafe AcRx.AppRetCode bnp(AcRxDbxApp* c, void* pkt)
    {
        return (AcRx.AppRetCode)0;
    }

    internal static unsafe void bnu(CObject* c, CArchive* ar)
    {
    }

    internal static unsafe void bnv(CObject* c)
    {
    }

    internal static unsafe void bnw(CObject* c, CDumpContext* dc)
    {
    }

    internal static unsafe void bnx(CWnd* c, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Each record type's cleanup runs the base Record cleanup. The cast relies on the Record part
    /// sitting at the start of each of these types.
    /// </summary>
    internal static unsafe void bol(YExcel.BOF* c)
    {
        bof((YExcel.Record*)c);
    }

    internal static unsafe void bop(YExcel.YEOF* c)
    {
        bof((YExcel.Record*)c);
    }

    internal static unsafe void bpd(YExcel.Workbook.Window1* c)
    {
        bof((YExcel.Record*)c);
    }

    internal static unsafe void bpi(YExcel.Workbook.XF* c)
    {
        bof((YExcel.Record*)c);
    }

    internal static unsafe void brh(YExcel.Worksheet.Dimensions* c)
    {
        bof((YExcel.Record*)c);
    }

    internal static unsafe void brj(YExcel.Worksheet.Window2* c)
    {
        bof((YExcel.Record*)c);
    }

    internal static unsafe void brw(YExcel.Worksheet.ColInfo* c)
    {
        bof((YExcel.Record*)c);
    }

    internal static unsafe void bsi(YExcel.Worksheet.CellTable.RowBlock.CellBlock.Blank* c)
    {
        bof((YExcel.Record*)c);
    }

    internal static unsafe void bsn(YExcel.Worksheet.CellTable.RowBlock.CellBlock.BoolErr* c)
    {
        bof((YExcel.Record*)c);
    }

    internal static unsafe void bss(YExcel.Worksheet.CellTable.RowBlock.CellBlock.LabelSST* c)
    {
        bof((YExcel.Record*)c);
    }

    internal static unsafe void btn(YExcel.Worksheet.CellTable.RowBlock.CellBlock.Number* c)
    {
        bof((YExcel.Record*)c);
    }

    internal static unsafe void bts(YExcel.Worksheet.CellTable.RowBlock.CellBlock.RK* c)
    {
        bof((YExcel.Record*)c);
    }

    internal static unsafe void bua(YExcel.Worksheet.CellTable.RowBlock.CellBlock.Formula.Table* c)
    {
        bof((YExcel.Record*)c);
    }

    internal static unsafe void bvk(YExcel.Worksheet.CellTable.RowBlock.Row* c)
    {
        bof((YExcel.Record*)c);
    }

    internal static int bwr(int value)
    {
        // Shifts value left two bits and sets bit 1, so 5 gives 22. The top two bits of value are
        // lost, so only values from -2^29 to 2^29 - 1 keep their size.
        return (value << 2) | 2;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool bws(double value)
    {
        // True when value has at most two decimal places. For 1.25 both sides are 12500. For 1.255
        // the left side is 12500 and the right side is 12550.
        return (int)(value * 100.0) * 100 == (int)(value * 10000.0);
    }

    /// <summary>
    /// Returns the cell's leading int.
    /// </summary>
    internal static unsafe int bxw(YExcel.BasicExcelCell* c)
    {
        return *(int*)(c);
    }

    /// <summary>
    /// The sbyte overload handles narrow strings and the char overload handles wide ones, and each
    /// passes the string to its own writer.
    /// </summary>
    internal static unsafe void byb(YExcel.BasicExcelCell* c, sbyte* str)
    {
        byf(c, str);
    }

    internal static unsafe void byb(YExcel.BasicExcelCell* c, char* str)
    {
        byg(c, str);
    }

    /// <summary>
    /// Resizes the container, filling any new elements with zero.
    /// </summary>
    internal static unsafe void byp(std.ec* c, ulong _Newsize)
    {
        byp(c, _Newsize, (sbyte)0);
    }

    internal static unsafe void byx(std.eh* c, ulong _Newsize)
    {
        byx(c, _Newsize, 0u);
    }

    internal static unsafe void bzf(std.ei* c, ulong _Newsize)
    {
        bzf(c, _Newsize, '\0');
    }

    /// <summary>
    /// Points c at p and takes one reference by adding one to the count held in p's leading int. A
    /// null p is stored without taking any count.
    /// </summary>
    internal static unsafe RefCount.ew* cco(RefCount.ew* c, YExcel.Worksheet.CellTable.RowBlock.CellBlock* p)
    {
        *(long*)c = (long)p;
        if (p != null)
        {
            *(int*)(p) = *(int*)(p) + 1;
        }
        return c;
    }

    /// <summary>
    /// Neither this accessor nor the next one changes the reference count.
    /// </summary>
    internal static unsafe YExcel.Worksheet.CellTable.RowBlock.CellBlock* ccq(RefCount.ew* c)
    {
        return (YExcel.Worksheet.CellTable.RowBlock.CellBlock*)(*(long*)(c));
    }

    internal static unsafe YExcel.Worksheet.CellTable.RowBlock.CellBlock* ccr(RefCount.ew* c)
    {
        return (YExcel.Worksheet.CellTable.RowBlock.CellBlock*)(*(long*)(c));
    }

    internal static unsafe void cdl(std.fg* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cdm(std.fi* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cdn(std.fj* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cdo(std.fl* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cdp(std.fn* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cdq(std.fp* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cdr(std.fr* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cds(std.ft* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cdt(std.fv* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cdu(std.fx* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cdv(std.fz* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cdw(std.gb* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cdx(std.gd* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cdy(std.gf* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cdz(std.gh* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cea(std.gj* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void ceb(std.gl* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cec(std.gn* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void ced(std.gp* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cee(std.fe* c)
    {
        byl((std.ec*)c);
    }

    internal static unsafe void cef(std.gq* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void ceg(std.ff* c)
    {
        bzc((std.ei*)c);
    }

    internal static unsafe void ceh(std.gr* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cei(std.gt* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cet(std.gw* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cfa(std.fh* c, uint* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void cfi(std.gz* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void cfp(std.fk* c, YExcel.LargeString* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void cfx(std.fm* c, ushort* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void cge(std.fo* c, YExcel.Workbook.Font* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void cgl(std.fq* c, YExcel.Workbook.XF* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void cgs(std.fs* c, YExcel.Workbook.Style* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void che(std.fw* c, YExcel.Workbook.BoundSheet* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void chm(std.fy* c, YExcel.Worksheet.ColInfo* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void cia(std.ge* c, RefCount.ew* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void cih(std.gg* c, YExcel.Worksheet.CellTable.RowBlock* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void cio(std.gi* c, YExcel.Worksheet.MergedCells.MergedCell* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void cjc(std.gm* c, RefCount.fb* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cjk(std.ea* c, std.ec* _Left, std.ec* _Right)
    {
        return crv(_Left, _Right);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cjq(std.eb* c, std.ei* _Left, std.ei* _Right)
    {
        return crw(_Left, _Right);
    }

    internal static unsafe void clq(std.ga* c, YExcel.Worksheet.CellTable.RowBlock.CellBlock.MulRK.XFRK* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void clx(std.gc* c, YExcel.Worksheet.CellTable.RowBlock.Row* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void cmi(std.gk* c, YExcel.Worksheet* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void cmn(std.go* c, std.ef* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Reads a node as a pointer to its first link. This only works because that link sits at
    /// offset zero.
    /// </summary>
    internal static unsafe std.gu._Node** cmt(std.gu._Node* _Pnode)
    {
        return (std.gu._Node**)(_Pnode);
    }

    /// <summary>
    /// Casts the stored value to the element type it wraps.
    /// </summary>
    internal static unsafe std.ec* cna(std.fe* _Val)
    {
        return (std.ec*)_Val;
    }

    internal static unsafe void cnb(std.hl* c, std.gu._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Steps the iterator in place and returns the same iterator, as prefix ++ or -- would, so
    /// calls can be chained.
    /// </summary>
    internal static unsafe std.dx.const_iterator* cnc(std.dx.const_iterator* c)
    {
        cof(c);
        return c;
    }

    internal static unsafe std.dx.const_iterator* cnd(std.dx.const_iterator* c)
    {
        coe(c);
        return c;
    }

    internal static unsafe std.gv._Node** cnf(std.gv._Node* _Pnode)
    {
        return (std.gv._Node**)(_Pnode);
    }

    internal static unsafe std.ei* cnm(std.ff* _Val)
    {
        return (std.ei*)_Val;
    }

    internal static unsafe void cnn(std.hn* c, std.gv._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.dy.const_iterator* cno(std.dy.const_iterator* c)
    {
        con(c);
        return c;
    }

    internal static unsafe std.dy.const_iterator* cnp(std.dy.const_iterator* c)
    {
        com(c);
        return c;
    }

    internal static unsafe void cnv(std.gs* c, YExcel.BasicExcelCell* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Copy-constructs _Val into the storage at _Ptr, and a null _Ptr constructs nothing. If the
    /// copy throws, the finally block calls the two-argument delete, which releases nothing, so the
    /// storage stays with the caller's allocator. The constructors that follow use the same pattern
    /// for their own element types.
    /// </summary>
    internal static unsafe void cul(std.fk* c, YExcel.LargeString* _Ptr, YExcel.LargeString* _Val)
    {
        YExcel.LargeString* target;
        void* memory = (void*)(_Ptr);
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                bow(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete((void*)(target), memory); }
        }
    }

    internal static unsafe void cun(std.fo* c, YExcel.Workbook.Font* _Ptr, YExcel.Workbook.Font* _Val)
    {
        YExcel.Workbook.Font* target;
        void* memory = (void*)(_Ptr);
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                bpr(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete((void*)(target), memory); }
        }
    }

    internal static unsafe void cup(std.fq* c, YExcel.Workbook.XF* _Ptr, YExcel.Workbook.XF* _Val)
    {
        YExcel.Workbook.XF* target;
        void* memory = (void*)(_Ptr);
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                bqc(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete((void*)(target), memory); }
        }
    }

    internal static unsafe void cur(std.fs* c, YExcel.Workbook.Style* _Ptr, YExcel.Workbook.Style* _Val)
    {
        YExcel.Workbook.Style* target;
        void* memory = (void*)(_Ptr);
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                bqg(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete((void*)(target), memory); }
        }
    }

    internal static unsafe void cuu(std.fw* c, YExcel.Workbook.BoundSheet* _Ptr, YExcel.Workbook.BoundSheet* _Val)
    {
        YExcel.Workbook.BoundSheet* target;
        void* memory = (void*)(_Ptr);
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                bqm(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete((void*)(target), memory); }
        }
    }

    internal static unsafe void cuw(std.fy* c, YExcel.Worksheet.ColInfo* _Ptr, YExcel.Worksheet.ColInfo* _Val)
    {
        YExcel.Worksheet.ColInfo* target;
        void* memory = (void*)(_Ptr);
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                bru(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete((void*)(target), memory); }
        }
    }

    internal static unsafe void cuz(std.gc* c, YExcel.Worksheet.CellTable.RowBlock.Row* _Ptr, YExcel.Worksheet.CellTable.RowBlock.Row* _Val)
    {
        YExcel.Worksheet.CellTable.RowBlock.Row* target;
        void* memory = (void*)(_Ptr);
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                bvi(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete((void*)(target), memory); }
        }
    }

    internal static unsafe void cvf(std.gg* c, YExcel.Worksheet.CellTable.RowBlock* _Ptr, YExcel.Worksheet.CellTable.RowBlock* _Val)
    {
        YExcel.Worksheet.CellTable.RowBlock* target;
        void* memory = (void*)(_Ptr);
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                bwc(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete((void*)(target), memory); }
        }
    }

    internal static unsafe void cvi(std.gk* c, YExcel.Worksheet* _Ptr, YExcel.Worksheet* _Val)
    {
        YExcel.Worksheet* target;
        void* memory = (void*)(_Ptr);
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                bre(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete((void*)(target), memory); }
        }
    }

    internal static unsafe void cvl(std.go* c, std.ef* _Ptr, std.ef* _Val)
    {
        std.ef* target;
        void* memory = (void*)(_Ptr);
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                cdg(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete((void*)(target), memory); }
        }
    }

    internal static unsafe void cvo(std.gs* c, YExcel.BasicExcelCell* _Ptr, YExcel.BasicExcelCell* _Val)
    {
        YExcel.BasicExcelCell* target;
        void* memory = (void*)(_Ptr);
        target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                bxv(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed) { delete((void*)(target), memory); }
        }
    }

    /// <summary>
    /// Swaps the two bytes. When both pointers refer to the same byte, nothing is written.
    /// </summary>
    internal static unsafe void cxp(sbyte* _Left, sbyte* _Right)
    {
        if ((long)(_Left) != (long)(_Right))
        {
            sbyte tmp = *(_Left);
            *(_Left) = *(_Right);
            *(_Right) = tmp;
        }
    }

    /// <summary>
    /// This is the counterpart of construction into existing storage. That memory belongs to the
    /// container's allocator, so nothing is released here.
    /// </summary>
    internal static unsafe void delete(void* c, void* f)
    {
    }

    internal static unsafe void cyk(std.locale.facet* c)
    {
        ebc(c);
    }

    /// <summary>
    /// A null p is ignored and efc is not called.
    /// </summary>
    internal static unsafe void cyn(void* p)
    {
        if (p != null)
        {
            efc(p);
        }
    }

    /// <summary>
    /// Sets the id to null by zeroing its stub pointer.
    /// </summary>
    internal static unsafe AcDbObjectId* cyo(AcDbObjectId* c)
    {
        *(long*)c = 0;
        return c;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool czw(std.jn* c, AcDbObjectId* _Left, AcDbObjectId* _Right)
    {
        // The leading 8 bytes of each object id hold its stub pointer, and the ordering comes from
        // c5ObjIdIsLessThan on those stubs.
        AcDbStub* stub = (AcDbStub*)(*(long*)_Right);
        return c5ObjIdIsLessThan(*(long*)_Left, stub);
    }

    internal static unsafe std.jl._Node** daf(std.jl._Node* _Pnode)
    {
        return (std.jl._Node**)(_Pnode);
    }

    internal static unsafe AcDbObjectId* dak(std.jk* _Val)
    {
        return (AcDbObjectId*)_Val;
    }

    internal static unsafe std.jc.const_iterator* dap(std.jc.const_iterator* c)
    {
        dbx(c);
        return c;
    }

    internal static unsafe std.jc.const_iterator* daq(std.jc.const_iterator* c)
    {
        dbw(c);
        return c;
    }

    internal static unsafe void dbf(std.ju* c, std.jl._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.jv._Node** dbk(std.jv._Node* _Pnode)
    {
        return (std.jv._Node**)(_Pnode);
    }

    internal static unsafe void dbt(std.jw* c, std.jv._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.jd.const_iterator* dby(std.jd.const_iterator* c)
    {
        dcf(c);
        return c;
    }

    internal static unsafe AcDbObjectId* dca(std.jy* _Val)
    {
        return (AcDbObjectId*)_Val;
    }

    internal static unsafe std.w.const_iterator* dcd(std.w.const_iterator* c)
    {
        dci(c);
        return c;
    }

    internal static unsafe void dcz(std.ke* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe std.kf._Node** ddb(std.kf._Node* _Pnode)
    {
        return (std.kf._Node**)(_Pnode);
    }

    internal static unsafe void ddg(std.kg* c, std.kf._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.jg.const_iterator* dds(std.jg.const_iterator* c)
    {
        ddu(c);
        return c;
    }

    internal static unsafe void ded(std.kb* c, std.ka._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.w.const_iterator* del(std.w.const_iterator* c)
    {
        dek(c);
        return c;
    }

    internal static unsafe std.ka._Node** dep(std.ka._Node* _Pnode)
    {
        return (std.ka._Node**)(_Pnode);
    }

    internal static unsafe AcApDocument** des(std.jt* _Val)
    {
        return (AcApDocument**)_Val;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool deu(std.km* c, AcApDocument** _Left, AcApDocument** _Right)
    {
        // Documents are ordered by their addresses, compared as unsigned values, so the order of a
        // container keyed on them can change from one session to the next.
        return (byte)((ulong)(*(long*)(_Left)) < (ulong)(*(long*)(_Right)) ? 1 : 0) != 0;
    }

    internal static unsafe void dfe(std.kn* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void dff(std.kh* c, int* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void dfl(std.ko* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void dfm(std.ki* c, double* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// The reactor argument is ignored, and the global document manager is returned.
    /// </summary>
    internal static unsafe AcApDocManager* dgf(CMenuReactor* c)
    {
        return acDocManagerPtr();
    }

    internal static unsafe void dgo(std.kv* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void dgp(std.kw* c)
    {
        delete(*(long*)c);
    }

    /// <summary>
    /// Allocates an 8-byte proxy that holds c's address, then writes the proxy's address into c's
    /// first field, so the container and proxy point at each other. If the allocation returns null,
    /// null is stored in c.
    /// </summary>
    internal static unsafe std.jl* dgv(std.jl* c, std.jn* _Parg, std.jx* _Al)
    {
        void* memory;
        std._Aux_cont* proxy, raw;
        std.jn comparator = *(_Parg);
        memory = @new(8);
        raw = (std._Aux_cont*)memory;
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
            if (!constructed) { delete((void*)(raw), memory); }
        }
        *(long*)(c) = (long)(proxy);
        return c;
    }

    /// <summary>
    /// Sets up the proxy the same way as dgv, here for std.jv.
    /// </summary>
    internal static unsafe std.jv* dgw(std.jv* c, std.jn* _Parg, std.kx* _Al)
    {
        void* memory;
        std._Aux_cont* proxy, raw;
        std.jn comparator = *(_Parg);
        memory = @new(8);
        raw = (std._Aux_cont*)memory;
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
            if (!constructed) { delete((void*)(raw), memory); }
        }
        *(long*)(c) = (long)(proxy);
        return c;
    }

    internal static unsafe void dhc(std.ky* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe CRuntimeClass* dhi()
    {
        return edp();
    }

    internal static unsafe AFX_MSGMAP* dhk(CDocDlg* c)
    {
        return dhl();
    }

    /// <summary>
    /// Returns 1 whatever wParam and lParam hold.
    /// </summary>
    internal static unsafe long dhp(CDocDlg* c, ulong wParam, long lParam)
    {
        return 1;
    }

    internal static unsafe void dig(std.lm* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe void dii(std.lo* c)
    {
        delete(*(long*)c);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dim(std.le* c, int* _Left, int* _Right)
    {
        // A strict less-than on ints, which is the ordering that ordered containers require.
        return (byte)(*(_Left) < *(_Right) ? 1 : 0) != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool div(std.lf* c, ATL.ab* _Left, ATL.ab* _Right)
    {
        return (byte)(efq(_Left, eda((ATL.al*)(_Right))) < 0 ? 1 : 0) != 0;
    }

    internal static unsafe int* dji(std.lj* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe std.lp._Node** djk(std.lp._Node* _Pnode)
    {
        return (std.lp._Node**)(_Pnode);
    }

    internal static unsafe ATL.ab* dju(std.ll* _Val)
    {
        return (ATL.ab*)_Val;
    }

    internal static unsafe void djv(std.lu* c, std.lp._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.lq._Node** djx(std.lq._Node* _Pnode)
    {
        return (std.lq._Node**)(_Pnode);
    }

    internal static unsafe int* dki(std.ln* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe void dkj(std.lw* c, std.lq._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.jg.const_iterator* dkk(std.jg.const_iterator* c)
    {
        dkx(c);
        return c;
    }

    internal static unsafe std.lc.const_iterator* dkl(std.lc.const_iterator* c)
    {
        dkz(c);
        return c;
    }

    internal static unsafe std.ld.const_iterator* dkm(std.ld.const_iterator* c)
    {
        dlb(c);
        return c;
    }

    internal static unsafe std.ld.const_iterator* dkn(std.ld.const_iterator* c)
    {
        dla(c);
        return c;
    }

    /// <summary>
    /// Sets up the proxy the same way as dgv, here for std.kf.
    /// </summary>
    internal static unsafe std.kf* dko(std.kf* c, std.le* _Parg, std.lk* _Al)
    {
        void* memory;
        std._Aux_cont* proxy, raw;
        std.le comparator = *(_Parg);
        memory = @new(8);
        raw = (std._Aux_cont*)memory;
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
            if (!constructed) { delete((void*)(raw), memory); }
        }
        *(long*)(c) = (long)(proxy);
        return c;
    }

    internal static unsafe CRuntimeClass* dlj()
    {
        return edp();
    }

    internal static unsafe AFX_MSGMAP* dll(CKUDlg* c)
    {
        return dlm();
    }

    internal static unsafe long dlq(CKUDlg* c, ulong wParam, long lParam)
    {
        return 1;
    }

    internal static unsafe void dlz(std.mj* c)
    {
        delete(*(long*)c);
    }

    internal static unsafe std.mk._Node** dmb(std.mk._Node* _Pnode)
    {
        return (std.mk._Node**)(_Pnode);
    }

    internal static unsafe void dmg(std.ml* c, std.mk._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.mg.const_iterator* dmt(std.mg.const_iterator* c)
    {
        dmv(c);
        return c;
    }

    internal static double abs(double _X)
    {
        return System.Math.Abs(_X);
    }

    /// <summary>
    /// AcGePoint3d keeps x, y and z as three consecutive doubles, so the result can be indexed from
    /// 0 to 2.
    /// </summary>
    internal static unsafe double* asDblArray(AcGePoint3d* pnt)
    {
        return (double*)(pnt);
    }

    internal static unsafe CRuntimeClass* dng()
    {
        return edp();
    }

    internal static unsafe AFX_MSGMAP* dni(COUDlg* c)
    {
        return dnj();
    }

    internal static unsafe long dnn(COUDlg* c, ulong wParam, long lParam)
    {
        return 1;
    }

    /// <summary>
    /// Registers doc with _atexit_m so it runs when the module shuts down.
    /// </summary>
    internal static unsafe void dob()
    {
        _atexit_m(&doc);
    }

    /// <summary>
    /// These are the base-node casts, and each one returns null. A node of the matching type
    /// answers with itself instead, as dom, dop and dos show.
    /// </summary>
    internal static unsafe TiXmlDocument* dof(TiXmlNode* c)
    {
        return (TiXmlDocument*)(default);
    }

    internal static unsafe TiXmlElement* dog(TiXmlNode* c)
    {
        return (TiXmlElement*)(default);
    }

    internal static unsafe TiXmlComment* doh(TiXmlNode* c)
    {
        return (TiXmlComment*)(default);
    }

    internal static unsafe TiXmlUnknown* doi(TiXmlNode* c)
    {
        return (TiXmlUnknown*)(default);
    }

    internal static unsafe TiXmlText* doj(TiXmlNode* c)
    {
        return (TiXmlText*)(default);
    }

    internal static unsafe TiXmlDeclaration* dok(TiXmlNode* c)
    {
        return (TiXmlDeclaration*)(default);
    }

    internal static unsafe TiXmlDocument* fhz(TiXmlNode* c)
    {
        return (TiXmlDocument*)(default);
    }

    internal static unsafe TiXmlElement* fia(TiXmlNode* c)
    {
        return (TiXmlElement*)(default);
    }

    internal static unsafe TiXmlComment* fib(TiXmlNode* c)
    {
        return (TiXmlComment*)(default);
    }

    internal static unsafe TiXmlUnknown* fic(TiXmlNode* c)
    {
        return (TiXmlUnknown*)(default);
    }

    internal static unsafe TiXmlText* fid(TiXmlNode* c)
    {
        return (TiXmlText*)(default);
    }

    internal static unsafe TiXmlDeclaration* fie(TiXmlNode* c)
    {
        return (TiXmlDeclaration*)(default);
    }

    /// <summary>
    /// A text node returns itself from its own cast.
    /// </summary>
    internal static unsafe TiXmlText* dom(TiXmlText* c)
    {
        return c;
    }

    internal static unsafe TiXmlText* fif(TiXmlText* c)
    {
        return c;
    }

    internal static unsafe TiXmlUnknown* dop(TiXmlUnknown* c)
    {
        return c;
    }

    internal static unsafe TiXmlUnknown* fig(TiXmlUnknown* c)
    {
        return c;
    }

    internal static unsafe TiXmlDocument* dos(TiXmlDocument* c)
    {
        return c;
    }

    internal static unsafe TiXmlDocument* fih(TiXmlDocument* c)
    {
        return c;
    }

    /// <summary>
    /// Stores _node as it is; the handle holds only the pointer.
    /// </summary>
    internal static unsafe TiXmlHandle* dou(TiXmlHandle* c, TiXmlNode* _node)
    {
        *(long*)c = (long)_node;
        return c;
    }

    /// <summary>
    /// Raises _X to an integer power by repeated squaring, taking about log2(|_Y|) multiplications.
    /// For 10^3 the low bit gives result 10 and _X becomes 100; the next bit gives 1000. _Y of 0
    /// returns 1.0.
    /// </summary>
    internal static double dow(double _X, int _Y)
    {
        uint num;
        if (_Y >= 0)
        {
            num = (uint)(_Y);
        }
        else
        {
            // Negating int.MinValue wraps back to int.MinValue, but the uint cast then reads
            // 2147483648, so the magnitude still comes out right.
            num = (uint)(-_Y);
        }

        double result = 1.0;

        for (; ; )
        {
            if ((num & 1) != 0)
            {
                result *= _X;
            }

            num = (num >> 1);
            // The loop breaks before squaring, which saves a last square that is never used and
            // could overflow to infinity for large bases.
            if (num == 0)
            {
                break;
            }

            _X *= _X;
        }
        // A negative exponent gives the reciprocal of the positive power, so 10^-2 returns 1/100.
        return (_Y < 0) ? 1.0/result : result;
    }

    /// <summary>
    /// A zero handle means there is nothing to release, so it is never passed to edn.
    /// </summary>
    internal static unsafe void dox(System.Runtime.InteropServices.GCHandle* c)
    {
        ulong handle = (ulong)(*(long*)c);
        if (handle != 0UL)
        {
            edn(handle);
        }
    }

    /// <summary>
    /// Rounds half away from zero to numDP decimals. For example, 1.236 with 2 gives 123.6 + 0.5,
    /// which truncates to 124, so the result is 1.24. A negative numDP rounds to tens, hundreds and
    /// so on: 1234 with -1 gives 123.4, then 123, then 1230.
    /// </summary>
    internal static double roundToNDP(double val, int numDP)
    {
        double num = dow(10.0, numDP);
        double scaled;
        scaled = num * val;
        // val times 10^numDP has to fit in an int, so the scaled value must stay within about ±2.1
        // billion.
        int rounded;
        // The int cast truncates toward zero, so negative values need -0.5 rather than +0.5. For
        // example, -123.6 - 0.5 = -124.1 truncates to -124, while +0.5 would give -123.
        if (scaled < 0.0)
        {
            rounded = ((int)(scaled - 0.5));
        }
        else
        {
            rounded = ((int)(scaled + 0.5));
        }

        return rounded / num;
    }
}
