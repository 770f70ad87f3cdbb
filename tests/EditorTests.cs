/*
 * Checks that test files written by the editor's ArquivoEnsaio are read correctly by the
 * controller's XMLEnsaio and that opening and saving again gives the same bytes. xUnit builds a
 * new instance for each test, so the constructor gives every test an empty temp folder and Dispose
 * deletes it with its contents. exemplo builds the shared Ensaio, with values offset by the
 * measurement index so that a field copied into the wrong place fails an assert.
 */
using System;
using System.IO;
using editor;
using Xunit;

namespace Testes
{
    //----------------------------------------------------------------------
    // Arquivos de ensaio gravados pelo editor (ArquivoEnsaio), sem abrir janelas.
    //----------------------------------------------------------------------
    public class EditorTests : IDisposable
    {
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "testes-editor", Guid.NewGuid().ToString("N"));

        public EditorTests()
        {
            Directory.CreateDirectory(pasta);
        }

        public void Dispose()
        {
            Directory.Delete(pasta, true);
        }

        // Os quatro testes, duas medidas em cada, nenhum valor padrão
        private static Ensaio exemplo()
        {
            Ensaio e = new Ensaio
            {
                modelo = "Motor X", referencia = "REF-7", refazReprovadas = true, abrirIDAuto = true,
                tipoPA = "BF", classeProt = "II", rede = "CND",
                opcaoGravacao = CONTROLADOR.ResultadosConfig.GRAVA_TXT_CJ, arquivoResultados = "lote.txt",
                diretorioResultados = "/tmp/resultados", pdfMostraConfig = true, pdfMostraInstru = true, pdfImprime = true
            };
            // The four orders are all different, so the assert on 2, 1, 4, 3 catches swapped
            // sections.
            e.configIR.ordem = 2;
            e.configGB.ordem = 1;
            e.configLC.ordem = 4;
            e.configTF.ordem = 3;
            e.configTF.formaControle = 1;
            for (int i = 1; i <= 2; i++)
            {
                // The instruction holds "<", ">" and "&", which must be escaped in XML and
                // restored on reading; for i = 2 it reads back as "Isolação <2> & cabo".
                e.configIR.medidas.Add(new ConfigMedidaIR { inicio = false, instrucao = "Isolação <" + i + "> & cabo", tipo = i, tempo = 10 + i, r_max = 200000 + i, r_min = 6000 + i });
                e.configGB.medidas.Add(new ConfigMedidaGB { inicio = false, instrucao = "Terra " + i, r_max = 250 + i, r_min = 10 + i, tempo = 7 + i });
                // Offsets give distinct values, e.g. tempo2 for the second LC measurement is 20 +
                // 2 = 22, as checked after reading.
                e.configLC.medidas.Add(new ConfigMedidaLC { inicio = false, instrucao = "Fuga " + i, metodo = i, local = 2 + i, tempo1 = 4 + i, tempo2 = 20 + i, i_max = 900 + i, i_min = 5 + i });
                // For i = 2, limite_pi is 600 + 2 = 602, the value the first test expects.
                e.configTF.medidas.Add(new ConfigMedidaTF { inicio = false, instrucao = "Funcional " + i, tempo = 30 + i, v_max = 230 + i, v_min = 100 + i,
                    i_max = 800 + i, i_min = 50 + i, p_max = 700 + i, p_min = 60 + i, limite_v = 300 + i, limite_pi = 600 + i });
            }
            return e;
        }

        [Fact]
        public void GravadoPeloEditorLidoPeloControlador()
        {
            string nome = Path.Combine(pasta, "ensaio.ens");
            ArquivoEnsaio.gravar(exemplo(), nome);
            CONTROLADOR.ConfigEnsaio c = new CONTROLADOR.ConfigEnsaio();

            // The controller's reader fills c in place and returns true when the file was read.
            Assert.True(CONTROLADOR.XMLEnsaio.abrirXML(c, nome, null));
            Assert.Equal(new[] { "Motor X", "REF-7", "BF", "II", "CND" },
                new[] { c.tipo, c.gravacaoResultados.referencia, c.equipSobTestePA, c.equipSobTesteClasseProt, c.equipSobTesteRede });
            Assert.True(c.opcaoRefazerReprovadas && c.opcaoAbrirIDAuto);
            // The controller keeps orders and counts as bytes, so the expected arrays are byte
            // arrays too.
            Assert.Equal(new byte[] { 2, 1, 4, 3 }, new[] { c.ordemIR, c.ordemGB, c.ordemLC, c.ordemTF });
            Assert.Equal(new byte[] { 2, 2, 2, 2 }, new[] { c.configIR.num_medidas, c.configGB.num_medidas, c.configLC.num_medidas, c.configTF.num_medidas });
            Assert.Equal("Isolação <2> & cabo", c.configIR.medidas[1].instrucao);
            // The first measurement has i = 1, so r_max is 200000 + 1.
            Assert.Equal(200001, c.configIR.medidas[0].r_max);
            Assert.False(c.configGB.medidas[1].inicio);
            Assert.Equal(22, c.configLC.medidas[1].tempo2);
            Assert.Equal(602, c.configTF.medidas[1].limite_pi);
            Assert.Equal(1, c.configTF.formaControle);
            Assert.Equal(CONTROLADOR.ResultadosConfig.GRAVA_TXT_CJ, c.gravacaoResultados.opcaoGravacao);
            Assert.Equal("lote.txt", c.gravacaoResultados.arquivoResultados);
            Assert.Equal("/tmp/resultados", c.gravacaoResultados.diretorioResultados);
            Assert.True(c.gravacaoResultados.PDFmostraConfig && c.gravacaoResultados.PDFmostraInstru && c.gravacaoResultados.PDFImprime);
        }

        [Fact]
        public void AbertoESalvoDeNovoSemMudanca()
        {
            string original = Path.Combine(pasta, "original.ens");
            string copia = Path.Combine(pasta, "copia.ens");
            // As medidas de um ensaio que não é executado (ordem 0) também são lidas
            Ensaio e = exemplo();
            e.configTF.ordem = 0;
            ArquivoEnsaio.gravar(e, original);

            // Byte equality needs every field, escaping and element order to survive one read and
            // one write.
            ArquivoEnsaio.gravar(ArquivoEnsaio.abrir(original), copia);

            Assert.Equal(File.ReadAllBytes(original), File.ReadAllBytes(copia));
        }
    }
}
