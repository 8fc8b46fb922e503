/*
 * Keeps fifty slots as shared static state, each pairing a label in Tmark with a position in
 * Tmarkcenter at the same index. Markinit loads the slots from Tmpmark.bin in the folder built
 * from G_dir.home_dir, G_sys.c1_bukk and G_sys.c1_serdate, and sets mark_init. Every other mark
 * method checks mark_init first. Marksave writes the slots back in the same field order. The edit
 * methods fill, rename or empty slots, Markdraw paints the placed labels, and the pic_hw_rate
 * methods return an image's width-to-height ratio.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace OpenCvShp_Ap
{
    class G_scan
    {
        public static string qr_text = "";

        /// <summary>
        /// Markinit sets this to 1, and Markdeinit or a failed load sets it back to 0; while it is
        /// 0, saving, drawing and every edit return at once.
        /// </summary>
        public static int mark_init = 0;
        public static int mark_fntsz = 16;
        /// <summary>
        /// Reference view size for mark_fntsz: Marksetsz updates it, Marksave stores it and
        /// Markdraw divides by the width.
        /// </summary>
        public static int mark_locszw = 500;
        public static int mark_locszh = 375;
        public static int mark_locszw2 = 500;
        public static int mark_locszh2 = 375;

        /////////////////
        public static Point[] Tmarkcenter =
        {
       /*  0*/   new Point(0 ,0),
       /*  1*/   new Point(0 ,0),
       /*  2*/   new Point(0 ,0),
       /*  3*/   new Point(0 ,0),
       /*  4*/   new Point(0 ,0),
       /*  5*/   new Point(0 ,0),
       /*  6*/   new Point(0 ,0),
       /*  7*/   new Point(0 ,0),
       /*  8*/   new Point(0 ,0),
       /*  9*/   new Point(0 ,0),
       /* 10*/   new Point(0 ,0),
       /* 11*/   new Point(0 ,0),
       /* 12*/   new Point(0 ,0),
       /* 13*/   new Point(0 ,0),
       /* 14*/   new Point(0 ,0),
       /* 15*/   new Point(0 ,0),
       /* 16*/   new Point(0 ,0),
       /* 17*/   new Point(0 ,0),
       /* 18*/   new Point(0 ,0),
       /* 19*/   new Point(0 ,0),
       /* 20*/   new Point(0 ,0),

       /* 21*/   new Point(0 ,0),
       /* 22*/   new Point(0 ,0),
       /* 23*/   new Point(0 ,0),
       /* 24*/   new Point(0 ,0),
       /* 25*/   new Point(0 ,0),
       /* 26*/   new Point(0 ,0),
       /* 27*/   new Point(0 ,0),
       /* 28*/   new Point(0 ,0),
       /* 29*/   new Point(0 ,0),
       /* 30*/   new Point(0 ,0),
       /* 31*/   new Point(0 ,0),
       /* 32*/   new Point(0 ,0),
       /* 33*/   new Point(0 ,0),
       /* 34*/   new Point(0 ,0),
       /* 35*/   new Point(0 ,0),
       /* 36*/   new Point(0 ,0),
       /* 37*/   new Point(0 ,0),
       /* 38*/   new Point(0 ,0),
       /* 39*/   new Point(0 ,0),
       /* 40*/   new Point(0 ,0),
       /* 41*/   new Point(0 ,0),
       /* 42*/   new Point(0 ,0),
       /* 43*/   new Point(0 ,0),
       /* 44*/   new Point(0 ,0),
       /* 45*/   new Point(0 ,0),
       /* 46*/   new Point(0 ,0),
       /* 47*/   new Point(0 ,0),
       /* 48*/   new Point(0 ,0),
       /* 49*/   new Point(0 ,0),
        };
        /// <summary>
        /// An empty label marks a free slot; Tmarkcenter holds each slot's position as percentages
        /// of the view, with (0,0) meaning not placed, and both arrays must keep the same length.
        /// </summary>
        public static string[] Tmark =
        {
       /*  0*/   "",
       /*  1*/   "",
       /*  2*/   "",
       /*  3*/   "",
       /*  4*/   "",
       /*  5*/   "",
       /*  6*/   "",
       /*  7*/   "",
       /*  8*/   "",
       /*  9*/   "",
       /* 10*/   "",
       /* 11*/   "",
       /* 12*/   "",
       /* 13*/   "",
       /* 14*/   "",
       /* 15*/   "",
       /* 16*/   "",
       /* 17*/   "",
       /* 18*/   "",
       /* 19*/   "",
       /* 20*/   "",

       /* 21*/   "",
       /* 22*/   "",
       /* 23*/   "",
       /* 24*/   "",
       /* 25*/   "",
       /* 26*/   "",
       /* 27*/   "",
       /* 28*/   "",
       /* 29*/   "",
       /* 30*/   "",
       /* 31*/   "",
       /* 32*/   "",
       /* 33*/   "",
       /* 34*/   "",
       /* 35*/   "",
       /* 36*/   "",
       /* 37*/   "",
       /* 38*/   "",
       /* 39*/   "",
       /* 40*/   "",
       /* 41*/   "",
       /* 42*/   "",
       /* 43*/   "",
       /* 44*/   "",
       /* 45*/   "",
       /* 46*/   "",
       /* 47*/   "",
       /* 48*/   "",
       /* 49*/   "",
        };
        /// <summary>
        /// Layout: three Int32 values, then fifty length-prefixed labels, then fifty X,Y Int32
        /// pairs.
        /// </summary>
        public static string Tmarkfile = "Tmpmark.bin";
        //
        public static void MarkFldel(string bukkholder)
        {
            // A null or empty folder, a missing file or a failed delete all end quietly; the
            // in-memory slots and mark_init are left as they are.
            string markfl;

            try
            {
                if (!String.IsNullOrEmpty(bukkholder))
                {
                    markfl = Path.Combine(bukkholder, Tmarkfile);
                    if (File.Exists(markfl))
                    {
                        try
                        {
                            File.Delete(markfl);
                        }
                        catch (Exception ex)
                        {
                            String msgx = ex.Message;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String msgx = ex.Message;
            }
        }

        /// <summary>
        /// mark_init becomes 1 whenever the folder names are set, even when no file exists yet, so
        /// a new job starts with editable slots.
        /// </summary>
        public static void Markinit()
        {
            int i;
            // This stays -1 unless the whole file was read, and then every position is zeroed;
            // labels keep their text but are not drawn without a position.
            int fin_f = -1;
            if (!G_dir.home_dir.Equals("") && !G_sys.c1_bukk.Equals(""))
            {
                mark_init = 1;
                string bukkholder = Path.Combine(G_dir.home_dir, G_sys.c1_bukk + "_" + G_sys.c1_serdate);
                string markfl = Path.Combine(bukkholder, Tmarkfile);
                if (File.Exists(markfl))
                {
                    FileStream fst = null;
                    try
                    {
                        fst = new FileStream(markfl, FileMode.Open);
                        BinaryReader br = new BinaryReader(fst);
                        //
                        mark_fntsz = br.ReadInt32();
                        // The stored view size goes to mark_locszw2 and mark_locszh2, while
                        // mark_locszw and mark_locszh keep their current values.
                        mark_locszw2 = br.ReadInt32();
                        mark_locszh2 = br.ReadInt32();

                        // The read order must match Marksave exactly: all labels first, then all
                        // X,Y pairs; a short file throws and falls into the catch.
                        for (i = 0; i < Tmark.Length; i++)
                        {
                            Tmark[i] = br.ReadString();
                        }
                        for (i = 0; i < Tmarkcenter.Length; i++)
                        {
                            Tmarkcenter[i].X = br.ReadInt32();
                            Tmarkcenter[i].Y = br.ReadInt32();
                        }
                        br.Close(); fst.Close();
                        br.Dispose(); fst.Dispose();
                        fin_f = 0;
                    }
                    catch (Exception ex)
                    {
                        mark_init = 0;
                        String msgx = ex.Message;
                        if (fst != null) fst.Close();
                    }
                }
            }
            if (fin_f < 0)
            {
                for (i = 0; i < Tmarkcenter.Length; i++)
                {
                    Tmarkcenter[i].X = 0;
                    Tmarkcenter[i].Y = 0;
                }
            }
        }
        public static void Markdeinit()
        {
            mark_init = 0;
        }
        /// <summary>
        /// Zero or negative sizes are ignored, so Markdraw's division by mark_locszw keeps a
        /// positive divisor.
        /// </summary>
        public static void Marksetsz(int szw, int szh)
        {
            if (szw > 0 && szh > 0)
            {
                if (mark_locszw != szw || mark_locszh != szh)
                {
                    mark_locszw = szw;
                    mark_locszh = szh;
                }
            }
        }
        /// <summary>
        /// FileMode.Create truncates any earlier file; any failure shows an error box instead of
        /// throwing.
        /// </summary>
        public static void Marksave()
        {
            int i; int wk;
            //
            if (mark_init == 0) { return; }
            if (G_dir.home_dir.Equals("") || G_sys.c1_bukk.Equals("")) { return; }

            string strb = "";
            FileStream fst = null;
            try
            {

                string bukkholder = Path.Combine(G_dir.home_dir, G_sys.c1_bukk + "_" + G_sys.c1_serdate);
                if (Directory.Exists(bukkholder + "\\"))
                {
                    string markfl = Path.Combine(bukkholder, Tmarkfile);
                    fst = new FileStream(markfl, FileMode.Create);
                    BinaryWriter wrt = new BinaryWriter(fst);
                    BinaryReader br = new BinaryReader(fst);
                    //
                    wrt.Write(mark_fntsz);
                    wrt.Write(mark_locszw);
                    wrt.Write(mark_locszh);

                    // BinaryWriter prefixes each string with its length, which is what ReadString
                    // in Markinit expects.
                    for (i = 0; i < Tmark.Length; i++)
                    {
                        strb = Tmark[i];
                        wrt.Write(strb);
                    }
                    for (i = 0; i < Tmarkcenter.Length; i++)
                    {
                        wk = Tmarkcenter[i].X;
                        wrt.Write(wk);
                        wk = Tmarkcenter[i].Y;
                        wrt.Write(wk);
                    }
                    wrt.Close(); fst.Close();
                    wrt.Dispose(); fst.Dispose();
                }
            }
            catch (Exception ex)
            {
                String msgx = ex.Message;
                try { if (fst != null) fst.Close(); } catch { }   // 書き残しの書き出しに失敗しても閉じる
                MessageBox.Show("Markデータを書き出せません！", "Markデータ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //
        public static void Markdraw(Graphics g, int szw, int szh)
        {
            int x, y;
            int fntsz;
            Size size;
            Font myFont;
            //
            if (mark_init == 0) { return; }

            // The font scales with the width in integer math, with 8 as the floor: size 16 at
            // reference width 500 gives 32 at a width of 1000, and 3200/500 = 6 at 200, which is
            // raised to 8.
            fntsz = mark_fntsz * szw / mark_locszw; if (fntsz < 8) { fntsz = 8; }
            myFont = new Font("MS UI Gothic", fntsz);
            for (int i = 0; i < Tmarkcenter.Length; i++)
            {
                if (!Tmark[i].Equals(""))
                {
                    size = TextRenderer.MeasureText(g, Tmark[i], myFont);
                    if (Tmarkcenter[i].X != 0 || Tmarkcenter[i].Y != 0)
                    { 
                        // With X = 50 in a view 800 wide, x = 400.
                        x = (int)((float)Tmarkcenter[i].X * (float)szw / 100.0f);
                        y = (int)((float)Tmarkcenter[i].Y * (float)szh / 100.0f);
                        // The point is kept at least one text size from each edge and then shifted
                        // by half the text size, so the label is centred; with text 60 wide, x =
                        // 20 becomes 60 and the label is drawn from 30.
                        if (x < size.Width) { x = size.Width; }
                        if (x >= (szw - size.Width)) { x = szw - size.Width; }
                        if (y < size.Height) { y = size.Height; }
                        if (y >= (szh - size.Height)) { y = szh - size.Height; }
                        x = x - size.Width / 2;
                        y = y - size.Height / 2;
                        g.DrawString(Tmark[i], myFont, Brushes.Blue, x, y);
                    }
                }
            }
            myFont.Dispose();
        }

        /// <summary>
        /// Renames the first matching slot and keeps its position; the result is -1 when marks are
        /// off, oid is empty or equals nid, or no slot matches.
        /// </summary>
        public static int MarkId_change(string oid, string nid)
        {
            int loc = -1;
            int tno = -1;
            int i;
            //
            if (mark_init == 0) { return loc; } 
            if (oid.Equals(nid)) { return loc; }

            if (!oid.Equals(""))
            { 
                for (i = 0; i < Tmark.Length; i++)
                {
                    if (Tmark[i].Equals(oid))
                    {
                        tno = i; break;
                    }
                }
                if (tno >= 0)
                {
                    // i still holds the matched index, because the loop left through break.
                    Tmark[i] = nid;
                    loc = 0;
                }
            }
            return loc;
        }
        public static int MarkId_getset(string oid, string nid, int lx, int ly, int sx, int sy)
        {
            int loc = -1;
            int tno = -1;
            int i;
            //
            if (mark_init == 0) { return loc; }

            // Every slot holding oid is emptied, so duplicates go too; their positions stay but
            // are not drawn.
            if (!oid.Equals(""))
            {
                for (i = 0; i < Tmark.Length; i++)
                {
                    if (Tmark[i].Equals(oid))
                    {
                        Tmark[i] = "";
                    }
                }
            }
            // tno is always -1 here, so nid goes into the lowest free slot, possibly one before
            // the slot just emptied; the result is -1 only when all fifty slots are taken.
            if (tno < 0)
            {
                for (i = 0; i < Tmark.Length; i++)
                {
                    if (Tmark[i].Equals(""))
                    {
                        tno = i; break;
                    }
                }
                if (tno < 0) { return loc; }
            }
            if (tno >= 0 && tno < Tmarkcenter.Length)
            {
                Tmark[tno] = nid;
                Tmarkcenter[tno].X = lx;
                Tmarkcenter[tno].Y = ly;
                loc = 0;
            }
            return loc;
        }
        /// <summary>
        /// Empties the first matching slot and zeroes its position; an empty id matches the first
        /// free slot.
        /// </summary>
        public static int Markdel(string id)
        {
            int loc = -1;
            int tno = -1;
            int i;
            //
            if (mark_init == 0) { return loc; }

            for (i = 0; i < Tmark.Length; i++)
            {
                if (Tmark[i].Equals(id))
                {
                    tno = i; break;
                }
            }
            if (tno < 0) { return loc; }
            //
            if (tno >= 0 && tno < Tmarkcenter.Length)
            {
                Tmark[tno] = "";
                Tmarkcenter[tno].X = 0;
                Tmarkcenter[tno].Y = 0;
                loc = 0;
            }
            return loc;
        }
        //
        public static void Markallclr()
        {
            // Nothing reaches disk until Marksave.
            int i;
            if (mark_init == 0) { return; }

            for (i = 0; i < Tmarkcenter.Length; i++)
            {
                Tmark[i] = "";
                Tmarkcenter[i].X = 0;
                Tmarkcenter[i].Y = 0;
            }
        }

        /// <summary>
        /// A 4000 by 3000 image gives about 1.333; a missing or unreadable file gives 1.
        /// </summary>
        public static float pic_hw_rate(string picfl)
        {
            float wsv = 1.0f;
            try
            {
                Bitmap bmp = new Bitmap(picfl);
                wsv = (float)bmp.Width / (float)bmp.Height;
                bmp.Dispose();
            }
            catch (Exception ex)
            {
                String msgx = ex.Message;
                wsv = 1.0f;
            }
            return wsv;
        }
        /// <summary>
        /// The caller's bitmap is not disposed, and a null argument is caught and gives 1.
        /// </summary>
        public static float pic_hw_rate2(Bitmap bmp)
        {
            float wsv = 1.0f;
            try
            {
                wsv = (float)bmp.Width / (float)bmp.Height;
            }
            catch (Exception ex)
            {
                String msgx = ex.Message;
                wsv = 1.0f;
            }
            return wsv;
        }
    }
}
