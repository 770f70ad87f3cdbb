namespace CONTROLADOR
{
    //-----------------------------------------------------------------------------
    // Códigos de retorno de Comunicacao.solicitaResposta* e valores do protocolo
    // usados por ExecutaEnsaio, ResultadoTXT e ResultadoPDF.
    //-----------------------------------------------------------------------------
    public class ComunicaPC
    {
        // Retornos de solicitaResposta* (mesmos valores de Comunicacao.RESP_*)
        public const byte RetNaoHaResposta = 0;
        public const byte RetErroMedidaEmAndamento = 1;
        public const byte RetErroCancelaMed = 2;
        public const byte RetErroSemErro = 5;
        public const byte RetErroAtualiza = 6;

        // Índice de "Medida interrompida" em ExecutaEnsaio.msgsErro
        public const byte RetComErroCanc = 3;

        public const byte CmdVerificaLGI2000 = (byte)'i';
        public const byte CRC_CmdVerificaLGI2000 = (byte)'v';

        public const int FaseParaCarcaca = 0;
        public const int FaseParaParteAplicada = 1;
        public const int MetodoDireto = 0;
        public const int LocalMedidaEquipamento = 0;
        public const int LimiteSemRMAXHP = 100000000;
        public const int ErroLCMax = 5000;
        public const int MedidaEmCurto = 65535;
    }
}
