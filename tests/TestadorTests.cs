/*
 * Tests the link with the simulated tester: Form1 start-up status, disconnect and reconnect from
 * the menu, and the configuration saved on closing. Two tests use Comunicacao without a form to
 * follow a measurement through its replies: in progress, updates, then a final value or a cancel
 * with an error code. The tester file text sets the version, serial number, readings or error the
 * asserts expect.
 */
using System.Collections.Generic;
using System.IO;
using CONTROLADOR;
using Xunit;

namespace Testes
{
    public class TestadorTests
    {
        //----------------------------------------------------------------------
        [Fact]
        public void Form1AbreComOTestadorDetectadoEGravaConfigAoFechar()
        {
            // Version 210 and serial 4321 are shown as "Firmware: 2.10" and "ID: 4321" in the
            // status text.
            using (Ambiente amb = new Ambiente("versao=210\nnumSerie=4321\n"))
            {
                Form1 form = amb.AbreForm1();
                Assert.Equal("Porta USB aberta: Dispositivo detectado. ID: 4321. Firmware: 2.10.", amb.NaTela(() => form.toolStripStatusLabel1.Text));
                Assert.Equal("Nenhum arquivo de ensaio ou máscara carregado", amb.NaTela(() => form.toolStripStatusLabel2.Text));

                amb.NaTela(() => form.MenuEnsaio.DropDownItems["menuBtnDesconectar"].PerformClick());
                // The status label is polled until it reads "Desconectado".
                Ambiente.Espera(() => amb.NaTela(() => form.toolStripStatusLabel1.Text) == "Desconectado");
                Assert.False(form.comunicacao.usbConectada);
                amb.NaTela(() => form.MenuEnsaio.DropDownItems["menuBtnConectar"].PerformClick());
                Assert.StartsWith("Porta USB aberta: Dispositivo detectado.", amb.NaTela(() => form.toolStripStatusLabel1.Text));
                // Disposing here closes Form1 so that rsc/config can be checked inside the using;
                // the using's own Dispose then finds form null.
                amb.Dispose();
                Assert.True(File.Exists("rsc/config"));
            }
        }

        //----------------------------------------------------------------------
        [Fact]
        public void MedidaIRPassaPorAndamentoEAtualizacaoAteALeituraFinal()
        {
            using (new Ambiente("ir=2500\n"))
            {
                // No Form1 is opened here, so Comunicacao gets null.
                Comunicacao com = new Comunicacao(null);
                // Connecting registers device added and removed events; the next asserts check
                // that both are set.
                com.conectarUSB(true);
                Assert.NotNull(com.usb.deviceAddedEvent);
                Assert.NotNull(com.usb.deviceRemovedEvent);
                Assert.True(com.enviaMedidaIR(1, 100000001, 2000, 0));
                List<int> respostas = new List<int>();
                int r = 0;
                // Polls every 200 ms until RetErroSemErro, with at most 50 replies, about 10
                // seconds.
                do
                {
                    System.Threading.Thread.Sleep(200);
                    respostas.Add(com.solicitaRespostaIR(ref r, 3));
                } while (respostas[respostas.Count - 1] != ComunicaPC.RetErroSemErro && respostas.Count < 50);
                Assert.Equal(ComunicaPC.RetErroMedidaEmAndamento, respostas[0]);
                Assert.Contains((int)ComunicaPC.RetErroAtualiza, respostas);
                Assert.Equal(ComunicaPC.RetErroSemErro, respostas[respostas.Count - 1]);
                // The final reading equals the "ir=2500" value in the tester file.
                Assert.Equal(2500, r);
            }
        }

        //----------------------------------------------------------------------
        [Fact]
        public void ErroDoTestadorDefineCodErroRecebido()
        {
            using (new Ambiente("erro=4\n"))
            {
                Comunicacao com = new Comunicacao(null);
                com.conectarUSB(true);
                Assert.True(com.enviaMedidaGB(5));
                double i = 0;
                int r = 0;
                // The first poll reports the measurement in progress; the next returns a cancel,
                // and codErroRecebido holds the 4 from "erro=4".
                Assert.Equal(ComunicaPC.RetErroMedidaEmAndamento, com.solicitaRespostaGB(ref i, ref r, 3));
                Assert.Equal(ComunicaPC.RetErroCancelaMed, com.solicitaRespostaGB(ref i, ref r, 3));
                Assert.Equal(4, com.codErroRecebido);
            }
        }
    }
}
