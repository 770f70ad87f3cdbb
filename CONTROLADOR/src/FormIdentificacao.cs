/*
 * Dialog that asks for the test ID, operator, temperature and humidity, pre-filled from the
 * constructor arguments. OK copies the four texts into the parent's idPreenchido,
 * operadorPreenchido, temperaturaPreenchida and umidadePreenchida. Every other way of closing
 * (Cancel, Esc through CancelButton, or the window's close box) goes through cancela and sets
 * pai.cancelaEnsaio. The respondido flag stops FormClosing from cancelling again once a button has
 * handled the answer.
 */
using System;
using System.Windows.Forms;

namespace CONTROLADOR
{
    public partial class FormIdentificacao : Form
    {
        private Form1 pai;
        private bool respondido = false;

        public FormIdentificacao(Form1 pai, string id, string operador, string temperatura, string umidade)
        {
            InitializeComponent();
            this.pai = pai;
            textBoxId.Text = id;
            textBoxOperador.Text = operador;
            textBoxTemperatura.Text = temperatura;
            textBoxUmidade.Text = umidade;
        }

        //----------------------------------------------------------------------
        private void FormIdentificacao_Shown(object sender, EventArgs e)
        {
            // Selecting the whole ID lets the operator type a new one straight over the pre-filled
            // value.
            textBoxId.Focus();
            textBoxId.SelectAll();
        }

        //----------------------------------------------------------------------
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // This is set before Close because Close raises FormClosing, which would otherwise
            // mark the test as cancelled even after OK.
            respondido = true;
            pai.idPreenchido = textBoxId.Text;
            pai.operadorPreenchido = textBoxOperador.Text;
            pai.temperaturaPreenchida = textBoxTemperatura.Text;
            pai.umidadePreenchida = textBoxUmidade.Text;
            Close();
        }

        //----------------------------------------------------------------------
        private void buttonCancelar_Click(object sender, EventArgs e)
        {
            cancela();
            Close();
        }

        //----------------------------------------------------------------------
        private void FormIdentificacao_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!respondido) cancela();
        }

        //----------------------------------------------------------------------
        private void cancela()
        {
            respondido = true;
            pai.cancelaEnsaio = true;
        }
    }
}
