using System.Windows.Forms;

namespace OpenCvShp_Ap
{
    // Shell (the photo-dialogs issue replaces it).
    public class F_txtent2 : Form
    {
        public F_txtent2(int mode, string bukk, string folder) { }
    }
}
