// The interfaces that the four list window coclasses implement, with the native controls'
// dispatch IDs. The type library's interface IDs are not part of this source, so none is declared.
// The same file builds both interop libraries: TTIntegration64Lib where TTINTEGRATION64 is defined.
using System.Runtime.InteropServices;

#if TTINTEGRATION64
namespace TTIntegration64Lib
#else
namespace TTIntegrationLib
#endif
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICTTAxDefectListWindow
    {
        [DispId(41)]
        void setEnabled([In] bool p0);
        [DispId(42)]
        void setDisabled([In] bool p0);
        [DispId(43)]
        void setWindowModified([In] bool p0);
        [DispId(44)]
        void setWindowTitle([In][MarshalAs(UnmanagedType.BStr)] string p0);
        [DispId(45)]
        void setStyleSheet([In][MarshalAs(UnmanagedType.BStr)] string p_styleSheet);
        [DispId(46)]
        void setFocus();
        [DispId(47)]
        void setVisible([In] bool p_visible);
        [DispId(48)]
        void show();
        [DispId(49)]
        void hide();
        [DispId(50)]
        bool close();
        [DispId(51)]
        void raise();
        [DispId(52)]
        void lower();
        [DispId(53)]
        [return: ComAliasName("stdole.IPictureDisp")]
        [return: MarshalAs(UnmanagedType.Interface)]
        stdole.IPictureDisp grab([In][Optional][MarshalAs(UnmanagedType.Struct)] object p_rectangle);
        [DispId(54)]
        void AxGetPreferredSize([In][Out] ref int p_width, [In][Out] ref int p_height);
        [DispId(55)]
        void AxMinimumSizeHint([In][Out] ref int p_width, [In][Out] ref int p_height);
        [DispId(56)]
        void AxResize([In] int p_width, [In] int p_height);
        [DispId(57)]
        void AxClose();
    }

    /// <summary>Source interface of the defect list window's events.</summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICTTAxDefectListWindowEvents
    {
    }

    public interface ICTTAxDefectListWindowEvents_Event
    {
    }

    /// <summary>Coclass interface of DALRINORAxDefectListWindowClass.</summary>
    public interface DALRINORAxDefectListWindow : ICTTAxDefectListWindow, ICTTAxDefectListWindowEvents_Event
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICTTAxDocumentListWindow
    {
        [DispId(41)]
        void setEnabled([In] bool p0);
        [DispId(42)]
        void setDisabled([In] bool p0);
        [DispId(43)]
        void setWindowModified([In] bool p0);
        [DispId(44)]
        void setWindowTitle([In][MarshalAs(UnmanagedType.BStr)] string p0);
        [DispId(45)]
        void setStyleSheet([In][MarshalAs(UnmanagedType.BStr)] string p_styleSheet);
        [DispId(46)]
        void setFocus();
        [DispId(47)]
        void setVisible([In] bool p_visible);
        [DispId(48)]
        void show();
        [DispId(49)]
        void hide();
        [DispId(50)]
        bool close();
        [DispId(51)]
        void raise();
        [DispId(52)]
        void lower();
        [DispId(53)]
        [return: ComAliasName("stdole.IPictureDisp")]
        [return: MarshalAs(UnmanagedType.Interface)]
        stdole.IPictureDisp grab([In][Optional][MarshalAs(UnmanagedType.Struct)] object p_rectangle);
        [DispId(54)]
        void AxGetPreferredSize([In][Out] ref int p_width, [In][Out] ref int p_height);
        [DispId(55)]
        void AxMinimumSizeHint([In][Out] ref int p_width, [In][Out] ref int p_height);
        [DispId(56)]
        void AxResize([In] int p_width, [In] int p_height);
        [DispId(57)]
        void AxClose();
    }

    /// <summary>Source interface of the document list window's events.</summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICTTAxDocumentListWindowEvents
    {
    }

    public interface ICTTAxDocumentListWindowEvents_Event
    {
    }

    /// <summary>Coclass interface of DALRINORAxDocumentListWindowClass.</summary>
    public interface DALRINORAxDocumentListWindow : ICTTAxDocumentListWindow, ICTTAxDocumentListWindowEvents_Event
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICTTAxRequirementListWindow
    {
        [DispId(41)]
        void setEnabled([In] bool p0);
        [DispId(42)]
        void setDisabled([In] bool p0);
        [DispId(43)]
        void setWindowModified([In] bool p0);
        [DispId(44)]
        void setWindowTitle([In][MarshalAs(UnmanagedType.BStr)] string p0);
        [DispId(45)]
        void setStyleSheet([In][MarshalAs(UnmanagedType.BStr)] string p_styleSheet);
        [DispId(46)]
        void setFocus();
        [DispId(47)]
        void setVisible([In] bool p_visible);
        [DispId(48)]
        void show();
        [DispId(49)]
        void hide();
        [DispId(50)]
        bool close();
        [DispId(51)]
        void raise();
        [DispId(52)]
        void lower();
        [DispId(53)]
        [return: ComAliasName("stdole.IPictureDisp")]
        [return: MarshalAs(UnmanagedType.Interface)]
        stdole.IPictureDisp grab([In][Optional][MarshalAs(UnmanagedType.Struct)] object p_rectangle);
        [DispId(54)]
        void AxGetPreferredSize([In][Out] ref int p_width, [In][Out] ref int p_height);
        [DispId(55)]
        void AxMinimumSizeHint([In][Out] ref int p_width, [In][Out] ref int p_height);
        [DispId(56)]
        void AxResize([In] int p_width, [In] int p_height);
        [DispId(57)]
        void AxClose();
    }

    /// <summary>Source interface of the requirement list window's events.</summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICTTAxRequirementListWindowEvents
    {
    }

    public interface ICTTAxRequirementListWindowEvents_Event
    {
    }

    /// <summary>Coclass interface of DALRINORAxRequirementListWindowClass.</summary>
    public interface DALRINORAxRequirementListWindow : ICTTAxRequirementListWindow, ICTTAxRequirementListWindowEvents_Event
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICTTAxTaskListWindow
    {
        [DispId(41)]
        void setEnabled([In] bool p0);
        [DispId(42)]
        void setDisabled([In] bool p0);
        [DispId(43)]
        void setWindowModified([In] bool p0);
        [DispId(44)]
        void setWindowTitle([In][MarshalAs(UnmanagedType.BStr)] string p0);
        [DispId(45)]
        void setStyleSheet([In][MarshalAs(UnmanagedType.BStr)] string p_styleSheet);
        [DispId(46)]
        void setFocus();
        [DispId(47)]
        void setVisible([In] bool p_visible);
        [DispId(48)]
        void show();
        [DispId(49)]
        void hide();
        [DispId(50)]
        bool close();
        [DispId(51)]
        void raise();
        [DispId(52)]
        void lower();
        [DispId(53)]
        [return: ComAliasName("stdole.IPictureDisp")]
        [return: MarshalAs(UnmanagedType.Interface)]
        stdole.IPictureDisp grab([In][Optional][MarshalAs(UnmanagedType.Struct)] object p_rectangle);
        [DispId(54)]
        void AxGetPreferredSize([In][Out] ref int p_width, [In][Out] ref int p_height);
        [DispId(55)]
        void AxMinimumSizeHint([In][Out] ref int p_width, [In][Out] ref int p_height);
        [DispId(56)]
        void AxResize([In] int p_width, [In] int p_height);
        [DispId(57)]
        void AxClose();
    }

    /// <summary>Source interface of the task list window's events.</summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICTTAxTaskListWindowEvents
    {
    }

    public interface ICTTAxTaskListWindowEvents_Event
    {
    }

    /// <summary>Coclass interface of DALRINORAxTaskListWindowClass.</summary>
    public interface DALRINORAxTaskListWindow : ICTTAxTaskListWindow, ICTTAxTaskListWindowEvents_Event
    {
    }
}
