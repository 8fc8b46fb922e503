using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace OpenCvShp_Ap
{
    public class Cls_gz1
    {
        /// <summary>
        /// Returns 1 only when a scanned image was saved to flpath. It returns 0 if no device is
        /// chosen, the user answers No, or the transfer gives no image. On any exception it shows
        /// an error box and returns 0.
        /// </summary>
        public static int Scan3(string flpath)
        {
            int ret_sts = 0;
            try
            {
                var cmnDlg = new WIA.CommonDialog();
                // The two flags make the dialog always appear and return null instead of throwing
                // when the user cancels, which the null check below relies on.
                WIA.Device device = cmnDlg.ShowSelectDevice(WIA.WiaDeviceType.UnspecifiedDeviceType, true, false);

                // WIA item collections are 1-based, so Items[1] is the device's first item.
                if ((device != null) && (device.Items[1] != null))
                {
                    // Lets the user adjust scan settings on the item before the transfer below
                    // uses it.
                    cmnDlg.ShowItemProperties(device.Items[1], false);

                    WIA.ImageFile imgFile = null;
                    if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("読込み用紙の準備　OKですか？", "スキャナー読込み",
                                                                                                   System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                                                   System.Windows.Forms.MessageBoxIcon.Question))
                    {
                        // Each retry waits 100 ms, so at most 500 attempts span about 50 seconds.
                        // After the last failure the loop stops and the transfer goes ahead
                        // anyway.
                        if (System.IO.File.Exists(flpath) == true)
                        {
                            int ret_sts2;
                            int idx = 0;
                            do
                            {
                                ret_sts2 = 0;
                                try
                                {
                                    System.IO.File.Delete(flpath); 
                                }
                                catch (Exception ex)
                                {
                                    string ss = ex.Message;
                                    ret_sts2 = 1;   // 途中で誰かが使用している場合はエラー
                                }
                                if (ret_sts2 == 0)
                                {
                                    break;
                                }
                                idx++;
                                if (idx >= 500)
                                {
                                    break;
                                }
                                // DoEvents keeps the window responsive while the delete keeps
                                // failing.
                                System.Windows.Forms.Application.DoEvents();  //画面処理渡す 
                                System.Threading.Thread.Sleep(100);         // 0.1秒待ち
                            } while (true);
                        }

                        // A null result returns early with ret_sts still 0.
                        imgFile = cmnDlg.ShowTransfer(device.Items[1], WIA.FormatID.wiaFormatJPEG, false);
                        if (imgFile == null)
                        {
                            return ret_sts;
                        }

                        try
                        {
                            imgFile.SaveFile(flpath);
                        }
                        finally
                        {
                            // Runs in finally so the COM image object is released even when
                            // SaveFile throws.
                            Marshal.ReleaseComObject(imgFile);          // ファイル開放
                        }

                        ret_sts = 1;
                    }
                }
            }
            catch (Exception e)
            {
                string ss = e.Message;
                System.Windows.Forms.MessageBox.Show("画像読込み出来ません", "Scan　画像読込み",
                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                            System.Windows.Forms.MessageBoxIcon.Hand);
            }
            return ret_sts;
        }

        //---------------------------------------
        //　テスト用写真作成
        //   ファイルネームを絵に書く

        public static string CreatePic(string flname)
        {
            string out_flnm = "";
            Bitmap bmp = null;
            try
            {
                bmp = new Bitmap(512, 384);
                // At 300 dpi the 8-point text drawn below is about 33 pixels tall (8/72*300).
                bmp.SetResolution(300f, 300f);
                //キャンバスにする画像のGraphicsオブジェクトを作成  
                Graphics g = Graphics.FromImage(bmp);
                g.FillRectangle(Brushes.White, g.VisibleClipBounds);      // 背景を白く塗りつぶしている
                // The Graphics object is disposed before drawString opens its own Graphics on the
                // same bitmap.
                g.Dispose();
                drawString(bmp, flname, 2, 2, 8);
                //-------------------------------
                out_flnm = System.IO.Path.Combine(G_dir.home_dir, flname + "pic.jpg" );
                //-------------------------------
                if (System.IO.File.Exists(out_flnm) == true)
                {
                    int ret_sts2;
                    int idx = 0;
                    // Same retry pattern as in Scan3, but with a 200 ms wait (about 100 seconds
                    // over 500 tries) and no DoEvents, so the UI is blocked while it waits.
                    do
                    {
                        ret_sts2 = 0;
                        try
                        {
                            System.IO.File.Delete(out_flnm);
                        }
                        catch (Exception ex)
                        {
                            string ss = ex.Message;
                            ret_sts2 = 1;   // 途中で誰かが使用している場合はエラー
                        }
                        if (ret_sts2 == 0)
                        {
                            break;
                        }
                        idx++;
                        if (idx >= 500)
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(200);
                    } while (true);
                }
                // If the old file could not be deleted, Save may throw here. The catch then
                // disposes the bitmap and returns "".
                bmp.Save(out_flnm);
                bmp.Dispose();
            }
            catch (Exception e)
            {
                string ss = e.Message;
                out_flnm = "";
                if (bmp != null) bmp.Dispose();
            }
            return out_flnm;
        }

        /// <summary>
        /// Draws str in black at (x, y) with a font of f_sz points, and disposes its Graphics and
        /// Font before returning. The caller keeps ownership of canvas.
        /// </summary>
        public static void drawString(Bitmap canvas, string str, int x, int y, int f_sz)
        {
            Font font = new Font("MS UI Gothic", f_sz);        //フォントを作る
            Graphics gr = Graphics.FromImage(canvas);
            gr.DrawString(str, font, Brushes.Black, x, y);
            gr.Dispose();
            font.Dispose();
        }

        // 画像ファイルのプロパティより　メーカー名・機種名・著作権を取得

        public static string get_jpginfo(string imgFile)
        {
            string ret_str = "";

            string str_Make  = "";
            string str_Model = "";
            string str_Copy  = "";

            // The stream is opened before the try, so an error opening the file reaches the
            // caller. FileShare.Read lets other readers open the file meanwhile.
            System.IO.FileStream fs = new System.IO.FileStream(imgFile,
                                              System.IO.FileMode.Open,
                                              System.IO.FileAccess.Read,
                                              System.IO.FileShare.Read);
            try
            {
                System.Windows.Media.Imaging.BitmapFrame bmpSrc = 
                                System.Windows.Media.Imaging.BitmapFrame.Create(fs);
                System.Windows.Media.Imaging.BitmapMetadata Metadata;
                // Metadata is null for formats without BitmapMetadata, and the method then returns
                // "".
                Metadata = bmpSrc.Metadata as System.Windows.Media.Imaging.BitmapMetadata;
                if (Metadata != null)
                {
                    string strBuf = "";
                    if (Metadata.CameraManufacturer != null)
                    {
                        strBuf = Metadata.CameraManufacturer;
                        //　"T"が先頭にくっついているので
                        //　二文字目以降を項目文字列として使う。
                        if (!string.IsNullOrEmpty(strBuf))
                        {
                            string sss = strBuf.Substring(0,1);
                            if (sss.Equals("T") == true)
                            {
                                str_Make = strBuf.Substring(1, strBuf.Length-1);
                            }
                        }
                        // The console gets the raw value, including any leading "T", whether or
                        // not it was kept.
                        Console.WriteLine("Make{0}", strBuf);
                    }

                    if (Metadata.CameraModel != null)
                    {
                        strBuf = Metadata.CameraModel;
                        if (!string.IsNullOrEmpty(strBuf))
                        {
                            string sss = strBuf.Substring(0,1);
                            if (sss.Equals("T") == true)
                            {
                                str_Model = strBuf.Substring(1,strBuf.Length-1);
                            }
                        }
                        Console.WriteLine("Model{0}", strBuf);
                    }

                    if (Metadata.Copyright != null)
                    {
                        strBuf = Metadata.Copyright;
                        if (!string.IsNullOrEmpty(strBuf))
                        {
                            string sss = strBuf.Substring(0,1);
                            if (sss.Equals("T") == true)
                            {
                                str_Copy = strBuf.Substring(1,strBuf.Length-1);
                            }
                        }
                        Console.WriteLine("Copyright{0}", strBuf);
                    }
                }
            }
            finally
            {
                // Closing in finally frees the file even when decoding throws. That exception
                // still reaches the caller.
                fs.Close();
                fs.Dispose();
            }
            // The three parts are joined with no separator between them.
            if ((!string.IsNullOrEmpty( str_Make )) ||
                (!string.IsNullOrEmpty( str_Model )) ||
                (!string.IsNullOrEmpty( str_Copy )) )
            {
                ret_str = str_Make + str_Model + str_Copy;
            }
            return ret_str;
        }
    }
}
