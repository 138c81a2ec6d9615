namespace Solribex.Mathematics.Model.Dimensions.Length;

public readonly record struct Metre(double Valor)
{
    public override string ToString() => $"{Valor:0.00} m";
}
