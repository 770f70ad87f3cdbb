/*
 * Runs an electrical safety test sequence against an external instrument reached through
 * pai.comunicacao, and writes a colored report into the form's RichTextBox. Inicia checks the
 * instrument link, writes a header, then runs up to four tests (IR, GB, LC, TF) in the positions
 * given by their ordem fields. Each test method walks its configured measurements: it may show an
 * instruction and wait, sends the command, polls for replies and judges the reading against
 * limits. It may then offer a redo, and it repeats the same measurement after an error or a redo.
 * Inicia then resets the relays, combines the verdicts, saves the results and may start the next
 * run. The code expects to run on a thread other than the form's, since it queues all form work
 * with BeginInvoke and busy-waits on shared Form1 flags that other code sets.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace CONTROLADOR
{
    /// <summary>
    /// Holds one run's state: the Resultado being filled and the reiniciaMedida flag. It reaches
    /// the UI only through pai, using its comunicacao object, its controls and the flags
    /// continuaEnsaio, cancelaEnsaio, interrompeEnsaio, formRefazAberto and medidaRefaz. This class
    /// polls and clears those flags, but must rely on other code to set them, since nothing here
    /// sets continuaEnsaio or clears formRefazAberto.
    /// </summary>
    class ExecutaEnsaio
    {
        /// <summary>
        /// Each delegate matches one private method, so that method can be queued onto the UI
        /// thread with BeginInvoke. The object arrays passed at each call must match these
        /// parameter lists in count, order and type.
        /// </summary>
        private delegate void EscreveDelegate(String texto, Color cor);
        private delegate void AbreFormInstrucaoDelegate(Form1 pai, String titulo, String instrucao);
        private delegate void AbreFormRefazerDelegate(Form1 pai);
        private delegate void AtivaBtnIniciaDelegate();
        /// <summary>
        /// Parent form, shared with everything this class touches. Its buttons, flags, indicators
        /// and communication object are all reached through it.
        /// </summary>
        private Form1 pai;
        /// <summary>
        /// Run configuration, taken from pai.ensaio in the constructor. It decides which tests run,
        /// in which positions, with which limits, and how results are saved.
        /// </summary>
        private ConfigEnsaio ensaio;
        /// <summary>
        /// Replaced with a new Resultado at every real start of Inicia. The test methods write each
        /// reading and verdict straight into its arrays, and gravaResultadoEnsaio saves it.
        /// </summary>
        private Resultado resultado;
        /// <summary>
        /// Report area on the form. It is only written through escreve, queued with BeginInvoke so
        /// the write happens on the thread that owns the control.
        /// </summary>
        private RichTextBox textoSaida;
        /// <summary>
        /// Inicia clears this once before the sequence, and each step's do-while repeats its whole
        /// test while it is true. No method in this class sets it to true.
        /// </summary>
        public bool reiniciaMedida;

        /// <summary>
        /// Indexed by pai.comunicacao.codErroRecebido whenever a reply carries the cancel code, so
        /// that code must lie between 0 and 9. The interrupt paths store RetComErroCanc there,
        /// which must therefore also be a valid index into these ten messages.
        /// </summary>
        private String[] msgsErro = { "Erro durante a medida - Cabos desconectados", "Erro durante a medida - Falha interna",
         "Erro durante a medida - Falha no ajuste de corrente", "Medida interrompida", "Erro durante a medida - Sobrecorrente", 
         "Erro durante a medida - Alimentação fora do intervalo", "Erro durante a medida - Tensão fora do intervalo",
         "Erro durante a medida - Falha no ajuste de tensão", "Erro durante a medida - Tensão acima do limite (Vlim)",
         "Erro durante a medida - Corrente acima do limite (Ilim)" };

        //Construtor
        public ExecutaEnsaio(Form1 _pai)
        {
            pai = _pai;            
            // ensaio and textoSaida are captured once here, so a later replacement of pai.ensaio
            // is not seen by the test methods. Only the auto-restart check at the end of Inicia
            // reads pai.ensaio directly.
            ensaio = pai.ensaio;
            textoSaida = pai.textoSaida;               
        }

        //Verifica se LGI2000 está conectado ao computador
        private Boolean verificaLGI2000Conectado()
        {            
            // The command byte and its CRC are written into the shared send buffer of
            // pai.comunicacao right before the request, replacing whatever an earlier command left
            // in the first two positions.
            pai.comunicacao.pacoteEnviar[0] = ComunicaPC.CmdVerificaLGI2000;
            pai.comunicacao.pacoteEnviar[1] = ComunicaPC.CRC_CmdVerificaLGI2000;                        
            // A reply of RetNaoHaResposta is taken as "not connected"; any other value counts as connected.
            return !(pai.comunicacao.solicitaRespostaLGI2000(1) == ComunicaPC.RetNaoHaResposta);            
        }

        //Executa o ensaio de segurança elétrica
        public void Inicia()
        {                        
            // A cancel flag that is already set when Inicia is entered ends the call at once. The
            // buttons go back to their idle state and the flag is cleared, so the next start
            // proceeds normally.
            if(pai.cancelaEnsaio)
            {
                pai.SetControlPropertyValue(pai.btnInicia, "Enabled", true);
                pai.SetControlPropertyValue(pai.btnStop, "Enabled", false);
                pai.cancelaEnsaio = false;
            }            
            else
            {
                // ensaioExecutando stays true until one of the exits below clears it: the failed
                // connection, the cancel branch or the normal end.
                pai.ensaioExecutando = true;       
                Boolean conectado;
                String texto;
                // Both delegates are built once and reused for every report line and for the
                // optional auto-restart click.
                EscreveDelegate escrevedelegate = new EscreveDelegate(escreve);
                AtivaBtnIniciaDelegate ativabtniniciadelegate = new AtivaBtnIniciaDelegate(ativaBtnInicia);
                // A fresh result per run. The id and operator typed on the form replace the values
                // Resultado set for itself only when they are neither null nor empty.
                resultado = new Resultado(pai, ensaio);
                if (!String.IsNullOrEmpty(pai.idPreenchido)) resultado.id = pai.idPreenchido;
                if (!String.IsNullOrEmpty(pai.operadorPreenchido)) resultado.operador = pai.operadorPreenchido;
                //Verifica se LGI2000 está conectado ao computador (até 3 tentativas)
                int i = 0;
                // Up to three connection checks. For example, if all fail, i becomes 1, 2, then 3,
                // and the break leaves with conectado false. A success on the first try ends the
                // loop with i at 1.
                do
                {
                    conectado = verificaLGI2000Conectado();
                    i++;
                    if (i == 3) break;
                } while (!conectado);
                // Without a link nothing is sent. The buttons and both run flags are restored
                // exactly as on cancel, and no report is written.
                if (!conectado)
                {                    
                    MessageBox.Show("O LGI2000 não foi conectado ao computador.", "Ensaio cancelado", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    pai.SetControlPropertyValue(pai.btnInicia, "Enabled", true);
                    pai.SetControlPropertyValue(pai.btnStop, "Enabled", false);   
                    pai.cancelaEnsaio = false;
                    pai.ensaioExecutando = false;
                    return;
                }                
                                              
                //Cabeçalho do relatório
                textoSaida.BeginInvoke(escrevedelegate, new Object[] { "Relatório de ensaio", Color.Black });
                // The header lines are queued in this order on the same control, so they reach the
                // report in the same order as the calls.
                texto = "Arquivo de configuração: " + ensaio.arquivo;
                textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                // The date is written as two-digit day and month, a four-digit year and a 24-hour
                // clock with seconds.
                texto = "Data e hora: " + resultado.data.ToString("dd/MM/yyyy HH:mm:ss");
                textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                texto = "Identificação: " + resultado.id;
                textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                texto = "Operador: " + resultado.operador;
                textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                
                //Realiza as medidas na ordem correta                
                reiniciaMedida = false;
                // Position 1 goes to the first of IR, GB, LC and TF, in that priority, whose ordem
                // equals 1. Two tests sharing a number means only the first of them runs, and an
                // ordem of 0 or above 4 never runs. This first step is not guarded by
                // cancelaEnsaio, unlike positions 2 to 4.
                if (ensaio.ordemIR == 1)
                {
                    // The do-while runs the test at least once and repeats the whole test, from
                    // its first measurement, for as long as reiniciaMedida is true after it
                    // returns.
                    do
                    {
                        ExecutaEnsaioIR();                        
                    } while (reiniciaMedida);
                }                
                else if (ensaio.ordemGB == 1)
                {
                    do
                    {
                        ExecutaEnsaioGB();                        
                    } while (reiniciaMedida);
                }                
                else if (ensaio.ordemLC == 1)
                {
                    do
                    {
                        ExecutaEnsaioLC();                        
                    } while (reiniciaMedida);
                }                
                else if (ensaio.ordemTF == 1)
                {
                    do
                    {
                        ExecutaEnsaioTF();                        
                    } while (reiniciaMedida);
                }
                // Each later position runs only if no cancel arrived during earlier steps. A test
                // method returns early when cancelled while waiting at an instruction, and these
                // checks then skip every remaining step.
                if (!pai.cancelaEnsaio)
                {
                    // Same IR, GB, LC, TF priority as position 1, now matching ordem 2.
                    if (ensaio.ordemIR == 2)
                    {
                        do
                        {
                            ExecutaEnsaioIR();
                        } while (reiniciaMedida);
                    }
                    else if (ensaio.ordemGB == 2)
                    {
                        do
                        {
                            ExecutaEnsaioGB();
                        } while (reiniciaMedida);                        
                    }                    
                    else if (ensaio.ordemLC == 2)
                    {
                        do
                        {
                            ExecutaEnsaioLC();                            
                        } while (reiniciaMedida);
                    }                    
                    else if (ensaio.ordemTF == 2)
                    {
                        do
                        {
                            ExecutaEnsaioTF();                            
                        } while (reiniciaMedida);
                    }                   
                }
                // Position 3, skipped after a cancel in positions 1 or 2.
                if (!pai.cancelaEnsaio)
                {
                    if (ensaio.ordemIR == 3)
                    {
                        do
                        {
                            ExecutaEnsaioIR();                            
                        } while (reiniciaMedida);
                    }
                    else if (ensaio.ordemGB == 3)
                    {
                        do
                        {
                            ExecutaEnsaioGB();                            
                        } while (reiniciaMedida);                       
                    }                    
                    else if (ensaio.ordemLC == 3)
                    {
                        do
                        {
                            ExecutaEnsaioLC();                            
                        } while (reiniciaMedida);
                    }                    
                    else if (ensaio.ordemTF == 3)
                    {
                        do
                        {
                            ExecutaEnsaioTF();
                        } while (reiniciaMedida);
                    }
                }
                // Position 4, the last one. A test configured with a higher ordem is never
                // reached.
                if (!pai.cancelaEnsaio)
                {
                    if (ensaio.ordemIR == 4)
                    {
                        do
                        {
                            ExecutaEnsaioIR();                            
                        } while (reiniciaMedida);
                    }
                    else if (ensaio.ordemGB == 4)
                    {
                        do
                        {
                            ExecutaEnsaioGB();                            
                        } while (reiniciaMedida);                        
                    }                    
                    else if (ensaio.ordemLC == 4)
                    {
                        do
                        {
                            ExecutaEnsaioLC();                            
                        } while (reiniciaMedida);
                    }                    
                    else if (ensaio.ordemTF == 4)
                    {
                        do
                        {
                            ExecutaEnsaioTF();                            
                        } while (reiniciaMedida);
                    }                    
                }
                //Aguarda para garantir o término das demais medidas
                Thread.Sleep(100);
                //Reinicializa os relés internos
                if (!pai.comunicacao.enviaResetReles())
                {                    
                    // A failed relay reset is only reported in red. The run still goes on to the
                    // cancel or final-result handling below.
                    textoSaida.BeginInvoke(escrevedelegate, new Object[] { "Problema na reinicialização dos relés.", Color.Red });
                }                
                // On cancel, no final verdict is computed, nothing is saved and grava_id is not
                // called. Only the buttons, the flag and the "ENSAIO CANCELADO" line are handled.
                if (pai.cancelaEnsaio)
                {
                    pai.cancelaEnsaio = false;
                    pai.SetControlPropertyValue(pai.btnInicia, "Enabled", true);
                    pai.SetControlPropertyValue(pai.btnStop, "Enabled", false);   
                    textoSaida.BeginInvoke(escrevedelegate, new Object[] { "ENSAIO CANCELADO", Color.Black });
                    pai.ensaioExecutando = false;
                }
                else
                {
                    // Starts as approved, and any enabled test (ordem not 0) whose overall flag is
                    // false turns it to failed. For example, with GB and IR enabled, GB passing
                    // and IR failing gives REPROVADO. Disabled tests are skipped, so their result
                    // objects are never read here.
                    resultado.resultadoFinal = true;
                    if (ensaio.ordemGB != 0) if (!resultado.resultadoGB.resultado) resultado.resultadoFinal = false;
                    if (ensaio.ordemIR != 0) if (!resultado.resultadoIR.resultado) resultado.resultadoFinal = false;
                    if (ensaio.ordemLC != 0) if (!resultado.resultadoLC.resultado) resultado.resultadoFinal = false;
                    if (ensaio.ordemTF != 0) if (!resultado.resultadoTF.resultado) resultado.resultadoFinal = false;                                        
                    if (resultado.resultadoFinal)
                    {
                        textoSaida.BeginInvoke(escrevedelegate, new Object[] { "Resultado final - APROVADO", Color.Green });
                    }
                    else
                    {
                        textoSaida.BeginInvoke(escrevedelegate, new Object[] { "Resultado final - REPROVADO", Color.Red });
                    }
                    // The form's indicators receive the same verdict that was just written in
                    // green or red.
                    pai.indicadoresFinalizaEnsaio(resultado.resultadoFinal);
                    // Saving happens only on a finished, uncancelled run, after the verdict is
                    // known, so the file holds resultadoFinal.
                    gravaResultadoEnsaio();
                    // The id and operator used in this run are handed back to the form after the
                    // save.
                    pai.grava_id(resultado.id, resultado.operador);
                    // Only btnInicia is re-enabled here, because btnStop was already disabled
                    // after the last measurement's reply handling.
                    pai.SetControlPropertyValue(pai.btnInicia, "Enabled", true);
                    pai.ensaioExecutando = false;
                    // With opcaoAbrirIDAuto set, a click on btnInicia is queued on the UI thread.
                    // Whatever that button does starts the next run after this one has cleared
                    // ensaioExecutando.
                    if (pai.ensaio.opcaoAbrirIDAuto) pai.btnInicia.BeginInvoke(ativabtniniciadelegate, new Object[] { });
                }
            }
        }

        //Executa o ensaio de resistência de aterramento
        public Boolean ExecutaEnsaioGB()
        {
            // The measurement index is a byte. It advances only after an attempt ends without
            // error and without a redo request, so a failed or redone measurement runs again with
            // the same index.
            byte i = 0;
            String texto;
            // erroExec survives from one pass to the next. After an error it forces the
            // instruction window on the retry, and it is cleared just before the new command is
            // sent.
            Boolean erroExec = false;
            EscreveDelegate escrevedelegate = new EscreveDelegate(escreve);
            AbreFormInstrucaoDelegate abreforminstrucaodelegate = new AbreFormInstrucaoDelegate(abreFormInstrucao);
            AbreFormRefazerDelegate abreformrefazerdelegate = new AbreFormRefazerDelegate(abreFormRefazer);

            texto = "Ensaio de resistência de aterramento - Iniciando";
            textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
            // Runs exactly num_medidas successful attempts. Retries do not count, so a measurement
            // that keeps failing to communicate keeps this loop going until the user cancels at an
            // instruction.
            while (i < ensaio.configGB.num_medidas)
            {
                // Each attempt leaves a line in the debug log, followed by the same "MedidaN:"
                // label that goes to the report.
                Debug.escreverLog("Iniciando medida GB");
                //Verifica se deve ser apresentada instrução
                texto = "\tMedida";
                texto = texto + Convert.ToString(i + 1) + ":";
                textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                Debug.escreverLog(texto);
                // The instruction appears when the measurement is not configured to start directly
                // (inicio false) or when the previous attempt ended in error. For example, inicio
                // true on a first try skips it, but the same measurement after a G03 shows it.
                if (ensaio.configGB.medidas[i].inicio == false || erroExec == true)
                {
                    // The window is opened on the UI thread and disables the main form, while this
                    // thread stays in the loop below.
                    pai.BeginInvoke(abreforminstrucaodelegate, new Object[] { pai, "Ensaio de resistência de aterramento - Medida " + Convert.ToString(i + 1), ensaio.configGB.medidas[i].instrucao });
                    // Busy-waits for continuaEnsaio. A cancel during the wait returns at once
                    // without computing resultadoGB.resultado, and Inicia then skips the later
                    // steps.
                    while (!pai.continuaEnsaio)
                    {
                        if (pai.cancelaEnsaio)
                        {
                            return true;
                        }
                    }
                    // Cleared after use, so the next instruction window again blocks until the
                    // flag is set anew.
                    pai.continuaEnsaio = false;
                }                
                erroExec = false;
                //Envia o comando ao equipamento
                Thread.Sleep(500);
                // Progress line written before the command is sent, so it appears even if the send
                // fails.
                textoSaida.BeginInvoke(escrevedelegate, new Object[] { "\t\tRealizando Medida" + Convert.ToString(i + 1), Color.Black });
                // Puts the GB indicators into their measuring state before the command goes out.
                pai.indicadoresGBIniciaMedida();
                // enviaMedidaGB returning false counts as a send failure. The tempo of this
                // measurement is the only setting sent for GB.
                erroExec = !pai.comunicacao.enviaMedidaGB(ensaio.configGB.medidas[i].tempo);
                if (erroExec)
                {
                    MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: G01.");
                    Debug.escreverLog("Erro - Houve um problema na comunicação com o equipamento. Código: G01.");
                    texto = "\t\tMedida interrompida.  Código: G01.";
                    textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                    erroExec = true;
                }
                // The stop button is enabled for the polling phase. After a failed send it is
                // disabled again right away, because polling is skipped.
                pai.SetControlPropertyValue(pai.btnStop, "Enabled", true);
                // A new record per attempt, so a retry never shows or judges readings left over
                // from the previous try.
                resultado.resultadoGB.medidas[i] = new ResultadoMedidaGB();
                // The polling loop updates indicators only after a reply of RetErroAtualiza, so
                // each update shows the readings that the previous poll wrote into this record.
                int resposta = ComunicaPC.RetErroMedidaEmAndamento;
                //Recebe resposta
                if (!erroExec)
                {
                    // Polls until the reply is neither "in progress" nor "update". Any other code,
                    // success or failure, ends the loop and is handled by the checks below.
                    do
                    {
                        // A stop request is checked before each poll. The instrument is told to
                        // stop, and the attempt is then treated like a cancel reply, so the retry
                        // path with the instruction window follows.
                        if (pai.interrompeEnsaio)
                        {
                            if (!pai.comunicacao.interrompeMedida())
                            {
                                MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: G02.");
                                Debug.escreverLog("Erro - Houve um problema na comunicação com o equipamento. Código: G02.");
                            }
                            pai.interrompeEnsaio = false;
                            resposta = ComunicaPC.RetErroCancelaMed;
                            // Sets the code used to pick the line from msgsErro, since no reply
                            // from the instrument supplied one.
                            pai.comunicacao.codErroRecebido = ComunicaPC.RetComErroCanc;
                            break;
                        }
                        else
                        {
                            if(resposta == ComunicaPC.RetErroAtualiza)
                            {                                
                                pai.indicadoresGBAtualizaLeituras(resultado.resultadoGB.medidas[i].i, resultado.resultadoGB.medidas[i].r);
                            }
                            // A 400 ms gap between GB polls. The current and resistance are
                            // written by ref straight into the result record on every call.
                            Thread.Sleep(400);
                            resposta = pai.comunicacao.solicitaRespostaGB(ref resultado.resultadoGB.medidas[i].i, ref resultado.resultadoGB.medidas[i].r, 3);                            
                        }
                    } while (resposta == ComunicaPC.RetErroMedidaEmAndamento || resposta == ComunicaPC.RetErroAtualiza );
                }
                // Polling is over for any outcome, so stopping is no longer offered.
                pai.SetControlPropertyValue(pai.btnStop, "Enabled", false);
                // Only a clean reply is judged. The checks run r_max first, then r_min. For
                // example, with r_min 0 and r_max 100, r = 120 gives REPROVADO_RMAX and r = 50
                // gives APROVADO.
                if (resposta == ComunicaPC.RetErroSemErro)
                {
                   //Avalia resultado da medida
                    if (resultado.resultadoGB.medidas[i].r > ensaio.configGB.medidas[i].r_max) resultado.resultadoGB.medidas[i].resultado = ResultadoMedidaGB.REPROVADO_RMAX;
                    else if (resultado.resultadoGB.medidas[i].r < ensaio.configGB.medidas[i].r_min) resultado.resultadoGB.medidas[i].resultado = ResultadoMedidaGB.REPROVADO_RMIN;
                    else resultado.resultadoGB.medidas[i].resultado = ResultadoMedidaGB.APROVADO;
                    //Mostra resultado em tela
                    texto = "\t\tResultado Medida";
                    // Report line built from the measured current in mA and the resistance in mR,
                    // followed by the verdict text.
                    texto = texto + Convert.ToString(i + 1);
                    texto = texto + ":";
                    texto = texto + Convert.ToString(resultado.resultadoGB.medidas[i].i);
                    texto = texto + "mA ";
                    // A resistance equal to MedidaEmCurto is printed as "SUP" instead of its
                    // number. The verdict above was still computed from that raw value.
                    if (resultado.resultadoGB.medidas[i].r != ComunicaPC.MedidaEmCurto)
                        texto = texto + Convert.ToString(resultado.resultadoGB.medidas[i].r);
                    else
                        texto = texto + "SUP ";
                    texto = texto + "mR ";
                    // Green for approved, red with the violated limit otherwise.
                    if (resultado.resultadoGB.medidas[i].resultado == ResultadoMedidaGB.APROVADO)
                    {
                        texto = texto + "OK";
                        textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Green });
                    }
                    else if (resultado.resultadoGB.medidas[i].resultado == ResultadoMedidaGB.REPROVADO_RMAX)
                    {
                        texto = texto + "RE - acima RMAX";
                        textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Red });
                    }
                    else
                    {
                        texto = texto + "RE - abaixo RMIN";
                        textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Red });
                    }
                }
                // A cancel reply, from the instrument or from the stop button, prints the matching
                // msgsErro entry and marks the attempt as an error to be retried.
                if (resposta == ComunicaPC.RetErroCancelaMed)
                {                    
                    texto = "\t\t" + msgsErro[pai.comunicacao.codErroRecebido];
                    textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                    erroExec = true;
                }
                // No reply at all is shown both as a dialog and in the report, and the attempt is
                // retried like other errors.
                if (resposta == ComunicaPC.RetNaoHaResposta)
                {
                    MessageBox.Show("Houve um problema na comunicação com o equipamento.  Código: G03.");
                    Debug.escreverLog("Erro - Houve um problema na comunicação com o equipamento. Código: G03.");
                    texto = "\t\tMedida interrompida. Código: G03.";
                    textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                    erroExec = true;
                }
                //Refazer medida em caso de reprovada
                if (resultado.resultadoGB.medidas[i].resultado != ResultadoMedidaGB.APROVADO && !erroExec && ensaio.opcaoRefazerReprovadas)
                {
                    // The flag is set before the window is queued. Otherwise this thread could
                    // test it before the window opens and skip the wait.
                    pai.formRefazAberto = true;
                    pai.BeginInvoke(abreformrefazerdelegate, new Object[] { pai });
                    // Waits until formRefazAberto is cleared elsewhere. pai.medidaRefaz is
                    // expected to hold the user's choice at that point.
                    do { } while (pai.formRefazAberto);
                }
                // Indicators receive the final readings and whether this attempt passed, even for
                // attempts that will be retried.
                pai.indicadoresGBFinalizaMedida(resultado.resultadoGB.medidas[i].i, resultado.resultadoGB.medidas[i].r, resultado.resultadoGB.medidas[i].resultado == ResultadoMedidaGB.APROVADO);
                //Determina o próximo passo
                if (erroExec || pai.medidaRefaz)
                {
                    // medidaRefaz is cleared so the next measurement starts without a pending
                    // redo, and continue keeps i unchanged.
                    pai.medidaRefaz = false;
                    continue;
                }
                i++;
            }
            //Resultados finais
            resultado.resultadoGB.resultado = true;
            i = 0;
            // The test passes only if every measurement's last attempt is APROVADO. For example,
            // with three measurements where the second ends REPROVADO_RMIN, resultadoGB.resultado
            // is false.
            for (; i < ensaio.configGB.num_medidas; i++) if (resultado.resultadoGB.medidas[i].resultado != ResultadoMedidaGB.APROVADO) resultado.resultadoGB.resultado = false;            
            // Always returns true. Inicia ignores the value and reads cancelaEnsaio and the result
            // objects instead.
            return true;
        }


        //Executa o ensaio de resistência de isolação do equipamento
        public Boolean ExecutaEnsaioIR()
        {
            // Same structure as the GB test, with one resistance reading per measurement and a
            // possibly open-ended upper limit.
            byte i = 0;
            String texto;
            Boolean erroExec = false;
            EscreveDelegate escrevedelegate = new EscreveDelegate(escreve);
            AbreFormInstrucaoDelegate abreforminstrucaodelegate = new AbreFormInstrucaoDelegate(abreFormInstrucao);
            AbreFormRefazerDelegate abreformrefazerdelegate = new AbreFormRefazerDelegate(abreFormRefazer);

            texto = "Ensaio de resistência de isolação - Iniciando";
            textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
            while (i < ensaio.configIR.num_medidas)
            {
                // The debug log labels this test "HP", and the indicators use the HP prefix too.
                Debug.escreverLog("Iniciando medida HP");
                texto = "\tMedida";
                texto = texto + Convert.ToString(i + 1);
                texto = texto + ":";
                // The connection type is described from tipo. Any value other than the two tested
                // constants is reported as the applied part to cabinet.
                if (ensaio.configIR.medidas[i].tipo == ComunicaPC.FaseParaCarcaca)
                    texto = texto + " Fase-Neutro para gabinete / ";
                else if(ensaio.configIR.medidas[i].tipo == ComunicaPC.FaseParaParteAplicada)
                    texto = texto + " Fase-Neutro para parte aplicada / ";
                else
                    texto = texto + " Parte aplicada tipo F para gabinete / ";
                // The measurement time is written in seconds next to the description.
                texto = texto + Convert.ToString(ensaio.configIR.medidas[i].tempo) + "s / ";
                // An r_max at or below LimiteSemRMAXHP means a closed range. A larger r_max means
                // only the lower limit applies, which matches how the verdict is judged below.
                if(ensaio.configIR.medidas[i].r_max <= ComunicaPC.LimiteSemRMAXHP)
                    texto = texto + "resistência de " + Convert.ToString(ensaio.configIR.medidas[i].r_min) + "kR a " + Convert.ToString(ensaio.configIR.medidas[i].r_max) + "kR";
                else
                    texto = texto + "resistência acima de " + Convert.ToString(ensaio.configIR.medidas[i].r_min) + "kR" ;
                textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                Debug.escreverLog(texto);
                //Verifica se deve ser apresentada instrução
                if (ensaio.configIR.medidas[i].inicio == false || erroExec == true)
                {
                    pai.BeginInvoke(abreforminstrucaodelegate, new Object[] { pai, "Ensaio de resistência de isolação - Medida " + Convert.ToString(i + 1), ensaio.configIR.medidas[i].instrucao });
                    // A cancel during this wait leaves resultadoIR.resultado unset and returns to
                    // Inicia.
                    while (!pai.continuaEnsaio)
                    {
                        if (pai.cancelaEnsaio)
                        {
                            return true;
                        }
                    }
                    pai.continuaEnsaio = false;
                }
                erroExec = false;
                //Envia o comando ao equipamento
                Thread.Sleep(500);
                textoSaida.BeginInvoke(escrevedelegate, new Object[] { "\t\tRealizando Medida" + Convert.ToString(i + 1), Color.Black });
                pai.indicadoresHPIniciaMedida();
                // The limits and the connection type are sent with the time. A false return counts
                // as a send failure (I01).
                erroExec = !pai.comunicacao.enviaMedidaIR(ensaio.configIR.medidas[i].tempo, ensaio.configIR.medidas[i].r_max, ensaio.configIR.medidas[i].r_min, ensaio.configIR.medidas[i].tipo);
                if (erroExec)
                {
                    MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: I01.");
                    Debug.escreverLog("Erro - Houve um problema na comunicação com o equipamento. Código: I01.");
                    texto = "\t\tMedida interrompida.  Código: I01.";
                    textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                    erroExec = true;
                }
                pai.SetControlPropertyValue(pai.btnStop, "Enabled", true);
                // The record is renewed per attempt, so stale resistance values are never judged.
                resultado.resultadoIR.medidas[i] = new ResultadoMedidaIR();
                int resposta = ComunicaPC.RetErroMedidaEmAndamento;
                //Recebe resposta
                if (!erroExec)
                {
                    do
                    {
                        // The stop button path is the same as in GB: interrupt, clear the flag,
                        // then retry as a cancel.
                        if (pai.interrompeEnsaio)
                        {
                            if (!pai.comunicacao.interrompeMedida())
                            {
                                MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: I02.");
                                Debug.escreverLog("Erro - Houve um problema na comunicação com o equipamento. Código: I02.");
                            }
                            pai.interrompeEnsaio = false;
                            resposta = ComunicaPC.RetErroCancelaMed;
                            pai.comunicacao.codErroRecebido = ComunicaPC.RetComErroCanc;
                            break;
                        }
                        else
                        {
                            if (resposta == ComunicaPC.RetErroAtualiza)
                            {
                                // Shows the resistance written by the previous poll.
                                pai.indicadoresHPAtualizaLeituras(resultado.resultadoIR.medidas[i].r);
                            }
                            // A 300 ms gap between IR polls. Only r is filled by each reply.
                            Thread.Sleep(300);
                            resposta = pai.comunicacao.solicitaRespostaIR(ref resultado.resultadoIR.medidas[i].r, 20);                            
                        }
                    } while (resposta == ComunicaPC.RetErroMedidaEmAndamento || resposta == ComunicaPC.RetErroAtualiza);
                }
                pai.SetControlPropertyValue(pai.btnStop, "Enabled", false);
                if (resposta == ComunicaPC.RetErroSemErro)
                {
                    //Avalia resultado da medida
                    resultado.resultadoIR.medidas[i].resultado = ResultadoMedidaIR.APROVADO;
                    // Starts from approved. A value below r_min fails, and when an upper limit
                    // applies, a value over r_max overrides that. For example, with r_min 2, r_max
                    // 10 and r = 15, the result is REPROVADO_RMAX. With r_max above
                    // LimiteSemRMAXHP, r = 15 passes.
                    if (resultado.resultadoIR.medidas[i].r < ensaio.configIR.medidas[i].r_min) resultado.resultadoIR.medidas[i].resultado = ResultadoMedidaIR.REPROVADO_RMIN;
                    if (ensaio.configIR.medidas[i].r_max <= ComunicaPC.LimiteSemRMAXHP)
                        if (resultado.resultadoIR.medidas[i].r > ensaio.configIR.medidas[i].r_max) resultado.resultadoIR.medidas[i].resultado = ResultadoMedidaIR.REPROVADO_RMAX;
                    //Mostra resultado em tela
                    texto = "\t\tResultado Medida";
                    texto = texto + Convert.ToString(i + 1);
                    texto = texto + ":";
                    // The resistance text comes from the form's RIR2string, so its units and
                    // format are set there and not here.
                    texto = texto + pai.RIR2string(resultado.resultadoIR.medidas[i].r);
                    if (resultado.resultadoIR.medidas[i].resultado == ResultadoMedidaIR.APROVADO) texto = texto + " OK";
                    else if (resultado.resultadoIR.medidas[i].resultado == ResultadoMedidaIR.REPROVADO_RMAX) texto = texto + " Reprovado - acima RMAX";
                    else texto = texto + " Reprovado - abaixo RMIN";
                    // Color follows the verdict alone: green for approved and red for either
                    // limit.
                    if (resultado.resultadoIR.medidas[i].resultado == ResultadoMedidaIR.APROVADO)
                    {
                        textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Green });
                    }
                    else
                    {
                        textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Red });
                    }
                }
                if (resposta == ComunicaPC.RetErroCancelaMed)
                {
                    // Cancel replies print the msgsErro line chosen by codErroRecebido and force a
                    // retry with instructions.
                    texto = "\t\t" + msgsErro[pai.comunicacao.codErroRecebido];
                    textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                    erroExec = true;
                }
                if (resposta == ComunicaPC.RetNaoHaResposta)
                {
                    // No reply is reported as I03 and retried.
                    MessageBox.Show("Houve um problema na comunicação com o equipamento.  Código: I03.");
                    Debug.escreverLog("Erro - Houve um problema na comunicação com o equipamento.  Código: I03.");
                    texto = "\t\tMedida interrompida. Código: I03.";
                    textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                    erroExec = true;
                }
                //Refazer medida em caso de reprovada
                if (resultado.resultadoIR.medidas[i].resultado != ResultadoMedidaIR.APROVADO && !erroExec && ensaio.opcaoRefazerReprovadas)
                {
                    // Set before queuing the redo window, so the wait below cannot end before the
                    // window exists.
                    pai.formRefazAberto = true;
                    pai.BeginInvoke(abreformrefazerdelegate, new Object[] { pai });
                    do { } while (pai.formRefazAberto);
                }
                // The HP indicators get the resistance and the pass flag of this attempt.
                pai.indicadoresHPFinalizaMedida(resultado.resultadoIR.medidas[i].r, resultado.resultadoIR.medidas[i].resultado == ResultadoMedidaIR.APROVADO);
                //Determina o próximo passo
                if (erroExec || pai.medidaRefaz)
                {
                    // A redo or an error keeps the same index. Only a clean, accepted attempt
                    // moves on.
                    pai.medidaRefaz = false;
                    continue;
                }
                i++;
            }
            //Resultados finais       
            resultado.resultadoIR.resultado = true;
            i = 0;
            // Overall IR verdict: false as soon as any measurement's last attempt is not APROVADO.
            for (; i < ensaio.configIR.num_medidas; i++) if (resultado.resultadoIR.medidas[i].resultado != ResultadoMedidaIR.APROVADO) resultado.resultadoIR.resultado = false;
            return true;
        }

        //Executa o ensaio de corrente de fuga
        public Boolean ExecutaEnsaioLC()
        {
            // Same flow as the other tests, measuring leakage current (ifuga) with a method and
            // location per measurement.
            byte i = 0;
            String texto;
            Boolean erroExec = false;
            EscreveDelegate escrevedelegate = new EscreveDelegate(escreve);
            AbreFormInstrucaoDelegate abreforminstrucaodelegate = new AbreFormInstrucaoDelegate(abreFormInstrucao);
            AbreFormRefazerDelegate abreformrefazerdelegate = new AbreFormRefazerDelegate(abreFormRefazer);

            texto = "Ensaio de corrente de fuga - Iniciando";
            textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
            while (i < ensaio.configLC.num_medidas)
            {
                Debug.escreverLog("Iniciando medida LC");
                texto = "\tMedida";
                texto = texto + Convert.ToString(i + 1);
                texto = texto + ":";
                // Any metodo other than MetodoDireto is reported as the alternative method.
                if (ensaio.configLC.medidas[i].metodo == ComunicaPC.MetodoDireto)
                    texto = texto + " Método direto - ";
                else
                    texto = texto + " Método alternativo - ";
                // Any local other than LocalMedidaEquipamento is reported as leakage through the
                // applied part.
                if (ensaio.configLC.medidas[i].local == ComunicaPC.LocalMedidaEquipamento)
                    texto = texto + " Corrente de fuga pelo equipamento";
                else
                    texto = texto + " Corrente de fuga pela parte aplicada";
                textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                Debug.escreverLog(texto);
                //Verifica se deve ser apresentada instrução
                if (ensaio.configLC.medidas[i].inicio == false || erroExec == true)
                {
                    pai.BeginInvoke(abreforminstrucaodelegate, new Object[] { pai, "Ensaio de corrente de fuga - Medida " + Convert.ToString(i + 1), ensaio.configLC.medidas[i].instrucao });
                    // A cancel while waiting ends the LC test early, and the later steps are
                    // skipped by Inicia.
                    while (!pai.continuaEnsaio)
                    {
                        if (pai.cancelaEnsaio)
                        {
                            return true;
                        }
                    }
                    pai.continuaEnsaio = false;
                }
                erroExec = false;
                //Envia o comando ao equipamento
                Thread.Sleep(500);
                textoSaida.BeginInvoke(escrevedelegate, new Object[] { "\t\tRealizando Medida" + Convert.ToString(i + 1), Color.Black });
                pai.indicadoresLCIniciaMedida();
                // Method, location and both times are sent. A false return is the L01 failure.
                erroExec = !pai.comunicacao.enviaMedidaLC(ensaio.configLC.medidas[i].metodo, ensaio.configLC.medidas[i].local, ensaio.configLC.medidas[i].tempo1, ensaio.configLC.medidas[i].tempo2);
                if (erroExec)
                {
                    MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: L01.");
                    Debug.escreverLog("Erro - Houve um problema na comunicação com o equipamento. Código: L01.");
                    texto = "\t\tMedida interrompida.  Código: L01.";
                    textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                    erroExec = true;
                }
                pai.SetControlPropertyValue(pai.btnStop, "Enabled", true);
                resultado.resultadoLC.medidas[i] = new ResultadoMedidaLC();
                //Recebe resposta
                Thread.Sleep(500);
                // After the send there is an extra 500 ms pause before polling starts, on top of
                // the 1000 ms wait inside each polling pass.
                int resposta = ComunicaPC.RetErroMedidaEmAndamento;
                if (!erroExec)
                {
                    do
                    {
                        // The stop button path interrupts the instrument and then takes the cancel
                        // branch and the retry.
                        if (pai.interrompeEnsaio)
                        {
                            if (!pai.comunicacao.interrompeMedida())
                            {
                                MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: L02.");
                                Debug.escreverLog("Erro - Houve um problema na comunicação com o equipamento. Código: L02.");
                            }
                            pai.interrompeEnsaio = false;
                            resposta = ComunicaPC.RetErroCancelaMed;
                            pai.comunicacao.codErroRecebido = ComunicaPC.RetComErroCanc;
                            break;
                        }
                        else
                        {
                            if (resposta == ComunicaPC.RetErroAtualiza)
                            {
                                pai.indicadoresLCAtualizaLeituras(resultado.resultadoLC.medidas[i].ifuga);
                            }
                            // LC polls once per second, the slowest of the four tests. Each reply
                            // writes ifuga by ref.
                            Thread.Sleep(1000);
                            resposta = pai.comunicacao.solicitaRespostaLC(ref resultado.resultadoLC.medidas[i].ifuga, 20);
                            
                        }
                    } while (resposta == ComunicaPC.RetErroMedidaEmAndamento || resposta == ComunicaPC.RetErroAtualiza);
                }
                pai.SetControlPropertyValue(pai.btnStop, "Enabled", false);
                // Judged as ifuga over i_max, else under i_min, else approved. For example, with
                // i_min 10 and i_max 500, an ifuga of 600 gives REPROVADO_IMAX and 10 exactly
                // passes.
                if (resposta == ComunicaPC.RetErroSemErro)
                {
                    //Avalia resultado da medida
                    if (resultado.resultadoLC.medidas[i].ifuga > ensaio.configLC.medidas[i].i_max) resultado.resultadoLC.medidas[i].resultado = ResultadoMedidaLC.REPROVADO_IMAX;
                    else if (resultado.resultadoLC.medidas[i].ifuga < ensaio.configLC.medidas[i].i_min) resultado.resultadoLC.medidas[i].resultado = ResultadoMedidaLC.REPROVADO_IMIN;
                    else resultado.resultadoLC.medidas[i].resultado = ResultadoMedidaLC.APROVADO;
                    //Mostra resultado em tela
                    texto = "\t\tResultado Medida";
                    texto = texto + Convert.ToString(i + 1);
                    texto = texto + ":";
                    // Readings above ErroLCMax are printed as "SUP" instead of the number.
                    if (resultado.resultadoLC.medidas[i].ifuga <= ComunicaPC.ErroLCMax)
                        texto = texto + Convert.ToString(resultado.resultadoLC.medidas[i].ifuga);
                    else
                        texto = texto + "SUP";
                    texto = texto + "uA";
                    if (resultado.resultadoLC.medidas[i].resultado == ResultadoMedidaLC.APROVADO) texto = texto + " OK";
                    else if (resultado.resultadoLC.medidas[i].resultado == ResultadoMedidaLC.REPROVADO_IMAX) texto = texto + " RE - acima IMAX";
                    else texto = texto + " RE - abaixo IMIN";
                    // A reading above ErroLCMax is shown in red even when its verdict is APROVADO,
                    // so the color can disagree with the "OK" text.
                    if (resultado.resultadoLC.medidas[i].ifuga > ComunicaPC.ErroLCMax || resultado.resultadoLC.medidas[i].resultado != ResultadoMedidaLC.APROVADO)
                    {
                        textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Red });
                    }
                    else
                    {
                        textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Green });
                    }
                }
                if (resposta == ComunicaPC.RetErroCancelaMed)
                {
                    // The cancel message is taken from msgsErro and the attempt is flagged for
                    // retry.
                    texto = "\t\t" + msgsErro[pai.comunicacao.codErroRecebido];
                    textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                    erroExec = true;
                }
                if (resposta == ComunicaPC.RetNaoHaResposta)
                {
                    // No reply is reported as L03 and retried.
                    MessageBox.Show("Houve um problema na comunicação com o equipamento.  Código: L03.");
                    Debug.escreverLog("Erro - Houve um problema na comunicação com o equipamento. Código: L03.");
                    texto = "\t\tMedida interrompida. Código: L03.";
                    textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                    erroExec = true;
                }
                //Refazer medida em caso de reprovada
                if (resultado.resultadoLC.medidas[i].resultado != ResultadoMedidaLC.APROVADO && !erroExec && ensaio.opcaoRefazerReprovadas)
                {
                    // Redo window handshake as in the other tests: set the flag, queue the window,
                    // then spin until it is cleared.
                    pai.formRefazAberto = true;
                    pai.BeginInvoke(abreformrefazerdelegate, new Object[] { pai });
                    do { } while (pai.formRefazAberto);
                }
                // The LC indicators receive the current and whether this attempt passed.
                pai.indicadoresLCFinalizaMedida(resultado.resultadoLC.medidas[i].ifuga, resultado.resultadoLC.medidas[i].resultado == ResultadoMedidaLC.APROVADO);
                //Determina o próximo passo
                if (erroExec || pai.medidaRefaz)
                {
                    pai.medidaRefaz = false;
                    continue;
                }
                i++;
            }
            //Resultados finais
            resultado.resultadoLC.resultado = true;
            i = 0;
            // Overall LC verdict: any measurement not APROVADO makes it false.
            for (; i < ensaio.configLC.num_medidas; i++) if (resultado.resultadoLC.medidas[i].resultado != ResultadoMedidaLC.APROVADO) resultado.resultadoLC.resultado = false;
            return true;
        }

        //Executa o ensaio funcional
        public Boolean ExecutaEnsaioTF()
        {
            // Functional test. It reads voltage plus either current or power, chosen by
            // formaControle for the whole test.
            byte i = 0;
            String texto;
            Boolean erroExec = false;
            EscreveDelegate escrevedelegate = new EscreveDelegate(escreve);
            AbreFormInstrucaoDelegate abreforminstrucaodelegate = new AbreFormInstrucaoDelegate(abreFormInstrucao);
            AbreFormRefazerDelegate abreformrefazerdelegate = new AbreFormRefazerDelegate(abreFormRefazer);
            
            texto = "TF - Ensaio funcional - Iniciando";
            textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
            // Unlike the other tests, nothing is written to the debug log per measurement here,
            // except on communication errors.
            while (i < ensaio.configTF.num_medidas)
            {
                texto = "\tMedida";
                texto = texto + Convert.ToString(i + 1);
                texto = texto + ": ";
                textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                //Verifica se deve ser apresentada instrução
                if (ensaio.configTF.medidas[i].inicio == false || erroExec == true)
                {
                    pai.BeginInvoke(abreforminstrucaodelegate, new Object[] { pai, "Ensaio funcional - Medida " + Convert.ToString(i + 1), ensaio.configTF.medidas[i].instrucao });
                    while (!pai.continuaEnsaio)
                    {
                        if (pai.cancelaEnsaio)
                        {
                            return true;
                        }
                    }
                    pai.continuaEnsaio = false;
                }
                erroExec = false;
                //Envia o comando ao equipamento
                Thread.Sleep(500);
                textoSaida.BeginInvoke(escrevedelegate, new Object[] { "\t\tRealizando Medida" + Convert.ToString(i + 1), Color.Black });
                pai.indicadoresTFIniciaMedida();
                // Time, both limits and formaControle are sent. A false return is the T01 failure.
                erroExec = !pai.comunicacao.enviaMedidaTF(ensaio.configTF.medidas[i].tempo, ensaio.configTF.medidas[i].limite_v, ensaio.configTF.medidas[i].limite_pi, ensaio.configTF.formaControle);
                if (erroExec)
                {
                    MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: T01.");
                    Debug.escreverLog("Erro - Houve um problema na comunicação com o equipamento. Código: T01.");
                    texto = "\t\tMedida interrompida.  Código: T01.";
                    textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                    erroExec = true;
                }
                pai.SetControlPropertyValue(pai.btnStop, "Enabled", true);
                resultado.resultadoTF.medidas[i] = new ResultadoMedidaTF();
                int resposta = ComunicaPC.RetErroMedidaEmAndamento;
                //Recebe resposta
                if (!erroExec)
                {
                    do
                    {
                        if (pai.interrompeEnsaio)
                        {
                            if (!pai.comunicacao.interrompeMedida())
                            {
                                MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: T02.");
                                Debug.escreverLog("Erro - Houve um problema na comunicação com o equipamento. Código: T02.");
                            }
                            pai.interrompeEnsaio = false;
                            resposta = ComunicaPC.RetErroCancelaMed;
                            pai.comunicacao.codErroRecebido = ComunicaPC.RetComErroCanc;
                            break;
                        }
                        else
                        {
                            if (resposta == ComunicaPC.RetErroAtualiza)
                            {
                                // Interim indicator update uses the voltage and current or power
                                // from the previous poll, read in the mode set by formaControle.
                                pai.indicadoresTFAtualizaLeituras(resultado.resultadoTF.medidas[i].v, resultado.resultadoTF.medidas[i].i_p, ensaio.configTF.formaControle);
                            }
                            Thread.Sleep(300);
                            // A 300 ms gap between polls. v and i_p are both written by ref, and
                            // formaControle tells the reply handler which mode applies.
                            resposta = pai.comunicacao.solicitaRespostaTF(ref resultado.resultadoTF.medidas[i].v, ref resultado.resultadoTF.medidas[i].i_p, ensaio.configTF.formaControle, 20);
                            
                        }
                    } while (resposta == ComunicaPC.RetErroMedidaEmAndamento || resposta == ComunicaPC.RetErroAtualiza);
                }
                pai.SetControlPropertyValue(pai.btnStop, "Enabled", false);
                if (resposta == ComunicaPC.RetErroSemErro)
                {
                    //Avalia resultado da medida
                    resultado.resultadoTF.medidas[i].resultado = ResultadoMedidaTF.APROVADO;
                    // The voltage check comes first. A later current or power failure overwrites
                    // it, so only the last violated limit is reported. For example, v above v_max
                    // with i_p below i_min ends as REPROVADO_IMIN.
                    if (resultado.resultadoTF.medidas[i].v > ensaio.configTF.medidas[i].v_max) resultado.resultadoTF.medidas[i].resultado = ResultadoMedidaTF.REPROVADO_VMAX;
                    else if(resultado.resultadoTF.medidas[i].v< ensaio.configTF.medidas[i].v_min) resultado.resultadoTF.medidas[i].resultado = ResultadoMedidaTF.REPROVADO_VMIN;
                    if(ensaio.configTF.formaControle == TF_Config.TF_POTENCIA)
                    {
                        // The stored i_p is overwritten with the product. For example, 500 mA at
                        // 220 V becomes 110 VA, and the display, the indicators and the saved
                        // result all carry VA in this mode.
                        resultado.resultadoTF.medidas[i].i_p = resultado.resultadoTF.medidas[i].i_p * resultado.resultadoTF.medidas[i].v / 1000;   //mA para VA.
                        if (resultado.resultadoTF.medidas[i].i_p > ensaio.configTF.medidas[i].p_max) resultado.resultadoTF.medidas[i].resultado = ResultadoMedidaTF.REPROVADO_PMAX;
                        else if (resultado.resultadoTF.medidas[i].i_p < ensaio.configTF.medidas[i].p_min) resultado.resultadoTF.medidas[i].resultado = ResultadoMedidaTF.REPROVADO_PMIN;
                    }
                    else
                    {
                        // In current mode, i_p is compared directly with i_min and i_max.
                        if (resultado.resultadoTF.medidas[i].i_p > ensaio.configTF.medidas[i].i_max) resultado.resultadoTF.medidas[i].resultado = ResultadoMedidaTF.REPROVADO_IMAX;
                        else if (resultado.resultadoTF.medidas[i].i_p < ensaio.configTF.medidas[i].i_min) resultado.resultadoTF.medidas[i].resultado = ResultadoMedidaTF.REPROVADO_IMIN;
                    }                    
                    //Mostra resultado em tela
                    texto = "\t\tResultado Medida";
                    texto = texto + Convert.ToString(i + 1);
                    texto = texto + ":";
                    texto = texto + resultado.resultadoTF.medidas[i].v.ToString() + "V ";
                    // Power is printed with no decimals and a "VA" suffix. Current is printed with
                    // three decimals and an "A" suffix.
                    if (ensaio.configTF.formaControle == TF_Config.TF_POTENCIA)
                        texto = texto + resultado.resultadoTF.medidas[i].i_p.ToString("F0") + "VA ";
                    else
                        texto = texto + resultado.resultadoTF.medidas[i].i_p.ToString("F3") + "A ";
                    if (resultado.resultadoTF.medidas[i].resultado == ResultadoMedidaTF.APROVADO)
                    {
                        texto = texto + " OK";
                        textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Green });
                    }
                    else
                    {
                        texto = texto + " RE -";
                        // Maps each failure code to the limit it names. Any other code adds
                        // nothing after "RE -".
                        switch (resultado.resultadoTF.medidas[i].resultado)
                        {
                            case ResultadoMedidaTF.REPROVADO_VMAX:
                                texto = texto + " acima VMAX";
                                break;
                            case ResultadoMedidaTF.REPROVADO_VMIN:
                                texto = texto + " abaixo VMIN";
                                break;
                            case ResultadoMedidaTF.REPROVADO_IMAX:
                                texto = texto + " acima IMAX";
                                break;
                            case ResultadoMedidaTF.REPROVADO_IMIN:
                                texto = texto + " abaixo IMIN";
                                break;
                            case ResultadoMedidaTF.REPROVADO_PMAX:
                                texto = texto + " acima PMAX";
                                break;
                            case ResultadoMedidaTF.REPROVADO_PMIN:
                                texto = texto + " abaixo PMIN";
                                break;
                        }
                        textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Red });
                    }
                }
                if (resposta == ComunicaPC.RetErroCancelaMed)
                {
                    // Cancel replies print the msgsErro entry and lead to a retry.
                    texto = "\t\t" + msgsErro[pai.comunicacao.codErroRecebido];
                    textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                    erroExec = true;
                }
                if (resposta == ComunicaPC.RetNaoHaResposta)
                {
                    // No reply is reported as T03 and retried.
                    MessageBox.Show("Houve um problema na comunicação com o equipamento.  Código: T03.");
                    Debug.escreverLog("Erro - Houve um problema na comunicação com o equipamento. Código: T03.");
                    texto = "\t\tMedida interrompida. Código: T03.";
                    textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                    erroExec = true;
                }
                //Refazer medida em caso de reprovada
                if (resultado.resultadoTF.medidas[i].resultado != ResultadoMedidaTF.APROVADO && !erroExec && ensaio.opcaoRefazerReprovadas)
                {
                    // Same flag-before-window order as in the other tests, so the spin waits for
                    // the redo choice.
                    pai.formRefazAberto = true;
                    pai.BeginInvoke(abreformrefazerdelegate, new Object[] { pai });
                    do { } while (pai.formRefazAberto);
                }                
                // Indicators get the voltage, the possibly converted i_p, the mode and the pass
                // flag.
                pai.indicadoresTFFinalizaMedida(resultado.resultadoTF.medidas[i].v, resultado.resultadoTF.medidas[i].i_p, ensaio.configTF.formaControle, resultado.resultadoTF.medidas[i].resultado == ResultadoMedidaTF.APROVADO);
                //Determina o próximo passo
                if (erroExec || pai.medidaRefaz)
                {
                    pai.medidaRefaz = false;
                    continue;
                }
                i++;
            }
            //Resultados finais
            resultado.resultadoTF.resultado = true;
            i = 0;
            // Overall TF verdict: false if any measurement's last attempt failed.
            for (; i < ensaio.configTF.num_medidas; i++) if (resultado.resultadoTF.medidas[i].resultado != ResultadoMedidaTF.APROVADO) resultado.resultadoTF.resultado = false;
            return true;
        }

        //Grava o resultado do ensaio em um arquivo
        private void gravaResultadoEnsaio()
        {
            // It stays null when opcaoGravacao is neither PDF nor one of the TXT options, which is
            // then reported as a save error.
            String nomearq = null;
            EscreveDelegate escrevedelegate = new EscreveDelegate(escreve);

            // The three options are checked on the same value, so at most one writer runs.
            if (ensaio.gravacaoResultados.opcaoGravacao == ResultadosConfig.GRAVA_PDF)
            {
                ResultadoPDF resultadoPDF = new ResultadoPDF(pai, ensaio, resultado);
                nomearq = resultadoPDF.gravaResultadoPDF();
            }
            // Both TXT options use ResultadoTXT. The boolean tells it whether the GRAVA_TXT_CJ
            // variant applies, and arquivoResultados comes from the configuration.
            if (ensaio.gravacaoResultados.opcaoGravacao == ResultadosConfig.GRAVA_TXT || ensaio.gravacaoResultados.opcaoGravacao == ResultadosConfig.GRAVA_TXT_CJ)
            {
                ResultadoTXT resultadoTXT = new ResultadoTXT(pai, resultado);

                nomearq = resultadoTXT.gravaResultadoTXT(ensaio.gravacaoResultados.opcaoGravacao == ResultadosConfig.GRAVA_TXT_CJ, ensaio.gravacaoResultados.arquivoResultados);
            }
            // A null or empty name from either writer is treated as a failed save. Otherwise the
            // returned name is shown.
            if (String.IsNullOrEmpty(nomearq))
            {
                textoSaida.BeginInvoke(escrevedelegate, new Object[] { "Erro ao gravar o arquivo com os resultados.", Color.Red });
            }
            else
            {
                textoSaida.BeginInvoke(escrevedelegate, new Object[] { "Resultados gravados em: " + nomearq, Color.Black });
            }
        }

        //Escreve uma mensagem na área de texto
        private void escreve(String texto, Color cor)
        {
            // Runs on the UI thread through BeginInvoke. Each message becomes its own line.
            texto = texto + "\n";
            textoSaida.AppendText(texto);
            // Selects exactly the text just appended, so the color and font apply to that line
            // only.
            textoSaida.Select(textoSaida.TextLength - texto.Length, texto.Length);
            textoSaida.SelectionColor = cor;
            // Blue text also gets a 12-point font in the current family.
            if (cor == Color.Blue) //Caso seja algo solicitado a usuário, aumenta o tamanho da fonte
            {
                textoSaida.SelectionFont = new Font(textoSaida.SelectionFont.FontFamily, 12);
            }
            textoSaida.SuspendLayout();
            // Scrolls only when the selected line's position lies below the visible height of the
            // box.
            if (textoSaida.GetPositionFromCharIndex(textoSaida.SelectionStart).Y > textoSaida.Height)
            {
                textoSaida.ScrollToCaret();                
            }
            textoSaida.ResumeLayout(true); //para resolver o problema na Windows 7 do ScrollToCaret que não funcionava.
        }

        /// <summary>
        /// Opens the instruction window without blocking and disables the main form. The waiting
        /// test method goes on once pai.continuaEnsaio is set, which this class never does.
        /// </summary>
        private void abreFormInstrucao(Form1 pai, String titulo, String instrucao)
        {
            FormInstrucao instrucaoform = new FormInstrucao(pai, titulo, instrucao);
            instrucaoform.Show();
            pai.Enabled = false;            
        }

        private void abreFormRefazer(Form1 pai)
        {
            // Non-modal redo window. The main form is disabled, and the test method keeps spinning
            // until formRefazAberto is cleared elsewhere.
            FormRefazer refazform = new FormRefazer(pai);
            refazform.Show();
            pai.Enabled = false;
        }

        private void ativaBtnInicia()
        {
            // Simulates a click so the button's own handler starts the next run.
            pai.btnInicia.PerformClick();
        }

        //Abre uma stream (fluxo) de dados para depuração pela USB
        public void streamDebugUSB()
        {
            // Debug echo loop, separate from the test sequence. It runs until cancelaEnsaio is set
            // and never clears that flag itself.
            EscreveDelegate escrevedelegate = new EscreveDelegate(escreve);
            ushort comandoRecebido = 0;
            ushort comnumero1 = 0;
            ushort comnumero2 = 0;
            ushort enviaNumero1 = 0;
            ushort enviaNumero2 = 0;
            // Repeats rounds of 100 exchanges until a cancel is seen.
            while (!pai.cancelaEnsaio)
            {
                String texto;
                for (int j = 0; j < 100; j++)
                {
                    // Each j is sent as two digits. For example, j = 47 sends 4 and 7 and prints
                    // "Enviado: 47".
                    enviaNumero1 = (ushort)(j / 10);
                    enviaNumero2 = (ushort)(j % 10);
                    texto = "Enviado: " + enviaNumero1.ToString() + enviaNumero2.ToString();
                    // The reply values are written by ref into comnumero1 and comnumero2, which
                    // the next line prints concatenated.
                    pai.comunicacao.pacoteDebug(enviaNumero1, enviaNumero2, ref comandoRecebido, ref comnumero1, ref comnumero2);
                    textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                    texto = "Recebido: " + comnumero1.ToString() + comnumero2.ToString();
                    textoSaida.BeginInvoke(escrevedelegate, new Object[] { texto, Color.Black });
                    // A 300 ms gap between exchanges, so a full round of 100 takes at least 30
                    // seconds.
                    Thread.Sleep(300);
                    // Cancel is checked after every exchange. The break leaves the round and the
                    // check below ends the method.
                    if (pai.cancelaEnsaio) break;
                }
                if (pai.cancelaEnsaio) return;
            }

        }
    }
}
