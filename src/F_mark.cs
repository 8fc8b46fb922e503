using System.Windows.Forms;

namespace OpenCvShp_Ap
{
    // Shell (the place-mark issue replaces it).
    public class F_mark : Form
    {
        public F_mark(string oldmarkid, string newmarkid) { }
    }
}
