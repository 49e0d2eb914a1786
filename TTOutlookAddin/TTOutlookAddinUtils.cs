using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Explorer = Microsoft.Office.Interop.Outlook.Explorer;

namespace TTOutlookAddin
{
    internal class TTOutlookAddinUtils
    {
        // the 'hourglass' on screen when we are busy
        private static Cursor m_SavedCursor;
        /// <summary>
        /// Guards the saved cursor: a nested SetBusyCursor must not overwrite it with the wait
        /// cursor, or RestoreCursor would leave the hourglass showing.
        /// </summary>
        private static bool m_BusyCursorSet = false;

        /// <summary>
        /// Display the 'busy' or 'hourglass' cursor while we are busy
        /// </summary>
        public static void SetBusyCursor()
        {
            // Because of re-entrancy we allow this function to be
            // called again without a call to RestoreCursor.
            if (!m_BusyCursorSet)
            {
                m_SavedCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                m_BusyCursorSet = true;
            }
        }

        /// <summary>
        /// Restore the cursor to normal
        /// </summary>
        public static void RestoreCursor()
        {
            // Without a prior SetBusyCursor this does nothing, and one call undoes any number of
            // nested sets.
            if (m_BusyCursorSet)
            {
                Cursor.Current = m_SavedCursor;
                m_BusyCursorSet = false;
            }
        }

        // get the Windows handle for a given explorer
        public static int GetExplorerWindowHandle(Microsoft.Office.Interop.Outlook.Explorer explorer)
        {
            IntPtr pUnk = IntPtr.Zero;
            IntPtr pExplorerUnk = IntPtr.Zero;
            IntPtr oleWindow = IntPtr.Zero;

            // The IID comes from the Guid attribute on IOleWindow below.
            Guid guid = typeof(IOleWindow).GUID;
            IOleWindow oleWindowFromIUnknown = null;
            try
            {
                // Any nonzero HRESULT skips GetWindow and leaves oleWindow at zero.
                pExplorerUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(explorer);
                int hresult = System.Runtime.InteropServices.Marshal.QueryInterface(pExplorerUnk, ref guid, out pUnk);
                if (hresult == 0)
                {
                    oleWindowFromIUnknown = (IOleWindow)System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(pUnk);
                    if (oleWindowFromIUnknown != null)
                    {
                        oleWindowFromIUnknown.GetWindow(out oleWindow);
                    }
                }
            }
            finally
            {
                if (oleWindowFromIUnknown != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(oleWindowFromIUnknown);
                }
                // Both pointers were counted for this call, so both are released.
                if (pUnk != IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.Release(pUnk);
                }
                if (pExplorerUnk != IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.Release(pExplorerUnk);
                }
            }
            // Returns 0 when no window was obtained, so callers must treat 0 as no handle.
            return oleWindow.ToInt32();
        }    
    }
}
