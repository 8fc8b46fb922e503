using System.Data;
using System.Windows.Forms;

namespace OpenCvShp_Ap
{
    // Shell (the printing issue replaces it).
    public class FormPrn : Form
    {
        public FormPrn(string bukk, string date0, DataTable daidt) { }
    }
}
