/*
 * Edits the customer data kept in the owner's config. The constructor copies the report flag, name
 * and address into the controls. OK assigns the control values to the dadosCliente taken from
 * pai.config and closes, while Cancel or Escape closes without assigning anything.
 */
using System;
using System.Windows.Forms;

namespace CONTROLADOR
{
    public partial class FormDadosCliente : Form
    {
        /// <summary>
        /// Kept so buttonOK_Click can reach the config after construction.
        /// </summary>
        private Form1 pai;

        public FormDadosCliente(Form1 pai)
        {
            InitializeComponent();
            this.pai = pai;
            DadosCliente dados = pai.config.dadosCliente;
            checkBoxMostrarRelatorio.Checked = dados.mostrarRelatorio;
            textBoxNome.Text = dados.nome;
            textBoxEndereco.Text = dados.endereco;
        }

        //----------------------------------------------------------------------
        private void buttonOK_Click(object sender, EventArgs e)
        {
            DadosCliente dados = pai.config.dadosCliente;
            dados.mostrarRelatorio = checkBoxMostrarRelatorio.Checked;
            dados.nome = textBoxNome.Text;
            dados.endereco = textBoxEndereco.Text;
            Close();
        }

        //----------------------------------------------------------------------
        private void buttonCancelar_Click(object sender, EventArgs e)
        {
            // Nothing is assigned here, so text typed into the boxes is dropped.
            Close();
        }
    }
}
