using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;
using Solribex.Maquina.Dispositivos;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;

/// <summary>
/// Modelo das telas de mapa (2D e 3D): o modelo de aplicação que o mapa desenha e o monitor do
/// módulo, de que a tela mostra o estado do controlador.
/// </summary>
public class ModeloApresentacaoNavegacaoGuia(ModeloAplicacaoControladorVeiculo modeloAplicacao)
{
    public ModeloAplicacaoControladorVeiculo ModeloAplicacaoControladorVeiculoGuia { get; } = modeloAplicacao;
    public MonitorDispositivos MonitorDispositivos { get; private set; }

    /// <summary>Avisado quando o mapa 3D fica pronto.</summary>
    public event EventHandler Mapa3DInicializado;

    public void SetMonitorDispositivos(MonitorDispositivos monitor) => MonitorDispositivos = monitor;

    public void AvisarMapa3DInicializado() => Mapa3DInicializado?.Invoke(this, EventArgs.Empty);
}
