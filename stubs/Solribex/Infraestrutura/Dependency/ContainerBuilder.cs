// Stand-in for the maker's dependency library (Solribex.Infraestrutura.Dependency), handing on to
// Microsoft.Extensions.DependencyInjection: each registration adds one service to the collection.
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Infraestrutura.Dependency;

public sealed class ContainerRegistration(Action<IServiceCollection> registrar)
{
    public void Registrar(IServiceCollection servicos) => registrar(servicos);
}

public abstract class ContainerBuilder
{
    /// <summary>The container built last; screens created without arguments take their models from it.</summary>
    public static IServiceProvider Atual { get; private set; }

    public abstract void Registrar(IServiceCollection servicos);

    public IServiceProvider Build()
    {
        var servicos = new ServiceCollection();
        Registrar(servicos);
        return Atual = servicos.BuildServiceProvider();
    }

    protected static ContainerRegistration CreateTransient<T>() where T : class =>
        new(servicos => servicos.AddTransient<T>());

    protected static ContainerRegistration CreateSingleton<T>() where T : class =>
        new(servicos => servicos.AddSingleton<T>());

    protected static ContainerRegistration CreateSingleton<T>(Func<T> fabrica) where T : class =>
        new(servicos => servicos.AddSingleton(_ => fabrica()));
}

public class ImmutableContainerBuilder : ContainerBuilder
{
    private readonly ContainerBuilder[] builders = [];
    private readonly ContainerRegistration[] registrations = [];

    public ImmutableContainerBuilder(IEnumerable<ContainerBuilder> builders) => this.builders = builders.ToArray();

    public ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registrations) => this.registrations = registrations.ToArray();

    public override void Registrar(IServiceCollection servicos)
    {
        foreach (var builder in builders) builder.Registrar(servicos);
        foreach (var registration in registrations) registration.Registrar(servicos);
    }
}
