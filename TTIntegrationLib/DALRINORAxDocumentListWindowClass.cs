/*
 * Exposes a COM control as a managed class. Marking it ComImport with a CLSID makes new create the
 * registered component through COM. Every member is extern with no managed body, so the runtime
 * passes each call straight to the native object. Handlers for its events attach through the event
 * interface the class implements.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TTIntegrationLib
{
    /// <summary>
    /// With ClassInterfaceType.None no automatic class interface exists, so the implemented
    /// interfaces are the only way in.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D299EE2C-51F9-499D-ACA8-CA3ABEC47905")]
    [ComSourceInterfaces(typeof(ICTTAxDocumentListWindowEvents))]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl | TypeLibTypeFlags.FAggregatable)]
    [ComImport]
    public class DALRINORAxDocumentListWindowClass : ICTTAxDocumentListWindow, DALRINORAxDocumentListWindow, ICTTAxDocumentListWindowEvents_Event
    {
        /// <summary>
        /// Dispatch IDs 41 to 57 are how late-bound callers find each member, and they must stay in
        /// line with the component's type library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(41)]
        public virtual extern void setEnabled([In] bool p0);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(42)]
        public virtual extern void setDisabled([In] bool p0);

        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void setWindowModified([In] bool p0);

        /// <summary>
        /// p0 is sent to the component as a BSTR.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void setWindowTitle([In][MarshalAs(UnmanagedType.BStr)] string p0);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(45)]
        public virtual extern void setStyleSheet([In][MarshalAs(UnmanagedType.BStr)] string p_styleSheet);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(46)]
        public virtual extern void setFocus();

        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void setVisible([In] bool p_visible);

        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void show();

        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void hide();

        /// <summary>
        /// The bool returned by the component is handed back as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(50)]
        public virtual extern bool close();

        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void raise();

        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void lower();

        /// <summary>
        /// p_rectangle is optional and is marshaled as a VARIANT, and the result is an object
        /// reached through stdole's IPictureDisp interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: ComAliasName("stdole.IPictureDisp")]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(53)]
        public virtual extern stdole.IPictureDisp grab([In][Optional][MarshalAs(UnmanagedType.Struct)] object p_rectangle);

        /// <summary>
        /// Width and height pass by reference in both directions, so the component can overwrite
        /// the caller's variables with its own values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(54)]
        public virtual extern void AxGetPreferredSize([In][Out] ref int p_width, [In][Out] ref int p_height);

        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void AxMinimumSizeHint([In][Out] ref int p_width, [In][Out] ref int p_height);

        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void AxResize([In] int p_width, [In] int p_height);

        /// <summary>
        /// Has its own dispatch ID, apart from close at 50, and returns no value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(57)]
        public virtual extern void AxClose();
    }
}
