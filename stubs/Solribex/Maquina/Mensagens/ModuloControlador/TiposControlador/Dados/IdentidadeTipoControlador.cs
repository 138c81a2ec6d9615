// Stand-in for the maker's machine messages (Solribex.Maquina.Mensagens): the identities of an application type and of a controller.
namespace Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

public record IdentidadeTipoAplicacao(string Nome);

/// <summary>Um controlador: o tipo de aplicação que atende e o seu número.</summary>
public record IdentidadeTipoControlador(IdentidadeTipoAplicacao TipoAplicacao, int Numero)
{
    public override string ToString() => $"{TipoAplicacao.Nome} {Numero}";
}
