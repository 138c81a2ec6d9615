using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Geographic;
using VeiculoApp;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;

public class ModeloApresentacaoConfiguracaoDeslocamentoAntenaGps(Registro registro, Navegador navegador) : ModeloApresentacaoPaginaConfiguracao(navegador)
{
    private readonly ParametrosControlador parametros = registro.Parametros;
    private IdentidadeTipoControlador controlador;

    /// <summary>A correção de realinhamento em uso, mostrada ao lado do deslocamento.</summary>
    public PositionUtm2D RealinhamentoAtual { get; set; }

    public void InicializarConfiguracaoDeslocamentoAntenaGps(IdentidadeTipoControlador controlador) => this.controlador = controlador;

    public void ObterDeslocamentoAtual()
    {
        Mostrar("Antena",
            ("Controlador", controlador),
            ("Deslocamento X", new Metre(parametros.DeslocamentoAntenaX)),
            ("Deslocamento Y", new Metre(parametros.DeslocamentoAntenaY)),
            ("Altura", new Metre(parametros.AlturaAntena)),
            ("Realinhamento X", RealinhamentoAtual.X),
            ("Realinhamento Y", RealinhamentoAtual.Y));
    }
}
