/*
 * 施工写真の指定：施工写真情報の写真（names は ":" 区切りの写真名）から１枚を選ぶ。
 * OK(DialogResult.Yes) で G_sys.c2_selpicidx に順番、G_sys.c2_selpicfl に写真名が入る。
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace OpenCvShp_Ap
{
    public partial class F_selpic : Form
    {
        private string[] names;

        public F_selpic(string bukk, int count, string names, string title)
        {
            InitializeComponent();
            Text = title;
            label1.Text = "物件：" + bukk;
            // The array has exactly count entries, and entry p is the p-th name in the
            // ":"-separated list; the list shows it numbered from 1.
            this.names = new string[count];
            for (int p = 0; p < count; p++) {
                this.names[p] = Dt_prc.Getint_Picfl(":", p, names);
                listBox1.Items.Add((p + 1).ToString() + "  " + this.names[p]);
            }
            // Selecting the first item raises SelectedIndexChanged, which loads its preview.
            if (count > 0) listBox1.SelectedIndex = 0;
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The previous preview was created here, so it is disposed before being replaced.
            if (pictureBox1.Image != null) {
                pictureBox1.Image.Dispose(); pictureBox1.Image = null;
            }
            int p = listBox1.SelectedIndex;
            // The index is -1 when nothing is selected.
            if (p < 0) return;
            string fl = Dt_prc.pic_FlName(G_dir.bukken_dir, names[p]);
            // A missing or unreadable file leaves the preview empty, and the selection is still
            // allowed.
            if (File.Exists(fl)) {
                try {
                    pictureBox1.Image = new Bitmap(fl);
                } catch (Exception ex) {
                    string s = ex.Message;
                }
            }
        }

        private void F_selpic_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK closes with Yes. With no selection the result becomes Cancel and the G_sys values
            // stay unchanged.
            if (DialogResult == DialogResult.Yes) {
                if (listBox1.SelectedIndex < 0) {
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                G_sys.c2_selpicidx = listBox1.SelectedIndex;
                G_sys.c2_selpicfl = names[listBox1.SelectedIndex];
            }
            // The preview is disposed on every close, whatever the result.
            if (pictureBox1.Image != null) {
                pictureBox1.Image.Dispose(); pictureBox1.Image = null;
            }
        }
    }
}
