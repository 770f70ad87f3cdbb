/*
 * Checks that client data confirmed in FormDadosCliente is written by Config.Gravar while a
 * cancelled edit is dropped, by reading the saved configuration back into a new Config.
 */
using CONTROLADOR;
using Xunit;

namespace Testes
{
    public class DadosTests
    {
        [Fact]
        public void DadosDoClienteConfirmadosSaoGravadosECanceladosNao()
        {
            using (Ambiente amb = new Ambiente())
            {
                Form1 form = amb.AbreForm1();
                // Both dialogs are built and clicked in one UI-thread call, so their controls are
                // touched only by the thread that owns them.
                amb.NaTela(() =>
                {
                    FormDadosCliente dados = new FormDadosCliente(form);
                    dados.Show();
                    dados.checkBoxMostrarRelatorio.Checked = true;
                    dados.textBoxNome.Text = "Hospital Central";
                    dados.textBoxEndereco.Text = "Rua A, 10";
                    dados.buttonOK.PerformClick();

                    // The second dialog sets only a new name and is cancelled, so the saved name
                    // must still be the first one.
                    dados = new FormDadosCliente(form);
                    dados.Show();
                    dados.textBoxNome.Text = "Outro";
                    dados.buttonCancelar.PerformClick();
                });
                Assert.Equal(1, form.config.Gravar());

                // A separate Config reads the file again, so the asserts test what was saved, not
                // what is still held in memory.
                Config lida = new Config(form);
                Assert.Equal(1, lida.Carregar());
                Assert.True(lida.dadosCliente.mostrarRelatorio);
                Assert.Equal("Hospital Central", lida.dadosCliente.nome);
                Assert.Equal("Rua A, 10", lida.dadosCliente.endereco);
            }
        }
    }
}
