/*
 * 場所マーク設定: shows the property picture (G_sys.scan_flpath) at the largest size that keeps its
 * ratio, with the current marks. A click places newmarkid there (oldmarkid is taken away), saves the
 * marks and returns Yes; closing without a click returns Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OpenCvShp_Ap
{
    public class F_mark : Form
    {
        string oldid = "";
        string newid = "";
        private PictureBox pb;
        private Button b_cancel;

        public F_mark(string oldmarkid, string newmarkid)
        {
            oldid = oldmarkid;
            newid = newmarkid;
            InitializeComponent();
            Text = "場所マーク設定　" + newid + "　（写真をクリックして下さい）";
            // 縦横比を保った最大の大きさ
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // With a 1880 × 940 limit and rate 1.5, w = 1410 fits; with rate 2.5, w = 2350 is too
            // wide, so w = 1880 and h = 752.
            int maxw = area.Width - 40, maxh = area.Height - 100;
            float rate = G_scan.pic_hw_rate(G_sys.scan_flpath);
            int w = (int)(maxh * rate), h = maxh;
            if (w > maxw) { w = maxw; h = (int)(maxw / rate); }
            pb.Size = new Size(w, h);
            // If loading fails, the error is swallowed, and the blank picture box still shows
            // marks and accepts clicks.
            try {
                pb.Image = new Bitmap(G_sys.scan_flpath);
            } catch (Exception ex) {
                String msgx = ex.Message;
            }
            // Puts the cancel button below the picture at its right edge, and the client height
            // adds the button and 16 units of margin.
            b_cancel.Location = new Point(w - b_cancel.Width - 8, h + 8);
            ClientSize = new Size(w, h + b_cancel.Height + 16);
        }

        private void pb_Paint(object sender, PaintEventArgs e)
        {
            //マーク印
            G_scan.Markdraw(e.Graphics, pb.Width, pb.Height);
        }

        private void pb_MouseClick(object sender, MouseEventArgs e)
        {
            // The size is set first, then the mark is moved and saved.
            G_scan.Marksetsz(pb.Width, pb.Height);
            // The click is passed as a whole percentage of the picture size; x = 300 on a
            // 1200-wide box gives 25.
            G_scan.MarkId_getset(oldid, newid, e.X * 100 / pb.Width, e.Y * 100 / pb.Height, pb.Width, pb.Height);
            G_scan.Marksave();
            // Setting DialogResult closes the modal dialog with Yes.
            DialogResult = DialogResult.Yes;
        }

        private void F_mark_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This form created the bitmap from the file, so it disposes it here, which also
            // releases the file.
            if (pb.Image != null) { pb.Image.Dispose(); pb.Image = null; }
        }

        private void InitializeComponent()
        {
            this.pb = new PictureBox();
            this.b_cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pb)).BeginInit();
            this.SuspendLayout();
            //
            // pb
            //
            this.pb.Location = new Point(0, 0);
            this.pb.Name = "pb";
            this.pb.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pb.Cursor = Cursors.Cross;
            this.pb.Paint += new PaintEventHandler(this.pb_Paint);
            this.pb.MouseClick += new MouseEventHandler(this.pb_MouseClick);
            //
            // b_cancel
            //
            this.b_cancel.DialogResult = DialogResult.Cancel;
            this.b_cancel.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.b_cancel.Name = "b_cancel";
            this.b_cancel.Size = new Size(120, 30);
            this.b_cancel.Text = "キャンセル";
            //
            // F_mark
            //
            this.CancelButton = this.b_cancel;
            this.Controls.Add(this.pb);
            this.Controls.Add(this.b_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_mark";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += new FormClosedEventHandler(this.F_mark_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pb)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
