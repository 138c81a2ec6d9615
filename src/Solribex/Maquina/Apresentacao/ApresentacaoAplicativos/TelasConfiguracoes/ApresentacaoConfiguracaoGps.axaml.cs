using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;

public partial class ApresentacaoConfiguracaoGps : UserControl<ModeloApresentacaoConfiguracaoGps, Void, Void>
{
    public ApresentacaoConfiguracaoGps()
    {
        InitializeComponent();
    }
}
