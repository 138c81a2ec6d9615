/*
 * Shows the section layout for the given controller identities: the section count and the width of
 * each section. Both come from the parametros object captured at construction.
 */
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Mathematics.Model.Dimensions.Length;
using VeiculoApp;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Veiculo;

public class ModeloApresentacaoConfiguracaoSecao(Registro registro, Navegador navegador) : ModeloApresentacaoPaginaConfiguracao(navegador)
{
    private readonly ParametrosControlador parametros = registro.Parametros;

    public void InicializarConfiguracaoSecao(IdentidadeTipoControlador[] controladores)
    {
        // Section width is the implement width split evenly. For example, a width of 12 with 6
        // sections gives 2.
        Mostrar("Seções",
            ("Controlador", string.Join(", ", controladores.AsEnumerable())),
            ("Número de seções", parametros.NumeroSecoes),
            ("Largura de cada seção", new Metre(parametros.LarguraImplemento / parametros.NumeroSecoes)));
    }
}
