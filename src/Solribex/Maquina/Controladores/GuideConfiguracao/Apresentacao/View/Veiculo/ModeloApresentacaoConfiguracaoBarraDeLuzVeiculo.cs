/*
 * Shows the light bar's LED count and centimetres per LED, taken from registro.Parametros. The
 * rows are filled once in the constructor, so a later parameter change appears only in a new
 * instance.
 */
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using VeiculoApp;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Veiculo;

public class ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo : ModeloApresentacaoPaginaConfiguracao
{
    public ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo(Registro registro, Navegador navegador) : base(navegador)
    {
        Mostrar("Barra de Luz",
            ("LEDs", registro.Parametros.NumeroLedsBarraDeLuz),
            ("Distância por LED", $"{registro.Parametros.CentimetrosPorLed} cm"));
    }
}
