using System;
using System.Windows.Forms;
using PdfFileWriter;
using System.Xml.Serialization;

namespace Lanraren
{
    static class Lanraren
    {
        /// <summary>
        /// Opens the print form of the command line's fifth letter; Program hands it the whole
        /// command line.
        /// </summary>
        internal static void Main(String[] args)
        {
            String sErrMsg = String.Empty;
            if (CommonUtils.CreateTprnImportDirect(args, out sErrMsg) == false) { MessageBox.Show(sErrMsg); return; }
            TprnFormData.LoadSettings();
            if (TprnFormData.szWhat == "C") { Application.Run(new frmKompletExe(args)); return; }    // forma za komplet paket za gotov paket
            if (TprnFormData.szWhat == "R") { Application.Run(new frmNarukvice()); return; }          // forma za narukvice za robu
            if (TprnFormData.szWhat == "S") { Application.Run(new frmNarukvice()); return; }          // forma za narukvice za uslugu
            if (TprnFormData.szWhat == "Z") { Application.Run(new tpZlatoPorud(args, false)); return; }  // forma za porudžbine kupaca za zlato
            MessageBox.Show("Error predviđeno peto slovo može biti C,R,S,Z: ->" + TprnFormData.szWhat);
        }
    }
}
