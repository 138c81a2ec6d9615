using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloPilotoGuia;

/// <summary>Modelo da aplicação Piloto guia: guarda a sessão com que foi aberta.</summary>
public class ModeloApresentacaoVeiculoPiloto : IRecebeParametro<SessaoDoDispositivo>
{
    public SessaoDoDispositivo Sessao { get; private set; }

    public void ReceberParametro(SessaoDoDispositivo parametro) => Sessao = parametro;
}
