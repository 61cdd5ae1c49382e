using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lanraren
{
    /// <summary>
    /// A message with a title and, when given, a picture. iTipke 1 shows OK alone, anything else
    /// OK and Odustani.
    /// </summary>
    public partial class frmMsgBox : Form
    {
        public frmMsgBox(String szNaslov, String szPoruka, Image imgSlika, Int32 iTipke, Form frmVlasnik)
        {
            InitializeComponent();
            Text = szNaslov;
            lblPoruka.Text = szPoruka;
            picSlika.Image = imgSlika;
            picSlika.Visible = imgSlika != null;
            btnOdustani.Visible = iTipke != 1;
            Owner = frmVlasnik;
        }
    }
}
