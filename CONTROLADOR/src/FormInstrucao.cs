/*
 * Shows a read-only instruction text and reports the operator's choice to the parent. Continuar
 * sets pai.continuaEnsaio, while Cancelar or closing the window any other way sets
 * pai.cancelaEnsaio. Both paths re-enable the parent form.
 */
using System;
using System.Windows.Forms;

namespace CONTROLADOR
{
    public partial class FormInstrucao : Form
    {
        private Form1 pai;
        private bool respondido = false;

        public FormInstrucao(Form1 pai, string titulo, string instrucao)
        {
            InitializeComponent();
            this.pai = pai;
            Text = titulo;
            // Converting to \n first and then to \r\n keeps existing CRLF pairs from doubling:
            // "a\nb\r\nc" becomes "a\nb\nc" and then "a\r\nb\r\nc". A null text leaves the box
            // empty.
            if (instrucao != null)
                textBoxInstrucao.Text = instrucao.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        //----------------------------------------------------------------------
        private void responde(bool continua)
        {
            respondido = true;
            if (continua)
                pai.continuaEnsaio = true;
            else
                pai.cancelaEnsaio = true;
            pai.Enabled = true;
        }

        //----------------------------------------------------------------------
        private void buttonContinuar_Click(object sender, EventArgs e)
        {
            responde(true);
            Close();
        }

        //----------------------------------------------------------------------
        private void buttonCancelar_Click(object sender, EventArgs e)
        {
            responde(false);
            Close();
        }

        //----------------------------------------------------------------------
        private void FormInstrucao_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window without a button counts as cancelling.
            if (!respondido) responde(false);
        }
    }
}
