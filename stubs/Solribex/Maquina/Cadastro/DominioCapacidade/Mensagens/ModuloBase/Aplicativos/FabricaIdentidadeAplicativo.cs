// Stand-in for the maker's machine register (Solribex.Maquina.Cadastro): the vehicle application's identity.
using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;

namespace Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Aplicativos;

public static class FabricaIdentidadeAplicativo
{
    public static readonly IdentidadeAplicativo Veiculo = new("Veículo");
}
