// Stand-in for the maker's 3D map view: no 3D engine, the 2D drawing seen from a camera behind the vehicle.
using Solribex.Maquina.Cadastro.Mapas.Avalonia.Shapes;

namespace Solribex.Maquina.Cadastro.Mapas.Avalonia.MapaSkia;

public class MapaSkia3D : MapaShapeMaquinaUiComponent
{
    protected override bool Perspectiva => true;
}
