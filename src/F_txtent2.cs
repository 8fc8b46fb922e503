/*
 * 施工写真の選択：写真(JPEG)を選び、F_txtent で施工情報を入力して物件フォルダにコピーする。
 * mode 0：新しい施工写真情報　mode 1：選択中の施工写真情報への写真の追加（状態は選択中のもの）
 * OK で閉じた時、G_sys.pic_fl はコピー先、G_sys.pic_* は F_txtent の入力結果。
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace OpenCvShp_Ap
{
    public partial class F_txtent2 : Form
    {
        private int mode = 0;
        private string folder = "";

        public F_txtent2(int mode, string bukk, string folder)
        {
            InitializeComponent();
            this.mode = mode;
            this.folder = folder;
            openFileDialog1.Title = "施工写真を選択してください（" + bukk + "）";
        }

        /// <summary>
        /// The form is only a 10×10 borderless host, and Load runs the whole flow at once.
        /// </summary>
        private void F_txtent2_Load(object sender, EventArgs e)
        {
            // These are cleared first, so any cancel or failure leaves them empty.
            G_sys.pic_fl = "";
            G_sys.pic_teki = "";
            G_sys.pic_naiyo1s = "";
            // Close from Load ends the dialog with the chosen result.
            DialogResult = pic_ent() ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        // 写真の選択、施工情報の入力、物件フォルダへのコピー
        private bool pic_ent()
        {
            openFileDialog1.InitialDirectory = folder;
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return false;
            string fl = openFileDialog1.FileName;

            // The state is 0 in mode 0 and for any other state string; mode 1 maps 施工_前 to 1 and
            // 施工_後 to 2.
            int jotai = 0;  // 状態は自由
            if (mode == 1) {
                if (G_sys.c2_jotai == "施工_前") jotai = 1;
                else if (G_sys.c2_jotai == "施工_後") jotai = 2;
            }
            using (F_txtent frm = new F_txtent(fl, jotai)) {
                // Nothing is copied unless F_txtent returns Yes.
                if (frm.ShowDialog() != DialogResult.Yes) return false;
            }

            // The copy keeps only the file name, inside folder.
            string copyfl = Dt_prc.pic_FlName(folder, Dt_prc.pic_NameOnly(fl));
            try {
                // A file of the same name is not overwritten, and pic_fl then points at that
                // existing file.
                if (!File.Exists(copyfl)) File.Copy(fl, copyfl);
            } catch (Exception ex) {
                // A failed copy reports the error and makes the dialog return Cancel.
                MessageBox.Show("写真をコピー出来ません！\n" + ex.Message, "施工写真", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            G_sys.pic_fl = copyfl;
            return true;
        }
    }
}
