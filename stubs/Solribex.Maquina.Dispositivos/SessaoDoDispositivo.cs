// Stand-in for the device session: holds the vehicle controller, connects it at start and ends it on leaving a guidance module.
using Solribex.Maquina.Dispositivos;

namespace Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

/// <summary>
/// A sessão de operação com o controlador do veículo: iniciada na abertura do programa, encerrada ao
/// sair de um módulo de guia.
/// </summary>
public class SessaoDoDispositivo
{
    public ControladorVeiculo Controlador { get; } = new();
    public bool Ativa { get; private set; }

    public async Task Iniciar()
    {
        Ativa = true;
        await Controlador.Conectar();
    }

    public void Finalizar()
    {
        Controlador.Finalizar();
        Ativa = false;
    }
}
