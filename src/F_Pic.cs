using System.Drawing;
using System.Windows.Forms;

namespace OpenCvShp_Ap
{
    // Shell (the photo-dialogs issue replaces it).
    public class F_Pic : Form
    {
        public F_Pic(Image image) { }
    }
}
