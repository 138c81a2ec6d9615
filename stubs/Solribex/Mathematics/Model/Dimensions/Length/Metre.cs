// Stand-in for the maker's mathematics library (Solribex.Mathematics): a length in metres, shown as "0.00 m".
namespace Solribex.Mathematics.Model.Dimensions.Length;

public readonly record struct Metre(double Valor)
{
    public override string ToString() => $"{Valor:0.00} m";
}
