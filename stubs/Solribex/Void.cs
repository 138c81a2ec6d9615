// Stand-in for the maker's core library (Solribex): the empty result of screens and commands that return nothing.
namespace Solribex;

public readonly struct Void;
