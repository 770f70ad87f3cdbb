/*
 * Reads results stored in the tester's memory through ResultadoEEPROM and checks their fields,
 * using the sample testador.txt copied to the test output folder as the simulated tester.
 * Positions 0, 1 and 2 hold an approved result, a failed one and an empty slot. The failed result
 * is then written with ResultadoTXT to check how memory results appear in the report.
 */
using System;
using System.IO;
using CONTROLADOR;
using Xunit;

namespace Testes
{
    public class ResultadosMemoriaTests
    {
        /// <summary>
        /// Runs the receive routine directly on the test thread and requires that it reports the
        /// transfer as finished.
        /// </summary>
        static ResultadoEEPROM Recebe(Ambiente amb, int pos)
        {
            ResultadoEEPROM r = new ResultadoEEPROM(amb.form, pos);
            r.threadRecebeResultados();
            Assert.True(r.recebimentoFinalizado);
            return r;
        }

        [Fact]
        public void ResultadosDaMemoriaSaoLidosEGravados()
        {
            // Unlike the other tests, the tester content comes from a sample file rather than a
            // literal.
            string exemplo = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "testador.txt"));
            using (Ambiente amb = new Ambiente(exemplo))
            {
                amb.AbreForm1();
                Resultado aprovado = Recebe(amb, 0).resultado;
                Assert.Equal("A001", aprovado.id);
                Assert.Equal(new DateTime(2026, 11, 3, 14, 25, 10), aprovado.data);
                Assert.True(aprovado.resultadoFinal);
                Assert.Equal(250000, aprovado.resultadoIR.medidas[0].r);
                Assert.Equal(1.5, aprovado.resultadoTF.medidas[0].i_p);
                Assert.Equal(4, aprovado.ordemTF);

                Resultado reprovado = Recebe(amb, 1).resultado;
                Assert.Equal("A002", reprovado.id);
                Assert.False(reprovado.resultadoFinal);
                Assert.Equal(2, reprovado.resultadoGB.quantMedidas);
                Assert.Equal(350, reprovado.resultadoGB.medidas[1].r);
                Assert.Equal(ResultadoMedidaGB.REPROVADO_RMAX, reprovado.resultadoGB.medidas[1].resultado);
                Assert.Equal(ResultadoMedidaIR.REPROVADO_RMIN, reprovado.resultadoIR.medidas[0].resultado);
                // Order 0 means the LC test was not part of this result.
                Assert.Equal(0, reprovado.ordemLC);

                ResultadoEEPROM vazio = Recebe(amb, 2);
                Assert.True(vazio.resultadoVazio);
                // An empty slot sets resultadoVazio and leaves resultado null.
                Assert.Null(vazio.resultado);
                // The empty slot also shows "Vazio" in the results box on the form, which is
                // polled.
                Ambiente.Espera(() => amb.Texto(amb.form.richTextBoxResultados).Contains("Vazio"));

                // gravaResultadoTXT returns the relative path it wrote, named after the result
                // identification.
                Assert.Equal("resultados/A002.txt", new ResultadoTXT(amb.form, reprovado).gravaResultadoTXT(false, null));
                string relatorio = File.ReadAllText("resultados/A002.txt");
                Assert.Contains("  Medida2: 10000mA 350mR REPROVADO acima RMAX", relatorio);
                Assert.Contains("  Medida1: 1.5MR REPROVADO abaixo RMIN", relatorio);
                Assert.Contains("Resultado final: REPROVADO", relatorio);
            }
        }
    }
}
