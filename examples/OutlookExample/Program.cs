// Example run of the Outlook add-in in the stand-in Outlook: starts it as the VSTO runtime does,
// clicks each ribbon button on mails it makes, saves the settings through the dialog, runs the
// installer action against a stand-in inclusion list, and shuts the add-in down.
//   xvfb-run -a -s -noreset mono examples/OutlookExample/bin/Debug/net48/OutlookExample.exe
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.VisualStudio.Tools.Office.Runtime.Security;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookExample
{
    static class Program
    {
        /// <summary>
        /// Runs Main on a single-threaded apartment, which Windows Forms dialogs and COM-style
        /// interop require.
        /// </summary>
        [STAThread]
        static void Main()
        {
            string folder = Path.Combine(Path.GetTempPath(), "outlook-example");
            Directory.CreateDirectory(folder);
            // The settings file is written and TTINTEGRATION_SETTINGS is pointed at it before the
            // host starts, so the add-in's start sequence already runs with both in place.
            string settings = Path.Combine(folder, "TTIntegrationDotNet.settings");
            File.WriteAllText(settings, "Server=alm.example.test:99\nProject=Sample Project\nUser=jsmith\nSwitchProject=Second Project\n");
            Environment.SetEnvironmentVariable("TTINTEGRATION_SETTINGS", settings);
            // Reset returns every add-in setting to its declared default, so OnOutlookOpen is 0
            // and Startup does not connect on its own; the first Connect click below does that.
            TTOutlookAddin.Properties.Settings.Default.Reset();

            var host = new OutlookHost("16.0.0.0");
            var explorer = host.Application.ActiveExplorer();
            // An HTML mail with two attachments of 4096 and 120 bytes, plus a plain mail with one
            // 2048-byte attachment. Selecting them gives the buttons both a single-mail and a
            // two-mail case.
            var html = Mail("Brake pedal squeaks", "<p>The brake pedal <b>squeaks</b> when cold.</p>", true, "anna@example.test",
                ("squeak.wav", 4096), ("notes.txt", 120));
            html.Recipients.Add(new Outlook.Recipient { Name = "Support", Address = "support@example.test" });
            html.Recipients.Add(new Outlook.Recipient { Name = "Ben", Address = "ben@example.test", Type = (int)Outlook.OlMailRecipientType.olCC });
            var plain = Mail("Re: Brake pedal squeaks", "It squeaks at -5 degrees too.", false, "carl@example.test", ("log.txt", 2048));
            plain.Recipients.Add(new Outlook.Recipient { Name = "Support", Address = "support@example.test" });

            host.Start();
            Console.WriteLine($"Started in Outlook {host.Application.Version}; ribbon buttons: {string.Join(", ", host.ButtonIds)}");
            ShowEnabled(host, "disconnected, nothing selected");

            // Clicked before connecting and before any mail is selected, to show how the add-in
            // answers in that state.
            Click(host, "btnCreateItem", "with no mail selected");
            Click(host, "btnConnect");
            explorer.Select(html);
            ShowEnabled(host, "connected, one mail selected");
            Click(host, "btnCreateItem", "on the HTML mail");
            explorer.Select(html, plain);
            ShowEnabled(host, "two mails selected");
            Click(host, "btnCreateItem", "on two mails");
            Click(host, "btnAddToCoreItem", "on two mails");
            Click(host, "btnSwitch");
            Click(host, "btnAbout");
            // Set before the click because dialogs are answered from the Idle handler while the
            // settings dialog is modal. This answer picks the connect option and presses OK.
            host.AnswerSettings = OutlookHost.Choose(connectWhenOutlookOpens: true, ok: true);
            Click(host, "btnSettings", "choosing to connect when Outlook opens");
            Console.WriteLine($"Saved setting OnOutlookOpen = {TTOutlookAddin.Properties.Settings.Default.OnOutlookOpen}");
            Click(host, "btnDisconnect");
            ShowEnabled(host, "disconnected");
            host.Shutdown();
            Console.WriteLine("Add-in shut down");

            // Installing twice against a freshly deleted list file shows whether the second
            // install adds a duplicate entry. Only the first tab-separated field of each line is
            // printed.
            UserInclusionList.FilePath = Path.Combine(folder, "inclusion-list.txt");
            File.Delete(UserInclusionList.FilePath);
            var installer = new TTOutlookAddin.InclusionListCustomAction { Context = new InstallContext() };
            installer.Context.Parameters["assemblypath"] = typeof(TTOutlookAddin.InclusionListCustomAction).Assembly.Location;
            installer.Install(new Hashtable());
            installer.Install(new Hashtable());
            Console.WriteLine("Inclusion list after installing twice: " + string.Join(" | ", File.ReadAllLines(UserInclusionList.FilePath).Select(l => l.Split('\t')[0])));
        }

        static Outlook.MailItem Mail(string subject, string body, bool isHtml, string from, params (string name, int size)[] files)
        {
            // SenderName is the part of the address before '@'. An HTML mail keeps a plain Body
            // and wraps the given markup in html and body tags, while a plain mail has no
            // HTMLBody.
            var mail = new Outlook.MailItem
            {
                Subject = subject,
                SenderName = from.Split('@')[0],
                SenderEmailAddress = from,
                ReceivedTime = new DateTime(2026, 12, 10, 9, 15, 0),
                SentOn = new DateTime(2026, 12, 10, 9, 14, 0),
                BodyFormat = isHtml ? Outlook.OlBodyFormat.olFormatHTML : Outlook.OlBodyFormat.olFormatPlain,
                Body = isHtml ? "The brake pedal squeaks when cold." : body,
                HTMLBody = isHtml ? "<html><body>" + body + "</body></html>" : null,
            };
            foreach (var (name, size) in files)
            {
                // Content is size ASCII 'x' characters at one byte each, so a size of 4096 gives a
                // 4096-byte attachment.
                mail.Attachments.Add(new Outlook.Attachment { FileName = name, Content = Encoding.ASCII.GetBytes(new string('x', size)) });
            }
            return mail;
        }

        static void Click(OutlookHost host, string id, string what = null)
        {
            // Counts the messages first, so only those shown during this click are printed even
            // though the host's list keeps growing.
            int before = host.MessagesShown.Count;
            Console.WriteLine($"> click {id}{(what == null ? "" : " " + what)}");
            host.Click(id);
            foreach (string message in host.MessagesShown.Skip(before))
            {
                Console.WriteLine("  the add-in says: " + message);
            }
        }

        /// <summary>
        /// Lists the ribbon buttons whose getEnabled callback returns true, in the order the ribbon
        /// XML declares them.
        /// </summary>
        static void ShowEnabled(OutlookHost host, string state) =>
            Console.WriteLine($"  enabled ({state}): {string.Join(", ", host.ButtonIds.Where(host.IsEnabled))}");
    }
}
