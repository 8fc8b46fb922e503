using System.Windows.Forms;

namespace OpenCvShp_Ap
{
    // Shell (the photo-dialogs issue replaces it).
    public class F_selpic : Form
    {
        public F_selpic(string bukk, int count, string names, string title) { }
    }
}
