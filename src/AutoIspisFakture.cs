/*
 * Builds one invoice as a PDF file from database rows and can open the file afterwards.
 * FakturirajOne first calls GetAllData, which checks the arguments, loads the issuer, document
 * head, messages, partner and items, numbers the items and sums the tax and total fields. Only
 * after that does FaktureHeadTable draw the logo, issuer and customer blocks, the item table, the
 * tax table, the totals, the notes, the signatures and a QR code. When less than 2 inches of
 * height is left, it hands the rest to FaktNewPageFooter or FaktNewPageEnd, which each start a new
 * page. The drawing methods share the current Page, Contents and fonts through fields, and the
 * table-end handlers pass each table's bottom edge back through EndTablePos. Positions are in
 * inches from the bottom-left page corner, so each step down the page subtracts from y.
 */
using System;
using System.Data;
using Microsoft.Win32;
using PdfFileWriter;
using System.Drawing;
using System.IO;

namespace Lanraren
{
    /// <summary>
    /// Holds all state for one invoice run in fields: GetAllData fills the tables and totals, and
    /// the drawing methods read them while they replace Page and Contents. For that reason calls on
    /// one instance must not overlap, or one invoice's data would mix into another's page.
    /// </summary>
    class AutoIspisFakture
    {
        /// <summary>
        /// Document, current page and its content stream. FaktNewPageFooter and FaktNewPageEnd
        /// replace Page and Contents when they start a page, so any later drawing done through
        /// these fields lands on the newest page.
        /// </summary>
        private PdfDocument Document;
        private PdfPage Page;
        private PdfContents Contents;

        /// <summary>
        /// Created against the current Document by DefineFontResources, which FakturirajOne calls
        /// for each new PdfDocument before any text is drawn or measured with CapHeight.
        /// </summary>
        private PdfFont ArialNormal;
        private PdfFont ArialBold;
        private PdfFont ArialItalic;
        private PdfFont ArialBoldItalic;
        private PdfFont TimesNormal;
        private PdfFont Comic;
        /// <summary>
        /// Page counter printed as "Stranica: n". It is set to 0 for each document and raised by
        /// PrintPageNo and by the item table's end handler. TableFakTableStart reads it to tell the
        /// first page from later ones.
        /// </summary>
        private int PageNo;

        /// <summary>
        /// Y of the item table's first row. FaktureHeadTable sets it just under the payment line,
        /// and the customer block is placed relative to it.
        /// </summary>
        private double StartTableTop = 6;
        /// <summary>
        /// Horizontal margins in inches, read from AppSettings when the instance is created. Every
        /// column, the totals block and the signature positions are derived from them.
        /// </summary>
        private double Left = AppSettings.dPdfLeft;
        private double Right = AppSettings.dPdfRight;
        /// <summary>
        /// Vertical limits on the 11-inch Letter page. Top is where the first text line and the
        /// logo's top edge sit, and Bottom is the lower edge of both tables' area.
        /// </summary>
        private double Top = 10.65;
        private double Bottom = 0.25;
        /// <summary>
        /// Running y of the next text line. Each step subtracts the font's cap height plus a small
        /// gap, usually 0.05 inches.
        /// </summary>
        private double dHy = 10.65;

        /// <summary>
        /// Read from the registry in GetAllData and printed after "Mjesto izdavanja:" in the
        /// repeated and short page headers.
        /// </summary>
        private string szMjIzdavanja = String.Empty;
        private string szBrRacuna = String.Empty;
        private string szOznProst = string.Empty;
        /// <summary>
        /// Invoice number built in GetAllData as number-premise-mkd. It appears in the title and in
        /// every repeated header.
        /// </summary>
        private string szFiskRacun = String.Empty;

        private bool Debug = false;        // Set to true during debugging
        /// <summary>
        /// Full path of the logo image. FakturirajOne sets it and requires the file to exist, and
        /// FaktureHeadTable checks it again before loading.
        /// </summary>
        private string sLogoFile = String.Empty;
        /// <summary>
        /// Bottom y of the table that finished most recently. Both table-end handlers write it, so
        /// after the tax table closes it no longer holds the item table's end.
        /// </summary>
        private double EndTablePos = 0;
        /// <summary>
        /// Either "R-2" or empty, taken from the mt_t column. As "R-2" it is appended to the title
        /// and adds a note line under it.
        /// </summary>
        private string szR1 = String.Empty;
        /// <summary>
        /// szOIB1 and szZiro2 are split from the text_1 column in GetAllData. FaktureHeadTable
        /// prefixes szOIB1 with ", " before printing it, so GetAllData has to run again before
        /// another drawing pass, or the prefix would be added twice.
        /// </summary>
        private string szOIB1 = String.Empty;
        private string szZiro2 = String.Empty;
        /// <summary>
        /// Scratch string reused for each composed text line.
        /// </summary>
        private string cS = String.Empty;

        /// <summary>
        /// Query results filled by GetAllData. The drawing code reads only row 0 of dtPoslSub,
        /// dtVelMsg, dtPartner and dtGlDok, and GetAllData rejects an empty result for each of
        /// them, so that row is present.
        /// </summary>
        private DataTable dtPoslSub = new DataTable();
        private DataTable dtVelMsg = new DataTable();
        private DataTable dtPartner = new DataTable();
        private DataTable dtGlDok = new DataTable();
        /// <summary>
        /// Printable rows: item rows numbered from 1, plus optional text rows with id -1 (long
        /// name) or -2 (description) that follow their item.
        /// </summary>
        private DataTable dtStavke = new DataTable();
        /// <summary>
        /// Per-rate tax summary filled through CommonUtils.ListPorezi. Both tax tables and the
        /// totals fields are read from it.
        /// </summary>
        private DataTable lPor = new DataTable();

        /// <summary>
        /// Parameter read in GetAllData. When it is non-zero, each item's discount and amount are
        /// summed unrounded; when it is zero, each is rounded to two decimals first.
        /// </summary>
        private int bCjVelep = 0;
        /// <summary>
        /// Totals set in GetAllData. dvRabat is summed straight from the items and the others from
        /// lPor. Rates with 0 % VAT go to dvMpvBezPdv and dvOsnBezPdv, all other rates to dvMpv,
        /// dvPdv and dvOsn.
        /// </summary>
        private decimal dvRabat = 0;
        private decimal dvMpv = 0;
        private decimal dvPdv = 0;
        private decimal dvPp = 0;
        private decimal dvOsn = 0;
        private decimal dvPovr = 0;
        private decimal dvMpvBezPdv = 0;
        private decimal dvOsnBezPdv = 0;

        /// <summary>
        /// Creates the PDF at FileName for one document. On missing data or a missing logo, sRet
        /// receives an error text and the method returns before a PdfDocument is constructed, so no
        /// file is written. When the file exists and bOverWrite is false, sRet stays empty, the
        /// same as after a successful run.
        /// </summary>
        public void FakturirajOne(string FileName, string sDestFolder, string sUlaz, string sId, string sMkd, string sPs,
            bool bOverWrite, bool bFileOnly, out string sRet)
        {
            sRet = String.Empty;
            // Without bOverWrite an existing PDF is kept as it is.
            if (!bOverWrite && File.Exists(FileName)) return;

            // All data and totals must be loaded before drawing starts, because FaktureHeadTable
            // reads them only from the fields. A false result leaves GetAllData's error text in
            // sRet.
            if ( !GetAllData(sUlaz, sId, sMkd, sPs, out sRet) )
            {
                return;
            }

            // The logo is looked up as logo\logo_net.jpg under sDestFolder. A missing file ends
            // the run with an error, so this method never produces a PDF without the logo file
            // present.
            sLogoFile = String.Format("{0}\\logo\\{1}", sDestFolder, "logo_net.jpg");
            if (!File.Exists(sLogoFile))
            {
                sRet = "Error ne postoji logo file: " + sLogoFile;
                return;
            }

            // Letter paper in portrait orientation (the false argument) with inch units, which
            // makes every coordinate in this class an inch value. The file name given here is
            // where CreateFile writes.
            Document = new PdfDocument(PaperType.Letter, false, UnitOfMeasure.Inch, FileName);
            // A zero here is what lets TableFakTableStart leave the centred title off the first
            // page.
            PageNo = 0;     // restart page numbering
            // Define fonts:
            DefineFontResources();
            Document.Debug = Debug;      // Set to true during debugging

            // Draws all pages. CreateFile has to come after it, because it writes out the pages
            // built so far.
            FaktureHeadTable();
            
            // Serialize document to PDF file:
            Document.CreateFile();

            // Unless bFileOnly is set, a separate process is started on the written file name to
            // open it.
            if (!bFileOnly)
            {
                // Start PDF viewer with PDF file:
                System.Diagnostics.Process Viewer = new System.Diagnostics.Process();
                Viewer.StartInfo = new System.Diagnostics.ProcessStartInfo(FileName);
                Viewer.Start();
            }
        }

        /// <summary>
        /// Registers the fonts as embedded resources of the current Document. The fonts must be
        /// installed on the machine, and this has to run after the PdfDocument is constructed and
        /// before any CapHeight call or text output.
        /// </summary>
        private void DefineFontResources()
        {
            string sArialFontname = "Arial";         
            string sTimesFontname = "Times New Roman";

            // Define font resources:
            ArialBold = PdfFont.CreatePdfFont(Document, sArialFontname, FontStyle.Bold, true);
            ArialBoldItalic = PdfFont.CreatePdfFont(Document, sArialFontname, FontStyle.Bold | FontStyle.Italic, true);
            ArialNormal = PdfFont.CreatePdfFont(Document, sArialFontname, FontStyle.Regular, true);

            ArialItalic = PdfFont.CreatePdfFont(Document, sArialFontname, FontStyle.Italic, true);
            TimesNormal = PdfFont.CreatePdfFont(Document, sTimesFontname, FontStyle.Regular, true);
            Comic = PdfFont.CreatePdfFont(Document, "Comic Sans MS", FontStyle.Bold, true);
        }

 
     /// <summary>
     /// Draws the first page and any pages the items overflow onto, followed by the tax table, the
     /// totals, the notes, the signatures and the QR code. If the item table ends below 2 inches,
     /// the rest moves to FaktNewPageFooter; if the totals end below 2 inches, the notes and
     /// signatures move to FaktNewPageEnd.
     /// </summary>
     public void FaktureHeadTable()
        // Start a new PDF page with text and table
        {
            // A fresh page and content stream. The fields are updated so that the helper methods
            // and table handlers draw on this page.
            Page = new PdfPage(Document);
            Contents = new PdfContents(Page);
            double dRob, dNap50, dNap70;
            
            // Without the file the page is simply drawn without a logo.
            if (File.Exists(sLogoFile))
            {
                double dResol = 300;
                PdfImageControl Ctrl = new PdfImageControl();
                // At 300 pixels per inch the printed size follows from the pixel size: a 600 × 300
                // pixel image becomes 2 × 1 inches.
                Ctrl.Resolution = dResol;   
                Ctrl.ImageQuality = 50;     // fixed 
                PdfImage Img = new PdfImage(Document, sLogoFile, Ctrl);

                double dImgWidth = Img.WidthPix / dResol;
                double dImgHeight = Img.HeightPix / dResol;
                
                Contents.SaveGraphicsState();
                // Moves the origin so the image box ends at the Right margin and the Top line.
                // With Right = 8.0 and a 2 × 1 inch image, the origin goes to (6.0, 9.65).
                Contents.Translate(Right - dImgWidth, Top - dImgHeight);
                // Ove tri linije postavljaju originalnu sliku u lijevi donji kut .
                // Koordinatni sustav joj se prebaci u donji lijevi kut pozicije slike.
                PdfRectangle Stvaran = Img.ImageSizePosition(dImgWidth, dImgHeight, ContentAlignment.TopRight);
                Contents.DrawImage(Img, Stvaran.Left, Stvaran.Bottom, (Stvaran.Width), (Stvaran.Height));
                // Restoring removes the translation, so later text is placed in page coordinates
                // again.
                Contents.RestoreGraphicsState();
            }

            // now fill describe table
            Contents.SaveGraphicsState();
            
            // write poslovni subjekt
            if (szOIB1.Length > 0)
            {
                // The separator is added only when there is a value, so an empty szOIB1 leaves the
                // issuer name on its own.
                szOIB1 = ", " + szOIB1;
            }
            cS = String.Format("{0}{1}", dtPoslSub.Rows[0]["naziv"].ToString().Trim(), szOIB1);
            // The first line sits one 12-point cap height below Top, which puts its capital
            // letters' top at Top.
            dHy = Top - ArialBold.CapHeight(12);
            Contents.DrawText(ArialBold, 12, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, cS);
            
            // A non-empty kon_osobe selects a layout with an "IZDVOJENO MT" line and a combined
            // address, post code and town line. Otherwise address and town get separate lines.
            // Both layouts end with the IBAN line, so each draws three lines here.
            if (dtPoslSub.Rows[0]["kon_osobe"].ToString().Trim().Length > 0) 
            {
                cS = "IZDVOJENO MT: " + dtPoslSub.Rows[0]["kon_osobe"].ToString().Trim();
                dHy = dHy - ArialNormal.CapHeight(10) - 0.05;
                Contents.DrawText(ArialNormal, 10, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, cS); 

                cS = String.Format("ADRESA : {0}, {1} {2}", dtPoslSub.Rows[0]["adresa"].ToString().Trim(),
                                    dtPoslSub.Rows[0]["broj_poste"].ToString().Trim(), dtPoslSub.Rows[0]["mjesto"].ToString().Trim());
                dHy = dHy - ArialNormal.CapHeight(10) - 0.05;
                Contents.DrawText(ArialNormal, 10, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, cS);

                if (szZiro2.Length > 0)
                {
                    // The operater_ime column is printed after "IBAN:", followed by szZiro2 when
                    // text_1 held a second value.
                    cS = String.Format("IBAN: {0}, {1} ", dtPoslSub.Rows[0]["operater_ime"].ToString().Trim(), szZiro2);
                }
                else
                {
                    cS = String.Format("IBAN: {0}", dtPoslSub.Rows[0]["operater_ime"].ToString().Trim());
                }
                dHy = dHy - ArialNormal.CapHeight(10) - 0.05;
                Contents.DrawText(ArialNormal, 10, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                    Color.Black, cS);
            }
            else
            {
                cS = "ADRESA : " + dtPoslSub.Rows[0]["adresa"].ToString().Trim();                
                dHy = dHy - ArialNormal.CapHeight(10) - 0.05;
                Contents.DrawText(ArialNormal, 10, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, cS);

                cS = "MJESTO : " + dtPoslSub.Rows[0]["mjesto"].ToString().Trim();
                dHy = dHy - ArialNormal.CapHeight(10) - 0.05;
                Contents.DrawText(ArialNormal, 10, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, cS);

                if (szZiro2.Length > 0)
                {
                    cS = String.Format("IBAN: {0}, {1} ", dtPoslSub.Rows[0]["operater_ime"].ToString().Trim(), szZiro2);
                }
                else
                {
                    cS = String.Format("IBAN: {0}", dtPoslSub.Rows[0]["operater_ime"].ToString().Trim());
                }
                dHy = dHy - ArialNormal.CapHeight(10) - 0.05;
                Contents.DrawText(ArialNormal, 10, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                    Color.Black, cS);
            }
            // The text_2 line follows in both layouts, directly under the IBAN line.
            cS = dtPoslSub.Rows[0]["text_2"].ToString().Trim();
            dHy = dHy - ArialNormal.CapHeight(10) - 0.05;
            Contents.DrawText(ArialNormal, 10, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, cS);

            // racun
            cS = String.Format("RAČUN OTPREMNICA Br: {0}  {1}", szFiskRacun, szR1);
            // The larger 0.2-inch gap separates the issuer block from the invoice title.
            dHy = dHy - ArialBold.CapHeight(12) - 0.2;
            Contents.DrawText(ArialBold, 12, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, cS);
            //
            // R-2 ispod racuna
            if (szR1 == "R-2" )
            {             
                // The step uses the 12-point cap height although the note is 10-point, so the note
                // sits a little lower than a normal 10-point line would.
                dHy = dHy - ArialNormal.CapHeight(12) - 0.05;
                Contents.DrawText(ArialNormal, 10, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                    Color.Black, "Obračun prema naplaćenoj naknadi.");

                dHy = dHy - ArialNormal.CapHeight(10) - 0.1;
            }
            else
            {
                // Both branches leave dHy where the date rows begin; the R-2 branch has already
                // moved down past its note.
                dHy = dHy - ArialNormal.CapHeight(12) - 0.1;
            }

            // now write datume
            Contents.DrawText(ArialNormal, 10, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "Datum računa");
            // Labels, colons and values form three columns at Left, Left + 1.2 and Left + 1.4
            // inches.
            Contents.DrawText(ArialNormal, 10, Left+1.2, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, ":");
            // "Datum računa" shows the dat_promjene column, and the next two rows show dat_upisa
            // and dat_racuna, as the code reads them.
            Contents.DrawText(ArialNormal, 10, Left + 1.4, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtGlDok.Rows[0]["dat_promjene"].ToString().Trim());
            dHy = dHy - ArialNormal.CapHeight(10) - 0.05;
            //
            Contents.DrawText(ArialNormal, 10, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "Datum isporuke");
            Contents.DrawText(ArialNormal, 10, Left + 1.2, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, ":");
            Contents.DrawText(ArialNormal, 10, Left + 1.4, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtGlDok.Rows[0]["dat_upisa"].ToString().Trim());
            dHy = dHy - ArialNormal.CapHeight(10) - 0.05;
            //
            Contents.DrawText(ArialNormal, 10, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "Datum valute");
            Contents.DrawText(ArialNormal, 10, Left + 1.2, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, ":");
            Contents.DrawText(ArialNormal, 10, Left + 1.4, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtGlDok.Rows[0]["dat_racuna"].ToString().Trim());
            // A slightly wider 0.075-inch gap sets the payment line apart from the dates.
            dHy = dHy - ArialNormal.CapHeight(10) - 0.075;
            // now write nacin placanja !!
            Contents.DrawText(ArialNormal, 10, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "Način plaćanja: TRANSAKCIJSKI");

            // Fixes the item table's first-row height 0.15 inches under the payment line. The
            // customer block below is placed relative to this height.
            StartTableTop = dHy = dHy - ArialNormal.CapHeight(10) - 0.15;
    
            // GetAllData limits int01 to 1200..1800, so dividing by 300 puts the customer block's
            // left x between 4.0 and 6.0 inches; the default of 1600 gives 5.33. dNap50, 1.2
            // inches to the right of it, is the centre line of the customer text.
            dRob = (int)dtVelMsg.Rows[0]["int01"] / 300.0;
            dNap50 = dRob + 1.2;                     // odmak za tekst 

            // Moves back up so the block starts 1.15 inches (0.2 + 0.95) above the table top,
            // beside the dates already drawn at those heights.
            dHy = dHy + 0.2;
            double dPodacPartner = 0.95 ;
            //oznacen kao kupac                                 
            dHy = dHy + dPodacPartner - ArialNormal.CapHeight(8);
            Contents.DrawText(ArialNormal, 6.0, dRob, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "PODACI O KUPCU:");
            dHy = dHy - ArialBold.CapHeight(10) - 0.05;
            cS = dtPartner.Rows[0]["naziv_partnera"].ToString().Trim();
            // The name, contact and second name are drawn only when non-empty, and dHy moves only
            // then, so a missing field leaves no blank line.
            if (cS.Length > 0)               
            {
                Contents.DrawText(ArialNormal, 10.0, dNap50, dHy, TextJustify.Center, DrawStyle.Normal,
                                    Color.Black, cS);
                dHy = dHy - ArialNormal.CapHeight(10) - 0.05;
            }
            cS = dtPartner.Rows[0]["kontak_osoba"].ToString().Trim();
            if (cS.Length > 0)
            {
                Contents.DrawText(ArialNormal, 10.0, dNap50, dHy, TextJustify.Center, DrawStyle.Normal,
                                                            Color.Black, cS);              
                dHy = dHy - ArialNormal.CapHeight(10) - 0.05;
            }
            cS = dtPartner.Rows[0]["naziv_drugi"].ToString().Trim();
            if (cS.Length > 0)
            {
                Contents.DrawText(ArialNormal, 10.0, dNap50, dHy, TextJustify.Center, DrawStyle.Normal,
                                    Color.Black, cS);
                dHy = dHy - ArialNormal.CapHeight(10) - 0.05;
            }
            // The address, the post code line and the OIB line are drawn even when empty, so these
            // three lines keep their places.
            cS = dtPartner.Rows[0]["adresa"].ToString().Trim(); 
            Contents.DrawText(ArialNormal, 10.0, dNap50, dHy, TextJustify.Center, DrawStyle.Normal,
                                                            Color.Black, cS);
            dHy = dHy - ArialNormal.CapHeight(10) - 0.05;
            cS = String.Format("{0} {1}", dtPartner.Rows[0]["postanski_broj"].ToString().Trim(),
                                           dtPartner.Rows[0]["opis_poste"].ToString().Trim());             
            Contents.DrawText(ArialNormal, 10.0, dNap50, dHy, TextJustify.Center, DrawStyle.Normal,
                                Color.Black, cS);
            dHy = dHy - ArialNormal.CapHeight(10) - 0.05;
            // The OIB shown for the customer comes from the text_cetiri column.
            cS = String.Format("OIB: {0}", dtPartner.Rows[0]["text_cetiri"].ToString().Trim());  
            Contents.DrawText(ArialNormal, 10.0, dNap50, dHy, TextJustify.Center, DrawStyle.Normal,
                                                            Color.Black, cS);

            // Ends the graphics state saved before the issuer block; the tables are drawn after
            // this.
            Contents.RestoreGraphicsState();
            // The item table's area spans both margins from Bottom to Top. RowTopPosition below
            // starts the first page lower, at StartTableTop.
            PdfTable TableFak = new PdfTable(Page, Contents, ArialNormal, 9);
            TableFak.TableArea = new PdfRectangle(Left, Bottom, Right, Top);   
            // Nine widths, one for each header and cell index 0 to 8 set below; together they add
            // up to 7.2.
            TableFak.SetColumnWidth(new double[] {0.3, 2.8, 0.5, 0.4, 0.7, 0.6, 0.6, 0.6, 0.7 });

            // The start handler prints the time and place line above the table, and the end
            // handler stores EndTablePos and prints the page number.
            TableFak.TableStartEvent += new PdfTableStart(TableFakTableStart);
            TableFak.TableEndEvent += new PdfTableEnd(TableFakTableEnd);
            TableFak.CustomDrawCellEvent += new PdfTableCustomDrawCell(TableFakDrawCellEvent);
            // Header:
            TableFak.HeaderOnEachPage = true;
            TableFak.DefaultHeaderStyle.Alignment = ContentAlignment.MiddleCenter;
            TableFak.DefaultHeaderStyle.FontSize = 9;
            TableFak.DefaultHeaderStyle.MultiLineText = true;
            TableFak.DefaultHeaderStyle.TextBoxTextJustify = TextBoxJustify.Center;                      
            TableFak.DefaultHeaderStyle.BackgroundColor = Color.LightBlue;
            TableFak.DefaultHeaderStyle.ForegroundColor = Color.Black;
            TableFak.DefaultHeaderStyle.TextBoxLineBreakFactor = 0.20;

            TableFak.Header[0].Value = "Red";
            TableFak.Header[1].Value = "Naziv robe";
            TableFak.Header[2].Value = "Šifra";
            TableFak.Header[3].Value = "Jm";
            TableFak.Header[4].Value = "Količina";
            TableFak.Header[5].Value = "Cijena";
            TableFak.Header[6].Value = "Rab";
            TableFak.Header[7].Value = "PDV[%]";
            TableFak.Header[8].Value = "Vrijednost";
            // Define the style of the cells in a typical row:
            TableFak.DefaultCellStyle.FontSize = 7.0;
            // red
            TableFak.Cell[0].Style = TableFak.CellStyle;
            TableFak.Cell[0].Style.Alignment = ContentAlignment.MiddleLeft;
            // Naziv robe
            TableFak.Cell[1].Style = TableFak.CellStyle;
            TableFak.Cell[1].Style.Alignment = ContentAlignment.MiddleLeft;
            // Sifra robe
            TableFak.Cell[2].Style = TableFak.CellStyle;
            TableFak.Cell[2].Style.Alignment = ContentAlignment.MiddleCenter;
            // Jm
            TableFak.Cell[3].Style = TableFak.CellStyle;
            TableFak.Cell[3].Style.Alignment = ContentAlignment.MiddleCenter;
            // Kolicina
            TableFak.Cell[4].Style = TableFak.CellStyle;
            // Quantity shows three decimals, so 2.5 prints as 2.500; the money columns show two.
            TableFak.Cell[4].Style.Format = "0.000";
            TableFak.Cell[4].Style.Alignment = ContentAlignment.MiddleRight;
            // Cijena
            TableFak.Cell[5].Style = TableFak.CellStyle;
            TableFak.Cell[5].Style.Format = "0.00";
            TableFak.Cell[5].Style.Alignment = ContentAlignment.MiddleRight;
            // Rabat
            TableFak.Cell[6].Style = TableFak.CellStyle;
            TableFak.Cell[6].Style.Format = "0.00";
            TableFak.Cell[6].Style.Alignment = ContentAlignment.MiddleRight;
            // Pdv
            TableFak.Cell[7].Style = TableFak.CellStyle;
            TableFak.Cell[7].Style.Format = "0.00";
            TableFak.Cell[7].Style.Alignment = ContentAlignment.MiddleRight;
            // Vrijednost
            TableFak.Cell[8].Style = TableFak.CellStyle;
            TableFak.Cell[8].Style.Format = "0.00";
            TableFak.Cell[8].Style.Alignment = ContentAlignment.MiddleRight;
            //
            TableFak.RowTopPosition = StartTableTop;
            long lTest;
            decimal dpUkupno = 0;

            // The id column has to hold Int64 values, or the (long) unboxing below throws.
            // Positive ids fill every column, -1 prints the long name and any other value prints
            // the description, each of those only in column 1.
            foreach (DataRow x in dtStavke.Rows)
            {
                lTest = (long)x["id"];
                if (lTest > 0)
                {
                    TableFak.Cell[0].Value = ((long)x["id"]).ToString();
                    TableFak.Cell[1].Value = x["roba"].ToString().Trim();
                    TableFak.Cell[2].Value = x["sifra_robe"].ToString().Trim();
                    TableFak.Cell[3].Value = x["jedinica_mjere"].ToString().Trim();
                    TableFak.Cell[4].Value = (decimal)x["kolicina"];
                    TableFak.Cell[5].Value = (decimal)x["cijena_pr"];
                    TableFak.Cell[6].Value = (decimal)x["rabat_ulaz_izlaz"];
                    TableFak.Cell[7].Value = (decimal)x["posto_poreza"];

                    // The value column is quantity times porezna_osnovica, rounded to cents with
                    // Math.Round's default to-even rule: 3 × 1.115 = 3.345 becomes 3.34.
                    dpUkupno = Math.Round((decimal)x["kolicina"] * (decimal)x["porezna_osnovica"], 2);
                    TableFak.Cell[8].Value = dpUkupno;
                }
                else if (lTest == -1)
                {
                    // Long-name and description rows fill only the name column.
                    TableFak.Cell[1].Value = x["roba_duzi_naziv"].ToString().Trim();             
                }
                else
                {
                    TableFak.Cell[1].Value = x["opis"].ToString().Trim();             
                }
                TableFak.DrawRow(false);
            }
          
            // Close finishes the table and fires TableFakTableEnd, which stores the bottom y in
            // EndTablePos and prints the page number.
            TableFak.Close();

            // Porezi na obrascu kupca
            dRob = EndTablePos;
            // With less than 2 inches left under the items, the tax table, totals and notes go to
            // a new page through FaktNewPageFooter. A table ending at y = 1.6 takes that path; one
            // ending at 3.0 stays here.
            if (dRob < 2.0)
            {
                FaktNewPageFooter();
                return;
            }
            // write sumu poreza
            PdfTable TablePor = new PdfTable(Page, TableFak.Contents, ArialNormal, 9);
            // The tax table spans from Left + 1 to Right - 4 inches, which leaves the right side
            // free for the totals column.
            TablePor.TableArea = new PdfRectangle(Left+1, Bottom, Right - 4, Top);   
            TablePor.SetColumnWidth(new double[] { 0.8,0.8,0.6,0.7 });

            TablePor.TableStartEvent += new PdfTableStart(TablePorTableStart);
            TablePor.TableEndEvent += new PdfTableEnd(TablePorTableEnd);
            TablePor.CustomDrawCellEvent += new PdfTableCustomDrawCell(TablePorDrawCellEvent);
            // Header:
            TablePor.HeaderOnEachPage = true;
            TablePor.DefaultHeaderStyle.Alignment = ContentAlignment.MiddleCenter;
            TablePor.DefaultHeaderStyle.FontSize = 9;
            TablePor.DefaultHeaderStyle.MultiLineText = true;
            TablePor.DefaultHeaderStyle.TextBoxTextJustify = TextBoxJustify.Center;
            TablePor.DefaultHeaderStyle.BackgroundColor = Color.LightBlue;
            TablePor.DefaultHeaderStyle.ForegroundColor = Color.Black;
            TablePor.DefaultHeaderStyle.TextBoxLineBreakFactor = 0.20;

            TablePor.Header[0].Value = "Stopa[%]";
            TablePor.Header[1].Value = "Osnovica";
            TablePor.Header[2].Value = "PDV";
            TablePor.Header[3].Value = "Iznos";
            // Define the style of the cells in a typical row:
            TablePor.DefaultCellStyle.FontSize = 7.0;
            TablePor.Cell[0].Style = TablePor.CellStyle;
            TablePor.Cell[0].Style.Format = "0.00";
            TablePor.Cell[0].Style.Alignment = ContentAlignment.MiddleCenter;
            TablePor.Cell[1].Style = TablePor.CellStyle;
            TablePor.Cell[1].Style.Format = "0.00";
            TablePor.Cell[1].Style.Alignment = ContentAlignment.MiddleRight;
            TablePor.Cell[2].Style = TablePor.CellStyle;
            TablePor.Cell[2].Style.Format = "0.00";
            TablePor.Cell[2].Style.Alignment = ContentAlignment.MiddleRight;
            TablePor.Cell[3].Style = TablePor.CellStyle;
            TablePor.Cell[3].Style.Format = "0.00";
            TablePor.Cell[3].Style.Alignment = ContentAlignment.MiddleRight;
           //
            TablePor.RowTopPosition = dRob - 0.15;
            decimal dvRabPovrat = 0;

            foreach (DataRow x in lPor.Rows)
            {
                 // The refund amounts of all rates are summed here for the note printed under the
                 // tax table.
                 dvRabPovrat += (decimal)x["dvPovrt"];
                 TablePor.Cell[0].Value = (decimal)x["dpPdv"];
                 TablePor.Cell[1].Value = (decimal)x["dOsn"];
                 TablePor.Cell[2].Value = (decimal)x["dPdv"];
                 // Iznos is the base plus VAT for the rate, so 100.00 and 25.00 print 125.00.
                 dpUkupno = (decimal)x["dOsn"] + (decimal)x["dPdv"];
                 TablePor.Cell[3].Value = dpUkupno;
                 TablePor.DrawRow(false);
                // A non-zero consumption tax adds a second row under the VAT row, showing its rate
                // and amount.
                if ((decimal)x["dPp"] != 0)
                {
                    // This local dvPp hides the dvPp field only inside this block; the totals
                    // further down still read the field.
                    decimal dvPp = Math.Round((decimal)x["dPp"], 2);
                    decimal dpPp = Math.Round((decimal)x["dpPp"], 2);
                    TablePor.Cell[0].Value = "PP " + dpPp.ToString() + "%";
                    TablePor.Cell[1].Value = " [%] ";
                    TablePor.Cell[2].Value = "  -->";
                    TablePor.Cell[3].Value = dvPp.ToString();
                    TablePor.DrawRow(false);
                }
              }

            // Close fires TablePorTableEnd, so EndTablePos now holds the tax table's bottom, while
            // dRob still holds the item table's end.
            TablePor.Close();

            // dNap50 follows the left column under the tax table, and dNap70 follows the totals on
            // the right, starting from the item table's end.
            dNap50 = EndTablePos - ArialNormal.CapHeight(7) - 0.05;
            if (dvRabPovrat != 0)
            {
                cS = String.Format("Povratna naknada ->      {0}", dvRabPovrat.ToString("0.00"));
                TableFak.Contents.DrawText(ArialNormal, 7.0, Left+1.0, dNap50, TextJustify.Left, DrawStyle.Normal,
                                                Color.Black, cS);
                dNap50 = dNap50 - ArialNormal.CapHeight(7) - 0.05;
            }

            // Each totals line has a left-aligned label at Right - 2.5, a right-aligned colon at
            // Right - 1.3 and a right-aligned value at Right, in 9 points with 0.05-inch gaps.
            dNap70 = dRob - ArialNormal.CapHeight(9) - 0.05;
            TableFak.Contents.DrawText(ArialNormal, 9, Right, dNap70, TextJustify.Right, DrawStyle.Normal,
                               Color.Black, Math.Round(dvRabat, 2).ToString());
            TableFak.Contents.DrawText(ArialNormal, 9, Right - 1.3, dNap70, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, ":");
            TableFak.Contents.DrawText(ArialNormal, 9, Right - 2.5, dNap70, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "Ostvaren rabat");
            // A thin rule under the discount line separates it from the tax figures.
            dNap70 -= 0.05;
            TableFak.Contents.DrawLine(Right - 2.5, dNap70, Right, dNap70, 0.005);

            dNap70 = dNap70 - ArialNormal.CapHeight(9) - 0.05;
            TableFak.Contents.DrawText(ArialNormal, 9, Right, dNap70, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, Math.Round(dvOsnBezPdv, 2).ToString());
            TableFak.Contents.DrawText(ArialNormal, 9, Right - 1.3, dNap70, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, ":");
            TableFak.Contents.DrawText(ArialNormal, 9, Right - 2.5, dNap70, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "Osnovica Pdv = 0");

            dNap70 = dNap70 - ArialNormal.CapHeight(9) - 0.05;
            TableFak.Contents.DrawText(ArialNormal, 9, Right, dNap70, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, Math.Round(dvOsn, 2).ToString());
            TableFak.Contents.DrawText(ArialNormal, 9, Right - 1.3, dNap70, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, ":");
            TableFak.Contents.DrawText(ArialNormal, 9, Right - 2.5, dNap70, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "Porezna osnovica");

            dNap70 = dNap70 - ArialNormal.CapHeight(9) - 0.05;
            TableFak.Contents.DrawText(ArialNormal, 9, Right, dNap70, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, Math.Round(dvPdv, 2).ToString());
            TableFak.Contents.DrawText(ArialNormal, 9, Right - 1.3, dNap70, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, ":");
            TableFak.Contents.DrawText(ArialNormal, 9, Right - 2.5, dNap70, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "Iznos Pdv-a");
            // The consumption tax and refund lines appear only when their totals are non-zero, so
            // the block has four to six figure lines.
            if (dvPp != 0)
            {
                dNap70 = dNap70 - ArialNormal.CapHeight(9) - 0.05;
                TableFak.Contents.DrawText(ArialNormal, 9, Right, dNap70, TextJustify.Right, DrawStyle.Normal,
                                    Color.Black, Math.Round(dvPp, 2).ToString());
                TableFak.Contents.DrawText(ArialNormal, 9, Right - 1.3, dNap70, TextJustify.Right, DrawStyle.Normal,
                                    Color.Black, ":");
                TableFak.Contents.DrawText(ArialNormal, 9, Right - 2.5, dNap70, TextJustify.Left, DrawStyle.Normal,
                                    Color.Black, "Porez na potroš.");
            }
 
            if (dvPovr != 0)
            {
                dNap70 = dNap70 - ArialNormal.CapHeight(9) - 0.05;
                TableFak.Contents.DrawText(ArialNormal, 9, Right, dNap70, TextJustify.Right, DrawStyle.Normal,
                                    Color.Black, Math.Round(dvPovr, 2).ToString());
                TableFak.Contents.DrawText(ArialNormal, 9, Right - 1.3, dNap70, TextJustify.Right, DrawStyle.Normal,
                                    Color.Black, ":");
                TableFak.Contents.DrawText(ArialNormal, 9, Right - 2.5, dNap70, TextJustify.Left, DrawStyle.Normal,
                                    Color.Black, "Povratna naknada");
            }

            dNap70 -= 0.05;
            TableFak.Contents.DrawLine(Right - 2.5, dNap70, Right, dNap70, 0.005);

            dNap70 = dNap70 - ArialNormal.CapHeight(9) - 0.05;
            // UKUPNO is the total with VAT plus the total of the 0 % rates.
            TableFak.Contents.DrawText(ArialNormal, 9, Right, dNap70, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, Math.Round((dvMpv + dvMpvBezPdv), 2).ToString());
            TableFak.Contents.DrawText(ArialNormal, 9, Right - 1.3, dNap70, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, ":");
            TableFak.Contents.DrawText(ArialNormal, 9, Right - 2.5, dNap70, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "UKUPNO");
            dNap70 = dNap70 - ArialNormal.CapHeight(9) - 0.10;

            // The next text goes under whichever column ended lower. With dNap50 = 3.1 and dNap70
            // = 3.4, it is placed at 3.0.
            if (dNap50 < dNap70)
            {
                dNap70 = dNap50 - 0.10;
            }
            // The rounded total is passed to Br_SlovaKn, and the returned text is printed centred
            // at x = (Right - Left) / 2.
            dpUkupno = Math.Round((dvMpv+ dvMpvBezPdv), 2);
            TableFak.Contents.DrawText(ArialNormal, 9,
                              (Right - Left) / 2, dNap70, TextJustify.Center, DrawStyle.Normal,
                                Color.Black, AutoInvoiceData.Br_SlovaKn(dpUkupno));

            // Below 2 inches there is no room for the notes, which start at 1.8, so the notes and
            // signatures move to a new page through FaktNewPageEnd.
            if (dNap70 < 2.0)
            {
                FaktNewPageEnd();
                return;
            }

            // The notes start at a fixed 1.8 inches whatever the totals' height; the check above
            // keeps the totals at or above 2 inches.
            dNap70 = 1.8;

            TablePor.Contents.DrawText( ArialBold, 7, Left+0.0, dNap70, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "NAPOMENA UZ DOKUMENT:");

            dNap70 = dNap70 - ArialBold.CapHeight(7) - 0.08;
            // The seven note lines, msg01 to msg07, step down from there in 7 points.
            TablePor.Contents.DrawText(ArialNormal, 7, Left, dNap70, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg01"].ToString().Trim());
            dNap70 = dNap70 - ArialNormal.CapHeight(7) - 0.05;
            TablePor.Contents.DrawText(ArialNormal, 7, Left, dNap70, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg02"].ToString().Trim());
            dNap70 = dNap70 - ArialNormal.CapHeight(7) - 0.05;
            TablePor.Contents.DrawText(ArialNormal, 7, Left, dNap70, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg03"].ToString().Trim());
            dNap70 = dNap70 - ArialNormal.CapHeight(7) - 0.05;
            TablePor.Contents.DrawText(ArialNormal, 7, Left, dNap70, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg04"].ToString().Trim());
            dNap70 = dNap70 - ArialNormal.CapHeight(7) - 0.05;
            TablePor.Contents.DrawText(ArialNormal, 7, Left, dNap70, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg05"].ToString().Trim());
            dNap70 = dNap70 - ArialNormal.CapHeight(7) - 0.05;
            TablePor.Contents.DrawText(ArialNormal, 7, Left, dNap70, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg06"].ToString().Trim());
            dNap70 = dNap70 - ArialNormal.CapHeight(7) - 0.05;
            TablePor.Contents.DrawText(ArialNormal, 7, Left, dNap70, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg07"].ToString().Trim());

            // msg00 is centred near the page bottom, 0.2 inches plus one cap height above the
            // edge, below the notes.
            dHy = ArialNormal.CapHeight(7) + 0.2;
            TablePor.Contents.DrawText(ArialNormal, 7, (Right - Left) / 2, dHy, TextJustify.Center,
                                        DrawStyle.Normal, Color.Black, dtVelMsg.Rows[0]["msg00"].ToString().Trim());

            // From here y grows: first a full-width rule above msg00, then the signature labels,
            // then the signature lines above the labels.
            dHy = dHy + ArialNormal.CapHeight(7) + 0.05;
            TablePor.Contents.DrawLine(Left, dHy, Right, dHy, 0.001);

            dHy = dHy + 0.05;
            // Three signature positions: the responsible person at Left + 1.5, "Izdao" at the page
            // centre plus 0.4, and "Primio" 1 inch inside the right margin.
            dRob = Left + 1.5;                     // odmak za tekst 
            dNap50 = 0.4 + (Right + Left) / 2;
            dNap70 = Right - 1.0;
            TablePor.Contents.DrawText(ArialNormal, 7, dRob, dHy, TextJustify.Center, DrawStyle.Normal,
                                Color.Black, "Odgovorna osoba za izdavanje računa: " + dtGlDok.Rows[0]["opis_operatera"].ToString().Trim());
            TablePor.Contents.DrawText(ArialNormal, 7, dNap50, dHy, TextJustify.Center, DrawStyle.Normal,
                                Color.Black, "Izdao");                               
            TablePor.Contents.DrawText(ArialNormal, 7, dNap70, dHy, TextJustify.Center, DrawStyle.Normal,
                                Color.Black, "Primio");
            dHy = dHy + ArialNormal.CapHeight(7) + 0.05;
            // The first signature line is 2 inches long and the other two are 1.4 inches, each
            // centred on its label.
            TablePor.Contents.DrawLine(dRob - 1.0, dHy, dRob + 1.0, dHy, 0.001);
            TablePor.Contents.DrawLine(dNap50 - 0.7, dHy, dNap50 + 0.7, dHy, 0.001);
            TablePor.Contents.DrawLine(dNap70 - 0.7, dHy, dNap70 + 0.7, dHy, 0.001);

            TablePor.Contents.SaveGraphicsState();
            // The QR code starts 0.4 inches above the signature lines, in a 0.8-inch square at the
            // right margin, and the web link covers the same square.
            dHy += 0.4;

            PdfQRCode QRCode;
            // Here the encoded text is the fixed text followed by szOIB1; the two new-page
            // variants encode only the fixed text.
            QRCode = new PdfQRCode(Document, "http://www.vendor.example;"+ szOIB1, ErrorCorrection.M, 4);
            TablePor.Contents.DrawQRCode(QRCode, Right - 0.8, dHy, 0.8);
            Page.AddWebLink(Right - 0.8, dHy, Right, dHy + 0.8, "http://www.vendor.example");

            TablePor.Contents.RestoreGraphicsState();
        }

        /// <summary>
        /// Used when the item table ends below 2 inches. It starts a numbered page with the short
        /// header, then draws the tax table, totals, notes, signatures and QR code in the same way
        /// as FaktureHeadTable, with both columns starting under the header rule.
        /// </summary>
        private void   FaktNewPageFooter() 
        // ispis samo sumarnog dijela na novi page
        {
            #region FooterSumary PdfTable
            // Replacing Page and Contents sends all later drawing through these fields to this
            // page.
            Page = new PdfPage(Document);
            Contents = new PdfContents(Page);
            // PrintPageNo raises PageNo, so the numbering continues after the item table's last
            // page.
            PrintPageNo();

            // This local dHy hides the field. It starts at the header's rule, which serves as the
            // top of the tax table and of the totals.
            double dHy = ShortTableHead(Top);
                  
            // Porezi na obrascu kupca
            PdfTable TablePor = new PdfTable(Page, Contents, ArialNormal, 9);
            TablePor.TableArea = new PdfRectangle(Left + 1, Bottom, Right - 4, Top);
            TablePor.SetColumnWidth(new double[] { 0.8, 0.8, 0.6, 0.7 });

            TablePor.TableStartEvent += new PdfTableStart(TablePorTableStart);
            TablePor.TableEndEvent += new PdfTableEnd(TablePorTableEnd);
            TablePor.CustomDrawCellEvent += new PdfTableCustomDrawCell(TablePorDrawCellEvent);
            // Header:
            TablePor.HeaderOnEachPage = true;
            TablePor.DefaultHeaderStyle.Alignment = ContentAlignment.MiddleCenter;
            TablePor.DefaultHeaderStyle.FontSize = 9;
            TablePor.DefaultHeaderStyle.MultiLineText = true;
            TablePor.DefaultHeaderStyle.TextBoxTextJustify = TextBoxJustify.Center;
            TablePor.DefaultHeaderStyle.BackgroundColor = Color.LightBlue;
            TablePor.DefaultHeaderStyle.ForegroundColor = Color.Black;
            TablePor.DefaultHeaderStyle.TextBoxLineBreakFactor = 0.20;

            TablePor.Header[0].Value = "Stopa[%]";
            TablePor.Header[1].Value = "Osnovica";
            TablePor.Header[2].Value = "PDV";
            TablePor.Header[3].Value = "Iznos";
            // Define the style of the cells in a typical row:
            TablePor.DefaultCellStyle.FontSize = 7.0;
            TablePor.Cell[0].Style = TablePor.CellStyle;
            TablePor.Cell[0].Style.Format = "0.00";
            TablePor.Cell[0].Style.Alignment = ContentAlignment.MiddleCenter;
            TablePor.Cell[1].Style = TablePor.CellStyle;
            TablePor.Cell[1].Style.Format = "0.00";
            TablePor.Cell[1].Style.Alignment = ContentAlignment.MiddleRight;
            TablePor.Cell[2].Style = TablePor.CellStyle;
            TablePor.Cell[2].Style.Format = "0.00";
            TablePor.Cell[2].Style.Alignment = ContentAlignment.MiddleRight;
            TablePor.Cell[3].Style = TablePor.CellStyle;
            TablePor.Cell[3].Style.Format = "0.00";
            TablePor.Cell[3].Style.Alignment = ContentAlignment.MiddleRight;
            // The tax table starts 0.15 inches under the header rule.
            TablePor.RowTopPosition = dHy - 0.15;
            decimal dvRabPovrat = 0;
            decimal dpUkupno = 0;

            foreach (DataRow x in lPor.Rows)
            {
                // Refunds of all rates are summed for the note under the tax table, as on the
                // first page.
                dvRabPovrat += (decimal)x["dvPovrt"];
                TablePor.Cell[0].Value = (decimal)x["dpPdv"];
                TablePor.Cell[1].Value = (decimal)x["dOsn"];
                TablePor.Cell[2].Value = (decimal)x["dPdv"];
                dpUkupno = (decimal)x["dOsn"] + (decimal)x["dPdv"];
                TablePor.Cell[3].Value = dpUkupno;
                TablePor.DrawRow(false);
                if ((decimal)x["dPp"] != 0)
                {
                    // This local dvPp hides the field only inside the block; the consumption tax
                    // line below reads the field.
                    decimal dvPp = Math.Round((decimal)x["dPp"], 2);
                    decimal dpPp = Math.Round((decimal)x["dpPp"], 2);
                    TablePor.Cell[0].Value = "PP " + dpPp.ToString() + "%";
                    TablePor.Cell[1].Value = " [%] ";
                    TablePor.Cell[2].Value = "  -->";
                    TablePor.Cell[3].Value = dvPp.ToString();
                    TablePor.DrawRow(false);
                }
            }      

            TablePor.Close();

            // In this method dNap70 follows the left column under the tax table, the reverse of
            // the roles the names have in FaktureHeadTable.
            double dNap70 = EndTablePos - ArialNormal.CapHeight(7) - 0.05;

            if (dvRabPovrat != 0)
            {
                cS = String.Format("Povratna naknada ->      {0}", dvRabPovrat.ToString("0.00"));
                Contents.DrawText(ArialNormal, 7.0, Left+1.0, dNap70, TextJustify.Left, DrawStyle.Normal,
                                                Color.Black, cS);
                dNap70 = dNap70 - ArialNormal.CapHeight(7) - 0.05;
            }

            // The totals start one line under the header rule, beside the tax table.
            dHy = dHy - ArialNormal.CapHeight(9) - 0.05;
            Contents.DrawText(ArialNormal, 9, Right, dHy, TextJustify.Right, DrawStyle.Normal,
                               Color.Black, Math.Round(dvRabat, 2).ToString());
            Contents.DrawText(ArialNormal, 9, Right - 1.3, dHy, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, ":");
            Contents.DrawText(ArialNormal, 9, Right - 2.5, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "Ostvaren rabat");
            dHy -= 0.05;
            Contents.DrawLine(Right - 2.5, dHy, Right, dHy, 0.005);

            dHy = dHy - ArialNormal.CapHeight(9) - 0.05;
            Contents.DrawText(ArialNormal, 9, Right, dHy, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, Math.Round(dvOsnBezPdv, 2).ToString());
            Contents.DrawText(ArialNormal, 9, Right - 1.3, dHy, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, ":");
            Contents.DrawText(ArialNormal, 9, Right - 2.5, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "Osnovica Pdv = 0");

            dHy = dHy - ArialNormal.CapHeight(9) - 0.05;
            Contents.DrawText(ArialNormal, 9, Right, dHy, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, Math.Round(dvOsn, 2).ToString());
            Contents.DrawText(ArialNormal, 9, Right - 1.3, dHy, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, ":");
            Contents.DrawText(ArialNormal, 9, Right - 2.5, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "Porezna osnovica");

            dHy = dHy - ArialNormal.CapHeight(9) - 0.05;
            Contents.DrawText(ArialNormal, 9, Right, dHy, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, Math.Round(dvPdv, 2).ToString());
            Contents.DrawText(ArialNormal, 9, Right - 1.3, dHy, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, ":");
            Contents.DrawText(ArialNormal, 9, Right - 2.5, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "Iznos Pdv-a");
            if (dvPp != 0)
            {
                dHy = dHy - ArialNormal.CapHeight(9) - 0.05;
                Contents.DrawText(ArialNormal, 9, Right, dHy, TextJustify.Right, DrawStyle.Normal,
                                    Color.Black, Math.Round(dvPp, 2).ToString());
                Contents.DrawText(ArialNormal, 9, Right - 1.3, dHy, TextJustify.Right, DrawStyle.Normal,
                                    Color.Black, ":");
                Contents.DrawText(ArialNormal, 9, Right - 2.5, dHy, TextJustify.Left, DrawStyle.Normal,
                                    Color.Black, "Porez na potroš.");
            }
 
            if (dvPovr != 0)
            {
                dHy = dHy - ArialNormal.CapHeight(9) - 0.05;
                Contents.DrawText(ArialNormal, 9, Right, dHy, TextJustify.Right, DrawStyle.Normal,
                                    Color.Black, Math.Round(dvPovr, 2).ToString());
                Contents.DrawText(ArialNormal, 9, Right - 1.3, dHy, TextJustify.Right, DrawStyle.Normal,
                                    Color.Black, ":");
                Contents.DrawText(ArialNormal, 9, Right - 2.5, dHy, TextJustify.Left, DrawStyle.Normal,
                                    Color.Black, "Povratna naknada");
            }

            dHy -= 0.05;
            Contents.DrawLine(Right - 2.5, dHy, Right, dHy, 0.005);

            dHy = dHy - ArialNormal.CapHeight(9) - 0.05;
            Contents.DrawText(ArialNormal, 9, Right, dHy, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, Math.Round((dvMpv + dvMpvBezPdv), 2).ToString());
            Contents.DrawText(ArialNormal, 9, Right - 1.3, dHy, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, ":");
            Contents.DrawText(ArialNormal, 9, Right - 2.5, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "UKUPNO");
            dHy = dHy - ArialNormal.CapHeight(9) - 0.10;

            // The next text goes under whichever column ended lower, 0.10 inches below the note
            // column when that one is lower.
            if (dNap70 < dHy)
            {
                dHy = dNap70 - 0.10;
            }
            dpUkupno = Math.Round((dvMpv + dvMpvBezPdv), 2);
            Contents.DrawText(ArialNormal, 9,
                              (Right - Left) / 2, dHy, TextJustify.Center, DrawStyle.Normal,
                                Color.Black, AutoInvoiceData.Br_SlovaKn(dpUkupno));

            dHy = 1.8;             // bottom u novom page

            Contents.DrawText( ArialBold, 7, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "NAPOMENA UZ DOKUMENT:");

            dHy = dHy - ArialBold.CapHeight(7) - 0.08;
            Contents.DrawText(ArialNormal, 7, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg01"].ToString().Trim());
            dHy = dHy - ArialNormal.CapHeight(7) - 0.05;
            Contents.DrawText(ArialNormal, 7, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg02"].ToString().Trim());
            dHy = dHy - ArialNormal.CapHeight(7) - 0.05;
            Contents.DrawText(ArialNormal, 7, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg03"].ToString().Trim());
            dHy = dHy - ArialNormal.CapHeight(7) - 0.05;
            Contents.DrawText(ArialNormal, 7, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg04"].ToString().Trim());
            dHy = dHy - ArialNormal.CapHeight(7) - 0.05;
            Contents.DrawText(ArialNormal, 7, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg05"].ToString().Trim());
            dHy = dHy - ArialNormal.CapHeight(7) - 0.05;
            Contents.DrawText(ArialNormal, 7, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg06"].ToString().Trim());
            dHy = dHy - ArialNormal.CapHeight(7) - 0.05;
            Contents.DrawText(ArialNormal, 7, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg07"].ToString().Trim());

            dHy = ArialNormal.CapHeight(7) + 0.2;
            Contents.DrawText(ArialNormal, 7, (Right - Left) / 2, dHy, TextJustify.Center,
                                        DrawStyle.Normal, Color.Black, dtVelMsg.Rows[0]["msg00"].ToString().Trim());

            dHy = dHy + ArialNormal.CapHeight(7) + 0.05;
            Contents.DrawLine(Left, dHy, Right, dHy, 0.001);

            dHy = dHy + 0.05;
            // These signature positions match FaktureHeadTable's, so the layout is the same on
            // every page type.
            double dRob = Left + 1.5;                     // odmak za tekst 
            double dNap50 = 0.4 + (Right + Left) / 2;
            dNap70 = Right - 1.0;
            Contents.DrawText(ArialNormal, 7, dRob, dHy, TextJustify.Center, DrawStyle.Normal,
                                Color.Black, "Odgovorna osoba za izdavanje računa: " + dtGlDok.Rows[0]["opis_operatera"].ToString().Trim());
            Contents.DrawText(ArialNormal, 7, dNap50, dHy, TextJustify.Center, DrawStyle.Normal,
                                Color.Black, "Izdao");                               
            Contents.DrawText(ArialNormal, 7, dNap70, dHy, TextJustify.Center, DrawStyle.Normal,
                                Color.Black, "Primio");
            dHy = dHy + ArialNormal.CapHeight(7) + 0.05;
            Contents.DrawLine(dRob - 1.0, dHy, dRob + 1.0, dHy, 0.001);
            Contents.DrawLine(dNap50 - 0.7, dHy, dNap50 + 0.7, dHy, 0.001);
            Contents.DrawLine(dNap70 - 0.7, dHy, dNap70 + 0.7, dHy, 0.001);

            Contents.SaveGraphicsState();
            dHy += 0.4;

            PdfQRCode QRCode;
            // The QR code and web link occupy the 0.8-inch square at the right margin, 0.4 inches
            // above the signature lines.
            QRCode = new PdfQRCode(Document, "http://www.vendor.example", ErrorCorrection.M, 4);
            Contents.DrawQRCode(QRCode, Right - 0.8, dHy, 0.8);
            Page.AddWebLink(Right - 0.8, dHy, Right, dHy + 0.8, "http://www.vendor.example");

            Contents.RestoreGraphicsState();
            #endregion 
        }

        /// <summary>
        /// Used when the totals end below 2 inches. It starts a numbered page with the short
        /// header, then places the notes, signatures and QR code at the same fixed heights used on
        /// the other pages.
        /// </summary>
        private void FaktNewPageEnd() 
        // ispis bottom dijela na novi page
        {
            #region FooterSumary PdfTable
            // next page na kojem je potpis i link
            Page = new PdfPage(Document);
            Contents = new PdfContents(Page);
            PrintPageNo();

            // The header is drawn for its text; the returned y is replaced at once because the
            // notes start at a fixed height.
            double dHy = ShortTableHead(Top);
                  
            dHy = 1.8;             // bottom u novom page

            Contents.DrawText( ArialBold, 7, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "NAPOMENA UZ DOKUMENT:");

            dHy = dHy - ArialBold.CapHeight(7) - 0.08;
            Contents.DrawText(ArialNormal, 7, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg01"].ToString().Trim());
            dHy = dHy - ArialNormal.CapHeight(7) - 0.05;
            Contents.DrawText(ArialNormal, 7, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg02"].ToString().Trim());
            dHy = dHy - ArialNormal.CapHeight(7) - 0.05;
            Contents.DrawText(ArialNormal, 7, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg03"].ToString().Trim());
            dHy = dHy - ArialNormal.CapHeight(7) - 0.05;
            Contents.DrawText(ArialNormal, 7, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg04"].ToString().Trim());
            dHy = dHy - ArialNormal.CapHeight(7) - 0.05;
            Contents.DrawText(ArialNormal, 7, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg05"].ToString().Trim());
            dHy = dHy - ArialNormal.CapHeight(7) - 0.05;
            Contents.DrawText(ArialNormal, 7, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg06"].ToString().Trim());
            dHy = dHy - ArialNormal.CapHeight(7) - 0.05;
            Contents.DrawText(ArialNormal, 7, Left, dHy, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, dtVelMsg.Rows[0]["msg07"].ToString().Trim());

            dHy = ArialNormal.CapHeight(7) + 0.2;
            Contents.DrawText(ArialNormal, 7, (Right - Left) / 2, dHy, TextJustify.Center,
                                        DrawStyle.Normal, Color.Black, dtVelMsg.Rows[0]["msg00"].ToString().Trim());

            dHy = dHy + ArialNormal.CapHeight(7) + 0.05;
            Contents.DrawLine(Left, dHy, Right, dHy, 0.001);

            dHy = dHy + 0.05;
            // Signature positions as in the other two methods: Left + 1.5, the centre plus 0.4,
            // and Right - 1.0.
            double dRob = Left + 1.5;                     // odmak za tekst 
            double dNap50 = 0.4 + (Right + Left) / 2;
            double dNap70 = Right - 1.0;
            Contents.DrawText(ArialNormal, 7, dRob, dHy, TextJustify.Center, DrawStyle.Normal,
                                Color.Black, "Odgovorna osoba za izdavanje računa: " + dtGlDok.Rows[0]["opis_operatera"].ToString().Trim());
            Contents.DrawText(ArialNormal, 7, dNap50, dHy, TextJustify.Center, DrawStyle.Normal,
                                Color.Black, "Izdao");                               
            Contents.DrawText(ArialNormal, 7, dNap70, dHy, TextJustify.Center, DrawStyle.Normal,
                                Color.Black, "Primio");
            dHy = dHy + ArialNormal.CapHeight(7) + 0.05;
            Contents.DrawLine(dRob - 1.0, dHy, dRob + 1.0, dHy, 0.001);
            Contents.DrawLine(dNap50 - 0.7, dHy, dNap50 + 0.7, dHy, 0.001);
            Contents.DrawLine(dNap70 - 0.7, dHy, dNap70 + 0.7, dHy, 0.001);

            Contents.SaveGraphicsState();
            dHy += 0.4;

            PdfQRCode QRCode;
            QRCode = new PdfQRCode(Document, "http://www.vendor.example", ErrorCorrection.M, 4);
            Contents.DrawQRCode(QRCode, Right - 0.8, dHy, 0.8);
            Page.AddWebLink(Right - 0.8, dHy, Right, dHy + 0.8, "http://www.vendor.example");

            Contents.RestoreGraphicsState();
            #endregion 
       }

        private double ShortTableHead(double dHeadY)
        {
            double dHeadYRet = dHeadY - ArialNormal.CapHeight(10) - 0.05;
            Contents.DrawText(ArialNormal, 10, Left, dHeadYRet, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "Vrijeme: " + dtGlDok.Rows[0]["vrijeme_rac"].ToString().Trim());
            Contents.DrawText(ArialNormal, 10, Right, dHeadYRet, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, "Mjesto izdavanja: " + szMjIzdavanja);

            cS = String.Format("RAČUN OTPREMNICA Br: {0}  {1}", szFiskRacun, szR1);
            Contents.DrawText(ArialNormal, 10, (Left + Right)/2, dHeadYRet, TextJustify.Center, DrawStyle.Normal,
                                Color.Black, cS);
            dHeadYRet -= 0.05;
            Contents.DrawLine(Left, dHeadYRet, Right, dHeadYRet, 0.005);
            return dHeadYRet;
        }

        /// <summary>
        /// Counts a new page and prints its number at the right margin, 0.15 inches above the
        /// bottom edge. It is called for each page the new-page methods create.
        /// </summary>
        private void PrintPageNo()
        {
            // Print page number:
            PageNo++;
            Contents.DrawText(ArialNormal, 7, Right, 0.15, TextJustify.Right, DrawStyle.Normal,
                Color.Black, "Stranica: " + PageNo.ToString());
        }

        // PDF table event handlers:

        private bool TableFakDrawCellEvent(PdfTable Table, PdfTableCell Cell)
        {
            // Returning false leaves the drawing of every cell to PdfTable.
            return false;
        }

        /// <summary>
        /// Runs when the item table starts: prints the time and place just above the table's top
        /// edge, one cap height above TableStartPos minus 0.05, and on later pages also the invoice
        /// title between them.
        /// </summary>
        private void TableFakTableStart(PdfTable TableFak, double TableStartPos)
        {
            double dHeadY = TableStartPos + ArialNormal.CapHeight(10) - 0.05;
            TableFak.Contents.DrawText(ArialNormal, 10, TableFak.TableArea.Left, dHeadY, TextJustify.Left, DrawStyle.Normal,
                                Color.Black, "Vrijeme: " + dtGlDok.Rows[0]["vrijeme_rac"].ToString().Trim());
            TableFak.Contents.DrawText(ArialNormal, 10, TableFak.TableArea.Right, dHeadY, TextJustify.Right, DrawStyle.Normal,
                                Color.Black, "Mjesto izdavanja: " + szMjIzdavanja);            
            // While the table starts on the first page PageNo is still 0, because only the end
            // handler counts pages. The large title is already there, so it is repeated only on
            // later pages.
            if (PageNo > 0)
            {
                double dMidPos = (TableFak.TableArea.Left + TableFak.TableArea.Right) / 2;

                cS = String.Format("RAČUN OTPREMNICA Br: {0}  {1}", szFiskRacun, szR1);
                TableFak.Contents.DrawText(ArialNormal, 10, dMidPos, dHeadY, TextJustify.Center, DrawStyle.Normal,
                                    Color.Black, cS);
            }
         }

        /// <summary>
        /// Records where the item table ended and numbers that page. FaktureHeadTable reads
        /// EndTablePos after Close to decide where the tax table and totals go.
        /// </summary>
        private void TableFakTableEnd(PdfTable TableFak, double TableEndPos)
        {
            // Table end event.
            EndTablePos = TableEndPos;
            // Print page number:
            PageNo++;
            TableFak.Contents.DrawText(ArialNormal, 7, Right, 0.15, TextJustify.Right, DrawStyle.Normal,
                Color.Black, "Stranica: " + PageNo.ToString());
        }

        // PDF table event handlers:

        private bool TablePorDrawCellEvent(PdfTable Table, PdfTableCell Cell)
        {
            // Returning false leaves the drawing of every tax-table cell to PdfTable.
            return false;
        }

        /// <summary>
        /// Nothing is drawn above the tax table.
        /// </summary>
        private void TablePorTableStart(PdfTable TablePor, double TablePorStartPos)
        {
        }

        /// <summary>
        /// Only the end position is stored, with no page number. The tax table is drawn on a page
        /// already numbered by the item table's handler or by PrintPageNo.
        /// </summary>
        private void TablePorTableEnd(PdfTable TablePor, double TableEndPos)
        {
            // Table end event.
            EndTablePos = TableEndPos;
        }

        /// <summary>
        /// Checks the arguments, loads every table and value the drawing needs and computes the
        /// totals. It returns false with an error text in sRet at the first missing piece, leaving
        /// later fields as they were, and true once everything is set.
        /// </summary>
        private bool GetAllData(string sUlaz, string sId, string sMkd, string sPs, out string sRet)
        // zarobi polazne podatke za sve 
        {
            sRet = String.Empty;

            // sUlaz, sMkd and sPs must be non-blank after trimming; a whitespace-only value counts
            // as missing.
            if (sUlaz.Trim().Length == 0)
            {
                sRet = "Error temeljnica dokumenta nije definirana..";
                return false;
            }

            if (sMkd.Trim().Length == 0)
            {
                sRet = "Error MKD (broj blagajne) nije definiran..";
                return false;
            }

            if (sPs.Trim().Length == 0)
            {
                sRet = "Error poslovni subjekt nije definiran..";
                return false;
            }

            // CreateSubKey opens the key under the current user and creates it when it is absent,
            // so a first run gets an empty place name instead of an error.
            RegistryKey reAppRegKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\ExampleVendor_MAT\\xprog\\Fakture");
            if (reAppRegKey != null)
            {
                // The value name is "szMjIzd" followed by sMkd, so each MKD has its own setting; a
                // missing value yields the empty default.
                string szRek = "szMjIzd" + sMkd;
                szMjIzdavanja = (string)reAppRegKey.GetValue(szRek, "");
                reAppRegKey.Close();
            }
            else
            {
                sRet = "Error open RegistryKey MAT-a: DocReg";
                return false;
            }

            // Each lookup must return at least one row, because the drawing reads row 0 without
            // checking.
            dtPoslSub = AutoInvoiceData.XDbGetPoslSub(sPs);
            if (dtPoslSub.Rows.Count == 0)
            {
                sRet = "Error poslovni subjekt nije nađen..";
                return false;
            }

            dtGlDok = AutoInvoiceData.XDbGetVelHead(sUlaz, sMkd);
            if (dtGlDok.Rows.Count == 0)
            {
                sRet = "Error podaci glave dokumenta nisu nađeni.";
                return false;
            }

            // szOznProst must be non-empty, because it becomes the middle part of the invoice
            // number.
            szOznProst = CommonUtils.GetDbString(sMkd, "pkorisnik", "", "FiskOznPros", "", 20);
            if (szOznProst.Length == 0)
            {
                sRet = "Error podaci glave dokumenta nisu nađeni.";
                return false;
            }

            int iBrRacuna = 0;
            // Whatever CommonUtils.Right returns for sUlaz and 7 must parse as an int, or the run
            // stops with an error.
            szBrRacuna = CommonUtils.Right(sUlaz , 7);
            if (!int.TryParse(szBrRacuna, out iBrRacuna))
            {
                sRet = "Error podaci glave dokumenta nisu nađeni.";
                return false;
            }
            // Example: the parsed number 42, szOznProst "P1" and sMkd "3" give "42-P1-3". From
            // "0000042" the number part is also 42, because int.ToString drops leading zeros.
            szFiskRacun = String.Format("{0}-{1}-{2}", iBrRacuna.ToString(), szOznProst, sMkd);

            dtVelMsg = AutoInvoiceData.XDbGetVelMsg(sUlaz, sMkd);
            if (dtVelMsg.Rows.Count == 0)
            {
                sRet = "Error veleprodajne poruke nisu nađene..";
                return false;
            }

            // int01 sets the customer block's x in units of 1/300 inch. 0 becomes 1600, values
            // below 1200 (negatives too) become 1200, and values above 1800 become 1800. The (int)
            // casts need an Int32 column.
            if ((int)dtVelMsg.Rows[0]["int01"] == 0)
            {
                dtVelMsg.Rows[0]["int01"] = 1600;
            }
            else if ((int)dtVelMsg.Rows[0]["int01"] < 1200)
            {
                dtVelMsg.Rows[0]["int01"] = 1200;
            }
            else if ((int)dtVelMsg.Rows[0]["int01"] > 1800)
            {
                dtVelMsg.Rows[0]["int01"] = 1800;
            }
            // For int02, 0 becomes 200 and values above 300 become 300; other values, negatives
            // included, are left unchanged.
            if ((int)dtVelMsg.Rows[0]["int02"] == 0)
            {
                dtVelMsg.Rows[0]["int02"] = 200;
            }
            else if ((int)dtVelMsg.Rows[0]["int02"] > 300)
            {
                dtVelMsg.Rows[0]["int02"] = 300;
            }

            bCjVelep = CommonUtils.GetDbInt(sMkd, "params", "", "bCjVelep", 0,1,0);

            sRet = string.Empty;
            // The partner is looked up by the sifra_partnera column of the document head.
            string sPartnerVelep = dtGlDok.Rows[0]["sifra_partnera"].ToString().Trim();
            dtPartner = AutoInvoiceData.XDbGetPartner(1, sMkd, sPartnerVelep, out sRet);
            if (dtPartner.Rows.Count == 0)
            {
                sRet = "Error nije nađen partner..";
                return false;
            }

            DataTable dtFaktStavke = new DataTable();
            sRet = string.Empty;
            dtFaktStavke = AutoInvoiceData.XDbGetFaktStavke(sUlaz, sMkd, out sRet);
            if (dtFaktStavke.Rows.Count == 0)
            {
                sRet = "Error ne postoje stavke fakture..";
                return false;
            }

            // lPor gets the eight columns named in the spec string. The columns marked =d are
            // unboxed as decimal below, so that is the type they must have.
            lPor = CommonUtils.strToDataTable("dpPdv=d,dpPp=d,dOsn=d,dPdv=d,dPp=d,dMpv=d,dvPovrt=d,szMjTros=S");

            dvRabat = 0;
            int iStavka = 0;
            // Clone copies only the columns, so dtStavke starts empty. Each item is imported, and any
            // description rows for that item are appended right after it, which keeps them under
            // their item on the page.
            dtStavke = dtFaktStavke.Clone();
            foreach (DataRow x in dtFaktStavke.Rows)
            {
                // Items are numbered 1, 2, 3 in query order. The number is written into id before
                // the row is imported, so the printed row carries it.
                iStavka++;
                x["id"] = iStavka;
                // posto_potrosnje is set to 0 on each item before import, so ListPorezi below
                // always receives 0 for it.
                x["posto_potrosnje"] = 0;
 
                dtStavke.ImportRow(x);
                
                // Items whose ima_normativ starts with "D" are printed, but they add nothing to
                // the discount, to the tax list or to description rows.
                if (x["ima_normativ"].ToString().StartsWith("D"))
                {
                    continue;
                }

                if (bCjVelep != 0)
                {
                    // The discount per item is quantity × (cijena_pr - porezna_osnovica),
                    // unrounded in this branch: 3 × (1.115 - 1.000) = 0.345 stays 0.345.
                    dvRabat += ((decimal)x["kolicina"] * ((decimal)x["cijena_pr"] - (decimal)x["porezna_osnovica"]));
                    CommonUtils.ListPorezi(lPor, (decimal)x["posto_poreza"], (decimal)x["posto_potrosnje"],
                                        (decimal)x["kolicina"] * (decimal)x["prodajna"],
                                        (decimal)x["kolicina"] * ((int)x["nak_broj_komada"] * (decimal)x["nak_jedinicna_cijena"]), 0);
                }
                else
                {
                    decimal dRabat = (decimal)x["kolicina"] * ((decimal)x["cijena_pr"] - (decimal)x["porezna_osnovica"]);
                    // Rounded with the default to-even rule, so the same 0.345 becomes 0.34 before
                    // it is summed.
                    dRabat = Math.Round(dRabat, 2);
                    dvRabat += dRabat;
                    decimal dpMpv = (decimal)x["kolicina"] * (decimal)x["prodajna"];
                    dpMpv = Math.Round(dpMpv, 2);
                    // The refund value is quantity × pieces × unit fee: 2 × (3 × 0.10) = 0.60.
                    decimal dpPovr = (decimal)x["kolicina"] * ((int)x["nak_broj_komada"] * (decimal)x["nak_jedinicna_cijena"]);
                    CommonUtils.ListPorezi(lPor, (decimal)x["posto_poreza"], (decimal)x["posto_potrosnje"], dpMpv, dpPovr, 0);
                }

                // A non-zero int05 turns on the extra description lines. With int05 = 0, dtStavke holds
                // only the numbered item rows.
                if ((int)dtVelMsg.Rows[0]["int05"] != 0)
                {
                    if (x["opis"].ToString().Trim().Length > 0)
                    {
                        // A description equal to the item name adds no row, so the same text is
                        // not printed twice; the long name below follows the same rule.
                        if (x["opis"].ToString().Trim() != x["roba"].ToString().Trim())
                        {
                            DataRow r = dtStavke.NewRow();
                            r["id"] = -2;       // neka jedinstvena posebna vrijednost
                            r["opis"] = x["opis"];
                            dtStavke.Rows.Add(r);
                        }
                    }
                    if (x["roba_duzi_naziv"].ToString().Trim().Length > 0)
                    {
                        if (x["roba_duzi_naziv"].ToString().Trim() != x["roba"].ToString().Trim())
                        {
                            DataRow r = dtStavke.NewRow();
                            r["id"] = -1;       // neka jedinstvena posebna vrijednost
                            r["roba_duzi_naziv"] = x["roba_duzi_naziv"];
                            r["ean_upc"] = x["ean_upc"];
                            dtStavke.Rows.Add(r);
                        }
                    }
                }
             }

             // Called once after all items, with zero amounts and 1 as the last argument. The
             // totals below are read from lPor only after this call.
             CommonUtils.ListPorezi(lPor, 0, 0, 0, 0, 1);

            // All totals are reset before summing, so a repeated call does not add to earlier
            // results.
            dvMpv = dvPdv = dvPp = dvOsn = dvPovr = dvMpvBezPdv = dvOsnBezPdv= 0;
            foreach (DataRow x in lPor.Rows)
            {
                // Rates with 0 % VAT count only in the BezPdv totals, while refunds and
                // consumption tax are summed over every rate. Rows of 125.00 at 25 % and 10.00 at
                // 0 % give an UKUPNO of 135.00.
                if ((decimal)x["dpPdv"] == 0)
                {
                    dvMpvBezPdv += (decimal)x["dMpv"];
                    dvOsnBezPdv += (decimal)x["dOsn"];
                }
                else
                {
                    dvMpv += (decimal)x["dMpv"];
                    dvPdv += (decimal)x["dPdv"];
                    dvOsn += (decimal)x["dOsn"];
                 }
                dvPovr += (decimal)x["dvPovrt"];
                dvPp += (decimal)x["dPp"];
            }

            szR1 = dtPoslSub.Rows[0]["mt_t"].ToString().Trim(); 
            // Only an exact "R2" becomes "R-2"; any other value clears szR1.
            if (szR1 == "R2")
            {
                szR1 = "R-2";           
            }
            else
            {
                szR1 = "";           
            }
                      
            string szBroj = dtPoslSub.Rows[0]["text_1"].ToString().Trim();
            // text_1 longer than 100 characters holds two values. The first 99 characters become
            // szOIB1, and up to 50 characters from position 99 become szZiro2. For a 130-character
            // value, szZiro2 takes characters 99 to 128. A value of exactly 100 characters stays
            // whole in szOIB1 and leaves szZiro2 empty.
            if (szBroj.Length > 100)
            {
                szOIB1 = szBroj.Substring(0, 99).Trim();
                szZiro2 = szBroj.Substring(99, Math.Min(50, szBroj.Length - 99)).Trim();
            }
            else
            {
                szOIB1 = szBroj;
                szZiro2 = String.Empty;
            }

            // At this point dtPoslSub, dtGlDok, dtVelMsg, dtPartner and the item query have each
            // returned at least one row, and the totals, szFiskRacun, szR1, szOIB1 and szZiro2 are
            // set.
            return true;
        }
     }
}
