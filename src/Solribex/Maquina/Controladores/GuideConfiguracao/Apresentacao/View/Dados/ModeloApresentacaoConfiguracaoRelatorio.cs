/*
 * Builds the report page rows from the registro and the vehicle application model, and picks the
 * map screen that the Navegação button opens. The rows change only when Atualizar is called. Any
 * AplicativoSelecionado other than Guia3D leads to the 2D map.
 */
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.TelaMenus;
using VeiculoApp;
using VeiculoApp.Apresentacao.ModuloGuia;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Dados;

public class ModeloApresentacaoConfiguracaoRelatorio(Registro registro, ModeloAplicacaoControladorVeiculo modeloAplicacao, Navegador navegador) : ModeloApresentacaoPaginaConfiguracao(navegador)
{
    /// <summary>O mapa do aplicativo selecionado, aberto pelo botão Navegação.</summary>
    public TelasVeiculoGuia TelaMapa => registro.AplicativoSelecionado == ModeloApresentacaoOpcoesControladorVeiculo.Guia3D
        ? TelasVeiculoGuia.TelaApresentacaoNavegacaoGuiaMapa3D
        : TelasVeiculoGuia.TelaApresentacaoNavegacaoGuiaMapa2D;

    /// <summary>As linhas guardadas, a bordadura e as bandeiras do trabalho atual.</summary>
    public void Atualizar()
    {
        // The boundary count subtracts one because a closed boundary stores its first point again
        // at the end. For example, a square closed at four corners holds five points and shows "4
        // pontos". An empty saved-line list joins to an empty string.
        Mostrar("Relatório",
            ("Trabalho", registro.TrabalhoSelecionado),
            ("Linhas guardadas", string.Join(", ", modeloAplicacao.LinhasGuardadas)),
            ("Bordadura", modeloAplicacao.BordaduraCriada ? $"{modeloAplicacao.Bordadura.Count - 1} pontos" : "não criada"),
            ("Bandeiras", modeloAplicacao.Bandeiras.Count));
    }
}
