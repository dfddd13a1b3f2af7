using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

// The host stand-in's state is global.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class HostTests : IDisposable
{
    private readonly string folder = Directory.CreateTempSubdirectory().FullName;
    private readonly StringWriter output = new StringWriter();
    private readonly TextWriter console = Console.Out;

    /// <summary>
    /// Output is redirected before loading, so everything the module prints lands in output.
    /// </summary>
    public HostTests()
    {
        Console.SetOut(output);
        Module1.acrxEntryPoint(AcRx.AppMsgCode.kInitAppMsg, null);
    }

    public void Dispose()
    {
        Module1.acrxEntryPoint(AcRx.AppMsgCode.kUnloadAppMsg, null);
        Console.SetOut(console);
        Directory.Delete(folder, true);
    }

    private string Open(string lines)
    {
        string path = Path.Combine(folder, "plan.txt");
        File.WriteAllText(path, lines);
        Module1.acOpenDrawing(path);
        return path;
    }

    [Fact]
    public void UnloadRemovesTheCommandAndTheReactorThatLoadAdded()
    {
        // The load in the constructor added exactly one reactor.
        Assert.Single(Module1.reactors);
        Module1.acrxEntryPoint(AcRx.AppMsgCode.kUnloadAppMsg, null);
        Module1.acRunCommand("KONEK");
        Assert.Empty(Module1.reactors);
        Assert.Contains("Unknown command \"KONEK\"", output.ToString());
        // Reloading here gives Dispose's unload something to remove.
        Assert.Equal(AcRx.AppRetCode.kRetOK, Module1.acrxEntryPoint(AcRx.AppMsgCode.kInitAppMsg, null));
    }

    [Fact]
    public void KonekPrintsTheLinesThatMeetWithinTheRounding()
    {
        Open("0 0 0 1 2 3\n1.0004 2 3 5 5 5\n9 9 9 8 8 8\n5 5 5.001 7 7 7\n");
        Module1.acRunCommand("KONEK");
        Assert.Equal("\nLine 1 meets line 2 at (1, 2, 3)\n1 connection(s).\n", output.ToString());
    }

    [Fact]
    public void SaveWritesTheConnectionsBesideTheDrawing()
    {
        string path = Open("0 0 0 1 2 3\n-4 4 0 1 2 3\n");
        Module1.acRunCommand("KONEK");
        Module1.acrxEntryPoint(AcRx.AppMsgCode.kSaveMsg, null);
        XElement root = XDocument.Load(Path.ChangeExtension(path, ".xml")).Root;
        Assert.Equal("plan.txt", (string)root.Attribute("drawing"));
        // The expected values are from 1, to 2, and then x, y, z of the shared end.
        Assert.Equal("1 2 1 2 3", string.Join(" ", root.Element("Connection").Attributes().Select(a => a.Value)));
    }

    [Fact]
    public void KonekWithNoDrawingOpenPrintsThatAndKeepsNothingToSave()
    {
        string path = Open("0 0 0 1 1 1\n1 1 1 2 2 2\n");
        Module1.acRunCommand("KONEK");
        // With no current drawing, the second KONEK releases the first run's result, so the later
        // save writes no file.
        Module1.acDocManagerPtr()->curDocument = null;
        Module1.acRunCommand("KONEK");
        Assert.EndsWith("No drawing is open.\n", output.ToString());
        Module1.acOpenDrawing(path);
        Module1.acrxEntryPoint(AcRx.AppMsgCode.kSaveMsg, null);
        Assert.False(File.Exists(Path.ChangeExtension(path, ".xml")));
    }

    [Fact]
    public void TheOtherMessagesAnswerOk()
    {
        // This covers every code from kLoadDwgMsg upward except kSaveMsg.
        foreach (AcRx.AppMsgCode msg in Enum.GetValues<AcRx.AppMsgCode>().Where(m => m >= AcRx.AppMsgCode.kLoadDwgMsg && m != AcRx.AppMsgCode.kSaveMsg))
        {
            Assert.Equal(AcRx.AppRetCode.kRetOK, Module1.acrxEntryPoint(msg, null));
        }
    }
}
