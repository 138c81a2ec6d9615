using System.ComponentModel;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Utils;
using VeiculoApp;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;

/// <summary>
/// Modelo das páginas de configuração e de dados: um título e linhas de nome e valor, e o botão Voltar,
/// que volta à tela anterior, ou faz o Voltar da tela que mostra a página, quando ela o dá.
/// </summary>
public abstract class ModeloApresentacaoPaginaConfiguracao(Navegador navegador) : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    public bool ShowVoltar { get; set; } = true;
    public Action Voltar { get; set; }
    public Comando BtnVoltar => new(Voltar ?? navegador.Voltar);
    public string Titulo { get; private set; }
    public IReadOnlyList<KeyValuePair<string, string>> Linhas { get; private set; } = [];

    protected void Mostrar(string titulo, params IEnumerable<(string Nome, object Valor)> linhas)
    {
        Titulo = titulo;
        Linhas = linhas.Select(linha => KeyValuePair.Create(linha.Nome, linha.Valor?.ToString())).ToList();
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
    }
}
