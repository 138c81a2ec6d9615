/*
 * Registers the headless Avalonia application used by every test. Tests run one at a time because
 * they share the registry environment variable and the static previous window.
 */
using Avalonia;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using VeiculoApp;

[assembly: AvaloniaTestApplication(typeof(Veiculo.Tests.Inicio))]
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Veiculo.Tests;

public class Inicio
{
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions()).WithInterFont();
}
