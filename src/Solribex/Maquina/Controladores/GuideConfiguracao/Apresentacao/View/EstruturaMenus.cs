using System.ComponentModel;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Utils;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;

/// <summary>
/// Um botão de menu lateral: nome, título, ícone (bytes de PNG) e ação; os menus o mostram e o escondem
/// por IsVisible.
/// </summary>
public class EstruturaMenus(string nomeBotao, string tituloBotao, byte[] iconDados, Action acao, bool desabilitado, bool isVisible = false)
    : INotifyPropertyChanged
{
    private bool isVisible = isVisible;

    public event PropertyChangedEventHandler PropertyChanged;

    public string NomeBotao { get; } = nomeBotao;
    public string TituloBotao { get; } = tituloBotao;
    public byte[] Icone { get; } = iconDados;
    public Comando Command { get; } = new(acao);
    public bool IsEnabled { get; } = !desabilitado;

    public bool IsVisible
    {
        get => isVisible;
        set
        {
            isVisible = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsVisible)));
        }
    }
}
