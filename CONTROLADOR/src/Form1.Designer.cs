namespace CONTROLADOR
{
    partial class Form1
    {
        private System.ComponentModel.Container components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuEnsaio = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBtnCarregar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBtnConectar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBtnDesconectar = new System.Windows.Forms.ToolStripMenuItem();
            this.novoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDados = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDadosTestador = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDadosCliente = new System.Windows.Forms.ToolStripMenuItem();
            this.empresaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ajudaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sobreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ajudaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tableExecucao = new System.Windows.Forms.TableLayoutPanel();
            this.textoSaida = new System.Windows.Forms.RichTextBox();
            this.groupEnsaio = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.labelIndicadorResultadoFinal = new System.Windows.Forms.Label();
            this.btnInicia = new System.Windows.Forms.Button();
            this.comboBoxEnsaios = new System.Windows.Forms.ComboBox();
            this.groupMedida = new System.Windows.Forms.GroupBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.groupBoxIndicadoresLC = new System.Windows.Forms.GroupBox();
            this.tableIndicadoresLC = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.labelIndicadorStatusLC = new System.Windows.Forms.Label();
            this.labelLeituraILC = new System.Windows.Forms.Label();
            this.groupBoxIndicadoresTF = new System.Windows.Forms.GroupBox();
            this.tableIndicadoresTF = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.labelIndicadorStatusTF = new System.Windows.Forms.Label();
            this.labelLeituraI_PTF = new System.Windows.Forms.Label();
            this.labelLeituraVTF = new System.Windows.Forms.Label();
            this.groupBoxIndicadoresGB = new System.Windows.Forms.GroupBox();
            this.tableIndicadoresGB = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.labelLeituraIGB = new System.Windows.Forms.Label();
            this.labelLeituraRGB = new System.Windows.Forms.Label();
            this.labelIndicadorStatusGB = new System.Windows.Forms.Label();
            this.groupBoxIndicadoresHP = new System.Windows.Forms.GroupBox();
            this.tableIndicadoresHP = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.labelLeituraRIR = new System.Windows.Forms.Label();
            this.labelIndicadorStatusHP = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageControle = new System.Windows.Forms.TabPage();
            this.tabPageResultados = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.richTextBoxResultados = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutCarregaResult = new System.Windows.Forms.TableLayoutPanel();
            this.buttonResultadoProximo = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonResultadoAnterior = new System.Windows.Forms.Button();
            this.comboBoxResultados = new System.Windows.Forms.ComboBox();
            this.groupBoxResultCarregando = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelCarregandoResultado = new System.Windows.Forms.Label();
            this.buttonCancelaResultado = new System.Windows.Forms.Button();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutGravaResult = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonEEPROMTXTUnico = new System.Windows.Forms.RadioButton();
            this.radioButtonEEPROMTXT = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonGravaResultadoEEPROM = new System.Windows.Forms.Button();
            this.buttonGravaTodosResultadosEEPROM = new System.Windows.Forms.Button();
            this.radioButtonEEPROMPDF = new System.Windows.Forms.RadioButton();
            this.menuStrip1.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.tableExecucao.SuspendLayout();
            this.groupEnsaio.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupMedida.SuspendLayout();
            this.groupBoxIndicadoresLC.SuspendLayout();
            this.tableIndicadoresLC.SuspendLayout();
            this.groupBoxIndicadoresTF.SuspendLayout();
            this.tableIndicadoresTF.SuspendLayout();
            this.groupBoxIndicadoresGB.SuspendLayout();
            this.tableIndicadoresGB.SuspendLayout();
            this.groupBoxIndicadoresHP.SuspendLayout();
            this.tableIndicadoresHP.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageControle.SuspendLayout();
            this.tabPageResultados.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutCarregaResult.SuspendLayout();
            this.groupBoxResultCarregando.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutGravaResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuEnsaio,
            this.toolStripMenuItemDados,
            this.ajudaToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1301, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MenuEnsaio
            // 
            this.MenuEnsaio.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuBtnCarregar,
            this.menuBtnConectar,
            this.menuBtnDesconectar,
            this.novoToolStripMenuItem,
            this.editarToolStripMenuItem});
            this.MenuEnsaio.Name = "MenuEnsaio";
            this.MenuEnsaio.Size = new System.Drawing.Size(53, 20);
            this.MenuEnsaio.Text = "Ensaio";
            // 
            // menuBtnCarregar
            // 
            this.menuBtnCarregar.Name = "menuBtnCarregar";
            this.menuBtnCarregar.Size = new System.Drawing.Size(119, 22);
            this.menuBtnCarregar.Text = "Carregar";
            this.menuBtnCarregar.Click += new System.EventHandler(this.MenuCarregar_Click);
            // 
            // menuBtnConectar
            // 
            this.menuBtnConectar.Name = "menuBtnConectar";
            this.menuBtnConectar.Size = new System.Drawing.Size(119, 22);
            this.menuBtnConectar.Text = "Conectar";
            this.menuBtnConectar.Click += new System.EventHandler(this.menuBtnConectar_Click);
            // 
            // menuBtnDesconectar
            // 
            this.menuBtnDesconectar.Name = "menuBtnDesconectar";
            this.menuBtnDesconectar.Size = new System.Drawing.Size(119, 22);
            this.menuBtnDesconectar.Text = "Desconectar";
            this.menuBtnDesconectar.Click += new System.EventHandler(this.menuBtnDesconectar_Click);
            // 
            // novoToolStripMenuItem
            // 
            this.novoToolStripMenuItem.Name = "novoToolStripMenuItem";
            this.novoToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.novoToolStripMenuItem.Text = "Novo";
            this.novoToolStripMenuItem.Click += new System.EventHandler(this.novoToolStripMenuItem_Click);
            // 
            // editarToolStripMenuItem
            // 
            this.editarToolStripMenuItem.Enabled = false;
            this.editarToolStripMenuItem.Name = "editarToolStripMenuItem";
            this.editarToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.editarToolStripMenuItem.Text = "Editar";
            this.editarToolStripMenuItem.Click += new System.EventHandler(this.editarToolStripMenuItem_Click);
            // 
            // toolStripMenuItemDados
            // 
            this.toolStripMenuItemDados.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDadosTestador,
            this.toolStripMenuItemDadosCliente,
            this.empresaToolStripMenuItem});
            this.toolStripMenuItemDados.Name = "toolStripMenuItemDados";
            this.toolStripMenuItemDados.Size = new System.Drawing.Size(52, 20);
            this.toolStripMenuItemDados.Text = "Dados";
            // 
            // toolStripMenuItemDadosTestador
            // 
            this.toolStripMenuItemDadosTestador.Name = "toolStripMenuItemDadosTestador";
            this.toolStripMenuItemDadosTestador.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItemDadosTestador.Text = "Testador";
            this.toolStripMenuItemDadosTestador.Click += new System.EventHandler(this.toolStripMenuItemDadosTestador_Click);
            // 
            // toolStripMenuItemDadosCliente
            // 
            this.toolStripMenuItemDadosCliente.Name = "toolStripMenuItemDadosCliente";
            this.toolStripMenuItemDadosCliente.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItemDadosCliente.Text = "Cliente";
            this.toolStripMenuItemDadosCliente.Click += new System.EventHandler(this.toolStripMenuItemDadosCliente_Click);
            // 
            // empresaToolStripMenuItem
            // 
            this.empresaToolStripMenuItem.Name = "empresaToolStripMenuItem";
            this.empresaToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.empresaToolStripMenuItem.Text = "Empresa";
            this.empresaToolStripMenuItem.Click += new System.EventHandler(this.empresaToolStripMenuItem_Click);
            // 
            // ajudaToolStripMenuItem
            // 
            this.ajudaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sobreToolStripMenuItem,
            this.ajudaToolStripMenuItem1});
            this.ajudaToolStripMenuItem.Name = "ajudaToolStripMenuItem";
            this.ajudaToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.ajudaToolStripMenuItem.Text = "Ajuda";
            // 
            // sobreToolStripMenuItem
            // 
            this.sobreToolStripMenuItem.Name = "sobreToolStripMenuItem";
            this.sobreToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.sobreToolStripMenuItem.Text = "Sobre";
            this.sobreToolStripMenuItem.Click += new System.EventHandler(this.sobreToolStripMenuItem_Click);
            // 
            // ajudaToolStripMenuItem1
            // 
            this.ajudaToolStripMenuItem1.Name = "ajudaToolStripMenuItem1";
            this.ajudaToolStripMenuItem1.Size = new System.Drawing.Size(105, 22);
            this.ajudaToolStripMenuItem1.Text = "Ajuda";
            this.ajudaToolStripMenuItem1.Click += new System.EventHandler(this.ajudaToolStripMenuItem1_Click);
            // 
            // statusBar
            // 
            this.statusBar.AutoSize = false;
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusBar.Location = new System.Drawing.Point(0, 605);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(1301, 24);
            this.statusBar.TabIndex = 4;
            this.statusBar.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(520, 19);
            this.toolStripStatusLabel1.Text = " ";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoToolTip = true;
            this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(836, 19);
            this.toolStripStatusLabel2.Spring = true;
            this.toolStripStatusLabel2.Text = " ";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // tableExecucao
            // 
            this.tableExecucao.AutoSize = true;
            this.tableExecucao.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableExecucao.ColumnCount = 3;
            this.tableExecucao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableExecucao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableExecucao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableExecucao.Controls.Add(this.textoSaida, 0, 0);
            this.tableExecucao.Controls.Add(this.groupEnsaio, 2, 0);
            this.tableExecucao.Controls.Add(this.groupMedida, 2, 3);
            this.tableExecucao.Controls.Add(this.groupBoxIndicadoresLC, 1, 2);
            this.tableExecucao.Controls.Add(this.groupBoxIndicadoresTF, 1, 3);
            this.tableExecucao.Controls.Add(this.groupBoxIndicadoresGB, 1, 1);
            this.tableExecucao.Controls.Add(this.groupBoxIndicadoresHP, 1, 0);
            this.tableExecucao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableExecucao.Location = new System.Drawing.Point(3, 3);
            this.tableExecucao.Name = "tableExecucao";
            this.tableExecucao.RowCount = 4;
            this.tableExecucao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableExecucao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableExecucao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableExecucao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableExecucao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableExecucao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableExecucao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableExecucao.Size = new System.Drawing.Size(1287, 549);
            this.tableExecucao.TabIndex = 11;
            // 
            // textoSaida
            // 
            this.textoSaida.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textoSaida.BackColor = System.Drawing.Color.White;
            this.textoSaida.ForeColor = System.Drawing.Color.Black;
            this.textoSaida.Location = new System.Drawing.Point(3, 3);
            this.textoSaida.Name = "textoSaida";
            this.textoSaida.ReadOnly = true;
            this.tableExecucao.SetRowSpan(this.textoSaida, 4);
            this.textoSaida.Size = new System.Drawing.Size(637, 543);
            this.textoSaida.TabIndex = 6;
            this.textoSaida.Text = "";
            // 
            // groupEnsaio
            // 
            this.groupEnsaio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupEnsaio.Controls.Add(this.tableLayoutPanel1);
            this.groupEnsaio.Location = new System.Drawing.Point(967, 3);
            this.groupEnsaio.Name = "groupEnsaio";
            this.tableExecucao.SetRowSpan(this.groupEnsaio, 3);
            this.groupEnsaio.Size = new System.Drawing.Size(317, 405);
            this.groupEnsaio.TabIndex = 11;
            this.groupEnsaio.TabStop = false;
            this.groupEnsaio.Text = "Ensaio";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelIndicadorResultadoFinal, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnInicia, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxEnsaios, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(305, 390);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label2, 2);
            this.label2.Location = new System.Drawing.Point(110, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Carregar ensaio:";
            // 
            // labelIndicadorResultadoFinal
            // 
            this.labelIndicadorResultadoFinal.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelIndicadorResultadoFinal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableLayoutPanel1.SetColumnSpan(this.labelIndicadorResultadoFinal, 2);
            this.labelIndicadorResultadoFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIndicadorResultadoFinal.ForeColor = System.Drawing.Color.White;
            this.labelIndicadorResultadoFinal.Location = new System.Drawing.Point(52, 287);
            this.labelIndicadorResultadoFinal.Name = "labelIndicadorResultadoFinal";
            this.labelIndicadorResultadoFinal.Size = new System.Drawing.Size(200, 50);
            this.labelIndicadorResultadoFinal.TabIndex = 6;
            this.labelIndicadorResultadoFinal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnInicia
            // 
            this.btnInicia.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel1.SetColumnSpan(this.btnInicia, 2);
            this.btnInicia.Enabled = false;
            this.btnInicia.Location = new System.Drawing.Point(107, 133);
            this.btnInicia.Name = "btnInicia";
            this.btnInicia.Size = new System.Drawing.Size(90, 45);
            this.btnInicia.TabIndex = 4;
            this.btnInicia.Text = "Inicia ensaio";
            this.btnInicia.UseVisualStyleBackColor = true;
            this.btnInicia.Click += new System.EventHandler(this.btnInicia_Click);
            // 
            // comboBoxEnsaios
            // 
            this.comboBoxEnsaios.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxEnsaios, 2);
            this.comboBoxEnsaios.FormattingEnabled = true;
            this.comboBoxEnsaios.Location = new System.Drawing.Point(45, 48);
            this.comboBoxEnsaios.Name = "comboBoxEnsaios";
            this.comboBoxEnsaios.Size = new System.Drawing.Size(214, 21);
            this.comboBoxEnsaios.TabIndex = 7;
            this.comboBoxEnsaios.DropDown += new System.EventHandler(this.comboBoxEnsaios_DropDown);
            this.comboBoxEnsaios.SelectedValueChanged += new System.EventHandler(this.comboBoxEnsaios_SelectedValueChanged);
            // 
            // groupMedida
            // 
            this.groupMedida.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupMedida.Controls.Add(this.btnStop);
            this.groupMedida.Location = new System.Drawing.Point(967, 414);
            this.groupMedida.Name = "groupMedida";
            this.groupMedida.Size = new System.Drawing.Size(317, 132);
            this.groupMedida.TabIndex = 10;
            this.groupMedida.TabStop = false;
            this.groupMedida.Text = "Medida";
            // 
            // btnStop
            // 
            this.btnStop.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnStop.BackColor = System.Drawing.Color.Red;
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(119, 43);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 64);
            this.btnStop.TabIndex = 5;
            this.btnStop.Text = "STOP";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // groupBoxIndicadoresLC
            // 
            this.groupBoxIndicadoresLC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxIndicadoresLC.Controls.Add(this.tableIndicadoresLC);
            this.groupBoxIndicadoresLC.Location = new System.Drawing.Point(646, 277);
            this.groupBoxIndicadoresLC.Name = "groupBoxIndicadoresLC";
            this.groupBoxIndicadoresLC.Size = new System.Drawing.Size(315, 131);
            this.groupBoxIndicadoresLC.TabIndex = 18;
            this.groupBoxIndicadoresLC.TabStop = false;
            // 
            // tableIndicadoresLC
            // 
            this.tableIndicadoresLC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableIndicadoresLC.ColumnCount = 2;
            this.tableIndicadoresLC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableIndicadoresLC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableIndicadoresLC.Controls.Add(this.label5, 0, 0);
            this.tableIndicadoresLC.Controls.Add(this.labelIndicadorStatusLC, 1, 1);
            this.tableIndicadoresLC.Controls.Add(this.labelLeituraILC, 0, 2);
            this.tableIndicadoresLC.Location = new System.Drawing.Point(3, 9);
            this.tableIndicadoresLC.Name = "tableIndicadoresLC";
            this.tableIndicadoresLC.RowCount = 4;
            this.tableIndicadoresLC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableIndicadoresLC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableIndicadoresLC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableIndicadoresLC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableIndicadoresLC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableIndicadoresLC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableIndicadoresLC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableIndicadoresLC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableIndicadoresLC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableIndicadoresLC.Size = new System.Drawing.Size(306, 116);
            this.tableIndicadoresLC.TabIndex = 19;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.tableIndicadoresLC.SetColumnSpan(this.label5, 2);
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(80, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(145, 20);
            this.label5.TabIndex = 9;
            this.label5.Text = "Corrente de fuga";
            // 
            // labelIndicadorStatusLC
            // 
            this.labelIndicadorStatusLC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelIndicadorStatusLC.AutoSize = true;
            this.labelIndicadorStatusLC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelIndicadorStatusLC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIndicadorStatusLC.ForeColor = System.Drawing.Color.White;
            this.labelIndicadorStatusLC.Location = new System.Drawing.Point(217, 23);
            this.labelIndicadorStatusLC.Name = "labelIndicadorStatusLC";
            this.tableIndicadoresLC.SetRowSpan(this.labelIndicadorStatusLC, 3);
            this.labelIndicadorStatusLC.Size = new System.Drawing.Size(86, 93);
            this.labelIndicadorStatusLC.TabIndex = 19;
            this.labelIndicadorStatusLC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLeituraILC
            // 
            this.labelLeituraILC.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelLeituraILC.BackColor = System.Drawing.Color.White;
            this.labelLeituraILC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelLeituraILC.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLeituraILC.ForeColor = System.Drawing.Color.Black;
            this.labelLeituraILC.Location = new System.Drawing.Point(57, 48);
            this.labelLeituraILC.Name = "labelLeituraILC";
            this.labelLeituraILC.Size = new System.Drawing.Size(100, 30);
            this.labelLeituraILC.TabIndex = 0;
            this.labelLeituraILC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxIndicadoresTF
            // 
            this.groupBoxIndicadoresTF.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxIndicadoresTF.Controls.Add(this.tableIndicadoresTF);
            this.groupBoxIndicadoresTF.Location = new System.Drawing.Point(646, 414);
            this.groupBoxIndicadoresTF.Name = "groupBoxIndicadoresTF";
            this.groupBoxIndicadoresTF.Size = new System.Drawing.Size(315, 132);
            this.groupBoxIndicadoresTF.TabIndex = 19;
            this.groupBoxIndicadoresTF.TabStop = false;
            // 
            // tableIndicadoresTF
            // 
            this.tableIndicadoresTF.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableIndicadoresTF.ColumnCount = 2;
            this.tableIndicadoresTF.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableIndicadoresTF.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableIndicadoresTF.Controls.Add(this.label1, 0, 0);
            this.tableIndicadoresTF.Controls.Add(this.labelIndicadorStatusTF, 1, 1);
            this.tableIndicadoresTF.Controls.Add(this.labelLeituraI_PTF, 0, 3);
            this.tableIndicadoresTF.Controls.Add(this.labelLeituraVTF, 0, 2);
            this.tableIndicadoresTF.Location = new System.Drawing.Point(3, 9);
            this.tableIndicadoresTF.Name = "tableIndicadoresTF";
            this.tableIndicadoresTF.RowCount = 4;
            this.tableIndicadoresTF.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableIndicadoresTF.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableIndicadoresTF.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableIndicadoresTF.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableIndicadoresTF.Size = new System.Drawing.Size(306, 114);
            this.tableIndicadoresTF.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.tableIndicadoresTF.SetColumnSpan(this.label1, 2);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(87, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 20);
            this.label1.TabIndex = 9;
            this.label1.Text = "Teste funcional";
            // 
            // labelIndicadorStatusTF
            // 
            this.labelIndicadorStatusTF.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelIndicadorStatusTF.AutoSize = true;
            this.labelIndicadorStatusTF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelIndicadorStatusTF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIndicadorStatusTF.ForeColor = System.Drawing.Color.White;
            this.labelIndicadorStatusTF.Location = new System.Drawing.Point(217, 22);
            this.labelIndicadorStatusTF.Name = "labelIndicadorStatusTF";
            this.tableIndicadoresTF.SetRowSpan(this.labelIndicadorStatusTF, 3);
            this.labelIndicadorStatusTF.Size = new System.Drawing.Size(86, 92);
            this.labelIndicadorStatusTF.TabIndex = 19;
            this.labelIndicadorStatusTF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLeituraI_PTF
            // 
            this.labelLeituraI_PTF.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelLeituraI_PTF.BackColor = System.Drawing.Color.White;
            this.labelLeituraI_PTF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelLeituraI_PTF.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLeituraI_PTF.ForeColor = System.Drawing.Color.Black;
            this.labelLeituraI_PTF.Location = new System.Drawing.Point(59, 81);
            this.labelLeituraI_PTF.Name = "labelLeituraI_PTF";
            this.labelLeituraI_PTF.Size = new System.Drawing.Size(96, 30);
            this.labelLeituraI_PTF.TabIndex = 17;
            this.labelLeituraI_PTF.Text = " ";
            this.labelLeituraI_PTF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLeituraVTF
            // 
            this.labelLeituraVTF.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelLeituraVTF.BackColor = System.Drawing.Color.White;
            this.labelLeituraVTF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelLeituraVTF.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLeituraVTF.ForeColor = System.Drawing.Color.Black;
            this.labelLeituraVTF.Location = new System.Drawing.Point(59, 46);
            this.labelLeituraVTF.Name = "labelLeituraVTF";
            this.labelLeituraVTF.Size = new System.Drawing.Size(96, 30);
            this.labelLeituraVTF.TabIndex = 17;
            this.labelLeituraVTF.Text = " ";
            this.labelLeituraVTF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxIndicadoresGB
            // 
            this.groupBoxIndicadoresGB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxIndicadoresGB.Controls.Add(this.tableIndicadoresGB);
            this.groupBoxIndicadoresGB.Location = new System.Drawing.Point(646, 140);
            this.groupBoxIndicadoresGB.Name = "groupBoxIndicadoresGB";
            this.groupBoxIndicadoresGB.Size = new System.Drawing.Size(315, 131);
            this.groupBoxIndicadoresGB.TabIndex = 20;
            this.groupBoxIndicadoresGB.TabStop = false;
            // 
            // tableIndicadoresGB
            // 
            this.tableIndicadoresGB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableIndicadoresGB.ColumnCount = 2;
            this.tableIndicadoresGB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableIndicadoresGB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableIndicadoresGB.Controls.Add(this.label4, 0, 0);
            this.tableIndicadoresGB.Controls.Add(this.labelLeituraIGB, 0, 2);
            this.tableIndicadoresGB.Controls.Add(this.labelLeituraRGB, 0, 3);
            this.tableIndicadoresGB.Controls.Add(this.labelIndicadorStatusGB, 1, 1);
            this.tableIndicadoresGB.Location = new System.Drawing.Point(3, 9);
            this.tableIndicadoresGB.Name = "tableIndicadoresGB";
            this.tableIndicadoresGB.RowCount = 4;
            this.tableIndicadoresGB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableIndicadoresGB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableIndicadoresGB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableIndicadoresGB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableIndicadoresGB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableIndicadoresGB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableIndicadoresGB.Size = new System.Drawing.Size(306, 116);
            this.tableIndicadoresGB.TabIndex = 18;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.tableIndicadoresGB.SetColumnSpan(this.label4, 2);
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(37, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(231, 20);
            this.label4.TabIndex = 11;
            this.label4.Text = "Resistência de aterramento";
            // 
            // labelLeituraIGB
            // 
            this.labelLeituraIGB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelLeituraIGB.BackColor = System.Drawing.Color.White;
            this.labelLeituraIGB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelLeituraIGB.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLeituraIGB.ForeColor = System.Drawing.Color.Black;
            this.labelLeituraIGB.Location = new System.Drawing.Point(51, 48);
            this.labelLeituraIGB.Name = "labelLeituraIGB";
            this.labelLeituraIGB.Size = new System.Drawing.Size(111, 30);
            this.labelLeituraIGB.TabIndex = 12;
            this.labelLeituraIGB.Text = "     ";
            this.labelLeituraIGB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLeituraRGB
            // 
            this.labelLeituraRGB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelLeituraRGB.BackColor = System.Drawing.Color.White;
            this.labelLeituraRGB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelLeituraRGB.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLeituraRGB.ForeColor = System.Drawing.Color.Black;
            this.labelLeituraRGB.Location = new System.Drawing.Point(51, 83);
            this.labelLeituraRGB.Name = "labelLeituraRGB";
            this.labelLeituraRGB.Size = new System.Drawing.Size(112, 30);
            this.labelLeituraRGB.TabIndex = 13;
            this.labelLeituraRGB.Text = "     ";
            this.labelLeituraRGB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelIndicadorStatusGB
            // 
            this.labelIndicadorStatusGB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelIndicadorStatusGB.AutoSize = true;
            this.labelIndicadorStatusGB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelIndicadorStatusGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIndicadorStatusGB.ForeColor = System.Drawing.Color.White;
            this.labelIndicadorStatusGB.Location = new System.Drawing.Point(217, 23);
            this.labelIndicadorStatusGB.Name = "labelIndicadorStatusGB";
            this.tableIndicadoresGB.SetRowSpan(this.labelIndicadorStatusGB, 3);
            this.labelIndicadorStatusGB.Size = new System.Drawing.Size(86, 93);
            this.labelIndicadorStatusGB.TabIndex = 15;
            this.labelIndicadorStatusGB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxIndicadoresHP
            // 
            this.groupBoxIndicadoresHP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxIndicadoresHP.Controls.Add(this.tableIndicadoresHP);
            this.groupBoxIndicadoresHP.Location = new System.Drawing.Point(646, 3);
            this.groupBoxIndicadoresHP.Name = "groupBoxIndicadoresHP";
            this.groupBoxIndicadoresHP.Size = new System.Drawing.Size(315, 131);
            this.groupBoxIndicadoresHP.TabIndex = 21;
            this.groupBoxIndicadoresHP.TabStop = false;
            // 
            // tableIndicadoresHP
            // 
            this.tableIndicadoresHP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableIndicadoresHP.ColumnCount = 2;
            this.tableIndicadoresHP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableIndicadoresHP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableIndicadoresHP.Controls.Add(this.label3, 0, 0);
            this.tableIndicadoresHP.Controls.Add(this.labelLeituraRIR, 0, 2);
            this.tableIndicadoresHP.Controls.Add(this.labelIndicadorStatusHP, 1, 1);
            this.tableIndicadoresHP.Location = new System.Drawing.Point(3, 9);
            this.tableIndicadoresHP.Name = "tableIndicadoresHP";
            this.tableIndicadoresHP.RowCount = 4;
            this.tableIndicadoresHP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableIndicadoresHP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableIndicadoresHP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableIndicadoresHP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableIndicadoresHP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableIndicadoresHP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableIndicadoresHP.Size = new System.Drawing.Size(306, 116);
            this.tableIndicadoresHP.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.tableIndicadoresHP.SetColumnSpan(this.label3, 2);
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(53, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(199, 20);
            this.label3.TabIndex = 10;
            this.label3.Text = "Resistência de isolação";
            // 
            // labelLeituraRIR
            // 
            this.labelLeituraRIR.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelLeituraRIR.BackColor = System.Drawing.Color.White;
            this.labelLeituraRIR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelLeituraRIR.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLeituraRIR.ForeColor = System.Drawing.Color.Black;
            this.labelLeituraRIR.Location = new System.Drawing.Point(49, 48);
            this.labelLeituraRIR.Name = "labelLeituraRIR";
            this.labelLeituraRIR.Size = new System.Drawing.Size(116, 30);
            this.labelLeituraRIR.TabIndex = 0;
            this.labelLeituraRIR.Text = "     ";
            this.labelLeituraRIR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelIndicadorStatusHP
            // 
            this.labelIndicadorStatusHP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelIndicadorStatusHP.AutoSize = true;
            this.labelIndicadorStatusHP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelIndicadorStatusHP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIndicadorStatusHP.ForeColor = System.Drawing.Color.White;
            this.labelIndicadorStatusHP.Location = new System.Drawing.Point(217, 23);
            this.labelIndicadorStatusHP.Name = "labelIndicadorStatusHP";
            this.tableIndicadoresHP.SetRowSpan(this.labelIndicadorStatusHP, 3);
            this.labelIndicadorStatusHP.Size = new System.Drawing.Size(86, 93);
            this.labelIndicadorStatusHP.TabIndex = 11;
            this.labelIndicadorStatusHP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageControle);
            this.tabControl1.Controls.Add(this.tabPageResultados);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1301, 581);
            this.tabControl1.TabIndex = 12;
            // 
            // tabPageControle
            // 
            this.tabPageControle.Controls.Add(this.tableExecucao);
            this.tabPageControle.Location = new System.Drawing.Point(4, 22);
            this.tabPageControle.Name = "tabPageControle";
            this.tabPageControle.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageControle.Size = new System.Drawing.Size(1293, 555);
            this.tabPageControle.TabIndex = 0;
            this.tabPageControle.Text = "Controle de ensaio";
            this.tabPageControle.UseVisualStyleBackColor = true;
            // 
            // tabPageResultados
            // 
            this.tabPageResultados.Controls.Add(this.tableLayoutPanel2);
            this.tabPageResultados.Location = new System.Drawing.Point(4, 22);
            this.tabPageResultados.Name = "tabPageResultados";
            this.tabPageResultados.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageResultados.Size = new System.Drawing.Size(1293, 555);
            this.tabPageResultados.TabIndex = 1;
            this.tabPageResultados.Text = "Resultados - memória interna";
            this.tabPageResultados.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.richTextBoxResultados, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel7, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 549F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 549F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 549F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 549F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 549F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 549F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1287, 549);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // richTextBoxResultados
            // 
            this.richTextBoxResultados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxResultados.Location = new System.Drawing.Point(3, 3);
            this.richTextBoxResultados.Name = "richTextBoxResultados";
            this.richTextBoxResultados.Size = new System.Drawing.Size(637, 543);
            this.richTextBoxResultados.TabIndex = 0;
            this.richTextBoxResultados.Text = "";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.groupBoxResultCarregando, 0, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(646, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(315, 543);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutCarregaResult);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 165);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(309, 211);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutCarregaResult
            // 
            this.tableLayoutCarregaResult.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutCarregaResult.ColumnCount = 2;
            this.tableLayoutCarregaResult.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutCarregaResult.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutCarregaResult.Controls.Add(this.buttonResultadoProximo, 1, 2);
            this.tableLayoutCarregaResult.Controls.Add(this.label6, 0, 0);
            this.tableLayoutCarregaResult.Controls.Add(this.buttonResultadoAnterior, 0, 2);
            this.tableLayoutCarregaResult.Controls.Add(this.comboBoxResultados, 0, 1);
            this.tableLayoutCarregaResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutCarregaResult.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutCarregaResult.Name = "tableLayoutCarregaResult";
            this.tableLayoutCarregaResult.RowCount = 3;
            this.tableLayoutCarregaResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutCarregaResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutCarregaResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutCarregaResult.Size = new System.Drawing.Size(303, 192);
            this.tableLayoutCarregaResult.TabIndex = 0;
            // 
            // buttonResultadoProximo
            // 
            this.buttonResultadoProximo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonResultadoProximo.Location = new System.Drawing.Point(189, 148);
            this.buttonResultadoProximo.Name = "buttonResultadoProximo";
            this.buttonResultadoProximo.Size = new System.Drawing.Size(75, 23);
            this.buttonResultadoProximo.TabIndex = 3;
            this.buttonResultadoProximo.Text = ">";
            this.buttonResultadoProximo.UseVisualStyleBackColor = true;
            this.buttonResultadoProximo.Click += new System.EventHandler(this.buttonResultadoProximo_Click);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label6.AutoSize = true;
            this.tableLayoutCarregaResult.SetColumnSpan(this.label6, 2);
            this.label6.Location = new System.Drawing.Point(103, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Carregar resultado:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonResultadoAnterior
            // 
            this.buttonResultadoAnterior.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonResultadoAnterior.Location = new System.Drawing.Point(38, 148);
            this.buttonResultadoAnterior.Name = "buttonResultadoAnterior";
            this.buttonResultadoAnterior.Size = new System.Drawing.Size(75, 23);
            this.buttonResultadoAnterior.TabIndex = 2;
            this.buttonResultadoAnterior.Text = "<";
            this.buttonResultadoAnterior.UseVisualStyleBackColor = true;
            this.buttonResultadoAnterior.Click += new System.EventHandler(this.buttonResultadoAnterior_Click);
            // 
            // comboBoxResultados
            // 
            this.comboBoxResultados.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutCarregaResult.SetColumnSpan(this.comboBoxResultados, 2);
            this.comboBoxResultados.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResultados.FormattingEnabled = true;
            this.comboBoxResultados.Location = new System.Drawing.Point(91, 85);
            this.comboBoxResultados.Name = "comboBoxResultados";
            this.comboBoxResultados.Size = new System.Drawing.Size(121, 21);
            this.comboBoxResultados.TabIndex = 4;
            this.comboBoxResultados.SelectedIndexChanged += new System.EventHandler(this.comboBoxResultados_SelectedIndexChanged);
            this.comboBoxResultados.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxResultados_KeyDown);
            // 
            // groupBoxResultCarregando
            // 
            this.groupBoxResultCarregando.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxResultCarregando.Controls.Add(this.tableLayoutPanel4);
            this.groupBoxResultCarregando.Location = new System.Drawing.Point(3, 382);
            this.groupBoxResultCarregando.Name = "groupBoxResultCarregando";
            this.groupBoxResultCarregando.Size = new System.Drawing.Size(309, 158);
            this.groupBoxResultCarregando.TabIndex = 2;
            this.groupBoxResultCarregando.TabStop = false;
            this.groupBoxResultCarregando.Visible = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.labelCarregandoResultado, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.buttonCancelaResultado, 0, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(303, 139);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // labelCarregandoResultado
            // 
            this.labelCarregandoResultado.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelCarregandoResultado.AutoSize = true;
            this.labelCarregandoResultado.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelCarregandoResultado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCarregandoResultado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelCarregandoResultado.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCarregandoResultado.ForeColor = System.Drawing.Color.Black;
            this.labelCarregandoResultado.Location = new System.Drawing.Point(76, 55);
            this.labelCarregandoResultado.Name = "labelCarregandoResultado";
            this.labelCarregandoResultado.Size = new System.Drawing.Size(151, 27);
            this.labelCarregandoResultado.TabIndex = 2;
            this.labelCarregandoResultado.Text = "Carregando ...";
            // 
            // buttonCancelaResultado
            // 
            this.buttonCancelaResultado.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCancelaResultado.Location = new System.Drawing.Point(80, 95);
            this.buttonCancelaResultado.Name = "buttonCancelaResultado";
            this.buttonCancelaResultado.Size = new System.Drawing.Size(143, 40);
            this.buttonCancelaResultado.TabIndex = 4;
            this.buttonCancelaResultado.Text = "Cancela";
            this.buttonCancelaResultado.UseVisualStyleBackColor = true;
            this.buttonCancelaResultado.Click += new System.EventHandler(this.buttonCancelaResultado_Click);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(967, 3);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 3;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(317, 543);
            this.tableLayoutPanel7.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutGravaResult);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 165);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(311, 211);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutGravaResult
            // 
            this.tableLayoutGravaResult.ColumnCount = 2;
            this.tableLayoutGravaResult.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutGravaResult.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutGravaResult.Controls.Add(this.radioButtonEEPROMTXTUnico, 0, 4);
            this.tableLayoutGravaResult.Controls.Add(this.radioButtonEEPROMTXT, 0, 3);
            this.tableLayoutGravaResult.Controls.Add(this.label7, 0, 0);
            this.tableLayoutGravaResult.Controls.Add(this.buttonGravaResultadoEEPROM, 0, 1);
            this.tableLayoutGravaResult.Controls.Add(this.buttonGravaTodosResultadosEEPROM, 1, 1);
            this.tableLayoutGravaResult.Controls.Add(this.radioButtonEEPROMPDF, 0, 2);
            this.tableLayoutGravaResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutGravaResult.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutGravaResult.Name = "tableLayoutGravaResult";
            this.tableLayoutGravaResult.RowCount = 5;
            this.tableLayoutGravaResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutGravaResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutGravaResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutGravaResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutGravaResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutGravaResult.Size = new System.Drawing.Size(305, 192);
            this.tableLayoutGravaResult.TabIndex = 1;
            // 
            // radioButtonEEPROMTXTUnico
            // 
            this.radioButtonEEPROMTXTUnico.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButtonEEPROMTXTUnico.AutoSize = true;
            this.tableLayoutGravaResult.SetColumnSpan(this.radioButtonEEPROMTXTUnico, 2);
            this.radioButtonEEPROMTXTUnico.Location = new System.Drawing.Point(83, 167);
            this.radioButtonEEPROMTXTUnico.Name = "radioButtonEEPROMTXTUnico";
            this.radioButtonEEPROMTXTUnico.Size = new System.Drawing.Size(139, 17);
            this.radioButtonEEPROMTXTUnico.TabIndex = 6;
            this.radioButtonEEPROMTXTUnico.Text = "Gravar em resultados.txt";
            this.radioButtonEEPROMTXTUnico.UseVisualStyleBackColor = true;
            // 
            // radioButtonEEPROMTXT
            // 
            this.radioButtonEEPROMTXT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButtonEEPROMTXT.AutoSize = true;
            this.tableLayoutGravaResult.SetColumnSpan(this.radioButtonEEPROMTXT, 2);
            this.radioButtonEEPROMTXT.Location = new System.Drawing.Point(47, 134);
            this.radioButtonEEPROMTXT.Name = "radioButtonEEPROMTXT";
            this.radioButtonEEPROMTXT.Size = new System.Drawing.Size(211, 17);
            this.radioButtonEEPROMTXT.TabIndex = 5;
            this.radioButtonEEPROMTXT.Text = "Gravar em TXT com identificação serial";
            this.radioButtonEEPROMTXT.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label7.AutoSize = true;
            this.tableLayoutGravaResult.SetColumnSpan(this.label7, 2);
            this.label7.Location = new System.Drawing.Point(81, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(143, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Gravar resultado em arquivo:";
            // 
            // buttonGravaResultadoEEPROM
            // 
            this.buttonGravaResultadoEEPROM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGravaResultadoEEPROM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonGravaResultadoEEPROM.Location = new System.Drawing.Point(3, 35);
            this.buttonGravaResultadoEEPROM.Name = "buttonGravaResultadoEEPROM";
            this.buttonGravaResultadoEEPROM.Size = new System.Drawing.Size(146, 57);
            this.buttonGravaResultadoEEPROM.TabIndex = 1;
            this.buttonGravaResultadoEEPROM.Text = "Gravar resultado carregado";
            this.buttonGravaResultadoEEPROM.UseVisualStyleBackColor = true;
            this.buttonGravaResultadoEEPROM.Click += new System.EventHandler(this.buttonGravaResultadoEEPROM_Click);
            // 
            // buttonGravaTodosResultadosEEPROM
            // 
            this.buttonGravaTodosResultadosEEPROM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGravaTodosResultadosEEPROM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonGravaTodosResultadosEEPROM.Location = new System.Drawing.Point(155, 35);
            this.buttonGravaTodosResultadosEEPROM.Name = "buttonGravaTodosResultadosEEPROM";
            this.buttonGravaTodosResultadosEEPROM.Size = new System.Drawing.Size(147, 57);
            this.buttonGravaTodosResultadosEEPROM.TabIndex = 2;
            this.buttonGravaTodosResultadosEEPROM.Text = "Carregar todos os resultados e gravar";
            this.buttonGravaTodosResultadosEEPROM.UseVisualStyleBackColor = true;
            this.buttonGravaTodosResultadosEEPROM.Click += new System.EventHandler(this.buttonGravaTodosResultadosEEPROM_Click);
            // 
            // radioButtonEEPROMPDF
            // 
            this.radioButtonEEPROMPDF.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButtonEEPROMPDF.AutoSize = true;
            this.radioButtonEEPROMPDF.Checked = true;
            this.tableLayoutGravaResult.SetColumnSpan(this.radioButtonEEPROMPDF, 2);
            this.radioButtonEEPROMPDF.Location = new System.Drawing.Point(47, 102);
            this.radioButtonEEPROMPDF.Name = "radioButtonEEPROMPDF";
            this.radioButtonEEPROMPDF.Size = new System.Drawing.Size(211, 17);
            this.radioButtonEEPROMPDF.TabIndex = 3;
            this.radioButtonEEPROMPDF.TabStop = true;
            this.radioButtonEEPROMPDF.Text = "Gravar em PDF com identificação serial";
            this.radioButtonEEPROMPDF.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1301, 629);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "LGI2000 CONTROLE 0.04";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.tableExecucao.ResumeLayout(false);
            this.groupEnsaio.ResumeLayout(false);
            this.groupEnsaio.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupMedida.ResumeLayout(false);
            this.groupBoxIndicadoresLC.ResumeLayout(false);
            this.tableIndicadoresLC.ResumeLayout(false);
            this.tableIndicadoresLC.PerformLayout();
            this.groupBoxIndicadoresTF.ResumeLayout(false);
            this.tableIndicadoresTF.ResumeLayout(false);
            this.tableIndicadoresTF.PerformLayout();
            this.groupBoxIndicadoresGB.ResumeLayout(false);
            this.tableIndicadoresGB.ResumeLayout(false);
            this.tableIndicadoresGB.PerformLayout();
            this.groupBoxIndicadoresHP.ResumeLayout(false);
            this.tableIndicadoresHP.ResumeLayout(false);
            this.tableIndicadoresHP.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageControle.ResumeLayout(false);
            this.tabPageControle.PerformLayout();
            this.tabPageResultados.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutCarregaResult.ResumeLayout(false);
            this.tableLayoutCarregaResult.PerformLayout();
            this.groupBoxResultCarregando.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutGravaResult.ResumeLayout(false);
            this.tableLayoutGravaResult.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripMenuItem MenuEnsaio;
        private System.Windows.Forms.ToolStripMenuItem menuBtnCarregar;
        private System.Windows.Forms.ToolStripMenuItem menuBtnConectar;
        private System.Windows.Forms.ToolStripMenuItem menuBtnDesconectar;
        public System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        public System.Windows.Forms.TableLayoutPanel tableExecucao;
        public System.Windows.Forms.RichTextBox textoSaida;
        private System.Windows.Forms.GroupBox groupMedida;
        public System.Windows.Forms.Button btnStop;
        public System.Windows.Forms.Button btnInicia;
        public System.Windows.Forms.ToolStripMenuItem novoToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem editarToolStripMenuItem;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem ajudaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sobreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ajudaToolStripMenuItem1;
        private System.Windows.Forms.ComboBox comboBoxEnsaios;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupEnsaio;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelIndicadorResultadoFinal;
        private System.Windows.Forms.GroupBox groupBoxIndicadoresLC;
        private System.Windows.Forms.TableLayoutPanel tableIndicadoresLC;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelIndicadorStatusLC;
        private System.Windows.Forms.Label labelLeituraILC;
        private System.Windows.Forms.GroupBox groupBoxIndicadoresTF;
        private System.Windows.Forms.TableLayoutPanel tableIndicadoresTF;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelLeituraVTF;
        private System.Windows.Forms.Label labelLeituraI_PTF;
        private System.Windows.Forms.Label labelIndicadorStatusTF;
        private System.Windows.Forms.GroupBox groupBoxIndicadoresGB;
        private System.Windows.Forms.TableLayoutPanel tableIndicadoresGB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelLeituraIGB;
        private System.Windows.Forms.Label labelLeituraRGB;
        private System.Windows.Forms.Label labelIndicadorStatusGB;
        private System.Windows.Forms.GroupBox groupBoxIndicadoresHP;
        private System.Windows.Forms.TableLayoutPanel tableIndicadoresHP;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelLeituraRIR;
        private System.Windows.Forms.Label labelIndicadorStatusHP;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageControle;
        private System.Windows.Forms.TabPage tabPageResultados;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        public System.Windows.Forms.RichTextBox richTextBoxResultados;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        public System.Windows.Forms.TableLayoutPanel tableLayoutCarregaResult;
        private System.Windows.Forms.Button buttonResultadoProximo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonResultadoAnterior;
        private System.Windows.Forms.ComboBox comboBoxResultados;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.TableLayoutPanel tableLayoutGravaResult;
        private System.Windows.Forms.RadioButton radioButtonEEPROMTXTUnico;
        private System.Windows.Forms.RadioButton radioButtonEEPROMTXT;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonGravaResultadoEEPROM;
        private System.Windows.Forms.Button buttonGravaTodosResultadosEEPROM;
        private System.Windows.Forms.RadioButton radioButtonEEPROMPDF;
        public System.Windows.Forms.Label labelCarregandoResultado;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        public System.Windows.Forms.Button buttonCancelaResultado;
        public System.Windows.Forms.GroupBox groupBoxResultCarregando;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDados;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDadosTestador;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDadosCliente;
        private System.Windows.Forms.ToolStripMenuItem empresaToolStripMenuItem;
    }
}
