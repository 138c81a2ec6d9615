using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.TiposAplicacao;

public static class FabricaIdentidadeTipoAplicacao
{
    public static readonly IdentidadeTipoAplicacao Veiculo = new("Veículo");
}
