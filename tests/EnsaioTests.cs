/*
 * Runs whole test sequences through the real Form1 against the simulated tester set up by
 * Ambiente. The constants are XML sections for the four test types; CarregaEnsaio puts the chosen
 * sections into a complete test file and loads it on the UI thread, Inicia presses start and fills
 * in the identification dialog, and EsperaTexto polls the output box. The tests then compare the
 * on-screen verdicts, the saved report and the next proposed identification with the values in the
 * tester file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CONTROLADOR;
using Xunit;

namespace Testes
{
    public class EnsaioTests
    {
        /// <summary>
        /// {0} is the order and {1} the automatic start flag; with r_min 2000, the reading 5000
        /// given as "ir=5000" is shown as "5.0MR OK".
        /// </summary>
        internal const string IR = "<ensaioIR><ordem>{0}</ordem><quant>1</quant><medidaIR><numero>0</numero><inicioAuto>{1}</inicioAuto><r_max>100000001</r_max>"
            + "<r_min>2000</r_min><tempo>1</tempo><tipo>0</tipo><instrucao>Conecte a ponta</instrucao></medidaIR></ensaioIR>";
        /// <summary>
        /// Two measurements with r_max 100; with "gb_r=45,350" the first passes and the second
        /// fails as above RMAX, which makes the final result REPROVADO.
        /// </summary>
        const string GB = "<ensaioGB><ordem>2</ordem><quant>2</quant>"
            + "<medidaGB><numero>0</numero><inicioAuto>True</inicioAuto><r_max>100</r_max><r_min>0</r_min><tempo>1</tempo><instrucao /></medidaGB>"
            + "<medidaGB><numero>1</numero><inicioAuto>True</inicioAuto><r_max>100</r_max><r_min>0</r_min><tempo>1</tempo><instrucao /></medidaGB></ensaioGB>";
        const string LC = "<ensaioLC><ordem>3</ordem><quant>1</quant><medidaLC><numero>0</numero><inicioAuto>True</inicioAuto><i_max>500</i_max><i_min>0</i_min>"
            + "<metodo>0</metodo><local>0</local><tempo1>0</tempo1><tempo2>1</tempo2><instrucao /></medidaLC></ensaioLC>";
        const string TF = "<ensaioTF><ordem>4</ordem><quant>1</quant><formaControle>1</formaControle><medidaTF><numero>0</numero><inicioAuto>True</inicioAuto>"
            + "<v_max>240</v_max><v_min>200</v_min><i_max>2</i_max><i_min>1</i_min><p_max>0</p_max><p_min>0</p_min><tempo>1</tempo><limite_v>250</limite_v>"
            + "<limite_pi>3000</limite_pi><instrucao /></medidaTF></ensaioTF>";
        /// <summary>
        /// Section with order 0 only, so that test type takes no part in the run.
        /// </summary>
        internal const string SEM = "<ensaio{0}><ordem>0</ordem></ensaio{0}>";

        // Escreve o arquivo de ensaio e o carrega no Form1 como o menu Carregar faz.
        internal static void CarregaEnsaio(Ambiente amb, int opcaoGravacao, string ensaios, bool refazReprovadas = false)
        {
            string arquivo = Path.Combine(amb.pasta, "ensaios", "teste.ens");
            // Concatenating a bool gives "True" or "False", the form the other flags in the file
            // use.
            File.WriteAllText(arquivo, "<configEnsaio><geral><modelo>Motor</modelo><referencia>REF-1</referencia><refazReprovadas>" + refazReprovadas + "</refazReprovadas>"
                + "<abrirIDAuto>False</abrirIDAuto><tipoPA>BF</tipoPA><ClasseProt>I</ClasseProt><Rede>CAD</Rede></geral>" + ensaios
                + "<resultados><opcaoGravacao>" + opcaoGravacao + "</opcaoGravacao><arquivoResultados /><diretorioResultados />"
                + "<pdfMostraConfig>True</pdfMostraConfig><pdfMostraInstru>True</pdfMostraInstru><pdfImprime>False</pdfImprime></resultados></configEnsaio>");
            Assert.True(amb.NaTela(() => amb.form.carregaEnsaio(arquivo)));
        }

        // Inicia ensaio e confirma a identificação.
        internal static void Inicia(Ambiente amb, string id)
        {
            // BeginInvoke keeps the test thread free while the click opens the identification
            // dialog on the UI thread, so Aberto can find that dialog.
            amb.form.BeginInvoke((MethodInvoker)delegate () { amb.form.btnInicia.PerformClick(); });
            FormIdentificacao ident = amb.Aberto<FormIdentificacao>();
            amb.NaTela(() => { ident.textBoxId.Text = id; ident.textBoxOperador.Text = "Ana"; ident.buttonOK.PerformClick(); });
        }

        internal static string EsperaTexto(Ambiente amb, string texto)
        {
            string saida = "";
            // Polls the whole output text until it contains the piece, then returns all of it for
            // further asserts.
            Ambiente.Espera(() => (saida = amb.Texto(amb.form.textoSaida)).Contains(texto));
            return saida;
        }

        //----------------------------------------------------------------------
        [Fact]
        public void EnsaioCompletoMostraOsVeredictosEGravaORelatorioTXT()
        {
            using (Ambiente amb = new Ambiente("ir=5000\ngb_r=45,350\nlc=85\ntf_v=220\ntf_i=1500\n"))
            {
                amb.AbreForm1();
                CarregaEnsaio(amb, ResultadosConfig.GRAVA_TXT, string.Format(IR, 1, "True") + GB + LC + TF);
                Inicia(amb, "T100");
                // The path is relative because the current directory is the work folder.
                string saida = EsperaTexto(amb, "Resultados gravados em: resultados/T100.txt");
                Assert.Contains("Resultado Medida1:5.0MR OK", saida);
                Assert.Contains("Resultado Medida2:10000mA 350mR RE - acima RMAX", saida);
                Assert.Contains("Resultado Medida1:220V 1.500A  OK", saida);
                Assert.Contains("Resultado final - REPROVADO", saida);
                // Controls.Find searches child controls by name, recursively, and the first match
                // is read.
                Assert.Equal("RESULTADO FINAL REPROVADO", amb.Texto(amb.form.Controls.Find("labelIndicadorResultadoFinal", true)[0]));

                string relatorio = File.ReadAllText("resultados/T100.txt");
                Assert.Contains("Operador:    Ana", relatorio);
                Assert.Contains("  Medida1: 10000mA 45mR APROVADO", relatorio);
                Assert.Contains("  Medida2: 10000mA 350mR REPROVADO acima RMAX", relatorio);
                Assert.Contains("  Medida1: 85uA APROVADO", relatorio);
                Assert.Contains("  Medida1: 220V 1.5A  APROVADO", relatorio);
                Assert.Contains("Resultado final: REPROVADO", relatorio);
                // IR has order 1 and GB order 2, so the isolation section comes before the
                // grounding one in the report.
                Assert.True(relatorio.IndexOf("isolação") < relatorio.IndexOf("aterramento"));

                // A próxima identificação é a seguinte à gravada; Cancelar não inicia o ensaio.
                Assert.Equal(new[] { "T100", "Ana" }, File.ReadAllLines(Path.Combine(amb.pasta, "ensaios", "teste.id")));
                // Start is pressed again to see the identification after a saved run: it follows
                // T100 as T101.
                amb.form.BeginInvoke((MethodInvoker)delegate () { amb.form.btnInicia.PerformClick(); });
                FormIdentificacao ident = amb.Aberto<FormIdentificacao>();
                Assert.Equal("T101", amb.Texto(ident.textBoxId));
                // Clearing the output and cancelling in one UI-thread call leaves no gap in which
                // text could appear.
                amb.NaTela(() => { amb.form.textoSaida.Clear(); ident.buttonCancelar.PerformClick(); });
                // Start is enabled again once the cancel is handled; the output still being empty
                // then shows no run began.
                Ambiente.Espera(() => amb.NaTela(() => amb.form.btnInicia.Enabled));
                Assert.Equal("", amb.Texto(amb.form.textoSaida));
            }
        }

        //----------------------------------------------------------------------
        [Fact]
        public void OpcaoPDFGravaORelatorioEmPDF()
        {
            using (Ambiente amb = new Ambiente("ir=5000\n"))
            {
                amb.AbreForm1();
                CarregaEnsaio(amb, ResultadosConfig.GRAVA_PDF, string.Format(IR, 1, "True") + string.Format(SEM, "GB") + string.Format(SEM, "LC") + string.Format(SEM, "TF"));
                Inicia(amb, "P200");
                EsperaTexto(amb, "Resultados gravados em: resultados/P200.PDF");
                // A PDF file starts with the "%PDF" header.
                Assert.StartsWith("%PDF", File.ReadAllText("resultados/P200.PDF"));
            }
        }

        //----------------------------------------------------------------------
        [Fact]
        public void ErroDoTestadorInterrompeAMedidaQueERefeitaAposAInstrucao()
        {
            // Besides the IR reading, the tester file sets an error that the first measurement
            // must report.
            using (Ambiente amb = new Ambiente("ir=5000\nerro=5,-\n"))
            {
                amb.AbreForm1();
                CarregaEnsaio(amb, ResultadosConfig.GRAVA_TXT_CJ, string.Format(IR, 1, "True") + string.Format(SEM, "GB") + string.Format(SEM, "LC") + string.Format(SEM, "TF"));
                Inicia(amb, "E300");
                // After the error the instruction dialog opens; pressing Continuar repeats the
                // measurement, which then passes.
                FormInstrucao instrucao = amb.Aberto<FormInstrucao>();
                Assert.Contains("Erro durante a medida - Alimentação fora do intervalo", amb.Texto(amb.form.textoSaida));
                amb.NaTela(() => instrucao.buttonContinuar.PerformClick());
                string saida = EsperaTexto(amb, "Resultados gravados em:");
                Assert.Contains("Resultado final - APROVADO", saida);
                // With GRAVA_TXT_CJ the report goes to resultados/resultados.txt instead of a file
                // named after the identification.
                Assert.Contains("Resultado final: APROVADO", File.ReadAllText("resultados/resultados.txt"));
            }
        }

        //----------------------------------------------------------------------
        [Fact]
        public void FecharDuranteAMedidaAbreORefazerPendenteEFechaAoFimDoEnsaio()
        {
            using (Ambiente amb = new Ambiente("ir=1000\n"))
            {
                amb.AbreForm1();
                // refazReprovadas is true here, the last argument of CarregaEnsaio.
                CarregaEnsaio(amb, ResultadosConfig.GRAVA_TXT, string.Format(IR, 1, "True") + string.Format(SEM, "GB") + string.Format(SEM, "LC") + string.Format(SEM, "TF"), true);
                Inicia(amb, "F400");
                EsperaTexto(amb, "Realizando Medida1");
                // Close is sent while Medida1 is running; the IAsyncResult lets the test wait
                // until the Close call on the UI thread has returned.
                IAsyncResult fechamento = amb.form.BeginInvoke((MethodInvoker)amb.form.Close);
                FormRefazer refazer = null;
                // The wait is capped at 20 seconds, not the default 60.
                Ambiente.Espera(() => (refazer = Application.OpenForms.OfType<FormRefazer>().FirstOrDefault()) != null, 20);
                // Não is clicked through the dialog's own BeginInvoke, so it runs on the UI thread
                // without blocking the test.
                refazer.BeginInvoke((MethodInvoker)refazer.buttonNao.PerformClick);
                // The close completes only after the run ends; rsc/config then exists.
                Assert.True(fechamento.AsyncWaitHandle.WaitOne(20000));
                Assert.True(File.Exists("rsc/config"));
            }
        }
    }
}
