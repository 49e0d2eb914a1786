/*
 * Drives the add-in through its ribbon buttons in a scripted Outlook host and checks the results
 * on the static TTIntegration state and on the Settings. Each test starts from the constructor's
 * reset of the shared statics and a fresh settings file that the integration finds through an
 * environment variable. Start builds the host and keeps it in a field, so Dispose can shut it
 * down. Mail builds the selected items. Test parallelization is switched off for the assembly
 * because every test shares these statics.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using OutlookExample;
using TTIntegrationDotNet;
using TTOutlookAddin.Properties;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TTOutlookAddin.Tests
{
    /// <summary>The add-in in the stand-in Outlook, each job clicked through the ribbon as Office calls it.</summary>
    public class RibbonJobsTests : IDisposable
    {
        /// <summary>
        /// Temporary key=value file that tests may overwrite before Start, so that connecting sees
        /// different details.
        /// </summary>
        readonly string settingsFile = Path.GetTempFileName();
        OutlookHost host;

        public RibbonJobsTests()
        {
            // The generated Globals, the saved settings and the recorded items live for the whole
            // process, so each is cleared before every test.
            GeneratedGlobals.Reset();
            Settings.Default.Reset();
            TTIntegration.Items.Clear();
            File.WriteAllText(settingsFile, "Server=alm.test:99\nProject=Pumps\nUser=ann\nSwitchProject=Valves\n");
            Environment.SetEnvironmentVariable("TTINTEGRATION_SETTINGS", settingsFile);
        }

        public void Dispose()
        {
            // The host is null when a test never started one, or after the settings test has shut
            // its own host down and cleared the field.
            host?.Shutdown();
            File.Delete(settingsFile);
        }

        OutlookHost Start(string version = "16.0.0.0")
        {
            host = new OutlookHost(version);
            host.Start();
            return host;
        }

        /// <summary>
        /// Every mail gets the same sender and times, so tests can assert on them. Each (name,
        /// size) pair adds an attachment of size zero-filled bytes, and the item later reports that
        /// size as a long.
        /// </summary>
        static Outlook.MailItem Mail(string subject, params (string name, int size)[] files)
        {
            var mail = new Outlook.MailItem
            {
                Subject = subject, Body = "plain " + subject, SenderEmailAddress = "dora@example.test", SenderName = "Dora",
                SentOn = new DateTime(2026, 5, 4, 3, 2, 0), ReceivedTime = new DateTime(2026, 5, 4, 3, 3, 0),
            };
            foreach (var (name, size) in files)
                mail.Attachments.Add(new Outlook.Attachment { FileName = name, Content = new byte[size] });
            return mail;
        }

        [Fact]
        public void ConnectSwitchAndDisconnectFollowTheIntegration()
        {
            Start();
            host.Click("btnConnect");
            Assert.Equal(("alm.test:99", "Pumps", "ann"), (TTIntegration.ConnectedServer, TTIntegration.ConnectedProject, TTIntegration.ConnectedUser));
            Assert.True(host.IsEnabled("btnDisconnect"));

            host.Click("btnSwitch");
            Assert.Equal("Valves", TTIntegration.ConnectedProject);

            host.Click("btnDisconnect");
            Assert.Null(TTIntegration.ConnectedServer);
            Assert.False(host.IsEnabled("btnSwitch"));
            // Disconnecting invalidates ribbon controls, so Office asks again whether btnConnect
            // is enabled.
            Assert.Contains("btnConnect", host.Invalidated);
        }

        [Fact]
        public void ConnectWithoutLoginStaysDisconnected()
        {
            // With the Project and User lines removed, connecting does not log in, and Disconnect
            // stays disabled.
            File.WriteAllText(settingsFile, "Server=alm.test:99\n");
            Start();
            host.Click("btnConnect");
            Assert.False(host.IsEnabled("btnDisconnect"));
        }

        [Fact]
        public void CreateItemSendsTheSelectedMail()
        {
            Start();
            host.Click("btnConnect");
            var mail = Mail("Pump leaks", ("photo.jpg", 300), ("log.txt", 12));
            mail.BodyFormat = Outlook.OlBodyFormat.olFormatHTML;
            mail.HTMLBody = "<p>leaks</p>";
            host.Application.ActiveExplorer().Select(mail);

            // The HTML body, not the plain Body, is expected as the item description.
            host.Click("btnCreateItem");

            var item = Assert.Single(TTIntegration.Items);
            Assert.Equal(("Pump leaks", "<p>leaks</p>", "dora@example.test"), (item.Summary, item.Description, item.Submitter));
            Assert.Equal(new DateTime(2026, 5, 4, 3, 2, 0), item.DateSent);
            Assert.Equal(new[] { ("photo.jpg", 300L), ("log.txt", 12L) }, item.Attachments.Select(a => (a.Name, a.Size)));
        }

        [Fact]
        public void CreateItemWarnsUnlessExactlyOneMailIsSelected()
        {
            Start();
            host.Click("btnConnect");
            host.Click("btnCreateItem");
            host.Application.ActiveExplorer().Select(Mail("a"), Mail("b"));
            host.Click("btnCreateItem");
            // Selecting a non-mail object gives the third warning, which is compared as a whole.
            host.Application.ActiveExplorer().Select(new object());
            host.Click("btnCreateItem");

            Assert.Empty(TTIntegration.Items);
            // The first two messages are cut to four words with the trailing period trimmed, so
            // only their openings are checked. For example, "No emails are selected." followed by
            // more text becomes "No emails are selected".
            Assert.Equal(new[] { "No emails are selected", "Multiple emails are selected", "You must select an email to create as a Helix PELROBEX item." },
                host.MessagesShown.Select((m, i) => i < 2 ? string.Join(" ", m.Split(' ').Take(4)).TrimEnd('.') : m));
        }

        [Fact]
        public void AttachToItemSendsEveryMailWithRecipients()
        {
            Start();
            host.Click("btnConnect");
            host.Application.ActiveExplorer().Select(Mail("first"));
            host.Click("btnCreateItem");
            var reply = Mail("reply", ("trace.bin", 7));
            reply.Recipients.Add(new Outlook.Recipient { Name = "Eve", Address = "eve@example.test", Type = (int)Outlook.OlMailRecipientType.olCC });
            reply.Recipients.Add(new Outlook.Recipient { Name = "Team Lead", Address = "/o=corp/cn=lead" });
            // The plain object in the selection is skipped. Only the two mails are recorded
            // against the item made from "first", and only the reply's attachment is added.
            host.Application.ActiveExplorer().Select(reply, new object(), Mail("second"));

            host.Click("btnAddToCoreItem");

            var item = TTIntegration.Items.Single();
            Assert.Equal(new[] { "reply", "second" }, item.Emails);
            Assert.Equal(("trace.bin", 7L), (item.Attachments.Single().Name, item.Attachments.Single().Size));
        }

        [Fact]
        public void ButtonsAreEnabledByConnectionAndSelection()
        {
            Start();
            var explorer = host.Application.ActiveExplorer();
            // Before connecting, only btnConnect, btnSettings and btnAbout are enabled, listed in
            // ButtonIds order.
            Assert.Equal(new[] { "btnConnect", "btnSettings", "btnAbout" }, host.ButtonIds.Where(host.IsEnabled));

            host.Click("btnConnect");
            Assert.Equal(new[] { "btnConnect", "btnDisconnect", "btnSwitch", "btnSettings", "btnAbout" }, host.ButtonIds.Where(host.IsEnabled));
            explorer.Select(Mail("a"));
            Assert.True(host.IsEnabled("btnCreateItem"));
            explorer.Select(Mail("a"), Mail("b"));
            Assert.False(host.IsEnabled("btnCreateItem"));
            Assert.True(host.IsEnabled("btnAddToCoreItem"));
            // One non-mail object in the selection is enough to disable btnAddToCoreItem, and
            // btnCreateItem needs exactly one mail.
            explorer.Select(new object(), Mail("b"));
            Assert.False(host.IsEnabled("btnAddToCoreItem"));
        }

        [Fact]
        public void SettingsDialogSavesOnOkOnlyAndConnectsAtNextStart()
        {
            Start();
            // Choose scripts the dialog's answer. Cancelling leaves OnOutlookOpen at 0 even though
            // the box was ticked.
            host.AnswerSettings = OutlookHost.Choose(connectWhenOutlookOpens: true, ok: false);
            host.Click("btnSettings");
            Assert.Equal(0u, Settings.Default.OnOutlookOpen);

            host.AnswerSettings = OutlookHost.Choose(connectWhenOutlookOpens: true, ok: true);
            host.Click("btnSettings");
            Assert.Equal(1u, Settings.Default.OnOutlookOpen);
            Assert.False(Settings.Default.FirstTime);
            host.Shutdown();
            host = null;

            // Clearing Globals lets the second Start build a new add-in, which reads the saved
            // OnOutlookOpen of 1 and connects to project Pumps from the settings file.
            GeneratedGlobals.Reset();
            Start();
            Assert.Equal("Pumps", TTIntegration.ConnectedProject);
            Assert.True(host.IsEnabled("btnDisconnect"));
        }

        [Fact]
        public void AboutReachesTheIntegration()
        {
            var output = new StringWriter();
            var console = Console.Out;
            // The About output goes to Console, so it is captured here and restored in finally
            // even if Start or the click throws.
            Console.SetOut(output);
            try
            {
                Start();
                host.Click("btnAbout");
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("about: TTIntegrationDotNet replacement, not connected", output.ToString());
        }
    }

    static class GeneratedGlobals
    {
        /// <summary>One add-in per process, as the VSTO runtime loads it: the generated Globals are reset between starts.</summary>
        public static void Reset()
        {
            // Both private static fields are set to null by reflection, so the next Start
            // constructs the add-in again. If a field name stops matching, GetField returns null
            // and the reset throws.
            foreach (string field in new[] { "_factory", "_DALRINOROutlookAddin" })
                typeof(Globals).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }
}
