/*
 * Lists five zoom choices for a print preview, numbered 0 to 4.
 */
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Windows.Forms;
using Lanraren.Properties;

namespace CoolPrintPreview
{
    internal enum ZoomMode
    {
        ActualSize = 0,
        FullPage = 1,
        PageWidth = 2,
        TwoPages = 3,
        Custom = 4,
    }
}
