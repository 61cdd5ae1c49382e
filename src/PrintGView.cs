using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Lanraren
{
    /// <summary>
    /// Shows a table under its company and title and prints it. The caller fills the public fields
    /// before ShowDialog: sRenameColumn ("column=Header,...") renames the table's columns and
    /// sSetDecimal ("column=format,...") formats them, both through PtiDataAccess.RenameColumns.
    /// Margins are in hundredths of an inch.
    /// </summary>
    public partial class PrintGView : Form
    {
        public DataTable dtp;
        public string sNaslov = "";
        public string sFirma = "";
        public string sSetDecimal = "";
        public string sRenameColumn = "";
        public bool bLandScape = false;
        public int iMarginsLeft = AppSettings.iPageLeft;
        public int iMarginsRight = AppSettings.iPageRight;

        private int iNextRow;
        private float[] widths;

        public PrintGView()
        {
            InitializeComponent();
        }

        private void PrintGView_Load(object sender, EventArgs e)
        {
            lblFirma.Text = sFirma;
            lblNaslov.Text = sNaslov;
            printDocument.DefaultPageSettings.Landscape = bLandScape;
            printDocument.DefaultPageSettings.Margins = new Margins(iMarginsLeft, iMarginsRight, AppSettings.iPageTop, AppSettings.iPageBottom);
            if (dtp == null) return;
            PtiDataAccess.RenameColumns(dtp, sRenameColumn, null, "");
            dgvPrint.DataSource = dtp;
            PtiDataAccess.RenameColumns(null, "", dgvPrint, sSetDecimal);
        }

        private void btnIspis_Click(object sender, EventArgs e)
        {
            printDocument.Print();
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            iNextRow = 0;
            widths = null;
        }

        /// <summary>
        /// Each page has the company and title, then the column headers and as many rows as fit;
        /// each column is as wide as its widest text, as far as the page allows.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // Points on every printer: the margin bounds are in hundredths of an inch.
            g.PageUnit = GraphicsUnit.Point;
            RectangleF area = new RectangleF(e.MarginBounds.Left * 0.72f, e.MarginBounds.Top * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
            using (Font fntTitle = new Font("Arial", 11, FontStyle.Bold))
            using (Font fnt = new Font("Arial", 8))
            using (Font fntHead = new Font("Arial", 8, FontStyle.Bold))
            {
                float y = area.Top;
                g.DrawString(sFirma, fntTitle, Brushes.Black, area.Left, y);
                y += fntTitle.GetHeight(g);
                g.DrawString(sNaslov, fnt, Brushes.Black, area.Left, y);
                y += fnt.GetHeight(g) * 2;

                int iCols = dgvPrint.Columns.Count;
                // Each column as wide as its widest text, measured once for the whole print; when
                // they pass the page, the widest are narrowed first, to one common width.
                if (widths == null)
                {
                    widths = new float[iCols];
                    for (int i = 0; i < iCols; i++)
                    {
                        widths[i] = g.MeasureString(dgvPrint.Columns[i].HeaderText, fntHead).Width;
                        foreach (DataGridViewRow r in dgvPrint.Rows) widths[i] = Math.Max(widths[i], g.MeasureString(Convert.ToString(r.Cells[i].FormattedValue), fnt).Width);
                        widths[i] += 4;
                    }
                    float fCap = area.Width;
                    while (widths.Sum(w => Math.Min(w, fCap)) > area.Width) fCap--;
                    for (int i = 0; i < iCols; i++) widths[i] = Math.Min(widths[i], fCap);
                }

                float fRow = fnt.GetHeight(g) + 4;
                float x = area.Left;
                for (int i = 0; i < iCols; i++)
                {
                    DrawCell(g, dgvPrint.Columns[i].HeaderText, fntHead, x, y, widths[i], false);
                    x += widths[i];
                }
                y += fRow;

                while (iNextRow < dgvPrint.Rows.Count && y + fRow <= area.Bottom)
                {
                    x = area.Left;
                    for (int i = 0; i < iCols; i++)
                    {
                        DataGridViewCell cell = dgvPrint.Rows[iNextRow].Cells[i];
                        bool bRight = cell.Value is decimal || cell.Value is double || cell.Value is int;
                        DrawCell(g, Convert.ToString(cell.FormattedValue), fnt, x, y, widths[i], bRight);
                        x += widths[i];
                    }
                    y += fRow;
                    iNextRow++;
                }
                e.HasMorePages = iNextRow < dgvPrint.Rows.Count;
            }
        }

        /// <summary>Draws text, cut to the column's width where the page narrowed it, on the left or on the right of it.</summary>
        private static void DrawCell(Graphics g, string sText, Font fnt, float x, float y, float fWidth, bool bRight)
        {
            while (sText.Length > 0 && g.MeasureString(sText, fnt).Width > fWidth - 2) sText = sText.Substring(0, sText.Length - 1);
            float fText = g.MeasureString(sText, fnt).Width;
            g.DrawString(sText, fnt, Brushes.Black, bRight ? x + fWidth - 2 - fText : x, y);
        }
    }
}
