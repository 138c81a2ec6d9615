// Stand-in for the device monitor: watches a controller and raises Inicializado, on the caller's
// context, once the controller answers.
namespace Solribex.Maquina.Dispositivos;

public class MonitorDispositivos
{
    public ControladorVeiculo Controlador { get; private set; }
    public bool Inicializado { get; private set; }

    public event EventHandler MonitorInicializado;

    public void Monitorar(ControladorVeiculo controlador)
    {
        Controlador = controlador;
        var contexto = SynchronizationContext.Current;
        Task.Run(async () =>
        {
            while (!controlador.Responde()) await Task.Delay(50);
            void Avisar()
            {
                Inicializado = true;
                MonitorInicializado?.Invoke(this, EventArgs.Empty);
            }
            if (contexto is null) Avisar();
            else contexto.Post(_ => Avisar(), null);
        });
    }
}
