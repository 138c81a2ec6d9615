/*
 * Starts the desktop application with a single 1280 by 800 window. An asynchronous start-up builds
 * the service container, shows a loading screen, and loads the registry and device session. It
 * then hands the window to the Navegador and opens the home screen. Iniciar accepts any
 * ContentControl rather than only a Window.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.DependencyInversion;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace VeiculoApp;

public class App : Application
{
    public override void Initialize() => AvaloniaXamlLoader.Load(this);

    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            var janela = new Window { Width = 1280, Height = 800, Title = "Veiculo" };
            desktop.MainWindow = janela;
            // This call is not awaited. OnFrameworkInitializationCompleted returns at once while
            // start-up goes on.
            _ = Iniciar(janela);
        }

        base.OnFrameworkInitializationCompleted();
    }

    /// <summary>
    /// Monta o container, mostra a tela de carregamento enquanto lê o registro e inicia a sessão do
    /// dispositivo, e então abre a tela inicial.
    /// </summary>
    public static async Task<IServiceProvider> Iniciar(ContentControl janela)
    {
        // Navegador is registered as a singleton. Every later resolve therefore gets the same
        // instance whose Janela is set below.
        var servicos = new ImmutableContainerBuilder([
            new ApresentacaoVeiculoAplicativoContainerRegistration(),
            new ImmutableContainerBuilder([new ContainerRegistration(registro => registro.AddSingleton<Navegador>())])
        ]).Build();
        janela.Content = servicos.GetRequiredService<ApresentacaoVeiculoLoadingScreen>();
        // The resolved instance is discarded. This call only makes the container build Registro on
        // a worker thread, before the session starts, so the loading screen stays responsive.
        await Task.Run(servicos.GetRequiredService<Registro>);
        await servicos.GetRequiredService<SessaoDoDispositivo>().Iniciar();
        var navegador = servicos.GetRequiredService<Navegador>();
        navegador.Janela = janela;
        // Clearing the content first means Mostrar finds nothing to push. The loading screen then
        // never enters the back stack, so Voltar from the home screen cannot return to it.
        janela.Content = null;
        navegador.Mostrar<ApresentacaoTelaInicialVeiculo>();
        return servicos;
    }
}
