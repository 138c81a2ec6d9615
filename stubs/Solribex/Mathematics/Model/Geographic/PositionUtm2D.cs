// Stand-in for the maker's mathematics library (Solribex.Mathematics): a plane UTM position in metres.
using Solribex.Mathematics.Model.Dimensions.Length;

namespace Solribex.Mathematics.Model.Geographic;

/// <summary>Uma posição plana UTM: leste (X) e norte (Y).</summary>
public readonly record struct PositionUtm2D(Metre X, Metre Y);
