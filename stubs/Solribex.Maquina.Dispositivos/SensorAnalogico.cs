// Stand-in for the analog sensor device: one input channel (volts) that reads the implement's height
// from the position of the simulated lift, ready once connected.
namespace Solribex.Maquina.Dispositivos;

public class SensorAnalogico
{
    public bool Conectado { get; private set; }
    public double AlturaImplemento { get; set; }

    public async Task Conectar()
    {
        await Task.Delay(100);
        Conectado = true;
    }

    /// <summary>0.5 V with the implement down, plus 2 V for each metre it is raised, clipped at 4.5 V.</summary>
    public double LerTensao() => Conectado ? Math.Min(4.5, 0.5 + 2 * AlturaImplemento) : 0;
}
