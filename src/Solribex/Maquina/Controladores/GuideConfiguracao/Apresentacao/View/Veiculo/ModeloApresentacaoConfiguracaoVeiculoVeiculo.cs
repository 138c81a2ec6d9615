/*
 * Shows the vehicle setup page: the registro's vehicle, the wheelbase and the antenna height, with
 * the last two wrapped as Metre values. The rows are built once in the constructor, so they
 * reflect the registro at that moment.
 */
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Mathematics.Model.Dimensions.Length;
using VeiculoApp;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Veiculo;

public class ModeloApresentacaoConfiguracaoVeiculoVeiculo : ModeloApresentacaoPaginaConfiguracao
{
    public ModeloApresentacaoConfiguracaoVeiculoVeiculo(Registro registro, Navegador navegador) : base(navegador)
    {
        Mostrar("Setup Veículo",
            ("Veículo", registro.Veiculo),
            ("Distância entre eixos", new Metre(registro.Parametros.DistanciaEntreEixos)),
            ("Altura da antena", new Metre(registro.Parametros.AlturaAntena)));
    }
}
