// Stand-in for Excel automation (Microsoft.Office.Interop.Excel): the COM side of its objects.
// The program lets go of ranges, shapes, sheets and the sheet list with Marshal.ReleaseComObject, which
// takes COM objects only. Under Mono a class counts as one when it derives from a [ComImport]
// class and registers an object-creation callback in its static constructor.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, Guid("5B0E2A4C-7D1F-4C59-9E63-1A8F3D2B6C71")]
    public class ComStandIn
    {
    }

    static class ComObject
    {
        // 静的コンストラクタから呼ぶ
        internal static void Register()
        {
            ExtensibleClassFactory.RegisterObjectCreationCallback(p => Marshal.GetIUnknownForObject(new object()));
        }
    }
}
