using Solribex.Mathematics.Model.Dimensions.Length;

namespace Solribex.Mathematics.Model.Geographic;

/// <summary>Uma posição plana UTM: leste (X) e norte (Y).</summary>
public readonly record struct PositionUtm2D(Metre X, Metre Y);
