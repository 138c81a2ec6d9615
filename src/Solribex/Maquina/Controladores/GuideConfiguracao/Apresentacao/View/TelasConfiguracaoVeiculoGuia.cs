namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;

/// <summary>As páginas das telas de configuração e de dados do guia.</summary>
public enum TelasConfiguracaoVeiculoGuia
{
    MenuPrincipal,
    Vazio,
    Veiculo,
    Secoes,
    BarraDeLuz,
    ConfiguracaoGps,
    Antena,
    ConfiguracaoImplementoY,
    Relatorios,
    ListaAlarmes,
    Alarmes = ListaAlarmes
}
