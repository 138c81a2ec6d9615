/*
 * Declares the part of the vehicle application model that navigation bars and guidance modules
 * use. This covers read-only line and boundary state, a few settable display switches, the Comando
 * objects that buttons bind to, and the events raised for a finished line or a failed boundary.
 * Inicializar attaches a controller and Finalizar detaches it. ModeloAplicacaoControladorVeiculo
 * implements it.
 */
using Avalonia;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Enums;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Utils;
using Solribex.Maquina.Dispositivos;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;

/// <summary>
/// O que as barras de navegação e os módulos de guia usam do modelo de aplicação do controlador.
/// </summary>
public interface IModeloAplicacaoControladorVeiculoGuia
{
    ControladorVeiculo Controlador { get; }
    ParametrosControlador Parametros { get; }
    Point PosicaoVeiculo { get; }
    Point? PontoInicial { get; }
    bool LinhaAbCriada { get; }
    bool CriandoBordadura { get; }
    bool BordaduraPausada { get; }
    bool BordaduraCriada { get; }
    /// <summary>
    /// The implementation reads this only when a boundary recording starts, so changing it
    /// mid-recording does not move that boundary's points.
    /// </summary>
    BufferBordadura BufferBordadura { get; set; }
    bool ExibirImagemBandeira { get; set; }
    bool ShowAllLines { get; set; }
    bool PerspectiveMode { get; }
    bool NavigationMode { get; set; }

    Comando ComandoTipoDeLinhaRetaAb { get; }
    Comando ComandoTipoDeLinhaCurvaAb { get; }
    Comando ComandoTipoDeLinhaCurvaLivre { get; }
    Comando ComandoCancelar { get; }
    Comando ComandoMarcarPontoA { get; }
    Comando ComandoMarcarPontoB { get; }
    Comando ComandoGravarCurvaLivre { get; }
    Comando ComandoPausarGravacao { get; }
    Comando ComandoIniciarMenuBordadura { get; }
    Comando ComandoIniciarBordadura { get; }
    Comando ComandoFecharBordadura { get; }
    Comando ComandoCancelarBordadura { get; }
    Comando ComandoMostrarEsconderBordadura { get; }
    Comando ComandoMarcarBandeira { get; }
    Comando ComandoPintarLinhaAbGuardadaSelecionada { get; }
    Comando ComandoRemoverLinhaGuardadaSelecionada { get; }

    event Action LinhaCriada;
    event Action BordaduraFinalizada;
    event Action BordaduraNaoCriada;

    /// <summary>
    /// PerspectiveMode changes only through this method, whereas NavigationMode and ShowAllLines
    /// have setters.
    /// </summary>
    void SetPerspectiveMode(bool perspectiveMode);
    void ListarArquivos();
    void Inicializar(ControladorVeiculo controlador);
    void Finalizar();
}
