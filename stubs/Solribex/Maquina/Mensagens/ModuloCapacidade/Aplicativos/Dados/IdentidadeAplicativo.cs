// Stand-in for the maker's machine messages (Solribex.Maquina.Mensagens): an application's identity, its name.
namespace Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;

public record IdentidadeAplicativo(string Nome);
