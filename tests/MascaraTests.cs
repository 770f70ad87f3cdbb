/*
 * Tests Mascara, which maps identification patterns to test files, both alone and as loaded in
 * Form1. The first test shows matching by pattern: "?" takes exactly one character, so CX1 matches
 * C?1 while CX2 does not, and the five-character AB123 does not match AB??. Lookups with no match
 * return null, and the matched test file is expected in the same ensaios folder as the mask file.
 * The other tests check that a cancelled identification leaves a mask usable and that a malformed
 * file is rejected with a message box.
 */
using System.IO;
using System.Windows.Forms;
using CONTROLADOR;
using Xunit;

namespace Testes
{
    public class MascaraTests
    {
        [Fact]
        public void IDEscolheOEnsaioDaPrimeiraMascaraQueCoincide()
        {
            using (Ambiente amb = new Ambiente())
            {
                string arquivo = Path.Combine(amb.pasta, "ensaios", "linha.masc");
                File.WriteAllText(arquivo, "<mascaras><mascara><id>AB??</id><ensaio>motor.ens</ensaio></mascara>"
                    + "<mascara><id>C?1</id><ensaio>bomba.ens</ensaio></mascara></mascaras>");
                Mascara mascara = new Mascara();
                Assert.True(mascara.abrir(arquivo));
                Assert.True(mascara.carregada);
                // bomba.ens is expected inside the folder of the mask file.
                Assert.Equal(Path.Combine(amb.pasta, "ensaios", "bomba.ens"), mascara.analisaID("CX1"));
                Assert.Null(mascara.analisaID("CX2"));
                Assert.Null(mascara.analisaID("AB123"));
            }
        }

        [Fact]
        public void IdentificacaoCanceladaNaoImpedeOProximoEnsaioDaMascara()
        {
            using (Ambiente amb = new Ambiente("ir=5000\n"))
            {
                amb.AbreForm1();
                EnsaioTests.CarregaEnsaio(amb, ResultadosConfig.GRAVA_TXT, string.Format(EnsaioTests.IR, 1, "True") + string.Format(EnsaioTests.SEM, "GB") + string.Format(EnsaioTests.SEM, "LC") + string.Format(EnsaioTests.SEM, "TF"));
                string arquivo = Path.Combine(amb.pasta, "ensaios", "linha.masc");
                File.WriteAllText(arquivo, "<mascaras><mascara><id>AB??</id><ensaio>teste.ens</ensaio></mascara></mascaras>");
                // The mask is loaded on the UI thread after the test file, and its one pattern
                // points to that same file.
                Assert.True(amb.NaTela(() => amb.form.carregaMascara(arquivo)));

                amb.form.BeginInvoke((MethodInvoker)delegate () { amb.form.btnInicia.PerformClick(); });
                FormIdentificacao ident = amb.Aberto<FormIdentificacao>();
                amb.NaTela(() => ident.buttonCancelar.PerformClick());
                // Both the cancel flag being cleared and start being enabled are needed before the
                // next run can begin.
                Ambiente.Espera(() => amb.NaTela(() => !amb.form.cancelaEnsaio && amb.form.btnInicia.Enabled));

                // AB20 matches AB??, so the run uses teste.ens and saves AB20.txt.
                EnsaioTests.Inicia(amb, "AB20");
                EnsaioTests.EsperaTexto(amb, "Resultados gravados em: resultados/AB20.txt");
            }
        }

        [Fact]
        public void ArquivoMalformadoERecusado()
        {
            using (Ambiente amb = new Ambiente())
            {
                string arquivo = Path.Combine(amb.pasta, "ensaios", "ruim.masc");
                // The root element is never closed, so the XML cannot be parsed.
                File.WriteAllText(arquivo, "<mascaras><mascara><id>AB??</id></mascara>");
                Mascara mascara = new Mascara();
                // Starts as true so that the assert below proves abrir returned false.
                bool aberto = true;
                // FechaCaixas closes the error box that would otherwise block abrir, and returns
                // its title.
                Assert.Equal("Erro de leitura;", Ambiente.FechaCaixas(() => aberto = mascara.abrir(arquivo)));
                Assert.False(aberto);
                Assert.False(mascara.carregada);
            }
        }
    }
}
