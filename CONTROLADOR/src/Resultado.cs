/*
 * Plain data holders for the outcome of one test run. Resultado is built either empty, to be
 * filled by ResultadoEEPROM.decodifica, or from a ConfigEnsaio plus the parent form. The second
 * form copies identification and config data and sizes a measurement array for each test whose
 * order is non-zero. Each test has its own class with a count, the measurements and a pass flag.
 * Each measurement holds its values plus an integer result code, where 0 means approved.
 */
using System;

namespace CONTROLADOR
{
    //-----------------------------------------------------------------------------
    // Resultado de um ensaio: identificação, dados do ensaio e as medidas de cada
    // teste, lido por ExecutaEnsaio, ResultadoTXT e ResultadoPDF.
    //-----------------------------------------------------------------------------
    public class Resultado
    {
        /// <summary>
        /// data is captured when the object is created; decodifica replaces it and id with the
        /// values stored in the tester.
        /// </summary>
        public DateTime data = DateTime.Now;
        public string id = "0000";
        public string operador = "";
        public string arquivoEnsaio = "";
        public string referencia = "";
        public string tipoEquipamento = "";
        public string temperaturaPreenchido = "";
        public string umidadePreenchido = "";
        public string equipSobTestePA = "";
        public string equipSobTesteClasseProt = "";
        public string equipSobTesteRede = "";
        /// <summary>
        /// This stays empty when the parent reports serial number 0.
        /// </summary>
        public string serialTestador = "";

        /// <summary>
        /// These are taken from pai.config in the config-based constructor and left null by the
        /// empty constructor.
        /// </summary>
        public DadosTestador dadosTestador;
        public DadosCliente dadosCliente;
        public DadosEmpresa dadosEmpresa;

        /// <summary>
        /// An order of 0 means the test is not part of the run; the constructor only sizes
        /// measurement arrays for non-zero entries.
        /// </summary>
        public int ordemGB, ordemIR, ordemLC, ordemTF;

        public ResultadoGB resultadoGB = new ResultadoGB();
        public ResultadoIR resultadoIR = new ResultadoIR();
        public ResultadoLC resultadoLC = new ResultadoLC();
        public ResultadoTF resultadoTF = new ResultadoTF();
        /// <summary>
        /// Neither constructor sets this; decodifica fills it from the stored record.
        /// </summary>
        public bool resultadoFinal;

        //-----------------------------------------------------------------------------
        // Resultado sem ensaio associado (lido da memória do testador)
        //-----------------------------------------------------------------------------
        public Resultado()
        {
        }

        //-----------------------------------------------------------------------------
        public Resultado(Form1 pai, ConfigEnsaio ensaio)
        {
            arquivoEnsaio = ensaio.arquivo;
            referencia = ensaio.gravacaoResultados.referencia;
            tipoEquipamento = ensaio.tipo;
            equipSobTestePA = ensaio.equipSobTestePA;
            equipSobTesteClasseProt = ensaio.equipSobTesteClasseProt;
            equipSobTesteRede = ensaio.equipSobTesteRede;
            temperaturaPreenchido = pai.temperaturaPreenchida;
            umidadePreenchido = pai.umidadePreenchida;
            if (pai.numSerieLGI2000 != 0) serialTestador = pai.numSerieLGI2000.ToString();
            dadosTestador = pai.config.dadosTestador;
            dadosCliente = pai.config.dadosCliente;
            dadosEmpresa = pai.config.dadosEmpresa;

            ordemGB = ensaio.ordemGB;
            ordemIR = ensaio.ordemIR;
            ordemLC = ensaio.ordemLC;
            ordemTF = ensaio.ordemTF;

            // Arrays are created with num_medidas null slots, and each slot stays null until a
            // measurement is stored in it. A test with order 0 keeps the zero-length array from
            // its class initializer.
            if (ordemGB != 0)
            {
                resultadoGB.quantMedidas = ensaio.configGB.num_medidas;
                resultadoGB.medidas = new ResultadoMedidaGB[resultadoGB.quantMedidas];
            }
            if (ordemIR != 0)
            {
                resultadoIR.quantMedidas = ensaio.configIR.num_medidas;
                resultadoIR.medidas = new ResultadoMedidaIR[resultadoIR.quantMedidas];
            }
            if (ordemLC != 0)
            {
                resultadoLC.quantMedidas = ensaio.configLC.num_medidas;
                resultadoLC.medidas = new ResultadoMedidaLC[resultadoLC.quantMedidas];
            }
            if (ordemTF != 0)
            {
                resultadoTF.quantMedidas = ensaio.configTF.num_medidas;
                resultadoTF.medidas = new ResultadoMedidaTF[resultadoTF.quantMedidas];
                // formaControle is copied only for TF, where it selects which kind of value i_p
                // holds: current or power.
                resultadoTF.formaControle = ensaio.configTF.formaControle;
            }
        }
    }

    //-----------------------------------------------------------------------------
    public class ResultadoGB
    {
        /// <summary>
        /// quantMedidas equals medidas.Length on every constructor and decode path; resultado is
        /// the pass flag for the whole test.
        /// </summary>
        public int quantMedidas;
        public ResultadoMedidaGB[] medidas = new ResultadoMedidaGB[0];
        public bool resultado;
    }

    public class ResultadoIR
    {
        public int quantMedidas;
        public ResultadoMedidaIR[] medidas = new ResultadoMedidaIR[0];
        public bool resultado;
    }

    public class ResultadoLC
    {
        public int quantMedidas;
        public ResultadoMedidaLC[] medidas = new ResultadoMedidaLC[0];
        public bool resultado;
    }

    public class ResultadoTF
    {
        public int quantMedidas;
        public ResultadoMedidaTF[] medidas = new ResultadoMedidaTF[0];
        public bool resultado;
        public int formaControle;
    }

    //-----------------------------------------------------------------------------
    // Medidas individuais
    //-----------------------------------------------------------------------------
    public class ResultadoMedidaGB
    {
        /// <summary>
        /// These are the codes stored in resultado; decodifica counts only APROVADO as a pass.
        /// </summary>
        public const int APROVADO = 0;
        public const int REPROVADO_RMAX = 1;
        public const int REPROVADO_RMIN = 2;

        public double i;        // mA
        public int r;           // mΩ
        public int resultado;
    }

    public class ResultadoMedidaIR
    {
        public const int APROVADO = 0;
        public const int REPROVADO_RMAX = 1;
        public const int REPROVADO_RMIN = 2;

        /// <summary>
        /// The tester stores this as a 32-bit value, unlike the 16-bit fields of the other tests.
        /// </summary>
        public int r;           // kΩ
        public int resultado;
    }

    public class ResultadoMedidaLC
    {
        public const int APROVADO = 0;
        public const int REPROVADO_IMAX = 1;
        public const int REPROVADO_IMIN = 2;

        public int ifuga;       // µA
        public int resultado;
    }

    public class ResultadoMedidaTF
    {
        /// <summary>
        /// TF has separate codes for voltage, current and power limits, each with a maximum and a
        /// minimum.
        /// </summary>
        public const int APROVADO = 0;
        public const int REPROVADO_VMAX = 1;
        public const int REPROVADO_VMIN = 2;
        public const int REPROVADO_IMAX = 3;
        public const int REPROVADO_IMIN = 4;
        public const int REPROVADO_PMAX = 5;
        public const int REPROVADO_PMIN = 6;

        public int v;
        /// <summary>
        /// This is current or power, depending on formaControle. With formaControle 1, decodifica
        /// divides the stored value by 1000, so 1500 becomes 1.5.
        /// </summary>
        public double i_p;
        public int resultado;
    }
}
