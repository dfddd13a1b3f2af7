/*
 * Registers the KONEK command and a document reactor on the load message, and removes both on
 * unload. KONEK compares the ends of each line in the current drawing with those of every later
 * line, rounded to three decimals. It prints each match and keeps the list in the static konek
 * handle. makeXML writes that list as XML beside the drawing, and only does so after a KONEK run
 * that found a drawing. The dialog message maps are built on first request and cached in static
 * fields.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Connection = (int from, int to, double x, double y, double z);

/// <summary>
/// Each of these structs holds the host type it extends as its first field, so a pointer to one can
/// be read as a pointer to that field; acrxEntryPoint casts theApp to AcRxDbxApp* in this way.
/// </summary>
internal struct CTELBETOApp { public AcRxDbxApp app; }
internal struct CMenuReactor { }
internal struct CZonaDlg { public CAcUiDialog dialog; }
internal struct CDocDlg { public CAcUiDialog dialog; }
internal struct CKUDlg { public CAcUiDialog dialog; }
internal struct COUDlg { public CAcUiDialog dialog; }

internal partial class Module1
{
    /// <summary>
    /// The connections that KONEK found last, a List of Connection, through a GCHandle.
    /// </summary>
    internal static GCHandle konek;
    private static unsafe CTELBETOApp* theApp;
    private static unsafe CMenuReactor* menuReactor;
    private static unsafe AFX_MSGMAP* docDlgMap, kuDlgMap, ouDlgMap;

    static Module1()
    {
        initModule();
    }

    /// <summary>
    /// The module's entry point, called by the host for each message.
    /// </summary>
    internal static unsafe AcRx.AppRetCode acrxEntryPoint(AcRx.AppMsgCode msg, void* pkt)
    {
        // This is read before the switch, so on the load message it still holds the previous
        // theApp, which is null on a first load.
        AcRxDbxApp* app = (AcRxDbxApp*)theApp;
        switch (msg)
        {
            case AcRx.AppMsgCode.kInitAppMsg:
                // Both stay owned by the module until the unload message deletes them.
                theApp = (CTELBETOApp*)@new((ulong)sizeof(CTELBETOApp));
                menuReactor = (CMenuReactor*)@new((ulong)sizeof(CMenuReactor));
                addReactor(documentManager(menuReactor), menuReactor);
                addCommand("TELBETO", "KONEK", &konekCommand);
                initApp(theApp);
                return AcRx.AppRetCode.kRetOK;
            case AcRx.AppMsgCode.kUnloadAppMsg:
                // The command group and the reactor are removed before the deletes, so the host
                // keeps no pointer to freed memory; nulling the fields lets a later load start
                // afresh.
                removeGroup("TELBETO");
                removeReactor(documentManager(menuReactor), menuReactor);
                delete(menuReactor);
                delete(theApp);
                menuReactor = null;
                theApp = null;
                return AcRx.AppRetCode.kRetOK;
            case AcRx.AppMsgCode.kSaveMsg:
                // Unlike the other handlers, this one gets theApp itself rather than its
                // AcRxDbxApp view.
                return On_kSaveMsg(theApp, pkt);
            case AcRx.AppMsgCode.kLoadDwgMsg:
                return On_kLoadDwgMsg(app, pkt);
            case AcRx.AppMsgCode.kUnloadDwgMsg:
                return On_kUnloadDwgMsg(app, pkt);
            case AcRx.AppMsgCode.kInvkSubrMsg:
                return On_kInvkSubrMsg(app, pkt);
            case AcRx.AppMsgCode.kCfgMsg:
                return On_kCfgMsg(app, pkt);
            case AcRx.AppMsgCode.kEndMsg:
                return On_kEndMsg(app, pkt);
            case AcRx.AppMsgCode.kQuitMsg:
                return On_kQuitMsg(app, pkt);
            case AcRx.AppMsgCode.kDependencyMsg:
                return On_kDependencyMsg(app, pkt);
            case AcRx.AppMsgCode.kNoDependencyMsg:
                return On_kNoDependencyMsg(app, pkt);
            case AcRx.AppMsgCode.kOleUnloadAppMsg:
                return On_kOleUnloadAppMsg(app, pkt);
            case AcRx.AppMsgCode.kPreQuitMsg:
                return On_kPreQuitMsg(app, pkt);
        }
        return AcRx.AppRetCode.kRetOK;
    }

    /// <summary>
    /// Command KONEK: finds the lines of the current drawing whose ends meet, to 3 decimals, prints
    /// each connection and the count, and keeps them in konek.
    /// </summary>
    internal static unsafe void getKonek()
    {
        // This is dropped first, so a run that stops for want of a drawing leaves konek
        // unallocated and nothing to save.
        releaseKonek();
        AcApDocument* drawing = acDocManagerPtr()->curDocument;
        if (drawing == null)
        {
            acutPrintf("\nNo drawing is open.\n");
            return;
        }
        List<Connection> found = new List<Connection>();
        // i and j walk the ends of the lines, j those of the later lines only.
        for (int i = 0; i < 2 * drawing->lineCount; i++)
        {
            for (int j = (i / 2 + 1) * 2; j < 2 * drawing->lineCount; j++)
            {
                double* a = asDblArray(&drawing->ends[i]), b = asDblArray(&drawing->ends[j]);
                bool meet = true;
                for (int k = 0; k < 3; k++)
                {
                    // 1.0004 and 1 both round to 1, while 5.001 and 5 stay apart.
                    meet &= roundToNDP(a[k], 3) == roundToNDP(b[k], 3);
                }
                if (meet)
                {
                    // Line numbers are 1-based, and the point is the rounded end of the earlier
                    // line; one pair of lines can give up to four connections.
                    Connection connection = (i / 2 + 1, j / 2 + 1, roundToNDP(a[0], 3), roundToNDP(a[1], 3), roundToNDP(a[2], 3));
                    found.Add(connection);
                    acutPrintf(System.FormattableString.Invariant($"\nLine {connection.from} meets line {connection.to} at ({connection.x}, {connection.y}, {connection.z})"));
                }
            }
        }
        konek = GCHandle.Alloc(found);
        acutPrintf($"\n{found.Count} connection(s).\n");
    }

    /// <summary>
    /// Writes the connections that konek holds into an XML file beside the drawing.
    /// </summary>
    internal static unsafe void makeXML()
    {
        if (!konek.IsAllocated)
        {
            return;
        }
        List<Connection> found = (List<Connection>)konek.Target;
        string drawing = new string(acDocManagerPtr()->curDocument->fileName);
        // The attributes come in the order from, to, x, y, z, with the doubles in invariant form;
        // plan.txt gives plan.xml.
        new XElement("Konek", new XAttribute("drawing", Path.GetFileName(drawing)),
            found.Select(k => new XElement("Connection", new XAttribute("from", k.from), new XAttribute("to", k.to),
                new XAttribute("x", k.x), new XAttribute("y", k.y), new XAttribute("z", k.z))))
            .Save(Path.ChangeExtension(drawing, ".xml"));
    }

    /// <summary>
    /// Releases konek; initModule registers it for module exit.
    /// </summary>
    internal static unsafe void releaseKonek()
    {
        // The field's own address goes to releaseHandle; resetting the field afterwards makes
        // IsAllocated false.
        fixed (GCHandle* k = &konek)
        {
            releaseHandle(k);
        }
        konek = default;
    }

    /// <summary>
    /// This map is built on the first call and cached in docDlgMap. Its one entry sends
    /// WM_ACAD_KEEPFOCUS to the CDocDlg overload of onKeepFocus, cast to the map's untyped
    /// signature; any other message falls through to the CAcUiDialog map.
    /// </summary>
    internal static unsafe AFX_MSGMAP* docDlgMessageMap()
    {
        return AfxMessageMap(ref docDlgMap, acUiDialogMessageMap(), WM_ACAD_KEEPFOCUS, (delegate*<void*, ulong, long, long>)(delegate*<CDocDlg*, ulong, long, long>)&onKeepFocus);
    }

    /// <summary>
    /// This works as docDlgMessageMap does, for CKUDlg and kuDlgMap.
    /// </summary>
    internal static unsafe AFX_MSGMAP* kuDlgMessageMap()
    {
        return AfxMessageMap(ref kuDlgMap, acUiDialogMessageMap(), WM_ACAD_KEEPFOCUS, (delegate*<void*, ulong, long, long>)(delegate*<CKUDlg*, ulong, long, long>)&onKeepFocus);
    }

    /// <summary>
    /// This works as docDlgMessageMap does, for COUDlg and ouDlgMap.
    /// </summary>
    internal static unsafe AFX_MSGMAP* ouDlgMessageMap()
    {
        return AfxMessageMap(ref ouDlgMap, acUiDialogMessageMap(), WM_ACAD_KEEPFOCUS, (delegate*<void*, ulong, long, long>)(delegate*<COUDlg*, ulong, long, long>)&onKeepFocus);
    }
}
