// Replacement for TTIntegrationDotNet, the maker's integration library that the Outlook add-in (v3)
// and the Visual Studio package (v4) call: a small working version that keeps its connection and
// the items it receives in memory, and writes one line per action to standard output. What a user
// would answer in its dialogs comes from a settings file (key=value lines): the path in the
// TTINTEGRATION_SETTINGS environment variable, else TTIntegrationDotNet.settings beside this
// library. Keys: Server, Project, User (the login), SwitchProject, AttachToItem, View.Defect,
// Add.Defect, View.Task, Add.Task (rights: true), DisconnectPrompt (Cancel), OptionsDialog (Cancel),
// OptionsWorkspaceOpened, OptionsNoWorkspace, OptionsDefaultLogin and OptionsWorkspaceLogin
// (solution|server|project|user), and Label.<field code> (the server's label of that code).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TTIntegrationDotNet
{
    public enum ErrorCode { NoError = 0, ERROR_CODE_SUCCESS = 0, NotConnected = 1, InvalidParameter = 2, Cancelled = 3 }
    public enum HostApp { Outlook = 1, VisualStudio = 2 }

    /// <summary>Outlook's numbering of recipient kinds.</summary>
    public enum OutlookMailRecipientType { Originator = 0, To = 1, CC = 2, BCC = 3 }

    public class FileAttachmentInfo_v1
    {
        public string Path { get; set; }
        public string Name { get; set; }
    }

    public class FileAttachmentInfoCollection_v1 : List<FileAttachmentInfo_v1> { }

    public class EmailRecipientInfo_v1
    {
        public string Address { get; set; }
        public OutlookMailRecipientType Type { get; set; }
    }

    public class EmailInfo_v1
    {
        public string FromAddress { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public bool BodyHasHTML { get; set; }
        public DateTime DateReceived { get; set; }
        public DateTime DateSent { get; set; }
        public FileAttachmentInfoCollection_v1 FileAttachments { get; set; } = new FileAttachmentInfoCollection_v1();
        public List<EmailRecipientInfo_v1> Recipients { get; } = new List<EmailRecipientInfo_v1>();
    }

    public class EmailInfoCollection_v1 : List<EmailInfo_v1> { }

    /// <summary>A file held by an item: its name and size, read from the file when it was received.</summary>
    public class HeldAttachment
    {
        public string Name { get; set; }
        public long Size { get; set; }
    }

    /// <summary>An item the integration created, with what it holds.</summary>
    public class HeldItem
    {
        public int Number { get; set; }
        public string Kind { get; set; }
        public string Summary { get; set; }
        public string Description { get; set; }
        public string Submitter { get; set; }
        public DateTime DateReceived { get; set; }
        public DateTime DateSent { get; set; }
        public List<HeldAttachment> Attachments { get; } = new List<HeldAttachment>();
        public List<string> Emails { get; } = new List<string>();
    }

    /// <summary>The settings file of the replacement, read anew at each use.</summary>
    public static class TTIntegrationSettings
    {
        public static string FilePath =>
            Environment.GetEnvironmentVariable("TTINTEGRATION_SETTINGS")
            ?? System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(TTIntegrationSettings).Assembly.Location), "TTIntegrationDotNet.settings");

        public static string Get(string key) =>
            File.Exists(FilePath)
                ? File.ReadAllLines(FilePath).Select(line => line.Split(new[] { '=' }, 2)).Where(pair => pair.Length == 2 && pair[0].Trim() == key).Select(pair => pair[1].Trim()).LastOrDefault()
                : null;
    }

    public interface TTIntegration_v3
    {
        ErrorCode TTAPIInitialize(HostApp hostApp);
        void TTAPIDeinitialize();
        void Connect(int hwnd);
        void Disconnect();
        bool IsConnected();
        void SwitchProject(int hwnd);
        void AboutDlg(int hwnd);
        void AddItemFromEmail(EmailInfo_v1 email, int hwnd);
        void AttachEmailToCoreItem(EmailInfoCollection_v1 emails, int hwnd);
    }

    public static class TTVersionIndependent
    {
        /// <summary>The integration interface of the given version; versions above those known give null.</summary>
        public static object GetVersionSpecificInterface(int version) => version <= 4 ? new TTIntegration() : null;
    }

    public partial class TTIntegration : TTIntegration_v3
    {
        /// <summary>The items of the connected server, shared by every interface in this process.</summary>
        public static List<HeldItem> Items { get; } = new List<HeldItem>();

        static string server, project, user;
        bool initialized;

        public static string ConnectedServer => server;
        public static string ConnectedProject => project;
        public static string ConnectedUser => user;

        protected static void Report(string line) => Console.WriteLine("[integration] " + line);

        public ErrorCode TTAPIInitialize(HostApp hostApp)
        {
            initialized = true;
            Report($"initialized for {hostApp}");
            return ErrorCode.NoError;
        }

        public void TTAPIDeinitialize()
        {
            initialized = false;
            Report("deinitialized");
        }

        /// <summary>Connects with the login of the settings; without a complete one it stays disconnected.</summary>
        public void Connect(int hwnd)
        {
            string newServer = TTIntegrationSettings.Get("Server"), newProject = TTIntegrationSettings.Get("Project"), newUser = TTIntegrationSettings.Get("User");
            if (string.IsNullOrEmpty(newServer) || string.IsNullOrEmpty(newProject) || string.IsNullOrEmpty(newUser))
            {
                Report("connect: no login in the settings, not connected");
                return;
            }
            ConnectTo(newServer, newProject, newUser);
        }

        protected static void ConnectTo(string newServer, string newProject, string newUser)
        {
            (server, project, user) = (newServer, newProject, newUser);
            Report($"connected to {server}, project {project}, as {user}");
        }

        public void Disconnect()
        {
            if (server != null) Report($"disconnected from {server}");
            server = project = user = null;
        }

        public bool IsConnected() => initialized && server != null;

        /// <summary>Switches to the project the settings name under SwitchProject.</summary>
        public void SwitchProject(int hwnd)
        {
            string newProject = TTIntegrationSettings.Get("SwitchProject");
            if (!IsConnected() || string.IsNullOrEmpty(newProject))
            {
                Report("switch project: nothing to switch to");
                return;
            }
            project = newProject;
            Report($"switched to project {project}");
        }

        public void AboutDlg(int hwnd) => Report($"about: TTIntegrationDotNet replacement, {(IsConnected() ? "connected to " + server : "not connected")}");

        static HeldAttachment Read(FileAttachmentInfo_v1 file) => new HeldAttachment { Name = file.Name, Size = new FileInfo(file.Path).Length };

        public void AddItemFromEmail(EmailInfo_v1 email, int hwnd)
        {
            if (!IsConnected())
            {
                Report("add item from e-mail: not connected");
                return;
            }
            var item = new HeldItem
            {
                Number = Items.Count + 1,
                Kind = "Defect",
                Summary = email.Subject,
                Description = email.Body,
                Submitter = email.FromAddress,
                DateReceived = email.DateReceived,
                DateSent = email.DateSent,
            };
            item.Attachments.AddRange(email.FileAttachments.Select(Read));
            Items.Add(item);
            Report($"created item {item.Number}: summary \"{item.Summary}\", from {item.Submitter}, sent {item.DateSent:yyyy-MM-dd HH:mm}, " +
                   $"{(email.BodyHasHTML ? "HTML" : "plain")} description of {item.Description?.Length ?? 0} characters, attachments: " +
                   (item.Attachments.Count == 0 ? "none" : string.Join(", ", item.Attachments.Select(a => $"{a.Name} ({a.Size} bytes)"))));
        }

        /// <summary>Attaches the e-mails to the item the settings name under AttachToItem, else to the last item held.</summary>
        public void AttachEmailToCoreItem(EmailInfoCollection_v1 emails, int hwnd)
        {
            int.TryParse(TTIntegrationSettings.Get("AttachToItem"), out int number);
            var item = Items.FirstOrDefault(i => i.Number == number) ?? Items.LastOrDefault();
            if (!IsConnected() || item == null)
            {
                Report("attach e-mails: no item to attach to");
                return;
            }
            foreach (var email in emails)
            {
                item.Emails.Add(email.Subject);
                item.Attachments.AddRange(email.FileAttachments.Select(Read));
                Report($"attached e-mail \"{email.Subject}\" from {email.FromAddress} to {string.Join(", ", email.Recipients.Select(r => $"{r.Type} {r.Address}"))} " +
                       $"to item {item.Number}, with {email.FileAttachments.Count} attachment(s): {string.Join(", ", email.FileAttachments.Select(f => f.Name))}");
            }
        }
    }
}
