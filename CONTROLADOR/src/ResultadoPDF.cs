/*
 * Builds a test report as a PDF with PdfSharp from a Resultado and, when it is given, its
 * ConfigEnsaio. The report is saved under resultados/ with the result id as the file name, and can
 * then be sent to the printer. gravaResultadoPDF draws the first page from top to bottom: the
 * banner, the title, optional company and client boxes, the test identification table, an optional
 * tester block, the final verdict and the measurement table header. It then calls up to four
 * section writers in the order set by the result's ordem fields. Every drawing method shares one
 * vertical cursor, offset, and the current page and XGraphics. When a row will not fit, novaPagina
 * stores the current page and opens a new one, and page numbers are added last, once the total is
 * known.
 */
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CONTROLADOR
{
    /// <summary>
    /// Row numbering, stored pages, fonts and the cursor are instance fields. iniciaGFX sets them
    /// once, and gravaResultadoPDF only adds to them, so ordem and the page lists continue from
    /// wherever the last call on this instance left them.
    /// </summary>
    class ResultadoPDF
    {
        /// <summary>
        /// The owning form supplies the version text shown in both page banners and the RIR2string
        /// formatter used for insulation readings.
        /// </summary>
        Form1 pai;
        /// <summary>
        /// Source of every value printed in the report: identification data, optional company,
        /// client and tester blocks, the final verdict and the four lists of measurement results.
        /// </summary>
        Resultado resultado;
        /// <summary>
        /// Test configuration. It is read only under mostraConfig or mostraInstru, and the
        /// two-argument constructor leaves it null with both flags false.
        /// </summary>
        ConfigEnsaio ensaio;

        /// <summary>
        /// page and gfx always refer to the page being drawn right now; novaPagina replaces both
        /// when a row does not fit.
        /// </summary>
        private PdfDocument document;
        private PdfPage page;
        private XGraphics gfx;
        /// <summary>
        /// Pages finished before the current one. The current page is never added here, which is
        /// why insereNumeracao counts one more than this list holds.
        /// </summary>
        private List<PdfPage> pages;
        /// <summary>
        /// Kept in step with pages, so gfxs[q] draws on pages[q]. Earlier pages can then still
        /// receive their page number once the total count is known.
        /// </summary>
        private List<XGraphics> gfxs;

        /// <summary>
        /// Title is 20pt bold and is used for the heading and the final verdict. Text is 12pt for
        /// values, bold text is 12pt for labels, and instruction is 10pt for configuration
        /// descriptions and instruction lines.
        /// </summary>
        private XFont fontTitulo;
        private XFont fontTexto;
        private XFont fontTextoBold;
        private XFont fontInstrucao;

        private XPen penBarra;
        /// <summary>
        /// One-point black pen used for every table border in the report.
        /// </summary>
        private XPen penTabela;
        /// <summary>
        /// Light gray pen used only for the frame of the banner at the top of each page.
        /// </summary>
        private XPen penCabecalhoRalnolor;

        /// <summary>
        /// Number printed in the Ordem column. All four section writers share it and raise it once
        /// per measurement row, so numbering runs across sections: two IR rows followed by three GB
        /// rows print 1 to 5.
        /// </summary>
        private int ordem = 1;
        /// <summary>
        /// Height in points of one text line in the measurement table and the signature area. Row
        /// heights and page-break tests are multiples of it, so changing it rescales all of them
        /// together.
        /// </summary>
        private int lineHeight = 15;
        /// <summary>
        /// Vertical position, in points from the top of the page, where the next element goes. Each
        /// drawing method draws relative to it and then advances it by the height it used.
        /// </summary>
        private int offset;

        /// <summary>
        /// Copied from the test's recording settings: whether to print configuration lines, whether
        /// to print instruction lines, and whether to send the saved file to the printer.
        /// </summary>
        private bool mostraConfig;
        private bool mostraInstru;
        private bool imprime;

        /// <summary>
        /// Runs once, before the first instance is built, and installs PdfSharp's process-wide font
        /// resolver, so the Times New Roman XFont objects created in iniciaGFX are resolved through
        /// it. Because the setting is global, it also applies to any other PdfSharp use in the
        /// process.
        /// </summary>
        static ResultadoPDF()
        {
            PdfSharp.Fonts.GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
        }

        /// <summary>
        /// Full report: the three display and print flags come from the test's recording settings,
        /// and ensaio is available for configuration and instruction lines.
        /// </summary>
        public ResultadoPDF(Form1 _pai, ConfigEnsaio _ensaio, Resultado _resultado)
        {
            pai = _pai;
            ensaio = _ensaio;
            resultado = _resultado;
            mostraConfig = ensaio.gravacaoResultados.PDFmostraConfig;
            mostraInstru = ensaio.gravacaoResultados.PDFmostraInstru;
            imprime = ensaio.gravacaoResultados.PDFImprime;
            iniciaGFX();
        }
        /// <summary>
        /// Report without a test configuration. Configuration lines, instruction lines and printing
        /// are all switched off, and ensaio stays null. Every read of ensaio in the section writers
        /// sits behind mostraConfig or mostraInstru, so none of them runs for such a report.
        /// </summary>
        public ResultadoPDF(Form1 _pai, Resultado _resultado)
        {
            pai = _pai;
            resultado = _resultado;
            
            mostraConfig = false;
            mostraInstru = false;
            imprime = false;
            iniciaGFX();
        }
        /// <summary>
        /// Creates the fonts, pens and empty page lists. Both constructors call it last, after the
        /// flags are set.
        /// </summary>
        private void iniciaGFX()
        {
            fontTitulo = new XFont("Times New Roman", 20, XFontStyleEx.Bold);
            fontTexto = new XFont("Times New Roman", 12, XFontStyleEx.Regular);
            fontTextoBold = new XFont("Times New Roman", 12, XFontStyleEx.Bold);
            fontInstrucao = new XFont("Times New Roman", 10, XFontStyleEx.Regular);

            penBarra = new XPen(XColors.Black, 2);
            penTabela = new XPen(XColors.Black, 1);
            penCabecalhoRalnolor = new XPen(XColors.LightGray, 1);

            // Both lists start empty; novaPagina appends to them together, keeping their indexes
            // aligned.
            pages  = new List<PdfPage>();
            gfxs = new List<XGraphics>();
        }
        /// <summary>
        /// Draws, saves and optionally prints the report. It returns the relative file path, or
        /// null when any step of drawing or saving threw. A failure while printing is reported to
        /// the user but still returns the path, because the file already exists by then.
        /// </summary>
        public string gravaResultadoPDF()
        {
            bool gerado = false;
            // Relative to the working directory and built from the result id, so results with the
            // same id write to the same file name.
            string nomeArquivo = "resultados/" + resultado.id + ".PDF";
            
            try
            {
                document = new PdfDocument();
                document.Info.Title = "Relatório segurança elétrica";

                // The first page is added here. The banner sits at fixed coordinates 50 to 90, and
                // offset 50 plus the banner's 45 puts the title area at 95.
                page = document.AddPage();
                gfx = XGraphics.FromPdfPage(page);
                offset = 50;
                desenhaCabecalhoRalnolor();

                

                // With the company box shown, the title is placed top-left in its 330 by 90 area
                // so the box can sit below it. Without the box, or when dadosEmpresa is null, the
                // title is centered in that area both ways.
                if (resultado.dadosEmpresa != null)
                {
                    if (resultado.dadosEmpresa.mostrarRelatorio)
                        gfx.DrawString("Ensaio de segurança elétrica", fontTitulo, XBrushes.Black, new XRect(50, offset, 330, 90), XStringFormats.TopLeft);
                    else
                        gfx.DrawString("Ensaio de segurança elétrica", fontTitulo, XBrushes.Black, new XRect(50, offset, 330, 90), XStringFormats.Center);
                }
                else
                    gfx.DrawString("Ensaio de segurança elétrica", fontTitulo, XBrushes.Black, new XRect(50, offset, 330, 90), XStringFormats.Center);

                // Logo
                if (File.Exists("rsc/logo_220x100.png"))
                {
                    // Pixel size times 72 divided by the image resolution gives the size in
                    // points. For example, 220 pixels at 96 dpi come out as 165 points.
                    XImage xImage = XImage.FromFile("rsc/logo_220x100.png");
                    double width = xImage.PixelWidth * 72 / xImage.HorizontalResolution;
                    double height = xImage.PixelHeight * 72 / xImage.HorizontalResolution;

                    // Placed at x 380, right of the title area, and centered vertically in a
                    // 100-point band that starts at offset.
                    gfx.DrawImage(xImage, (400-20), offset + (100 - height) / 2, width, height);
                    // Released right after drawing; the page keeps what was drawn.
                    xImage.Dispose();
                }
                
                // Moves from 95 to 120. Both branches below end at 200, either 120 + 20 + 10 + 10
                // + 10 + 30 or 120 + 80, so the content that follows starts at the same height
                // whether or not the company box is drawn.
                offset += 25;
                if (resultado.dadosEmpresa != null)
                {
                    if (resultado.dadosEmpresa.mostrarRelatorio)
                    {
                        // Four lines frame a 280 by 65 box from x 50 to 330, below the title and
                        // left of the image.
                        gfx.DrawLine(penTabela, 50, offset, 330, offset);
                        gfx.DrawLine(penTabela, 50, (offset + 65), 330, (offset + 65));
                        gfx.DrawLine(penTabela, 50, offset, 50, (offset + 65));
                        gfx.DrawLine(penTabela, 330, offset, 330, (offset + 65));

                        // linha1 is centered in 12pt. linha2 to linha5 follow in 10-point steps in
                        // the 10pt instruction font, each inset 4 points from the box edge.
                        gfx.DrawString(resultado.dadosEmpresa.linha1, fontTexto, XBrushes.Black, new XRect(54, (offset + 2), 276, 20), XStringFormats.Center);
                        offset += 20;
                        gfx.DrawString(resultado.dadosEmpresa.linha2, fontInstrucao, XBrushes.Black, new XRect(54, (offset + 2), 276, 20), XStringFormats.TopLeft);
                        offset += 10;
                        gfx.DrawString(resultado.dadosEmpresa.linha3, fontInstrucao, XBrushes.Black, new XRect(54, (offset + 2), 276, 20), XStringFormats.TopLeft);
                        offset += 10;
                        gfx.DrawString(resultado.dadosEmpresa.linha4, fontInstrucao, XBrushes.Black, new XRect(54, (offset + 2), 276, 20), XStringFormats.TopLeft);
                        offset += 10;
                        gfx.DrawString(resultado.dadosEmpresa.linha5, fontInstrucao, XBrushes.Black, new XRect(54, (offset + 2), 276, 20), XStringFormats.TopLeft);

                        offset += 30;
                    }
                    else
                        offset += 80;
                }
                else
                    offset += 80;

                // Client table of three 20-point rows, 60 points in all, and offset advances 80 to
                // leave a 20-point gap. When dadosCliente is null or hidden, nothing is drawn and
                // offset does not move.
                if (resultado.dadosCliente != null)
                {
                    if (resultado.dadosCliente.mostrarRelatorio)
                    {
                        // Horizontal borders are drawn at once for the whole table; vertical
                        // borders are drawn row by row below, because each row has its own column
                        // layout.
                        gfx.DrawLine(penTabela, 50, offset, 545, offset);
                        gfx.DrawLine(penTabela, 50, (offset + 20), 545, (offset + 20));
                        gfx.DrawLine(penTabela, 50, (offset + 40), 545, (offset + 40));
                        gfx.DrawLine(penTabela, 50, (offset + 60), 545, (offset + 60));
                        gfx.DrawLine(penTabela, 50, offset, 50, (offset + 20));
                        gfx.DrawLine(penTabela, 545, offset, 545, (offset + 20));

                        // The header row has no inner divider and its caption is centered across
                        // the full 495-point width.
                        gfx.DrawString("Cliente", fontTextoBold, XBrushes.Black, new XRect(54, (offset + 2), 495, 20), XStringFormats.Center);
                        offset += 20;
                        gfx.DrawLine(penTabela, 50, offset, 50, (offset + 20));
                        // The label column runs from 50 to 120 and the value column from 120 to
                        // 545; the same split is reused by several rows further down.
                        gfx.DrawLine(penTabela, 120, offset, 120, (offset + 20));
                        gfx.DrawLine(penTabela, 545, offset, 545, (offset + 20));
                        gfx.DrawString("Nome", fontTextoBold, XBrushes.Black, new XRect(54, (offset + 2), 70, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.dadosCliente.nome, fontTexto, XBrushes.Black, new XRect(124, (offset + 2), 130, 20), XStringFormats.TopLeft);

                        offset += 20;
                        gfx.DrawLine(penTabela, 50, offset, 50, (offset + 20));
                        gfx.DrawLine(penTabela, 120, offset, 120, (offset + 20));
                        gfx.DrawLine(penTabela, 545, offset, 545, (offset + 20));
                        gfx.DrawString("Endereço", fontTextoBold, XBrushes.Black, new XRect(54, (offset + 2), 70, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.dadosCliente.endereco, fontTexto, XBrushes.Black, new XRect(124, (offset + 2), 130, 20), XStringFormats.TopLeft);

                        offset += 40;
                    }
                }
                
                // Test identification table. The header and date rows are always drawn; each later
                // row is drawn only when its data is present, and every row is 20 points tall.
                // Each row draws its own top border, and the closing line after the last row
                // finishes the table.
                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawLine(penTabela, 50, offset, 50, (offset + 20));
                gfx.DrawLine(penTabela, 545, offset, 545, (offset + 20));
                gfx.DrawString("Ensaio", fontTextoBold, XBrushes.Black, new XRect(54, (offset + 2), 495, 20), XStringFormats.Center);

                offset += 20;
                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawLine(penTabela, 50, offset, 50, (offset + 20));
                gfx.DrawLine(penTabela, 120, offset, 120, (offset + 20));
                gfx.DrawLine(penTabela, 545, offset, 545, (offset + 20));
                gfx.DrawString("Data-Hora", fontTextoBold, XBrushes.Black, new XRect(54, (offset + 2), 66, 20), XStringFormats.TopLeft);
                // Printed as day/month/year with a 24-hour clock and seconds.
                gfx.DrawString(resultado.data.ToString("dd/MM/yyyy HH:mm:ss"), fontTexto, XBrushes.Black, new XRect(120 + 4, (offset + 2), 180 - 4, 20), XStringFormats.TopLeft);

                // The operator shares the date row, with its label in 300 to 370 and its value in
                // 370 to 545. Without an operator, the row keeps only the date columns and extends
                // to the right edge.
                if (!string.IsNullOrEmpty(resultado.operador))
                {
                    gfx.DrawLine(penTabela, 300, offset, 300, (offset + 20));
                    gfx.DrawLine(penTabela, 370, offset, 370, (offset + 20));
                    gfx.DrawString("Operador", fontTextoBold, XBrushes.Black, new XRect(370 - 66, (offset + 2), 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString(resultado.operador, fontTexto, XBrushes.Black, new XRect(374, (offset + 2), 171, 20), XStringFormats.TopLeft);
                }
                offset += 20;

                // Drawn when either temperature or humidity is set, using the same column split as
                // the date/operator row.
                if (!string.IsNullOrEmpty(resultado.temperaturaPreenchido) || !string.IsNullOrEmpty(resultado.umidadePreenchido))
                {
                    gfx.DrawLine(penTabela, 50, offset, 545, offset);
                    gfx.DrawLine(penTabela, 50, offset, 50, (offset + 20));
                    gfx.DrawLine(penTabela, 120, offset, 120, (offset + 20));
                    gfx.DrawLine(penTabela, 300, offset, 300, (offset + 20));
                    gfx.DrawLine(penTabela, 370, offset, 370, (offset + 20));
                    gfx.DrawLine(penTabela, 545, offset, 545, (offset + 20));
                    gfx.DrawString("Temp.", fontTextoBold, XBrushes.Black, new XRect(54, (offset + 2), 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString(resultado.temperaturaPreenchido, fontTexto, XBrushes.Black, new XRect(120 + 4, (offset + 2), 180 - 4, 20), XStringFormats.TopLeft);
                    gfx.DrawString("Umidade", fontTextoBold, XBrushes.Black, new XRect(370 - 66, (offset + 2), 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString(resultado.umidadePreenchido, fontTexto, XBrushes.Black, new XRect(374, (offset + 2), 171, 20), XStringFormats.TopLeft);
                    offset += 20;
                }
                
                // x tracks the next free column. With a model the serial block moves to 300;
                // without one the serial block starts at the left edge, 50. For example, only an
                // id gives a row with the Serial label at 54 and its value at 124.
                if (!string.IsNullOrEmpty(resultado.tipoEquipamento) || !string.IsNullOrEmpty(resultado.id))
                {
                    int x = 50;
                    gfx.DrawLine(penTabela, 50, offset, 545, offset);
                    gfx.DrawLine(penTabela, 545, offset, 545, (offset + 20));

                    if (!string.IsNullOrEmpty(resultado.tipoEquipamento))
                    {
                        gfx.DrawLine(penTabela, x, offset, x, (offset + 20));
                        gfx.DrawLine(penTabela, x + 70, offset, x + 70, (offset + 20));
                        gfx.DrawString("Modelo", fontTextoBold, XBrushes.Black, new XRect(x + 4, (offset + 2), 66, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.tipoEquipamento, fontTexto, XBrushes.Black, new XRect(x + 74, (offset + 2), 176, 20), XStringFormats.TopLeft);
                        x += 250;
                    }

                    if (!string.IsNullOrEmpty(resultado.id))
                    {
                        gfx.DrawLine(penTabela, x, offset, x, (offset + 20));
                        gfx.DrawLine(penTabela, x + 70, offset, x + 70, (offset + 20));
                        gfx.DrawString("Serial", fontTextoBold, XBrushes.Black, new XRect(x + 4, (offset + 2), 66, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.id, fontTexto, XBrushes.Black, new XRect(x + 74, (offset + 2), 171, 20), XStringFormats.TopLeft);
                    }

                    offset += 20;
                }

                // Three label and value pairs in fixed columns at 50, 150 and 250. The row appears
                // when any one of the three fields is set.
                if (!string.IsNullOrEmpty(resultado.equipSobTestePA) || !string.IsNullOrEmpty(resultado.equipSobTesteClasseProt) || !string.IsNullOrEmpty(resultado.equipSobTesteRede))
                {
                    gfx.DrawLine(penTabela, 50, offset, 545, offset);
                    gfx.DrawLine(penTabela, 50, offset, 50, (offset + 20));
                    gfx.DrawLine(penTabela, 120, offset, 120, (offset + 20));
                    gfx.DrawLine(penTabela, 150, offset, 150, (offset + 20));
                    gfx.DrawLine(penTabela, 220, offset, 220, (offset + 20));
                    gfx.DrawLine(penTabela, 250, offset, 250, (offset + 20));
                    gfx.DrawLine(penTabela, 330, offset, 330, (offset + 20));
                    gfx.DrawLine(penTabela, 545, offset, 545, (offset + 20));
                    gfx.DrawString("Parte apl.", fontTextoBold, XBrushes.Black, new XRect(54, (offset + 2), 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString(resultado.equipSobTestePA, fontTexto, XBrushes.Black, new XRect(124, (offset + 2), 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString("Classe", fontTextoBold, XBrushes.Black, new XRect(154, (offset + 2), 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString(resultado.equipSobTesteClasseProt, fontTexto, XBrushes.Black, new XRect(224, (offset + 2), 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString("Rede", fontTextoBold, XBrushes.Black, new XRect(254, (offset + 2), 66, 20), XStringFormats.TopLeft);
                    // The network field is a short code mapped to a printed description. Any other
                    // code leaves the value cell empty, while the label still shows.
                    if (resultado.equipSobTesteRede == "EIP")
                        gfx.DrawString("Equipamento instalado permanentemente", fontTexto, XBrushes.Black, new XRect(334, (offset + 2), 141, 20), XStringFormats.TopLeft);
                    else if (resultado.equipSobTesteRede == "CND")
                        gfx.DrawString("Cordão de alimentação não destacável", fontTexto, XBrushes.Black, new XRect(334, (offset + 2), 141, 20), XStringFormats.TopLeft);
                    else if (resultado.equipSobTesteRede == "CAD")
                        gfx.DrawString("Cordão de alimentação destacável", fontTexto, XBrushes.Black, new XRect(334, (offset + 2), 141, 20), XStringFormats.TopLeft);
                    offset += 20;
                }

                if (!string.IsNullOrEmpty(resultado.serialTestador))
                {
                    gfx.DrawLine(penTabela, 50, offset, 545, offset);
                    gfx.DrawLine(penTabela, 50, offset, 50, (offset + 20));
                    gfx.DrawLine(penTabela, 120, offset, 120, (offset + 20));
                    gfx.DrawLine(penTabela, 545, offset, 545, (offset + 20));
                    gfx.DrawString("Testador", fontTextoBold, XBrushes.Black, new XRect(54, (offset + 2), 100, 20), XStringFormats.TopLeft);
                    gfx.DrawString(resultado.serialTestador, fontTexto, XBrushes.Black, new XRect(124, (offset + 2), 391, 20), XStringFormats.TopLeft);
                    offset += 20;
                }

                // Shows the file the test program came from. Values longer than 70 characters are
                // cut from the left.
                if (!String.IsNullOrEmpty(resultado.arquivoEnsaio))
                {
                    string programa;
                    
                    gfx.DrawLine(penTabela, 50, offset, 545, offset);
                    gfx.DrawLine(penTabela, 50, offset, 50, (offset + 20));
                    gfx.DrawLine(penTabela, 120, offset, 120, (offset + 20));
                    gfx.DrawLine(penTabela, 545, offset, 545, (offset + 20));
                    gfx.DrawString("Programa", fontTextoBold, XBrushes.Black, new XRect(54, (offset + 2), 100, 20), XStringFormats.TopLeft);
                    // Keeps the last 67 characters behind "...", so the printed value is at most
                    // 70 characters. For example, a 100-character path prints "..." followed by
                    // its characters 33 to 99.
                    if (resultado.arquivoEnsaio.Count() > 70)
                        programa = "..." + resultado.arquivoEnsaio.Substring(resultado.arquivoEnsaio.Count() - 67, 67);
                    else
                        programa = resultado.arquivoEnsaio;
                    gfx.DrawString(programa, fontTexto, XBrushes.Black, new XRect(124, (offset + 2), 391, 20), XStringFormats.TopLeft);
                    offset += 20;
                }


                // Optional free-text reference row with the same label/value split as the tester
                // and program rows.
                if (!string.IsNullOrEmpty(resultado.referencia))
                {
                    gfx.DrawLine(penTabela, 50, offset, 545, offset);
                    gfx.DrawLine(penTabela, 50, offset, 50, (offset + 20));
                    gfx.DrawLine(penTabela, 120, offset, 120, (offset + 20));
                    gfx.DrawLine(penTabela, 545, offset, 545, (offset + 20));
                    gfx.DrawString("Referência", fontTextoBold, XBrushes.Black, new XRect(54, (offset + 2), 100, 20), XStringFormats.TopLeft);
                    gfx.DrawString(resultado.referencia, fontTexto, XBrushes.Black, new XRect(124, (offset + 2), 391, 20), XStringFormats.TopLeft);
                    offset += 20;
                }

                // Closes the table under its last drawn row, whichever optional rows were present,
                // and then leaves a 20-point gap.
                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                offset += 20;


                // Tester block: a 60-point table of three rows. offset advances 20, 20 and 40, so
                // 80 in all, leaving a 20-point gap. Nothing is drawn when dadosTestador is null
                // or hidden.
                if (resultado.dadosTestador != null)
                {
                    if (resultado.dadosTestador.mostrarRelatorio)
                    {
                        gfx.DrawLine(penTabela, 50, offset, 545, offset);
                        gfx.DrawLine(penTabela, 50, (offset + 20), 545, (offset + 20));
                        gfx.DrawLine(penTabela, 50, (offset + 40), 545, (offset + 40));
                        gfx.DrawLine(penTabela, 50, (offset + 60), 545, (offset + 60));
                        gfx.DrawLine(penTabela, 50, offset, 50, (offset + 20));
                        gfx.DrawLine(penTabela, 545, offset, 545, (offset + 20));

                        gfx.DrawString("Testador", fontTextoBold, XBrushes.Black, new XRect(54, (offset + 2), 495, 20), XStringFormats.Center);
                        offset += 20;
                        gfx.DrawLine(penTabela, 50, offset, 50, (offset + 20));
                        gfx.DrawLine(penTabela, 120, offset, 120, (offset + 20));
                        // Model and serial number pairs in columns 50–120–250–360–545.
                        gfx.DrawLine(penTabela, 250, offset, 250, (offset + 20));
                        gfx.DrawLine(penTabela, 360, offset, 360, (offset + 20));
                        gfx.DrawLine(penTabela, 545, offset, 545, (offset + 20));

                        gfx.DrawString("Modelo", fontTextoBold, XBrushes.Black, new XRect(54, (offset + 2), 70, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.dadosTestador.modelo, fontTexto, XBrushes.Black, new XRect(124, (offset + 2), 130, 20), XStringFormats.TopLeft);
                        gfx.DrawString("Número de série", fontTextoBold, XBrushes.Black, new XRect(254, (offset + 2), 70, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.dadosTestador.numSerie, fontTexto, XBrushes.Black, new XRect(364, (offset + 2), 180, 20), XStringFormats.TopLeft);

                        offset += 20;
                        gfx.DrawLine(penTabela, 50, offset, 50, (offset + 20));
                        gfx.DrawLine(penTabela, 120, offset, 120, (offset + 20));
                        // Eight cells in one row for the calibration certificate, date, validity
                        // and issuing body. Each value box is 100 points wide, so long values can
                        // run past their divider.
                        gfx.DrawLine(penTabela, 195, offset, 195, (offset + 20));
                        gfx.DrawLine(penTabela, 230, offset, 230, (offset + 20));
                        gfx.DrawLine(penTabela, 295, offset, 295, (offset + 20));
                        gfx.DrawLine(penTabela, 350, offset, 350, (offset + 20));
                        gfx.DrawLine(penTabela, 415, offset, 415, (offset + 20));
                        gfx.DrawLine(penTabela, 455, offset, 455, (offset + 20));
                        gfx.DrawLine(penTabela, 545, offset, 545, (offset + 20));

                        gfx.DrawString("Calibração", fontTextoBold, XBrushes.Black, new XRect(54, (offset + 2), 100, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.dadosTestador.certCalibracao, fontTexto, XBrushes.Black, new XRect(124, (offset + 2), 100, 20), XStringFormats.TopLeft);
                        gfx.DrawString("Data", fontTextoBold, XBrushes.Black, new XRect(199, (offset + 2), 100, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.dadosTestador.dataCalibracao, fontTexto, XBrushes.Black, new XRect(234, (offset + 2), 100, 20), XStringFormats.TopLeft);
                        gfx.DrawString("Validade", fontTextoBold, XBrushes.Black, new XRect(299, (offset + 2), 100, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.dadosTestador.validadeCalibracao, fontTexto, XBrushes.Black, new XRect(354, (offset + 2), 100, 20), XStringFormats.TopLeft);
                        gfx.DrawString("Orgão", fontTextoBold, XBrushes.Black, new XRect(419, (offset + 2), 100, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.dadosTestador.orgaoCalibrador, fontTexto, XBrushes.Black, new XRect(459, (offset + 2), 100, 20), XStringFormats.TopLeft);

                        offset += 40;
                    }
                }
                
                // Final verdict box, 40 points tall. The caption sits in the left 100 points, and
                // Aprovado or Reprovado appears in the title font over the remaining width. offset
                // then moves 60, leaving 20 points below the box.
                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawLine(penTabela, 50, (offset + 40), 545, (offset + 40));
                gfx.DrawLine(penTabela, 50, offset, 50, (offset + 40));
                gfx.DrawLine(penTabela, 150, offset, 150, (offset + 40));
                gfx.DrawLine(penTabela, 545, offset, 545, (offset + 40));
                gfx.DrawString("Resultado final", fontTexto, XBrushes.Black, new XRect(50, offset, 100, 40), XStringFormats.Center);
                if (resultado.resultadoFinal)
                    gfx.DrawString("Aprovado", fontTitulo, XBrushes.Black, new XRect(150, offset, 395, 40), XStringFormats.Center);
                else
                    gfx.DrawString("Reprovado", fontTitulo, XBrushes.Black, new XRect(150, offset, 395, 40), XStringFormats.Center);

                offset += 60;

                // Column borders at 50, 100, 445 and 545 for order, measurements and result. Every
                // section row reuses these same x positions.
                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawLine(penTabela, 50, offset, 50, (offset + lineHeight));
                gfx.DrawLine(penTabela, 100, offset, 100, (offset + lineHeight));
                gfx.DrawLine(penTabela, 445, offset, 445, (offset + lineHeight));
                gfx.DrawLine(penTabela, 545, offset, 545, (offset + lineHeight));

                gfx.DrawString("Ordem", fontTexto, XBrushes.Black, new XRect(50, offset, 50, lineHeight), XStringFormats.Center);
                gfx.DrawString("Medidas", fontTexto, XBrushes.Black, new XRect(100, offset, 395, lineHeight), XStringFormats.Center);
                gfx.DrawString("Resultado", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight), XStringFormats.Center);
                offset += lineHeight;

                // Four passes place the sections at positions 1 to 4. In each pass, the first
                // section whose ordem equals that position is drawn, checked in the order IR, GB,
                // LC, TF. A section whose ordem is outside 1 to 4 is never drawn, and a position
                // no section claims is skipped. For example, ordemGB 1, ordemIR 2, ordemTF 3 and
                // ordemLC 0 draw GB, IR, TF.
                if (resultado.ordemIR == 1)
                    geraPDFIR();
                else if (resultado.ordemGB == 1)
                    geraPDFGB();
                else if (resultado.ordemLC == 1)
                    geraPDFLC();
                else if (resultado.ordemTF == 1)
                    geraPDFTF();
                if (resultado.ordemIR == 2)
                    geraPDFIR();
                else if (resultado.ordemGB == 2)
                    geraPDFGB();
                else if (resultado.ordemLC == 2)
                    geraPDFLC();
                else if ( resultado.ordemTF == 2)
                    geraPDFTF();
                if (resultado.ordemIR == 3)
                    geraPDFIR();
                else if (resultado.ordemGB == 3)
                    geraPDFGB();
                else if (resultado.ordemLC == 3)
                    geraPDFLC();
                else if (resultado.ordemTF == 3)
                    geraPDFTF();
                if (resultado.ordemIR == 4)
                    geraPDFIR();
                else if (resultado.ordemGB == 4)
                    geraPDFGB();
                else if (resultado.ordemLC == 4)
                    geraPDFLC();
                else if (resultado.ordemTF == 4)
                    geraPDFTF();

                // Bottom border of the measurement table on whichever page the last row landed.
                gfx.DrawLine(penTabela, 50, offset, 545, offset);

                // Responsável
                if (offset > (792 - (lineHeight * 4)))
                    novaPagina();
                // Signature line. A new page starts when offset is past 792 minus four lines, 732.
                // After that, three lines of blank space are left and the line is drawn with its
                // caption beneath it. For example, offset 700 stays on the page and the line lands
                // at 745.
                offset += lineHeight * 3;
                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawString("Responsável", fontTextoBold, XBrushes.Black, new XRect(50, offset, 545, lineHeight), XStringFormats.Center);
                
                // Aprovador
                if (offset > (792 - (lineHeight * 4)))
                    novaPagina();
                // The same test is repeated for the approver line, measured from where the
                // responsible line ended.
                offset += lineHeight * 3;
                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawString("Aprovador", fontTextoBold, XBrushes.Black, new XRect(50, offset, 545, lineHeight), XStringFormats.Center);

                // Page numbers need the final page count, so they are drawn only after all content
                // is in place and just before saving.
                insereNumeracao();
                // Saves to the relative path built above. Any failure here goes to the catch below
                // like a drawing error.
                document.Save(nomeArquivo);
                gerado = true;
            }
            catch (Exception ex)
            {
                // Any exception while drawing or saving ends up here. The user sees the file name,
                // the message is logged, and null is returned before printing is reached.
                MessageBox.Show("Os resultados não puderam ser gravados no arquivo PDF: " + nomeArquivo, "Erro de gravação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Debug.escreverLog("Erro na gravação do arquivo: " + nomeArquivo);
                Debug.escreverLog("Exceção: " + ex.Message);
                return null;
            }

            try
            {
                // Printing is requested only when the print flag came from the configuration and
                // the file was saved above.
                if (imprime && gerado)
                {
                    // Hands the saved file to the operating system through its print verb. Which
                    // application prints it depends on the file association, not on this code.
                    var info = new ProcessStartInfo()
                    {
                        CreateNoWindow = true,
                        Verb = "print",
                        FileName = nomeArquivo
                    };
                    var process = new Process()
                    {
                        StartInfo = info
                    };
                    process.Start();
                    // Only the Process object is released; the method returns without waiting for
                    // the print job to finish.
                    process.Dispose();
                }
            }
            catch(Exception ex)
            {
                // A printing failure is shown and logged, but the method still returns the path,
                // since the PDF is already on disk.
                MessageBox.Show("O arquivo PDF " + nomeArquivo + "não pode ser impresso.", "Erro de impressão", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Debug.escreverLog("Erro na impressão do PDF: " + nomeArquivo);
                Debug.escreverLog("Exceção: " + ex.Message);
            }
            
            return nomeArquivo;
        }

        /// <summary>
        /// Insulation resistance section: a full-width title row, then one row per measurement
        /// whose height depends on which optional lines are shown. The i-th result is paired with
        /// the i-th configuration entry, so both lists are walked in step up to
        /// resultadoIR.quantMedidas.
        /// </summary>
        private void geraPDFIR()
        {
            int qtdInstrLin = 0;
            int qtdInstrLog = 0;
            // Only the one-line title is checked here. Each measurement row then runs its own fit
            // test, so a title can stay at the foot of a page while its first row moves to the
            // next.
            if (offset > (792 - (lineHeight)))
            {
                novaPagina();
            }
            gfx.DrawLine(penTabela, 50, offset, 545, offset);
            gfx.DrawLine(penTabela, 50, offset, 50, (offset + lineHeight));
            gfx.DrawLine(penTabela, 545, offset, 545, (offset + lineHeight));

            gfx.DrawString("Resistência de isolação - IEC 62353 5.3.4", fontTextoBold, XBrushes.Black, new XRect(50, offset, 545, (lineHeight)), XStringFormats.Center);
            
            offset += lineHeight;
            for (int i = 0; i < resultado.resultadoIR.quantMedidas; i++)
            {
                // Row height in lines: 1 for the reading, 3 for configuration, and 2 for an
                // instruction plus 1 more past 80 characters. For example, both flags with a
                // 120-character instruction give 1 + 3 + 2 + 1 = 7 lines, or 105 points.
                qtdInstrLin = 1;
                if (mostraConfig)
                    qtdInstrLin += 3;
                if (mostraInstru)
                {
                    qtdInstrLog = ensaio.configIR.medidas[i].instrucao.Count();
                    if (qtdInstrLog > 0)
                        qtdInstrLin += 2;
                    if (qtdInstrLog > 80)
                        qtdInstrLin += 1;
                }

                // Moves the whole row to a new page when it would reach past 792. A 7-line row,
                // for example, breaks when offset exceeds 687, and novaPagina closes the table on
                // the old page first.
                if (offset > (792 - ((lineHeight * qtdInstrLin))))
                {
                    novaPagina();
                }

                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                // Borders are drawn to the full row height computed above, before any text,
                // because offset only advances as the text lines are drawn.
                gfx.DrawLine(penTabela, 50, offset, 50, (offset + (lineHeight * qtdInstrLin)));
                gfx.DrawLine(penTabela, 100, offset, 100, (offset + (lineHeight * qtdInstrLin)));
                gfx.DrawLine(penTabela, 445, offset, 445, (offset + (lineHeight * qtdInstrLin)));
                gfx.DrawLine(penTabela, 545, offset, 545, (offset + (lineHeight * qtdInstrLin)));

                // The order number and the verdict are centered over the whole row height, so they
                // line up with the middle of the row.
                gfx.DrawString(ordem.ToString(), fontTexto, XBrushes.Black, new XRect(50, offset, 50, (lineHeight * qtdInstrLin)), XStringFormats.Center);
                ordem++;

                // Any result other than APROVADO or REPROVADO_RMAX prints as the RMIN failure.
                if (resultado.resultadoIR.medidas[i].resultado == ResultadoMedidaIR.APROVADO)
                    gfx.DrawString("Aprovado", fontTexto, XBrushes.Black, new XRect(445, offset, 100, (lineHeight * qtdInstrLin)), XStringFormats.Center);
                else if (resultado.resultadoIR.medidas[i].resultado == ResultadoMedidaIR.REPROVADO_RMAX)
                    gfx.DrawString("Reprovado-RMAX", fontTexto, XBrushes.Black, new XRect(445, offset, 100, (lineHeight * qtdInstrLin)), XStringFormats.Center);
                else
                    gfx.DrawString("Reprovado-RMIN", fontTexto, XBrushes.Black, new XRect(445, offset, 100, (lineHeight * qtdInstrLin)), XStringFormats.Center);

                if (mostraConfig)
                {
                    gfx.DrawString("Configurações:", fontTextoBold, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;

                    // Two connection types are matched by name; any other value prints the third
                    // description.
                    if (ensaio.configIR.medidas[i].tipo == ComunicaPC.FaseParaCarcaca)
                        gfx.DrawString("Fase/neutro para gabinete/terminal de aterramento - IEC 62353 - Figura 9", fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    else if (ensaio.configIR.medidas[i].tipo == ComunicaPC.FaseParaParteAplicada)
                        gfx.DrawString("Fase/neutro para parte aplicada - IEC 62353 - Figura 10", fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    else
                        gfx.DrawString("Gabinete/terminal de aterramento para parte aplicada - IEC 62353 - Figura 11", fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;

                    // A limit above LimiteSemRMAXHP is treated as having no upper bound, so only the
                    // minimum is printed.
                    if (ensaio.configIR.medidas[i].r_max <= ComunicaPC.LimiteSemRMAXHP)
                        gfx.DrawString("Resistência de " + ensaio.configIR.medidas[i].r_min.ToString() + "kR a " + ensaio.configIR.medidas[i].r_max.ToString() + "kR  Tempo: " + ensaio.configIR.medidas[i].tempo + "s", fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    else
                        gfx.DrawString("Resistência acima de " + ensaio.configIR.medidas[i].r_min.ToString() + "kR Tempo: " + ensaio.configIR.medidas[i].tempo + "s", fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;
                }
                
                if (mostraInstru)
                {
                    if (qtdInstrLog > 0)
                    {
                        gfx.DrawString("Instrução:", fontTextoBold, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;

                        // The first instruction line holds at most 80 characters, so shorter texts
                        // are printed whole.
                        int qtdCaracteres;
                        if (ensaio.configIR.medidas[i].instrucao.Count() < 80)
                            qtdCaracteres = ensaio.configIR.medidas[i].instrucao.Count();
                        else
                            qtdCaracteres = 80;
                        gfx.DrawString(ensaio.configIR.medidas[i].instrucao.Substring(0, qtdCaracteres), fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                    }
                    // The second line holds characters 80 up to 160, and anything beyond that is
                    // not printed. For example, a 200-character instruction prints characters
                    // 0–79, then 80–159. Capping qtdInstrLog changes only this row, since the next
                    // iteration recomputes it.
                    if (qtdInstrLog > 80)
                    {
                        if (qtdInstrLog > 160)
                            qtdInstrLog = 160;
                        gfx.DrawString(ensaio.configIR.medidas[i].instrucao.Substring(80, qtdInstrLog - 80), fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                    }
                }

                // Readings up to 100000000 are formatted by the owning form; anything larger
                // prints as SUP.
                if (resultado.resultadoIR.medidas[i].r <= 100000000)
                    gfx.DrawString("Leitura: " + pai.RIR2string(resultado.resultadoIR.medidas[i].r), fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);
                else
                    gfx.DrawString("Leitura: SUP", fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);
                offset += lineHeight;
            }
        }

        /// <summary>
        /// Protective earth section with the same row layout as geraPDFIR. Here the instruction
        /// lines come before the configuration lines, and the row height adds up the same either
        /// way.
        /// </summary>
        private void geraPDFGB()
        {
            int qtdInstrLin = 0;
            int qtdInstrLog = 0;
            if (offset > (792 - (lineHeight)))
            {
                novaPagina();
            }
            gfx.DrawLine(penTabela, 50, offset, 545, offset);
            gfx.DrawLine(penTabela, 50, offset, 50, (offset + lineHeight));
            gfx.DrawLine(penTabela, 545, offset, 545, (offset + lineHeight));

            gfx.DrawString("Resistência do terra de proteção - IEC 62353 5.3.2", fontTextoBold, XBrushes.Black, new XRect(50, offset, 545, (lineHeight)), XStringFormats.Center);
            offset += lineHeight;

            for (int i = 0; i < resultado.resultadoGB.quantMedidas; i++)
            {
                // Same height rule: 1 reading line, 2 or 3 for the instruction, and 3 for
                // configuration (heading, figure reference and limits).
                qtdInstrLin = 1;
                if (mostraInstru)
                {
                    qtdInstrLog = ensaio.configGB.medidas[i].instrucao.Count();
                    if (qtdInstrLog > 0)
                        qtdInstrLin += 2;
                    if (qtdInstrLog > 80)
                        qtdInstrLin += 1;
                }

                if (mostraConfig)
                    qtdInstrLin += 3;

                // The whole row moves to a new page when its computed height would pass 792.
                if (offset > (792 - ((lineHeight * qtdInstrLin))))
                {
                    novaPagina();
                }

                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawLine(penTabela, 50, offset, 50, (offset + (lineHeight * qtdInstrLin)));
                gfx.DrawLine(penTabela, 100, offset, 100, (offset + (lineHeight * qtdInstrLin)));
                gfx.DrawLine(penTabela, 445, offset, 445, (offset + (lineHeight * qtdInstrLin)));
                gfx.DrawLine(penTabela, 545, offset, 545, (offset + (lineHeight * qtdInstrLin)));

                gfx.DrawString(ordem.ToString(), fontTexto, XBrushes.Black, new XRect(50, offset, 50, (lineHeight * qtdInstrLin)), XStringFormats.Center);
                ordem++;

                // Any result other than APROVADO or REPROVADO_RMAX prints as the RMIN failure, as
                // in the insulation section.
                if (resultado.resultadoGB.medidas[i].resultado == ResultadoMedidaGB.APROVADO)
                    gfx.DrawString("Aprovado", fontTexto, XBrushes.Black, new XRect(445, offset, 100, (lineHeight * qtdInstrLin)), XStringFormats.Center);
                else if (resultado.resultadoGB.medidas[i].resultado == ResultadoMedidaGB.REPROVADO_RMAX)
                    gfx.DrawString("Reprovado-RMAX", fontTexto, XBrushes.Black, new XRect(445, offset, 100, (lineHeight * qtdInstrLin)), XStringFormats.Center);
                else
                    gfx.DrawString("Reprovado-RMIN", fontTexto, XBrushes.Black, new XRect(445, offset, 100, (lineHeight * qtdInstrLin)), XStringFormats.Center);

                if (mostraInstru)
                {
                    if (qtdInstrLog > 0)
                    {
                        gfx.DrawString("Instrução:", fontTextoBold, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;

                        int qtdCaracteres;
                        if (ensaio.configGB.medidas[i].instrucao.Count() < 80)
                            qtdCaracteres = ensaio.configGB.medidas[i].instrucao.Count();
                        else
                            qtdCaracteres = 80;
                        gfx.DrawString(ensaio.configGB.medidas[i].instrucao.Substring(0, qtdCaracteres), fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                    }
                    if (qtdInstrLog > 80)
                    {
                        if (qtdInstrLog > 160)
                            qtdInstrLog = 160;
                        gfx.DrawString(ensaio.configGB.medidas[i].instrucao.Substring(80, qtdInstrLog - 80), fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                    }
                }

                if (mostraConfig)
                {
                    gfx.DrawString("Configurações:", fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;
                    // The figure reference is fixed for every earth measurement, unlike the
                    // insulation and leakage sections, where it depends on the setup.
                    gfx.DrawString("IEC 62353 - Figura 1", fontInstrucao, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;
                    gfx.DrawString("Tempo: " + ensaio.configGB.medidas[i].tempo + "s   Resistência: " + ensaio.configGB.medidas[i].r_min + "mR a " + ensaio.configGB.medidas[i].r_max + "mR", fontTexto, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;
                }
                
                string leituraR;
                // MedidaEmCurto is the reading value that prints as "SUP".
                if (resultado.resultadoGB.medidas[i].r == ComunicaPC.MedidaEmCurto)
                    leituraR = "SUP ";
                else
                    leituraR = resultado.resultadoGB.medidas[i].r.ToString();
                // One line with the test current in mA and the resistance in mOhms, or SUP in
                // place of the resistance.
                gfx.DrawString("Leituras:   " + resultado.resultadoGB.medidas[i].i.ToString() + "mA    " + leituraR + " mOhms", fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);
                offset += lineHeight;
            }
        }

        /// <summary>
        /// Leakage current section with the same row layout. Its configuration block is one line
        /// longer than the other sections' because it also states the polarity.
        /// </summary>
        private void geraPDFLC()
        {
            int qtdInstrLin = 0;
            int qtdInstrLog = 0;
            string[] polaridade = new string[2];
            polaridade[0] = "OFF";
            polaridade[1] = "ON ";
            if (offset > (792 - (lineHeight)))
            {
                novaPagina();
            }
            gfx.DrawLine(penTabela, 50, offset, 545, offset);
            gfx.DrawLine(penTabela, 50, offset, 50, (offset + lineHeight));
            gfx.DrawLine(penTabela, 545, offset, 545, (offset + lineHeight));

            gfx.DrawString("Corrente de fuga - IEC 62353 5.3.3", fontTextoBold, XBrushes.Black, new XRect(50, offset, 545, (lineHeight)), XStringFormats.Center);
            offset += lineHeight;

            for (int i = 0; i < resultado.resultadoLC.quantMedidas; i++)
            {
                qtdInstrLin = 1;
                // 4 configuration lines: heading, method and figure, polarity, and current limits
                // with both times.
                if (mostraConfig)
                    qtdInstrLin += 4;
                if (mostraInstru)
                {
                    qtdInstrLog = ensaio.configLC.medidas[i].instrucao.Count();
                    if (qtdInstrLog > 0)
                        qtdInstrLin += 2;
                    if (qtdInstrLog > 80)
                        qtdInstrLin += 1;
                }

                if (offset > (792 - ((lineHeight * qtdInstrLin))))
                {
                    novaPagina();
                }

                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawLine(penTabela, 50, offset, 50, (offset + (lineHeight * qtdInstrLin)));
                gfx.DrawLine(penTabela, 100, offset, 100, (offset + (lineHeight * qtdInstrLin)));
                gfx.DrawLine(penTabela, 445, offset, 445, (offset + (lineHeight * qtdInstrLin)));
                gfx.DrawLine(penTabela, 545, offset, 545, (offset + (lineHeight * qtdInstrLin)));

                gfx.DrawString(ordem.ToString(), fontTexto, XBrushes.Black, new XRect(50, offset, 50, (lineHeight * qtdInstrLin)), XStringFormats.Center);
                ordem++;

                if (resultado.resultadoLC.medidas[i].resultado == ResultadoMedidaLC.APROVADO)
                    gfx.DrawString("Aprovado", fontTexto, XBrushes.Black, new XRect(445, offset, 100, (lineHeight * qtdInstrLin)), XStringFormats.Center);
                else if (resultado.resultadoLC.medidas[i].resultado == ResultadoMedidaLC.REPROVADO_IMAX)
                    gfx.DrawString("Reprovado-IMAX", fontTexto, XBrushes.Black, new XRect(445, offset, 100, (lineHeight * qtdInstrLin)), XStringFormats.Center);
                else
                    gfx.DrawString("Reprovado-IMIN", fontTexto, XBrushes.Black, new XRect(445, offset, 100, (lineHeight * qtdInstrLin)), XStringFormats.Center);

                if (mostraConfig)
                {
                    gfx.DrawString("Configurações:", fontTextoBold, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;

                    string metodo;
                    // Method and measuring point together choose one of four descriptions. Any
                    // method other than MetodoDireto counts as the alternative method, and any
                    // point other than LocalMedidaEquipamento counts as the applied part.
                    if (ensaio.configLC.medidas[i].metodo == ComunicaPC.MetodoDireto)
                    {
                        if (ensaio.configLC.medidas[i].local == ComunicaPC.LocalMedidaEquipamento)
                            metodo = "Método direto - Corrente de fuga pelo equipamento - IEC 62353 - Figura 4";
                        else
                            metodo = "Método direto - Corrente de fuga pela parte aplicada - IEC 62353 - Figura 7";
                    }
                    else
                    {
                        if (ensaio.configLC.medidas[i].local == ComunicaPC.LocalMedidaEquipamento)
                            metodo = "Método alternativo - Corrente de fuga pelo equipamento - IEC 62353 - Figura 3";
                        else
                            metodo = "Método alternativo - Corrente de fuga pela parte aplicada - IEC 62353 - Figura 6";
                    }
                    gfx.DrawString(metodo, fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;

                    gfx.DrawString("Polaridade direta e invertida", fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;
                    // The limits are in microamperes; tempo1 and tempo2 are printed side by side
                    // in seconds.
                    gfx.DrawString("Corrente: " + ensaio.configLC.medidas[i].i_min.ToString() + "uA a " + ensaio.configLC.medidas[i].i_max.ToString() + "uA  Tempo1: " + ensaio.configLC.medidas[i].tempo1.ToString() + "s  Tempo2: " + ensaio.configLC.medidas[i].tempo2.ToString() + "s", fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;
                }

                if (mostraInstru)
                {
                    if (qtdInstrLog > 0)
                    {
                        gfx.DrawString("Instrução:", fontTextoBold, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;

                        int qtdCaracteres;
                        if (ensaio.configLC.medidas[i].instrucao.Count() < 80)
                            qtdCaracteres = ensaio.configLC.medidas[i].instrucao.Count();
                        else
                            qtdCaracteres = 80;
                        gfx.DrawString(ensaio.configLC.medidas[i].instrucao.Substring(0, qtdCaracteres), fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                    }
                    if (qtdInstrLog > 80)
                    {
                        if (qtdInstrLog > 160)
                            qtdInstrLog = 160;
                        gfx.DrawString(ensaio.configLC.medidas[i].instrucao.Substring(80, qtdInstrLog - 80), fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                    }
                }

                // A reading of 0xFFFF prints as SUP instead of a number of microamperes.
                if (resultado.resultadoLC.medidas[i].ifuga != 0xFFFF)
                    gfx.DrawString("Leitura:  " + resultado.resultadoLC.medidas[i].ifuga.ToString() + "uA", fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);
                else
                    gfx.DrawString("Leitura:  SUP uA", fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);
                offset += lineHeight;
            }
        }

        /// <summary>
        /// Functional test section with the same row layout. Its verdict list has seven codes, and
        /// its readings depend on the control mode.
        /// </summary>
        private void geraPDFTF()
        {
            int qtdInstrLin = 0;
            int qtdInstrLog = 0;
            if (offset > (792 - (lineHeight)))
            {
                novaPagina();
            }
            gfx.DrawLine(penTabela, 50, offset, 545, offset);
            gfx.DrawLine(penTabela, 50, offset, 50, (offset + lineHeight));
            gfx.DrawLine(penTabela, 545, offset, 545, (offset + lineHeight));

            gfx.DrawString("Teste funcional - IEC 62353 5.4", fontTextoBold, XBrushes.Black, new XRect(50, offset, 545, (lineHeight)), XStringFormats.Center);
            offset += lineHeight;

            for (int i = 0; i < resultado.resultadoTF.quantMedidas; i++)
            {
                qtdInstrLin = 1;
                // 2 configuration lines: heading and one limits line.
                if (mostraConfig)
                    qtdInstrLin += 2;
                if (mostraInstru)
                {
                    qtdInstrLog = ensaio.configTF.medidas[i].instrucao.Count();
                    if (qtdInstrLog > 0)
                        qtdInstrLin += 2;
                    if (qtdInstrLog > 80)
                        qtdInstrLin += 1;
                }

                if (offset > (792 - ((lineHeight * qtdInstrLin))))
                {
                    novaPagina();
                }

                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawLine(penTabela, 50, offset, 50, (offset + (lineHeight * qtdInstrLin)));
                gfx.DrawLine(penTabela, 100, offset, 100, (offset + (lineHeight * qtdInstrLin)));
                gfx.DrawLine(penTabela, 445, offset, 445, (offset + (lineHeight * qtdInstrLin)));
                gfx.DrawLine(penTabela, 545, offset, 545, (offset + (lineHeight * qtdInstrLin)));

                gfx.DrawString(ordem.ToString(), fontTexto, XBrushes.Black, new XRect(50, offset, 50, (lineHeight * qtdInstrLin)), XStringFormats.Center);
                ordem++;

                // Codes outside 0 to 6 leave the verdict cell empty.
                if (resultado.resultadoTF.medidas[i].resultado == ResultadoMedidaTF.APROVADO)
                    gfx.DrawString("Aprovado", fontTexto, XBrushes.Black, new XRect(445, offset, 100, (lineHeight * qtdInstrLin)), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == ResultadoMedidaTF.REPROVADO_IMAX)
                    gfx.DrawString("Reprovado-IMAX", fontTexto, XBrushes.Black, new XRect(445, offset, 100, (lineHeight * qtdInstrLin)), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == ResultadoMedidaTF.REPROVADO_IMIN)
                    gfx.DrawString("Reprovado-IMIN", fontTexto, XBrushes.Black, new XRect(445, offset, 100, (lineHeight * qtdInstrLin)), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == ResultadoMedidaTF.REPROVADO_VMAX)
                    gfx.DrawString("Reprovado-VMAX", fontTexto, XBrushes.Black, new XRect(445, offset, 100, (lineHeight * qtdInstrLin)), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == ResultadoMedidaTF.REPROVADO_VMIN)
                    gfx.DrawString("Reprovado-VMIN", fontTexto, XBrushes.Black, new XRect(445, offset, 100, (lineHeight * qtdInstrLin)), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == ResultadoMedidaTF.REPROVADO_PMAX)
                    gfx.DrawString("Reprovado-PMAX", fontTexto, XBrushes.Black, new XRect(445, offset, 100, (lineHeight * qtdInstrLin)), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == ResultadoMedidaTF.REPROVADO_PMIN)
                    gfx.DrawString("Reprovado-PMIN", fontTexto, XBrushes.Black, new XRect(445, offset, 100, (lineHeight * qtdInstrLin)), XStringFormats.Center);


                // The configuration's formaControle picks the limits line: 1 prints the voltage
                // and current ranges, any other value prints the voltage and power ranges.
                if (mostraConfig)
                {
                    gfx.DrawString("Configurações:", fontTextoBold, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;
                    if (ensaio.configTF.formaControle == 1)  // IEC 62353 5.4.5 c) RMS Control
                        gfx.DrawString("Tensão: " + ensaio.configTF.medidas[i].v_min.ToString() + "V a " + ensaio.configTF.medidas[i].v_max.ToString() + "V  Corrente: " + ensaio.configTF.medidas[i].i_min.ToString() + "A a " + ensaio.configTF.medidas[i].i_max.ToString() + "A", fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    else  // IEC 62353 5.4.5 b) Power control
                        gfx.DrawString("Tensão: " + ensaio.configTF.medidas[i].v_min.ToString() + "V a " + ensaio.configTF.medidas[i].v_max.ToString() + "V  Potência: " + ensaio.configTF.medidas[i].p_min.ToString() + "VA a " + ensaio.configTF.medidas[i].p_max.ToString() + "VA", fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;
                }

                if (mostraInstru)
                {
                    if (qtdInstrLog > 0)
                    {
                        gfx.DrawString("Instrução:", fontTextoBold, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;

                        int qtdCaracteres;
                        if (ensaio.configTF.medidas[i].instrucao.Count() < 80)
                            qtdCaracteres = ensaio.configTF.medidas[i].instrucao.Count();
                        else
                            qtdCaracteres = 80;
                        gfx.DrawString(ensaio.configTF.medidas[i].instrucao.Substring(0, qtdCaracteres), fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                    }
                    if (qtdInstrLog > 80)
                    {
                        if (qtdInstrLog > 160)
                            qtdInstrLog = 160;
                        gfx.DrawString(ensaio.configTF.medidas[i].instrucao.Substring(80, qtdInstrLog - 80), fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                    }
                }

                // Uses the result's own formaControle, not the configuration's. With 1, i_p is
                // shown in amperes with three decimals; with any other value it is shown in
                // volt-amperes rounded to a whole number, so 12.4 prints as 12. The decimal
                // separator follows the current culture.
                if (resultado.resultadoTF.formaControle == 1)  // Saída em RMS_control
                    gfx.DrawString("Leituras: " + resultado.resultadoTF.medidas[i].v.ToString() + "V " + resultado.resultadoTF.medidas[i].i_p.ToString("F3") + "A", fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);
                else
                    gfx.DrawString("Leituras: " + resultado.resultadoTF.medidas[i].v.ToString() + "V " + resultado.resultadoTF.medidas[i].i_p.ToString("F0") + "VA", fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);
                offset += lineHeight;
            }
        }

        /// <summary>
        /// Closes the table on the current page, stores that page and its graphics for numbering,
        /// and opens a new page. The new page gets a compact header: a short gray banner, a small
        /// image on the right, and date/operator and model/serial rows narrowed to end at 430. It
        /// leaves offset 40 points below them. Callers go on drawing rows at the new offset, and
        /// the measurement column headings are not repeated.
        /// </summary>
        private void novaPagina()
        {
            // Closes the table on the old page at the current cursor before the page is stored.
            gfx.DrawLine(penTabela, 50, offset, 545, offset);
            pages.Add(page);
            gfxs.Add(gfx);
            page = document.AddPage();
            gfx = XGraphics.FromPdfPage(page);
            // Starts at 50; the banner adds 20 and the step below adds 10, so the rows begin at
            // 80.
            offset = 50;
            desenhaCabecalhoRalnolorSimplificado();

            offset += 10;
            // Logo
            if (File.Exists("rsc/logo_88x40.png"))
            {
                XImage xImage = XImage.FromFile("rsc/logo_88x40.png");
                double width = xImage.PixelWidth * 72 / xImage.HorizontalResolution;
                double height = xImage.PixelHeight * 72 / xImage.HorizontalResolution;
                // Centered on x 487 and on the middle of the 40-point band that holds the two
                // identification rows.
                gfx.DrawImage(xImage, 487 - width / 2, offset + 20 - height / 2, width, height);
                xImage.Dispose();
            }

            gfx.DrawLine(penTabela, 50, offset, 430, offset);
            gfx.DrawLine(penTabela, 50, offset, 50, (offset + 20));
            gfx.DrawLine(penTabela, 120, offset, 120, (offset + 20));
            gfx.DrawLine(penTabela, 430, offset, 430, (offset + 20));
            gfx.DrawString("Data-Hora", fontTextoBold, XBrushes.Black, new XRect(54, (offset + 2), 66, 20), XStringFormats.TopLeft);
            gfx.DrawString(resultado.data.ToString("dd/MM/yyyy HH:mm:ss"), fontTexto, XBrushes.Black, new XRect(120 + 4, (offset + 2), 180 - 4, 20), XStringFormats.TopLeft);

            if (!string.IsNullOrEmpty(resultado.operador))
            {
                // The operator columns sit further left than on the first page, at 240 and 310, to
                // fit the table that ends at 430.
                gfx.DrawLine(penTabela, 240, offset, 240, (offset + 20));
                gfx.DrawLine(penTabela, 310, offset, 310, (offset + 20));
                gfx.DrawString("Operador", fontTextoBold, XBrushes.Black, new XRect(244, (offset + 2), 66, 20), XStringFormats.TopLeft);
                gfx.DrawString(resultado.operador, fontTexto, XBrushes.Black, new XRect(314, (offset + 2), 171, 20), XStringFormats.TopLeft);
            }
            offset += 20;

            if (!string.IsNullOrEmpty(resultado.tipoEquipamento) || !string.IsNullOrEmpty(resultado.id))
            {
                int x = 50;
                gfx.DrawLine(penTabela, 50, offset, 430, offset);
                gfx.DrawLine(penTabela, 430, offset, 430, (offset + 20));

                if (!string.IsNullOrEmpty(resultado.tipoEquipamento))
                {
                    gfx.DrawLine(penTabela, x, offset, x, (offset + 20));
                    gfx.DrawLine(penTabela, x + 70, offset, x + 70, (offset + 20));
                    gfx.DrawString("Modelo", fontTextoBold, XBrushes.Black, new XRect(x + 4, (offset + 2), 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString(resultado.tipoEquipamento, fontTexto, XBrushes.Black, new XRect(x + 74, (offset + 2), 176, 20), XStringFormats.TopLeft);
                    // A narrower step than on the first page: with a model, the serial block
                    // starts at 240 instead of 300.
                    x += 190;
                }

                if (!string.IsNullOrEmpty(resultado.id))
                {
                    gfx.DrawLine(penTabela, x, offset, x, (offset + 20));
                    gfx.DrawLine(penTabela, x + 70, offset, x + 70, (offset + 20));
                    gfx.DrawString("Serial", fontTextoBold, XBrushes.Black, new XRect(x + 4, (offset + 2), 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString(resultado.id, fontTexto, XBrushes.Black, new XRect(x + 74, (offset + 2), 171, 20), XStringFormats.TopLeft);
                }

                offset += 20;
            }

            gfx.DrawLine(penTabela, 50, offset, 430, offset);

            // Leaves a 40-point gap before the caller's next row or signature line.
            offset += 40;
        }

        /// <summary>
        /// Draws the first-page banner at fixed y 50 to 90, whatever offset holds, and then
        /// advances offset by 45. It is called only for the first page; continuation pages use the
        /// short version.
        /// </summary>
        private void desenhaCabecalhoRalnolor()
        {
            gfx.DrawLine(penCabecalhoRalnolor, 50, 50, 545, 50);
            gfx.DrawLine(penCabecalhoRalnolor, 50, 90, 545, 90);
            gfx.DrawLine(penCabecalhoRalnolor, 50, 50, 50, 90);
            gfx.DrawLine(penCabecalhoRalnolor, 545, 50, 545, 90);

            gfx.DrawString("Documento gerado pelo software CONTROLADOR - versão " + pai.versao, fontTexto, XBrushes.LightGray, new XRect(50, 50, 495, 20), XStringFormats.Center);
            gfx.DrawString("fornecido pela Ralnolor Ind. e Com. de Equip. Eletrônicos LTDA.", fontTexto, XBrushes.LightGray, new XRect(50, 70, 495, 20), XStringFormats.Center);
            
            // Logo Ralnolor
            if (File.Exists("rsc/lgetr"))
            {
                // Drawn at x 475, y 55, only when the file exists; if it is missing, the banner
                // shows text only.
                XImage xImage = XImage.FromFile("rsc/lgetr");
                double width = xImage.PixelWidth * 72 / xImage.HorizontalResolution;
                double height = xImage.PixelHeight * 72 / xImage.HorizontalResolution;
                gfx.DrawImage(xImage, (545-50-20), 55, width, height);
                xImage.Dispose();
            }
            
            // Called with offset at 50, so the cursor is at 95 afterwards.
            offset += 45;
        }

        /// <summary>
        /// Short 20-point banner for continuation pages. It also draws at fixed coordinates and
        /// advances offset by 20, so it expects offset to be 50 beforehand.
        /// </summary>
        private void desenhaCabecalhoRalnolorSimplificado()
        {
            gfx.DrawLine(penCabecalhoRalnolor, 50, 50, 545, 50);
            gfx.DrawLine(penCabecalhoRalnolor, 50, 70, 545, 70);
            gfx.DrawLine(penCabecalhoRalnolor, 50, 50, 50, 70);
            gfx.DrawLine(penCabecalhoRalnolor, 545, 50, 545, 70);

            gfx.DrawString("CONTROLADOR - versão " + pai.versao + " - Ralnolor Ind. e Com. de Equip. Eletrônicos LTDA.", fontTexto, XBrushes.LightGray, new XRect(50, 50, 495, 20), XStringFormats.Center);
            offset += 20;
        }

        /// <summary>
        /// Writes "Pág n/total" at y 802 on every page. For example, two page breaks leave two
        /// stored pages, so the total is 3: the stored pages get 1/3 and 2/3, and the current page
        /// gets 3/3.
        /// </summary>
        private void insereNumeracao()
        {
            // The current page is never in pages, hence the +1.
            int qtdPages = pages.Count + 1;

            for (int q = 0; q < qtdPages - 1; q++)
                gfxs[q].DrawString("Pág " + (q + 1).ToString() + "/" + qtdPages.ToString(), fontTexto, XBrushes.Black, new XRect(495, 802, 50, 20), XStringFormats.Center);
            // The last page is drawn through gfx, since it has no entry in gfxs.
            gfx.DrawString("Pág " + (qtdPages).ToString() + "/" + qtdPages.ToString(), fontTexto, XBrushes.Black, new XRect(495, 802, 50, 20), XStringFormats.Center);
        }
        
    }
}
