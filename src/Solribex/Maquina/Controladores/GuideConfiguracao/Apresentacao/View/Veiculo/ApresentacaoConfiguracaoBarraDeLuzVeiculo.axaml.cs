/*
 * Code-behind for the light bar page. It only loads its XAML, because its model fills the rows in
 * its own constructor.
 */
using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Veiculo;

public partial class ApresentacaoConfiguracaoBarraDeLuzVeiculo : UserControl<ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo, Void, Void>
{
    public ApresentacaoConfiguracaoBarraDeLuzVeiculo()
    {
        InitializeComponent();
    }
}
