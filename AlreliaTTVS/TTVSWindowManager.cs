/*
 * Manages the defect-list and task-list tool windows through the shell's IVsUIShell service,
 * finding each by a GUID string taken from the resources. CreateListWindow makes a frame once per
 * list that hosts a new list control inside a TTVSToolWindowControlWrapper. DisplayListWindow
 * closes and re-shows that frame, refilling the wrapper if CloseAllToolWindows emptied it.
 * HideAllToolWindows records which windows were visible and RestoreToolWindowVisibility reads that
 * record, so the hide has to come first.
 */
using EnvDTE80;
using TTIntegrationDotNet;
using Alrelia.TTVS.Properties;

using Microsoft.VisualStudio.Shell.Interop;
using Alrelia.TTVS.VSPackage;
using System.Collections.Generic;

namespace Alrelia.TTVS
{
    public class TTVSWindowManager : System.IDisposable
    {
        /// <summary>
        /// Flags passed to the shell: look up an existing frame, create a fresh window, and close
        /// frames without saving.
        /// </summary>
        private const uint FindToolWindowFlags = (uint)__VSFINDTOOLWIN.FTW_fFindFirst;
        private const uint CreateToolWindowFlags = (uint)__VSCREATETOOLWIN.CTW_fInitNew;
        private const uint CloseFrameFlags = (uint)__FRAMECLOSE.FRAMECLOSE_NoSave;

        TTVSPackage _package;
        IVsUIShell _uiShell;
        /// <summary>
        /// Filled from the resources when the object is built; its order is the order in which
        /// HideAllToolWindows and CloseAllToolWindows visit the windows.
        /// </summary>
        readonly string[] _supportedToolWindows = { Resources.Guid_ToolWindow_DefectList, Resources.Guid_ToolWindow_TaskList };
        /// <summary>
        /// Maps each window GUID string to whether it was visible when HideAllToolWindows last ran;
        /// windows not found then have no entry.
        /// </summary>
        readonly Dictionary<string, bool> _toolWindowVisibility = new Dictionary<string, bool>();

        public TTVSWindowManager(TTVSPackage package, IVsUIShell uiShell)
        {
            this._package = package;
            this._uiShell = uiShell;
        }

        /// <summary>
        /// Only drops the shell and package references; after this, any method that uses _uiShell
        /// throws NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            _package = null;
            _uiShell = null;
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Does nothing when a frame for the list already exists or when entityType is neither list
        /// type. Otherwise it creates the frame without showing it; DisplayListWindow does the
        /// showing.
        /// </summary>
        public void CreateListWindow(TableID entityType)
        {
            if (!DoesListWindowExist(entityType))
            {
                System.Windows.Forms.UserControl userControl = null;
                string caption = "";
                string guid = "";

                switch (entityType)
                {
                    case TableID.iDefectListTable:
                        caption = Resources.CmdText_DefectList;
                        // Only the defect-list caption goes through renameable-field replacement,
                        // which receives the caption by ref and may rewrite it.
                        RenameableFields.ReplaceRenameableFieldCodes(ref caption);
                        guid = Resources.Guid_ToolWindow_DefectList;
                        userControl = new TTVSToolWindowControlWrapper(new DALRINORAxDefectListWindow());
                        break;

                    case TableID.iTaskListTable:
                        caption = Resources.CmdText_TaskList;
                        guid = Resources.Guid_ToolWindow_TaskList;
                        userControl = new TTVSToolWindowControlWrapper(new DALRINORAxTaskListWindow());
                        break;
                }

                if (userControl != null)
                {
                    CreateToolWindow(caption, guid, userControl);
                }
            }
        }

        public void DisplayListWindow(TableID entityType)
        {
            IVsWindowFrame windowFrame = GetListWindowFrame(entityType);
            if (windowFrame != null)
            {
                object docView = null;
                // The hosted view is taken before the frame is closed, and the same frame object
                // is shown again below.
                windowFrame.GetProperty((int)__VSFPROPID.VSFPROPID_DocView, out docView);
                windowFrame.CloseFrame(CloseFrameFlags);

                // The Helix PELROBEX .NET component doesn't handle being closed and displayed later. To get around this
                // we've overridden the toolwindow control to remove the existing native control and add a new one.
                TTVSToolWindowControlWrapper ttWindow = docView as TTVSToolWindowControlWrapper;
                // An empty wrapper means its hosted control was disposed, for example by
                // CloseAllToolWindows, so a new one is built; a wrapper that still holds its
                // control is shown unchanged.
                if (ttWindow != null && !ttWindow.HasChildren)
                {
                    switch (entityType)
                    {
                        case TableID.iDefectListTable:
                            string captionText = Resources.CmdText_DefectList;
                            RenameableFields.ReplaceRenameableFieldCodes(ref captionText);
                            windowFrame.SetProperty((int)__VSFPROPID.VSFPROPID_Caption, captionText);
                            ttWindow.Reset(new DALRINORAxDefectListWindow());
                            break;

                        case TableID.iTaskListTable:
                            ttWindow.Reset(new DALRINORAxTaskListWindow());
                            break;
                    }
                }

                windowFrame.Show();
            }
        }

        public void ShowErrorMessage(string message)
        {
            ShowMessageBox(message, OLEMSGICON.OLEMSGICON_CRITICAL);
        }

        /// <summary>
        /// IntPtr.ToInt32 throws OverflowException in a 64-bit process if the handle does not fit
        /// in 32 bits.
        /// </summary>
        public int GetParentWindowHandle()
        {
            System.IntPtr hwndParent;
            _uiShell.GetDialogOwnerHwnd(out hwndParent);
            return hwndParent.ToInt32();
        }


        /// <summary>
        /// For example, with the defect list visible and the task list never created, the record
        /// ends up holding only the defect-list GUID mapped to true.
        /// </summary>
        public void HideAllToolWindows()
        {
            _toolWindowVisibility.Clear();

            IVsWindowFrame wndFrame = null;
            for (int i = 0; i < _supportedToolWindows.Length; i++)
            {
                System.Guid toolWindowGuid = new System.Guid(_supportedToolWindows[i]);
                _uiShell.FindToolWindow(FindToolWindowFlags,
                                        ref toolWindowGuid, out wndFrame);
                if (wndFrame != null)
                {
                    // IsVisible returns S_OK, which is zero, when the frame is visible, so a shown
                    // window is stored as true.
                    _toolWindowVisibility.Add(_supportedToolWindows[i], wndFrame.IsVisible() == 0);
                    wndFrame.Hide();
                }
            }
        }

        /// <summary>
        /// Frames are looked up again rather than kept, and the record is not cleared, so a second
        /// call shows the same windows again.
        /// </summary>
        public void RestoreToolWindowVisibility()
        {
            IVsWindowFrame wndFrame = null;
            foreach (KeyValuePair<string, bool> toolWindow in _toolWindowVisibility)
            {
                if (toolWindow.Value)
                {
                    System.Guid toolWindowGuid = new System.Guid(toolWindow.Key);
                    _uiShell.FindToolWindow(FindToolWindowFlags,
                                            ref toolWindowGuid, out wndFrame);
                    if (wndFrame != null)
                    {
                        wndFrame.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Closes every supported frame and then empties its wrapper, disposing the hosted control;
        /// the visibility record is left as it was.
        /// </summary>
        public void CloseAllToolWindows()
        {
            IVsWindowFrame wndFrame = null;
            for (int i = 0; i < _supportedToolWindows.Length; i++)
            {
                System.Guid toolWindowGuid = new System.Guid(_supportedToolWindows[i]);
                _uiShell.FindToolWindow(FindToolWindowFlags,
                                        ref toolWindowGuid, out wndFrame);

                if (wndFrame != null)
                {
                    wndFrame.Hide();
                    object docView = null;
                    wndFrame.GetProperty((int)__VSFPROPID.VSFPROPID_DocView, out docView);
                    wndFrame.CloseFrame(CloseFrameFlags);
                    TTVSToolWindowControlWrapper ttvsToolWindow = docView as TTVSToolWindowControlWrapper;
                    if (ttvsToolWindow != null)
                    {
                        ttvsToolWindow.Clear();
                    }
                }
            }
        }

        private bool DoesListWindowExist(TableID entityType)
        {
            return (GetListWindowFrame(entityType) != null);
        }

        /// <summary>
        /// Returns null without asking the shell when entityType is neither list type, since the
        /// GUID then stays empty.
        /// </summary>
        private IVsWindowFrame GetListWindowFrame(TableID entityType)
        {
            string guid = "";
            switch (entityType)
            {
                case TableID.iDefectListTable:
                    guid = Resources.Guid_ToolWindow_DefectList;
                    break;
                case TableID.iTaskListTable:
                    guid = Resources.Guid_ToolWindow_TaskList;
                    break;
            }

            IVsWindowFrame toolWindow = null;
            if (guid != "")
            {
                var toolWindowType = new System.Guid(guid);
                _uiShell.FindToolWindow(FindToolWindowFlags,
                                        ref toolWindowType, out toolWindow);
            }

            return toolWindow;
        }

        /// <summary>
        /// ThrowOnFailure turns a failing HRESULT into an exception. The list GUID is passed as the
        /// persistence slot, which is the GUID FindToolWindow later looks up.
        /// </summary>
        private void CreateToolWindow(string caption, string guid, System.Windows.Forms.UserControl userControl)
        {
            var guidEmpty = System.Guid.Empty;
            var toolWindowType = new System.Guid(guid);
            IVsWindowFrame windowFrame = null;
            Microsoft.VisualStudio.ErrorHandler.ThrowOnFailure(
                _uiShell.CreateToolWindow(CreateToolWindowFlags,
                                          0, userControl, ref guidEmpty, ref toolWindowType, ref guidEmpty, null, caption,
                                          null, out windowFrame));
        }

        private int ShowMessageBox(string message, OLEMSGICON icon)
        {
            int result;
            System.Guid clsid = System.Guid.Empty;
            _uiShell.ShowMessageBox(0, ref clsid, "Helix PELROBEX Client", message, string.Empty, 0,
                                    OLEMSGBUTTON.OLEMSGBUTTON_OK,
                                    OLEMSGDEFBUTTON.OLEMSGDEFBUTTON_FIRST,
                                    icon, 0, out result);
            return result;
        }
    }
}
