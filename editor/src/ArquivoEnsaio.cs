using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml;

namespace editor
{
    /// <summary>
    /// Lê e grava os arquivos de ensaio (.ens). A leitura é a do controlador (XMLEnsaio.abrirXML);
    /// a gravação escreve o mesmo formato que ela lê.
    /// </summary>
    public static class ArquivoEnsaio
    {
        //----------------------------------------------------------------------
        public static Ensaio abrir(string nome)
        {
            // The controller's reader fills this config; if it rejects the file, no Ensaio is
            // built and null is returned.
            CONTROLADOR.ConfigEnsaio c = new CONTROLADOR.ConfigEnsaio();
            if (!CONTROLADOR.XMLEnsaio.abrirXML(c, nome, null))
                return null;

            Ensaio ensaio = new Ensaio();
            ensaio.modelo = c.tipo;
            ensaio.referencia = c.gravacaoResultados.referencia;
            ensaio.refazReprovadas = c.opcaoRefazerReprovadas;
            ensaio.abrirIDAuto = c.opcaoAbrirIDAuto;
            ensaio.tipoPA = c.equipSobTestePA;
            ensaio.classeProt = c.equipSobTesteClasseProt;
            ensaio.rede = c.equipSobTesteRede;

            // Um ensaio com ordem 0 não é lido pelo controlador (a sua config fica null): as
            // medidas são lidas de uma cópia do arquivo em que essa ordem é 1
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.Load(nome);
            // Only children that have a quant element are touched, so geral and resultados keep
            // their values.
            foreach (XmlNode ordem in doc.SelectNodes("/configEnsaio/*[quant]/ordem[. = '0']"))
                ordem.InnerText = "1";
            string copia = Path.GetTempFileName();
            doc.Save(copia);
            CONTROLADOR.ConfigEnsaio m = new CONTROLADOR.ConfigEnsaio();
            CONTROLADOR.XMLEnsaio.abrirXML(m, copia, null);
            File.Delete(copia);

            // The orders come from c, the unaltered read, so an ordem 0 stays 0 and is not
            // replaced by the 1 written into the copy.
            ensaio.configIR.ordem = c.ordemIR;
            ensaio.configGB.ordem = c.ordemGB;
            ensaio.configLC.ordem = c.ordemLC;
            ensaio.configTF.ordem = c.ordemTF;
            copiaMedidas(m.configIR, ensaio.configIR.medidas);
            copiaMedidas(m.configGB, ensaio.configGB.medidas);
            copiaMedidas(m.configLC, ensaio.configLC.medidas);
            copiaMedidas(m.configTF, ensaio.configTF.medidas);
            // formaControle is taken only when the TF test was read; otherwise the editor keeps
            // its own value.
            if (m.configTF != null)
                ensaio.configTF.formaControle = m.configTF.formaControle;

            ensaio.opcaoGravacao = c.gravacaoResultados.opcaoGravacao;
            ensaio.arquivoResultados = c.gravacaoResultados.arquivoResultados;
            ensaio.diretorioResultados = c.gravacaoResultados.diretorioResultados;
            ensaio.pdfMostraConfig = c.gravacaoResultados.PDFmostraConfig;
            ensaio.pdfMostraInstru = c.gravacaoResultados.PDFmostraInstru;
            ensaio.pdfImprime = c.gravacaoResultados.PDFImprime;
            return ensaio;
        }

        // Copia as medidas do controlador para as do editor, campo a campo pelo nome
        private static void copiaMedidas(object config, IList destino)
        {
            if (config == null)
                return;
            // destino must be a generic list whose element type has public fields, and each field
            // name must exist on the controller's measure, or GetField gives null and the copy
            // throws.
            Type tipo = destino.GetType().GetGenericArguments()[0];
            foreach (object origem in (Array)config.GetType().GetField("medidas").GetValue(config))
            {
                // Null entries in the controller's array are skipped, so the list holds only
                // measures that were read.
                if (origem == null)
                    continue;
                object medida = Activator.CreateInstance(tipo);
                foreach (FieldInfo campo in tipo.GetFields())
                    campo.SetValue(medida, origem.GetType().GetField(campo.Name).GetValue(origem));
                destino.Add(medida);
            }
        }

        //----------------------------------------------------------------------
        public static void gravar(Ensaio ensaio, string nome)
        {
            using (XmlWriter xml = XmlWriter.Create(nome, new XmlWriterSettings { Indent = true }))
            {
                xml.WriteStartElement("configEnsaio");
                xml.WriteStartElement("geral");
                // The element takes the spelling from this list, so ClasseProt and Rede are
                // written capitalised while the fields are found by ignoring case.
                gravaCampos(xml, ensaio, "modelo referencia refazReprovadas abrirIDAuto tipoPA ClasseProt Rede");
                xml.WriteEndElement();
                gravaTeste(xml, "IR", ensaio.configIR, "inicio r_max r_min tempo tipo instrucao");
                gravaTeste(xml, "GB", ensaio.configGB, "inicio r_max r_min tempo instrucao");
                gravaTeste(xml, "LC", ensaio.configLC, "inicio i_max i_min metodo local tempo1 tempo2 instrucao");
                gravaTeste(xml, "TF", ensaio.configTF, "inicio v_max v_min i_max i_min p_max p_min tempo limite_v limite_pi instrucao");
                xml.WriteStartElement("resultados");
                gravaCampos(xml, ensaio, "opcaoGravacao arquivoResultados diretorioResultados pdfMostraConfig pdfMostraInstru pdfImprime");
                xml.WriteEndElement();
                xml.WriteEndElement();
            }
        }

        /// <summary>
        /// config must have a public field named medidas holding an IList; every test section is
        /// written even when its list is empty.
        /// </summary>
        private static void gravaTeste(XmlWriter xml, string teste, object config, string campos)
        {
            IList medidas = (IList)config.GetType().GetField("medidas").GetValue(config);

            xml.WriteStartElement("ensaio" + teste);
            gravaCampos(xml, config, "ordem");
            // quant is the list size; the numero written below is zero-based, so two measures give
            // 0 and 1.
            xml.WriteElementString("quant", medidas.Count.ToString());
            // formaControle goes after quant and before the first measure, and only for TF.
            if (config is ConfigTF)
                gravaCampos(xml, config, "formaControle");
            for (int i = 0; i < medidas.Count; i++)
            {
                xml.WriteStartElement("medida" + teste);
                xml.WriteElementString("numero", i.ToString());
                gravaCampos(xml, medidas[i], campos);
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
        }

        // Um elemento por campo, com o nome do campo (sem distinguir maiúsculas), exceto
        // inicio, gravado como inicioAuto. null é gravado vazio e bool como True/False.
        private static void gravaCampos(XmlWriter xml, object dono, string campos)
        {
            foreach (string campo in campos.Split(' '))
            {
                // A name that matches no public field gives null here and throws, so every name in
                // the lists must exist on the object.
                object valor = dono.GetType().GetField(campo, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).GetValue(dono);
                xml.WriteElementString(campo == "inicio" ? "inicioAuto" : campo, Convert.ToString(valor));
            }
        }
    }
}
