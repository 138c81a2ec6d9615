using Avalonia.Controls;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo;

/// <summary>Mostrada enquanto o registro é lido e a sessão do dispositivo é iniciada.</summary>
public partial class ApresentacaoVeiculoLoadingScreen : UserControl
{
    public ApresentacaoVeiculoLoadingScreen()
    {
        InitializeComponent();
    }
}
