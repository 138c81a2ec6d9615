/*
 * Code-behind for the report page. On every load it asks its model to rebuild the rows. The
 * Navegação button requests whichever map screen the model picks.
 */
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using VeiculoApp.Apresentacao.ModuloGuia;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Dados;

public partial class ApresentacaoConfiguracaoRelatorio : UserControl<ModeloApresentacaoConfiguracaoRelatorio, Void, Void>
{
    public ApresentacaoConfiguracaoRelatorio()
    {
        InitializeComponent();
    }

    /// <summary>Pede a quem mostra o relatório que troque de tela.</summary>
    public event Action<TelasVeiculoGuia> ShowScreenAction;

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        // Refreshing here rather than in the constructor means the report shows lines, boundary
        // and flags recorded after the view was built.
        ModeloApresentacao.Atualizar();
    }

    private void Navegacao_OnClick(object sender, RoutedEventArgs e) => ShowScreenAction?.Invoke(ModeloApresentacao.TelaMapa);
}
