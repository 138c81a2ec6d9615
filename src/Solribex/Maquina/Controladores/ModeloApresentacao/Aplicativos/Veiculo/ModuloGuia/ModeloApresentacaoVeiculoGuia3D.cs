namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;

/// <summary>
/// Modelo do módulo de guia 3D: além do 2D, espera o mapa 3D e o sensor analógico.
/// </summary>
public class ModeloApresentacaoVeiculoGuia3D(VeiculoApp.Navegador navegador, ModeloAplicacao.Veiculo.ModeloAplicacaoControlador.ModeloAplicacaoControladorVeiculo modeloAplicacao)
    : ModeloApresentacaoVeiculoGuia2D(navegador, modeloAplicacao)
{
    private bool sensorAnalogicoInicializado;

    public bool Mapa3DInitialized { get; set; }

    /// <summary>
    /// O mapa 3D (false) e o sensor analógico (true) avisam aqui que estão prontos; com os dois prontos e
    /// o controlador respondendo, o controlador da guia é criado, se ainda não existir.
    /// </summary>
    public void InitializeControlador(bool sensorAnalogico)
    {
        sensorAnalogicoInicializado |= sensorAnalogico;
        if (Mapa3DInitialized && sensorAnalogicoInicializado && MonitorDispositivos.Inicializado && ModeloAplicacaoControladorVeiculoGuia.Controlador is null)
        {
            ComandoInicializar.Execute();
        }
    }
}
