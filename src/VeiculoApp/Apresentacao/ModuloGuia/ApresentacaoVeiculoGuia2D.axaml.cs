/*
 * Hosts the 2D guidance module. It embeds the map and configuration screens, gives both the
 * module's device monitor, and routes every TelasVeiculoGuia request they raise through one
 * switch. When the monitor reports the controller ready, the GPS stream starts and the map is
 * shown, which also creates the guidance controller if none exists. Leaving the module first
 * navigates back, then finalises the controller and the session.
 */
using Solribex;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloGuia;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace VeiculoApp.Apresentacao.ModuloGuia;

/// <summary>
/// O módulo de guia 2D: mostra o mapa quando o monitor do controlador inicializa, e troca entre o
/// mapa, a configuração, os dados e a saída.
/// </summary>
public partial class ApresentacaoVeiculoGuia2D : Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoVeiculoGuia2D, SessaoDoDispositivo, Solribex.Void>
{
    private readonly ApresentacaoConfiguracaoGuia apresentacaoConfiguracaoGuia;
    private readonly ApresentacaoNavegacaoGuia2D apresentacaoNavegacaoGuia2D;

    public ApresentacaoVeiculoGuia2D(ApresentacaoNavegacaoGuia2D apresentacaoNavegacaoGuia2D, ApresentacaoConfiguracaoGuia apresentacaoConfiguracaoGuia)
    {
        InitializeComponent();
        this.apresentacaoNavegacaoGuia2D = apresentacaoNavegacaoGuia2D;
        this.apresentacaoConfiguracaoGuia = apresentacaoConfiguracaoGuia;

        apresentacaoNavegacaoGuia2D.ShowScreenAction += FuncaoShowScreenAction;
        apresentacaoConfiguracaoGuia.ShowScreenAction += FuncaoShowScreenAction;
        // Both child screens receive the same MonitorDispositivos instance, so they show one
        // shared controller state.
        apresentacaoNavegacaoGuia2D.ModeloApresentacao.SetMonitorDispositivos(ModeloApresentacao.MonitorDispositivos);
        apresentacaoConfiguracaoGuia.SetMonitorDispositivos(ModeloApresentacao.MonitorDispositivos);
        ModeloApresentacao.MonitorInicializado += OnMonitorInicializado;
    }

    private void OnMonitorInicializado(object sender, EventArgs e)
    {
        // InitializeSensorPosicao uses the session stored by ReceberParametro. This handler
        // therefore needs a parameter to have been received, or sessao is still null.
        ModeloApresentacao.InitializeSensorPosicao();
        FuncaoShowScreenAction(TelasVeiculoGuia.TelaApresentacaoNavegacaoGuiaMapa2D);
    }

    private async void FuncaoShowScreenAction(TelasVeiculoGuia tela)
    {
        switch (tela)
        {
            case TelasVeiculoGuia.TelaApresentacaoNavegacaoGuiaMapa2D:
                // The map control is attached only the first time and kept after that. Coming back
                // from configuration reuses the same map instead of building a new one.
                Guia2D.Content ??= apresentacaoNavegacaoGuia2D;
                // Clearing ScreenShown removes the configuration overlay, while the map stays
                // inside Guia2D.
                ScreenShown.Content = null;
                Guia2D.IsVisible = true;
                // While Controlador stays set, later switches back to the map skip
                // ComandoInicializar. Repeated visits therefore do not create a second controller.
                if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.Controlador == null)
                {
                    ModeloApresentacao.ComandoInicializar.Execute(null);
                }

                break;
            case TelasVeiculoGuia.TelaApresentacaoConfiguracaoGuia:
                ScreenShown.Content = apresentacaoConfiguracaoGuia;
                apresentacaoConfiguracaoGuia.FuncaoShowScreenConfiguracaoAction(TelasConfiguracaoVeiculoGuia.MenuPrincipal);
                Guia2D.IsVisible = false;
                break;
            case TelasVeiculoGuia.TelaApresentacaoDadosGuia:
                // The data page reuses the configuration control. FuncaoDados switches it to its
                // data view instead of the main menu.
                ScreenShown.Content = apresentacaoConfiguracaoGuia;
                apresentacaoConfiguracaoGuia.FuncaoDados();
                Guia2D.IsVisible = false;
                break;
            case TelasVeiculoGuia.TelaApresentacaoOpcoesControlador:
                // Navigation back runs before ComandoFinalizar. The module is already off screen
                // when the guidance controller and the session are finalised.
                await ModeloApresentacao.FuncaoVoltar().WithSync();
                ModeloApresentacao.ComandoFinalizar.Execute(null);
                break;
        }
    }
}
