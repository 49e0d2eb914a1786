/*
 * Wraps a COM control so managed code can drive it. Because the class is ComImport with a CLSID,
 * new asks COM to create the registered component. Each extern member is a call that the runtime
 * forwards to that native object. Events reach .NET handlers through the source interface named on
 * the class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TTIntegrationLib
{
    /// <summary>
    /// No class interface is generated, so callers use the listed interfaces. The flags mark the
    /// type as creatable, a control and aggregatable.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("35CECC4B-6DE7-4273-9912-7036D45AFC42")]
    [ComSourceInterfaces(typeof(ICTTAxDefectListWindowEvents))]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl | TypeLibTypeFlags.FAggregatable)]
    [ComImport]
    public class DALRINORAxDefectListWindowClass : ICTTAxDefectListWindow, DALRINORAxDefectListWindow, ICTTAxDefectListWindowEvents_Event
    {
        /// <summary>
        /// The DispId values identify members for late-bound IDispatch calls and must match the
        /// component's type library, or a dispatched call lands on another member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(41)]
        public virtual extern void setEnabled([In] bool p0);

        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void setDisabled([In] bool p0);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(43)]
        public virtual extern void setWindowModified([In] bool p0);

        /// <summary>
        /// The title string is marshaled as a COM BSTR for the native call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(44)]
        public virtual extern void setWindowTitle([In][MarshalAs(UnmanagedType.BStr)] string p0);

        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void setStyleSheet([In][MarshalAs(UnmanagedType.BStr)] string p_styleSheet);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(46)]
        public virtual extern void setFocus();

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(47)]
        public virtual extern void setVisible([In] bool p_visible);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(48)]
        public virtual extern void show();

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(49)]
        public virtual extern void hide();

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
        /// The optional rectangle travels as a VARIANT and may be left out, and the result comes
        /// back through the stdole IPictureDisp interface.
        /// </summary>
        [DispId(53)]
        [return: ComAliasName("stdole.IPictureDisp")]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern stdole.IPictureDisp grab([In][Optional][MarshalAs(UnmanagedType.Struct)] object p_rectangle);

        /// <summary>
        /// Both sizes are in/out: the variables' values go to the component, and whatever it writes
        /// back replaces them.
        /// </summary>
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void AxGetPreferredSize([In][Out] ref int p_width, [In][Out] ref int p_height);

        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void AxMinimumSizeHint([In][Out] ref int p_width, [In][Out] ref int p_height);

        /// <summary>
        /// Takes width and height by value, unlike the two size queries above, which report through
        /// ref arguments.
        /// </summary>
        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void AxResize([In] int p_width, [In] int p_height);

        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void AxClose();
    }
}
