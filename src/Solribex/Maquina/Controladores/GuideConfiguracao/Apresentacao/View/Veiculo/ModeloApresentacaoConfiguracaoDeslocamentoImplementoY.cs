/*
 * Shows the controller types, the implement width and the Y offset in two steps.
 * InicializarConfiguracaoImplemento stores the controller identities, and then
 * ObterDeslocamentoAtual builds the rows. Width and offset are read again on each build, from the
 * parametros object captured at construction.
 */
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Mathematics.Model.Dimensions.Length;
using VeiculoApp;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Veiculo;

public class ModeloApresentacaoConfiguracaoDeslocamentoImplementoY(Registro registro, Navegador navegador) : ModeloApresentacaoPaginaConfiguracao(navegador)
{
    private readonly ParametrosControlador parametros = registro.Parametros;
    /// <summary>
    /// Starts empty, so calling ObterDeslocamentoAtual first shows an empty Controlador value.
    /// </summary>
    private IdentidadeTipoControlador[] controladores = [];

    public void InicializarConfiguracaoImplemento(IdentidadeTipoControlador[] controladores) => this.controladores = controladores;

    public void ObterDeslocamentoAtual()
    {
        Mostrar("Implemento",
            ("Controlador", string.Join(", ", controladores.AsEnumerable())),
            ("Largura", new Metre(parametros.LarguraImplemento)),
            ("Deslocamento Y", new Metre(parametros.DeslocamentoImplementoY)));
    }
}
