// Example run of the Visual Studio package in the stand-in shell: sites the package, invokes each of
// its eight commands through the command service, opens a solution whose saved options name another
// server, and disposes the package.
//   xvfb-run -a -s -noreset mono examples/VsExample/bin/Debug/net48/VsExample.exe
using System;
using System.IO;
using System.Linq;
using Alrelia.TTVS;
using Microsoft.Win32;

namespace VsExample
{
    static class Program
    {
        /// <summary>
        /// Indexed by command id minus 0x100, so 0x100 is Connect and 0x107 is About, matching the
        /// loop in ShowCommands.
        /// </summary>
        static readonly string[] Names = { "Connect", "Disconnect", "Defect list", "Add defect", "Task list", "Add task", "Options", "About" };

        [STAThread]
        static void Main()
        {
            // OptionsWorkspaceLogin packs a solution path, server, project and user, separated by
            // '|'.
            string settings = Path.Combine(Path.GetTempPath(), "vs-example-integration.settings");
            File.WriteAllText(settings, string.Join("\n",
                "Server=alm-one.example.test:99", "Project=Pumps", "User=ann",
                "View.Defect=true", "Add.Defect=true", "View.Task=true", "Add.Task=true",
                "Label.DFUS_L=Issue", "Label.DFLP_L=issues",
                "OptionsWorkspaceOpened=ConnectToWorkspaceSpecific", "OptionsNoWorkspace=NoAction",
                "OptionsWorkspaceLogin=/home/ann/src/Valves.sln|alm-two.example.test:99|Valves|ann"));
            Environment.SetEnvironmentVariable("TTINTEGRATION_SETTINGS", settings);
            // Removes package settings saved by earlier runs; passing false keeps it from throwing
            // when the key is absent.
            Registry.CurrentUser.DeleteSubKeyTree(TTVSRegistrySettings.KeyPath, false);

            var host = new VsHost();
            host.Site();
            ShowCommands(host, "after the package is sited");

            // Connects first, then tries Add defect twice around Add task, opens both lists, then
            // Options and About. Disconnect (0x101) is left until after the solution opens.
            foreach (uint id in new uint[] { 0x100, 0x103, 0x105, 0x103, 0x102, 0x104, 0x106, 0x107 })
            {
                // Invoke returns false for a disabled command, which prints as disabled.
                Console.WriteLine($"> {Names[id - 0x100]}: {(host.Invoke(id) ? "invoked" : "disabled")}");
                if (id == 0x100) ShowCommands(host, "after connecting");
            }
            foreach (string window in host.VisibleToolWindows())
                Console.WriteLine("  tool window " + window);

            Console.WriteLine("> open solution /home/ann/src/Valves.sln");
            // Sets the solution's path and raises Opened; the saved OptionsWorkspaceLogin entry
            // names this same path with another server and project.
            host.OpenSolution("/home/ann/src/Valves.sln");
            ShowCommands(host, "after the solution opened");

            Console.WriteLine($"> Disconnect: {(host.Invoke(0x101) ? "invoked" : "disabled")}");
            ShowCommands(host, "after disconnecting");
            foreach (string message in host.MessagesShown)
                Console.WriteLine("  message box: " + message);
            host.Package.Dispose();
            Console.WriteLine("Package disposed");
        }

        static void ShowCommands(VsHost host, string when)
        {
            Console.WriteLine($"  commands {when}:");
            // Walks all eight ids, 0x100 to 0x107 inclusive.
            for (uint id = 0x100; id <= 0x107; id++)
            {
                var command = host.Command(id);
                // The command text is padded to 14 characters, left-aligned, so the state column
                // lines up.
                Console.WriteLine($"    {command.Text,-14} {(command.Enabled ? "enabled" : "disabled")}{(command.Visible ? "" : ", hidden")}");
            }
        }
    }
}
