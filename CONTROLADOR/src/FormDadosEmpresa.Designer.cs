namespace CONTROLADOR
{
    partial class FormDadosEmpresa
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
            this.labelLinha1 = new System.Windows.Forms.Label();
            this.textBoxLinha1 = new System.Windows.Forms.TextBox();
            this.labelLinha2 = new System.Windows.Forms.Label();
            this.textBoxLinha2 = new System.Windows.Forms.TextBox();
            this.labelLinha3 = new System.Windows.Forms.Label();
            this.textBoxLinha3 = new System.Windows.Forms.TextBox();
            this.labelLinha4 = new System.Windows.Forms.Label();
            this.textBoxLinha4 = new System.Windows.Forms.TextBox();
            this.labelLinha5 = new System.Windows.Forms.Label();
            this.textBoxLinha5 = new System.Windows.Forms.TextBox();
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
            // labelLinha1
            // 
            this.labelLinha1.AutoSize = true;
            this.labelLinha1.Location = new System.Drawing.Point(12, 44);
            this.labelLinha1.Name = "labelLinha1";
            this.labelLinha1.Size = new System.Drawing.Size(42, 13);
            this.labelLinha1.TabIndex = 1;
            this.labelLinha1.Text = "Linha 1";
            // 
            // textBoxLinha1
            // 
            this.textBoxLinha1.Location = new System.Drawing.Point(70, 41);
            this.textBoxLinha1.Name = "textBoxLinha1";
            this.textBoxLinha1.Size = new System.Drawing.Size(350, 20);
            this.textBoxLinha1.TabIndex = 2;
            // 
            // labelLinha2
            // 
            this.labelLinha2.AutoSize = true;
            this.labelLinha2.Location = new System.Drawing.Point(12, 70);
            this.labelLinha2.Name = "labelLinha2";
            this.labelLinha2.Size = new System.Drawing.Size(42, 13);
            this.labelLinha2.TabIndex = 3;
            this.labelLinha2.Text = "Linha 2";
            // 
            // textBoxLinha2
            // 
            this.textBoxLinha2.Location = new System.Drawing.Point(70, 67);
            this.textBoxLinha2.Name = "textBoxLinha2";
            this.textBoxLinha2.Size = new System.Drawing.Size(350, 20);
            this.textBoxLinha2.TabIndex = 4;
            // 
            // labelLinha3
            // 
            this.labelLinha3.AutoSize = true;
            this.labelLinha3.Location = new System.Drawing.Point(12, 96);
            this.labelLinha3.Name = "labelLinha3";
            this.labelLinha3.Size = new System.Drawing.Size(42, 13);
            this.labelLinha3.TabIndex = 5;
            this.labelLinha3.Text = "Linha 3";
            // 
            // textBoxLinha3
            // 
            this.textBoxLinha3.Location = new System.Drawing.Point(70, 93);
            this.textBoxLinha3.Name = "textBoxLinha3";
            this.textBoxLinha3.Size = new System.Drawing.Size(350, 20);
            this.textBoxLinha3.TabIndex = 6;
            // 
            // labelLinha4
            // 
            this.labelLinha4.AutoSize = true;
            this.labelLinha4.Location = new System.Drawing.Point(12, 122);
            this.labelLinha4.Name = "labelLinha4";
            this.labelLinha4.Size = new System.Drawing.Size(42, 13);
            this.labelLinha4.TabIndex = 7;
            this.labelLinha4.Text = "Linha 4";
            // 
            // textBoxLinha4
            // 
            this.textBoxLinha4.Location = new System.Drawing.Point(70, 119);
            this.textBoxLinha4.Name = "textBoxLinha4";
            this.textBoxLinha4.Size = new System.Drawing.Size(350, 20);
            this.textBoxLinha4.TabIndex = 8;
            // 
            // labelLinha5
            // 
            this.labelLinha5.AutoSize = true;
            this.labelLinha5.Location = new System.Drawing.Point(12, 148);
            this.labelLinha5.Name = "labelLinha5";
            this.labelLinha5.Size = new System.Drawing.Size(42, 13);
            this.labelLinha5.TabIndex = 9;
            this.labelLinha5.Text = "Linha 5";
            // 
            // textBoxLinha5
            // 
            this.textBoxLinha5.Location = new System.Drawing.Point(70, 145);
            this.textBoxLinha5.Name = "textBoxLinha5";
            this.textBoxLinha5.Size = new System.Drawing.Size(350, 20);
            this.textBoxLinha5.TabIndex = 10;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(264, 181);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancelar
            // 
            this.buttonCancelar.Location = new System.Drawing.Point(345, 181);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new System.Drawing.Size(75, 23);
            this.buttonCancelar.TabIndex = 12;
            this.buttonCancelar.Text = "Cancelar";
            this.buttonCancelar.UseVisualStyleBackColor = true;
            this.buttonCancelar.Click += new System.EventHandler(this.buttonCancelar_Click);
            // 
            // FormDadosEmpresa
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancelar;
            this.ClientSize = new System.Drawing.Size(432, 216);
            this.Controls.Add(this.checkBoxMostrarRelatorio);
            this.Controls.Add(this.labelLinha1);
            this.Controls.Add(this.textBoxLinha1);
            this.Controls.Add(this.labelLinha2);
            this.Controls.Add(this.textBoxLinha2);
            this.Controls.Add(this.labelLinha3);
            this.Controls.Add(this.textBoxLinha3);
            this.Controls.Add(this.labelLinha4);
            this.Controls.Add(this.textBoxLinha4);
            this.Controls.Add(this.labelLinha5);
            this.Controls.Add(this.textBoxLinha5);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDadosEmpresa";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dados da empresa";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.CheckBox checkBoxMostrarRelatorio;
        private System.Windows.Forms.Label labelLinha1;
        public System.Windows.Forms.TextBox textBoxLinha1;
        private System.Windows.Forms.Label labelLinha2;
        public System.Windows.Forms.TextBox textBoxLinha2;
        private System.Windows.Forms.Label labelLinha3;
        public System.Windows.Forms.TextBox textBoxLinha3;
        private System.Windows.Forms.Label labelLinha4;
        public System.Windows.Forms.TextBox textBoxLinha4;
        private System.Windows.Forms.Label labelLinha5;
        public System.Windows.Forms.TextBox textBoxLinha5;
        public System.Windows.Forms.Button buttonOK;
        public System.Windows.Forms.Button buttonCancelar;
    }
}
