using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.TelaMenus;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo;

/// <summary>A seleção de aplicação: um botão por tela de aplicação registrada.</summary>
public partial class ApresentacaoOpcoesControladorVeiculo : UserControl<ModeloApresentacaoOpcoesControladorVeiculo, Void, Void>
{
    public ApresentacaoOpcoesControladorVeiculo()
    {
        InitializeComponent();
    }
}
