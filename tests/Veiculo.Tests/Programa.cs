using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using VeiculoApp;
using Xunit;

namespace Veiculo.Tests;

/// <summary>O programa iniciado como o Program o inicia, sobre uma cópia do registro, e os gestos do operador.</summary>
public class Programa
{
    public Window Janela { get; } = new() { Width = 1280, Height = 800 };
    public IServiceProvider Servicos { get; private set; }
    public ModeloAplicacaoControladorVeiculo Modelo => Servicos.GetRequiredService<ModeloAplicacaoControladorVeiculo>();
    public SessaoDoDispositivo Sessao => Servicos.GetRequiredService<SessaoDoDispositivo>();
    public Registro Registro => Servicos.GetRequiredService<Registro>();

    private static Window anterior;

    /// <summary>Fecha a janela do teste anterior, para que os seus DialogHosts não recebam os diálogos deste.</summary>
    public static async Task<Programa> Iniciar(string trabalho = null, string aplicativo = null)
    {
        var caminho = Path.Combine(Directory.CreateTempSubdirectory().FullName, "registro.json");
        Environment.SetEnvironmentVariable("VEICULO_REGISTRO", caminho);
        File.Copy(Path.Combine(AppContext.BaseDirectory, "registro.json"), caminho);
        var registro = Registro.Carregar();
        (registro.TrabalhoSelecionado, registro.AplicativoSelecionado) = (trabalho, aplicativo);
        registro.Salvar();
        var programa = new Programa();
        anterior?.Close();
        anterior = programa.Janela;
        programa.Janela.Show();
        programa.Servicos = await App.Iniciar(programa.Janela);
        Atualizar();
        return programa;
    }

    public object Tela => Janela.Content;

    /// <summary>Roda o que está na fila do despachante e um quadro de layout e desenho.</summary>
    public static void Atualizar()
    {
        Dispatcher.UIThread.RunJobs();
        AvaloniaHeadlessPlatform.ForceRenderTimerTick();
        Dispatcher.UIThread.RunJobs();
    }

    public IEnumerable<string> Textos => Atualizado(Janela).GetVisualDescendants().OfType<TextBlock>().Where(t => t.IsEffectivelyVisible)
        .Select(t => t.Text ?? string.Concat(t.Inlines?.OfType<Avalonia.Controls.Documents.Run>().Select(r => r.Text) ?? []));

    /// <summary>Clica, com o mouse, no último botão visível com esse texto ou esse nome.</summary>
    public Task Clicar(string textoOuNome)
    {
        return Clicar(Atualizado(Janela).GetVisualDescendants().OfType<Button>()
            .Last(b => b.IsEffectivelyVisible && (b.Name == textoOuNome || (b as VButton)?.VText == textoOuNome || b.Content as string == textoOuNome)));
    }

    public async Task Clicar(Control botao)
    {
        var ponto = botao.TranslatePoint(new Point(botao.Bounds.Width / 2, botao.Bounds.Height / 2), Janela)!.Value;
        Janela.MouseDown(ponto, MouseButton.Left);
        Janela.MouseUp(ponto, MouseButton.Left);
        await Esperar(() => true);
    }

    /// <summary>Deixa o programa trabalhar até que a condição valha (no máximo 5 s).</summary>
    public static async Task Esperar(Func<bool> condicao)
    {
        for (var i = 0; i < 250; i++)
        {
            Atualizar();
            if (condicao() && i > 0) return;
            await Task.Delay(20);
        }

        Assert.Fail("a condição não se cumpriu");
    }

    /// <summary>Abre um módulo de guia pela seleção de aplicação e espera o mapa; o veículo passa a andar só por Andar.</summary>
    public static async Task<Programa> AbrirGuia(string aplicativo)
    {
        var programa = await Iniciar("Plantio Talhão 3");
        await programa.Clicar("Gerenciar");
        await programa.Clicar(aplicativo);
        await Esperar(() => programa.Modelo.Controlador is not null);
        programa.Sessao.Controlador.Parar();
        return programa;
    }

    /// <summary>A lista do popup aberto.</summary>
    public ListBox Lista => Atualizado(Janela).GetVisualDescendants().OfType<ListBox>().Single(l => l.IsEffectivelyVisible);

    private static T Atualizado<T>(T valor)
    {
        Atualizar();
        return valor;
    }

    public void Andar(double metros)
    {
        var controlador = Sessao.Controlador;
        controlador.Avancar(metros / controlador.Velocidade);
        Atualizar();
    }
}
