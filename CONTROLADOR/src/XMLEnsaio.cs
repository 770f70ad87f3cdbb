/*
 * Loads a test configuration from an XML file into a ConfigEnsaio, reading each value by a fixed
 * XPath path and converting it with Convert. General settings and the rank of each of the four
 * tests come first; a detailed configuration is built only for tests whose rank is not 0, and the
 * result-saving options are read last. Any failure, from loading the file to a missing node or a
 * bad number, goes to one catch that warns the user, logs and returns false. Fields assigned
 * before the failure keep their new values.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace CONTROLADOR
{
    /// <summary>
    /// Has no state of its own; each call works only on the ConfigEnsaio it is given.
    /// </summary>
    public static class XMLEnsaio
    {
        /// <summary>
        /// Fills ensaio in place and returns true only if every read and conversion succeeded.
        /// </summary>
        public static bool abrirXML(ConfigEnsaio ensaio, string nome, Form1 _pai)
        {
            int i;
            XmlNodeList lista;

            try
            {
                XmlDocument XmlDoc = new XmlDocument();
                // With no resolver, Load does not fetch external resources the document refers to,
                // such as a DTD or external entities.
                XmlDoc.XmlResolver = null;

                XmlDoc.Load(nome);
                // Recorded right after a successful load and before any field is parsed, so it is
                // set even if parsing later fails.
                ensaio.arquivo = nome;
                // Each lookup takes the first matching node; when none matches, the indexer gives
                // null and reading InnerText throws, which ends in the catch.
                ensaio.tipo = XmlDoc.SelectNodes("/configEnsaio/geral/modelo")[0].InnerText;
                ensaio.gravacaoResultados.referencia = XmlDoc.SelectNodes("/configEnsaio/geral/referencia")[0].InnerText;
                // Convert.ToBoolean accepts True or False in any letter case and throws on
                // anything else, such as 1 or yes.
                ensaio.opcaoRefazerReprovadas = Convert.ToBoolean(XmlDoc.SelectNodes("/configEnsaio/geral/refazReprovadas")[0].InnerText);
                ensaio.opcaoAbrirIDAuto = Convert.ToBoolean(XmlDoc.SelectNodes("/configEnsaio/geral/abrirIDAuto")[0].InnerText);
                ensaio.equipSobTestePA = XmlDoc.SelectNodes("/configEnsaio/geral/tipoPA")[0].InnerText;
                ensaio.equipSobTesteClasseProt = XmlDoc.SelectNodes("/configEnsaio/geral/ClasseProt")[0].InnerText;
                ensaio.equipSobTesteRede = XmlDoc.SelectNodes("/configEnsaio/geral/Rede")[0].InnerText;

                // Ranks are bytes, so text that is not a number from 0 to 255 throws; 0 marks a
                // test that is not configured here and is not written by ResultadoTXT.
                ensaio.ordemIR = Convert.ToByte(XmlDoc.SelectNodes("/configEnsaio/ensaioIR/ordem")[0].InnerText);
                ensaio.ordemGB = Convert.ToByte(XmlDoc.SelectNodes("/configEnsaio/ensaioGB/ordem")[0].InnerText);
                ensaio.ordemLC = Convert.ToByte(XmlDoc.SelectNodes("/configEnsaio/ensaioLC/ordem")[0].InnerText);
                ensaio.ordemTF = Convert.ToByte(XmlDoc.SelectNodes("/configEnsaio/ensaioTF/ordem")[0].InnerText);

                int n;
                // The IR configuration is only created when the test is enabled, so with rank 0
                // configIR keeps whatever it held before.
                if(ensaio.ordemIR != 0)
                {
                    ensaio.configIR = new ConfigIR();
                    ensaio.configIR.num_medidas = Convert.ToByte(XmlDoc.SelectNodes("/configEnsaio/ensaioIR/quant")[0].InnerText);
                    // The array length comes from quant, and each element's numero picks its slot,
                    // so elements may appear in any order. With quant 2 and elements numbered 1
                    // then 0, the first element fills medidas[1]. A numero at or above quant
                    // throws, and a repeated numero overwrites its slot and leaves another slot
                    // null.
                    ensaio.configIR.medidas = new ConfigMedidaIR[ensaio.configIR.num_medidas];
                    for (i = 0; i < ensaio.configIR.num_medidas; i++)
                    {
                        // The i-th value of each child list is taken as belonging to the i-th
                        // element, so every medidaIR must carry every child or the values shift
                        // onto the wrong measurement.
                        n = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioIR/medidaIR/numero")[i].InnerText);
                        ensaio.configIR.medidas[n] = new ConfigMedidaIR();
                        ensaio.configIR.medidas[n].inicio = Convert.ToBoolean(XmlDoc.SelectNodes("/configEnsaio/ensaioIR/medidaIR/inicioAuto")[i].InnerText);
                        // IR limits are Int32, unlike the UInt16 limits of the other tests, so
                        // they may be negative or above 65535.
                        ensaio.configIR.medidas[n].r_max = Convert.ToInt32(XmlDoc.SelectNodes("/configEnsaio/ensaioIR/medidaIR/r_max")[i].InnerText);
                        ensaio.configIR.medidas[n].r_min = Convert.ToInt32(XmlDoc.SelectNodes("/configEnsaio/ensaioIR/medidaIR/r_min")[i].InnerText);
                        ensaio.configIR.medidas[n].tempo = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioIR/medidaIR/tempo")[i].InnerText);
                        ensaio.configIR.medidas[n].tipo = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioIR/medidaIR/tipo")[i].InnerText);
                        ensaio.configIR.medidas[n].instrucao = XmlDoc.SelectNodes("/configEnsaio/ensaioIR/medidaIR/instrucao")[i].InnerText;
                    }
                }
                if (ensaio.ordemGB != 0)
                {
                    ensaio.configGB = new ConfigGB();
                    // Same pattern as the IR block: quant sizes the array, numero chooses the slot
                    // and list position i pairs the child values.
                    ensaio.configGB.num_medidas = Convert.ToByte(XmlDoc.SelectNodes("/configEnsaio/ensaioGB/quant")[0].InnerText);
                    ensaio.configGB.medidas = new ConfigMedidaGB[ensaio.configGB.num_medidas];
                    for (i = 0; i < ensaio.configGB.num_medidas; i++)
                    {
                        n = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/numero")[i].InnerText);
                        ensaio.configGB.medidas[n] = new ConfigMedidaGB();
                        ensaio.configGB.medidas[n].inicio = Convert.ToBoolean(XmlDoc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/inicioAuto")[i].InnerText);
                        ensaio.configGB.medidas[n].r_max = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/r_max")[i].InnerText);
                        ensaio.configGB.medidas[n].r_min = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/r_min")[i].InnerText);
                        ensaio.configGB.medidas[n].tempo = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/tempo")[i].InnerText);
                        ensaio.configGB.medidas[n].instrucao = XmlDoc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/instrucao")[i].InnerText;
                    }
                }
                if (ensaio.ordemLC != 0)
                {
                    ensaio.configLC = new ConfigLC();
                    ensaio.configLC.num_medidas = Convert.ToByte(XmlDoc.SelectNodes("/configEnsaio/ensaioLC/quant")[0].InnerText);
                    ensaio.configLC.medidas = new ConfigMedidaLC[ensaio.configLC.num_medidas];
                    for (i = 0; i < ensaio.configLC.num_medidas; i++)
                    {
                        // numero is parsed as Int16 here, so a negative value parses and then
                        // fails as an array index.
                        n = Convert.ToInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/numero")[i].InnerText);
                        ensaio.configLC.medidas[n] = new ConfigMedidaLC();
                        ensaio.configLC.medidas[n].inicio = Convert.ToBoolean(XmlDoc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/inicioAuto")[i].InnerText);
                        ensaio.configLC.medidas[n].i_max = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/i_max")[i].InnerText);
                        ensaio.configLC.medidas[n].i_min = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/i_min")[i].InnerText);
                        ensaio.configLC.medidas[n].metodo = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/metodo")[i].InnerText);
                        ensaio.configLC.medidas[n].local = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/local")[i].InnerText);
                        ensaio.configLC.medidas[n].tempo1 = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/tempo1")[i].InnerText);
                        ensaio.configLC.medidas[n].tempo2 = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/tempo2")[i].InnerText);
                        ensaio.configLC.medidas[n].instrucao = XmlDoc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/instrucao")[i].InnerText;
                    }
                }
                if (ensaio.ordemTF != 0)
                {
                    ensaio.configTF = new ConfigTF();
                    ensaio.configTF.num_medidas = Convert.ToByte(XmlDoc.SelectNodes("/configEnsaio/ensaioTF/quant")[0].InnerText);
                    // Read once for the whole functional test; ResultadoTXT uses 1 to mean current
                    // control in A and other values to mean power in VA.
                    ensaio.configTF.formaControle = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioTF/formaControle")[0].InnerText);
                    ensaio.configTF.medidas = new ConfigMedidaTF[ensaio.configTF.num_medidas];
                    for (i = 0; i < ensaio.configTF.num_medidas; i++)
                    {
                        n = Convert.ToInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/numero")[i].InnerText);
                        ensaio.configTF.medidas[n] = new ConfigMedidaTF();
                        ensaio.configTF.medidas[n].inicio = Convert.ToBoolean(XmlDoc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/inicioAuto")[i].InnerText);
                        ensaio.configTF.medidas[n].v_max = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/v_max")[i].InnerText);
                        ensaio.configTF.medidas[n].v_min = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/v_min")[i].InnerText);
                        ensaio.configTF.medidas[n].i_max = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/i_max")[i].InnerText);
                        ensaio.configTF.medidas[n].i_min = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/i_min")[i].InnerText);
                        ensaio.configTF.medidas[n].p_max = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/p_max")[i].InnerText);
                        ensaio.configTF.medidas[n].p_min = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/p_min")[i].InnerText);
                        ensaio.configTF.medidas[n].tempo = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/tempo")[i].InnerText);
                        ensaio.configTF.medidas[n].limite_v = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/limite_v")[i].InnerText);
                        ensaio.configTF.medidas[n].limite_pi = Convert.ToUInt16(XmlDoc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/limite_pi")[i].InnerText);
                        ensaio.configTF.medidas[n].instrucao = XmlDoc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/instrucao")[i].InnerText;
                    }
                }
                // The result-saving options are read whichever tests are enabled, so the
                // resultados section must be present in every file.
                ensaio.gravacaoResultados.opcaoGravacao = Convert.ToInt16(XmlDoc.SelectNodes("/configEnsaio/resultados/opcaoGravacao")[0].InnerText);
                ensaio.gravacaoResultados.arquivoResultados = XmlDoc.SelectNodes("/configEnsaio/resultados/arquivoResultados")[0].InnerText;
                ensaio.gravacaoResultados.diretorioResultados = XmlDoc.SelectNodes("/configEnsaio/resultados/diretorioResultados")[0].InnerText;
                ensaio.gravacaoResultados.PDFmostraConfig = Convert.ToBoolean(XmlDoc.SelectNodes("/configEnsaio/resultados/pdfMostraConfig")[0].InnerText);
                ensaio.gravacaoResultados.PDFmostraInstru = Convert.ToBoolean(XmlDoc.SelectNodes("/configEnsaio/resultados/pdfMostraInstru")[0].InnerText);
                ensaio.gravacaoResultados.PDFImprime = Convert.ToBoolean(XmlDoc.SelectNodes("/configEnsaio/resultados/pdfImprime")[0].InnerText);
            }
            catch (Exception e)
            {
                // Every failure shows the same message; the file name and the exception text go
                // only to the log.
                MessageBox.Show("O arquivo não pode ser lido.", "Erro de leitura", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Debug.escreverLog("Erro na leitura do arquivo: " + nome);
                Debug.escreverLog("Exceção: " + e.Message);
                return false;
            }
            return true;
        }
    }
}
