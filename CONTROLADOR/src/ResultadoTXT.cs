/*
 * Turns one Resultado into a plain-text test report and sends it line by line either to a UTF-8
 * file or to the form's results box. The public entry points set the gravaArquivo flag that
 * novaLinha reads to choose the output, then call gerarTXT, which writes the header, the test
 * sections and the final verdict. The section writers only build strings and pass them to
 * novaLinha, so they behave the same for both outputs. Screen output is posted to the UI thread
 * through a delegate to escreveTela, which appends the text and scrolls the box.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.IO;
using System.Drawing.Printing;

using CONTROLADOR;

namespace CONTROLADOR
{
    /// <summary>
    /// Holds one Resultado and one owning form for its lifetime, and each call to the public
    /// methods reports that same result.
    /// </summary>
    class ResultadoTXT
    {
        /// <summary>
        /// Matches escreveTela's signature so it can be passed to BeginInvoke with the line as its
        /// only argument.
        /// </summary>
        private delegate void EscreveTelaDelegate(string texto);

        private Form1 pai;
        private Resultado resultado;
        /// <summary>
        /// Output selector read by novaLinha: true sends lines to sr, false to the screen. It stays
        /// true after a file write until imprimeTelaResultadoTXT sets it back to false.
        /// </summary>
        private bool gravaArquivo;

        /// <summary>
        /// fs and sr are assigned by the using statements in gravaResultadoTXT and are open only
        /// while gerarTXT runs inside them.
        /// </summary>
        private FileStream fs;
        private StreamWriter sr;

        /// <summary>
        /// Built once in the constructor and reused for every screen line.
        /// </summary>
        EscreveTelaDelegate escreveTelaDelegate;

        public ResultadoTXT(Form1 _pai, Resultado _resultado)
        {
            pai = _pai;
            resultado = _resultado;

            escreveTelaDelegate = new EscreveTelaDelegate(escreveTela);
        }

        /// <summary>
        /// Single output point for every line of the report; the caller must set gravaArquivo
        /// first, and in file mode sr must already be open.
        /// </summary>
        private void novaLinha(string linha)
        {
            if (gravaArquivo)
            {
                sr.WriteLine(linha);
            }
            else
            {
                // BeginInvoke posts the call to the thread that owns the text box and returns
                // without waiting, so this can be called from a worker thread; posted lines run in
                // the order they were posted.
                pai.richTextBoxResultados.BeginInvoke(escreveTelaDelegate, linha);
            }
        }

        /// <summary>
        /// Returns the path written on success or null on failure. With arquivoUnico the report is
        /// appended to nomeArquivoUnico, or to resultados/resultados.txt when that is null or
        /// empty; otherwise it goes to resultados/&lt;id&gt;.txt, so id 123 gives
        /// resultados/123.txt. Both default paths are relative to the current directory.
        /// </summary>
        public string gravaResultadoTXT(bool arquivoUnico, string nomeArquivoUnico)
        {

            string caminho;
            FileMode mode;
            if(arquivoUnico)
            {
                if (string.IsNullOrEmpty(nomeArquivoUnico))
                    caminho = "resultados/resultados.txt";
                else
                    caminho = nomeArquivoUnico;
                // Append opens an existing file at its end or creates it, so successive reports
                // accumulate in one file.
                mode = FileMode.Append; 
            }
            else
            {
                caminho = "resultados/" + resultado.id + ".txt";
                // Create replaces any earlier file for the same id.
                mode = FileMode.Create;
            }

            // Any failure while opening or writing lands in the catch below, after the using
            // blocks have closed whatever streams were opened.
            try
            {
                using (fs = new FileStream(caminho, mode))
                using (sr = new StreamWriter(fs, Encoding.UTF8))
                {
                    // Set inside the using block so that novaLinha writes to the freshly opened
                    // sr.
                    gravaArquivo = true;
                    gerarTXT();
                }
            }
            catch(Exception e)
            {
                // A missing resultados directory, a file that cannot be opened or an exception
                // from gerarTXT all end here: the user is warned, two log lines are written and
                // null is returned.
                MessageBox.Show("Os resultados não puderam ser gravados no arquivo TXT: "+caminho, "Erro de gravação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Debug.escreverLog("Erro na gravação do arquivo: " + caminho);
                Debug.escreverLog("Exceção: "+ e.Message);
                return null;
            }
            return caminho;
        }

        public void imprimeTelaResultadoTXT()
        {
            // Screen mode; a null result prints only the line Vazio instead of a report.
            gravaArquivo = false;
            if (resultado != null)
                gerarTXT();
            else
                novaLinha("Vazio");
        }

        private void gerarTXT()
        {
            novaLinha("Relatório de ensaio de segurança elétrica");
            novaLinha("Equipamento de ensaio LGI2000 - fornecedor: Fabricante Exemplo S.A.");
            novaLinha("Data e hora: " + resultado.data);
            // Only the empty string is skipped here and below; a null value still prints its label
            // with nothing after it.
            if(resultado.operador != "")
                novaLinha("Operador:    " + resultado.operador);
            if(resultado.arquivoEnsaio != "")
            {
                novaLinha("Arquivo de configuração do ensaio:");
                novaLinha("  " + resultado.arquivoEnsaio);
            }                            
            if (resultado.referencia != "")
                novaLinha("Referência:    " + resultado.referencia);
            if (resultado.tipoEquipamento != "")
                novaLinha("Tipo de equipamento sob teste: " + resultado.tipoEquipamento);
            novaLinha("Identificação do equipamento sob teste: " + resultado.id);


            // Sections are written by rank from 1 to 4, checking GB, IR, LC, TF within each rank.
            // For example ordemGB 2, ordemIR 1, ordemLC 0 and ordemTF 3 give IR, GB, TF. A test
            // whose rank is outside 1 to 4 is left out, and two tests with the same rank both
            // appear, in GB, IR, LC, TF order.
            if (resultado.ordemGB == 1)
                escreveResultadoGB();
            if (resultado.ordemIR == 1)
                escreveResultadoIR();
            if (resultado.ordemLC == 1)
                escreveResultadoLC();
            if (resultado.ordemTF == 1)
                escreveResultadoTF();

            if (resultado.ordemGB == 2)
                escreveResultadoGB();
            if (resultado.ordemIR == 2)
                escreveResultadoIR();
            if (resultado.ordemLC == 2)
                escreveResultadoLC();
            if (resultado.ordemTF == 2)
                escreveResultadoTF();

            if (resultado.ordemGB == 3)
                escreveResultadoGB();
            if (resultado.ordemIR == 3)
                escreveResultadoIR();
            if (resultado.ordemLC == 3)
                escreveResultadoLC();
            if (resultado.ordemTF == 3)
                escreveResultadoTF();

            if (resultado.ordemGB == 4)
                escreveResultadoGB();
            if (resultado.ordemIR == 4)
                escreveResultadoIR();
            if (resultado.ordemLC == 4)
                escreveResultadoLC();
            if (resultado.ordemTF == 4)
                escreveResultadoTF();

            // The final verdict comes from resultadoFinal alone, not from the per-measurement
            // verdicts printed above.
            if (resultado.resultadoFinal)
                novaLinha("Resultado final: APROVADO");
            else
                novaLinha("Resultado final: REPROVADO");

            // Two lines holding one space end the report and separate it from the next one when
            // reports are appended to the same file or box.
            novaLinha(" ");
            novaLinha(" ");
        }


        /// <summary>
        /// One line per grounding measurement. A resistance of MedidaEmCurto or more is printed as "SUP";
        /// verdict 0 passes, 1 is above RMAX, and any other code is reported as below RMIN.
        /// </summary>
        private void escreveResultadoGB()
        {
            novaLinha("Ensaio de resistência de aterramento");
            string texto;
            // The loop is bounded by quantMedidas, not by the length of medidas; the printed
            // number starts at 1, so index 0 prints Medida1.
            for (int i = 0; i < resultado.resultadoGB.quantMedidas; i++)
            {
                // The current is printed in mA before the resistance and the verdict.
                texto = "  Medida" + (i + 1).ToString() + ": " + resultado.resultadoGB.medidas[i].i.ToString() + "mA "; 
                if(resultado.resultadoGB.medidas[i].r < ComunicaPC.MedidaEmCurto)
                    texto += resultado.resultadoGB.medidas[i].r.ToString() + "mR ";
                else
                    texto += "SUP mR ";
                if (resultado.resultadoGB.medidas[i].resultado == ResultadoMedidaGB.APROVADO)
                    texto += "APROVADO";
                else if (resultado.resultadoGB.medidas[i].resultado == ResultadoMedidaGB.REPROVADO_RMAX)
                    texto += "REPROVADO acima RMAX";
                else
                    texto += "REPROVADO abaixo RMIN";
                novaLinha(texto);
            }
        }
        private void escreveResultadoIR()
        {
            novaLinha("Ensaio de resistência de isolação");
            string texto;
            for (uint i = 0; i < resultado.resultadoIR.quantMedidas; i++)
            {
                // The resistance text comes from the form's RIR2string, so its format and unit are
                // decided there.
                texto = "  Medida" + (i + 1).ToString() + ": " + pai.RIR2string(resultado.resultadoIR.medidas[i].r) + " ";
                if (resultado.resultadoIR.medidas[i].resultado == ResultadoMedidaIR.APROVADO)
                    texto +=  "APROVADO";
                else if (resultado.resultadoIR.medidas[i].resultado == ResultadoMedidaIR.REPROVADO_RMAX)
                    texto +=  "REPROVADO acima RMAX";
                else 
                    texto +=  "REPROVADO abaixo RMIN";                
                novaLinha(texto);
            }
        }
        private void escreveResultadoLC()
        {
            novaLinha("Ensaio de corrente de fuga");
            string texto;
            for (uint i = 0; i < resultado.resultadoLC.quantMedidas; i++)
            {
                texto = "  Medida" + (i + 1).ToString() + ": ";
                // Currents above ErroLCMax (5000) are printed as "SUP"; for example 5000 prints "5000uA" and
                // 5001 prints "SUPuA".
                if (resultado.resultadoLC.medidas[i].ifuga <= ComunicaPC.ErroLCMax)
                    texto +=  Convert.ToString(resultado.resultadoLC.medidas[i].ifuga);
                else
                    texto +=  "SUP";
                // The unit follows both the number and SUP, giving for example 350uA or SUPuA.
                texto +=  "uA";
                if (resultado.resultadoLC.medidas[i].resultado == ResultadoMedidaLC.APROVADO)
                    texto +=  " APROVADO";                
                else if (resultado.resultadoLC.medidas[i].resultado == ResultadoMedidaLC.REPROVADO_IMAX)
                    texto +=  " REPROVADO acima IMAX";
                else
                    texto +=  " REPROVADO abaixo IMIN";
                novaLinha(texto);
            }   
        }
        private void escreveResultadoTF()
        {
            novaLinha("Ensaio funcional");
            string texto;
            for (uint i = 0; i < resultado.resultadoTF.quantMedidas; i++)
            {
                texto = "  Medida" + (i + 1).ToString()+ ": ";
                texto += resultado.resultadoTF.medidas[i].v.ToString() + "V ";
                // formaControle 1 labels the second value as current in A, any other value labels
                // it as power in VA.
                if (resultado.resultadoTF.formaControle == 1)
                    texto += resultado.resultadoTF.medidas[i].i_p + "A ";
                else
                    texto += resultado.resultadoTF.medidas[i].i_p + "VA ";
                // A verdict code that matches none of these branches adds nothing, so the line
                // ends after the second value.
                if (resultado.resultadoTF.medidas[i].resultado == ResultadoMedidaTF.APROVADO)
                    texto +=  " APROVADO";
                else if (resultado.resultadoTF.medidas[i].resultado == ResultadoMedidaTF.REPROVADO_VMAX)
                    texto +=  " REPROVADO - VMAX";
                else if (resultado.resultadoTF.medidas[i].resultado == ResultadoMedidaTF.REPROVADO_VMIN)
                    texto +=  " REPROVADO - VMIN";
                else if (resultado.resultadoTF.medidas[i].resultado == ResultadoMedidaTF.REPROVADO_IMAX)
                    texto +=  " REPROVADO - IMAX";
                else if (resultado.resultadoTF.medidas[i].resultado == ResultadoMedidaTF.REPROVADO_IMIN)
                    texto +=  " REPROVADO - IMIN";
                else if (resultado.resultadoTF.medidas[i].resultado == ResultadoMedidaTF.REPROVADO_PMAX)
                    texto +=  " REPROVADO - PMAX";
                else if (resultado.resultadoTF.medidas[i].resultado == ResultadoMedidaTF.REPROVADO_PMIN)
                    texto +=  " REPROVADO - PMIN";
                novaLinha(texto);
            }
        }

        /// <summary>
        /// Runs on the UI thread through escreveTelaDelegate; each call adds one line ending in a
        /// newline.
        /// </summary>
        private void escreveTela(string texto)
        { 
            texto += "\n";
            pai.richTextBoxResultados.AppendText(texto);
            // Selects just the text appended: a 10-character line, newline included, that brings
            // TextLength to 110 selects characters 100 to 109.
            pai.richTextBoxResultados.Select(pai.richTextBoxResultados.TextLength - texto.Length, texto.Length);
            pai.richTextBoxResultados.SuspendLayout();
            // Scrolls only when the start of the new line lies below the visible height of the
            // box, so the top of the text stays in view until the box fills.
            if (pai.richTextBoxResultados.GetPositionFromCharIndex(pai.richTextBoxResultados.SelectionStart).Y > pai.richTextBoxResultados.Height)
            {
                pai.richTextBoxResultados.ScrollToCaret();
            }
            pai.richTextBoxResultados.ResumeLayout(true);
        }
    }
}
