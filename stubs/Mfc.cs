// Stand-in for MFC and ATL: runtime classes with their names, message maps with the host's
// dispatch through a map and its bases, and the CString pieces (ATL.CStringT, ATL.CSimpleStringT)
// that Module1 uses.
namespace ATL
{
    internal unsafe struct CSimpleStringT { public char* m_pszData; }
    internal struct CStringT { public CSimpleStringT str; }
}

internal struct CObject { }
internal struct CArchive { }
internal struct CDumpContext { }
internal struct CWnd { }
internal struct CDataExchange { }
internal unsafe struct CRuntimeClass { public sbyte* m_lpszClassName; }
internal unsafe struct AFX_MSGMAP_ENTRY { public uint nMessage; public delegate*<void*, ulong, long, long> pfn; }
internal unsafe struct AFX_MSGMAP { public AFX_MSGMAP* pBaseMap; public AFX_MSGMAP_ENTRY* lpEntries; }

internal partial class Module1
{
    /// <summary>
    /// Returns map, made on first use with its base map and one entry (none where message is 0),
    /// ended by an entry of message 0.
    /// </summary>
    internal static unsafe AFX_MSGMAP* AfxMessageMap(ref AFX_MSGMAP* map, AFX_MSGMAP* pBaseMap, uint message, delegate*<void*, ulong, long, long> pfn)
    {
        if (map == null)
        {
            map = (AFX_MSGMAP*)@new((ulong)sizeof(AFX_MSGMAP));
            map->pBaseMap = pBaseMap;
            map->lpEntries = (AFX_MSGMAP_ENTRY*)@new(2 * (ulong)sizeof(AFX_MSGMAP_ENTRY));
            map->lpEntries[0] = new AFX_MSGMAP_ENTRY { nMessage = message, pfn = pfn };
            map->lpEntries[1] = default;
        }
        return map;
    }

    /// <summary>
    /// The host's dispatch: the first entry for message in map or its bases handles it; 0 where
    /// none does.
    /// </summary>
    internal static unsafe long SendMessage(AFX_MSGMAP* map, void* window, uint message, ulong wParam, long lParam)
    {
        for (; map != null; map = map->pBaseMap)
        {
            for (AFX_MSGMAP_ENTRY* entry = map->lpEntries; entry->nMessage != 0; entry++)
            {
                if (entry->nMessage == message)
                {
                    return entry->pfn(window, wParam, lParam);
                }
            }
        }
        return 0;
    }

    internal static unsafe char* getString(ATL.CSimpleStringT* c)
    {
        return c->m_pszData;
    }

    internal static unsafe int compare(ATL.CStringT* c, char* psz)
    {
        return string.CompareOrdinal(new string(getString(&c->str)), new string(psz));
    }
}
