/*
 * Code-behind for the alarm list. Every load reruns the model's Atualizar, so the list shows the
 * alarms active at that moment rather than when the view was built.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Avalonia.Interactivity;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Dados;

public partial class ApresentacaoListaDeAlarmesVeiculoGuia : UserControl<ModeloApresentacaoListaDeAlarmesVeiculoGuia, Void, Void>
{
    public ApresentacaoListaDeAlarmesVeiculoGuia()
    {
        InitializeComponent();
    }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        ModeloApresentacao.Atualizar();
    }
}
