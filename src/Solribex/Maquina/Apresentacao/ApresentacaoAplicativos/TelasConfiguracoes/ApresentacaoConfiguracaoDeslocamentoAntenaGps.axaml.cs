using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;

public partial class ApresentacaoConfiguracaoDeslocamentoAntenaGps : UserControl<ModeloApresentacaoConfiguracaoDeslocamentoAntenaGps, Void, Void>
{
    public ApresentacaoConfiguracaoDeslocamentoAntenaGps()
    {
        InitializeComponent();
    }
}
