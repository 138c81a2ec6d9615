/*
 * Avalonia view that loads its paired markup on construction, like the other vehicle views; it
 * derives from the same generic UserControl base with ModeloApresentacaoVeiculoPiloto,
 * SessaoDoDispositivo and Void as type arguments.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.Assets;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloPilotoGuia;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloPiloto
{
    public class ApresentacaoVeiculoPilotoGuia : UserControl<ModeloApresentacaoVeiculoPiloto, SessaoDoDispositivo, Void>
    {
        public ApresentacaoVeiculoPilotoGuia()
        {
            this.InitializeComponent(true);
        }

        /// <summary>
        /// Load(this) fills this instance with the content from the markup compiled for this class;
        /// with false the control stays empty.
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
