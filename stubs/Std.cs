// Stand-in for the C++ runtime and standard library built into the module (operators new and
// delete, atexit, locale facets, vector and tree containers). Written from Module1's callers; the
// layouts are the ones that Module1 relies on.
using System;
using System.Runtime.InteropServices;

namespace std
{
    internal struct _Aux_cont { }
    internal struct bs { }
    internal struct allocator_AcDbObjectId { }
    internal struct dx { internal struct const_iterator { } }
    internal struct dy { internal struct const_iterator { } }
    internal struct less_vector_char { }
    internal struct less_vector_wchar_t { }
    internal unsafe struct vector_char { public sbyte* _Myfirst, _Mylast, _Myend; }
    internal struct ef { }
    internal unsafe struct vector_uint { public uint* _Myfirst, _Mylast, _Myend; }
    internal unsafe struct vector_wchar_t { public char* _Myfirst, _Mylast, _Myend; }
    internal struct fe { }
    internal struct ff { }
    internal struct fg { }
    internal struct allocator_uint { }
    internal struct fi { }
    internal struct fj { }
    internal struct allocator_LargeString { }
    internal struct fl { }
    internal struct allocator_ushort { }
    internal struct fn { }
    internal struct allocator_Font { }
    internal struct fp { }
    internal struct allocator_XF { }
    internal struct fr { }
    internal struct allocator_Style { }
    internal struct ft { }
    internal struct fv { }
    internal struct allocator_BoundSheet { }
    internal struct fx { }
    internal struct allocator_ColInfo { }
    internal struct fz { }
    internal struct allocator_XFRK { }
    internal struct gb { }
    internal struct allocator_Row { }
    internal struct gd { }
    internal struct allocator_CellBlockRef { }
    internal struct gf { }
    internal struct allocator_RowBlock { }
    internal struct gh { }
    internal struct allocator_MergedCell { }
    internal struct gj { }
    internal struct allocator_Worksheet { }
    internal struct gl { }
    internal struct gm { }
    internal struct gn { }
    internal struct go { }
    internal struct gp { }
    internal struct gq { }
    internal struct gr { }
    internal struct allocator_BasicExcelCell { }
    internal struct gt { }
    internal struct gu { internal struct _Node { } }
    internal struct gv { internal struct _Node { } }
    internal struct gw { }
    internal struct gz { }
    internal struct hl { }
    internal struct hn { }
    internal struct jc { internal struct const_iterator { } }
    internal struct jd { internal struct const_iterator { } }
    internal struct jg { internal struct const_iterator { } }
    internal struct jk { }
    internal struct jl { internal struct _Node { } }
    internal struct less_AcDbObjectId { }
    internal struct jt { }
    internal struct ju { }
    internal struct jv { internal struct _Node { } }
    internal struct jw { }
    internal struct jx { }
    internal struct jy { }
    internal struct ka { internal struct _Node { } }
    internal struct kb { }
    internal struct ke { }
    internal struct kf { internal struct _Node { } }
    internal struct kg { }
    internal struct allocator_int { }
    internal struct allocator_double { }
    internal struct less_AcApDocument_ptr { }
    internal struct kn { }
    internal struct ko { }
    internal struct kv { }
    internal struct kw { }
    internal struct kx { }
    internal struct ky { }
    internal struct lc { internal struct const_iterator { } }
    internal struct ld { internal struct const_iterator { } }
    internal struct less_int { }
    internal struct less_CString { }
    internal struct lj { }
    internal struct lk { }
    internal struct ll { }
    internal struct lm { }
    internal struct ln { }
    internal struct lo { }
    internal struct locale { internal struct facet { } }
    internal struct lp { internal struct _Node { } }
    internal struct lq { internal struct _Node { } }
    internal struct lu { }
    internal struct lw { }
    internal struct mg { internal struct const_iterator { } }
    internal struct mj { }
    internal struct mk { internal struct _Node { } }
    internal struct ml { }
    internal struct w { internal struct const_iterator { } }
}

internal partial class Module1
{
    internal static unsafe void* @new(ulong size)
    {
        // On failure this throws OutOfMemoryException, where C++ operator new throws
        // std::bad_alloc.
        return NativeMemory.Alloc((nuint)size);
    }

    internal static unsafe void delete(void* p)
    {
        NativeMemory.Free(p);
    }

    internal static unsafe void delete(long p)
    {
        NativeMemory.Free((void*)p);
    }

    internal static unsafe void free(void* p)
    {
        NativeMemory.Free(p);
    }

    internal static unsafe void destroyFacetBase(std.locale.facet* c)
    {
    }

    /// <summary>
    /// Runs func when the process exits, and returns 0.
    /// </summary>
    internal static unsafe int _atexit_m(delegate*<void> func)
    {
        nint f = (nint)func;
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => ((delegate*<void>)f)();
        return 0;
    }

    internal static void freeHandle(ulong handle)
    {
        GCHandle.FromIntPtr((nint)handle).Free();
    }

    internal static unsafe std.ef* copy(std.ef* c, std.ef* _Right)
    {
        *c = *_Right;
        return c;
    }

    /// <summary>
    /// Resizes a vector held as first, last and end pointers to _Newsize elements: old elements
    /// stay, new ones are _Val, and storage that is too small is replaced by storage that fits.
    /// </summary>
    internal static unsafe void resize<T>(T** v, ulong _Newsize, T _Val) where T : unmanaged
    {
        ulong size = (ulong)(v[1] - v[0]);
        // Growth here allocates exactly _Newsize elements, whereas MSVC's vector grows its
        // capacity by half when that is larger than the new size.
        if (_Newsize > (ulong)(v[2] - v[0]))
        {
            T* memory = (T*)@new(_Newsize * (ulong)sizeof(T));
            Buffer.MemoryCopy(v[0], memory, _Newsize * (ulong)sizeof(T), size * (ulong)sizeof(T));
            delete(v[0]);
            v[0] = memory;
            v[2] = memory + _Newsize;
        }
        for (ulong i = size; i < _Newsize; i++)
        {
            v[0][i] = _Val;
        }
        v[1] = v[0] + _Newsize;
    }

    internal static unsafe ReadOnlySpan<T> span<T>(T** v) where T : unmanaged
    {
        return new ReadOnlySpan<T>(v[0], (int)(v[1] - v[0]));
    }

    /// <summary>
    /// Gives a copied vector storage of its own holding the same elements.
    /// </summary>
    internal static unsafe void own<T>(T** v) where T : unmanaged
    {
        ReadOnlySpan<T> old = span(v);
        v[0] = v[1] = v[2] = null;
        resize(v, (ulong)old.Length, default);
        old.CopyTo(new Span<T>(v[0], old.Length));
    }

    internal static unsafe void resize(std.vector_char* c, ulong _Newsize, sbyte _Val)
    {
        resize((sbyte**)c, _Newsize, _Val);
    }

    internal static unsafe void resize(std.vector_uint* c, ulong _Newsize, uint _Val)
    {
        resize((uint**)c, _Newsize, _Val);
    }

    internal static unsafe void resize(std.vector_wchar_t* c, ulong _Newsize, char _Val)
    {
        resize((char**)c, _Newsize, _Val);
    }

    internal static unsafe void destroy(std.vector_char* c)
    {
        delete(c->_Myfirst);
        *c = default;
    }

    internal static unsafe void destroy(std.vector_wchar_t* c)
    {
        delete(c->_Myfirst);
        *c = default;
    }

    internal static unsafe bool isLess(std.vector_char* _Left, std.vector_char* _Right)
    {
        return span((sbyte**)_Left).SequenceCompareTo(span((sbyte**)_Right)) < 0;
    }

    internal static unsafe bool isLess(std.vector_wchar_t* _Left, std.vector_wchar_t* _Right)
    {
        return span((char**)_Left).SequenceCompareTo(span((char**)_Right)) < 0;
    }

    /// <summary>
    /// Steps a tree iterator, whose leading field is its node, to the next node (forward) or the
    /// previous one. A node starts with its left, parent and right links, then a colour byte and a
    /// head-node byte; the head stands for end(), its parent is the root, its left and right the
    /// smallest and largest nodes. ++ leaves end() as it is, -- from end() gives the largest.
    /// </summary>
    internal static unsafe void step(void* it, bool forward)
    {
        void** node = *(void***)it, up;
        int next = forward ? 2 : 0, back = 2 - next;
        if (((byte*)node)[25] != 0)
        {
            node = forward ? node : (void**)node[2];
        }
        else if (((byte*)node[next])[25] == 0)
        {
            node = (void**)node[next];
            while (((byte*)node[back])[25] == 0)
            {
                node = (void**)node[back];
            }
        }
        else
        {
            up = (void**)node[1];
            while (((byte*)up)[25] == 0 && node == up[next])
            {
                node = up;
                up = (void**)up[1];
            }
            node = up;
        }
        *(void***)it = node;
    }

    internal static unsafe void increment(std.dx.const_iterator* c)
    {
        step(c, true);
    }

    internal static unsafe void increment(std.dy.const_iterator* c)
    {
        step(c, true);
    }

    internal static unsafe void increment(std.jc.const_iterator* c)
    {
        step(c, true);
    }

    internal static unsafe void increment(std.jd.const_iterator* c)
    {
        step(c, true);
    }

    internal static unsafe void increment(std.w.const_iterator* c)
    {
        step(c, true);
    }

    internal static unsafe void increment(std.jg.const_iterator* c)
    {
        step(c, true);
    }

    internal static unsafe void increment(std.lc.const_iterator* c)
    {
        step(c, true);
    }

    internal static unsafe void increment(std.ld.const_iterator* c)
    {
        step(c, true);
    }

    internal static unsafe void increment(std.mg.const_iterator* c)
    {
        step(c, true);
    }

    internal static unsafe void decrement(std.dx.const_iterator* c)
    {
        step(c, false);
    }

    internal static unsafe void decrement(std.dy.const_iterator* c)
    {
        step(c, false);
    }

    internal static unsafe void decrement(std.jc.const_iterator* c)
    {
        step(c, false);
    }

    internal static unsafe void decrement(std.w.const_iterator* c)
    {
        step(c, false);
    }

    internal static unsafe void decrement(std.jg.const_iterator* c)
    {
        step(c, false);
    }

    internal static unsafe void decrement(std.ld.const_iterator* c)
    {
        step(c, false);
    }
}
