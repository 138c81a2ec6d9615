/*
 * Code-behind for the sections page. It loads its XAML and leaves the call to
 * InicializarConfiguracaoSecao to others.
 */
using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Veiculo;

public partial class ApresentacaoConfiguracaoSecao : UserControl<ModeloApresentacaoConfiguracaoSecao, Void, Void>
{
    public ApresentacaoConfiguracaoSecao()
    {
        InitializeComponent();
    }
}
