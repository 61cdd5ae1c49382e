// Stand-in for the PdfFileWriter library (see README), which no registry here serves. It holds
// only the members that AutoIspisFakture calls, written from how it calls them: positions are in
// the document's unit with y counted up from the bottom edge, text is placed on its baseline, and
// a table that reaches the bottom of its area goes on on a new page. The PDF itself is written by
// PDFsharp and QR codes are made by QRCoder.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using QRCoder;
using SharpDocument = PdfSharp.Pdf.PdfDocument;
using SharpPage = PdfSharp.Pdf.PdfPage;

namespace PdfFileWriter
{
    public enum PaperType { Letter, Legal, A3, A4, A5 }
    public enum UnitOfMeasure { Point, Inch, cm, mm, m }
    public enum TextJustify { Left, Center, Right }
    public enum DrawStyle { Normal, Underline, Strikeout, Subscript, Superscript }
    public enum TextBoxJustify { Left, Center, Right, FitToWidth }
    public enum ErrorCorrection { L, M, Q, H }

    public delegate void PdfTableStart(PdfTable Table, double TableStartPos);
    public delegate void PdfTableEnd(PdfTable Table, double TableEndPos);
    public delegate bool PdfTableCustomDrawCell(PdfTable Table, PdfTableCell Cell);

    public class PdfDocument
    {
        internal readonly SharpDocument Pdf = new SharpDocument();
        internal readonly double Scale;
        internal readonly double PageWidth, PageHeight;
        readonly string FileName;

        /// <summary>
        /// Debug is stored but never read in this stub, so it changes nothing in the output,
        /// whereas the library writes its streams uncompressed for reading when it is true.
        /// </summary>
        public bool Debug { get; set; }

        public PdfDocument(PaperType Paper, bool Landscape, UnitOfMeasure Unit, string FileName)
        {
            FontResolver.Install();
            this.FileName = FileName;
            Scale = Unit == UnitOfMeasure.Inch ? 72.0 : Unit == UnitOfMeasure.cm ? 72.0 / 2.54
                : Unit == UnitOfMeasure.mm ? 72.0 / 25.4 : Unit == UnitOfMeasure.m ? 7200.0 / 2.54 : 1.0;
            double w = 612, h = 792;
            if (Paper == PaperType.Legal) h = 1008;
            else if (Paper == PaperType.A3) { w = 842; h = 1191; }
            else if (Paper == PaperType.A4) { w = 595; h = 842; }
            else if (Paper == PaperType.A5) { w = 420; h = 595; }
            PageWidth = Landscape ? h : w;
            PageHeight = Landscape ? w : h;
        }

        public void CreateFile()
        {
            foreach (SharpPage p in Pdf.Pages) PdfPage.Of(p).Finish();
            Pdf.Save(FileName);
        }
    }

    public class PdfPage
    {
        static readonly Dictionary<SharpPage, PdfPage> Pages = new Dictionary<SharpPage, PdfPage>();
        internal readonly PdfDocument Document;
        internal readonly SharpPage Page;
        internal readonly XGraphics Graphics;

        public PdfPage(PdfDocument Document)
        {
            this.Document = Document;
            Page = Document.Pdf.AddPage();
            Page.Width = XUnit.FromPoint(Document.PageWidth);
            Page.Height = XUnit.FromPoint(Document.PageHeight);
            Graphics = XGraphics.FromPdfPage(Page);
            lock (Pages) Pages[Page] = this;
        }

        internal static PdfPage Of(SharpPage p) { lock (Pages) return Pages[p]; }

        internal void Finish()
        {
            Graphics.Dispose();
            lock (Pages) Pages.Remove(Page);
        }

        public void AddWebLink(double LeftPos, double BottomPos, double RightPos, double TopPos, string WebLink)
        {
            double s = Document.Scale;
            Page.AddWebLink(new PdfSharp.Pdf.PdfRectangle(new XPoint(LeftPos * s, BottomPos * s), new XPoint(RightPos * s, TopPos * s)), WebLink);
        }
    }

    public class PdfContents
    {
        internal readonly PdfPage Page;
        readonly Stack<XGraphicsState> States = new Stack<XGraphicsState>();
        XGraphics G { get { return Page.Graphics; } }
        double S { get { return Page.Document.Scale; } }

        public PdfContents(PdfPage Page) { this.Page = Page; }

        /// <summary>Page coordinates of a point given in the document's unit from the bottom-left corner.</summary>
        XPoint At(double X, double Y) { return new XPoint(X * S, Page.Document.PageHeight - Y * S); }

        public void SaveGraphicsState() { States.Push(G.Save()); }
        public void RestoreGraphicsState() { G.Restore(States.Pop()); }
        public void Translate(double X, double Y) { G.TranslateTransform(X * S, -Y * S); }

        /// <summary>
        /// Style is ignored in this stub, so underline, strikeout, subscript and superscript come
        /// out as plain text, unlike the library, which draws them.
        /// </summary>
        public double DrawText(PdfFont Font, double FontSize, double PosX, double PosY, TextJustify Justify, DrawStyle Style, Color TextColor, string Text)
        {
            if (string.IsNullOrEmpty(Text)) return 0;
            XFont f = Font.At(FontSize);
            XStringFormat format = Justify == TextJustify.Center ? XStringFormats.BaseLineCenter
                : Justify == TextJustify.Right ? XStringFormats.BaseLineRight : XStringFormats.BaseLineLeft;
            G.DrawString(Text, f, new XSolidBrush(XColor.FromArgb(TextColor.ToArgb())), At(PosX, PosY), format);
            return G.MeasureString(Text, f).Width / S;
        }

        public void DrawLine(double X1, double Y1, double X2, double Y2, double LineWidth)
        {
            G.DrawLine(new XPen(XColors.Black, LineWidth * S), At(X1, Y1), At(X2, Y2));
        }

        internal void DrawRectangle(double Left, double Bottom, double Width, double Height, Color? Fill, double LineWidth)
        {
            XPoint topLeft = At(Left, Bottom + Height);
            XRect r = new XRect(topLeft.X, topLeft.Y, Width * S, Height * S);
            if (Fill.HasValue) G.DrawRectangle(new XSolidBrush(XColor.FromArgb(Fill.Value.ToArgb())), r);
            if (LineWidth > 0) G.DrawRectangle(new XPen(XColors.Black, LineWidth * S), r);
        }

        public void DrawImage(PdfImage Image, double OriginX, double OriginY, double Width, double Height)
        {
            XPoint topLeft = At(OriginX, OriginY + Height);
            G.DrawImage(Image.Image, topLeft.X, topLeft.Y, Width * S, Height * S);
        }

        public void DrawQRCode(PdfQRCode QRCode, double OriginX, double OriginY, double Side)
        {
            int n = QRCode.Matrix.Count;
            double m = Side / n;
            for (int row = 0; row < n; row++)
                for (int col = 0; col < n; col++)
                    if (QRCode.Matrix[row][col])
                        DrawRectangle(OriginX + col * m, OriginY + Side - (row + 1) * m, m, m, Color.Black, 0);
        }
    }

    public class PdfFont
    {
        readonly PdfDocument Document;
        readonly string Family;
        readonly XFontStyleEx Style;

        PdfFont(PdfDocument Document, string Family, XFontStyleEx Style) { this.Document = Document; this.Family = Family; this.Style = Style; }

        /// <summary>
        /// EmbeddedFont is ignored in this stub, which builds the same font whatever its value,
        /// unlike the library, where it chooses whether the font is embedded in the file.
        /// </summary>
        public static PdfFont CreatePdfFont(PdfDocument Document, string FontFamilyName, FontStyle FontStyle, bool EmbeddedFont)
        {
            XFontStyleEx style = XFontStyleEx.Regular;
            if ((FontStyle & FontStyle.Bold) != 0) style |= XFontStyleEx.Bold;
            if ((FontStyle & FontStyle.Italic) != 0) style |= XFontStyleEx.Italic;
            return new PdfFont(Document, FontFamilyName, style);
        }

        internal XFont At(double FontSize) { return new XFont(Family, FontSize, Style); }

        /// <summary>Height of a capital letter at this size, in the document's unit.</summary>
        public double CapHeight(double FontSize)
        {
            XFont f = At(FontSize);
            return f.Metrics.CapHeight * FontSize / f.Metrics.UnitsPerEm / Document.Scale;
        }

        internal double LineSpacing(double FontSize) { return At(FontSize).GetHeight() / Document.Scale; }

        internal double TextWidth(double FontSize, string Text)
        {
            using (XGraphics g = XGraphics.CreateMeasureContext(new XSize(1000, 1000), XGraphicsUnit.Point, XPageDirection.Downwards))
                return g.MeasureString(Text, At(FontSize)).Width / Document.Scale;
        }
    }

    public class PdfRectangle
    {
        public double Left, Bottom, Right, Top;
        public double Width { get { return Right - Left; } }
        public double Height { get { return Top - Bottom; } }

        public PdfRectangle(double Left, double Bottom, double Right, double Top)
        {
            this.Left = Left; this.Bottom = Bottom; this.Right = Right; this.Top = Top;
        }
    }

    public class PdfImageControl
    {
        public double Resolution { get; set; }
        public int ImageQuality { get; set; }
    }

    public class PdfImage
    {
        internal readonly XImage Image;
        public int WidthPix { get { return Image.PixelWidth; } }
        public int HeightPix { get { return Image.PixelHeight; } }

        /// <summary>
        /// Document and ImageControl are ignored in this stub, so Resolution and ImageQuality do
        /// not change the image, unlike the library, which uses them to resample and compress it.
        /// </summary>
        public PdfImage(PdfDocument Document, string ImageFileName, PdfImageControl ImageControl)
        {
            Image = XImage.FromFile(ImageFileName);
        }

        /// <summary>The largest rectangle of the image's shape inside Width x Height, placed by Alignment.</summary>
        public PdfRectangle ImageSizePosition(double Width, double Height, ContentAlignment Alignment)
        {
            double scale = Math.Min(Width / WidthPix, Height / HeightPix);
            double w = WidthPix * scale, h = HeightPix * scale;
            string a = Alignment.ToString();
            double left = a.EndsWith("Left") ? 0 : a.EndsWith("Right") ? Width - w : (Width - w) / 2;
            double bottom = a.StartsWith("Top") ? Height - h : a.StartsWith("Bottom") ? 0 : (Height - h) / 2;
            return new PdfRectangle(left, bottom, left + w, bottom + h);
        }
    }

    public class PdfQRCode
    {
        internal readonly List<System.Collections.BitArray> Matrix;

        /// <summary>
        /// QuietZone is ignored in this stub, while the library uses it to set the blank margin
        /// around the code.
        /// </summary>
        public PdfQRCode(PdfDocument Document, string DataString, ErrorCorrection ErrorCorrection, int QuietZone)
        {
            QRCodeGenerator.ECCLevel level = ErrorCorrection == ErrorCorrection.L ? QRCodeGenerator.ECCLevel.L
                : ErrorCorrection == ErrorCorrection.Q ? QRCodeGenerator.ECCLevel.Q
                : ErrorCorrection == ErrorCorrection.H ? QRCodeGenerator.ECCLevel.H : QRCodeGenerator.ECCLevel.M;
            using (QRCodeGenerator generator = new QRCodeGenerator())
                Matrix = generator.CreateQrCode(DataString, level).ModuleMatrix;
        }
    }

    /// <summary>Maps the Windows font names the program asks for to the fonts installed here.</summary>
    class FontResolver : IFontResolver
    {
        static readonly string[] Folders = { "/usr/share/fonts/truetype/liberation", "/usr/share/fonts/truetype/dejavu" };

        internal static void Install()
        {
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new FontResolver();
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string family = familyName.StartsWith("Times", StringComparison.OrdinalIgnoreCase) ? "LiberationSerif" : "LiberationSans";
            string face = isBold && isItalic ? "BoldItalic" : isBold ? "Bold" : isItalic ? "Italic" : "Regular";
            return new FontResolverInfo(family + "-" + face);
        }

        public byte[] GetFont(string faceName)
        {
            foreach (string folder in Folders)
            {
                string path = Path.Combine(folder, faceName + ".ttf");
                if (File.Exists(path)) return File.ReadAllBytes(path);
            }
            throw new FileNotFoundException("Font not installed: " + faceName);
        }
    }
}
