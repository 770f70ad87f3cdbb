/*
 * Loads and saves the program's settings as XML in rsc/config, a path resolved against the current
 * working directory. Config.Carregar reads the mascara or arquivo_ensaio path into Form1's mascara
 * and ensaio objects, then lets DadosTestador, DadosCliente and DadosEmpresa each read their own
 * section. Gravar writes the same layout back in the same order. Both return 1 on success and 0 on
 * failure, and each section class swallows its own read errors, so a partly valid file still loads
 * what it can.
 */
using System;
using System.Windows.Forms;
using System.Xml;


namespace CONTROLADOR {

    public class Config {
        /// <summary>
        /// Owner form; Carregar and Gravar use its ensaio and mascara objects, which must exist
        /// before either is called.
        /// </summary>
        private Form1 pai;

        public DadosTestador dadosTestador;
        public DadosCliente dadosCliente;
        public DadosEmpresa dadosEmpresa;

        //----------------------------------------------------------------------
        // Construtor
        //----------------------------------------------------------------------
        public Config(Form1 _pai) {
            pai = _pai;
            dadosTestador = new DadosTestador();
            dadosCliente = new DadosCliente();
            dadosEmpresa = new DadosEmpresa();
        }


        //----------------------------------------------------------------------
        public int Carregar() {
            // Both paths are cleared first, so a missing file or node leaves them empty rather
            // than holding an older value.
            pai.ensaio.arquivo = "";
            pai.mascara.arquivo = "";        
            try {
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities referenced by
                // the file.
                doc.XmlResolver = null;
                doc.Load("rsc/config");
                // Only the first matching node is used; an absent node leaves the path empty.
                if(doc.SelectNodes("/Configs/mascara").Count > 0) pai.mascara.arquivo = doc.SelectNodes("/Configs/mascara")[0].InnerText;
                if(doc.SelectNodes("/Configs/arquivo_ensaio").Count > 0) pai.ensaio.arquivo = doc.SelectNodes("/Configs/arquivo_ensaio")[0].InnerText;
                // The section loaders catch their own exceptions, so only a failure to load or
                // parse the file reaches the catch below and returns 0.
                dadosTestador.carregaXML(doc);
                dadosCliente.carregaXML(doc);
                dadosEmpresa.carregaXML(doc);
                
                
            }
            catch(Exception) {
                return 0;
            }
            return 1;
        }

        //----------------------------------------------------------------------
        public int Gravar() {
            try {
                // XmlWriter.Create replaces any existing file, and the using block disposes the
                // writer, which flushes it to disk.
                using (XmlWriter writer = XmlWriter.Create("rsc/config")) {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("Configs");
                    // Only one path is written: mascara when a mask is loaded, otherwise
                    // arquivo_ensaio, so a later Carregar sets just that one.
                    if(pai.mascara.carregada) writer.WriteElementString("mascara", pai.mascara.arquivo);
                    else writer.WriteElementString("arquivo_ensaio", pai.ensaio.arquivo);
                    dadosTestador.gravaXML(writer);
                    dadosCliente.gravaXML(writer);
                    dadosEmpresa.gravaXML(writer);
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
            }
            catch(Exception) {
                // Unlike in Carregar, a failure here is reported to the user before returning 0.
                MessageBox.Show("O arquivo de configuração não pode ser gravado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
            return 1;
        }
    }

    //----------------------------------------------------------------------
    // Dados do testador utilizado
    //----------------------------------------------------------------------
    public class DadosTestador {
        /// <summary>
        /// Saved as bool.ToString() ('True' or 'False'), which Convert.ToBoolean reads back
        /// case-insensitively.
        /// </summary>
        public bool mostrarRelatorio;
        public string modelo;
        public string numSerie;
        public string certCalibracao;
        public string dataCalibracao;
        public string validadeCalibracao;
        public string orgaoCalibrador;

        //----------------------------------------------------------------------
        public void carregaXML(XmlDocument doc) {
            try {
                // Nodes are read in order. A missing node, or a mostraRelatorio that is not a
                // boolean, throws, and the empty catch leaves that field and every later one as
                // they were.
                mostrarRelatorio = Convert.ToBoolean(doc.SelectNodes("/Configs/dadosTestador/mostraRelatorio")[0].InnerText);
                modelo = doc.SelectNodes("/Configs/dadosTestador/modelo")[0].InnerText;
                numSerie = doc.SelectNodes("/Configs/dadosTestador/numSerie")[0].InnerText;
                certCalibracao = doc.SelectNodes("/Configs/dadosTestador/certCalibracao")[0].InnerText;
                dataCalibracao = doc.SelectNodes("/Configs/dadosTestador/dataCalibracao")[0].InnerText;
                validadeCalibracao = doc.SelectNodes("/Configs/dadosTestador/validadeCalibracao")[0].InnerText;
                orgaoCalibrador = doc.SelectNodes("/Configs/dadosTestador/orgaoCalibrador")[0].InnerText;
            }
            catch(Exception) {
            }
        }

        //----------------------------------------------------------------------
        public void gravaXML(XmlWriter writer) {
            // Element names match the paths read in carregaXML, including mostraRelatorio for the
            // mostrarRelatorio field.
            writer.WriteStartElement("dadosTestador");
            writer.WriteElementString("mostraRelatorio", mostrarRelatorio.ToString());
            writer.WriteElementString("modelo", modelo);
            writer.WriteElementString("numSerie", numSerie);
            writer.WriteElementString("certCalibracao", certCalibracao);
            writer.WriteElementString("dataCalibracao", dataCalibracao);
            writer.WriteElementString("validadeCalibracao", validadeCalibracao);
            writer.WriteElementString("orgaoCalibrador", orgaoCalibrador);
            writer.WriteEndElement();
        }
    }

    //----------------------------------------------------------------------
    // Dados do cliente
    //----------------------------------------------------------------------
    public class DadosCliente {
        public bool mostrarRelatorio;
        public string nome;
        public string endereco;

        //----------------------------------------------------------------------
        public void carregaXML(XmlDocument doc) {
            try {
                // As in DadosTestador.carregaXML, the first failing node stops the load and the
                // remaining fields keep their values.
                mostrarRelatorio = Convert.ToBoolean(doc.SelectNodes("/Configs/dadosCliente/mostraRelatorio")[0].InnerText);
                nome = doc.SelectNodes("/Configs/dadosCliente/nome")[0].InnerText;
                endereco = doc.SelectNodes("/Configs/dadosCliente/endereco")[0].InnerText;
            }
            catch(Exception) {
            }
        }

        //----------------------------------------------------------------------
        public void gravaXML(XmlWriter writer) {
            writer.WriteStartElement("dadosCliente");
            writer.WriteElementString("mostraRelatorio", mostrarRelatorio.ToString());
            writer.WriteElementString("nome", nome);
            writer.WriteElementString("endereco", endereco);
            writer.WriteEndElement();
        }
    }

    //----------------------------------------------------------------------
    // Dados da empresa
    //----------------------------------------------------------------------
    public class DadosEmpresa {
        public bool mostrarRelatorio;
        public string linha1;
        public string linha2;
        public string linha3;
        public string linha4;
        public string linha5;

        //----------------------------------------------------------------------
        public void carregaXML(XmlDocument doc) {
            try {
                // The first failing node stops the load, leaving the later lines unchanged.
                mostrarRelatorio = Convert.ToBoolean(doc.SelectNodes("/Configs/dadosEmpresa/mostraRelatorio")[0].InnerText);
                linha1 = doc.SelectNodes("/Configs/dadosEmpresa/linha1")[0].InnerText;
                linha2 = doc.SelectNodes("/Configs/dadosEmpresa/linha2")[0].InnerText;
                linha3 = doc.SelectNodes("/Configs/dadosEmpresa/linha3")[0].InnerText;
                linha4 = doc.SelectNodes("/Configs/dadosEmpresa/linha4")[0].InnerText;
                linha5 = doc.SelectNodes("/Configs/dadosEmpresa/linha5")[0].InnerText;
            }
            catch(Exception) {
            }
        }

        //----------------------------------------------------------------------
        public void gravaXML(XmlWriter writer) {
            // Writes the flag and then the five lines in order, matching the paths carregaXML
            // reads.
            writer.WriteStartElement("dadosEmpresa");
            writer.WriteElementString("mostraRelatorio", mostrarRelatorio.ToString());
            writer.WriteElementString("linha1", linha1);
            writer.WriteElementString("linha2", linha2);
            writer.WriteElementString("linha3", linha3);
            writer.WriteElementString("linha4", linha4);
            writer.WriteElementString("linha5", linha5);
            writer.WriteEndElement();
        }
    }
}
