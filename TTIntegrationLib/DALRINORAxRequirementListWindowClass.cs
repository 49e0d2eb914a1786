/*
 * Gives managed code a typed handle on a COM control. The ComImport attribute with its CLSID makes
 * new create the registered component through COM. Its extern members carry no body, so the
 * runtime forwards every call to the native object. Its events are raised to .NET handlers through
 * the source interface the class names.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TTIntegrationLib
{
    /// <summary>
    /// The flags mark the class as creatable, a control and aggregatable, and no class interface is
    /// produced, so only the listed interfaces are exposed.
    /// </summary>
    [ComSourceInterfaces(typeof(ICTTAxRequirementListWindowEvents))]
    [Guid("0EC473EF-9708-4CE2-8D7B-1723964BDE82")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl | TypeLibTypeFlags.FAggregatable)]
    [ComImport]
    public class DALRINORAxRequirementListWindowClass : ICTTAxRequirementListWindow, DALRINORAxRequirementListWindow, ICTTAxRequirementListWindowEvents_Event
    {
        /// <summary>
        /// Each DispId is the member's identifier for IDispatch calls and has to match the
        /// component's type library; renumbering one sends late-bound calls to a different member.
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

        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void setWindowTitle([In][MarshalAs(UnmanagedType.BStr)] string p0);

        /// <summary>
        /// The style sheet text is marshaled as a BSTR.
        /// </summary>
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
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

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(49)]
        public virtual extern void hide();

        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern bool close();

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(51)]
        public virtual extern void raise();

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(52)]
        public virtual extern void lower();

        /// <summary>
        /// The optional argument may be omitted and is marshaled as a VARIANT, and the result is
        /// returned as a stdole IPictureDisp interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IPictureDisp")]
        public virtual extern stdole.IPictureDisp grab([In][Optional][MarshalAs(UnmanagedType.Struct)] object p_rectangle);

        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void AxGetPreferredSize([In][Out] ref int p_width, [In][Out] ref int p_height);

        /// <summary>
        /// Like AxGetPreferredSize, both arguments are in/out, so the values the component writes
        /// back replace the caller's variables.
        /// </summary>
        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void AxMinimumSizeHint([In][Out] ref int p_width, [In][Out] ref int p_height);

        /// <summary>
        /// Width and height are sent by value here, so nothing is returned through them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(56)]
        public virtual extern void AxResize([In] int p_width, [In] int p_height);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(57)]
        public virtual extern void AxClose();
    }
}
