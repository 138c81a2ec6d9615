/*
 * Headless UI tests for the 3D guidance module: the 3D map is shown, lines are created from the
 * bar, and it switches to configuration and data and back to the map. Sessions end on exit, and
 * boundaries are recorded with a side offset and then cancelled. The vehicle moves only through
 * `Andar`, after `AbrirGuia` stops it.
 */
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Solribex.Maquina.Cadastro.Mapas.Avalonia.MapaSkia;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloGuia;
using Xunit;

namespace Veiculo.Tests;

public class Guia3DTestes
{
    [AvaloniaFact]
    public async Task Guia_3D_abre_o_mapa_3D_e_a_barra_cria_a_linha_AB()
    {
        var programa = await Programa.AbrirGuia("Guia 3D");
        // `Single` also checks that the tree holds exactly one 3D map.
        Assert.True(programa.Janela.GetVisualDescendants().OfType<MapaSkia3D>().Single().IsEffectivelyVisible);
        await programa.Clicar("Tipos de linhas");
        await programa.Clicar("Reta AB");
        await programa.Clicar("Ponto A");
        // Twelve metres is far enough for B to be accepted right away.
        programa.Andar(12);
        await programa.Clicar("Ponto B");

        Assert.True(programa.Modelo.LinhaAbCriada);
        Assert.Single(programa.Modelo.LinhasGuardadas);
    }

    [AvaloniaFact]
    public async Task Configuracao_e_dados_abrem_no_modulo_e_voltam_ao_mapa()
    {
        var programa = await Programa.AbrirGuia("Guia 3D");
        await programa.Clicar("Configuração");
        Assert.Single(programa.Janela.GetVisualDescendants().OfType<ApresentacaoConfiguracaoGuia>(), t => t.IsEffectivelyVisible);
        // "Alternar" is clicked while configuration is open. "Voltar" must then bring back the 3D
        // map.
        await programa.Clicar("Alternar");
        await programa.Clicar("Voltar");
        Assert.True(programa.Janela.GetVisualDescendants().OfType<MapaSkia3D>().Single().IsEffectivelyVisible);

        await programa.Clicar("Dados");
        Assert.Contains("Relatório", programa.Textos);
        // From the data screen, "Navegação" returns to the same 3D map.
        await programa.Clicar("Navegação");
        Assert.True(programa.Janela.GetVisualDescendants().OfType<MapaSkia3D>().Single().IsEffectivelyVisible);
    }

    [AvaloniaFact]
    public async Task Sair_volta_a_tela_que_abriu_o_modulo_e_encerra_a_sessao()
    {
        var programa = await Programa.AbrirGuia("Guia 3D");
        await programa.Clicar("Sair");

        Assert.IsType<ApresentacaoOpcoesControladorVeiculo>(programa.Tela);
        Assert.False(programa.Sessao.Ativa);
    }

    [AvaloniaFact]
    public async Task Bordadura_na_barra_3D_gravada_do_lado_esquerdo_e_cancelada_com_confirmacao()
    {
        var programa = await Programa.AbrirGuia("Guia 3D");
        await programa.Clicar("Bordadura");
        await programa.Clicar("Criar");
        await programa.Clicar("Esquerda");
        await programa.Clicar("Criar");
        programa.Andar(10);
        // The left side puts every point 54 from the origin, as in the 2D test.
        Assert.All(programa.Modelo.Bordadura, ponto => Assert.Equal(54, Math.Sqrt(ponto.X * ponto.X + ponto.Y * ponto.Y), 6));

        await programa.Clicar("Cancelar");
        await programa.Clicar("BotaoSim");
        Assert.False(programa.Modelo.CriandoBordadura);
        // After confirming the cancel, the bar must show a visible "Criar" button again, so a new
        // boundary can be started.
        Assert.True(programa.Janela.GetVisualDescendants().OfType<Avalonia.Controls.Button>().Any(b => b.IsEffectivelyVisible && b is Solribex.Apresentacao.Avalonia.Buttons.VButton { VText: "Criar" }));
    }
}
