// Stand-in for the CAD host (its ObjectARX and AcUi libraries), not the host itself: message
// codes, object ids, points, the one document manager with the current drawing, read from a text
// file of lines (x1 y1 z1 x2 y2 z2 a row), command registration by group and name, reactors,
// acutPrintf to standard output, and CAcUiDialog's runtime class, message map and cleanup.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

internal struct AcRx
{
    internal enum AppRetCode { kRetOK = 0 }

    internal enum AppMsgCode
    {
        kInitAppMsg = 1, kUnloadAppMsg, kLoadDwgMsg, kUnloadDwgMsg, kInvkSubrMsg, kCfgMsg, kEndMsg,
        kQuitMsg, kSaveMsg, kDependencyMsg, kNoDependencyMsg, kOleUnloadAppMsg, kPreQuitMsg
    }
}

internal struct AcRxDbxApp { }
internal struct AcDbStub { }
internal unsafe struct AcDbObjectId { public AcDbStub* stub; }
internal struct AcGePoint3d { public double x, y, z; }
internal struct CAcUiDialog { }

/// <summary>
/// A drawing: its file name and its lines, line i from ends[2 * i] to ends[2 * i + 1].
/// </summary>
internal unsafe struct AcApDocument { public char* fileName; public int lineCount; public AcGePoint3d* ends; }
internal unsafe struct AcApDocManager { public AcApDocument* curDocument; }

internal partial class Module1
{
    internal const uint WM_ACAD_KEEPFOCUS = 0x400 + 0x6D01;
    private static unsafe AcApDocManager* docManager;
    private static unsafe CRuntimeClass* acUiDialogClass;
    private static unsafe AFX_MSGMAP* acUiDialogMap;
    internal static readonly List<nint> reactors = new();
    private static readonly Dictionary<string, (string group, nint func)> commands = new();

    internal static unsafe AcApDocManager* acDocManagerPtr()
    {
        if (docManager == null)
        {
            docManager = (AcApDocManager*)@new((ulong)sizeof(AcApDocManager));
            docManager->curDocument = null;
        }
        return docManager;
    }

    /// <summary>
    /// Opens the drawing in the text file at path as the current document.
    /// </summary>
    internal static unsafe void acOpenDrawing(string path)
    {
        double[] values = File.ReadAllText(path).Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
            .Select(value => double.Parse(value, CultureInfo.InvariantCulture)).ToArray();
        AcApDocument* doc = (AcApDocument*)@new((ulong)sizeof(AcApDocument));
        doc->fileName = (char*)Marshal.StringToHGlobalUni(Path.GetFullPath(path));
        doc->lineCount = values.Length / 6;
        doc->ends = (AcGePoint3d*)@new((ulong)values.Length * sizeof(double));
        values.CopyTo(new Span<double>(doc->ends, values.Length));
        acDocManagerPtr()->curDocument = doc;
    }

    internal static unsafe void addReactor(AcApDocManager* c, void* reactor)
    {
        reactors.Add((nint)reactor);
    }

    internal static unsafe void removeReactor(AcApDocManager* c, void* reactor)
    {
        reactors.Remove((nint)reactor);
    }

    internal static unsafe void addCommand(string group, string name, delegate*<void> func)
    {
        commands[name] = (group, (nint)func);
    }

    internal static void removeGroup(string group)
    {
        foreach (string name in commands.Where(command => command.Value.group == group).Select(command => command.Key).ToList())
        {
            commands.Remove(name);
        }
    }

    /// <summary>
    /// Runs the command registered under name; an unknown name is reported.
    /// </summary>
    internal static unsafe void acRunCommand(string name)
    {
        if (commands.TryGetValue(name, out var command))
        {
            ((delegate*<void>)command.func)();
        }
        else
        {
            acutPrintf($"\nUnknown command \"{name}\".\n");
        }
    }

    internal static void acutPrintf(string text)
    {
        Console.Write(text);
    }

    internal static unsafe bool c5ObjIdIsLessThan(long id, AcDbStub* stub)
    {
        return (ulong)id < (ulong)stub;
    }

    internal static unsafe void destroy(CAcUiDialog* c)
    {
    }

    internal static unsafe CRuntimeClass* acUiDialogRuntimeClass()
    {
        if (acUiDialogClass == null)
        {
            acUiDialogClass = (CRuntimeClass*)@new((ulong)sizeof(CRuntimeClass));
            acUiDialogClass->m_lpszClassName = (sbyte*)Marshal.StringToHGlobalAnsi("CAcUiDialog");
        }
        return acUiDialogClass;
    }

    /// <summary>
    /// CAcUiDialog's own message map, the base of the dialogs' maps: it handles nothing.
    /// </summary>
    internal static unsafe AFX_MSGMAP* acUiDialogMessageMap()
    {
        return AfxMessageMap(ref acUiDialogMap, null, 0, null);
    }
}
