using System.IO;
using CONTROLADOR;
using Xunit;

namespace Testes
{
    public class MascaraTests
    {
        [Fact]
        public void IDEscolheOEnsaioDaPrimeiraMascaraQueCoincide()
        {
            using (Ambiente amb = new Ambiente())
            {
                string arquivo = Path.Combine(amb.pasta, "ensaios", "linha.masc");
                File.WriteAllText(arquivo, "<mascaras><mascara><id>AB??</id><ensaio>motor.ens</ensaio></mascara>"
                    + "<mascara><id>C?1</id><ensaio>bomba.ens</ensaio></mascara></mascaras>");
                Mascara mascara = new Mascara();
                Assert.True(mascara.abrir(arquivo));
                Assert.True(mascara.carregada);
                Assert.Equal(Path.Combine(amb.pasta, "ensaios", "bomba.ens"), mascara.analisaID("CX1"));
                Assert.Null(mascara.analisaID("CX2"));
                Assert.Null(mascara.analisaID("AB123"));
            }
        }

        [Fact]
        public void ArquivoMalformadoERecusado()
        {
            using (Ambiente amb = new Ambiente())
            {
                string arquivo = Path.Combine(amb.pasta, "ensaios", "ruim.masc");
                File.WriteAllText(arquivo, "<mascaras><mascara><id>AB??</id></mascara>");
                Mascara mascara = new Mascara();
                bool aberto = true;
                Assert.Equal("Erro de leitura;", Ambiente.FechaCaixas(() => aberto = mascara.abrir(arquivo)));
                Assert.False(aberto);
                Assert.False(mascara.carregada);
            }
        }
    }
}
