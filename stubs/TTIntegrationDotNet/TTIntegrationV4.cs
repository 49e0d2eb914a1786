// Replacement for TTIntegrationDotNet (see TTIntegration.cs): the version 4 members, data classes
// and list windows that the Visual Studio package calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TTIntegrationDotNet
{
    /// <summary>Item kinds; the handler's names and the window manager's names stand for the same values.</summary>
    public enum TableID
    {
        TableID_Defect = 1,
        iDefectListTable = TableID_Defect,
        TableID_Task = 2,
        iTaskListTable = TableID_Task,
    }

    public enum SecurityType { SecurityType_View = 1, SecurityType_Add = 2 }

    public enum WorkspaceOpenedOptions
    {
        workspaceOpenedOption_NoAction = 0,
        workspaceOpenedOption_ConnectToDefault = 1,
        workspaceOpenedOption_ConnectToWorkspaceSpecific = 2,
    }

    public enum NoWorkspaceOptions { noWorkspaceOption_NoAction = 0, noWorkspaceOption_PromptForLogin = 1 }

    public class ProjectIdentifierInfo_v1
    {
        public Guid ProjectUUID { get; set; }
        public int ProjectID { get; set; }
        public string ProjectName { get; set; }
    }

    public class ConnectionInfo_v4
    {
        public string ServerAddress { get; set; }
        public ProjectIdentifierInfo_v1 ProjectIdentifier { get; set; } = new ProjectIdentifierInfo_v1();
        public string Username { get; set; }

        /// <summary>A login written as server|project|user; null when it isn't one.</summary>
        public static ConnectionInfo_v4 Parse(string text)
        {
            string[] parts = text?.Split('|');
            return parts?.Length == 3 ? new ConnectionInfo_v4 { ServerAddress = parts[0], ProjectIdentifier = { ProjectName = parts[1] }, Username = parts[2] } : null;
        }

        public override string ToString() => $"{ServerAddress}|{ProjectIdentifier.ProjectName}|{Username}";
    }

    public class SpecificWorkspaceLoginInfo_v4
    {
        public string Workspace { get; set; }
        public ConnectionInfo_v4 LoginInfo { get; set; }
    }

    public class SpecificWorkspaceLoginInfoList_v4 : List<SpecificWorkspaceLoginInfo_v4>
    {
        public SpecificWorkspaceLoginInfo_v4 FindWorkspaceOverride(string workspace) =>
            this.FirstOrDefault(w => string.Equals(w.Workspace, workspace, StringComparison.OrdinalIgnoreCase));
    }

    public class VSAddinOptions_v4
    {
        public WorkspaceOpenedOptions WorkspaceOpenedOption { get; set; }
        public NoWorkspaceOptions NoWorkspaceOption { get; set; }
        public ConnectionInfo_v4 DefaultLoginInfo { get; set; }
        public SpecificWorkspaceLoginInfoList_v4 WorkspaceSpecificLoginInfoList { get; set; } = new SpecificWorkspaceLoginInfoList_v4();
    }

    public class ItemInfo_v1
    {
        public TableID ItemType { get; set; }
    }

    public interface TTIntegration_v4 : TTIntegration_v3
    {
        void Connect(ConnectionInfo_v4 loginInfo);
        void DisconnectWithPrompt(int hwnd);
        bool CanUserDoForSecurity(TableID table, int subtype, SecurityType securityType);
        ErrorCode GetConnectionOptions(ref ConnectionInfo_v4 connectionInfo);
        ErrorCode ShowVSOptionsDialog(ref VSAddinOptions_v4 options, string solution, int hwnd);
        ErrorCode OpenAddWin(ItemInfo_v1 itemInfo, int hwnd, ref uint windowID);
        /// <summary>The connected server's label of a field code, or null.</summary>
        string GetFieldLabel(string fieldCode);
    }

    public partial class TTIntegration : TTIntegration_v4
    {
        static string KindOf(TableID table) => table == TableID.TableID_Task ? "Task" : "Defect";

        public void Connect(ConnectionInfo_v4 loginInfo) => ConnectTo(loginInfo.ServerAddress, loginInfo.ProjectIdentifier.ProjectName, loginInfo.Username);

        public void DisconnectWithPrompt(int hwnd)
        {
            if (TTIntegrationSettings.Get("DisconnectPrompt") == "Cancel")
            {
                Report("disconnect prompt: cancelled, still connected");
                return;
            }
            Disconnect();
        }

        /// <summary>Rights come from the settings (View.Task=true ...); none are granted unless connected.</summary>
        public bool CanUserDoForSecurity(TableID table, int subtype, SecurityType securityType) =>
            IsConnected() && TTIntegrationSettings.Get((securityType == SecurityType.SecurityType_Add ? "Add." : "View.") + KindOf(table)) == "true";

        public ErrorCode GetConnectionOptions(ref ConnectionInfo_v4 connectionInfo)
        {
            if (!IsConnected()) return ErrorCode.NotConnected;
            connectionInfo = new ConnectionInfo_v4 { ServerAddress = ConnectedServer, ProjectIdentifier = { ProjectName = ConnectedProject }, Username = ConnectedUser };
            return ErrorCode.ERROR_CODE_SUCCESS;
        }

        /// <summary>Hands back the options as the settings answer the dialog; OptionsDialog=Cancel cancels it.</summary>
        public ErrorCode ShowVSOptionsDialog(ref VSAddinOptions_v4 options, string solution, int hwnd)
        {
            if (TTIntegrationSettings.Get("OptionsDialog") == "Cancel")
            {
                Report("options dialog: cancelled");
                return ErrorCode.Cancelled;
            }
            if (Enum.TryParse("workspaceOpenedOption_" + TTIntegrationSettings.Get("OptionsWorkspaceOpened"), out WorkspaceOpenedOptions opened))
                options.WorkspaceOpenedOption = opened;
            if (Enum.TryParse("noWorkspaceOption_" + TTIntegrationSettings.Get("OptionsNoWorkspace"), out NoWorkspaceOptions noWorkspace))
                options.NoWorkspaceOption = noWorkspace;
            options.DefaultLoginInfo = ConnectionInfo_v4.Parse(TTIntegrationSettings.Get("OptionsDefaultLogin")) ?? options.DefaultLoginInfo;
            string[] workspace = TTIntegrationSettings.Get("OptionsWorkspaceLogin")?.Split(new[] { '|' }, 2);
            if (workspace?.Length == 2)
            {
                options.WorkspaceSpecificLoginInfoList.RemoveAll(w => w.Workspace == workspace[0]);
                options.WorkspaceSpecificLoginInfoList.Add(new SpecificWorkspaceLoginInfo_v4 { Workspace = workspace[0], LoginInfo = ConnectionInfo_v4.Parse(workspace[1]) });
            }
            Report($"options dialog for {(string.IsNullOrEmpty(solution) ? "no solution" : solution)}: on open {options.WorkspaceOpenedOption}, default login {options.DefaultLoginInfo}, " +
                   $"{options.WorkspaceSpecificLoginInfoList.Count} workspace login(s)");
            return ErrorCode.ERROR_CODE_SUCCESS;
        }

        /// <summary>Creates an item of the given kind, as its add window does when the user saves it.</summary>
        public ErrorCode OpenAddWin(ItemInfo_v1 itemInfo, int hwnd, ref uint windowID)
        {
            if (!IsConnected()) return ErrorCode.NotConnected;
            var item = new HeldItem { Number = Items.Count + 1, Kind = KindOf(itemInfo.ItemType), Submitter = ConnectedUser };
            item.Summary = $"New {item.Kind.ToLowerInvariant()} {item.Number}";
            Items.Add(item);
            windowID = (uint)item.Number;
            Report($"add window: created {item.Kind.ToLowerInvariant()} {item.Number} \"{item.Summary}\"");
            return ErrorCode.ERROR_CODE_SUCCESS;
        }

        public string GetFieldLabel(string fieldCode) => IsConnected() ? TTIntegrationSettings.Get("Label." + fieldCode) : null;
    }

    /// <summary>A list window: the items of one kind that the integration holds, read again each time it is shown.</summary>
    public class DALRINORAxItemListWindow : UserControl
    {
        readonly string kind;
        readonly ListBox list = new ListBox { Dock = DockStyle.Fill };

        public DALRINORAxItemListWindow(string kind)
        {
            this.kind = kind;
            Controls.Add(list);
            ShowItems();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            ShowItems();
            base.OnVisibleChanged(e);
        }

        void ShowItems()
        {
            list.Items.Clear();
            list.Items.AddRange(TTIntegration.Items.Where(i => i.Kind == kind).Select(i => (object)$"{kind} {i.Number}: {i.Summary}").ToArray());
        }

        public IEnumerable<string> Lines => list.Items.Cast<string>();
    }

    public class DALRINORAxDefectListWindow : DALRINORAxItemListWindow
    {
        public DALRINORAxDefectListWindow() : base("Defect") { }
    }

    public class DALRINORAxTaskListWindow : DALRINORAxItemListWindow
    {
        public DALRINORAxTaskListWindow() : base("Task") { }
    }
}
