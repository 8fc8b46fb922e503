// Stand-in for the WIA scanner library (WIA, Interop.WIA): ImageFile, the transferred page. The
// program lets go of it with Marshal.ReleaseComObject, which takes COM objects only; under Mono a
// class counts as one when it derives from a [ComImport] class and registers an object-creation
// callback in its static constructor.
using System.IO;
using System.Runtime.InteropServices;

namespace WIA
{
    [ComImport, Guid("8E3C1F7A-2B64-4D0E-A95B-6C4F1D2E3B80")]
    public class ComStandIn
    {
    }

    public class ImageFile : ComStandIn
    {
        static ImageFile()
        {
            ExtensibleClassFactory.RegisterObjectCreationCallback(p => Marshal.GetIUnknownForObject(new object()));
        }

        readonly byte[] data;
        internal ImageFile(byte[] data) { this.data = data; }

        // WIA と同じく、あるファイルには書かない
        public void SaveFile(string filename)
        {
            using (var fs = new FileStream(filename, FileMode.CreateNew, FileAccess.Write))
            {
                fs.Write(data, 0, data.Length);
            }
        }
    }
}
