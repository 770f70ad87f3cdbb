/*
 * About dialog whose constructor shows the owner's versao after "Versão "; OK, Enter or Escape
 * closes it.
 */
using System;
using System.Windows.Forms;

namespace CONTROLADOR
{
    public partial class AboutBox : Form
    {
        public AboutBox(Form1 pai)
        {
            InitializeComponent();
            // Runs after InitializeComponent so it replaces the designer's placeholder text.
            labelVersao.Text = "Versão " + pai.versao;
        }

        //----------------------------------------------------------------------
        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
