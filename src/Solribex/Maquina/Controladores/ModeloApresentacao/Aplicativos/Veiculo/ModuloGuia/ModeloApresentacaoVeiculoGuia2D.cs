using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Utils;
using Solribex.Maquina.Dispositivos;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using VeiculoApp;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;

/// <summary>
/// Modelo do módulo de guia: aberto com a sessão, monitora o controlador e avisa quando ele responde;
/// cria o controlador da guia ao abrir o mapa e encerra a sessão ao sair.
/// </summary>
public class ModeloApresentacaoVeiculoGuia2D : IRecebeParametro<SessaoDoDispositivo>
{
    private readonly Navegador navegador;
    private SessaoDoDispositivo sessao;

    public ModeloApresentacaoVeiculoGuia2D(Navegador navegador, ModeloAplicacaoControladorVeiculo modeloAplicacao)
    {
        this.navegador = navegador;
        ModeloAplicacaoControladorVeiculoGuia = modeloAplicacao;
        MonitorDispositivos.MonitorInicializado += (_, e) => MonitorInicializado?.Invoke(this, e);
    }

    public event EventHandler MonitorInicializado;

    public MonitorDispositivos MonitorDispositivos { get; } = new();
    public IModeloAplicacaoControladorVeiculoGuia ModeloAplicacaoControladorVeiculoGuia { get; }

    public Comando ComandoInicializar => new(() => ModeloAplicacaoControladorVeiculoGuia.Inicializar(sessao.Controlador));

    public Comando ComandoFinalizar => new(() =>
    {
        ModeloAplicacaoControladorVeiculoGuia.Finalizar();
        sessao.Finalizar();
    });

    /// <summary>Reabre a sessão encerrada por uma saída anterior e passa a monitorar o seu controlador.</summary>
    public void ReceberParametro(SessaoDoDispositivo parametro)
    {
        sessao = parametro;
        if (!sessao.Ativa) _ = sessao.Iniciar();
        MonitorDispositivos.Monitorar(sessao.Controlador);
    }

    /// <summary>Liga o fluxo de posições GPS do controlador.</summary>
    public void InitializeSensorPosicao() => sessao.Controlador.Iniciar();

    public Task FuncaoVoltar()
    {
        navegador.Voltar();
        return Task.CompletedTask;
    }
}
