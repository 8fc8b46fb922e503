using System.Windows.Forms;

namespace OpenCvShp_Ap
{
    // Shell of the main window (the main-window issue replaces it).
    public class Formbuk_t : Form
    {
        public Formbuk_t() { Text = "施工写真台帳　物件一覧"; }
    }
}
