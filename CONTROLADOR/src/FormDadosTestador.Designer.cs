namespace CONTROLADOR
{
    partial class FormDadosTestador
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkBoxMostrarRelatorio = new System.Windows.Forms.CheckBox();
            this.labelModelo = new System.Windows.Forms.Label();
            this.textBoxModelo = new System.Windows.Forms.TextBox();
            this.labelNumSerie = new System.Windows.Forms.Label();
            this.textBoxNumSerie = new System.Windows.Forms.TextBox();
            this.labelCertCalibracao = new System.Windows.Forms.Label();
            this.textBoxCertCalibracao = new System.Windows.Forms.TextBox();
            this.labelDataCalibracao = new System.Windows.Forms.Label();
            this.textBoxDataCalibracao = new System.Windows.Forms.TextBox();
            this.labelValidadeCalibracao = new System.Windows.Forms.Label();
            this.textBoxValidadeCalibracao = new System.Windows.Forms.TextBox();
            this.labelOrgaoCalibrador = new System.Windows.Forms.Label();
            this.textBoxOrgaoCalibrador = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxMostrarRelatorio
            // 
            this.checkBoxMostrarRelatorio.AutoSize = true;
            this.checkBoxMostrarRelatorio.Location = new System.Drawing.Point(12, 12);
            this.checkBoxMostrarRelatorio.Name = "checkBoxMostrarRelatorio";
            this.checkBoxMostrarRelatorio.Size = new System.Drawing.Size(127, 17);
            this.checkBoxMostrarRelatorio.TabIndex = 0;
            this.checkBoxMostrarRelatorio.Text = "Mostrar no relatório";
            this.checkBoxMostrarRelatorio.UseVisualStyleBackColor = true;
            // 
            // labelModelo
            // 
            this.labelModelo.AutoSize = true;
            this.labelModelo.Location = new System.Drawing.Point(12, 44);
            this.labelModelo.Name = "labelModelo";
            this.labelModelo.Size = new System.Drawing.Size(42, 13);
            this.labelModelo.TabIndex = 1;
            this.labelModelo.Text = "Modelo";
            // 
            // textBoxModelo
            // 
            this.textBoxModelo.Location = new System.Drawing.Point(160, 41);
            this.textBoxModelo.Name = "textBoxModelo";
            this.textBoxModelo.Size = new System.Drawing.Size(260, 20);
            this.textBoxModelo.TabIndex = 2;
            // 
            // labelNumSerie
            // 
            this.labelNumSerie.AutoSize = true;
            this.labelNumSerie.Location = new System.Drawing.Point(12, 70);
            this.labelNumSerie.Name = "labelNumSerie";
            this.labelNumSerie.Size = new System.Drawing.Size(84, 13);
            this.labelNumSerie.TabIndex = 3;
            this.labelNumSerie.Text = "Número de série";
            // 
            // textBoxNumSerie
            // 
            this.textBoxNumSerie.Location = new System.Drawing.Point(160, 67);
            this.textBoxNumSerie.Name = "textBoxNumSerie";
            this.textBoxNumSerie.Size = new System.Drawing.Size(260, 20);
            this.textBoxNumSerie.TabIndex = 4;
            // 
            // labelCertCalibracao
            // 
            this.labelCertCalibracao.AutoSize = true;
            this.labelCertCalibracao.Location = new System.Drawing.Point(12, 96);
            this.labelCertCalibracao.Name = "labelCertCalibracao";
            this.labelCertCalibracao.Size = new System.Drawing.Size(128, 13);
            this.labelCertCalibracao.TabIndex = 5;
            this.labelCertCalibracao.Text = "Certificado de calibração";
            // 
            // textBoxCertCalibracao
            // 
            this.textBoxCertCalibracao.Location = new System.Drawing.Point(160, 93);
            this.textBoxCertCalibracao.Name = "textBoxCertCalibracao";
            this.textBoxCertCalibracao.Size = new System.Drawing.Size(260, 20);
            this.textBoxCertCalibracao.TabIndex = 6;
            // 
            // labelDataCalibracao
            // 
            this.labelDataCalibracao.AutoSize = true;
            this.labelDataCalibracao.Location = new System.Drawing.Point(12, 122);
            this.labelDataCalibracao.Name = "labelDataCalibracao";
            this.labelDataCalibracao.Size = new System.Drawing.Size(95, 13);
            this.labelDataCalibracao.TabIndex = 7;
            this.labelDataCalibracao.Text = "Data da calibração";
            // 
            // textBoxDataCalibracao
            // 
            this.textBoxDataCalibracao.Location = new System.Drawing.Point(160, 119);
            this.textBoxDataCalibracao.Name = "textBoxDataCalibracao";
            this.textBoxDataCalibracao.Size = new System.Drawing.Size(260, 20);
            this.textBoxDataCalibracao.TabIndex = 8;
            // 
            // labelValidadeCalibracao
            // 
            this.labelValidadeCalibracao.AutoSize = true;
            this.labelValidadeCalibracao.Location = new System.Drawing.Point(12, 148);
            this.labelValidadeCalibracao.Name = "labelValidadeCalibracao";
            this.labelValidadeCalibracao.Size = new System.Drawing.Size(115, 13);
            this.labelValidadeCalibracao.TabIndex = 9;
            this.labelValidadeCalibracao.Text = "Validade da calibração";
            // 
            // textBoxValidadeCalibracao
            // 
            this.textBoxValidadeCalibracao.Location = new System.Drawing.Point(160, 145);
            this.textBoxValidadeCalibracao.Name = "textBoxValidadeCalibracao";
            this.textBoxValidadeCalibracao.Size = new System.Drawing.Size(260, 20);
            this.textBoxValidadeCalibracao.TabIndex = 10;
            // 
            // labelOrgaoCalibrador
            // 
            this.labelOrgaoCalibrador.AutoSize = true;
            this.labelOrgaoCalibrador.Location = new System.Drawing.Point(12, 174);
            this.labelOrgaoCalibrador.Name = "labelOrgaoCalibrador";
            this.labelOrgaoCalibrador.Size = new System.Drawing.Size(86, 13);
            this.labelOrgaoCalibrador.TabIndex = 11;
            this.labelOrgaoCalibrador.Text = "Órgão calibrador";
            // 
            // textBoxOrgaoCalibrador
            // 
            this.textBoxOrgaoCalibrador.Location = new System.Drawing.Point(160, 171);
            this.textBoxOrgaoCalibrador.Name = "textBoxOrgaoCalibrador";
            this.textBoxOrgaoCalibrador.Size = new System.Drawing.Size(260, 20);
            this.textBoxOrgaoCalibrador.TabIndex = 12;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(264, 207);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancelar
            // 
            this.buttonCancelar.Location = new System.Drawing.Point(345, 207);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new System.Drawing.Size(75, 23);
            this.buttonCancelar.TabIndex = 14;
            this.buttonCancelar.Text = "Cancelar";
            this.buttonCancelar.UseVisualStyleBackColor = true;
            this.buttonCancelar.Click += new System.EventHandler(this.buttonCancelar_Click);
            // 
            // FormDadosTestador
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancelar;
            this.ClientSize = new System.Drawing.Size(432, 242);
            this.Controls.Add(this.checkBoxMostrarRelatorio);
            this.Controls.Add(this.labelModelo);
            this.Controls.Add(this.textBoxModelo);
            this.Controls.Add(this.labelNumSerie);
            this.Controls.Add(this.textBoxNumSerie);
            this.Controls.Add(this.labelCertCalibracao);
            this.Controls.Add(this.textBoxCertCalibracao);
            this.Controls.Add(this.labelDataCalibracao);
            this.Controls.Add(this.textBoxDataCalibracao);
            this.Controls.Add(this.labelValidadeCalibracao);
            this.Controls.Add(this.textBoxValidadeCalibracao);
            this.Controls.Add(this.labelOrgaoCalibrador);
            this.Controls.Add(this.textBoxOrgaoCalibrador);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDadosTestador";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dados do testador";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.CheckBox checkBoxMostrarRelatorio;
        private System.Windows.Forms.Label labelModelo;
        public System.Windows.Forms.TextBox textBoxModelo;
        private System.Windows.Forms.Label labelNumSerie;
        public System.Windows.Forms.TextBox textBoxNumSerie;
        private System.Windows.Forms.Label labelCertCalibracao;
        public System.Windows.Forms.TextBox textBoxCertCalibracao;
        private System.Windows.Forms.Label labelDataCalibracao;
        public System.Windows.Forms.TextBox textBoxDataCalibracao;
        private System.Windows.Forms.Label labelValidadeCalibracao;
        public System.Windows.Forms.TextBox textBoxValidadeCalibracao;
        private System.Windows.Forms.Label labelOrgaoCalibrador;
        public System.Windows.Forms.TextBox textBoxOrgaoCalibrador;
        public System.Windows.Forms.Button buttonOK;
        public System.Windows.Forms.Button buttonCancelar;
    }
}
