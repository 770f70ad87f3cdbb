/*
 * Gathers four config groups, each holding an ordem value and a list of its own measurement-entry
 * type, alongside plain string, bool and int options. The Ensaio constructor creates each group
 * and its list, so every list starts empty and ready for Add.
 */
using System.Collections.Generic;

namespace editor
{
    public class Ensaio
    {
        public ConfigGB configGB;
        public ConfigIR configIR;
        public ConfigLC configLC;
        public ConfigTF configTF;
        public string modelo, referencia, tipoPA, classeProt, rede, arquivoResultados, diretorioResultados;
        public bool refazReprovadas, abrirIDAuto, pdfMostraConfig, pdfMostraInstru, pdfImprime;
        public int opcaoGravacao;

        public Ensaio()
        {
            // The group constructors leave medidas null, so each list is assigned here right after
            // its group is built; a group created elsewhere needs its own list set first.
            this.configGB = new ConfigGB();
            this.configGB.medidas = new List<ConfigMedidaGB>();
            this.configLC = new ConfigLC();
            this.configLC.medidas = new List<ConfigMedidaLC>();
            this.configIR = new ConfigIR();
            this.configIR.medidas = new List<ConfigMedidaIR>();
            this.configTF = new ConfigTF();
            this.configTF.medidas = new List<ConfigMedidaTF>();

        }
    }

    public class ConfigGB
    {
        public int ordem;
        public List<ConfigMedidaGB> medidas;
        public ConfigGB()
        {
        }

    }

    public class ConfigIR
    {
        public int ordem;
        public List<ConfigMedidaIR> medidas;

        public ConfigIR()
        {
        }

    }

    public class ConfigLC
    {
        public int ordem;
        public List<ConfigMedidaLC> medidas;

        public ConfigLC()
        {
        }

    }

    public class ConfigTF
    {
        public int ordem;
        /// <summary>
        /// Of the four groups, only ConfigTF has formaControle.
        /// </summary>
        public int formaControle;
        public List<ConfigMedidaTF> medidas;
        public ConfigTF()
        {
        }

    }
}
