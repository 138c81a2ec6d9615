using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Controls.Platform;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.TelaMenus;
using Solribex.Apresentacao.Avalonia.Preview;
namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo;

public class ApresentacaoTelaInicialVeiculo : UserControl<ModeloApresentacaoTelaInicialVeiculo, Void, Void>
{
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.8.0")]
    internal VHeader BarraStatus;

    public ApresentacaoTelaInicialVeiculo()
    {
        InitializeComponent();
    }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        ModeloApresentacao.ObterStrings();
        var insetsManager = TopLevel.GetTopLevel(this)?.InsetsManager;
        if (insetsManager != null)
        {
            insetsManager.IsSystemBarVisible = false;
        }
    }

    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.8.0")]
    [ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }

        BarraStatus = this.FindNameScope()?.Find<VHeader>("BarraStatus");
    }
}
