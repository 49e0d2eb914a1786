/*
 * Connects Outlook to an integration interface so that selected emails can be turned into items or
 * attached to existing items. Every action first calls TTAPI_isInitialized, which creates and
 * initializes the version 3 interface on first use and keeps it in m_IntegrationInterface. When
 * the Outlook major version is 14 or later, commands come from the ribbon object handed out by
 * RequestService. For earlier versions they come from a command-bar menu and toolbar, whose
 * toolbar position is kept in the user settings. Actions read the explorer selection into
 * EmailInfo_v1 objects, save attachments to temporary files and pass everything to the interface.
 * Afterwards they re-read the connection flag and refresh which buttons are enabled, and shutdown
 * deletes leftover temp files, saves the toolbar position, removes the toolbar and disconnects.
 */
namespace TTOutlookAddin
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using TTOutlookAddin.Properties;
    using Office = Microsoft.Office.Core;
    using Outlook = Microsoft.Office.Interop.Outlook;
    using System.IO;
    using TTIntegrationDotNet;
    using System.Reflection;
    using System.Resources;
    using System.Text;
    using System.Security.Principal;
    using System.DirectoryServices;
    using Microsoft.Win32;

    public partial class DALRINOROutlookAddin
    {
        
        /// <summary>
        /// Host service lookup: the ribbon extensibility request gets this add-in's TTRibbon, and
        /// every other GUID is passed to the base class.
        /// </summary>
        protected override object RequestService(System.Guid serviceGuid)
        {
            if (serviceGuid == typeof(Microsoft.Office.Core.IRibbonExtensibility).GUID)
            {
                // The ribbon is created once and reused, so later requests and
                // UpdateButtonAvailability all work on the same instance.
                if (m_ribbon == null)
                    m_ribbon = new TTRibbon(this);
                return m_ribbon;
            }
            else
            {
                return base.RequestService(serviceGuid);
            }
        }

        private void DALRINOROutlookAddin_Close()
        {
            // Temp files that CreateItem kept for later deletion are removed here, before the
            // toolbar is torn down and the interface is disconnected.
            CleanAttachmentsList(m_AttachmentsToCleanList);
            saveToolbarPosition();
            RemoveTestTrackToolbar();
            if (TTAPI_isInitialized())
            {
                m_IntegrationInterface.Disconnect();
                m_IntegrationInterface.TTAPIDeinitialize();
            }

        }
        private void DALRINOROutlookAddin_Shutdown(object sender, EventArgs e)
        {
            // Runs the same teardown sequence as DALRINOROutlookAddin_Close and is the handler
            // that InternalStartup attaches to Shutdown.
            CleanAttachmentsList(m_AttachmentsToCleanList);
            saveToolbarPosition();
            // mTestTrackBar is set to null after deletion, so a second teardown does not delete
            // the toolbar again.
            RemoveTestTrackToolbar();
            if (TTAPI_isInitialized())
            {
                m_IntegrationInterface.Disconnect();
                m_IntegrationInterface.TTAPIDeinitialize();
            }
        }

        /// <summary>
        /// Lazy gate for every action: returns true only when an interface exists, creating it on
        /// the first call or after an earlier failure.
        /// </summary>
        private bool TTAPI_isInitialized()
        {
            if (m_bInitialized == false || m_IntegrationInterface == null)
            {
                if (m_IntegrationInterface == null)
                {               
                    // On failure the interface stays null, so the next call tries again and shows
                    // the message again.
                    m_IntegrationInterface = InitializeTTAPI();
                    if (m_IntegrationInterface == null)
                    {
                        MessageBox.Show(namehelper.ReplaceAppSpecificCodesInString("Cannot initialize the %TTPRD% Outlook Addin"));
                    }
                }
                // The flag is derived from whether the interface exists, so it never reports true
                // while the interface is null.
                if (m_IntegrationInterface == null)
                    m_bInitialized = false;
                else
                    m_bInitialized = true;

            }
            return m_bInitialized;
        }
		
		private TTIntegration_v3 InitializeTTAPI()
		{
			// Asks for interface version 3. The "as" cast yields null when the returned object is
			// not a TTIntegration_v3, and that counts as a failure.
			TTIntegration_v3 newInterface = TTVersionIndependent.GetVersionSpecificInterface(3) as TTIntegration_v3;
            if (newInterface != null)
            {
				// An interface whose initialization returns anything other than NoError is
				// discarded, so callers only ever receive a ready interface or null.
				if (newInterface.TTAPIInitialize(HostApp.Outlook) != ErrorCode.NoError)
                {
                    newInterface = null;
                }
            }
            return newInterface;
		}

        #region Toolbar Support

        /// <summary>
        /// Builds the classic menu: a popup added to the active explorer's menu bar, with captioned
        /// buttons appended in order at Count + 1.
        /// </summary>
        private void CreateTestTrackMenuBar()
        {
            Microsoft.Office.Core.CommandBar commandBar = Application.ActiveExplorer().CommandBars.ActiveMenuBar;
            // The "before" argument Count inserts the popup ahead of the last existing menu. The
            // final true makes the control temporary, so it is not kept with the host's command
            // bars.
            m_TestTrackCommandBar = commandBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlPopup, missing, missing, commandBar.Controls.Count, true) as Microsoft.Office.Core.CommandBarPopup;
            m_TestTrackCommandBar.Caption = "Helix PELROBEX";

            m_menuBtnConnect = m_TestTrackCommandBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, missing, missing, m_TestTrackCommandBar.Controls.Count + 1, true) as Microsoft.Office.Core.CommandBarButton;
            setIcon(m_menuBtnConnect, "connect", m_kCaptionConnect, false);

            m_menuBtnSwitch = m_TestTrackCommandBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, missing, missing, m_TestTrackCommandBar.Controls.Count + 1, true) as Microsoft.Office.Core.CommandBarButton;
            setIcon(m_menuBtnSwitch, "switchProj", m_kCaptionSwitch, false);

            m_menuBtnDisconnect = m_TestTrackCommandBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, missing, missing, m_TestTrackCommandBar.Controls.Count + 1, true) as Microsoft.Office.Core.CommandBarButton;
            setIcon(m_menuBtnDisconnect, "disconnect", m_kCaptionDisconnect, false);

            m_menuBtnCreateItem = m_TestTrackCommandBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, missing, missing, m_TestTrackCommandBar.Controls.Count + 1, true) as Microsoft.Office.Core.CommandBarButton;
            setIcon(m_menuBtnCreateItem, "createItemFromEmail", m_kCreateItemMenuItemCaption, false);
            // BeginGroup draws a separator above this button, which splits connection commands
            // from email commands.
            m_menuBtnCreateItem.BeginGroup = true;
            
            m_menuBtnAddToCoreItem = m_TestTrackCommandBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, missing, missing, m_TestTrackCommandBar.Controls.Count + 1, true) as Microsoft.Office.Core.CommandBarButton;
            setIcon(m_menuBtnAddToCoreItem, "attachEmailToItem", m_kAddToCoreItemMenuItemCaption, false);

            m_menuBtnSettings = m_TestTrackCommandBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, missing, missing, m_TestTrackCommandBar.Controls.Count + 1, true) as Microsoft.Office.Core.CommandBarButton;
            setIcon(m_menuBtnSettings, "settings", m_kPreferencesMenuItemCaption, false);

            m_menuBtnAbout = m_TestTrackCommandBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, missing, missing, m_TestTrackCommandBar.Controls.Count + 1, true) as Microsoft.Office.Core.CommandBarButton;
            setIcon(m_menuBtnAbout, "about", m_kAboutMenuItemCaption, false);
            // About starts a third group; only the menu has an About button, because the toolbar
            // below adds none.
            m_menuBtnAbout.BeginGroup = true;
        }

        /// <summary>
        /// Builds the icon-only toolbar, once per add-in, unless it already exists. Button creation
        /// and position restore share one try block, so any COM failure is reported in a single
        /// message.
        /// </summary>
        private void CreateTestTrackToolbar()
        {
            if (mTestTrackBar == null)
                mTestTrackBar = Application.ActiveExplorer().CommandBars.Add("Helix PELROBEX", Microsoft.Office.Core.MsoBarPosition.msoBarTop, false, true);
            try
            {
                m_btnConnect = (Microsoft.Office.Core.CommandBarButton)(mTestTrackBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, missing, missing, missing, missing));
                setIcon(m_btnConnect, "connect", m_kCaptionConnect, true);

                m_btnSwitch = (Microsoft.Office.Core.CommandBarButton)(mTestTrackBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, missing, missing, missing, missing));
                setIcon(m_btnSwitch, "switchProj", m_kCaptionSwitch, true);

                m_btnDisconnect = (Microsoft.Office.Core.CommandBarButton)(mTestTrackBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, missing, missing, missing, missing));
                setIcon(m_btnDisconnect, "disconnect", m_kCaptionDisconnect, true);

                m_btnCreateItem = (Microsoft.Office.Core.CommandBarButton)(mTestTrackBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, missing, missing, missing, missing));
                setIcon(m_btnCreateItem, "createItemFromEmail", m_kCreateItemMenuItemCaption, true);
                m_btnCreateItem.BeginGroup = true;

                m_btnAddToCoreItem = (Microsoft.Office.Core.CommandBarButton)(mTestTrackBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, missing, missing, missing, missing));
                setIcon(m_btnAddToCoreItem, "attachEmailToItem", m_kAddToCoreItemMenuItemCaption, true);

                m_btnSettings = (Microsoft.Office.Core.CommandBarButton)(mTestTrackBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, missing, missing, missing, missing));
                setIcon(m_btnSettings, "settings", m_kPreferencesMenuItemCaption, true);

                // PositionWasSaved is set only by saveToolbarPosition, so on first use the toolbar
                // is simply shown at the top position it was created with.
                if (Settings.Default.PositionWasSaved)
                {
                    loadToolbarPosition();
                }
                else
                {
                    mTestTrackBar.Visible = true;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(namehelper.ReplaceAppSpecificCodesInString("Cannot initialize the %TTPRD% toolbar.\n\n") + ex.ToString());
            }
        }

		/// <summary>
		/// Gives a command-bar button its style, caption and custom image. The mask resource name
		/// is the image name plus "_mask", so "connect" also needs "connect_mask" in Resources.
		/// </summary>
		private void setIcon(Microsoft.Office.Core.CommandBarButton inBtn, string btnResource, string btnCaption, bool bIconOnly)
		{
			string resourceMask = btnResource + "_mask";
			if (bIconOnly)
				inBtn.Style = Office.MsoButtonStyle.msoButtonIcon;
			else
				inBtn.Style = Office.MsoButtonStyle.msoButtonIconAndCaption;
			
			// A new ResourceManager is built on every call; it reads the add-in's own Resources
			// from this assembly.
			ResourceManager resourceManager = new ResourceManager("TTOutlookAddin.Properties.Resources", GetType().Assembly);
			
			stdole.IPictureDisp image = TTOutlookAddin.ConvertImage.Convert((Image)resourceManager.GetObject(btnResource));
			stdole.IPictureDisp mask = TTOutlookAddin.ConvertImage.Convert((Image)resourceManager.GetObject(resourceMask));
			
			// FaceId 0 clears any built-in Office face, so the Picture and Mask assigned below are
			// what the button shows.
			inBtn.FaceId = 0;
			inBtn.Caption = btnCaption;
			inBtn.Picture = image;
			inBtn.Mask = mask;
		}
        
        private void RemoveTestTrackMenuBar()
        {
        }

        /// <summary>
        /// Deletes the toolbar from the host and forgets it. Errors are shown to the user instead
        /// of being rethrown, so shutdown continues.
        /// </summary>
        private void RemoveTestTrackToolbar()
        {
            try
            {
                if (mTestTrackBar != null)
                {
                    mTestTrackBar.Delete();
                    mTestTrackBar = null;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }
        #endregion


        /// <summary>
        /// Sends exactly one selected mail item to the interface as a new item. Zero or several
        /// selected items, or a non-mail item, only produce a warning.
        /// </summary>
        private void CreateItem()
        {
            if (TTAPI_isInitialized())
            {
                Outlook.MailItem mail = null;

                int selectionCount = Application.ActiveExplorer().Selection.Count;
                if (selectionCount == 1)
                {
                    // Outlook selections are 1-based, so index 1 is the only selected item here.
                    mail = Application.ActiveExplorer().Selection[1] as Outlook.MailItem;
                    if (mail != null)
                    {
                        if (m_bConnected)
                        {
                            FileAttachmentInfoCollection_v1 attachments = GetAttachmentListForMailItem(mail);
                            EmailInfo_v1 email = new EmailInfo_v1();
                            email.FromAddress = GetSenderSMTPAddress(mail);
                            email.Subject = mail.Subject;
                            email.DateReceived = mail.ReceivedTime;
                            email.DateSent = mail.SentOn;
                            email.FileAttachments = attachments;

                            // For HTML mail the HTML body is sent and flagged, and otherwise the
                            // plain body is sent. AttachEmailToCoreItem always sends the plain
                            // body.
                            if (mail.BodyFormat == Outlook.OlBodyFormat.olFormatHTML)
                            {
                                email.BodyHasHTML = true;
                                email.Body = mail.HTMLBody;
                            }
                            else
                            {
                                email.BodyHasHTML = false;
                                email.Body = mail.Body;
                            }

                            m_IntegrationInterface.AddItemFromEmail(email, TTOutlookAddinUtils.GetExplorerWindowHandle(mCurrentExplorer));
                            if (attachments.Count > 0)
                            {
                                // The temp files are not deleted right away: they are queued in
                                // m_AttachmentsToCleanList and removed at Close or Shutdown.
                                m_AttachmentsToCleanList.AddRange(attachments);
                            }

                        }
                        else
                        {
                            // When not connected, nothing is saved or sent and only the button
                            // states are refreshed.
                            CurrentExplorer_Event();
                        }
                    }
                    else
                        MessageBox.Show(namehelper.ReplaceAppSpecificCodesInString("You must select an email to create as a %TTPRD% item."), "Helix PELROBEX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (selectionCount > 1)
                    MessageBox.Show("Multiple emails are selected. Only one mail item can be created at a time.", "Helix PELROBEX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("No emails are selected. You must select an email to create as a item.", "Helix PELROBEX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Resolves the sender to an SMTP address. Exchange ("EX") senders need a lookup, and other
        /// senders already carry a usable address. Null can be returned when an Exchange sender or
        /// its user cannot be resolved.
        /// </summary>
        private string GetSenderSMTPAddress(Outlook.MailItem mail)
        {
            const string PR_SMTP_ADDRESS = "http://schemas.microsoft.com/mapi/proptag/0x39FE001E";

            if (mail == null)
            {
                throw new ArgumentNullException();
            }
            // For Exchange senders, SenderEmailAddress holds an Exchange-style address rather than
            // an SMTP one, so it is not used on this path.
            if (mail.SenderEmailType == "EX")
            {
                Outlook.AddressEntry sender = mail.Sender;
                if (sender != null)
                {
                    //Now we have an AddressEntry representing the Sender
                    if (sender.AddressEntryUserType ==
                        Outlook.OlAddressEntryUserType.olExchangeUserAddressEntry
                        || sender.AddressEntryUserType ==
                        Outlook.OlAddressEntryUserType.olExchangeRemoteUserAddressEntry)
                    {
                        //The addresses entry is an Exchange address
                        //Return the SMTP email address
                        Outlook.ExchangeUser exchUser = sender.GetExchangeUser();
                        if (exchUser != null)
                        {
                            return exchUser.PrimarySmtpAddress;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        // Exchange senders that are not Exchange users, such as distribution
                        // lists, are read through the MAPI SMTP address property. A non-string
                        // result becomes null through the "as" cast.
                        return sender.PropertyAccessor.GetProperty(PR_SMTP_ADDRESS) as string;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return mail.SenderEmailAddress;
            }
        }

        private string GetEmailAddressFromActiveDirectory(string username)
        {
            return "";
        }

        /// <summary>
        /// Returns the first value of a directory search property as a string, or an empty string
        /// when the result is null or lacks the property.
        /// </summary>
        private string GetProperty(SearchResult searchResult, string PropertyName)
        {
            if (searchResult != null && searchResult.Properties.Contains(PropertyName))
            {
                return searchResult.Properties[PropertyName][0].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Attaches every selected mail item to an existing item in one call. Each mail is
        /// converted with its recipients, sender and plain-text body, and its attachments are saved
        /// to temp files.
        /// </summary>
        private void AttachEmailToCoreItem()
        {
            if (TTAPI_isInitialized())
            {
                Outlook.MailItem mail = null;
                int selectionCount = Application.ActiveExplorer().Selection.Count;
                if (selectionCount > 0)
                {
                    if (m_bConnected)
                    {
                        FileAttachmentInfoCollection_v1 fileAttachments = new FileAttachmentInfoCollection_v1();
                        EmailInfoCollection_v1 emailsCol = new EmailInfoCollection_v1();
                        
                        // Selection is 1-based. Items that are not mail items, such as meetings or
                        // posts, are skipped silently, so emailsCol can be empty even when
                        // selectionCount is greater than 0.
                        for (int i = 1; i <= selectionCount; i++)
                        {
                            mail = Application.ActiveExplorer().Selection[i] as Outlook.MailItem;
                            if (mail != null)
                            {
                                EmailInfo_v1 email = new EmailInfo_v1();
                                email.FileAttachments = GetAttachmentListForMailItem(mail);
                                string senderEmailType = mail.SenderEmailType;
                                string fromAddress = mail.SenderEmailAddress;

                                // Each Outlook recipient becomes an EmailRecipientInfo_v1. A
                                // recipient with neither Address nor Name keeps the default
                                // Address but is still added with its type.
                                int count = mail.Recipients.Count;
                                if (count > 0)
                                {
                                    foreach (Outlook.Recipient recip in mail.Recipients)
                                    {
                                        EmailRecipientInfo_v1 rec = new EmailRecipientInfo_v1();
                                        if (null != recip.Address)
                                        {
                                            // An address without '@' is treated as a non-SMTP
                                            // address, for example an Exchange one. The name
                                            // lookup is tried first, and the display name is used
                                            // when the lookup yields an empty string.
                                            if (recip.Address.IndexOf('@').Equals(-1))
                                            {
                                                rec.Address = GetEmailAddressFromActiveDirectory(recip.Name);
                                                if (rec.Address.Length == 0)
                                                {
                                                    //Only use the name if no email address could be found.
                                                    rec.Address = recip.Name;
                                                }
                                            }
                                            else
                                            {
                                                rec.Address = recip.Address;
                                            }

                                        }
                                        else if (null != recip.Name)
                                        {
                                            rec.Address = recip.Name;
                                        }

                                        // The Outlook recipient type (To, Cc, Bcc) is cast by
                                        // value, so the integration enum must use the same
                                        // numbers.
                                        rec.Type = (OutlookMailRecipientType)recip.Type;
                                        email.Recipients.Add(rec);

                                    }
                                }

                                // Exchange senders get the same treatment as non-SMTP recipients:
                                // lookup first, then SenderName when the lookup is empty.
                                if ((null != senderEmailType) && (senderEmailType.Equals("EX")))
                                {
                                    fromAddress = GetEmailAddressFromActiveDirectory(mail.SenderName);
                                    if (fromAddress.Length == 0)
                                    {
                                        fromAddress = mail.SenderName;
                                    }
                                }
                                
                                email.FromAddress = fromAddress;
                                email.Subject = mail.Subject;
                                email.Body = mail.Body;

                                email.DateReceived = mail.ReceivedTime;
                                email.DateSent = mail.SentOn;
                                emailsCol.Add(email);

                                // All attachment paths from all selected mails are collected so
                                // they can be deleted together once the interface call returns.
                                fileAttachments.AddRange(email.FileAttachments);
                            }
                        }

                        m_IntegrationInterface.AttachEmailToCoreItem(emailsCol, TTOutlookAddinUtils.GetExplorerWindowHandle(mCurrentExplorer));
                        // Unlike CreateItem, the temp files are deleted right after the interface
                        // call and are not queued until shutdown.
                        CleanAttachmentsList(fileAttachments);
                    }
                    else
                    {
                        CurrentExplorer_Event();
                    }
                }
                else
                {
                    MessageBox.Show("No emails are selected. You must select an email before it can be attached to an item.", "Helix PELROBEX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // With nothing selected, the connection flag is still re-read so the buttons
                    // reflect the interface's current state.
                    m_bConnected = m_IntegrationInterface.IsConnected();
                    CurrentExplorer_Event();
                }
            }
        }

        /// <summary>
        /// Saves each non-OLE attachment to its own new temp file and records its path and original
        /// file name. An email with no such attachments yields an empty collection.
        /// </summary>
        public FileAttachmentInfoCollection_v1 GetAttachmentListForMailItem(Outlook.MailItem mailItem)
        {
            Outlook.Attachment attachment;
            string fullPath;
            FileAttachmentInfoCollection_v1 attachmentList = new FileAttachmentInfoCollection_v1();


            for (int i = 1; i <= mailItem.Attachments.Count; i++)
            {
                attachment = mailItem.Attachments[i];
                // Embedded OLE attachments are skipped, so they never reach the interface and
                // leave no temp file.
                if (attachment.Type != Outlook.OlAttachmentType.olOLE) 
                {
                    // GetTempFileName creates a unique empty file and returns its full path, and
                    // SaveAsFile then writes the attachment into that file.
                    fullPath = Path.GetTempFileName(); //Full path includes the file name
                    attachment.SaveAsFile(fullPath);
                    FileAttachmentInfo_v1 info = new FileAttachmentInfo_v1();
                    info.Path = fullPath;
                    info.Name = attachment.FileName;
                    attachmentList.Add(info);
                }
            }
            return attachmentList;
        }

        /// <summary>
        /// Deletes the temp file behind each entry. Paths that no longer exist are skipped, so
        /// cleaning the same list twice does no harm. A failed delete is reported and the loop
        /// moves on to the next file.
        /// </summary>
        public void CleanAttachmentsList(FileAttachmentInfoCollection_v1 inList)
        {
            foreach (FileAttachmentInfo_v1 info in inList)
            {
                string fullPath = info.Path;
                if (File.Exists(fullPath))
                {
                    try
                    {
                        File.Delete(fullPath);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Could not delete temporary file: " + fullPath + "\n" + ex.ToString(), "Helix PELROBEX", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        #region Toolbar Position

        /// <summary>
        /// Only the classic toolbar (major version below 14) has a position to keep. Top, Left,
        /// dock position, row and visibility go to user settings, and the saved flag makes
        /// CreateTestTrackToolbar restore them next time.
        /// </summary>
        private void saveToolbarPosition()
        {
            if (!UsingOffice2010())
            {
                Settings.Default.Top = mTestTrackBar.Top;
                Settings.Default.Left = mTestTrackBar.Left;
                // The MsoBarPosition enum is stored as an int because the settings value is
                // numeric; loadToolbarPosition casts it back.
                Settings.Default.Position = (int)(mTestTrackBar.Position);
                Settings.Default.RowIndex = mTestTrackBar.RowIndex;
                Settings.Default.Visible = mTestTrackBar.Visible;
                Settings.Default.PositionWasSaved = true;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Applies the saved toolbar geometry to mTestTrackBar, which CreateTestTrackToolbar has
        /// already created before it calls this method.
        /// </summary>
        private void loadToolbarPosition()
        {
            if (!UsingOffice2010())
            {
                Microsoft.Office.Core.MsoBarPosition position = (Microsoft.Office.Core.MsoBarPosition)Settings.Default.Position;
                mTestTrackBar.Top = Settings.Default.Top;
                mTestTrackBar.Left = Settings.Default.Left;
                mTestTrackBar.Position = position;
                mTestTrackBar.RowIndex = Settings.Default.RowIndex;
                mTestTrackBar.Visible = Settings.Default.Visible;
            }
        }

        #endregion


        #region "Command button "

        /// <summary>
        /// Enabled state for the command buttons. Version 14 and later forwards the selection state
        /// to the ribbon, and older versions set each menu and toolbar button through
        /// IsButtonEnabled.
        /// </summary>
        private void UpdateButtonAvailability(bool active, int numSelected)
        {
            if (UsingOffice2010())
            {
                if (m_ribbon != null)
                {
                    m_ribbon.Refresh(active, numSelected);
                }
            }
            else
            {
                // Settings and About are never disabled, so only the five connection-dependent
                // buttons are updated on the menu and on the toolbar.
                m_menuBtnConnect.Enabled = IsButtonEnabled("btnConnect", active, numSelected);
                m_menuBtnDisconnect.Enabled = IsButtonEnabled("btnDisconnect", active, numSelected);
                m_menuBtnSwitch.Enabled = IsButtonEnabled("btnSwitch", active, numSelected);
                m_menuBtnCreateItem.Enabled = IsButtonEnabled("btnCreateItem", active, numSelected);
                m_menuBtnAddToCoreItem.Enabled = IsButtonEnabled("btnAddToCoreItem", active, numSelected);

                m_btnConnect.Enabled = IsButtonEnabled("btnConnect", active, numSelected);
                m_btnDisconnect.Enabled = IsButtonEnabled("btnDisconnect", active, numSelected);
                m_btnSwitch.Enabled = IsButtonEnabled("btnSwitch", active, numSelected);
                m_btnCreateItem.Enabled = IsButtonEnabled("btnCreateItem", active, numSelected);
                m_btnAddToCoreItem.Enabled = IsButtonEnabled("btnAddToCoreItem", active, numSelected);   
            }
        }
        //        VARIABLE          ENABLED IF...
        //btnConnect        TRUE
        //btnDisconnect     THere is a current connection
        //btnSwitch         There is a current connection
        //btnCreateItem     There is a current connection, there is an active explorer, and exactly one message is selected.
        //btnAddToCoreItem  There is a current connection, there is an active explorer.
        //btnSettings       TRUE
        //btnAbout          TRUE
        public bool IsButtonEnabled(string btnStr, bool active, int numSelected)
        {
            // Example: connected, first selected item is mail, and 2 items selected gives
            // btnCreateItem false (needs exactly 1) and btnAddToCoreItem true. Names not listed
            // fall to default and are enabled.
            switch (btnStr)
            {
                case "btnConnect":
                    return true;

                case "btnDisconnect":
                    return m_bConnected;

                case "btnSwitch":
                    return m_bConnected;

                case "btnCreateItem":
                    return (m_bConnected && active && numSelected == 1);

                case "btnAddToCoreItem":
                    return (m_bConnected && active);
                
                case "btnSettings":
                    return true;

                case "btnAbout":
                    return true;
                
                default:
                    return true;
            }
        }
        #endregion

        /// <summary>
        /// CommandBarButton click handlers: each one only adapts the event signature and calls the
        /// matching public Clicked method. CancelDefault is left unchanged.
        /// </summary>
        private void m_OnClickCreate(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ClickedCreate();
        }

        private void m_AddToCoreItemCommandButton_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ClickedAddToCoreItem();

        }

        private void m_OnClickSettings_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ClickedSettings();
        }

        private void m_AboutCommandButton_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ClickedAbout();
        }
        
        private void m_OnClickConnect(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ClickedConnect();
        }

        private void m_OnClickDisconnect(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ClickedDisconnect();
        }
        private void m_OnClickSwitch(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ClickedSwitch();
        }      

        /// <summary>
        /// Recomputes button state from the current explorer. "active" depends only on whether the
        /// first selected item is a mail item, while numSelected counts every selected item.
        /// </summary>
        private void CurrentExplorer_Event()
        {
            try
            {
                Outlook.MAPIFolder currentFolder = mCurrentExplorer.CurrentFolder;
                if (mCurrentExplorer.Selection.Count > 0)
                {
                    // Example: a meeting followed by two mails gives active false and 0, while a
                    // mail followed by a meeting gives active true and 2.
                    if (mCurrentExplorer.Selection[1] is Outlook.MailItem)
                    {
                        UpdateButtonAvailability(true, mCurrentExplorer.Selection.Count);
                    }
                    else
                    {
                        UpdateButtonAvailability(false, 0);
                    }
                }
                else
                {
                    UpdateButtonAvailability(false, 0);
                }
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // A COM failure while reading the explorer or selection just disables the
                // selection-dependent buttons without any message.
                UpdateButtonAvailability(false, 0);
            }
            catch (Exception ex)
            {
                UpdateButtonAvailability(false, 0);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs CreateItem under a busy cursor, then re-reads IsConnected and refreshes the
        /// buttons, because the interface call can change the connection.
        /// </summary>
        public void ClickedCreate()
        {
            if (TTAPI_isInitialized())
            {
                TTOutlookAddinUtils.SetBusyCursor();
                CreateItem();
                TTOutlookAddinUtils.RestoreCursor();
                m_bConnected = m_IntegrationInterface.IsConnected();
                CurrentExplorer_Event();
            }
        }

        /// <summary>
        /// Same sequence as ClickedCreate, for attaching the selected emails to an existing item.
        /// </summary>
        public void ClickedAddToCoreItem()
        {
            if (TTAPI_isInitialized())
            {
                TTOutlookAddinUtils.SetBusyCursor();
                AttachEmailToCoreItem();
                TTOutlookAddinUtils.RestoreCursor();
                m_bConnected = m_IntegrationInterface.IsConnected();
                CurrentExplorer_Event();
            }
        }

        /// <summary>
        /// Opens the settings dialog modally with the host's version string; this does not need the
        /// integration interface.
        /// </summary>
        public void ClickedSettings()
        {
            DALRINORSettings settings = new DALRINORSettings(Application.Version);
            settings.ShowDialog();
        }

        public void ClickedConnect()
        {
            if (TTAPI_isInitialized())
            {
                TTOutlookAddinUtils.SetBusyCursor();
                // The explorer window handle lets the interface parent its own dialogs; the cursor
                // is restored only after the buttons have been refreshed.
                m_IntegrationInterface.Connect(TTOutlookAddinUtils.GetExplorerWindowHandle(mCurrentExplorer));
                m_bConnected = m_IntegrationInterface.IsConnected();
                CurrentExplorer_Event();
                TTOutlookAddinUtils.RestoreCursor();
            }
        }

        /// <summary>
        /// Disconnects and then re-reads IsConnected instead of assuming false, so the flag always
        /// mirrors the interface.
        /// </summary>
        public void ClickedDisconnect()
        {
            if (TTAPI_isInitialized())
            {
                m_IntegrationInterface.Disconnect();
                m_bConnected = m_IntegrationInterface.IsConnected();
                CurrentExplorer_Event();
            }
        }

        public void ClickedSwitch()
        {
            if (TTAPI_isInitialized())
            {
                // Switching projects may end the connection as well, so the connection flag is
                // read again afterwards.
                m_IntegrationInterface.SwitchProject(TTOutlookAddinUtils.GetExplorerWindowHandle(mCurrentExplorer));
                m_bConnected = m_IntegrationInterface.IsConnected();
                CurrentExplorer_Event();
            }
        }

        public void TestButtonClicked(string buttonName)
        {
            ShowDebugMessage(buttonName);
        }

        private void ShowDebugMessage(string msg)
        {

        }

        /// <summary>
        /// Shows the interface's About dialog; any failure is passed to ShowDebugMessage and not
        /// rethrown.
        /// </summary>
        public void ClickedAbout()
        {
            try
            {
                if (TTAPI_isInitialized())
                {
                    m_IntegrationInterface.AboutDlg(TTOutlookAddinUtils.GetExplorerWindowHandle(mCurrentExplorer));
                }
                else
                {
                    ShowDebugMessage("ClickedAbout : TTAPI_isInitialized = false");
                }
            }
            catch (Exception ex)
            {
                ShowDebugMessage(ex.Message);
            }

        }
        #region VSTO generated code

        /// <summary>
        /// FinishInitialization in the generated partial class calls this before OnStartup, so both
        /// handlers are attached before Startup is raised.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(DALRINOROutlookAddin_Startup);
            this.Shutdown += new System.EventHandler(DALRINOROutlookAddin_Shutdown);
        }
        
		/// <summary>
		/// Cached host major version, where 0 means not yet determined. A failed parse leaves it at
		/// 0, so the next call parses again.
		/// </summary>
		private int officeMajorVersion = 0;
		
        private bool UsingOffice2010()
        {
            if (officeMajorVersion == 0)
            {
                try
                {
                    char[] delimiters = new char[] { '.' };
                    string[] result;
                    result = Application.Version.Split(delimiters);
                    if (result != null && result.Length > 0)
                        officeMajorVersion = Convert.ToInt32(result[0].Trim());
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);

                }

            }
            return (officeMajorVersion >= 14); //Office 2010(v4) is version 14
        }

        #endregion
    }
}
