// Stand-in for the analog sensor device: one input channel (volts) that reads the implement down (0.5 V)
// once connected.
namespace Solribex.Maquina.Dispositivos;

public class SensorAnalogico
{
    public bool Conectado { get; private set; }

    public async Task Conectar()
    {
        await Task.Delay(100);
        Conectado = true;
    }

    /// <summary>0.5 V, the implement down, once connected; 0 V before.</summary>
    public double LerTensao() => Conectado ? 0.5 : 0;
}
