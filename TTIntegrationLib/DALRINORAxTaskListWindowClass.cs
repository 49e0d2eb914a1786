/*
 * Lets managed code create and drive a COM control. With ComImport and a CLSID on the class, new
 * has COM create the registered component. Each extern member is a call the runtime relays to that
 * native object, with no managed logic in between. Events come back through the source interface
 * named on the class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TTIntegrationLib
{
    /// <summary>
    /// The class exposes no generated class interface, only the ones it implements, and the type
    /// library flags make it creatable, a control and aggregatable.
    /// </summary>
    [Guid("54B46170-504E-4F53-8BFF-2CA880CE6344")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(ICTTAxTaskListWindowEvents))]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl | TypeLibTypeFlags.FAggregatable)]
    [ComImport]
    public class DALRINORAxTaskListWindowClass : ICTTAxTaskListWindow, DALRINORAxTaskListWindow, ICTTAxTaskListWindowEvents_Event
    {
        /// <summary>
        /// DispId numbers are the identifiers late-bound callers use through IDispatch, and they
        /// must agree with the component's type library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(41)]
        public virtual extern void setEnabled([In] bool p0);

        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void setDisabled([In] bool p0);

        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void setWindowModified([In] bool p0);

        /// <summary>
        /// The title is converted to a BSTR for the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(44)]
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

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(48)]
        public virtual extern void show();

        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void hide();

        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern bool close();

        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void raise();

        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void lower();

        /// <summary>
        /// p_rectangle is optional and goes to the component as a VARIANT, and the result is typed
        /// as stdole IPictureDisp.
        /// </summary>
        [DispId(53)]
        [return: ComAliasName("stdole.IPictureDisp")]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern stdole.IPictureDisp grab([In][Optional][MarshalAs(UnmanagedType.Struct)] object p_rectangle);

        /// <summary>
        /// Each size is passed by reference both ways, so the component's values overwrite the
        /// caller's width and height.
        /// </summary>
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void AxGetPreferredSize([In][Out] ref int p_width, [In][Out] ref int p_height);

        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void AxMinimumSizeHint([In][Out] ref int p_width, [In][Out] ref int p_height);

        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void AxResize([In] int p_width, [In] int p_height);

        /// <summary>
        /// Gets its own dispatch ID, apart from close at 50, and unlike close returns no value.
        /// </summary>
        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void AxClose();
    }
}
