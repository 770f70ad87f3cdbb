/*
 * Dialog that edits the tester data held in the parent's config. The constructor copies each field
 * of pai.config.dadosTestador into a checkbox or text box. OK assigns the control values back to
 * that object's fields and closes. Cancel closes without writing anything.
 */
using System;
using System.Windows.Forms;

namespace CONTROLADOR
{
    public partial class FormDadosTestador : Form
    {
        private Form1 pai;

        public FormDadosTestador(Form1 pai)
        {
            InitializeComponent();
            this.pai = pai;
            DadosTestador dados = pai.config.dadosTestador;
            checkBoxMostrarRelatorio.Checked = dados.mostrarRelatorio;
            textBoxModelo.Text = dados.modelo;
            textBoxNumSerie.Text = dados.numSerie;
            textBoxCertCalibracao.Text = dados.certCalibracao;
            textBoxDataCalibracao.Text = dados.dataCalibracao;
            textBoxValidadeCalibracao.Text = dados.validadeCalibracao;
            textBoxOrgaoCalibrador.Text = dados.orgaoCalibrador;
        }

        //----------------------------------------------------------------------
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Every field is assigned exactly as typed, with no validation or parsing, so the
            // calibration dates stay free text.
            DadosTestador dados = pai.config.dadosTestador;
            dados.mostrarRelatorio = checkBoxMostrarRelatorio.Checked;
            dados.modelo = textBoxModelo.Text;
            dados.numSerie = textBoxNumSerie.Text;
            dados.certCalibracao = textBoxCertCalibracao.Text;
            dados.dataCalibracao = textBoxDataCalibracao.Text;
            dados.validadeCalibracao = textBoxValidadeCalibracao.Text;
            dados.orgaoCalibrador = textBoxOrgaoCalibrador.Text;
            Close();
        }

        //----------------------------------------------------------------------
        private void buttonCancelar_Click(object sender, EventArgs e)
        {
            // Closing here leaves the config object untouched, since the edits existed only in the
            // controls.
            Close();
        }
    }
}
