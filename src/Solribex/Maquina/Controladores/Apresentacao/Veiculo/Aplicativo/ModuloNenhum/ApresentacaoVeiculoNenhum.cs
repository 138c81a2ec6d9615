/*
 * Avalonia view whose constructor loads its paired markup through AvaloniaXamlLoader; it derives
 * from a generic UserControl base with ModeloApresentacaoVeiculoNenhum, SessaoDoDispositivo and
 * Void as type arguments.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloNenhum;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloNenhum
{
    public class ApresentacaoVeiculoNenhum : UserControl<ModeloApresentacaoVeiculoNenhum, SessaoDoDispositivo, Void>
    {
        public ApresentacaoVeiculoNenhum()
        {
            this.InitializeComponent(true);
        }

        /// <summary>
        /// Passing false skips the markup load, so the control is left without the content its
        /// markup defines.
        /// </summary>
        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
            {
                Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
            }
        }
    }
}
