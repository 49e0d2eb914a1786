/*
 * Lists the package's command IDs as consecutive values from 0x100 to 0x107. Each ID together with
 * guidTTVSPackageCmdSet names one command, so a new command needs a value not already used here.
 */
namespace Alrelia.TTVS.VSPackage
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Helper class that encapsulates all CommandIDs uses by this package.
    /// </summary>
    [SuppressMessage("Microsoft.Style", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "This is a generated code file and can contain unistantiated types.")]
    static class PkgCmdIDList
    {
        public const uint cmdTTConnect = 0x100;
        public const uint cmdTTDisconnect = 0x101;
        public const uint cmdTTDefectList = 0x102;
        public const uint cmdTTAddDefect = 0x103;
        public const uint cmdTTTaskList = 0x104;
        public const uint cmdTTAddTask = 0x105;
        public const uint cmdTTOptions = 0x106;
        public const uint cmdTTAbout = 0x107;        
    };
}
