/*
 * Declares five guide screen identifiers with implicit values 0 through 4, in declaration order.
 */
namespace VeiculoApp.Apresentacao.ModuloGuia;

public enum TelasVeiculoGuia
{
    TelaApresentacaoNavegacaoGuiaMapa2D,
    TelaApresentacaoNavegacaoGuiaMapa3D,
    TelaApresentacaoConfiguracaoGuia,
    TelaApresentacaoDadosGuia,
    TelaApresentacaoOpcoesControlador
}
