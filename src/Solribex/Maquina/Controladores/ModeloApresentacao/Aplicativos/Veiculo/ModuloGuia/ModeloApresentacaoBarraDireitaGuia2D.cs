using Avalonia;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;

/// <summary>Modelo das barras direitas de navegação (2D e 3D).</summary>
public class ModeloApresentacaoBarraDireitaGuia2D(ModeloAplicacaoControladorVeiculo modeloAplicacao)
{
    /// <summary>A distância mínima, em metros, entre o início de uma linha e o seu fim.</summary>
    public const double DistanciaMinimaCurva = 10;

    public IModeloAplicacaoControladorVeiculoGuia ModeloAplicacaoControladorVeiculoGuia { get; } = modeloAplicacao;

    /// <summary>Recusa o ponto B e o fim da curva livre sem início, ou perto demais dele.</summary>
    public bool CheckTerminarCurva() =>
        ModeloAplicacaoControladorVeiculoGuia.PontoInicial is { } inicio &&
        Point.Distance(inicio, ModeloAplicacaoControladorVeiculoGuia.PosicaoVeiculo) >= DistanciaMinimaCurva;
}
