/*
 * Edits the company header data kept in the owner's config: a report flag plus five free-text
 * lines. The constructor loads them into the controls. OK copies the controls back onto
 * pai.config.dadosEmpresa and closes, while Cancel or Escape closes without writing.
 */
using System;
using System.Windows.Forms;

namespace CONTROLADOR
{
    public partial class FormDadosEmpresa : Form
    {
        private Form1 pai;

        public FormDadosEmpresa(Form1 pai)
        {
            InitializeComponent();
            this.pai = pai;
            DadosEmpresa dados = pai.config.dadosEmpresa;
            checkBoxMostrarRelatorio.Checked = dados.mostrarRelatorio;
            textBoxLinha1.Text = dados.linha1;
            textBoxLinha2.Text = dados.linha2;
            textBoxLinha3.Text = dados.linha3;
            textBoxLinha4.Text = dados.linha4;
            textBoxLinha5.Text = dados.linha5;
        }

        //----------------------------------------------------------------------
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Fetched again at click time rather than cached in the constructor, so OK writes to
            // whatever dadosEmpresa the config holds at that moment.
            DadosEmpresa dados = pai.config.dadosEmpresa;
            dados.mostrarRelatorio = checkBoxMostrarRelatorio.Checked;
            dados.linha1 = textBoxLinha1.Text;
            dados.linha2 = textBoxLinha2.Text;
            dados.linha3 = textBoxLinha3.Text;
            dados.linha4 = textBoxLinha4.Text;
            dados.linha5 = textBoxLinha5.Text;
            Close();
        }

        //----------------------------------------------------------------------
        private void buttonCancelar_Click(object sender, EventArgs e)
        {
            // Nothing is written, so edits in the text boxes are discarded.
            Close();
        }
    }
}
