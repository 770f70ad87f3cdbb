/*
 * Fetches one stored result from the tester by position and turns it into a Resultado.
 * threadRecebeResultados asks for the number of stored results, then reads the first 60-byte part.
 * From that part's measurement counts it works out how many more parts to request, decodes the
 * buffer and passes the result to ResultadoTXT. Access to the parent's controls goes through
 * BeginInvoke or Invoke, and pai.cancelaResultado is polled between steps.
 */
using System;
using System.Text;

namespace CONTROLADOR
{
    //-----------------------------------------------------------------------------
    // Lê um resultado gravado na memória interna do testador.
    //
    // Registro de um resultado (little-endian), lido em partes de 60 bytes:
    //   0   16  id, ASCII, completado com zeros
    //   16  2   ano;  18 mês; 19 dia; 20 hora; 21 minuto; 22 segundo
    //   23  1   resultado final (1 = aprovado)
    //   24  4   ordem GB, IR, LC, TF (1 byte cada)
    //   28  1   formaControle do TF
    //   29  4   quantidade de medidas GB, IR, LC, TF (1 byte cada)
    //   33  3   reservado
    //   36      medidas, nesta ordem:
    //           GB: i mA (2), r mΩ (2), código do resultado (1)
    //           IR: r kΩ (4), código do resultado (1)
    //           LC: corrente de fuga µA (2), código do resultado (1)
    //           TF: tensão V (2), corrente mA ou potência VA (2), código do resultado (1)
    //-----------------------------------------------------------------------------
    public class ResultadoEEPROM
    {
        /// <summary>
        /// These are the status codes that mean success for the two request calls; any other value
        /// is treated as a failed transfer.
        /// </summary>
        private const int RESP_OK_EEPROM = 3;
        private const int RESP_OK_QUANT_EEPROM = 4;
        private const int TAM_PARTE = 60;
        private const int TAM_CABECALHO = 36;

        private Form1 pai;
        private int pos;

        /// <summary>
        /// recebimentoFinalizado is set last, after the loading box is hidden. resultadoVazio stays
        /// true unless a record was fully decoded.
        /// </summary>
        public bool recebimentoFinalizado = false;
        public bool resultadoVazio = true;
        public Resultado resultado;

        //-----------------------------------------------------------------------------
        public ResultadoEEPROM(Form1 _pai, int _pos)
        {
            pai = _pai;
            pos = _pos;
        }

        //-----------------------------------------------------------------------------
        public void threadRecebeResultados()
        {
            mostraCarregando(true);
            try
            {
                int quant = 0;
                // Any failure here or in a later part throws into the catch below, which clears
                // resultado and reports a communication error in the results box.
                if (pai.comunicacao.solicitaQuantResultadoEEPROM(ref quant) != RESP_OK_QUANT_EEPROM)
                    throw new Exception("Quantidade de resultados não recebida");
                // A position at or beyond the stored count reads nothing and leaves resultadoVazio
                // true.
                if (pos < quant)
                {
                    byte[] buffer = new byte[TAM_PARTE];
                    recebeParte(0, ref buffer);
                    // The header's counts give the record size: 5 bytes per GB, IR and TF
                    // measurement and 3 per LC measurement, the same strides decodifica walks. For
                    // example, counts 5, 5, 5, 5 give 36 + 25 + 25 + 15 + 25 = 126 bytes, so
                    // partes = (126 + 59) / 60 = 3 and the buffer grows to 180 bytes.
                    int tamanho = TAM_CABECALHO + 5 * buffer[29] + 5 * buffer[30] + 3 * buffer[31] + 5 * buffer[32];
                    int partes = (tamanho + TAM_PARTE - 1) / TAM_PARTE;
                    Array.Resize(ref buffer, partes * TAM_PARTE);
                    // Array.Resize keeps the first part's bytes. A cancel between parts stops the
                    // loop and skips decoding, leaving resultadoVazio true.
                    for (int parte = 1; parte < partes && !pai.cancelaResultado; parte++)
                        recebeParte(parte, ref buffer);
                    if (!pai.cancelaResultado)
                    {
                        resultado = decodifica(buffer);
                        resultadoVazio = false;
                    }
                }
                // This also runs when pos was out of range, with resultado still null.
                if (!pai.cancelaResultado)
                    new ResultadoTXT(pai, resultado).imprimeTelaResultadoTXT();
            }
            catch (Exception e)
            {
                resultado = null;
                resultadoVazio = true;
                Debug.escreverLog("Erro no recebimento do resultado " + pos.ToString() + ": " + e.Message);
                pai.BeginInvoke((Action)delegate () { pai.richTextBoxResultados.AppendText("Erro na comunicação com o equipamento.\n"); });
            }
            mostraCarregando(false);
            // This is set only after the blocking hide, so anyone polling it sees the final
            // resultado.
            recebimentoFinalizado = true;
        }

        //-----------------------------------------------------------------------------
        // Ao esconder, espera a tela terminar de mostrar o resultado.
        private void mostraCarregando(bool visivel)
        {
            Action mostra = delegate ()
            {
                // The label counts from 1, so position 0 shows as result 1.
                pai.labelCarregandoResultado.Text = "Carregando resultado " + (pos + 1).ToString() + "...";
                pai.groupBoxResultCarregando.Visible = visivel;
            };
            // Showing uses BeginInvoke so the worker does not wait. Hiding uses Invoke, which
            // blocks until the UI thread has run the delegate.
            if (visivel) pai.BeginInvoke(mostra);
            else pai.Invoke(mostra);
        }

        //-----------------------------------------------------------------------------
        private void recebeParte(int parte, ref byte[] buffer)
        {
            if (pai.comunicacao.solicitaResultadoEEPROM(pos, parte, ref buffer) != RESP_OK_EEPROM)
                throw new Exception("Parte " + parte.ToString() + " não recebida");
        }

        //-----------------------------------------------------------------------------
        private static Resultado decodifica(byte[] b)
        {
            Resultado res = new Resultado();
            res.id = Encoding.ASCII.GetString(b, 0, 16).TrimEnd('\0');
            // Out-of-range stored values, such as month 0, make the DateTime constructor throw,
            // and that ends in the catch of threadRecebeResultados.
            res.data = new DateTime(le16(b, 16), b[18], b[19], b[20], b[21], b[22]);
            res.resultadoFinal = b[23] == 1;
            res.ordemGB = b[24];
            res.ordemIR = b[25];
            res.ordemLC = b[26];
            res.ordemTF = b[27];
            res.resultadoTF.formaControle = b[28];

            int p = TAM_CABECALHO;
            res.resultadoGB.quantMedidas = b[29];
            res.resultadoGB.medidas = new ResultadoMedidaGB[b[29]];
            // Each test's pass flag starts true and is ANDed with every measurement's code being
            // APROVADO, so a test with no measurements counts as passed.
            res.resultadoGB.resultado = true;
            for (int i = 0; i < b[29]; i++, p += 5)
            {
                res.resultadoGB.medidas[i] = new ResultadoMedidaGB { i = le16(b, p), r = le16(b, p + 2), resultado = b[p + 4] };
                res.resultadoGB.resultado &= b[p + 4] == ResultadoMedidaGB.APROVADO;
            }
            res.resultadoIR.quantMedidas = b[30];
            res.resultadoIR.medidas = new ResultadoMedidaIR[b[30]];
            res.resultadoIR.resultado = true;
            for (int i = 0; i < b[30]; i++, p += 5)
            {
                // The 4-byte resistance is two 16-bit halves, low half first: halves 0x0001 and
                // 0x0002 give 1 + 2 * 65536 = 131073.
                res.resultadoIR.medidas[i] = new ResultadoMedidaIR { r = le16(b, p) + (le16(b, p + 2) << 16), resultado = b[p + 4] };
                res.resultadoIR.resultado &= b[p + 4] == ResultadoMedidaIR.APROVADO;
            }
            res.resultadoLC.quantMedidas = b[31];
            res.resultadoLC.medidas = new ResultadoMedidaLC[b[31]];
            res.resultadoLC.resultado = true;
            for (int i = 0; i < b[31]; i++, p += 3)
            {
                res.resultadoLC.medidas[i] = new ResultadoMedidaLC { ifuga = le16(b, p), resultado = b[p + 2] };
                res.resultadoLC.resultado &= b[p + 2] == ResultadoMedidaLC.APROVADO;
            }
            res.resultadoTF.quantMedidas = b[32];
            res.resultadoTF.medidas = new ResultadoMedidaTF[b[32]];
            res.resultadoTF.resultado = true;
            for (int i = 0; i < b[32]; i++, p += 5)
            {
                // Como em Comunicacao.solicitaRespostaTF: com formaControle 1 a corrente vem em mA.
                double i_p = le16(b, p + 2);
                if (res.resultadoTF.formaControle == 1) i_p = i_p / 1000.0;
                res.resultadoTF.medidas[i] = new ResultadoMedidaTF { v = le16(b, p), i_p = i_p, resultado = b[p + 4] };
                res.resultadoTF.resultado &= b[p + 4] == ResultadoMedidaTF.APROVADO;
            }
            return res;
        }

        private static int le16(byte[] b, int p)
        {
            // This is a little-endian 16-bit read: bytes 0x34 and 0x12 give 0x1234 = 4660.
            return b[p] + (b[p + 1] << 8);
        }
    }
}
