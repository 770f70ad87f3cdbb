//-----------------------------------------------------------------------------
// STAND-IN: substitui o enlace USB HID com o testador e o próprio testador,
// dispositivo que estas máquinas não têm. Simula o testador: responde a cada
// pacote que Comunicacao envia, calculando a resposta a partir do pacote e do
// arquivo de configuração rsc/testador.txt (relativo à pasta de trabalho), lido
// em conectar(). Formato do arquivo no README.
//-----------------------------------------------------------------------------
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace USB
{
    public class USBLib
    {
        public delegate void DeviceAddedEvent();
        public delegate void DeviceRemovedEvent();
        public DeviceAddedEvent deviceAddedEvent;
        public DeviceRemovedEvent deviceRemovedEvent;

        public enum StatusTransmissao { ENVIANDO_PACOTE, PACOTE_ENVIADO, PACOTE_RECEBIDO, ESCRITA_TIMEOUT, LEITURA_TIMEOUT, DISPOSITIVO_DESCONECTADO_ESCRITA, DISPOSITIVO_DESCONECTADO_LEITURA }
        public enum StatusPacoteLeitura { AGUARDANDO, DISPONIVEL_LEITURA, DISPOSITIVO_DESCONECTADO }

        public StatusTransmissao statusTransmissao;
        public StatusPacoteLeitura statusPacoteLeitura = StatusPacoteLeitura.AGUARDANDO;
        public bool dispositivoConectado = false;
        public byte[] inputReportBuffer = new byte[65];

        private const string arquivoConfig = "rsc/testador.txt";

        private Dictionary<string, string[]> config = new Dictionary<string, string[]>();
        private List<byte[]> resultados = new List<byte[]>();
        private Dictionary<char, int> contMedidas = new Dictionary<char, int>();
        private int totalMedidas = 0;

        // Medida em andamento
        private char medida = ' ';
        private int indiceMedida, indiceErro, pollsMedida;
        private double tempoMedida;
        private Stopwatch relogio = new Stopwatch();

        //-----------------------------------------------------------------------------
        public USBLib(Form form)
        {
        }

        //-----------------------------------------------------------------------------
        public void conectar()
        {
            config.Clear();
            resultados.Clear();
            if (File.Exists(arquivoConfig))
            {
                foreach (string linha in File.ReadAllLines(arquivoConfig))
                {
                    string texto = linha.Split('#')[0].Trim();
                    int igual = texto.IndexOf('=');
                    if (igual < 0) continue;
                    string chave = texto.Substring(0, igual).Trim();
                    string valor = texto.Substring(igual + 1).Trim();
                    if (chave == "resultado")
                        resultados.Add(hex2bytes(valor));
                    else
                        config[chave] = valor.Split(',');
                }
            }
            dispositivoConectado = valor("conectado", 0, "1") != "0";
        }

        public void desconectar()
        {
            dispositivoConectado = false;
            medida = ' ';
        }

        public void reconectar()
        {
            dispositivoConectado = valor("conectado", 0, "1") != "0";
        }

        //-----------------------------------------------------------------------------
        // Envia um pacote ao testador simulado; a resposta fica em inputReportBuffer[1..64].
        //-----------------------------------------------------------------------------
        public void EnviaDados(byte[] pacote)
        {
            statusTransmissao = StatusTransmissao.ENVIANDO_PACOTE;
            if (!dispositivoConectado)
            {
                statusTransmissao = StatusTransmissao.DISPOSITIVO_DESCONECTADO_ESCRITA;
                return;
            }
            byte[] resp = responde(pacote);
            Array.Clear(inputReportBuffer, 0, inputReportBuffer.Length);
            Array.Copy(resp, 0, inputReportBuffer, 1, Math.Min(resp.Length, 64));
            statusPacoteLeitura = StatusPacoteLeitura.DISPONIVEL_LEITURA;
            statusTransmissao = StatusTransmissao.PACOTE_ENVIADO;
        }

        //-----------------------------------------------------------------------------
        private byte[] responde(byte[] p)
        {
            byte[] r = new byte[64];
            r[0] = p[0];
            r[1] = p[1];
            if (p[0] == (byte)'d')
            {
                r[2] = p[2];
                return r;
            }
            if (p[0] != (byte)'i')
            {
                r[0] = (byte)'?';
                return r;
            }
            switch ((char)p[1])
            {
                case 'v':
                    string versao = int.Parse(valor("versao", 0, "105")).ToString("D3");
                    r[2] = (byte)versao[0];
                    r[3] = (byte)versao[1];
                    r[4] = (byte)versao[2];
                    escreve16(r, 5, int.Parse(valor("numSerie", 0, "1234")));
                    break;
                case 'r':
                    iniciaMedida('r', p[2] + (p[3] << 8));
                    break;
                case 'g':
                    iniciaMedida('g', p[2]);
                    break;
                case 'l':
                    iniciaMedida('l', p[4] + p[5]);
                    break;
                case 't':
                    iniciaMedida('t', p[2] + (p[3] << 8));
                    break;
                case 'a':
                    return respostaMedida(r);
                case 'i':
                    medida = ' ';
                    break;
                case 'k':
                    break;
                case 'j':
                    escreve16(r, 2, resultados.Count);
                    break;
                case 'p':
                    int pos = p[2] + (p[3] << 8);
                    if (pos < resultados.Count)
                    {
                        byte[] registro = resultados[pos];
                        int inicio = p[4] * 60;
                        if (inicio < registro.Length)
                            Array.Copy(registro, inicio, r, 4, Math.Min(60, registro.Length - inicio));
                    }
                    break;
                default:
                    r[1] = (byte)'?';
                    break;
            }
            return r;
        }

        //-----------------------------------------------------------------------------
        private void iniciaMedida(char tipo, int tempo)
        {
            int cont;
            contMedidas.TryGetValue(tipo, out cont);
            contMedidas[tipo] = cont + 1;
            indiceMedida = cont;
            indiceErro = totalMedidas++;
            medida = tipo;
            tempoMedida = tempo;
            pollsMedida = 0;
            relogio.Restart();
        }

        //-----------------------------------------------------------------------------
        // 'ia' na primeira consulta, 'im' com as leituras durante a medida, 'ir' ao
        // fim do tempo, ou 'ie' com o código de erro configurado.
        //-----------------------------------------------------------------------------
        private byte[] respostaMedida(byte[] r)
        {
            if (medida == ' ' || pollsMedida++ == 0)
                return r;
            string erro = valor("erro", indiceErro, "-");
            if (erro != "-" && erro != "")
            {
                medida = ' ';
                r[1] = (byte)'e';
                r[2] = byte.Parse(erro);
                return r;
            }
            r[1] = (byte)(relogio.Elapsed.TotalSeconds >= tempoMedida ? 'r' : 'm');
            switch (medida)
            {
                case 'r':
                    int resistencia = int.Parse(valor("ir", indiceMedida, "50000"));
                    escreve16(r, 4, resistencia & 0xFFFF);
                    escreve16(r, 6, (resistencia >> 16) & 0xFFFF);
                    break;
                case 'g':
                    escreve16(r, 2, int.Parse(valor("gb_i", indiceMedida, "10000")));
                    escreve16(r, 4, int.Parse(valor("gb_r", indiceMedida, "50")));
                    break;
                case 'l':
                    escreve16(r, 2, int.Parse(valor("lc", indiceMedida, "100")));
                    break;
                case 't':
                    escreve16(r, 2, int.Parse(valor("tf_v", indiceMedida, "220")));
                    escreve16(r, 4, int.Parse(valor("tf_i", indiceMedida, "500")));
                    break;
            }
            if (r[1] == (byte)'r')
                medida = ' ';
            return r;
        }

        //-----------------------------------------------------------------------------
        // Valor da chave para a n-ésima medida; o último da lista se repete.
        //-----------------------------------------------------------------------------
        private string valor(string chave, int n, string padrao)
        {
            string[] lista;
            if (!config.TryGetValue(chave, out lista))
                return padrao;
            return lista[Math.Min(n, lista.Length - 1)].Trim();
        }

        private static void escreve16(byte[] r, int pos, int v)
        {
            r[pos] = (byte)(v & 0xFF);
            r[pos + 1] = (byte)((v >> 8) & 0xFF);
        }

        private static byte[] hex2bytes(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return bytes;
        }
    }
}
