// Stand-in for the PdfFileWriter library (see README): the table that AutoIspisFakture fills row
// by row. Rows go down from RowTopPosition; a row that does not fit above the bottom of
// TableArea ends the page (TableEndEvent), opens a new one (TableStartEvent) and repeats the
// header there when HeaderOnEachPage is set. Cell values are cleared after each row.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PdfFileWriter
{
    public class PdfTableStyle
    {
        public ContentAlignment Alignment = ContentAlignment.MiddleLeft;
        public double FontSize;
        public bool MultiLineText;
        /// <summary>
        /// TextBoxTextJustify and TextBoxLineBreakFactor are never read in this stub, which wraps
        /// multi-line text only at spaces, unlike the library, which lays such text out in a text
        /// box by these settings.
        /// </summary>
        public TextBoxJustify TextBoxTextJustify;
        public double TextBoxLineBreakFactor;
        public Color BackgroundColor = Color.Empty;
        public Color ForegroundColor = Color.Black;
        public string Format;

        internal PdfTableStyle Copy() { return (PdfTableStyle)MemberwiseClone(); }
    }

    public class PdfTableCell
    {
        readonly PdfTable Table;
        readonly bool IsHeader;
        PdfTableStyle OwnStyle;

        internal PdfTableCell(PdfTable Table, bool IsHeader) { this.Table = Table; this.IsHeader = IsHeader; }

        public object Value { get; set; }

        public PdfTableStyle Style
        {
            get { return OwnStyle ?? (IsHeader ? Table.DefaultHeaderStyle : Table.DefaultCellStyle); }
            set { OwnStyle = value; }
        }

        internal string Text
        {
            get
            {
                IFormattable f = Value as IFormattable;
                return f != null && Style.Format != null ? f.ToString(Style.Format, null) : Value == null ? "" : Value.ToString();
            }
        }
    }

    public class PdfTable
    {
        const double PaddingPoints = 2;
        readonly PdfFont Font;
        PdfPage Page;
        double[] Widths = new double[0];
        bool Started, Active;

        public PdfContents Contents { get; private set; }
        public PdfRectangle TableArea { get; set; }
        public double RowTopPosition { get; set; }
        public bool HeaderOnEachPage { get; set; }
        public PdfTableStyle DefaultCellStyle { get; private set; }
        public PdfTableStyle DefaultHeaderStyle { get; private set; }
        public PdfTableCell[] Cell { get; private set; }
        public PdfTableCell[] Header { get; private set; }

        /// <summary>A new copy of the default cell style, for one cell to change.</summary>
        public PdfTableStyle CellStyle { get { return DefaultCellStyle.Copy(); } }

        public event PdfTableStart TableStartEvent;
        public event PdfTableEnd TableEndEvent;
        public event PdfTableCustomDrawCell CustomDrawCellEvent;

        public PdfTable(PdfPage Page, PdfContents Contents, PdfFont Font, double FontSize)
        {
            this.Page = Page;
            this.Contents = Contents;
            this.Font = Font;
            DefaultCellStyle = new PdfTableStyle { FontSize = FontSize };
            DefaultHeaderStyle = new PdfTableStyle { FontSize = FontSize, Alignment = ContentAlignment.MiddleCenter };
            double s = Page.Document.Scale;
            TableArea = new PdfRectangle(72 / s, 72 / s, (Page.Document.PageWidth - 72) / s, (Page.Document.PageHeight - 72) / s);
            Cell = Header = new PdfTableCell[0];
        }

        /// <summary>Sets the number of columns; the widths are spread over the width of TableArea.</summary>
        public void SetColumnWidth(double[] ColumnWidth)
        {
            Widths = ColumnWidth;
            Cell = new PdfTableCell[ColumnWidth.Length];
            Header = new PdfTableCell[ColumnWidth.Length];
            for (int i = 0; i < ColumnWidth.Length; i++)
            {
                Cell[i] = new PdfTableCell(this, false);
                Header[i] = new PdfTableCell(this, true);
            }
        }

        double Padding { get { return PaddingPoints / Page.Document.Scale; } }

        double[] ColumnWidths()
        {
            double total = 0;
            foreach (double w in Widths) total += w;
            double[] result = new double[Widths.Length];
            for (int i = 0; i < Widths.Length; i++) result[i] = Widths[i] * TableArea.Width / total;
            return result;
        }

        List<string> Lines(PdfTableCell c, double width)
        {
            List<string> lines = new List<string>();
            string text = c.Text;
            if (!c.Style.MultiLineText) { lines.Add(text); return lines; }
            string line = "";
            foreach (string word in text.Split(' '))
            {
                string next = line.Length == 0 ? word : line + " " + word;
                if (line.Length > 0 && Font.TextWidth(c.Style.FontSize, next) > width - 2 * Padding) { lines.Add(line); line = word; }
                else line = next;
            }
            lines.Add(line);
            return lines;
        }

        double RowHeight(PdfTableCell[] row)
        {
            double[] widths = ColumnWidths();
            double h = 0;
            for (int i = 0; i < row.Length; i++)
                h = Math.Max(h, Lines(row[i], widths[i]).Count * Font.LineSpacing(row[i].Style.FontSize));
            return h + 2 * Padding;
        }

        bool HasHeader()
        {
            foreach (PdfTableCell c in Header) if (c.Value != null) return true;
            return false;
        }

        void StartPage()
        {
            if (!Started && RowTopPosition == 0) RowTopPosition = TableArea.Top;
            Started = Active = true;
            if (TableStartEvent != null) TableStartEvent(this, RowTopPosition);
            if (HasHeader()) DrawCells(Header);
        }

        void EndPage()
        {
            Active = false;
            if (TableEndEvent != null) TableEndEvent(this, RowTopPosition);
        }

        void NewPage()
        {
            EndPage();
            Page = new PdfPage(Page.Document);
            Contents = new PdfContents(Page);
            RowTopPosition = TableArea.Top;
            if (HeaderOnEachPage) StartPage();
            else { Active = true; if (TableStartEvent != null) TableStartEvent(this, RowTopPosition); }
        }

        void DrawCells(PdfTableCell[] row)
        {
            double height = RowHeight(row);
            double[] widths = ColumnWidths();
            double left = TableArea.Left, bottom = RowTopPosition - height;
            for (int i = 0; i < row.Length; i++)
            {
                PdfTableCell c = row[i];
                PdfTableStyle st = c.Style;
                Contents.DrawRectangle(left, bottom, widths[i], height, st.BackgroundColor.IsEmpty ? (Color?)null : st.BackgroundColor, 0.5 / Page.Document.Scale);
                if (CustomDrawCellEvent == null || !CustomDrawCellEvent(this, c))
                {
                    List<string> lines = Lines(c, widths[i]);
                    double lineHeight = Font.LineSpacing(st.FontSize);
                    double y = RowTopPosition - (height - lines.Count * lineHeight) / 2 - lineHeight + (lineHeight - Font.CapHeight(st.FontSize)) / 2;
                    string a = st.Alignment.ToString();
                    TextJustify j = a.EndsWith("Left") ? TextJustify.Left : a.EndsWith("Right") ? TextJustify.Right : TextJustify.Center;
                    double x = j == TextJustify.Left ? left + Padding : j == TextJustify.Right ? left + widths[i] - Padding : left + widths[i] / 2;
                    foreach (string line in lines)
                    {
                        Contents.DrawText(Font, st.FontSize, x, y, j, DrawStyle.Normal, st.ForegroundColor, line);
                        y -= lineHeight;
                    }
                }
                left += widths[i];
            }
            RowTopPosition = bottom;
        }

        public void DrawRow(bool NewPage)
        {
            if (!Active) StartPage();
            if (RowTopPosition - RowHeight(Cell) < TableArea.Bottom) this.NewPage();
            DrawCells(Cell);
            foreach (PdfTableCell c in Cell) c.Value = null;
            if (NewPage) this.NewPage();
        }

        public void Close()
        {
            if (!Active) StartPage();
            EndPage();
        }
    }
}
