/*
 * Fills the alarm page from the active alarms of the session's controller, which are read again on
 * each Atualizar call.
 */
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using VeiculoApp;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Dados;

public class ModeloApresentacaoListaDeAlarmesVeiculoGuia(SessaoDoDispositivo sessao, Navegador navegador) : ModeloApresentacaoPaginaConfiguracao(navegador)
{
    /// <summary>Lê os alarmes ativos do controlador da sessão.</summary>
    public void Atualizar()
    {
        var alarmes = sessao.Controlador.AlarmesAtivos();
        // When there are no alarms, a single placeholder row with an empty value replaces the
        // empty table.
        Mostrar("Alarmes", alarmes.Count == 0 ? [("Nenhum alarme ativo", "")] : alarmes.Select(alarme => (alarme, (object)"Ativo")));
    }
}
