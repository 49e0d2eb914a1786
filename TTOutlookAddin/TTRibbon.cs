using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using System.Reflection;
using System.IO;

namespace TTOutlookAddin
{
    [ComVisible(true)]
    public partial class TTRibbon : IRibbonExtensibility 
    {
        private IRibbonUI m_ribbon;
        /// <summary>
        /// This count and m_active are set only by Refresh and are read back in getEnabled.
        /// </summary>
        private int m_explorerSelectionCnt = 0;
        private bool m_active = false;

        public TTRibbon(DALRINOROutlookAddin addin)
        {
            m_addin = addin;
        }

        public string GetCustomUI(string ribbonID)
        {
            // ribbonID is ignored, so every ribbon gets the same XML. The name must match the
            // embedded resource name; otherwise null is returned.
            return GetResourceText("TTOutlookAddin.TTRibbon.xml");
        }

        public void OnLoad(IRibbonUI ribbonUI)
        {
            // Kept so buttons can be invalidated later; until Office calls OnLoad,
            // invalidateButtons does nothing.
            m_ribbon = ribbonUI;
        }

        #region IRibbonExtensibility interface

        /// <summary>
        /// Office calls this once per control; an unknown id falls back to the create-item icon.
        /// </summary>
        public stdole.IPictureDisp getIcon(IRibbonControl ribbon)
        {
            System.Drawing.Bitmap icon;
            switch (ribbon.Id)
            {
                case "btnCreateItem":
                    icon = TTOutlookAddin.Properties.Resources.createItemFromEmail_png;
                    break;
                case "btnAddToCoreItem":
                    icon = TTOutlookAddin.Properties.Resources.attachEmailToItem_png;
                    break;
                case "btnSettings":
                    icon = TTOutlookAddin.Properties.Resources.settings_png;
                    break;
                case "btnConnect":
                    icon = TTOutlookAddin.Properties.Resources.connect_png;
                    break;
                case "btnDisconnect":
                    icon = TTOutlookAddin.Properties.Resources.disconnect_png;
                    break;
                case "btnSwitch":
                    icon = TTOutlookAddin.Properties.Resources.switchProj_png;
                    break;
                case "btnAbout":
                    icon = TTOutlookAddin.Properties.Resources.about_png;
                    break;
                default:
                    icon = TTOutlookAddin.Properties.Resources.createItemFromEmail_png;
                    break;
            }
            // Office takes the image as a COM IPictureDisp, not a System.Drawing bitmap.
            return ConvertImage.Convert(icon);
        }

        // ribbon button handler
        public void onClick(IRibbonControl ribbon)
        {
            // Ids must match the ribbon XML; any other id goes to TestButtonClicked. All buttons
            // are invalidated afterwards because a click may change the connection state.
            switch (ribbon.Id)
            {
                case "btnCreateItem":
                    m_addin.ClickedCreate();
                    break;
                case "btnAddToCoreItem":
                    m_addin.ClickedAddToCoreItem();
                    break;
                case "btnSettings":
                    m_addin.ClickedSettings();
                    break;
                case "btnConnect":
                    m_addin.ClickedConnect();
                    break;
                case "btnDisconnect":
                    m_addin.ClickedDisconnect();
                    break;
                case "btnSwitch":
                    m_addin.ClickedSwitch();
                    break;
                case "btnAbout":
                    m_addin.ClickedAbout();
                    break;
                default:
                    m_addin.TestButtonClicked(ribbon.Id);
                    break;
            }

            // refresh our ribbon buttons
            invalidateButtons();
        }


        public bool getEnabled(IRibbonControl ribbon)
        {
            // The add-in decides using the values from the last Refresh; Office asks again after
            // each InvalidateControl.
            return m_addin.IsButtonEnabled(ribbon.Id, m_active, m_explorerSelectionCnt);
        }

        #endregion

        /// <summary>
        /// Refreshes the ribbon status. This should be called any time the ribbon state changes
        /// that might indicate a need to update button enabled/disabled status.
        /// </summary>
        /// <param name="active"></param>
        /// <param name="selected"></param>
        public void Refresh(bool active, int selected)
        {
            m_active = active;
            m_explorerSelectionCnt = selected;

            invalidateButtons();
        }

        /// <summary>
        /// invalidate the states of all our buttons
        /// This should be called any time the ribbon state changes and you want to update button states
        /// </summary>
        private void invalidateButtons()
        {
            // m_ribbon is null until OnLoad, so earlier refreshes are dropped and buttons get
            // their state when first drawn.
            if (m_ribbon != null)
            {
                // A button added to the XML but not listed here keeps its stale enabled state.
                m_ribbon.InvalidateControl("btnCreateItem");
                m_ribbon.InvalidateControl("btnAddToCoreItem");
                m_ribbon.InvalidateControl("btnSettings");
                m_ribbon.InvalidateControl("btnConnect");
                m_ribbon.InvalidateControl("btnDisconnect");
                m_ribbon.InvalidateControl("btnSwitch");
                m_ribbon.InvalidateControl("btnAbout");
            }
        }

        private static string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                // The comparison is ordinal and ignores case, and the first match wins.
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            // No embedded resource matched the name.
            return null;
        }
    }

    // interface we need to extract the windows handle from a standard OLE window object
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("00000114-0000-0000-C000-000000000046")]
    public interface IOleWindow
    {
        // Retrieves a handle to one of the windows participating in in-place activation (frame, document, parent, or in-place object window).
        void GetWindow(out System.IntPtr windowHandle);
        // Determines whether context-sensitive help mode should be entered during an in-place activation session.
        // Not used, but must be declared if we want windowHandle's position in vtable to be correct
        void ContextSensitiveHelp(int EnterMode);
    }
} // end of TTOutlookAddin namespace
