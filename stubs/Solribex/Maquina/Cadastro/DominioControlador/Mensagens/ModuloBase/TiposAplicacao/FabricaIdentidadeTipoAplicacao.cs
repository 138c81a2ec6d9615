// Stand-in for the maker's machine register (Solribex.Maquina.Cadastro): the vehicle application type's identity.
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.TiposAplicacao;

public static class FabricaIdentidadeTipoAplicacao
{
    public static readonly IdentidadeTipoAplicacao Veiculo = new("Veículo");
}
