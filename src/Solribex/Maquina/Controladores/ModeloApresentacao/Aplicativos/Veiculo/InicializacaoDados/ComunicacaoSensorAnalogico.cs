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

    public double Tensao { get; private set; }

    private async Task Conectar()
    {
        await sensor.Conectar();
        Tensao = sensor.LerTensao();
        if (Tensao > 0) Inicializado?.Invoke(this, EventArgs.Empty);
    }
}
