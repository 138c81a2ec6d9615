using Avalonia.Controls;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo;

public partial class ApresentacaoVeiculoTest : UserControl
{
    public ApresentacaoVeiculoTest()
    {
        InitializeComponent();
    }
}
