using Solribex.Maquina.Dispositivos;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.InicializacaoDados;

/// <summary>
/// Conecta-se ao sensor analógico ao ser criada e avisa Inicializado na primeira leitura válida.
/// </summary>
public class ComunicacaoSensorAnalogico
{
    private readonly SensorAnalogico sensor = new();

    public ComunicacaoSensorAnalogico() => _ = Conectar();

    public event EventHandler Inicializado;

    private async Task Conectar()
    {
        await sensor.Conectar();
        if (sensor.LerTensao() > 0) Inicializado?.Invoke(this, EventArgs.Empty);
    }
}
