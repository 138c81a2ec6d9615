/*
 * Headless UI tests for the 2D guidance module. Each test opens the module through
 * `Programa.AbrirGuia`, which stops the vehicle so that it moves only when `Andar` is called. A
 * test then clicks buttons by their text or name and checks the application model, the visual tree
 * or the registry reloaded from disk. Dialogs are answered with their named buttons (`BotaoOk`,
 * `BotaoSim`, `BotaoNao`, `BotaoCancelar`) before the bar can be used again.
 */
using System.Globalization;
using Avalonia;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Solribex.Maquina.Cadastro.Mapas.Avalonia.Shapes;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.Components;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.Converters;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Enums;
using VeiculoApp.Apresentacao.ModuloGuia;
using Xunit;

namespace Veiculo.Tests;

public class Guia2DTestes
{
    /// <summary>
    /// `Single` throws if the tree holds no navigation bar or more than one, so this also checks
    /// that exactly one is on screen.
    /// </summary>
    private static string MenuAtual(Programa programa) =>
        programa.Janela.GetVisualDescendants().OfType<NavegacaoComBarraDireitaGuia2D>().Single().NomeMenuAtual;

    /// <summary>
    /// Distance from the origin: a point (36, 48) gives 60.
    /// </summary>
    private static double Raio(Point ponto) => Math.Sqrt(ponto.X * ponto.X + ponto.Y * ponto.Y);

    [AvaloniaFact]
    public async Task Reta_AB_cria_a_linha_de_A_a_B_e_volta_ao_menu_principal()
    {
        var programa = await Programa.AbrirGuia("Guia 2D");
        Assert.IsType<ApresentacaoVeiculoGuia2D>(programa.Tela);
        await programa.Clicar("Tipos de linhas");
        await programa.Clicar("Reta AB");
        await programa.Clicar("Ponto A");
        // A is read before moving, so B is a different position.
        var a = programa.Modelo.PosicaoVeiculo;
        programa.Andar(15);
        await programa.Clicar("Ponto B");
        // The bar goes back to "Menu" after the click, so this polls (up to 5 s) instead of
        // checking right away.
        await Programa.Esperar(() => MenuAtual(programa) == "Menu");

        // The first line is exactly the two marked points, in order A then B.
        Assert.Equal([a, programa.Modelo.PosicaoVeiculo], programa.Modelo.Linhas.First());
        // The registry is reloaded from the file that `Iniciar` copied, so this checks what was
        // saved, not just the model in memory.
        Assert.Single(Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Registro.Carregar().LinhasGuardadas);
    }

    [AvaloniaFact]
    public async Task Ponto_B_perto_demais_de_A_e_recusado_e_longe_o_bastante_aceito_na_curva_AB()
    {
        var programa = await Programa.AbrirGuia("Guia 2D");
        await programa.Clicar("Tipos de linhas");
        await programa.Clicar("Curva AB");
        await programa.Clicar("Ponto A");
        // After 9 metres of travel, B must be refused. After 11 metres (9 + 2 below), it must be
        // accepted.
        programa.Andar(9);
        await programa.Clicar("Ponto B");

        Assert.Contains("Erro marcando o ponto B", programa.Textos);
        // The error dialog has to be closed before the bar's "Ponto B" button can be clicked
        // again.
        await programa.Clicar("BotaoOk");
        Assert.False(programa.Modelo.LinhaAbCriada);
        programa.Andar(2);
        await programa.Clicar("Ponto B");
        Assert.True(programa.Modelo.LinhaAbCriada);
        // A curve AB is expected to hold three points, unlike the two of a straight line.
        Assert.Equal(3, programa.Modelo.Linhas.First().Count);
    }

    [AvaloniaFact]
    public async Task Curva_livre_nao_grava_enquanto_pausada()
    {
        var programa = await Programa.AbrirGuia("Guia 2D");
        await programa.Clicar("Tipos de linhas");
        await programa.Clicar("Curva livre");
        await programa.Clicar("Gravar");
        programa.Andar(10);
        await programa.Clicar("Pausar");
        // These 20 metres are travelled while paused. The expected count of 3 comes only from the
        // two 10-metre stretches that were recorded.
        programa.Andar(20);
        await programa.Clicar("Continuar");
        programa.Andar(10);
        await programa.Clicar("Finalizar");

        Assert.Equal(3, programa.Modelo.Linhas.First().Count);
    }

    [AvaloniaTheory]
    [InlineData("Esquerda", 54)]
    [InlineData("Centro", 60)]
    [InlineData("Direita", 66)]
    public async Task Bordadura_gravada_e_fechada_com_o_deslocamento_do_lado_escolhido(string lado, double raio)
    {
        var programa = await Programa.AbrirGuia("Guia 2D");
        await programa.Clicar("Bordadura");
        // The first "Criar" opens the options where the side is chosen. The second one starts
        // recording.
        await programa.Clicar("Criar");
        await programa.Clicar(lado);
        await programa.Clicar("Criar");
        // Thirty metres in three steps gives enough points to close the boundary, unlike the
        // single 10-metre step in the next test.
        for (var i = 0; i < 3; i++) programa.Andar(10);
        await programa.Clicar("Finalizar");
        await programa.Clicar("BotaoSim");

        var bordadura = programa.Modelo.Bordadura;
        Assert.True(programa.Modelo.BordaduraCriada);
        // Closing repeats the first point at the end.
        Assert.Equal(bordadura[0], bordadura[^1]);
        // Compared to 6 decimal places, so every point must lie on the circle of that radius.
        Assert.All(bordadura, ponto => Assert.Equal(raio, Raio(ponto), 6));
    }

    [AvaloniaFact]
    public async Task Bordadura_finalizada_sem_tres_pontos_mostra_o_erro_e_continua_gravando()
    {
        var programa = await Programa.AbrirGuia("Guia 2D");
        await programa.Clicar("Bordadura");
        await programa.Clicar("Criar");
        await programa.Clicar("Criar");
        programa.Andar(10);
        await programa.Clicar("Finalizar");
        // Ten metres is not enough, so finishing fails. After OK, recording must go on, and 10
        // more metres then let it finish.
        await programa.Clicar("BotaoSim");

        Assert.Contains("Não foi possível criar a bordadura: são precisos ao menos três pontos.", programa.Textos);
        await programa.Clicar("BotaoOk");
        Assert.True(programa.Modelo.CriandoBordadura);
        programa.Andar(10);
        await programa.Clicar("Finalizar");
        await programa.Clicar("BotaoSim");
        Assert.True(programa.Modelo.BordaduraCriada);
    }

    [AvaloniaFact]
    public async Task Voltar_do_menu_cancela_a_bordadura_em_criacao_so_se_confirmado()
    {
        var programa = await Programa.AbrirGuia("Guia 2D");
        await programa.Clicar("Bordadura");
        await programa.Clicar("Criar");
        await programa.Clicar("Criar");
        await programa.Clicar("Voltar");
        // Answering no keeps the boundary being created. Only the second "Voltar", answered yes,
        // discards it and its points.
        await programa.Clicar("BotaoNao");
        Assert.True(programa.Modelo.CriandoBordadura);

        await programa.Clicar("Voltar");
        await programa.Clicar("BotaoSim");
        Assert.False(programa.Modelo.CriandoBordadura);
        Assert.Empty(programa.Modelo.Bordadura);
    }

    [AvaloniaFact]
    public async Task Bandeira_marcada_na_posicao_e_ocultada_no_mapa()
    {
        var programa = await Programa.AbrirGuia("Guia 2D");
        await programa.Clicar("Bandeira");
        await programa.Clicar("Marcar");
        await programa.Clicar("Ocultar");

        // Exactly one flag, at the vehicle's current position. "Ocultar" must only hide flags on
        // the map, not remove them.
        Assert.Equal([programa.Modelo.PosicaoVeiculo], programa.Modelo.Bandeiras);
        Assert.False(programa.Janela.GetVisualDescendants().OfType<MapaShapeMaquinaUiComponent>().Single().ExibirBandeiras);
    }

    [AvaloniaFact]
    public async Task Sair_volta_a_selecao_e_encerra_a_sessao()
    {
        var programa = await Programa.AbrirGuia("Guia 2D");
        await programa.Clicar("Sair");

        Assert.IsType<ApresentacaoOpcoesControladorVeiculo>(programa.Tela);
        Assert.False(programa.Sessao.Ativa);
        // Leaving clears the model's controller as well as ending the session.
        Assert.Null(programa.Modelo.Controlador);
    }

    [AvaloniaFact]
    public async Task Linhas_e_bordadura_importadas_da_pasta_de_dados_e_linhas_guardadas_redesenhadas_ao_fechar_e_apagadas_com_confirmacao()
    {
        var programa = await Programa.AbrirGuia("Guia 2D");
        // The files are written into the data folder that the import lists read. Each file name
        // without `.json` becomes a list entry.
        var dados = Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Registro.PastaDados;
        Directory.CreateDirectory(Path.Combine(dados, "linhas"));
        Directory.CreateDirectory(Path.Combine(dados, "bordaduras"));
        File.WriteAllText(Path.Combine(dados, "linhas", "Divisa.json"), "[[0,0],[0,100]]");
        File.WriteAllText(Path.Combine(dados, "bordaduras", "Talhao.json"), "[[0,0],[100,0],[100,100]]");

        await programa.Clicar("Tipos de linhas");
        await programa.Clicar("Importar linhas");
        // The item is selected directly on the visible popup list, then the import button confirms
        // it.
        programa.Lista.SelectedItem = "Divisa";
        await programa.Clicar("Importar");
        Assert.Equal([new Point(0, 0), new Point(0, 100)], programa.Modelo.Linhas.First());
        await programa.Clicar("ButtonMenuDireito");
        await programa.Clicar("Bordadura");
        await programa.Clicar("Mais");
        await programa.Clicar("Importar");
        programa.Lista.SelectedItem = "Talhao";
        await programa.Clicar("Carregar");
        // The imported three-point file gains a closing point equal to its first one.
        Assert.Equal(new Point(0, 0), programa.Modelo.Bordadura[^1]);
        Assert.True(programa.Modelo.BordaduraCriada);

        await programa.Clicar("ButtonMenuDireito");
        await programa.Clicar("Gerenciar AB");
        await programa.Clicar("Fechar");
        // Closing "Gerenciar AB" redraws the saved lines, so the imported line shows up again as
        // the last one.
        Assert.Equal([new Point(0, 0), new Point(0, 100)], programa.Modelo.Linhas.Last());
        await programa.Clicar("ButtonMenuDireito");
        await programa.Clicar("Gerenciar AB");
        // Index 0 is the only saved line, the one imported above.
        programa.Lista.SelectedIndex = 0;
        await programa.Clicar("Apagar");
        // Cancelling must keep the line. Only the second delete, confirmed with yes, removes it
        // from the saved registry.
        await programa.Clicar("BotaoCancelar");
        Assert.Single(programa.Modelo.LinhasGuardadas);
        await programa.Clicar("Apagar");
        await programa.Clicar("BotaoSim");
        Assert.Empty(Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Registro.Carregar().LinhasGuardadas);
    }

    [Fact]
    public void Conversor_marca_so_o_botao_do_lado_do_modelo()
    {
        var conversor = new BufferBordaduraEnumConverter();

        // The test expects true when the parameter names the model's side, false for another name,
        // and null when the parameter is not a string (the number 1).
        Assert.Equal(true, conversor.Convert(BufferBordadura.BufferDireito, typeof(bool?), "BufferDireito", CultureInfo.InvariantCulture));
        Assert.Equal(false, conversor.Convert(BufferBordadura.BufferDireito, typeof(bool?), "SemBuffer", CultureInfo.InvariantCulture));
        Assert.Null(conversor.Convert(BufferBordadura.BufferDireito, typeof(bool?), 1, CultureInfo.InvariantCulture));
    }
}
