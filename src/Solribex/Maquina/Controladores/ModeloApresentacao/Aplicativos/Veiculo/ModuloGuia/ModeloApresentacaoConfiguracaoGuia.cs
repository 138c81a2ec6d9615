using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Utils;
using Solribex.Maquina.Dispositivos;
using VeiculoApp;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;

/// <summary>
/// Modelo da configuração do guia. Aberta dentro de um módulo de guia, recebe o monitor do módulo e o
/// seu Voltar retorna ao mapa; aberta sozinha, volta à tela que a abriu.
/// </summary>
public class ModeloApresentacaoConfiguracaoGuia(ModeloAplicacaoControladorVeiculo modeloAplicacao, Navegador navegador)
{
    public IModeloAplicacaoControladorVeiculoGuia ModeloAplicacaoControladorVeiculoGuia { get; } = modeloAplicacao;
    public MonitorDispositivos MonitorDispositivos { get; private set; }
    public Action VoltarAoMapa { get; set; }

    public Comando BtnVoltar => new(MonitorDispositivos is null ? navegador.Voltar : VoltarAoMapa);

    public void SetMonitorDispositivos(MonitorDispositivos monitor) => MonitorDispositivos = monitor;
}
