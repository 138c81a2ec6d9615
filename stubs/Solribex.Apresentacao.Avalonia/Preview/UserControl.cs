// Stand-in for the maker's control library (Solribex.Apresentacao.Avalonia): a screen whose presentation
// model is created from the container (its constructor's arguments resolved there) and set as its DataContext. A screen opened with a parameter hands it
// to its model when the model takes one (IRecebeParametro).
using Microsoft.Extensions.DependencyInjection;
using Solribex.Infraestrutura.Dependency;

namespace Solribex.Apresentacao.Avalonia.Preview;

public interface IRecebeParametro<in TParam>
{
    void ReceberParametro(TParam parametro);
}

public interface ITela
{
    void Abrir(object parametro);
}

public class UserControl<TModel, TParam, TResult> : global::Avalonia.Controls.UserControl, ITela
    where TModel : class
{
    public UserControl()
    {
        ModeloApresentacao = ActivatorUtilities.CreateInstance<TModel>(ContainerBuilder.Atual);
        DataContext = ModeloApresentacao;
    }

    public TModel ModeloApresentacao { get; }

    public void Abrir(object parametro)
    {
        if (parametro is TParam valor && ModeloApresentacao is IRecebeParametro<TParam> modelo)
        {
            modelo.ReceberParametro(valor);
        }
    }
}
