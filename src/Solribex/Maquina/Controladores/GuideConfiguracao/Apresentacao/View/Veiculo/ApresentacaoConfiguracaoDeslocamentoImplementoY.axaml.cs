/*
 * Code-behind for the implement offset page. It only loads its XAML and calls neither
 * InicializarConfiguracaoImplemento nor ObterDeslocamentoAtual on its model.
 */
using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Veiculo;

public partial class ApresentacaoConfiguracaoDeslocamentoImplementoY : UserControl<ModeloApresentacaoConfiguracaoDeslocamentoImplementoY, Void, Void>
{
    public ApresentacaoConfiguracaoDeslocamentoImplementoY()
    {
        InitializeComponent();
    }
}
