/*
 * Static log writer: abrirLog creates or overwrites rsc/log beside the executable, escreverLog
 * writes lines stamped with the local date and time, and fecharLog closes the file.
 * avisoErroMostrado is shared by opening and writing, so at most one error box appears per run. A
 * write before abrirLog, or after a failed open, fails into that same path.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CONTROLADOR {
    class Debug {
        private static bool avisoErroMostrado = false;
        private static StreamWriter logSR; 

        //-----------------------------------------------------------------------------
        public static void abrirLog() {
            try { 
                logSR = new StreamWriter(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "rsc/log"), false);
            }    
            catch(Exception){
                if(!avisoErroMostrado) {
                    avisoErroMostrado = true;
                   	MessageBox.Show("O arquivo de log não pode ser aberto.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //-----------------------------------------------------------------------------
        public static void fecharLog() {
            // StreamWriter buffers its output, so lines may not reach the disk until this runs.
            if(logSR != null) logSR.Close();
        }

        //-----------------------------------------------------------------------------
        public static void escreverLog(string linha) {
            try { 
                logSR.WriteLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " - " + linha);
            }
            catch(Exception){
                if(!avisoErroMostrado) {
                    avisoErroMostrado = true;
                    MessageBox.Show("Erro ao escrever no aqruivode log.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

    }
}
