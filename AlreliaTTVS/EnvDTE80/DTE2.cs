/*
 * Declares a COM-imported view of the Visual Studio automation object that adds read-only
 * properties on top of _DTE. Each property is bound to a dispatch ID, and its getter is carried
 * out by the runtime through COM rather than in managed code. Strings are marshaled from BSTR, and
 * Events and Solution come back as interface pointers. TTVSPackage gets the object from the SDTE
 * service, and TTVSUtils reads its path, version, edition, locale and arguments when logging an
 * exception.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EnvDTE;

namespace EnvDTE80
{
    /// <summary>
    /// TypeIdentifier together with the fixed GUID lets the runtime treat this interface as
    /// equivalent to any other interface declared with the same GUID.
    /// </summary>
    [TypeIdentifier,
    Guid("2EE1E9FA-0AFE-4348-A89F-ED9CB45C99CF"),
    ComImport, DefaultMember("Name")]
    public interface DTE2 : _DTE
    {
        [DispId(0)]
        string Name { 
            [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get; 
        }

        [DispId(100)]
        string Version { 
            [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get; 
        }

        [DispId(108)]
        object CommandBars { 
            [DispId(108), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)] get; 
        }

        [DispId(111)]
        Events Events { 
            [DispId(111), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)] get; 
        }

        [DispId(209)]
        Solution Solution { 
            [DispId(209), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)] get; 
        }

        [DispId(214)]
        string CommandLineArguments { 
            [DispId(214), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get; 
        }

        [DispId(218)]
        int LocaleID {
            [DispId(218), MethodImpl(MethodImplOptions.InternalCall)]
            
            get; 
        }

        [DispId(226)]
        string FullName {
            [DispId(226), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get; 
        }

        [DispId(246)]
        string Edition { 
            [DispId(246), MethodImpl(MethodImplOptions.InternalCall)]
            
            [return: MarshalAs(UnmanagedType.BStr)] get; 
        }


    }
}
