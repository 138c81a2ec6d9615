using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloGuia;
using VeiculoApp.Apresentacao.ModuloGuia;
using Xunit;

namespace Veiculo.Tests;

public class ConfiguracaoEDadosTestes
{
    /// <summary>
    /// Runs on Avalonia's headless platform, so clicks go through the real visual tree without a
    /// window on screen.
    /// </summary>
    [AvaloniaFact]
    public async Task Configurar_abre_os_submenus_e_as_paginas_com_os_valores_do_registro()
    {
        var programa = await Programa.Iniciar("Plantio Talhão 3", "Guia 2D");
        await programa.Clicar("Configurar");
        await programa.Clicar("Alternar");
        await programa.Clicar("Veículo");
        // This is a subset check, not equality, because the screen may show other texts besides
        // these submenu entries.
        Assert.Subset(programa.Textos.ToHashSet(), new HashSet<string> { "Veículo", "Setup Veículo", "Seções", "Barra De Luz", "Implemento" });
        await programa.Clicar("Seções");
        Assert.Contains("6", programa.Textos);
        Assert.Contains("2.00 m", programa.Textos);

        await programa.Clicar("Alternar");
        // The first Voltar only leaves the Veículo submenu and returns to where GPS is listed; the
        // second leaves configuration.
        await programa.Clicar("Voltar");
        Assert.Contains("GPS", programa.Textos);
        await programa.Clicar("Voltar");
        Assert.IsType<ApresentacaoTelaInicialVeiculo>(programa.Tela);
    }

    [AvaloniaFact]
    public async Task Pagina_da_antena_mostra_a_correcao_do_realinhamento_e_o_voltar_de_uma_pagina_volta_ao_mapa()
    {
        var programa = await Programa.AbrirGuia("Guia 2D");
        await programa.Clicar("Realinhar");
        // These moves change the antenna correction that the antenna page is expected to show
        // below.
        await programa.Clicar("→");
        await programa.Clicar("→");
        await programa.Clicar("↑");
        await programa.Clicar("Configuração");
        await programa.Clicar("Alternar");
        await programa.Clicar("GPS");
        await programa.Clicar("Antena");

        Assert.Contains("0.20 m", programa.Textos);
        Assert.Contains("0.10 m", programa.Textos);
        Assert.Contains("1.20 m", programa.Textos);

        await programa.Clicar("Alternar");
        await programa.Clicar("Voltar");
        await programa.Clicar("Veículo");
        await programa.Clicar("Setup Veículo");
        await programa.Clicar("Voltar");
        // Going back from a single page must return to the one map screen, not open a second one
        // beside it.
        Assert.Single(programa.Janela.GetVisualDescendants().OfType<ApresentacaoNavegacaoGuia2D>(), t => t.IsEffectivelyVisible);
        // Leaving the configuration this way must not end the guidance session.
        Assert.True(programa.Sessao.Ativa);
    }

    [AvaloniaFact]
    public async Task Dados_lista_os_alarmes_do_controlador_e_navegacao_abre_o_mapa_do_aplicativo()
    {
        var programa = await Programa.Iniciar("Plantio Talhão 3", "Guia 3D");
        programa.Sessao.Controlador.Velocidade = 10;
        await programa.Clicar("Dados");
        await programa.Clicar("Alternar");
        await programa.Clicar("Alarmes");
        Assert.Contains("Velocidade acima de 29 km/h", programa.Textos);

        await programa.Clicar("Alternar");
        await programa.Clicar("Navegação");
        Assert.IsType<ApresentacaoVeiculoGuia3D>(programa.Tela);
    }

    [AvaloniaFact]
    public async Task Sair_dos_dados_so_volta_a_selecao_com_a_confirmacao()
    {
        var programa = await Programa.Iniciar("Plantio Talhão 3", "Guia 2D");
        await programa.Clicar("Dados");
        await programa.Clicar("Alternar");
        await programa.Clicar("Sair Aplicacao");
        // Closing with X must keep the data screen; only BotaoConfirmar leaves it.
        await programa.Clicar("BotaoFechar");
        Assert.IsType<ApresentacaoDadosNavegacaoGuia>(programa.Tela);

        await programa.Clicar("Sair Aplicacao");
        await programa.Clicar("BotaoConfirmar");
        Assert.IsType<ApresentacaoOpcoesControladorVeiculo>(programa.Tela);
    }

    [AvaloniaFact]
    public async Task Sair_da_configuracao_no_modulo_so_deixa_o_modulo_com_a_confirmacao()
    {
        var programa = await Programa.AbrirGuia("Guia 2D");
        await programa.Clicar("Configuração");
        // The exit button has neither a name nor text, so it is found as the only visible unnamed
        // VButton with an icon.
        var sair = programa.Janela.GetVisualDescendants().OfType<Button>().Single(b => b.IsEffectivelyVisible && b.Name is null && b is VButton { VNormalIconOne: not null });
        await programa.Clicar(sair);
        // Answering no must keep the module open.
        await programa.Clicar("BotaoNao");
        Assert.IsType<ApresentacaoVeiculoGuia2D>(programa.Tela);

        await programa.Clicar(sair);
        await programa.Clicar("BotaoSim");
        Assert.IsType<ApresentacaoOpcoesControladorVeiculo>(programa.Tela);
        Assert.False(programa.Sessao.Ativa);
    }
}
