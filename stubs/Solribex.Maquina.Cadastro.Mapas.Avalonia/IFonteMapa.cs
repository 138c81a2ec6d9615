// Stand-in for the maker's map library: what the map renderers draw, in local metres (east, north).
using System.ComponentModel;
using Avalonia;

namespace Solribex.Maquina.Cadastro.Mapas.Avalonia.Shapes;

public interface IFonteMapa : INotifyPropertyChanged
{
    Point PosicaoVeiculo { get; }
    double RumoVeiculo { get; }
    IEnumerable<IReadOnlyList<Point>> Linhas { get; }
    IReadOnlyList<Point> Bordadura { get; }
    bool ExibirBordadura { get; }
    IReadOnlyList<Point> Bandeiras { get; }
    bool PerspectiveMode { get; }
    bool NavigationMode { get; }
}
