using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace editor
{
    public partial class Form1 : Form
    {
        public Ensaio ensaio = new Ensaio();
        public string arquivo;
        public string arquivoSalvo;

        // Cada campo e cada grade registra aqui como devolver ao ensaio o que está na tela
        private List<Action> leituras = new List<Action>();

        /// <summary>
        /// Começa com um ensaio novo ou, com um nome, com o ensaio desse arquivo.
        /// </summary>
        public Form1(string nome)
        {
            InitializeComponent();

            Ensaio aberto = (nome == null) ? null : ArquivoEnsaio.abrir(nome);
            if (aberto != null)
            {
                ensaio = aberto;
                arquivo = nome;
            }

            campos(novaAba("Geral"), ensaio, "modelo|Modelo", "referencia|Referência", "refazReprovadas|Refazer as medidas reprovadas",
                "abrirIDAuto|Abrir a identificação automaticamente", "tipoPA|Parte aplicada", "classeProt|Classe de proteção", "rede|Rede|EIP|CND|CAD");
            abaMedidas("IR", ensaio.configIR);
            abaMedidas("GB", ensaio.configGB);
            abaMedidas("LC", ensaio.configLC);
            abaMedidas("TF", ensaio.configTF);
            // As opções de gravação na ordem dos valores de CONTROLADOR.ResultadosConfig
            campos(novaAba("Resultados"), ensaio, "opcaoGravacao|Gravação dos resultados|PDF|TXT por ID|TXT único",
                "arquivoResultados|Arquivo de resultados", "diretorioResultados|Diretório de resultados",
                "pdfMostraConfig|PDF mostra a configuração", "pdfMostraInstru|PDF mostra as instruções", "pdfImprime|Imprimir o PDF");
        }

        /// <summary>
        /// Ponto de entrada principal da aplicação.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new Form1(args.Length > 0 ? args[0] : null));
        }

        //----------------------------------------------------------------------
        // Nova aba com um painel de rótulos e valores no alto
        private TableLayoutPanel novaAba(string titulo)
        {
            TabPage aba = new TabPage(titulo);
            TableLayoutPanel painel = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Top, AutoSize = true };
            aba.Controls.Add(painel);
            tabControl1.TabPages.Add(aba);
            return painel;
        }

        //----------------------------------------------------------------------
        // Cada campo é "nome|rótulo" ou "nome|rótulo|opção|...". Um bool é uma caixa de marcar,
        // um int uma lista cujo índice é o valor, uma string um texto ou, com opções, uma lista editável.
        private void campos(TableLayoutPanel painel, object dono, params string[] especificacoes)
        {
            foreach (string especificacao in especificacoes)
            {
                string[] partes = especificacao.Split('|');
                FieldInfo campo = dono.GetType().GetField(partes[0]);
                object valor = campo.GetValue(dono);
                Control controle;
                Func<object> le;

                if (valor is bool)
                {
                    CheckBox caixa = new CheckBox { Checked = (bool)valor };
                    controle = caixa;
                    le = () => caixa.Checked;
                }
                else if (valor is int)
                {
                    ComboBox lista = novaLista(partes, ComboBoxStyle.DropDownList);
                    int indice = (int)valor;
                    lista.SelectedIndex = (indice >= 0 && indice < lista.Items.Count) ? indice : 0;
                    controle = lista;
                    le = () => lista.SelectedIndex;
                }
                else
                {
                    Control texto = (partes.Length > 2) ? novaLista(partes, ComboBoxStyle.DropDown) : (Control)new TextBox { Width = 400 };
                    texto.Text = (string)valor;
                    controle = texto;
                    le = () => texto.Text;
                }
                painel.Controls.Add(new Label { Text = partes[1], AutoSize = true, Anchor = AnchorStyles.Left });
                painel.Controls.Add(controle);
                leituras.Add(() => campo.SetValue(dono, le()));
            }
        }

        private ComboBox novaLista(string[] partes, ComboBoxStyle estilo)
        {
            ComboBox lista = new ComboBox { DropDownStyle = estilo, Width = 200 };
            lista.Items.AddRange(partes.Skip(2).ToArray());
            return lista;
        }

        //----------------------------------------------------------------------
        // Aba de um ensaio: a ordem, a forma de controle (TF), Adicionar e Remover e uma grade
        // com uma coluna por campo público da classe de medida
        private void abaMedidas(string titulo, object config)
        {
            TableLayoutPanel painel = novaAba(titulo);
            campos(painel, config, "ordem|Ordem (0 = não executar)|0|1|2|3|4");
            if (config is ConfigTF)
                campos(painel, config, "formaControle|Controle|Potência|Corrente");

            IList medidas = (IList)config.GetType().GetField("medidas").GetValue(config);
            Type tipo = medidas.GetType().GetGenericArguments()[0];
            FieldInfo[] colunas = tipo.GetFields();
            DataGridView grade = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            foreach (FieldInfo campo in colunas)
            {
                DataGridViewColumn coluna = (campo.FieldType == typeof(bool)) ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                coluna.Name = coluna.HeaderText = campo.Name;
                coluna.FillWeight = (campo.FieldType == typeof(string)) ? 300 : 100;
                grade.Columns.Add(coluna);
            }
            Action<object> mostra = medida => grade.Rows.Add(Array.ConvertAll(colunas, campo => campo.GetValue(medida)));
            foreach (object medida in medidas)
                mostra(medida);

            Button adicionar = new Button { Text = "Adicionar" };
            adicionar.Click += (s, e) => mostra(Activator.CreateInstance(tipo));
            Button remover = new Button { Text = "Remover" };
            remover.Click += (s, e) => { if (grade.CurrentRow != null) grade.Rows.Remove(grade.CurrentRow); };
            painel.Controls.Add(adicionar);
            painel.Controls.Add(remover);
            painel.Parent.Controls.Add(grade);
            grade.BringToFront();

            // Com um valor inválido, mostra a sua célula e não grava
            leituras.Add(() =>
            {
                DataGridViewCell celula = grade.CurrentCell;
                try
                {
                    if (!grade.EndEdit())
                        throw new FormatException();
                    medidas.Clear();
                    foreach (DataGridViewRow linha in grade.Rows)
                    {
                        object medida = Activator.CreateInstance(tipo);
                        foreach (FieldInfo campo in colunas)
                        {
                            celula = linha.Cells[campo.Name];
                            campo.SetValue(medida, Convert.ChangeType(Convert.ToString(celula.Value), campo.FieldType));
                        }
                        medidas.Add(medida);
                    }
                }
                catch (Exception)
                {
                    tabControl1.SelectedTab = (TabPage)grade.Parent;
                    grade.CurrentCell = celula;
                    throw new FormatException("Valor inválido em " + titulo + ", " + celula.OwningColumn.HeaderText + ".");
                }
            });
        }

        //----------------------------------------------------------------------
        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();

            dialog.Filter = "Arquivos de ensaios|*.ens";
            dialog.Title = "Salvar o ensaio";
            dialog.InitialDirectory = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ensaios");
            dialog.FileName = Path.GetFileName(arquivo) ?? "";
            try
            {
                foreach (Action le in leituras)
                    le();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ArquivoEnsaio.gravar(ensaio, dialog.FileName);
                    arquivo = arquivoSalvo = Path.GetFullPath(dialog.FileName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("O ensaio não pode ser salvo.\n" + ex.Message, "Erro de gravação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void sairToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        // O controlador lê de rsc/tmp o ensaio a carregar: o salvo aqui, ou nenhum
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Directory.CreateDirectory("rsc");
            File.WriteAllText("rsc/tmp", (arquivoSalvo == null) ? "" : arquivoSalvo + Environment.NewLine);
        }
    }
}
