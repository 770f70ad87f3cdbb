/*
 * Loads an ID mask file into a list of pattern/test-file pairs and maps an ID to the test file of
 * the first matching pattern. abrir must succeed before analisaID can match anything. The list
 * starts empty, and analisaID resolves the test file against the folder of the loaded mask file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CONTROLADOR
{
    //-----------------------------------------------------------------------------
    // Máscara de identificação (.masc): cada entrada liga um padrão de ID a um
    // arquivo de ensaio. No padrão, '?' aceita qualquer caractere.
    //   <mascaras><mascara><id>AB??</id><ensaio>motor.ens</ensaio></mascara>...</mascaras>
    //-----------------------------------------------------------------------------
    public class Mascara
    {
        public string arquivo;
        public bool carregada = false;

        /// <summary>
        /// Each item holds the pattern at index 0 and the test file name at index 1.
        /// </summary>
        private List<string[]> entradas = new List<string[]>();

        //-----------------------------------------------------------------------------
        public bool abrir(string nome)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, the document loads without fetching any external resource it
                // references.
                doc.XmlResolver = null;
                doc.Load(nome);
                // Entries are collected into a separate list and only swapped in at the end, so a
                // failed load keeps the previous entries, arquivo and carregada. An entry missing
                // id or ensaio makes SelectSingleNode return null, and the read throws into the
                // catch.
                List<string[]> lidas = new List<string[]>();
                foreach (XmlNode mascara in doc.SelectNodes("/mascaras/mascara"))
                    lidas.Add(new string[] { mascara.SelectSingleNode("id").InnerText, mascara.SelectSingleNode("ensaio").InnerText });
                if (lidas.Count == 0)
                    throw new Exception("Nenhuma máscara no arquivo.");
                entradas = lidas;
                arquivo = nome;
                carregada = true;
            }
            catch (Exception e)
            {
                MessageBox.Show("O arquivo não pode ser lido.", "Erro de leitura", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Debug.escreverLog("Erro na leitura do arquivo: " + nome);
                Debug.escreverLog("Exceção: " + e.Message);
                return false;
            }
            return true;
        }

        //-----------------------------------------------------------------------------
        // Retorna o arquivo de ensaio da primeira entrada que coincide com a ID, ou null.
        //-----------------------------------------------------------------------------
        public string analisaID(string id)
        {
            if (id == null)
                return null;
            foreach (string[] entrada in entradas)
            {
                string padrao = entrada[0];
                // A pattern only matches an ID of the same length, because '?' stands for exactly
                // one character.
                if (padrao.Length != id.Length)
                    continue;
                int i = 0;
                // The comparison is exact and case-sensitive except where the pattern has '?'.
                // "AB??" matches "AB12" (i reaches 4) but not "AC12" (the loop stops at i = 1).
                while (i < id.Length && (padrao[i] == '?' || padrao[i] == id[i]))
                    i++;
                if (i == id.Length)
                    return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(arquivo)), entrada[1]);
            }
            return null;
        }
    }
}
