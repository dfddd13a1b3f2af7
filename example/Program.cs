// The host's part, in short: loads the module, opens the drawing named by the first argument, runs
// each further argument as a command, saves, and unloads the module.
unsafe
{
    Module1.acrxEntryPoint(AcRx.AppMsgCode.kInitAppMsg, null);
    Module1.acOpenDrawing(args[0]);
    foreach (string command in args[1..])
    {
        Module1.acRunCommand(command);
    }
    Module1.acrxEntryPoint(AcRx.AppMsgCode.kSaveMsg, null);
    Module1.acrxEntryPoint(AcRx.AppMsgCode.kUnloadAppMsg, null);
}
