/*
 * Drives the USB link to the test device. conectarUSB opens a USBLib, queries the device, and
 * hooks the added/removed events to usbDeviceConectado and usbDeviceDesconectado, which update
 * Form1's status bar and start button. Every command follows the same path: a method fills the
 * shared 64-byte pacoteEnviar, enviaPacote sends it with retries and reconnects through
 * enviaPacoteUSB, and the reply lands in pacoteRecebido, where the caller decodes little-endian
 * fields. solicitaRespostaLGI2000 turns a reply's two-letter header into a RESP_ code that the
 * request methods check. Both buffers are shared fields, so only one exchange can run at a time,
 * and each reply must be read before the next send overwrites it.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using USB;


namespace CONTROLADOR {
    //-----------------------------------------------------------------------------
    // Classe de comunicação pela USB com o dispositivo dos ensaios
    // GB, IR, LC e TF.
    //-----------------------------------------------------------------------------
    public class Comunicacao {
        //Variáveis privadas
        private Form1 form1;
        /// <summary>
        /// Signature used to set btnInicia.Enabled through BeginInvoke, so the change runs on the
        /// thread that owns the button.
        /// </summary>
        private delegate void btnIniciaDelegate(bool valor);

        // Respostas do dispositivo
        private const int RESP_ERRO_INTERNO = 0;
        /// <summary>
        /// Each nonzero code stands for one reply header recognised by solicitaRespostaLGI2000; for
        /// example 'i','k' gives RESP_RESET_OK. RESP_ERRO_INTERNO above covers both a failed
        /// exchange and an unknown header.
        /// </summary>
        private const int RESP_OK = 1;
        private const int RESP_ERRO = 2;
        private const int RESP_OK_EEPROM = 3;
        private const int RESP_OK_QUANT_EEPROM = 4;
        private const int RESP_OK_DADOS_IR = 5;
        private const int RESP_OK_DADOS_GB = 6;
        private const int RESP_RESET_OK = 7;
        private const int RESP_INTER_OK = 8;
        private const int RESP_OK_VERSAO = 9;
                
        // Variáveis públicas
        public USB.USBLib usb;
        /// <summary>
        /// Error byte from the last 'i','e' reply (byte 2). Only solicitaRespostaLGI2000 sets it,
        /// so it keeps its value through later successful replies.
        /// </summary>
        public byte codErroRecebido;
        /// <summary>
        /// Set true by conectarUSB and false by desconectar; it tracks whether this object opened
        /// the port, not whether the device is attached.
        /// </summary>
        public bool usbConectada = false;
        public byte[] bytesRecebidosUSB = new byte[64];
        /// <summary>
        /// Holds the last reply copied in by enviaPacoteUSB. It is only overwritten when a packet
        /// arrives, so after a failed exchange it still holds the previous reply.
        /// </summary>
        public byte[] pacoteRecebido = new byte[64];           // em lugar de str
        /// <summary>
        /// Command buffer shared by all request methods. Each command writes only the bytes it
        /// needs, so the bytes beyond those keep values from earlier commands and are sent along.
        /// </summary>
        public byte[] pacoteEnviar = new byte[64];             // em lugar de send_pkt
        public int posPacoteRecebidos = 0;                     // posição do pacote recebido
        public bool flagDesconectar = false;

        //-----------------------------------------------------------------------------
        // Construtor
        //-----------------------------------------------------------------------------
        public Comunicacao( Form1 _form1) : base() {
            form1 = _form1;
        }

        //-----------------------------------------------------------------------------
        public void conectarUSB(bool reconexao) {
            // Each call builds a new USBLib bound to form1 and replaces whatever usb referenced
            // before.
            usb = new USB.USBLib(form1);
            usb.conectar();
            usbConectada = true;
            // A reconnection only reopens the port and hooks the added/removed events to the new
            // USBLib. The device query and comunicacaoAberta run only on the first connection.
            if(reconexao) {
                usb.deviceAddedEvent = new USBLib.DeviceAddedEvent(usbDeviceConectado);
                usb.deviceRemovedEvent = new USBLib.DeviceRemovedEvent(usbDeviceDesconectado);
                return;
            }
                
            // Runs the matching handler once for the state found at open, so the status bar and
            // start button reflect it before any plug event arrives.
            if(usb.dispositivoConectado) {
                // realiza procedimentos de conexão
                usbDeviceConectado();
            }
            else {
                usbDeviceDesconectado();
            }
            
            // Definindo os eventos do DeviceNotificationEventHandler
            usb.deviceAddedEvent = new USBLib.DeviceAddedEvent(usbDeviceConectado);
            usb.deviceRemovedEvent = new USBLib.DeviceRemovedEvent(usbDeviceDesconectado);
                
            // Reached only on a first connection, after the events are hooked.
            form1.comunicacaoAberta();
        }

        //-----------------------------------------------------------------------------
        public void desconectar() {
            // Guarded by usbConectada, so a repeat call, or a call before conectarUSB, does
            // nothing.
            if(usbConectada) {
                usb.desconectar();
                usbConectada = false;
            }
        }

        //-----------------------------------------------------------------------------
        private void btnIniciaDelegateMethod(bool valor) {
            // Must run on the button's thread; it is only reached through the BeginInvoke calls
            // below.
            form1.btnInicia.Enabled = valor;
        }

        //-----------------------------------------------------------------------------
        public void usbDeviceConectado() {
            // Both values stay 0 when the version query fails, and the lines below then leave the
            // ID and firmware out of the status text.
            int numSerieTemp = 0;
            int versaoTemp = 0;
            solicitaVersaoNumSerie(ref versaoTemp, ref numSerieTemp);
            form1.versaoFirmware = versaoTemp;
            form1.numSerieLGI2000 = numSerieTemp;
            form1.toolStripStatusLabel1.Text = "Porta USB aberta: Dispositivo detectado.";
            if (numSerieTemp != 0)  form1.toolStripStatusLabel1.Text += " ID: " + numSerieTemp.ToString() + ".";
            // The version is stored in hundredths: 123 shows as 1.23, formatted with the current
            // culture's decimal separator.
            if (versaoTemp != 0) form1.toolStripStatusLabel1.Text += " Firmware: " + (((float)versaoTemp) / 100).ToString("N2") + ".";

            // The start button is re-enabled only when a test is loaded. BeginInvoke queues the
            // change and returns without waiting.
            if(form1.ensaioCarregado) {
                btnIniciaDelegate mydelegate = new btnIniciaDelegate(this.btnIniciaDelegateMethod);
                form1.btnInicia.BeginInvoke(mydelegate, new Object[] {true});
            }
        }
         
        //-----------------------------------------------------------------------------
        public void usbDeviceDesconectado() {
            form1.toolStripStatusLabel1.Text = "Porta USB aberta: Dispositivo não detectado.";
            // Se for desconectado no meio do ensaio, cancela ensaio
            if(form1.ensaioExecutando) {
                // MessageBox.Show blocks until the user closes it, so cancelaEnsaio is set only
                // after that.
                MessageBox.Show("A comunicação com o dispositivo pela interface USB foi interrompida. O ensaio foi abortado.", "Erro de conexão", MessageBoxButtons.OK, MessageBoxIcon.Error);
                form1.cancelaEnsaio = true;
            }
            // Desativa os botões que possam dar problema se o teste for continuado sem o dispositivo
            if(form1.btnInicia.Enabled) {
                btnIniciaDelegate mydelegate = new btnIniciaDelegate(this.btnIniciaDelegateMethod);
                form1.btnInicia.BeginInvoke(mydelegate, new Object[] {false});
            }

        }

        //-----------------------------------------------------------------------------
        public bool enviaPacote() {
            // The default is 3 rounds; each round can send the packet twice, so up to 6 sends.
            return enviaPacote(3); // COMANDOS_MAX_TENTATIVAS (definido em controle.h)
        }
        /// <summary>
        /// Runs rounds until a reply is stored or maxTentativas rounds have failed. Each round
        /// sends once, resends after 300 ms if no reply came, and if that also fails reconnects and
        /// waits 500 ms after round 1 or 5000 ms after later rounds. With 3 rounds a dead link
        /// costs 6 sends and about 11.4 s of sleeps plus each send's own wait. A maxTentativas of 0
        /// or less returns false without sending.
        /// </summary>
        public bool enviaPacote(int maxTentativas) {
            int Tentativas = 1 ;
            do {                
                if(Tentativas > maxTentativas) {
                    return false;
                }
                // Attempts are logged as round-send, e.g. 2-1 for the first send of round 2.
                if(Tentativas > 1) Debug.escreverLog("Erro - Tentativa " + Tentativas.ToString() + "-1 de enviar pacote pela USB");

                enviaPacoteUSB();
                
                if(this.usb.statusTransmissao!= USBLib.StatusTransmissao.PACOTE_RECEBIDO) {
                    Debug.escreverLog("Erro - Tentativa " + Tentativas.ToString() + "-2 de enviar pacote pela USB");
                    System.Threading.Thread.Sleep(300);
                    enviaPacoteUSB();
                }
                
                if(this.usb.statusTransmissao!= USBLib.StatusTransmissao.PACOTE_RECEBIDO) {
                    // Pode ser um problema de comunicação USB, nesse caso fecha a conexão e abre novamente
                    this.usb.reconectar();
                    if(Tentativas == 1) System.Threading.Thread.Sleep(500);
                    else System.Threading.Thread.Sleep(5000);
                    Tentativas++;
                }
                
            } while (this.usb.statusTransmissao != USBLib.StatusTransmissao.PACOTE_RECEBIDO);
            return true;
        }

        //-----------------------------------------------------------------------------
        public void enviaPacoteUSB() {
            // Sends pacoteEnviar once and waits for the reply, leaving the outcome in
            // usb.statusTransmissao (PACOTE_RECEBIDO on success) for enviaPacote to test.
            int i = 0;
            Debug.escreverLog("-------------------");
            Debug.escreverLog("Enviando pacote USB:" + pacoteEnviar2str());
            this.usb.EnviaDados(pacoteEnviar);
            // Spins with no sleep until USBLib moves the status off ENVIANDO_PACOTE. There is no
            // timeout here, so the loop depends on USBLib to end it with a result or a write
            // timeout.
            do {} while(this.usb.statusTransmissao == USBLib.StatusTransmissao.ENVIANDO_PACOTE);
            if(this.usb.statusTransmissao == USBLib.StatusTransmissao.ESCRITA_TIMEOUT)   Debug.escreverLog("Erro no envio de pacote USB: Timeout");
            if(this.usb.statusTransmissao == USBLib.StatusTransmissao.DISPOSITIVO_DESCONECTADO_ESCRITA)   Debug.escreverLog("Erro no envio de pacote USB: Dispositivo desconectado");
            if(this.usb.statusTransmissao == USBLib.StatusTransmissao.PACOTE_ENVIADO) {
                    Debug.escreverLog("Pacote USB enviado");
                    Debug.escreverLog("Aguardando recebimento de pacote USB");
            }
            if(this.usb.statusTransmissao == USBLib.StatusTransmissao.PACOTE_ENVIADO) {
                // Polls every 1 ms for up to about 1000 polls, so at least one second and longer
                // with the timer's granularity. On timeout statusTransmissao becomes
                // LEITURA_TIMEOUT, so enviaPacote sees the failure.
                while(this.usb.statusPacoteLeitura == USBLib.StatusPacoteLeitura.AGUARDANDO) {
                    System.Threading.Thread.Sleep(1);
                    i++;
                    if(i > 1000) {  // Espera por 1000 * 1ms
                        Debug.escreverLog("Erro no recebimento de pacote USB: timeout");
                        i = 0;
                        this.usb.statusTransmissao = USBLib.StatusTransmissao.LEITURA_TIMEOUT;
                        break;
                    }
                }
                if(this.usb.statusPacoteLeitura == USBLib.StatusPacoteLeitura.DISPOSITIVO_DESCONECTADO) {
                    this.usb.statusTransmissao = USBLib.StatusTransmissao.DISPOSITIVO_DESCONECTADO_LEITURA;
                    Debug.escreverLog("Erro no recebimento de pacote USB: Dispositivo desconectado");
                }
            }
            
            // Checked even when the send failed, so a reply already marked available is still
            // taken.
            if(this.usb.statusPacoteLeitura == USBLib.StatusPacoteLeitura.DISPONIVEL_LEITURA) {
                // Skips byte 0 of the input report buffer and takes the next 64 bytes, so that
                // buffer must hold at least 65 bytes.
                Array.Copy(usb.inputReportBuffer, 1, pacoteRecebido, 0, 64);    // usar o início do buffer para armazenar o pacote
                this.usb.statusTransmissao = USBLib.StatusTransmissao.PACOTE_RECEBIDO;
                // Resetting the read status makes the next exchange wait for a fresh packet
                // instead of reusing this one.
                this.usb.statusPacoteLeitura = USBLib.StatusPacoteLeitura.AGUARDANDO;
                Debug.escreverLog("Pacote USB recebido: " + pacoteRecebido2str());
            }
            Debug.escreverLog("-------------------");
        }

        //-----------------------------------------------------------------------------
        public bool enviaMedidaIR(int tempo, int r_max, int r_min, int tipo) {
            // Layout is 'i','r', then tempo as 16 bits, r_max and r_min as 32 bits each, all
            // little-endian, then tipo in one byte. For example, tempo 300 (0x012C) goes out as
            // 0x2C, 0x01.
            pacoteEnviar[0] = (byte)'i';
            pacoteEnviar[1] = (byte)'r';
            pacoteEnviar[2] = (byte)( tempo               & 0xFF);
            pacoteEnviar[3] = (byte)((tempo      & 0xFF00)>> 8);
            pacoteEnviar[4] = (byte)( r_max               & 0xFF);
            pacoteEnviar[5] = (byte)((r_max      & 0xFF00)>> 8);
            pacoteEnviar[6] = (byte)((r_max     & 0xFF0000)>> 16);
            pacoteEnviar[7] = (byte)((r_max & 0xFF000000)>> 24);
            pacoteEnviar[8] = (byte)( r_min               & 0xFF);
            pacoteEnviar[9] = (byte)((r_min      & 0xFF00)>> 8);
            pacoteEnviar[10]= (byte)((r_min     & 0xFF0000)>> 16);
            pacoteEnviar[11]= (byte)((r_min & 0xFF000000)>> 24);
            pacoteEnviar[12]= (byte)( tipo);
            // Success needs a delivered reply whose first byte is 'i'; the second byte is not
            // checked.
            if(enviaPacote()) {
                if (pacoteRecebido[0] != (byte)'i') return false;   // Apesar de tam, ainda assim pode ter um erro caso pacote seja reconhecido e i não seja respondido
                return true;
            }
            else return false;
        }

        //-----------------------------------------------------------------------------
        public bool enviaMedidaGB(int tempo) {
            pacoteEnviar[0] = (byte)'i';
            pacoteEnviar[1] = (byte)'g';
            // Only the low byte of tempo is sent, so 300 goes out as 44.
            pacoteEnviar[2] = (byte)( tempo & 0xFF);
            if(enviaPacote()) {
                if (pacoteRecebido[0] != (byte)'i') return false; // Apesar de tam, ainda assim pode ter um erro caso pacote seja reconhecido e i não seja respondido
                return true;                
            }
            else return false;
        }

        //-----------------------------------------------------------------------------
        public bool enviaMedidaLC(int metodo, int local, int tempo1, int tempo2) {
            pacoteEnviar[0] = (byte)'i';
            pacoteEnviar[1] = (byte)'l';
            // Convert.ToByte throws OverflowException for any value outside 0–255, unlike the
            // masking casts used by the other commands.
            pacoteEnviar[2] = Convert.ToByte(metodo);
            pacoteEnviar[3] = Convert.ToByte(local);
            pacoteEnviar[4] = Convert.ToByte(tempo1);
            pacoteEnviar[5] = Convert.ToByte(tempo2);
            if(enviaPacote()) {
                if (pacoteRecebido[0] != (byte)'i') return false;   // Apesar de tam, ainda assim pode ter um erro caso pacote seja reconhecido e i não seja respondido
                return true;                
            }
            else return false;
        }

        //-----------------------------------------------------------------------------
        public bool enviaMedidaTF(int tempo, int limite_v, int limite_pi, int formaControle) {
            pacoteEnviar[0] = (byte)'i';
            pacoteEnviar[1] = (byte)'t';
            // tempo, limite_v and limite_pi go out as 16-bit little-endian values, followed by
            // formaControle in one byte.
            pacoteEnviar[2] = (byte)( tempo  & 0xFF);
            pacoteEnviar[3] = (byte)((tempo  & 0xFF00)>>8);
            pacoteEnviar[4] = (byte)( limite_v  & 0xFF);
            pacoteEnviar[5] = (byte)((limite_v  & 0xFF00)>>8);
            pacoteEnviar[6] = (byte)( limite_pi & 0xFF);
            pacoteEnviar[7] = (byte)((limite_pi & 0xFF00)>>8);
            pacoteEnviar[8] = (byte)formaControle;
            // Allows 10 rounds instead of the default 3, so a dead link can hold this call for
            // about 48.5 s of sleeps plus the send waits.
            if(enviaPacote(10)) {                
                if (pacoteRecebido[0] != (byte)'i') return false;   // Apesar de tam, ainda assim pode ter um erro caso pacote seja reconhecido e i não seja respondido
                return true;                
            }
            else return false;
        }

        //-----------------------------------------------------------------------------
        public bool enviaResetReles() {
            // Runs two rounds of the same steps. Each round sends 'i','k' once and, if the reply
            // is not RESP_RESET_OK, polls the last reply with 'i','a' twice more. That makes up to
            // 6 calls to solicitaRespostaLGI2000, each with its own 3 retry rounds in enviaPacote.
            int Tentativas = 1;
            pacoteEnviar[0] = (byte)'i';
            pacoteEnviar[1] = (byte)'k';
            int resp;
            while(Tentativas < 4) { // 3 vezes envia mensagem i k
                resp = solicitaRespostaLGI2000(3);
                if (resp == RESP_RESET_OK) return true; // Reset realizado
                // From here the loop only asks for the device's last reply, so the reset command
                // is not sent again until the second round.
                pacoteEnviar[0] = (byte)'i'; // Ler a última resposta
                pacoteEnviar[1] = (byte)'a';
                Tentativas++;
            }
            Tentativas = 1;
            // The second round restores the 'i','k' header that the first round replaced with
            // 'i','a'.
            pacoteEnviar[0] = (byte)'i';
            pacoteEnviar[1] = (byte)'k';
            while(Tentativas < 4) { // 3 vezes envia mensagem i k
                resp = solicitaRespostaLGI2000(3);
                if (resp == RESP_RESET_OK) return true; // Reset realizado
                pacoteEnviar[0] = (byte)'i'; // Ler a última resposta
                pacoteEnviar[1] = (byte)'a';
                Tentativas++;
            }
            return false;
        }

        //-----------------------------------------------------------------------------
        public bool interrompeMedida() {
            // Same pattern as enviaResetReles, using 'ii' and waiting for RESP_INTER_OK.
            int Tentativas = 1;
            pacoteEnviar[0] = (byte)'i';
            pacoteEnviar[1] = (byte)'i';
            int resp;
            while(Tentativas < 4) { // 3 vezes envia mensagem i i
                resp = solicitaRespostaLGI2000(3);
                if (resp == RESP_INTER_OK) return true; // Interrupção realizada
                pacoteEnviar[0] = (byte)'i'; // Ler a última resposta
                pacoteEnviar[1] = (byte)'a';
                Tentativas++;
            }
            Tentativas = 1;
            pacoteEnviar[0] = (byte)'i';
            pacoteEnviar[1] = (byte)'i';
            while(Tentativas < 4) { // 3 vezes envia mensagem i i
                resp = solicitaRespostaLGI2000(3);
                if (resp == RESP_INTER_OK) return true; // Interrupção realizada
                pacoteEnviar[0] = (byte)'i'; // Ler a última resposta
                pacoteEnviar[1] = (byte)'a';
                Tentativas++;
            }
            return false;
        }

        //-----------------------------------------------------------------------------
        public int solicitaRespostaLGI2000(int maxTentativas) {
            // Byte 0 must be 'i' and byte 1 selects the code. Any other reply, or a failed
            // exchange, yields RESP_ERRO_INTERNO (0).
            if(enviaPacote(maxTentativas)) {
                if(pacoteRecebido[0] == (byte)'i' && pacoteRecebido[1] == (byte)'a') return RESP_OK;
                else if(pacoteRecebido[0] == (byte)'i' && pacoteRecebido[1] == (byte)'r') return RESP_OK_DADOS_IR;
                else if(pacoteRecebido[0] == (byte)'i' && pacoteRecebido[1] == (byte)'m') return RESP_OK_DADOS_GB;
                else if(pacoteRecebido[0] == (byte)'i' && pacoteRecebido[1] == (byte)'e') {
                    // Byte 2 carries the device's error code, kept in codErroRecebido for the
                    // caller to read after RESP_ERRO.
                    codErroRecebido = pacoteRecebido[2];
                    return RESP_ERRO;
                }
                else if(pacoteRecebido[0] == (byte)'i' && pacoteRecebido[1] == (byte)'p') return RESP_OK_EEPROM;
                else if(pacoteRecebido[0] == (byte)'i' && pacoteRecebido[1] == (byte)'j') return RESP_OK_QUANT_EEPROM;
                else if(pacoteRecebido[0] == (byte)'i' && pacoteRecebido[1] == (byte)'k') return RESP_RESET_OK;
                else if(pacoteRecebido[0] == (byte)'i' && pacoteRecebido[1] == (byte)'i') return RESP_INTER_OK;
                else if(pacoteRecebido[0] == (byte)'i' && pacoteRecebido[1] == (byte)'v') return RESP_OK_VERSAO;
                else return RESP_ERRO_INTERNO;
            }
            else return RESP_ERRO_INTERNO; // Erro interno (erro que não é reportado ao LGI-2000)
        }

        //-----------------------------------------------------------------------------
        public int solicitaRespostaIR(ref int r, int maxTentativas) {
            pacoteEnviar[0] = (byte)'i';
            pacoteEnviar[1] = (byte)'a';
            int ret = solicitaRespostaLGI2000(maxTentativas);
            // Accepts a reply header of either 'r' or 'm'; r is set only then and keeps its value
            // otherwise. Bytes 4–7 form a 32-bit little-endian number: 0x10, 0x27, 0x00, 0x00
            // gives 10000.
            if(ret == RESP_OK_DADOS_IR || ret == RESP_OK_DADOS_GB) {
                r  = pacoteRecebido[4];
                r  = r + (pacoteRecebido[5]<<8);
                r  = r + (pacoteRecebido[6]<<16);
                r  = r + (pacoteRecebido[7]<<24);
            }
            return ret;
        }

        //-----------------------------------------------------------------------------
        public int solicitaRespostaGB(ref double i, ref int r, int maxTentativas) {
            pacoteEnviar[0] = (byte)'i';
            pacoteEnviar[1] = (byte)'a';
            int ret = solicitaRespostaLGI2000(maxTentativas);
            // i is taken from bytes 2–3 and r from bytes 4–5, both 16-bit little-endian; for
            // example 0xE8, 0x03 gives 1000 for i. Both keep their values on any other reply.
            if(ret == RESP_OK_DADOS_IR || ret == RESP_OK_DADOS_GB) {
                i  = pacoteRecebido[2];    // Corrente no equipamento (representada em milésimos de A)
                i  = i + (pacoteRecebido[3] << 8);
                r  = pacoteRecebido[4];
                r  = r + (pacoteRecebido[5] << 8);
            }
            return ret;
        }

        //-----------------------------------------------------------------------------
        public int solicitaRespostaLC(ref int ifuga, int maxTentativas) {
            pacoteEnviar[0] = (byte)'i';
            pacoteEnviar[1] = (byte)'a';
            int ret = solicitaRespostaLGI2000(maxTentativas);
            // ifuga is taken from bytes 2–3, little-endian, and is left unchanged on any other
            // reply.
            if(ret == RESP_OK_DADOS_IR || ret == RESP_OK_DADOS_GB) {
                ifuga  = pacoteRecebido[2];    // Corrente de fuga no equipamento (representada em milésimos de A)
                ifuga = ifuga + (pacoteRecebido[3] << 8);
            }
            return ret;
        }

        //-----------------------------------------------------------------------------
        public int solicitaRespostaTF(ref int v, ref double i_p, int formaControle, int maxTentativas) {
            pacoteEnviar[0] = (byte)'i';
            pacoteEnviar[1] = (byte)'a';
            int ret = solicitaRespostaLGI2000(maxTentativas);
            if(ret == RESP_OK_DADOS_IR || ret == RESP_OK_DADOS_GB) {
                v          = pacoteRecebido[2];
                // Voltage uses 12 bits: only the low nibble of byte 3 counts, so 0xFF, 0xFF gives
                // 4095.
                v          = v + ((pacoteRecebido[3] & 0x0F) << 8);
                UInt16 i     = pacoteRecebido[4];    // Variáveis representadas em milésimos de A
                i = (UInt16)(i + (pacoteRecebido[5] << 8));
                // With formaControle 1 the raw value is divided by 1000 (1500 becomes 1.5); any
                // other value passes it through unscaled.
                if(formaControle == 1) i_p = i/1000.0;
                else                   i_p = i;
            }
            return ret;
        }

        //-----------------------------------------------------------------------------
        public int solicitaResultadoEEPROM(int pos, int parte, ref byte[] bufferResultado) {
            pacoteEnviar[0] = (byte) 'i';
            pacoteEnviar[1] = (byte)'p';
            // pos goes out as 16 bits little-endian and parte as one byte.
            pacoteEnviar[2] = (byte)( pos    & 0xFF);
            pacoteEnviar[3] = (byte)((pos>>8)& 0xFF);
            pacoteEnviar[4] = (byte) parte;
            int ret = solicitaRespostaLGI2000(3);
            if(ret == RESP_OK_EEPROM) {
                // Copies reply bytes 4–63 into the slice starting at parte*60 (parte 2 fills
                // 120–179). bufferResultado must hold at least (parte+1)*60 bytes, or Array.Copy
                // throws.
                Array.Copy(pacoteRecebido, 4, bufferResultado, parte*60, 60);
            }
            return ret;
        }

        //-----------------------------------------------------------------------------
        public int solicitaQuantResultadoEEPROM(ref int quant) {
            pacoteEnviar[0] = (byte)'i';
            pacoteEnviar[1] = (byte)'j';
            int ret = solicitaRespostaLGI2000(3);
            if(ret == RESP_OK_QUANT_EEPROM) {
                // The count is in bytes 2–3, little-endian: 0x2C, 0x01 gives 300.
                quant = pacoteRecebido[2] + (pacoteRecebido[3] << 8);
            }
            return ret;
        }

        //-----------------------------------------------------------------------------
        public int solicitaVersaoNumSerie(ref int versao, ref int numSerie) {
            pacoteEnviar[0] = (byte) 'i';
            pacoteEnviar[1] = (byte) 'v';
            int ret = solicitaRespostaLGI2000(3);
            if(ret == RESP_OK_VERSAO) {
                // Bytes 2–4 are ASCII digits read as hundreds, tens and units, so '1','2','3'
                // gives 123. numSerie is bytes 5–6, little-endian. Both stay unchanged unless the
                // reply header is 'v'.
                versao = (pacoteRecebido[2]-'0') * 100 + (pacoteRecebido[3]-'0') * 10 + (pacoteRecebido[4]-'0');
                numSerie = pacoteRecebido[5] + (pacoteRecebido[6] << 8);
            }
            return ret;
        }

        //-----------------------------------------------------------------------------
        public void pacoteDebug(ushort tx1, ushort tx2, ref ushort rx0, ref ushort rx1, ref ushort rx2) {
            Debug.escreverLog("Enviando pacote debug: d " + tx1.ToString() + tx2.ToString());
            pacoteEnviar[0] = (byte)'d';
            // Only the low byte of each ushort is sent.
            pacoteEnviar[1] = (byte) tx1;
            pacoteEnviar[2] = (byte) tx2;
            // The result of enviaPacote is not checked, so after a failed exchange rx0–rx2 hold
            // bytes of whatever reply was last stored.
            enviaPacote();
            rx0 = pacoteRecebido[0];
            rx1 = pacoteRecebido[1];
            rx2 = pacoteRecebido[2];
        }

        //-----------------------------------------------------------------------------
        public string pacoteEnviar2str() {
            // Shows the whole 64-byte buffer decoded with the system's default encoding, then the
            // decimal values of its first 20 bytes.
            string tmpStr= System.Text.Encoding.Default.GetString(pacoteEnviar) + " -- ";
            for(int i=0; i<20; i++) {
                tmpStr = tmpStr + pacoteEnviar[i].ToString() + " ";
            }
            return tmpStr;
        }
        //-----------------------------------------------------------------------------
        public string pacoteRecebido2str() {
            string tmpStr= System.Text.Encoding.Default.GetString(pacoteRecebido) + " -- ";
            // Same form as pacoteEnviar2str, but lists only the first 10 bytes.
            for(int i=0; i<10; i++) {
                tmpStr = tmpStr + pacoteRecebido[i].ToString() + " ";
            }
            return tmpStr;
        }
    }
}
