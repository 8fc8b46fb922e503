// Stand-in for the WIA scanner library (WIA, Interop.WIA). No scanner is attached here: the
// environment setting WIA_STAND_IN_PAGE names an image file that stands for the page on the
// scanner's glass. With it, ShowSelectDevice gives a device whose one item transfers that page
// as a JPEG; without it, ShowSelectDevice fails as WIA does when no scanner is attached.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace WIA
{
    public enum WiaDeviceType { UnspecifiedDeviceType = 0, ScannerDeviceType = 1, CameraDeviceType = 2, VideoDeviceType = 3 }

    public static class FormatID
    {
        public const string wiaFormatJPEG = "{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}";
    }

    public class CommonDialog
    {
        // WIA_S_NO_DEVICE_AVAILABLE
        const int NoDeviceAvailable = unchecked((int)0x80210015);

        public Device ShowSelectDevice(WiaDeviceType deviceType, bool alwaysSelectDevice, bool cancelError)
        {
            string page = Environment.GetEnvironmentVariable("WIA_STAND_IN_PAGE");
            if (string.IsNullOrEmpty(page))
            {
                throw new COMException("スキャナーが接続されていません", NoDeviceAvailable);
            }
            return new Device(page);
        }

        // 設定画面はない：設定はそのまま
        public bool ShowItemProperties(Item item, bool cancelError)
        {
            return true;
        }

        public ImageFile ShowTransfer(Item item, string formatID, bool cancelError)
        {
            if (formatID != FormatID.wiaFormatJPEG)
            {
                throw new ArgumentException("対応していない形式です: " + formatID, nameof(formatID));
            }
            using (var page = new Bitmap(item.Page))
            using (var jpeg = new MemoryStream())
            {
                page.Save(jpeg, ImageFormat.Jpeg);
                return new ImageFile(jpeg.ToArray());
            }
        }
    }

    public class Device
    {
        public Items Items { get; }
        internal Device(string page) { Items = new Items(new Item(page)); }
    }

    public class Items
    {
        readonly Item[] items;
        internal Items(params Item[] items) { this.items = items; }

        // 1 から数える
        public Item this[int index]
        {
            get
            {
                if (index < 1 || index > items.Length) throw new ArgumentOutOfRangeException(nameof(index));
                return items[index - 1];
            }
        }
    }

    public class Item
    {
        internal readonly string Page;
        internal Item(string page) { Page = page; }
    }
}
