/*
 * Asks whether a failed measurement should be redone and hands the answer to the parent through
 * pai.medidaRefaz, then clears pai.formRefazAberto and re-enables the parent. Sim answers yes.
 * Não, Esc and the close box all answer no, and respondido stops FormClosing from answering a
 * second time.
 */
using System;
using System.Windows.Forms;

namespace CONTROLADOR
{
    public partial class FormRefazer : Form
    {
        private Form1 pai;
        private bool respondido = false;

        public FormRefazer(Form1 pai)
        {
            InitializeComponent();
            this.pai = pai;
        }

        //----------------------------------------------------------------------
        // medidaRefaz is written before formRefazAberto is cleared, since the worker thread reads
        // it as soon as formRefazAberto goes false.
        private void responde(bool refaz)
        {
            respondido = true;
            pai.medidaRefaz = refaz;
            pai.formRefazAberto = false;
            pai.Enabled = true;
        }

        //----------------------------------------------------------------------
        private void buttonSim_Click(object sender, EventArgs e)
        {
            responde(true);
            Close();
        }

        //----------------------------------------------------------------------
        private void buttonNao_Click(object sender, EventArgs e)
        {
            responde(false);
            Close();
        }

        //----------------------------------------------------------------------
        private void FormRefazer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This is reached with respondido false only when the window is closed without a
            // button, and that is taken as no.
            if (!respondido) responde(false);
        }
    }
}
