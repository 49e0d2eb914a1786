/*
 * Declares the P/Invoke entry points into the native TTOutlookAddinAPI.dll. They cover connecting
 * and logging on, adding defects from plain text or from an e-mail, querying errors, and showing
 * dialogs that the native side owns. Every string parameter is marshaled as a UTF-16 pointer. No
 * calling convention is given, so the default Winapi convention applies. Most calls return a bool
 * success flag; TTErrorOccurred and TTGetLastError report the native error state after a call.
 */
using System;
using System.Runtime.InteropServices;

namespace TTOutlookAddin
{
    public class TTInterface
    {
        /// <summary>
        /// TTDisconnect and TT_Disconnect below both bind to the same native export under two
        /// managed names.
        /// </summary>
        [DllImport("TTOutlookAddinAPI.dll", EntryPoint = "TT_Disconnect")]
        public static extern void TTDisconnect();

        [DllImport("TTOutlookAddinAPI.dll", EntryPoint = "TT_AddDefect")]
        public static extern bool TTAddDefect([MarshalAs(UnmanagedType.LPWStr)] string pSummary, [MarshalAs(UnmanagedType.LPWStr)] string Description, [MarshalAs(UnmanagedType.LPWStr)] string StepsToReproduce, [MarshalAs(UnmanagedType.LPWStr)] string OtherHWandSW, [MarshalAs(UnmanagedType.LPWStr)] string singleFileAttachment);

        [DllImport("TTOutlookAddinAPI.dll", EntryPoint = "TT_IsConnectedAndLoggedOn")]
        public static extern bool TT_IsConnectedAndLoggedOn();

        /// <summary>
        /// The list comes back as a count plus a raw pointer into native memory, not as a managed
        /// array, so the caller must read the entries with Marshal.
        /// </summary>
        [DllImport("TTOutlookAddinAPI.dll", EntryPoint = "TT_GetServerList")]
        private static extern bool TTGetServerList(out Int32 size, out IntPtr serverInfoList);

        [DllImport("TTOutlookAddinAPI.dll", EntryPoint = "TT_GetProjectList")]
        private static extern bool TTGetProjectList([MarshalAs(UnmanagedType.LPWStr)] string serverAddress, Int32 serverPort, [MarshalAs(UnmanagedType.LPWStr)] string username,
                                                        [MarshalAs(UnmanagedType.LPWStr)] string password, bool bUseSSO, out Int32 size, out IntPtr projectList);

        /// <summary>
        /// The dates are passed as preformatted strings, so their format is whatever the caller
        /// builds.
        /// </summary>
        [DllImport("TTOutlookAddinAPI.dll", EntryPoint = "TT_AddDefectFromEmail")]
        public static extern bool TTAddDefectFromEmail([MarshalAs(UnmanagedType.LPWStr)] string from, [MarshalAs(UnmanagedType.LPWStr)] string subject,
            [MarshalAs(UnmanagedType.LPWStr)] string body, [MarshalAs(UnmanagedType.LPWStr)] string dateReceived, [MarshalAs(UnmanagedType.LPWStr)] string dateSent);

        /// <summary>
        /// CharSet.Unicode applies here to the returned string, which is read as UTF-16.
        /// </summary>
        [DllImport("TTOutlookAddinAPI.dll", EntryPoint = "TT_GetLastError", CharSet = CharSet.Unicode)]
        public static extern string TTGetLastError();

        [DllImport("TTOutlookAddinAPI.dll", EntryPoint = "TT_ErrorOccurred", CharSet = CharSet.Unicode)]
        public static extern bool TTErrorOccurred();

        [DllImport("TTOutlookAddinAPI.dll", EntryPoint = "TT_Disconnect")]
        public static extern void TT_Disconnect();

        [DllImport("TTOutlookAddinAPI.dll", EntryPoint = "TTGUI_ConnectToServer")]
        public static extern bool TTConnectToServer();

        /// <summary>
        /// size is the number of entries in fileAttachments. bBodyHasHTML is sent as a four-byte
        /// Win32 BOOL.
        /// </summary>
        [DllImport("TTOutlookAddinAPI.dll", EntryPoint = "TTGUI_ShowAddItemFromEmail")]
        public static extern void TTGUI_ShowAddItemFromEmail([MarshalAs(UnmanagedType.LPWStr)] string from, [MarshalAs(UnmanagedType.LPWStr)] string subject, [MarshalAs(UnmanagedType.LPWStr)] string body,
        [MarshalAs(UnmanagedType.Bool)] bool bBodyHasHTML,[MarshalAs(UnmanagedType.LPWStr)] string dateReceived, [MarshalAs(UnmanagedType.LPWStr)] string dateSent, int size,
         FileAttachmentInfoShim[] fileAttachments);

        /// <summary>
        /// numEmails tells the native side how many elements of emails to read, so it must not
        /// exceed the array's length.
        /// </summary>
        [DllImport("TTOutlookAddinAPI.dll", EntryPoint = "TTGUI_ShowAttachEmailToCoreItem")]
        public static extern void TTGUI_ShowAttachEmailToCoreItem(int numEmails, 
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStruct)] 
            TTOutlookMailItemShim[] emails);

        [DllImport("TTOutlookAddinAPI.dll", EntryPoint = "TTGUI_ShowAboutBox")]
        public static extern void TTGUI_ShowAboutBox();

        /// <summary>
        /// Unlike the void TT_Disconnect, this GUI variant returns a success flag.
        /// </summary>
        [DllImport("TTOutlookAddinAPI.dll", EntryPoint = "TTGUI_Disconnect")]
        public static extern bool TTGUI_Disconnect();

        [DllImport("TTOutlookAddinAPI.dll", EntryPoint = "TTGUI_SwitchProject")]
        public static extern bool TTGUI_SwitchProject();

        [DllImport("TTOutlookAddinAPI.dll", EntryPoint = "TT_AutoConnectToServer")]
        public static extern bool TT_AutoConnectToServer();
    }
}
