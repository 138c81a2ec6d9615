// Stand-in for the vehicle controller device: a simulated vehicle that drives a circle and reports its
// GPS position (local metres, east/north) and heading. It answers once connected; a timer steps it while
// its position stream runs, and tests step it with Avancar.
namespace Solribex.Maquina.Dispositivos;

public class ControladorVeiculo
{
    private readonly object trava = new();
    private Timer timer;
    private SynchronizationContext contexto;
    private double angulo;

    public string NumeroSerie { get; } = "VT-7731-SIM";
    public double RaioTrajeto { get; } = 60;
    public double Velocidade { get; set; } = 3;
    public double VelocidadeMaxima { get; } = 8;
    public bool Conectado { get; private set; }
    public double X { get; private set; }
    public double Y { get; private set; }
    public double Rumo => angulo + Math.PI / 2;
    public DateTime UltimaPosicao { get; private set; }

    public event EventHandler PosicaoAlterada;

    public ControladorVeiculo() => Posicionar();

    /// <summary>The handshake: the controller answers a moment after it is called.</summary>
    public async Task Conectar()
    {
        await Task.Delay(800);
        Conectado = true;
    }

    /// <summary>Starts the position stream: the timer posts each step on the caller's context.</summary>
    public void Iniciar()
    {
        if (timer is not null) return;
        contexto = SynchronizationContext.Current;
        timer = new Timer(_ => Postar(() => Avancar(0.2)), null, 200, 200);
    }

    public void Parar()
    {
        timer?.Dispose();
        timer = null;
    }

    public void Finalizar()
    {
        Parar();
        Conectado = false;
    }

    /// <summary>Drives the vehicle along its circle for the given time and reports the new position.</summary>
    public void Avancar(double segundos)
    {
        lock (trava)
        {
            angulo += Velocidade * segundos / RaioTrajeto;
            Posicionar();
        }
        PosicaoAlterada?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>The alarms that the controller's own state raises now.</summary>
    public IReadOnlyList<string> AlarmesAtivos()
    {
        var alarmes = new List<string>();
        if (!Conectado) alarmes.Add("Controlador sem comunicação");
        else if ((DateTime.Now - UltimaPosicao).TotalSeconds > 2) alarmes.Add("Sinal GPS perdido");
        if (Velocidade > VelocidadeMaxima) alarmes.Add($"Velocidade acima de {VelocidadeMaxima * 3.6:0} km/h");
        return alarmes;
    }

    /// <summary>True when the controller answers: it has a serial number and is connected.</summary>
    public bool Responde() => Conectado && !string.IsNullOrEmpty(NumeroSerie);

    private void Posicionar()
    {
        X = RaioTrajeto * Math.Cos(angulo);
        Y = RaioTrajeto * Math.Sin(angulo);
        UltimaPosicao = DateTime.Now;
    }

    private void Postar(Action acao)
    {
        if (contexto is null) acao();
        else contexto.Post(_ => acao(), null);
    }
}
