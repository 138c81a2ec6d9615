/*
 * Headless UI tests for the start screen. It shows registry, controller and version data, and
 * steps through jobs to the next one. The cards are enabled only when the registry selections
 * allow them, and an application chosen from "Gerenciar" opens and is saved. Each test starts from
 * its own copy of the registry, with the job and application set through `Iniciar`.
 */
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloNenhum;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloPiloto;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Buttons.CardButtons;
using Xunit;

namespace Veiculo.Tests;

public class TelaInicialTestes
{
    [AvaloniaFact]
    public async Task Inicio_mostra_os_dados_do_registro_do_controlador_e_da_versao()
    {
        var programa = await Programa.Iniciar("Plantio Talhão 3");

        Assert.IsType<ApresentacaoTelaInicialVeiculo>(programa.Tela);
        Assert.Contains("João da Silva", programa.Textos);
        Assert.Contains("Trator 7200J", programa.Textos);
        Assert.Contains("Plantio Talhão 3", programa.Textos);
        // The serial and version are matched as substrings, since they appear inside longer texts.
        Assert.Contains(programa.Textos, t => t.Contains("VT-7731-SIM"));
        Assert.Contains(programa.Textos, t => t.Contains("1.0.0"));
    }

    [AvaloniaFact]
    public async Task Selecionar_trabalho_passa_ao_seguinte_e_volta_ao_primeiro()
    {
        var programa = await Programa.Iniciar("Colheita Talhão 1");

        // The only command button that is not a controller card is the job selector. Starting from
        // "Colheita Talhão 1", one click must select "Plantio Talhão 3" and save it.
        await programa.Clicar(programa.Janela.GetVisualDescendants().OfType<VButton>().Single(b => b is not VCardController && b.Command is not null));

        Assert.Contains("Plantio Talhão 3", programa.Textos);
        Assert.Equal("Plantio Talhão 3", Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Registro.Carregar().TrabalhoSelecionado);
    }

    [AvaloniaFact]
    public async Task Navegar_e_configurar_so_se_abrem_com_trabalho_e_aplicativo()
    {
        var semAplicativo = await Programa.Iniciar("Plantio Talhão 3");
        var cartoes = semAplicativo.Janela.GetVisualDescendants().OfType<VCardController>().ToList();
        // Without an application, only the first and third of the four cards are enabled.
        Assert.Equal([true, false, true, false], cartoes.Select(c => c.IsEffectivelyEnabled));

        // With both a job and an application, "Navegar" opens the screen of the "Nenhum" module.
        var completo = await Programa.Iniciar("Plantio Talhão 3", "Nenhum");
        await completo.Clicar("Navegar");
        Assert.IsType<ApresentacaoVeiculoNenhum>(completo.Tela);
    }

    [AvaloniaFact]
    public async Task Gerenciar_lista_as_aplicacoes_e_a_escolhida_abre_e_fica_selecionada()
    {
        var programa = await Programa.Iniciar("Plantio Talhão 3");

        await programa.Clicar("Gerenciar");
        Assert.IsType<ApresentacaoOpcoesControladorVeiculo>(programa.Tela);
        // The visible texts must match this list exactly and in this order: the heading, the four
        // applications and "Voltar".
        Assert.Equal(["Seleção de aplicação", "Nenhum", "Piloto guia", "Guia 2D", "Guia 3D", "Voltar"], programa.Textos);
        await programa.Clicar("Piloto guia");

        Assert.IsType<ApresentacaoVeiculoPilotoGuia>(programa.Tela);
        Assert.Contains("Bem-vindo ao Piloto guia!", programa.Textos);
        // The choice must reach the registry held by the services, not just the screen.
        Assert.Equal("Piloto guia", programa.Registro.AplicativoSelecionado);
    }
}
