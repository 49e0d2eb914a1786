/*
 * Holds the add-in's state and starts it up. On startup the handler keeps Outlook's active
 * explorer and subscribes to its selection changes. When UsingOffice2010 returns false, it first
 * builds a CommandBar toolbar and menu and routes both sets of buttons to the same click handlers.
 * It then connects if the saved OnOutlookOpen setting is 1, and otherwise runs the selection
 * handler once by hand. The two shim types lay out an e-mail and its file attachments
 * sequentially, with UTF-16 strings, for passing to native code.
 */
namespace TTOutlookAddin
{
    using System;
    using System.Runtime.InteropServices;
    using TTIntegrationDotNet;
    using TTOutlookAddin.Properties;
    using Office = Microsoft.Office.Core;
    using Outlook = Microsoft.Office.Interop.Outlook;

    public partial class DALRINOROutlookAddin
    {
        internal Outlook.Application Application;
        internal Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;
        private object missing;

        private readonly DALRINOROutlookNameHelper namehelper = new DALRINOROutlookNameHelper();
        private TTRibbon m_ribbon;
        private TTIntegration_v3 m_IntegrationInterface;
        private bool m_bInitialized;
        private bool m_bConnected;
        /// <summary>
        /// Kept in a field for the add-in's lifetime, so the explorer whose SelectionChange event
        /// is subscribed at startup stays referenced.
        /// </summary>
        private Outlook.Explorer mCurrentExplorer;
        private readonly FileAttachmentInfoCollection_v1 m_AttachmentsToCleanList = new FileAttachmentInfoCollection_v1();

        // The menu and the toolbar of Outlook versions before 14.
        private Office.CommandBar mTestTrackBar;
        private Office.CommandBarPopup m_TestTrackCommandBar;
        /// <summary>
        /// The menu set has an About item but the toolbar set on the next line has none, so only
        /// the menu offers About.
        /// </summary>
        private Office.CommandBarButton m_menuBtnConnect, m_menuBtnSwitch, m_menuBtnDisconnect, m_menuBtnCreateItem, m_menuBtnAddToCoreItem, m_menuBtnSettings, m_menuBtnAbout;
        private Office.CommandBarButton m_btnConnect, m_btnSwitch, m_btnDisconnect, m_btnCreateItem, m_btnAddToCoreItem, m_btnSettings;

        private const string m_kCaptionConnect = "Connect";
        private const string m_kCaptionSwitch = "Switch Project";
        private const string m_kCaptionDisconnect = "Disconnect";
        private const string m_kCreateItemMenuItemCaption = "Create Item from E-mail";
        private const string m_kAddToCoreItemMenuItemCaption = "Attach E-mail to Item";
        private const string m_kPreferencesMenuItemCaption = "Settings...";
        private const string m_kAboutMenuItemCaption = "About";

        private void DALRINOROutlookAddin_Startup(object sender, EventArgs e)
        {
            mCurrentExplorer = Application.ActiveExplorer();
            mCurrentExplorer.SelectionChange += CurrentExplorer_Event;

            if (!UsingOffice2010())
            {
                // Both builders must run before the Click subscriptions below, because those read
                // the button fields these calls fill in; without them the fields are null.
                CreateTestTrackToolbar();
                CreateTestTrackMenuBar();
                m_menuBtnConnect.Click += m_OnClickConnect;
                m_menuBtnSwitch.Click += m_OnClickSwitch;
                m_menuBtnDisconnect.Click += m_OnClickDisconnect;
                m_menuBtnCreateItem.Click += m_OnClickCreate;
                m_menuBtnAddToCoreItem.Click += m_AddToCoreItemCommandButton_Click;
                m_menuBtnSettings.Click += m_OnClickSettings_Click;
                m_menuBtnAbout.Click += m_AboutCommandButton_Click;
                m_btnConnect.Click += m_OnClickConnect;
                m_btnSwitch.Click += m_OnClickSwitch;
                m_btnDisconnect.Click += m_OnClickDisconnect;
                m_btnCreateItem.Click += m_OnClickCreate;
                m_btnAddToCoreItem.Click += m_AddToCoreItemCommandButton_Click;
                m_btnSettings.Click += m_OnClickSettings_Click;
            }

            // OnOutlookOpen is a uint, and only the value 1 connects; 0 or any other value takes
            // the else branch.
            if (Settings.Default.OnOutlookOpen == 1)
            {
                ClickedConnect();
            }
            else
            {
                // Calls the selection handler once without any selection change, so the work it
                // does on a change also happens once at startup.
                CurrentExplorer_Event();
            }
        }
    }

    internal sealed partial class Globals
    {
        private static DALRINOROutlookAddin _DALRINOROutlookAddin;
    }

    public partial class TTRibbon
    {
        private readonly DALRINOROutlookAddin m_addin;
    }

    /// <summary>A file attachment as TTInterface hands it to the native add-in API.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct FileAttachmentInfoShim
    {
        public string Path;
        public string Name;
    }

    /// <summary>An e-mail as TTInterface hands it to the native add-in API.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public class TTOutlookMailItemShim
    {
        public string From;
        public string Subject;
        public string Body;
        public string DateReceived;
        public string DateSent;
        public int NumAttachments;
        /// <summary>
        /// An unmanaged pointer that goes with NumAttachments. A class with sequential layout is
        /// marshalled by reference, so native code receives a pointer to these fields.
        /// </summary>
        public IntPtr Attachments;
    }
}
