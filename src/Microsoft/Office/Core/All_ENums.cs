/*
 * Declares the Office MsoTriState enum and the Excel PageSetup interface locally so that code can
 * use them as their real Office counterparts. The TypeIdentifier attributes let the runtime treat
 * each declaration as equivalent to the type of the same name in the installed Office libraries.
 * PageSetup lists only the page-setup members this program calls.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// The scope GUID and full type name must match the Office type library exactly, or equivalence
    /// fails.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTriState")]
    public enum MsoTriState
    {
        /// <summary>
        /// msoTrue is -1, the COM VARIANT_TRUE value, while msoCTrue is 1.
        /// </summary>
        msoTrue = -1,
        msoFalse = 0,
        msoCTrue = 1,
        /// <summary>
        /// The toggle and mixed states are negative values distinct from msoTrue.
        /// </summary>
        msoTriStateToggle = -3,
        msoTriStateMixed = -2,
    }

}

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Because this is an IDispatch-only interface, every call goes through its DispId, so each
    /// DispId must match Excel's, while the order of declaration does not matter.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("000208B4-0000-0000-C000-000000000046"), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.TypeIdentifier]
    public interface PageSetup
    {
        /// <summary>
        /// Zoom is marshalled as a VARIANT, so it can carry values of different types.
        /// </summary>
        object Zoom { [System.Runtime.InteropServices.DispId(663), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] get; 
        [System.Runtime.InteropServices.DispId(663), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] set; 
        }
        /// <summary>
        /// The margins are doubles passed by DispId; the setters take their value as an input
        /// parameter.
        /// </summary>
        double BottomMargin { [System.Runtime.InteropServices.DispId(1002), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] get; 
        [System.Runtime.InteropServices.DispId(1002), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] [param: System.Runtime.InteropServices.In] set; 
        }
        double FooterMargin { [System.Runtime.InteropServices.DispId(1015), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] get; 
        [System.Runtime.InteropServices.DispId(1015), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] [param: System.Runtime.InteropServices.In] set; 
        }
        double HeaderMargin { [System.Runtime.InteropServices.DispId(1016), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] get; 
        [System.Runtime.InteropServices.DispId(1016), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] [param: System.Runtime.InteropServices.In] set; }
        double LeftMargin { [System.Runtime.InteropServices.DispId(999), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] get; 
        [System.Runtime.InteropServices.DispId(999), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] [param: System.Runtime.InteropServices.In] set; 
        }
        /// <summary>
        /// Orientation and PaperSize take the XlPageOrientation and XlPaperSize enums from the
        /// Excel namespace.
        /// </summary>
        XlPageOrientation Orientation { [System.Runtime.InteropServices.DispId(134), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] get; 
        [System.Runtime.InteropServices.DispId(134), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] [param: System.Runtime.InteropServices.In] set; 
        }
        XlPaperSize PaperSize {	[System.Runtime.InteropServices.DispId(1007), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] get; 
        [System.Runtime.InteropServices.DispId(1007), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] [param: System.Runtime.InteropServices.In] set; 
        }
        double RightMargin { [System.Runtime.InteropServices.DispId(1000), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] get; 
        [System.Runtime.InteropServices.DispId(1000), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] [param: System.Runtime.InteropServices.In] set; 
        }
        double TopMargin { [System.Runtime.InteropServices.DispId(1001), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] get; 
        [System.Runtime.InteropServices.DispId(1001), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)] [param: System.Runtime.InteropServices.In] set; }

    }
}
