using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace Lanraren
{
    /// <summary>Prints on the default printer.</summary>
    static class rPrn
    {
        /// <summary>
        /// Prints one bracelet card a row of a RenArt table: each non-empty field on its own line,
        /// the amount i11 with two decimals.
        /// </summary>
        public static void PrintPreTisak(DataTable dtt)
        {
            PrintLines("Narukvica", lines =>
            {
                foreach (DataRow r in dtt.Rows)
                {
                    foreach (String szCol in new[] { "i2", "i4", "i1", "c1", "c2" }) lines.Add(r[szCol].ToString());
                    lines.Add("Iznos: " + ((Decimal)r["i11"]).ToString("0.00"));
                    foreach (String szCol in new[] { "i5", "l11", "l12", "l9", "l10", "l13" }) lines.Add(r[szCol].ToString());
                }
            });
        }

        /// <summary>Prints the lines that fill adds, on as many pages as they need.</summary>
        internal static void PrintLines(String szDocument, Action<System.Collections.Generic.List<String>> fill)
        {
            System.Collections.Generic.List<String> lines = new System.Collections.Generic.List<String>();
            fill(lines);
            lines.RemoveAll(s => s.Trim().Length == 0);
            Int32 iNext = 0;
            using (PrintDocument pd = new PrintDocument())
            using (Font fnt = new Font("Arial", 10))
            {
                pd.DocumentName = szDocument;
                pd.PrintPage += (sender, e) =>
                {
                    // Points on every printer: the margin bounds are in hundredths of an inch.
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    Single y = e.MarginBounds.Top * 0.72f, fLine = fnt.GetHeight(e.Graphics);
                    while (iNext < lines.Count && y + fLine <= e.MarginBounds.Bottom * 0.72f)
                    {
                        e.Graphics.DrawString(lines[iNext++], fnt, Brushes.Black, e.MarginBounds.Left * 0.72f, y);
                        y += fLine;
                    }
                    e.HasMorePages = iNext < lines.Count;
                };
                pd.Print();
            }
        }
    }
}
