/*
 * Offers one menu entry per name in the Aplicativos table. Picking an entry stores that name as
 * the registry's selected application, writes the registry file, and asks the Navegador to show
 * the mapped screen type, opened with the session given to the constructor. Every entry shares the
 * same registry and session. The back button only returns to the screen shown before this one.
 */
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloNenhum;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloPiloto;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.Resources;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Utils;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using VeiculoApp;
using VeiculoApp.Apresentacao.ModuloGuia;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.TelaMenus;

/// <summary>
/// Modelo da seleção de aplicação: um botão por tela de aplicação; escolher uma a torna a aplicação
/// da sessão e a abre com a SessaoDoDispositivo.
/// </summary>
public class ModeloApresentacaoOpcoesControladorVeiculo(Registro registro, SessaoDoDispositivo sessao, Navegador navegador)
{
    public const string Guia2D = "Guia 2D";
    public const string Guia3D = "Guia 3D";

    /// <summary>
    /// Each key is both the button text and the value saved in AplicativoSelecionado. Renaming a
    /// key therefore changes the label and the stored name at the same time.
    /// </summary>
    public static readonly IReadOnlyDictionary<string, Type> Aplicativos = new Dictionary<string, Type>
    {
        ["Nenhum"] = typeof(ApresentacaoVeiculoNenhum),
        ["Piloto guia"] = typeof(ApresentacaoVeiculoPilotoGuia),
        [Guia2D] = typeof(ApresentacaoVeiculoGuia2D),
        [Guia3D] = typeof(ApresentacaoVeiculoGuia3D)
    };

    public IEnumerable<EstruturaMenus> Opcoes => Aplicativos.Keys.Select(nome =>
        new EstruturaMenus(nome, nome, GuideResources.IconNavegacao, () => Selecionar(nome), false, true));

    public Comando BtnVoltar => new(navegador.Voltar);

    private void Selecionar(string nome)
    {
        // The registry is saved before navigating. If showing the screen throws, the new choice is
        // already on disk.
        registro.AplicativoSelecionado = nome;
        registro.Salvar();
        navegador.Mostrar(Aplicativos[nome], sessao);
    }
}
