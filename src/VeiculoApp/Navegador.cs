using Avalonia.Controls;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Preview;

namespace VeiculoApp;

/// <summary>
/// Mostra uma tela de cada vez na janela, criada pelo container e aberta com o seu parâmetro, e volta
/// à tela anterior.
/// </summary>
public class Navegador(IServiceProvider servicos)
{
    private readonly Stack<object> anteriores = new();

    public ContentControl Janela { get; set; }

    public T Mostrar<T>(object parametro = null) where T : Control => (T)Mostrar(typeof(T), parametro);

    public Control Mostrar(Type tipo, object parametro = null)
    {
        var tela = (Control)servicos.GetRequiredService(tipo);
        (tela as ITela)?.Abrir(parametro);
        if (Janela.Content is not null) anteriores.Push(Janela.Content);
        Janela.Content = tela;
        return tela;
    }

    public void Voltar()
    {
        if (anteriores.Count > 0) Janela.Content = anteriores.Pop();
    }
}
