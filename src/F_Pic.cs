/*
 * 写真の拡大表示。画像は呼び出し元のもの（ここでは破棄しない）。写真をクリックすると閉じる。
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OpenCvShp_Ap
{
    public partial class F_Pic : Form
    {
        public F_Pic(Image image)
        {
            InitializeComponent();
            // The image stays the caller's; this form only shows it.
            pictureBox1.Image = image;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void F_Pic_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only the reference is dropped, so the caller can keep using or disposing the image
            // after the form closes.
            pictureBox1.Image = null;
        }
    }
}
