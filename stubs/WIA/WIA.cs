// Shell of the WIA scanner stand-in (to be replaced by the stubs issue).
namespace WIA
{
    public enum WiaDeviceType { UnspecifiedDeviceType = 0, ScannerDeviceType = 1, CameraDeviceType = 2, VideoDeviceType = 3 }
    public static class FormatID { public const string wiaFormatJPEG = "{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}"; }
    public class Item { }
    public class Items { public Item this[int index] { get { return null; } } }
    public class Device { public Items Items { get; } = new Items(); }
    public class ImageFile { public void SaveFile(string filename) { } }
    public class CommonDialog
    {
        public Device ShowSelectDevice(WiaDeviceType deviceType, bool alwaysSelectDevice, bool cancelError) { return null; }
        public object ShowItemProperties(Item item, bool cancelError) { return null; }
        public ImageFile ShowTransfer(Item item, string formatID, bool cancelError) { return null; }
    }
}
