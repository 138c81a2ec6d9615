/*
 * Hosts the vehicle guide screen and switches between a 3D navigation map view and a guide
 * configuration view whenever either child view raises ShowScreenAction. The constructor gives
 * both children the view model's device monitor and subscribes to three readiness events. When the
 * monitor is ready, the position sensor starts and the map is shown. When the map is ready and
 * when the analog sensor is ready, the controller is initialized, with a different flag in each
 * case.
 */
using System;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Solribex;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloGuia;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.InicializacaoDados;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace VeiculoApp.Apresentacao.ModuloGuia;

public partial class ApresentacaoVeiculoGuia3D : Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoVeiculoGuia3D, SessaoDoDispositivo, Solribex.Void>
{
    private readonly ApresentacaoConfiguracaoGuia apresentacaoConfiguracaoGuia;
    private readonly ApresentacaoNavegacaoGuiaMapa3D apresentacaoNavegacaoGuiaMapa3D;
    private readonly ComunicacaoSensorAnalogico comunicacaoSensorAnalogico;

    public ApresentacaoVeiculoGuia3D(ApresentacaoNavegacaoGuiaMapa3D apresentacaoNavegacaoGuiaMapa3D, ApresentacaoConfiguracaoGuia apresentacaoConfiguracaoGuia, ComunicacaoSensorAnalogico comunicacaoSensorAnalogico)
    {
        InitializeComponent();
        this.apresentacaoNavegacaoGuiaMapa3D = apresentacaoNavegacaoGuiaMapa3D;
        this.comunicacaoSensorAnalogico = comunicacaoSensorAnalogico;
        this.apresentacaoConfiguracaoGuia = apresentacaoConfiguracaoGuia;

        this.apresentacaoNavegacaoGuiaMapa3D.ShowScreenAction += FuncaoShowScreenAction;
        // Removing before adding keeps this instance's handler attached to the configuration view
        // at most once.
        apresentacaoConfiguracaoGuia.ShowScreenAction -= FuncaoShowScreenAction;
        apresentacaoConfiguracaoGuia.ShowScreenAction += FuncaoShowScreenAction;

        // Both children get the same monitor instance, so they observe the same devices.
        apresentacaoNavegacaoGuiaMapa3D.ModeloApresentacao.SetMonitorDispositivos(ModeloApresentacao.MonitorDispositivos);
        apresentacaoConfiguracaoGuia.SetMonitorDispositivos(ModeloApresentacao.MonitorDispositivos);
        ModeloApresentacao.MonitorInicializado += OnMonitorInicializado;
        apresentacaoNavegacaoGuiaMapa3D.ModeloApresentacao.Mapa3DInicializado += OnInitializedMapa3D;
        comunicacaoSensorAnalogico.Inicializado += OnSensorAnalogicoInitialized;
    }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        // The top level exists only after the control is attached, so the insets are set here and
        // not in the constructor. Without an insets manager, nothing changes.
        var topLevel = TopLevel.GetTopLevel(this);
        var insetsManager = topLevel?.InsetsManager;

        if (insetsManager != null)
        {
            insetsManager.DisplayEdgeToEdge = true;
            insetsManager.IsSystemBarVisible = false;
        }
    }

    private void OnMonitorInicializado(object? sender, EventArgs e)
    {
        // The position sensor is started before the map screen is requested.
        ModeloApresentacao.InitializeSensorPosicao();
        FuncaoShowScreenAction(TelasVeiculoGuia.TelaApresentacaoNavegacaoGuiaMapa3D);
    }

    private async void FuncaoShowScreenAction(TelasVeiculoGuia tela)
    {
        switch (tela)
        {
            case TelasVeiculoGuia.TelaApresentacaoNavegacaoGuiaMapa3D:
                // The map view is assigned only the first time, so later switches back reuse the
                // same instance.
                Guia3D.Content ??= apresentacaoNavegacaoGuiaMapa3D;
                apresentacaoConfiguracaoGuia.TelaNavegacao3D = true;
                // Clearing the overlay host and making the map visible brings the map back without
                // assigning it again.
                ScreenShown.Content = null;
                Guia3D.IsVisible = true;

                // The initialize command runs only while no controller exists, so returning from
                // configuration does not run it again.
                if(ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.Controlador == null)
                {
                    ModeloApresentacao.ComandoInicializar.Execute(null);
                }

                break;
            case TelasVeiculoGuia.TelaApresentacaoConfiguracaoGuia:
                // Setting null first makes the content change even when the configuration view is
                // already shown.
                ScreenShown.Content = null;
                ScreenShown.Content = apresentacaoConfiguracaoGuia;
                apresentacaoConfiguracaoGuia.FuncaoShowScreenConfiguracaoAction(TelasConfiguracaoVeiculoGuia.MenuPrincipal);
                Guia3D.IsVisible = false;
                break;
            case TelasVeiculoGuia.TelaApresentacaoDadosGuia:
                // Unlike the configuration case, this path neither clears the host first nor
                // resets to the main menu.
                ScreenShown.Content = apresentacaoConfiguracaoGuia;
                apresentacaoConfiguracaoGuia.FuncaoDados();
                Guia3D.IsVisible = false;
                break;
            case TelasVeiculoGuia.TelaApresentacaoOpcoesControlador:
                // Finalization runs only after the awaited back navigation completes.
                await ModeloApresentacao.FuncaoVoltar().WithSync();
                ModeloApresentacao.ComandoFinalizar.Execute(null);
                break;
        }
    }

    private void OnInitializedMapa3D(object sender, EventArgs e)
    {
        // The map-ready flag is set before the controller is initialized.
        ModeloApresentacao.Mapa3DInitialized = true;
        ModeloApresentacao.InitializeControlador(false);
    }

    private void OnSensorAnalogicoInitialized(object sender, EventArgs e)
    {
        ModeloApresentacao.InitializeControlador(true);
    }
}
