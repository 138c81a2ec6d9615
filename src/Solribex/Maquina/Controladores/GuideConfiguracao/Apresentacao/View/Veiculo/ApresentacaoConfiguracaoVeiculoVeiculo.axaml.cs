/*
 * Code-behind for the vehicle setup page. It only loads its XAML, and its model fills the rows
 * when constructed.
 */
using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Veiculo;

public partial class ApresentacaoConfiguracaoVeiculoVeiculo : UserControl<ModeloApresentacaoConfiguracaoVeiculoVeiculo, Void, Void>
{
    public ApresentacaoConfiguracaoVeiculoVeiculo()
    {
        InitializeComponent();
    }
}
