namespace CONTROLADOR
{
    partial class FormIdentificacao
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
            this.labelId = new System.Windows.Forms.Label();
            this.textBoxId = new System.Windows.Forms.TextBox();
            this.labelOperador = new System.Windows.Forms.Label();
            this.textBoxOperador = new System.Windows.Forms.TextBox();
            this.labelTemperatura = new System.Windows.Forms.Label();
            this.textBoxTemperatura = new System.Windows.Forms.TextBox();
            this.labelUmidade = new System.Windows.Forms.Label();
            this.textBoxUmidade = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelId
            // 
            this.labelId.AutoSize = true;
            this.labelId.Location = new System.Drawing.Point(12, 15);
            this.labelId.Name = "labelId";
            this.labelId.Size = new System.Drawing.Size(70, 13);
            this.labelId.TabIndex = 0;
            this.labelId.Text = "Identificação";
            // 
            // textBoxId
            // 
            this.textBoxId.Location = new System.Drawing.Point(100, 12);
            this.textBoxId.Name = "textBoxId";
            this.textBoxId.Size = new System.Drawing.Size(200, 20);
            this.textBoxId.TabIndex = 1;
            // 
            // labelOperador
            // 
            this.labelOperador.AutoSize = true;
            this.labelOperador.Location = new System.Drawing.Point(12, 41);
            this.labelOperador.Name = "labelOperador";
            this.labelOperador.Size = new System.Drawing.Size(51, 13);
            this.labelOperador.TabIndex = 2;
            this.labelOperador.Text = "Operador";
            // 
            // textBoxOperador
            // 
            this.textBoxOperador.Location = new System.Drawing.Point(100, 38);
            this.textBoxOperador.Name = "textBoxOperador";
            this.textBoxOperador.Size = new System.Drawing.Size(200, 20);
            this.textBoxOperador.TabIndex = 3;
            // 
            // labelTemperatura
            // 
            this.labelTemperatura.AutoSize = true;
            this.labelTemperatura.Location = new System.Drawing.Point(12, 67);
            this.labelTemperatura.Name = "labelTemperatura";
            this.labelTemperatura.Size = new System.Drawing.Size(67, 13);
            this.labelTemperatura.TabIndex = 4;
            this.labelTemperatura.Text = "Temperatura";
            // 
            // textBoxTemperatura
            // 
            this.textBoxTemperatura.Location = new System.Drawing.Point(100, 64);
            this.textBoxTemperatura.Name = "textBoxTemperatura";
            this.textBoxTemperatura.Size = new System.Drawing.Size(200, 20);
            this.textBoxTemperatura.TabIndex = 5;
            // 
            // labelUmidade
            // 
            this.labelUmidade.AutoSize = true;
            this.labelUmidade.Location = new System.Drawing.Point(12, 93);
            this.labelUmidade.Name = "labelUmidade";
            this.labelUmidade.Size = new System.Drawing.Size(49, 13);
            this.labelUmidade.TabIndex = 6;
            this.labelUmidade.Text = "Umidade";
            // 
            // textBoxUmidade
            // 
            this.textBoxUmidade.Location = new System.Drawing.Point(100, 90);
            this.textBoxUmidade.Name = "textBoxUmidade";
            this.textBoxUmidade.Size = new System.Drawing.Size(200, 20);
            this.textBoxUmidade.TabIndex = 7;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(144, 126);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancelar
            // 
            this.buttonCancelar.Location = new System.Drawing.Point(225, 126);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new System.Drawing.Size(75, 23);
            this.buttonCancelar.TabIndex = 9;
            this.buttonCancelar.Text = "Cancelar";
            this.buttonCancelar.UseVisualStyleBackColor = true;
            this.buttonCancelar.Click += new System.EventHandler(this.buttonCancelar_Click);
            // 
            // FormIdentificacao
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancelar;
            this.ClientSize = new System.Drawing.Size(312, 161);
            this.Controls.Add(this.labelId);
            this.Controls.Add(this.textBoxId);
            this.Controls.Add(this.labelOperador);
            this.Controls.Add(this.textBoxOperador);
            this.Controls.Add(this.labelTemperatura);
            this.Controls.Add(this.textBoxTemperatura);
            this.Controls.Add(this.labelUmidade);
            this.Controls.Add(this.textBoxUmidade);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormIdentificacao";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Identificação";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormIdentificacao_FormClosing);
            this.Shown += new System.EventHandler(this.FormIdentificacao_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelId;
        public System.Windows.Forms.TextBox textBoxId;
        private System.Windows.Forms.Label labelOperador;
        public System.Windows.Forms.TextBox textBoxOperador;
        private System.Windows.Forms.Label labelTemperatura;
        public System.Windows.Forms.TextBox textBoxTemperatura;
        private System.Windows.Forms.Label labelUmidade;
        public System.Windows.Forms.TextBox textBoxUmidade;
        public System.Windows.Forms.Button buttonOK;
        public System.Windows.Forms.Button buttonCancelar;
    }
}
