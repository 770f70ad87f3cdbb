/*
 * The main window of the test controller. It loads a test file (.ens) or a mask file (.masc),
 * connects over USB through Comunicacao, and runs a test on a worker thread (ExecutaEnsaio). While
 * the test runs, it shows live readings and a pass/fail status for four measurement groups and one
 * final verdict. The second tab reads stored results by slot number on background threads and
 * writes them as PDF or TXT. Worker threads and the UI share the public flags below. Form1_Shown
 * must run before any handler that uses comunicacao or config, because both are created there. The
 * indicator methods post through BeginInvoke, so worker threads can call them.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using Process = System.Diagnostics.Process;
using System.Runtime.Remoting.Messaging;

namespace CONTROLADOR
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Version string for this form; the window title set in the designer also carries it.
        /// </summary>
        public string versao = "0.04";
        public ConfigEnsaio ensaio = new ConfigEnsaio();
        /// <summary>
        /// Set only by the STOP button here; nothing in this file reads it back or clears it.
        /// </summary>
        public bool interrompeEnsaio = false;
        /// <summary>
        /// Read after FormIdentificacao closes, to pick the test file when a mask is loaded;
        /// nothing in this file assigns it.
        /// </summary>
        public string idPreenchido;
        public string umidadePreenchida;
        public string operadorPreenchido = "";
        public string temperaturaPreenchida = "";
        public bool continuaEnsaio = false;
        /// <summary>
        /// Volatile because the closing handler writes it on the UI thread while a test thread may
        /// be running. btnInicia_Click reads it after the identification dialog to decide whether
        /// to resolve a mask.
        /// </summary>
        public volatile bool cancelaEnsaio = false;
        /// <summary>
        /// Once true, SetControlPropertyValue becomes a no-op. The closing handler is the only
        /// place that sets it, and nothing here resets it.
        /// </summary>
        public bool desativaDelegates = false;
        public bool medidaRefaz = false;
        public volatile bool formRefazAberto = false;
        /// <summary>
        /// Cleared before each result read, set by the Cancel button, and polled by
        /// extraiTodosResultadosEEPROM between slots.
        /// </summary>
        public bool cancelaResultado = false;
        public int numSerieLGI2000 = 0;
        public int versaoFirmware = 0;

        /// <summary>
        /// Set by either successful load and never cleared here; comunicacaoAberta uses it to
        /// decide whether to enable the start button.
        /// </summary>
        public bool ensaioCarregado = false;

        public Mascara mascara = new Mascara();

        Thread threadEnsaio;
        /// <summary>
        /// Volatile because the closing handler spins on it while the test thread runs; it is not
        /// assigned in this file.
        /// </summary>
        public volatile bool ensaioExecutando;

        /// <summary>
        /// Null until Form1_Shown, so menu handlers that call it must not run before the form is
        /// shown.
        /// </summary>
        public Comunicacao comunicacao;

        public Config config;

        /// <summary>
        /// Fills the result selector with 400 entries, "1/400" through "400/400". The entry's
        /// zero-based index is the slot number later passed to ResultadoEEPROM.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            this.WindowState = FormWindowState.Maximized;
            for (int i = 0; i < 400; i++)
                comboBoxResultados.Items.Add((i + 1).ToString() + "/400");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Ponto de entrada principal da aplicação.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Runs the message loop on this STA thread; the form's lifetime is the application's
            // lifetime.
            Application.Run(new Form1());
        }

        /// <summary>
        /// Returns whatever mascara.abrir returns. On success, start is enabled only if both the
        /// USB link and the device report connected; otherwise the button keeps its state. The
        /// current test is not cleared.
        /// </summary>
        public bool carregaMascara(string nome)
        {
            if (mascara.abrir(nome))
            {
                ensaioCarregado = true;
                if ((comunicacao.usbConectada) && (comunicacao.usb.dispositivoConectado))
                    btnInicia.Enabled = true;
                toolStripStatusLabel2.Text = "Máscara carregada: " + mascara.arquivo;
                statusBar.Invalidate();
                statusBar.Refresh();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Returns false without touching the UI if the XML cannot be opened. When a mask is
        /// active, the status text, the start button and the Edit menu are left alone, because in
        /// that case the test was chosen by the mask during btnInicia_Click.
        /// </summary>
        public bool carregaEnsaio(string nome)
        {
            if (XMLEnsaio.abrirXML(ensaio, nome, this))
            {
                ensaioCarregado = true;

                if (!mascara.carregada)
                {
                    if ((comunicacao.usbConectada) && (comunicacao.usb.dispositivoConectado))
                        btnInicia.Enabled = true;
                    toolStripStatusLabel2.Text = "Ensaio carregado: " + ensaio.arquivo;
                    statusBar.Invalidate();
                    statusBar.Refresh();
                    editarToolStripMenuItem.Enabled = true;
                }

                // Rows are assigned before the clear is queued; zeraIndicadores posts with
                // BeginInvoke, so the labels are blanked after this method returns.
                reposicionaIndicadores();
                zeraIndicadores();

                textoSaida.Clear();

                return true;
            }
            else
                return false;           
        }

        /// <summary>
        /// Loads whichever kind of file the user picks, starting in the ensaios folder next to the
        /// executable.
        /// </summary>
        private void MenuCarregar_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Filter = "Arquivos de ensaios ou Máscara|*.ens;*.masc";
            
            dialog.Title = "Selecione o ensaio";
            dialog.InitialDirectory = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ensaios");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Takes the last four characters: "x.ens" gives ".ens" and "x.masc" gives "masc".
                // Any other ending matches neither branch and nothing is loaded.
                string extensao = dialog.FileName.Substring(dialog.FileName.Length - 4);
                if (extensao == ".ens")
                {
                    // The mask flag is dropped first so carregaEnsaio treats this as a direct load
                    // and updates the status bar and the Edit menu.
                    mascara.carregada = false;
                    carregaEnsaio(dialog.FileName);
                }
                if (extensao == "masc")
                    carregaMascara(dialog.FileName);
            }
        }

        private delegate void SetControlValueCallback(Control oControl, string propName, object propValue);

        /// <summary>
        /// Sets a property by name through reflection on the UI thread. When called off that
        /// thread, Invoke blocks the caller until the UI thread has run the set. The name match
        /// ignores case, so every public property whose upper-cased name matches is set. A name
        /// that matches nothing does nothing.
        /// </summary>
        public void SetControlPropertyValue(Control oControl, string propName, object propValue)
        {

            if (!desativaDelegates)
            {
                if (oControl.InvokeRequired)
                {
                    SetControlValueCallback d = new SetControlValueCallback(SetControlPropertyValue);
                    oControl.Invoke(d, new object[] { oControl, propName, propValue });
                }
                else
                {
                    Type t = oControl.GetType();
                    PropertyInfo[] props = t.GetProperties();
                    foreach (PropertyInfo prop in props)
                    {
                        if (prop.Name.ToUpper() == propName.ToUpper())
                        {
                            prop.SetValue(oControl, propValue, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disconnects, then queues the status refresh and the disabling of the start button
        /// through BeginInvoke, so they run on the UI thread's next message pass.
        /// </summary>
        public void menuBtnDesconectar_Click(object sender, EventArgs e)
        {
            comunicacao.desconectar();
            toolStripStatusLabel1.Text = "Desconectado";
            statusBar.Invalidate();
            statusBar.BeginInvoke((MethodInvoker)delegate () { statusBar.Refresh(); });
            menuStrip1.BeginInvoke((MethodInvoker)delegate () { btnInicia.Enabled = false; });
        }

        private void menuBtnConectar_Click(object sender, EventArgs e)
        {
            comunicacao.conectarUSB(false);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            interrompeEnsaio = true;
        }

        /// <summary>
        /// Prepares and launches one test run. If USB is not connected it returns immediately. It
        /// clears the indicators, proposes the next id from the per-file id store, and shows the
        /// identification dialog modally. If a mask is loaded, it resolves the test file from the
        /// entered id. Finally it starts ExecutaEnsaio.Inicia on a new thread with the start button
        /// disabled; re-enabling it is left to other code.
        /// </summary>
        private void btnInicia_Click(object sender, EventArgs e)
        {
            string id = "0000";
            string operador = "";

            if (!comunicacao.usbConectada)
                return;

            zeraIndicadores();

            carrega_id(ref id, ref operador);
            // Proposes the stored id plus one, for example "0041" becomes "0042".
            id = incrementaId(id);
            
            FormIdentificacao form = new FormIdentificacao(this, id, operador, temperaturaPreenchida, umidadePreenchida);
            form.ShowDialog();

            if (mascara.carregada && !cancelaEnsaio)
            {
               // A null result means no mask entry matched the id. Both failure paths return
               // before the indicators or the output text are touched further.
               string arquivoE = mascara.analisaID(idPreenchido);
                if (arquivoE != null)
                {
                    if (!carregaEnsaio(arquivoE))
                    {
                        MessageBox.Show("O arquivo indicado pela máscara não pode ser aberto.");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("A ID não coincide com nenhuma máscara.");
                    return;
                }
            }
            
            textoSaida.Clear();

            ExecutaEnsaio exEnsaio = new ExecutaEnsaio(this);
            btnInicia.Enabled = false;
            threadEnsaio = new Thread(new ThreadStart(exEnsaio.Inicia));
            threadEnsaio.Start();
        }

        private void btnCancela_Click(object sender, EventArgs e)
        {
            cancelaEnsaio = true;
        }

        /// <summary>
        /// Runs editor.exe from the executable's folder and blocks the UI thread until it exits.
        /// When editing, it passes the current test path in quotes. Afterwards it reads the first
        /// line of rsc/tmp, a path relative to the current working directory, and offers to load
        /// the file named there. A missing or unreadable file is reported and logged, and no load
        /// is offered.
        /// </summary>
        private void chamaEditor(bool editar)
        {
            string nomeArquivo = null;
            // Fecha o menu antes de esperar o editor; aberto, ele retém o mouse.
            Application.DoEvents();

            // Chama o editor

            Process _process = new Process();
            _process.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "editor.exe");

            if (editar)
                _process.StartInfo.Arguments = "\"" + ensaio.arquivo + "\"";

            _process.Start();
            _process.WaitForExit();

            // Recebe o arquivo de resposta

            try
            {
                using (StreamReader arq = new StreamReader("rsc/tmp"))
                {
                    nomeArquivo = arq.ReadLine();
                    arq.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("O arquivo tmp não pode ser lido.", "Erro de leitura", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Debug.escreverLog("Erro na leitura do arquivo: " + nomeArquivo);
                Debug.escreverLog("Exeção: " + ex.Message);
            }

            // Verifica se tem nome associado

            if (!string.IsNullOrEmpty(nomeArquivo))
            {
                DialogResult resultado = MessageBox.Show("Carregar o ensaio abaixo?\n" + nomeArquivo, "Carregar ensaio", MessageBoxButtons.YesNo);
                if (resultado == DialogResult.Yes)
                    carregaEnsaio(nomeArquivo);
            }
        }

        private void novoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaEditor(false);
        }

        private void editarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaEditor(true);
        }

        /// <summary>
        /// Closing handler. Delegates are switched off first, so worker threads stop marshalling
        /// into controls that are being torn down. Then, if a test is running, the handler asks it
        /// to cancel and waits until the worker clears ensaioExecutando, processing the form's
        /// messages meanwhile so that the run's pending calls and forms still reach the UI, with
        /// the form kept disabled so that it is not closed a second time. Only after that are the
        /// link closed and the config saved.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            desativaDelegates = true;

            if (ensaioExecutando)
            {
                e.Cancel = true;
                cancelaEnsaio = true;

                do
                { Enabled = false; Application.DoEvents(); } while (ensaioExecutando);                
            }

            comunicacao.desconectar();
            config.Gravar();
            e.Cancel = false;

            Debug.fecharLog();
        }

        private void sobreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox formAbout = new AboutBox(this);
            formAbout.Show();
        }

        /// <summary>
        /// Adds one to an alphanumeric id with carry, from right to left. '9' wraps to '0', 'Z' to
        /// 'A' and 'z' to 'a', and each wrap carries left; any other character just increments and
        /// stops the carry. Example: "A09" → '9' wraps to '0' with a carry, '0' becomes '1' →
        /// "A10". A carry out of the leftmost position is dropped, so "ZZ" gives "AA" and the
        /// length never changes.
        /// </summary>
        private string incrementaId(string id)
        {
            int i;

            int tam = id.Length;
            char[] digits = id.ToCharArray(0, tam);

            for (i = tam-1; i >= 0; i--)
            {
                digits[i]++;
                if (digits[i] == '{')
                    digits[i] = 'a';
                else if (digits[i] == '[')
                    digits[i] = 'A';
                else if (digits[i] == ':')
                    digits[i] = '0';
                else
                    break;
            }

            return new string(digits);
        }

        /// <summary>
        /// Builds "&lt;exe folder&gt;\ensaios\&lt;selected name&gt;.ens" and loads it; the dropdown
        /// shows names without folder or extension.
        /// </summary>
        private void comboBoxEnsaios_SelectedValueChanged(object sender, EventArgs e)
        {
            string arquivo = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ensaios\\" + comboBoxEnsaios.SelectedItem + ".ens");
            carregaEnsaio(arquivo);
        }

        /// <summary>
        /// Rebuilds the list on every open, so files added to the ensaios folder appear without
        /// restarting.
        /// </summary>
        private void comboBoxEnsaios_DropDown(object sender, EventArgs e)
        {
            comboBoxEnsaios.Items.Clear();

            string[] arquivos = Directory.GetFiles(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ensaios"), "*.ens");
            int inicioNome, tamNome;

            for (int i = 0; i < arquivos.Length; i++)
            {
                // Skips the folder path plus one separator and drops the four-character ".ens".
                // Example: "C:\app\ensaios\motor.ens" leaves "motor".
                inicioNome = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ensaios").Length + 1;
                tamNome = arquivos[i].Length - inicioNome - 4;

                comboBoxEnsaios.Items.Add(arquivos[i].Substring(inicioNome, tamNome));
            }
        }

        /// <summary>
        /// Touches controls directly, so it has to run on the UI thread. It disables both start and
        /// stop regardless of the test state.
        /// </summary>
        public void comunicacaoFechada()
        {
            toolStripStatusLabel1.Text = "Desconectado";
            statusBar.Invalidate();
            statusBar.Refresh();
            btnInicia.Enabled = false;
            btnStop.Enabled = false;
        }

        /// <summary>
        /// Enables start only when a test or mask has been loaded, without checking the device flag
        /// that carregaMascara and carregaEnsaio check.
        /// </summary>
        public void comunicacaoAberta()
        {
            statusBar.Invalidate();
            statusBar.Refresh();

            if (ensaioCarregado)
            {
                btnInicia.Enabled = true;
                btnStop.Enabled = false;
            }
        }

        /// <summary>
        /// Stores the last id and operator beside the active mask or test file. "x.masc" minus four
        /// characters gives "x.", and "x.ens" minus three gives "x.", so both become "x.id". Write
        /// failures are shown and logged but not rethrown.
        /// </summary>
        public void grava_id(string id, string operador)
        {
            string path;

            if (mascara.carregada)
            { path = mascara.arquivo.Substring(0, mascara.arquivo.Length - 4) + "id"; }
            else
            { path = ensaio.arquivo.Substring(0, (ensaio.arquivo.Length - 3)) + "id"; }

            // The hidden attribute is cleared first because .NET refuses to open an existing
            // hidden file for overwrite; it is set again after writing.
            if (File.Exists(path))
            {
                FileInfo arquivo = new FileInfo(path);
                arquivo.Attributes &= ~FileAttributes.Hidden;
            }

            try
            {
                using (StreamWriter doc = new StreamWriter(path, false))
                {
                    doc.WriteLine(id);
                    doc.WriteLine(operador);
                    doc.Close();
                    System.IO.File.SetAttributes(path, FileAttributes.Hidden | FileAttributes.Archive);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("A última identificação e operador não puderam ser gravados", "Erro de gravação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Debug.escreverLog("Erro na gravação do arquivo: " + path);
                Debug.escreverLog("Exeção: " + ex.Message);
            }

        }

        /// <summary>
        /// Reads the id and operator that grava_id stored. Any failure, such as a missing file,
        /// silently keeps the defaults "0000" and "----". ReadLine returns null at end of file, so
        /// a file with only one line leaves operador null.
        /// </summary>
        public void carrega_id(ref string id, ref string operador)
        {
            id = "0000";
            operador = "----";
            string path;

            if (mascara.carregada)
            { path = mascara.arquivo.Substring(0, mascara.arquivo.Length - 4) + "id"; }
            else
            { path = ensaio.arquivo.Substring(0, (ensaio.arquivo.Length - 3)) + "id"; }

            try
            {
                using (StreamReader doc = new StreamReader(path))
                {
                    id = doc.ReadLine();
                    operador = doc.ReadLine();
                    doc.Close();
                }
            }
            catch
            {}
        }

        // Indicadores operação

        public void indicadoresHPIniciaMedida()
        {
            // Every indicator method below posts through BeginInvoke, so a test thread can call it
            // without blocking. Posts from one thread run in the order they were queued.
            labelIndicadorStatusHP.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusHP.BackColor = Color.Blue; });
            labelIndicadorStatusHP.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusHP.Text = "ENSAIANDO"; });
        }

        /// <summary>
        /// Sets the pass/fail colour and text, then formats the resistance with RIR2string, as the
        /// live update does.
        /// </summary>
        public void indicadoresHPFinalizaMedida(int r, Boolean resultado)
        {
            if(resultado)
            {
                labelIndicadorStatusHP.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusHP.BackColor = Color.Green; });
                labelIndicadorStatusHP.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusHP.Text = "APROVADO"; });
            }
            else
            {
                labelIndicadorStatusHP.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusHP.BackColor = Color.Red; });
                labelIndicadorStatusHP.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusHP.Text = "REPROVADO"; });
            }

            labelLeituraRIR.BeginInvoke((MethodInvoker)delegate () { labelLeituraRIR.Text = RIR2string(r); });
        }

        public void indicadoresHPAtualizaLeituras(int r) 
        {
            labelLeituraRIR.BeginInvoke((MethodInvoker)delegate () { labelLeituraRIR.Text = RIR2string(r); });
        }

        public void indicadoresGBIniciaMedida()
        {
            labelIndicadorStatusGB.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusGB.BackColor = Color.Blue; });
            labelIndicadorStatusGB.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusGB.Text = "ENSAIANDO"; });
        }

        public void indicadoresGBFinalizaMedida(double i, int r, Boolean resultado)
        {
            if (resultado)
            {
                labelIndicadorStatusGB.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusGB.BackColor = Color.Green; });
                labelIndicadorStatusGB.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusGB.Text = "APROVADO"; });
            }
            else
            {
                labelIndicadorStatusGB.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusGB.BackColor = Color.Red; });
                labelIndicadorStatusGB.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusGB.Text = "REPROVADO"; });
            }

            // Current is rounded to whole milliamps, for example 24.6 shows as "25mA".
            labelLeituraIGB.BeginInvoke((MethodInvoker)delegate () { labelLeituraIGB.Text = i.ToString("F0") + "mA"; });
            // MedidaEmCurto is treated as an out-of-range reading and shown as "SUP". Smaller values are
            // padded to four digits, so 45 is shown as "0045mR".
            if (r < ComunicaPC.MedidaEmCurto)
                labelLeituraRGB.BeginInvoke((MethodInvoker)delegate () { labelLeituraRGB.Text = r.ToString("D4") + "mR"; });
            else
                labelLeituraRGB.BeginInvoke((MethodInvoker)delegate () { labelLeituraRGB.Text = "SUP mR"; });
        }

        public void indicadoresGBAtualizaLeituras(double i, int r)
        {
            labelLeituraIGB.BeginInvoke((MethodInvoker)delegate () { labelLeituraIGB.Text = i.ToString("F0") + "mA"; });
            if (r < ComunicaPC.MedidaEmCurto)
                labelLeituraRGB.BeginInvoke((MethodInvoker)delegate () { labelLeituraRGB.Text = r.ToString("D4") + "mR"; });
            else
                labelLeituraRGB.BeginInvoke((MethodInvoker)delegate () { labelLeituraRGB.Text = "SUP mR"; });
        }

        public void indicadoresLCIniciaMedida()
        {
            labelIndicadorStatusLC.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusLC.BackColor = Color.Blue; });
            labelIndicadorStatusLC.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusLC.Text = "ENSAIANDO"; });
        }

        public void indicadoresLCFinalizaMedida(int ifuga, Boolean resultado)
        {
            if (resultado)
            {
                labelIndicadorStatusLC.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusLC.BackColor = Color.Green; });
                labelIndicadorStatusLC.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusLC.Text = "APROVADO"; });
            }
            else
            {
                labelIndicadorStatusLC.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusLC.BackColor = Color.Red; });
                labelIndicadorStatusLC.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusLC.Text = "REPROVADO"; });
            }

            // The value 65535 is shown as "SUP". Smaller values are padded to four digits, so 12
            // shows as "0012uA".
            if (ifuga == 65535)
                labelLeituraILC.BeginInvoke((MethodInvoker)delegate () { labelLeituraILC.Text = "SUP"; });
            else
                labelLeituraILC.BeginInvoke((MethodInvoker)delegate () { labelLeituraILC.Text = ifuga.ToString("D4") + "uA"; });
        }

        public void indicadoresLCAtualizaLeituras(int ifuga)
        {
            if (ifuga == 65535)
                labelLeituraILC.BeginInvoke((MethodInvoker)delegate () { labelLeituraILC.Text = "SUP"; });
            else
                labelLeituraILC.BeginInvoke((MethodInvoker)delegate () { labelLeituraILC.Text = ifuga.ToString("D4") + "uA"; });
           
        }

        public void indicadoresTFIniciaMedida()
        {
            labelIndicadorStatusTF.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusTF.BackColor = Color.Blue; });
            labelIndicadorStatusTF.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusTF.Text = "ENSAIANDO"; });
        }

        /// <summary>
        /// With formaControle 1, the second reading is shown as amps with three decimals. Otherwise
        /// i_p is shown as VA directly, rounded to a whole number. The voltage is padded to three
        /// digits, for example 5 shows as "005V".
        /// </summary>
        public void indicadoresTFFinalizaMedida(int v, double i_p, int formaControle, Boolean resultado)
        {
            if (resultado)
            {
                labelIndicadorStatusTF.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusTF.BackColor = Color.Green; });
                labelIndicadorStatusTF.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusTF.Text = "APROVADO"; });
            }
            else
            {
                labelIndicadorStatusTF.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusTF.BackColor = Color.Red; });
                labelIndicadorStatusTF.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusTF.Text = "REPROVADO"; });
            }

            labelLeituraVTF.BeginInvoke((MethodInvoker)delegate () { labelLeituraVTF.Text = v.ToString("D3") + "V"; });

            if(formaControle == 1)
                labelLeituraI_PTF.BeginInvoke((MethodInvoker)delegate () { labelLeituraI_PTF.Text = i_p.ToString("F3") + "A"; });
            else
                labelLeituraI_PTF.BeginInvoke((MethodInvoker)delegate () { labelLeituraI_PTF.Text = i_p.ToString("F0") + "VA"; });
        }

        public void indicadoresTFAtualizaLeituras(int v, double i_p, int formaControle)
        {
            labelLeituraVTF.BeginInvoke((MethodInvoker)delegate () { labelLeituraVTF.Text = v.ToString("D3") + "V"; });
            if (formaControle == 1)
                labelLeituraI_PTF.BeginInvoke((MethodInvoker)delegate () { labelLeituraI_PTF.Text = i_p.ToString("F3") + "A"; });
            else
            {
                // The live update derives VA from i_p and the voltage. Example: v = 220 and i_p =
                // 500 give 220 × 500 / 1000 = 110 VA.
                double potencia = (i_p * v) / 1000;
                labelLeituraI_PTF.BeginInvoke((MethodInvoker)delegate () { labelLeituraI_PTF.Text = potencia.ToString("F0") + "VA"; });
            }
        }

        public void indicadoresFinalizaEnsaio(Boolean resultado)
        {
            if (resultado)
            {
                labelIndicadorResultadoFinal.BeginInvoke((MethodInvoker)delegate () { labelIndicadorResultadoFinal.BackColor = Color.Green; });
                labelIndicadorResultadoFinal.BeginInvoke((MethodInvoker)delegate () { labelIndicadorResultadoFinal.Text = "RESULTADO FINAL APROVADO"; });
            }
            else
            {
                labelIndicadorResultadoFinal.BeginInvoke((MethodInvoker)delegate () { labelIndicadorResultadoFinal.BackColor = Color.Red; });
                labelIndicadorResultadoFinal.BeginInvoke((MethodInvoker)delegate () { labelIndicadorResultadoFinal.Text = "RESULTADO FINAL REPROVADO"; });
            }
        }
        
        /// <summary>
        /// Returns all four groups and the final verdict to their idle look: light grey with empty
        /// readings, and the plain "RESULTADO FINAL" caption.
        /// </summary>
        public void zeraIndicadores()
        {
            labelIndicadorStatusHP.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusHP.BackColor = Color.LightGray; });
            labelIndicadorStatusHP.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusHP.Text = ""; });
            labelLeituraRIR.BeginInvoke((MethodInvoker)delegate () { labelLeituraRIR.Text = ""; });

            labelIndicadorStatusGB.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusGB.BackColor = Color.LightGray; });
            labelIndicadorStatusGB.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusGB.Text = ""; });
            labelLeituraIGB.BeginInvoke((MethodInvoker)delegate () { labelLeituraIGB.Text = ""; });
            labelLeituraRGB.BeginInvoke((MethodInvoker)delegate () { labelLeituraRGB.Text = ""; });

            labelIndicadorStatusLC.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusLC.BackColor = Color.LightGray; });
            labelIndicadorStatusLC.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusLC.Text = ""; });
            labelLeituraILC.BeginInvoke((MethodInvoker)delegate () { labelLeituraILC.Text = ""; });

            labelIndicadorStatusTF.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusTF.BackColor = Color.LightGray; });
            labelIndicadorStatusTF.BeginInvoke((MethodInvoker)delegate () { labelIndicadorStatusTF.Text = ""; });
            labelLeituraVTF.BeginInvoke((MethodInvoker)delegate () { labelLeituraVTF.Text = ""; });
            labelLeituraI_PTF.BeginInvoke((MethodInvoker)delegate () { labelLeituraI_PTF.Text = ""; });

            labelIndicadorResultadoFinal.BeginInvoke((MethodInvoker)delegate () { labelIndicadorResultadoFinal.BackColor = Color.LightGray; });
            labelIndicadorResultadoFinal.BeginInvoke((MethodInvoker)delegate () { labelIndicadorResultadoFinal.Text = "RESULTADO FINAL"; });
        }

        /// <summary>
        /// Hides all four groups, then shows only those whose config exists, has at least one
        /// measurement and has an order above zero. Each shown group goes into row (order − 1) of
        /// column 1 of tableExecucao, which has four rows. Example: ordemGB = 1 puts the grounding
        /// group in the top row. Two groups given the same order end up in the same cell.
        /// </summary>
        public void reposicionaIndicadores()
        {
            int pos = 0;
            groupBoxIndicadoresHP.Visible = false;
            groupBoxIndicadoresGB.Visible = false;
            groupBoxIndicadoresLC.Visible = false;
            groupBoxIndicadoresTF.Visible = false;

            if (ensaio.configIR != null)
                if ((ensaio.configIR.num_medidas > 0) && (ensaio.ordemIR > 0))
                {
                    groupBoxIndicadoresHP.Visible = true;
                    tableExecucao.SetRow(groupBoxIndicadoresHP, ensaio.ordemIR - 1);
                    pos++;
                }

            if (ensaio.configGB != null)
                if ((ensaio.configGB.num_medidas > 0) && (ensaio.ordemGB > 0))
                {
                    groupBoxIndicadoresGB.Visible = true;
                    tableExecucao.SetRow(groupBoxIndicadoresGB, ensaio.ordemGB - 1);
                    pos++;
                }

            if (ensaio.configLC != null)
                if ((ensaio.configLC.num_medidas > 0) && (ensaio.ordemLC > 0))
                {
                    groupBoxIndicadoresLC.Visible = true;
                    tableExecucao.SetRow(groupBoxIndicadoresLC, ensaio.ordemLC - 1);
                    pos++;
                }

            if (ensaio.configTF != null)
                if ((ensaio.configTF.num_medidas > 0) && (ensaio.ordemTF > 0))
                {
                    groupBoxIndicadoresTF.Visible = true;
                    tableExecucao.SetRow(groupBoxIndicadoresTF, ensaio.ordemTF - 1);
                    pos++;
                }
        }

        /// <summary>
        /// The order matters. The log opens first, then Comunicacao and Config are created, and the
        /// config is loaded before USB is connected. The file checks below run only after
        /// config.Carregar, so they read whatever paths it left. A stored test takes precedence
        /// over a stored mask.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {            
            Debug.abrirLog();

            comunicacao = new Comunicacao(this);

            config = new Config(this);
            config.Carregar();
            
            comunicacao.conectarUSB(false);

            if (!string.IsNullOrEmpty(ensaio.arquivo))
            {
                carregaEnsaio(ensaio.arquivo);
            }
            else if(!string.IsNullOrEmpty(mascara.arquivo))
            {
                carregaMascara(mascara.arquivo);
            }
            else
            {
                toolStripStatusLabel2.Text = "Nenhum arquivo de ensaio ou máscara carregado";
                statusBar.Invalidate();
                statusBar.Refresh();
            }
        }

        private void resultadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void desativaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Changing SelectedIndex fires comboBoxResultados_SelectedIndexChanged, so each step also
        /// starts reading the newly selected slot. The checks keep the index within 0..399.
        /// </summary>
        private void buttonResultadoAnterior_Click(object sender, EventArgs e)
        {
            if (comboBoxResultados.SelectedIndex > 0)
                comboBoxResultados.SelectedIndex -= 1;
        }

        private void buttonResultadoProximo_Click(object sender, EventArgs e)
        {
            if (comboBoxResultados.SelectedIndex < (comboBoxResultados.Items.Count - 1))
                comboBoxResultados.SelectedIndex += 1;
        }

        /// <summary>
        /// The most recent reader. It is shared between the single-result path and the bulk thread,
        /// which overwrites it on every slot.
        /// </summary>
        ResultadoEEPROM resultadoEEPROM;

        /// <summary>
        /// Each change starts a fresh background read of the selected slot into a new
        /// ResultadoEEPROM and clears the text box first.
        /// </summary>
        private void comboBoxResultados_SelectedIndexChanged(object sender, EventArgs e)
        {
            cancelaResultado = false;
            resultadoEEPROM = new ResultadoEEPROM(this, comboBoxResultados.SelectedIndex);
            richTextBoxResultados.Clear();
            Thread thread = new Thread(resultadoEEPROM.threadRecebeResultados);
            thread.Start();       
        }

        /// <summary>
        /// Saves only when a reader exists and its result is not empty. The output is PDF with the
        /// serial in the name, TXT with the serial, or the single file resultados/resultados.txt.
        /// The message shows the path returned by the writer.
        /// </summary>
        private void buttonGravaResultadoEEPROM_Click(object sender, EventArgs e)
        {
            string arquivo = "";
            if (resultadoEEPROM != null && !resultadoEEPROM.resultadoVazio)
            {
                if (radioButtonEEPROMPDF.Checked)
                {
                    ResultadoPDF pdf = new ResultadoPDF(this, resultadoEEPROM.resultado);
                    arquivo = pdf.gravaResultadoPDF();
                }
                else
                {
                    if (radioButtonEEPROMTXT.Checked)
                    {
                        ResultadoTXT txt = new ResultadoTXT(this, resultadoEEPROM.resultado);
                        arquivo = txt.gravaResultadoTXT(false, null);
                    }
                    else
                    {
                        ResultadoTXT txt = new ResultadoTXT(this, resultadoEEPROM.resultado);
                        arquivo = txt.gravaResultadoTXT(true, "resultados/resultados.txt");
                    }
                }
                System.Windows.Forms.MessageBox.Show("Resultado gravado com sucesso em:\n" + arquivo, "Gravação de resultado");
            }
        }

        /// <summary>
        /// Runs the whole extraction on a background thread so the UI stays responsive and the
        /// Cancel button can be pressed.
        /// </summary>
        private void buttonGravaTodosResultadosEEPROM_Click(object sender, EventArgs e)
        {
            cancelaResultado = false;
            richTextBoxResultados.Clear();
            Thread thread = new Thread(extraiTodosResultadosEEPROM);
            thread.Start();
        }

        /// <summary>
        /// Walks all 400 slots in order. For each slot it starts a reader thread and busy-waits
        /// until that reader reports done or a cancel is requested. It then saves any non-empty
        /// result in the format chosen by the radio buttons. A cancel returns immediately, without
        /// the final message and without saving the current slot.
        /// </summary>
        private void extraiTodosResultadosEEPROM()
        {
            for (int i = 0; i < comboBoxResultados.Items.Count; i++)
            {
                resultadoEEPROM = new ResultadoEEPROM(this, i);
                Thread thread = new Thread(resultadoEEPROM.threadRecebeResultados);
                thread.Start();

                do
                { }
                while (!resultadoEEPROM.recebimentoFinalizado && !cancelaResultado);
                if (cancelaResultado)
                    return;

                if (!resultadoEEPROM.resultadoVazio)
                {
                    if (radioButtonEEPROMPDF.Checked)
                    {
                        ResultadoPDF pdf = new ResultadoPDF(this, resultadoEEPROM.resultado);
                        pdf.gravaResultadoPDF();
                    }
                    else
                    {
                        if (radioButtonEEPROMTXT.Checked)
                        {
                            ResultadoTXT txt = new ResultadoTXT(this, resultadoEEPROM.resultado);
                            txt.gravaResultadoTXT(false, null);
                        }
                        else
                        {
                            ResultadoTXT txt = new ResultadoTXT(this, resultadoEEPROM.resultado);
                            txt.gravaResultadoTXT(true, "resultados/resultados.txt");
                        }
                    }
                }
            }
            System.Windows.Forms.MessageBox.Show("Resultados recebidos e gravados.", "Gravação de resultados");
        }

        /// <summary>
        /// Maps a raw resistance count to a short text: above 100,000,000 gives "SUP", at least
        /// 1,000,000 gives units of GR, at least 1000 gives MR, at least 100 gives kR, and anything
        /// below 100 gives "INF". Examples: 2,500,000 gives "2.5GR", 4500 gives "4.5MR", 250 gives
        /// "250kR" and 50 gives "INF". The decimal separator follows the current culture.
        /// </summary>
        public string RIR2string(int r)
        {
            if(r > 100000000)
            {
                return "SUP";
            }
            else if (r >= 1000000)
            {
                return (r/1000000.0).ToString("F1") + "GR";
            }
            else if (r >= 1000)
            {
                return (r / 1000.0).ToString("F1") + "MR";
            }
            else if (r >= 100)
            {
                return r.ToString("F0") + "kR";
            }
            else
                return "INF";
        }

        private void ajudaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Arrow keys are swallowed so they cannot change the selection; each change would start
        /// another read. The &lt; and &gt; buttons remain the way to step through slots.
        /// </summary>
        private void comboBoxResultados_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Up))
                e.Handled = true;
        }

        /// <summary>
        /// Only raises the flag; the bulk loop stops at its next poll.
        /// </summary>
        private void buttonCancelaResultado_Click(object sender, EventArgs e)
        {
            cancelaResultado = true;
        }

        private void toolStripMenuItemDadosTestador_Click(object sender, EventArgs e)
        {
            // Opens a non-modal form that receives this form, so it can read or change the public
            // state above.
            FormDadosTestador formDadosTestador = new FormDadosTestador(this);
            formDadosTestador.Show();
        }

        private void toolStripMenuItemDadosCliente_Click(object sender, EventArgs e)
        {
            FormDadosCliente formDadosCliente = new FormDadosCliente(this);
            formDadosCliente.Show();
        }

        private void empresaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormDadosEmpresa formDadosEmpresa = new FormDadosEmpresa(this);
            formDadosEmpresa.Show();
        }
    }
}
