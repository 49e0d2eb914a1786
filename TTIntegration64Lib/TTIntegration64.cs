/*
 * Declares managed wrappers for four creatable COM ActiveX control classes, each bound to its own
 * CLSID. Constructing one with new asks COM to create the registered native control, and fails
 * with a COMException if that CLSID is not registered. Every method is extern: the runtime
 * forwards each call through COM to the native object, marshalling strings as BSTRs and the grab
 * argument as a VARIANT. All four classes declare the same seventeen methods under the same
 * DispIds, 41 to 57, so a late-bound caller can use one set of ids for any of them. Events are
 * raised through the source interface named in each ComSourceInterfaces attribute, which the
 * runtime connects to when a handler is added.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TTIntegration64Lib {
	#region DALRINORAxDefectListWindow

	/// <summary>
	/// The CoClass DALRINORAxDefectListWindowClass.
	/// </summary>
	[ComImport]
	[Guid("35CECC4B-6DE7-4273-9912-7036D45AFC42")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl | TypeLibTypeFlags.FAggregatable)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("TTIntegration64Lib.ICTTAxDefectListWindowEvents\0\0")]
	public class DALRINORAxDefectListWindowClass : ICTTAxDefectListWindow, DALRINORAxDefectListWindow, ICTTAxDefectListWindowEvents_Event {
		/// <summary>
		/// The DispId is the dispatch identifier a late-bound caller passes to IDispatch::Invoke.
		/// It must stay equal to the id the native type library assigns, or late-bound calls reach
		/// a different member or fail. A bool argument crosses to COM as a VARIANT_BOOL by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(41)]
		public virtual extern void setEnabled([In] bool p0);
		
		/// <summary>
		/// Takes its own bool rather than being setEnabled with the value negated. The two are
		/// separate COM members with DispIds 41 and 42, and nothing in this wrapper links their
		/// values.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(42)]
		public virtual extern void setDisabled([In] bool p0);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(43)]
		public virtual extern void setWindowModified([In] bool p0);
		
		/// <summary>
		/// The title is marshalled as a BSTR that is allocated for the call and freed after it, and
		/// a null string arrives on the native side as a null BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(44)]
		public virtual extern void setWindowTitle([In] [MarshalAs(UnmanagedType.BStr)] string p0);
		
		/// <summary>
		/// The style sheet text is passed through unchanged, and nothing on the managed side checks
		/// its content before the native control receives it.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(45)]
		public virtual extern void setStyleSheet([In] [MarshalAs(UnmanagedType.BStr)] string p_styleSheet);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(46)]
		public virtual extern void setFocus();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(47)]
		public virtual extern void setVisible([In] bool p_visible);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(48)]
		public virtual extern void show();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(49)]
		public virtual extern void hide();
		
		/// <summary>
		/// Unlike hide, close hands back a bool converted from the native return value, so callers
		/// can see the result of the request. AxClose at DispId 57 is a separate member that
		/// returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(50)]
		public virtual extern bool close();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(51)]
		public virtual extern void raise();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(52)]
		public virtual extern void lower();
		
		/// <summary>
		/// p_rectangle is marshalled as a VARIANT. When a C# caller omits it, Type.Missing is
		/// passed, which reaches COM as VT_ERROR carrying DISP_E_PARAMNOTFOUND, the usual way to
		/// mark an optional COM argument as absent. The picture comes back as an IPictureDisp
		/// interface pointer held by a runtime callable wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(53)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[return: ComAliasName("stdole.IPictureDisp")]
		public virtual extern stdole.IPictureDisp grab([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object p_rectangle);
		
		/// <summary>
		/// Both sizes travel by reference in both directions: the caller's values go in, and
		/// whatever the native control writes comes back. For example, after int w = 0, h = 0;
		/// AxGetPreferredSize(ref w, ref h), w and h hold the control's answer, or still 0 if it
		/// writes nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(54)]
		public virtual extern void AxGetPreferredSize([In] [Out] ref int p_width, [In] [Out] ref int p_height);
		
		/// <summary>
		/// Uses the same in/out contract as AxGetPreferredSize, under its own DispId 55.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(55)]
		public virtual extern void AxMinimumSizeHint([In] [Out] ref int p_width, [In] [Out] ref int p_height);
		
		/// <summary>
		/// Width and height go in by value as 32-bit integers with no bounds check here, so a
		/// negative or very large value reaches the native control exactly as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(56)]
		public virtual extern void AxResize([In] int p_width, [In] int p_height);
		
		/// <summary>
		/// As the last member of the class it holds DispId 57, and each of the four classes ends at
		/// this same id.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(57)]
		public virtual extern void AxClose();
	}

	#endregion

	#region DALRINORAxDocumentListWindow

	/// <summary>
	/// The CoClass DALRINORAxDocumentListWindowClass.
	/// </summary>
	[ComImport]
	[Guid("D299EE2C-51F9-499D-ACA8-CA3ABEC47905")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl | TypeLibTypeFlags.FAggregatable)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("TTIntegration64Lib.ICTTAxDocumentListWindowEvents\0\0")]
	public class DALRINORAxDocumentListWindowClass : ICTTAxDocumentListWindow, DALRINORAxDocumentListWindow, ICTTAxDocumentListWindowEvents_Event {
		/// <summary>
		/// Has the same contract and DispId as setEnabled in DALRINORAxDefectListWindowClass. The
		/// classes differ in CLSID, implemented interfaces and event source interface, not in their
		/// method lists.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(41)]
		public virtual extern void setEnabled([In] bool p0);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(42)]
		public virtual extern void setDisabled([In] bool p0);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(43)]
		public virtual extern void setWindowModified([In] bool p0);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(44)]
		public virtual extern void setWindowTitle([In] [MarshalAs(UnmanagedType.BStr)] string p0);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(45)]
		public virtual extern void setStyleSheet([In] [MarshalAs(UnmanagedType.BStr)] string p_styleSheet);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(46)]
		public virtual extern void setFocus();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(47)]
		public virtual extern void setVisible([In] bool p_visible);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(48)]
		public virtual extern void show();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(49)]
		public virtual extern void hide();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(50)]
		public virtual extern bool close();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(51)]
		public virtual extern void raise();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(52)]
		public virtual extern void lower();
		
		/// <summary>
		/// The optional argument and the IPictureDisp result use the same marshalling as grab in
		/// the defect list class.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(53)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[return: ComAliasName("stdole.IPictureDisp")]
		public virtual extern stdole.IPictureDisp grab([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object p_rectangle);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(54)]
		public virtual extern void AxGetPreferredSize([In] [Out] ref int p_width, [In] [Out] ref int p_height);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(55)]
		public virtual extern void AxMinimumSizeHint([In] [Out] ref int p_width, [In] [Out] ref int p_height);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(56)]
		public virtual extern void AxResize([In] int p_width, [In] int p_height);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(57)]
		public virtual extern void AxClose();
	}

	#endregion

	#region DALRINORAxRequirementListWindow

	/// <summary>
	/// The CoClass DALRINORAxRequirementListWindowClass.
	/// </summary>
	[ComImport]
	[Guid("0EC473EF-9708-4CE2-8D7B-1723964BDE82")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl | TypeLibTypeFlags.FAggregatable)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("TTIntegration64Lib.ICTTAxRequirementListWindowEvents\0\0")]
	public class DALRINORAxRequirementListWindowClass : ICTTAxRequirementListWindow, DALRINORAxRequirementListWindow, ICTTAxRequirementListWindowEvents_Event {
		/// <summary>
		/// Any call needs a live native object. Once the wrapper has been released with
		/// Marshal.ReleaseComObject or FinalReleaseComObject, further calls throw
		/// InvalidComObjectException.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(41)]
		public virtual extern void setEnabled([In] bool p0);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(42)]
		public virtual extern void setDisabled([In] bool p0);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(43)]
		public virtual extern void setWindowModified([In] bool p0);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(44)]
		public virtual extern void setWindowTitle([In] [MarshalAs(UnmanagedType.BStr)] string p0);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(45)]
		public virtual extern void setStyleSheet([In] [MarshalAs(UnmanagedType.BStr)] string p_styleSheet);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(46)]
		public virtual extern void setFocus();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(47)]
		public virtual extern void setVisible([In] bool p_visible);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(48)]
		public virtual extern void show();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(49)]
		public virtual extern void hide();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(50)]
		public virtual extern bool close();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(51)]
		public virtual extern void raise();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(52)]
		public virtual extern void lower();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(53)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[return: ComAliasName("stdole.IPictureDisp")]
		public virtual extern stdole.IPictureDisp grab([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object p_rectangle);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(54)]
		public virtual extern void AxGetPreferredSize([In] [Out] ref int p_width, [In] [Out] ref int p_height);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(55)]
		public virtual extern void AxMinimumSizeHint([In] [Out] ref int p_width, [In] [Out] ref int p_height);
		
		/// <summary>
		/// The FControl flag marks the class as an ActiveX control, which is normally hosted and
		/// called on a single-threaded apartment thread such as a Windows Forms UI thread.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(56)]
		public virtual extern void AxResize([In] int p_width, [In] int p_height);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(57)]
		public virtual extern void AxClose();
	}

	#endregion

	#region DALRINORAxTaskListWindow

	/// <summary>
	/// The CoClass DALRINORAxTaskListWindowClass.
	/// </summary>
	[ComImport]
	[Guid("54B46170-504E-4F53-8BFF-2CA880CE6344")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl | TypeLibTypeFlags.FAggregatable)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("TTIntegration64Lib.ICTTAxTaskListWindowEvents\0\0")]
	public class DALRINORAxTaskListWindowClass : ICTTAxTaskListWindow, DALRINORAxTaskListWindow, ICTTAxTaskListWindowEvents_Event {
		/// <summary>
		/// With MethodImplOptions.InternalCall and extern there is no managed body. The runtime
		/// dispatches each call to the matching member of the COM interface the native object
		/// implements.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(41)]
		public virtual extern void setEnabled([In] bool p0);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(42)]
		public virtual extern void setDisabled([In] bool p0);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(43)]
		public virtual extern void setWindowModified([In] bool p0);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(44)]
		public virtual extern void setWindowTitle([In] [MarshalAs(UnmanagedType.BStr)] string p0);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(45)]
		public virtual extern void setStyleSheet([In] [MarshalAs(UnmanagedType.BStr)] string p_styleSheet);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(46)]
		public virtual extern void setFocus();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(47)]
		public virtual extern void setVisible([In] bool p_visible);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(48)]
		public virtual extern void show();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(49)]
		public virtual extern void hide();
		
		/// <summary>
		/// The returned bool is the only feedback close gives. The wrapper keeps no state of its
		/// own, so calling it again simply makes a second COM call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(50)]
		public virtual extern bool close();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(51)]
		public virtual extern void raise();
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(52)]
		public virtual extern void lower();
		
		/// <summary>
		/// A boxed managed value passed as p_rectangle is converted to the matching VARIANT type;
		/// for example, a boxed int becomes VT_I4.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(53)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[return: ComAliasName("stdole.IPictureDisp")]
		public virtual extern stdole.IPictureDisp grab([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object p_rectangle);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(54)]
		public virtual extern void AxGetPreferredSize([In] [Out] ref int p_width, [In] [Out] ref int p_height);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(55)]
		public virtual extern void AxMinimumSizeHint([In] [Out] ref int p_width, [In] [Out] ref int p_height);
		
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(56)]
		public virtual extern void AxResize([In] int p_width, [In] int p_height);
		
		/// <summary>
		/// Ends the member list at DispId 57. Any member added to one of the four classes needs a
		/// DispId that the native type library actually defines.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(57)]
		public virtual extern void AxClose();
	}

	#endregion
}
