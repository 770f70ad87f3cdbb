/*
 * Plain data classes describing a test setup. ConfigEnsaio groups the GB, IR, LC and TF settings,
 * each a count plus an array of per-measurement limits, times and operator instructions, along
 * with result-saving options and constant codes. None of these classes validates or fills its own
 * data.
 */
namespace CONTROLADOR {
    public class ConfigEnsaio {
        //Inicialização
        public ConfigEnsaio()
        {
            // Only this member is created here; the four per-test configs and impressora stay null
            // until assigned.
            gravacaoResultados = new GravacaoResultados();

            
        }

        //Variáveis publicas
        public ConfigGB configGB;
        public ConfigIR configIR;
        public ConfigLC configLC;
        public ConfigTF configTF;
        public GravacaoResultados gravacaoResultados;

        public string arquivo;
        public string tipo;
        public Impressora impressora;
        public int tipoEquipamentos;
        public byte ordemGB = 0;
        public byte ordemLC = 0;
        public byte ordemIR = 0;
        public byte ordemTF = 0;
        public bool opcaoRefazerReprovadas;
        public bool opcaoAbrirIDAuto;

        public string equipSobTestePA;
        public string equipSobTesteClasseProt;
        public string equipSobTesteRede;


    }

    public class ConfigGB {
        /// <summary>
        /// Nothing ties num_medidas to the length of medidas; as a byte it ranges 0–255.
        /// </summary>
        public byte num_medidas;
        public ConfigMedidaGB[] medidas;

    }
    public class ConfigIR {
        public byte num_medidas;
        public ConfigMedidaIR[] medidas;

    }
    public class ConfigLC {
        public byte num_medidas;
        public ConfigMedidaLC[] medidas;

    }
    public class ConfigTF {
        public byte num_medidas;
        public ConfigMedidaTF[] medidas;
        /// <summary>
        /// 0 matches TF_Config.TF_POTENCIA. Comunicacao.solicitaRespostaTF divides current by 1000
        /// only when it is passed a value of 1.
        /// </summary>
        public int formaControle = 0;

    } 
    public class ConfigMedidaIR { 
        public int tipo;
        public int tempo;
        public int r_max;
        public int r_min;
        public bool inicio;
        public string instrucao;
    }
    public class ConfigMedidaGB {
        public bool inicio;
        public string instrucao;
        public int r_max;
        public int r_min;
        public int tempo;
    
    }
    public class ConfigMedidaLC { 
        /// <summary>
        /// If passed to Comunicacao.enviaMedidaLC, each of metodo, local, tempo1 and tempo2 must
        /// lie in 0–255, or Convert.ToByte throws.
        /// </summary>
        public int metodo;
        public int local;
        public int tempo1;
        public int tempo2;
        public int i_max;
        public int i_min;
        public bool inicio;
        public string instrucao;
    }
    public class ConfigMedidaTF { 
        public int tempo;
        public int v_max;
        public int v_min;
        public int i_max;
        public int i_min;
        public int p_max;
        public int p_min;
        public int limite_v;
        public int limite_pi;
        public bool inicio;
        public string instrucao;
    }

    public class GravacaoResultados{
        public string arquivoResultados;
        public string diretorioResultados;
        public int opcaoGravacao;
        public string referencia;

        public bool PDFmostraConfig;
        public bool PDFmostraInstru;
        public bool PDFImprime;

    }

}

namespace CONTROLADOR {
    public class Impressora {
    }

    public class TF_Config {
        public const int TF_POTENCIA = 0;
    }

    public class ResultadosConfig {
        public const int GRAVA_PDF = 0;
        public const int GRAVA_TXT = 1;
        public const int GRAVA_TXT_CJ = 2;
    }
}
