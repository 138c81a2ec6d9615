using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloNenhum;

/// <summary>Modelo da aplicação Nenhum: guarda a sessão com que foi aberta.</summary>
public class ModeloApresentacaoVeiculoNenhum : IRecebeParametro<SessaoDoDispositivo>
{
    public SessaoDoDispositivo Sessao { get; private set; }

    public void ReceberParametro(SessaoDoDispositivo parametro) => Sessao = parametro;
}
