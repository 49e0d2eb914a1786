using System;
using System.IO;
using System.Linq;
using Alrelia.TTVS;
using Microsoft.Win32;
using TTIntegrationDotNet;
using VsExample;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlreliaTTVS.Tests
{
    /// <summary>The package sited in the stand-in shell, each command invoked through the command service.</summary>
    public class CommandsTests : IDisposable
    {
        /// <summary>
        /// The command ids the tests pass to host.Invoke and host.Command. Each id must match the
        /// one the package registers for that command.
        /// </summary>
        const uint Connect = 0x100, Disconnect = 0x101, DefectList = 0x102, AddDefect = 0x103, TaskList = 0x104, AddTask = 0x105, Options = 0x106, About = 0x107;
        readonly string settingsFile = Path.GetTempFileName();
        readonly StringWriter output = new StringWriter();
        readonly TextWriter console = Console.Out;
        readonly VsHost host = new VsHost();

        public CommandsTests()
        {
            // Every TTIntegration instance shares the static server, project, user and Items, so
            // they must be cleared here. Deleting the registry key keeps options saved by an
            // earlier test from leaking into this one.
            new TTIntegration().Disconnect();
            TTIntegration.Items.Clear();
            Registry.CurrentUser.DeleteSubKeyTree(TTVSRegistrySettings.KeyPath, false);
            Settings("View.Defect=true", "Add.Defect=true", "View.Task=true", "Add.Task=true");
            // The replacement reads this variable again on every settings lookup, so any later
            // call to Settings takes effect at once, even in the middle of a test.
            Environment.SetEnvironmentVariable("TTINTEGRATION_SETTINGS", settingsFile);
            // Sends the replacement's "[integration]" lines into output, where the Contains
            // assertions read them.
            Console.SetOut(output);
            host.Site();
        }

        public void Dispose()
        {
            host.Package.Dispose();
            Console.SetOut(console);
            File.Delete(settingsFile);
        }

        /// <summary>
        /// Every file starts with a complete login, so Connect always succeeds. The lines passed in
        /// replace all the others, so Settings() with no arguments drops every right and every
        /// dialog answer.
        /// </summary>
        void Settings(params string[] lines) =>
            File.WriteAllLines(settingsFile, new[] { "Server=alm-one:99", "Project=Pumps", "User=ann" }.Concat(lines));

        /// <summary>
        /// Example: a command with the text "Task List" that is not enabled and not visible gives
        /// "Task List disabled hidden".
        /// </summary>
        string State(uint id) { var c = host.Command(id); return c.Text + (c.Enabled ? " enabled" : " disabled") + (c.Visible ? "" : " hidden"); }

        [Fact]
        public void ConnectShowsTheTaskCommandsTheRightsAllow()
        {
            Assert.Equal(new[] { "Defect List enabled", "Task List disabled hidden", "Add Task disabled hidden" }, new[] { State(DefectList), State(TaskList), State(AddTask) });

            // Label.DFUS_L renames the defect commands after connecting, for example "Issue List".
            // Add.Task is missing, so Add Task stays hidden.
            Settings("View.Task=true", "Label.DFUS_L=Issue");
            Assert.True(host.Invoke(Connect));

            Assert.Equal("Pumps", TTIntegration.ConnectedProject);
            Assert.Equal(new[] { "Issue List enabled", "Add Issue enabled", "Task List enabled", "Add Task disabled hidden" },
                new[] { State(DefectList), State(AddDefect), State(TaskList), State(AddTask) });
        }

        [Fact]
        public void DisconnectUnlessThePromptIsCancelled()
        {
            host.Invoke(Connect);
            // With DisconnectPrompt=Cancel, DisconnectWithPrompt returns without disconnecting, so
            // the rights written on this line still apply.
            Settings("DisconnectPrompt=Cancel", "Add.Task=true");
            host.Invoke(Disconnect);
            Assert.Equal("Pumps", TTIntegration.ConnectedProject);
            Assert.Equal("Add Task enabled", State(AddTask));

            Settings();
            host.Invoke(Disconnect);
            Assert.Null(TTIntegration.ConnectedServer);
            Assert.Equal(new[] { "Connect enabled", "Defect List enabled", "Task List disabled hidden" }, new[] { State(Connect), State(DefectList), State(TaskList) });
        }

        [Fact]
        public void AddedItemsShowInTheirListWindows()
        {
            host.Invoke(Connect);
            host.Invoke(AddDefect);
            host.Invoke(AddTask);
            host.Invoke(AddDefect);
            host.Invoke(DefectList);
            host.Invoke(TaskList);

            // Item numbers are Items.Count + 1 across both kinds, so the defects get 1 and 3 and
            // the task gets 2. Each list window shows only the items of its own kind.
            Assert.Equal(new[] { "Defect List: Defect 1: New defect 1; Defect 3: New defect 3", "Task List: Task 2: New task 2" }, host.VisibleToolWindows().OrderBy(w => w));

            // The test expects disconnecting to hide every list window.
            host.Invoke(Disconnect);
            Assert.Empty(host.VisibleToolWindows());
        }

        [Fact]
        public void ListsAndAddWindowsNeedAConnectionAndRights()
        {
            // These two calls come before connecting, so neither creates an item or shows a
            // window. After Settings() removes every right, Connect still succeeds, but DefectList
            // shows nothing.
            host.Invoke(DefectList);
            host.Invoke(AddDefect);
            Settings();
            host.Invoke(Connect);
            host.Invoke(DefectList);

            Assert.Empty(TTIntegration.Items);
            Assert.Empty(host.VisibleToolWindows());
        }

        [Fact]
        public void OptionsAreSavedOnlyWhenTheDialogIsConfirmed()
        {
            // OptionsDialog=Cancel makes ShowVSOptionsDialog return Cancelled, so nothing is saved
            // and the loaded option stays at its zero value, NoAction.
            Settings("OptionsDialog=Cancel", "OptionsWorkspaceOpened=ConnectToDefault");
            host.Invoke(Options);
            TTVSRegistrySettings.LoadAddinOptions(out VSAddinOptions_v4 options);
            Assert.Equal(WorkspaceOpenedOptions.workspaceOpenedOption_NoAction, options.WorkspaceOpenedOption);

            Settings("OptionsWorkspaceOpened=ConnectToDefault", "OptionsDefaultLogin=alm-two:99|Valves|bob");
            host.Invoke(Options);
            TTVSRegistrySettings.LoadAddinOptions(out options);
            Assert.Equal(WorkspaceOpenedOptions.workspaceOpenedOption_ConnectToDefault, options.WorkspaceOpenedOption);
            Assert.Equal("alm-two:99|Valves|bob", options.DefaultLoginInfo.ToString());
        }

        [Fact]
        public void AboutReachesTheIntegration()
        {
            host.Invoke(About);
            Assert.Contains("about: TTIntegrationDotNet replacement, not connected", output.ToString());
        }

        [Fact]
        public void OpeningASolutionReconnectsOnlyToAnotherLogin()
        {
            // The saved login for Same.sln differs from the one Connect uses only in the letter
            // case of the user, and the test expects it to count as the same login. The second
            // Options call adds a login for Other.sln.
            Settings("OptionsWorkspaceOpened=ConnectToWorkspaceSpecific", "OptionsNoWorkspace=NoAction",
                "OptionsWorkspaceLogin=/src/Same.sln|alm-one:99|Pumps|ANN", "View.Task=true");
            host.Invoke(Options);
            Settings("OptionsWorkspaceOpened=ConnectToWorkspaceSpecific", "OptionsWorkspaceLogin=/src/Other.sln|alm-two:99|Valves|ann", "View.Task=true");
            host.Invoke(Options);
            host.Invoke(Connect);

            host.OpenSolution("/src/Same.sln");
            Assert.DoesNotContain("disconnected", output.ToString());
            Assert.Equal("Task List enabled", State(TaskList));

            host.OpenSolution("/src/Other.sln");
            Assert.Equal(("alm-two:99", "Valves"), (TTIntegration.ConnectedServer, TTIntegration.ConnectedProject));
            Assert.Contains("disconnected from alm-one:99", output.ToString());

            // No saved login for this solution and no action wanted: it is left disconnected.
            host.OpenSolution("/src/Unknown.sln");
            Assert.Null(TTIntegration.ConnectedServer);
            Assert.Equal("Connect enabled", State(Connect));
        }

        [Fact]
        public void FailingCommandWritesAnErrorReport()
        {
            // The error log is written beside the package assembly. It is deleted first so the
            // report read below can only come from this test.
            string log = Path.Combine(Path.GetDirectoryName(typeof(TTVSUtils).Assembly.Location), "TTVSAddinDotNet.error.log");
            File.Delete(log);
            // The test expects that removing the solution's FullName makes ConfigureOptions fail
            // with NotImplementedException.
            host.Solution.Values.Remove("FullName");

            host.Invoke(Options);

            Assert.Equal("An error occurred", host.MessagesShown.Single());
            string report = File.ReadAllText(log);
            Assert.Contains("Exception in ConfigureOptions!!", report);
            Assert.Contains("Exception type was System.NotImplementedException", report);
            Assert.Contains("Version: 17.0", report);
            Assert.Contains("Edition: Community", report);
            // After the failure the Options command is still enabled.
            Assert.Equal("Options... enabled", State(Options));
        }
    }
}
