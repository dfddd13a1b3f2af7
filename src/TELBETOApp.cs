using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Connection = (int from, int to, double x, double y, double z);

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
        dob();
    }

    /// <summary>
    /// The module's entry point, called by the host for each message.
    /// </summary>
    internal static unsafe AcRx.AppRetCode acrxEntryPoint(AcRx.AppMsgCode msg, void* pkt)
    {
        AcRxDbxApp* app = (AcRxDbxApp*)theApp;
        switch (msg)
        {
            case AcRx.AppMsgCode.kInitAppMsg:
                theApp = (CTELBETOApp*)@new((ulong)sizeof(CTELBETOApp));
                menuReactor = (CMenuReactor*)@new((ulong)sizeof(CMenuReactor));
                addReactor(dgf(menuReactor), menuReactor);
                addCommand("TELBETO", "KONEK", &bmc);
                bmb(theApp);
                return AcRx.AppRetCode.kRetOK;
            case AcRx.AppMsgCode.kUnloadAppMsg:
                removeGroup("TELBETO");
                removeReactor(dgf(menuReactor), menuReactor);
                delete(menuReactor);
                delete(theApp);
                menuReactor = null;
                theApp = null;
                return AcRx.AppRetCode.kRetOK;
            case AcRx.AppMsgCode.kSaveMsg:
                return bma(theApp, pkt);
            case AcRx.AppMsgCode.kLoadDwgMsg:
                return bng(app, pkt);
            case AcRx.AppMsgCode.kUnloadDwgMsg:
                return bnh(app, pkt);
            case AcRx.AppMsgCode.kInvkSubrMsg:
                return bni(app, pkt);
            case AcRx.AppMsgCode.kCfgMsg:
                return bnj(app, pkt);
            case AcRx.AppMsgCode.kEndMsg:
                return bnk(app, pkt);
            case AcRx.AppMsgCode.kQuitMsg:
                return bnl(app, pkt);
            case AcRx.AppMsgCode.kDependencyMsg:
                return bnm(app, pkt);
            case AcRx.AppMsgCode.kNoDependencyMsg:
                return bnn(app, pkt);
            case AcRx.AppMsgCode.kOleUnloadAppMsg:
                return bno(app, pkt);
            case AcRx.AppMsgCode.kPreQuitMsg:
                return bnp(app, pkt);
        }
        return AcRx.AppRetCode.kRetOK;
    }

    /// <summary>
    /// Command KONEK: finds the lines of the current drawing whose ends meet, to 3 decimals, prints
    /// each connection and the count, and keeps them in konek.
    /// </summary>
    internal static unsafe void getKonek()
    {
        doc();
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
                    meet &= roundToNDP(a[k], 3) == roundToNDP(b[k], 3);
                }
                if (meet)
                {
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
        new XElement("Konek", new XAttribute("drawing", Path.GetFileName(drawing)),
            found.Select(k => new XElement("Connection", new XAttribute("from", k.from), new XAttribute("to", k.to),
                new XAttribute("x", k.x), new XAttribute("y", k.y), new XAttribute("z", k.z))))
            .Save(Path.ChangeExtension(drawing, ".xml"));
    }

    /// <summary>
    /// Releases konek; dob registers it for module exit.
    /// </summary>
    internal static unsafe void doc()
    {
        fixed (GCHandle* k = &konek)
        {
            dox(k);
        }
        konek = default;
    }

    internal static unsafe AFX_MSGMAP* dhl()
    {
        return AfxMessageMap(ref docDlgMap, acUiDialogMessageMap(), WM_ACAD_KEEPFOCUS, (delegate*<void*, ulong, long, long>)(delegate*<CDocDlg*, ulong, long, long>)&dhp);
    }

    internal static unsafe AFX_MSGMAP* dlm()
    {
        return AfxMessageMap(ref kuDlgMap, acUiDialogMessageMap(), WM_ACAD_KEEPFOCUS, (delegate*<void*, ulong, long, long>)(delegate*<CKUDlg*, ulong, long, long>)&dlq);
    }

    internal static unsafe AFX_MSGMAP* dnj()
    {
        return AfxMessageMap(ref ouDlgMap, acUiDialogMessageMap(), WM_ACAD_KEEPFOCUS, (delegate*<void*, ulong, long, long>)(delegate*<COUDlg*, ulong, long, long>)&dnn);
    }
}
