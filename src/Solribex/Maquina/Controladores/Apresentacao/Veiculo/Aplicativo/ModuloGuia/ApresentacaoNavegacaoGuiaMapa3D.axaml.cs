using Avalonia.Controls;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;
using VeiculoApp.Apresentacao.ModuloGuia;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloGuia;

/// <summary>
/// O mapa 3D com a barra direita e as trocas para a configuração, os dados e a saída do módulo.
/// </summary>
public partial class ApresentacaoNavegacaoGuiaMapa3D : UserControl<ModeloApresentacaoNavegacaoGuia, Void, Void>
{
    public ApresentacaoNavegacaoGuiaMapa3D()
    {
        InitializeComponent();
        BarraDireita.MapaShapeMaquinaUiComponent = Mapa;
        Mapa.Loaded += (_, _) => ModeloApresentacao.AvisarMapa3DInicializado();
    }

    public event Action<TelasVeiculoGuia> ShowScreenAction;

    private void Trocar_OnClick(object sender, RoutedEventArgs e) => ShowScreenAction?.Invoke((TelasVeiculoGuia)((Control)sender).Tag);
}
