/*
 * Supplies the container entries for the vehicle configuration side by yielding them lazily from
 * GetRegistrations into the ImmutableContainerBuilder base constructor. Registro,
 * SessaoDoDispositivo and ModeloAplicacaoControladorVeiculo are registered with CreateSingleton.
 * ComunicacaoSensorAnalogico and the page views are registered with CreateTransient. The three
 * shared types are what the page models in the Dados and Veiculo folders take in their
 * constructors, together with Navegador.
 */
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloGuia;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Dados;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Veiculo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.InicializacaoDados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.DependencyInversion;

/// <summary>
/// Registra o lado da configuração: as telas de configuração e de dados, as suas páginas e os modelos
/// compartilhados (o registro, a sessão do dispositivo e o modelo de aplicação do controlador).
/// </summary>
public class ApresentacaoVeiculoConfiguracaoContainerRegistration : ImmutableContainerBuilder
{
    public ApresentacaoVeiculoConfiguracaoContainerRegistration() : base(GetRegistrations())
    {
    }

    private static IEnumerable<ContainerRegistration> GetRegistrations()
    {
        // Registro is supplied through the Registro.Carregar method rather than by type, so its
        // instance comes from that loader and not from a constructor.
        yield return CreateSingleton(Registro.Carregar);
        yield return CreateSingleton<SessaoDoDispositivo>();
        yield return CreateSingleton<ModeloAplicacaoControladorVeiculo>();
        yield return CreateTransient<ComunicacaoSensorAnalogico>();
        // Each page view is a transient entry, and the shown view constructors only load their
        // XAML.
        yield return CreateTransient<ApresentacaoConfiguracaoGuia>();
        yield return CreateTransient<ApresentacaoDadosNavegacaoGuia>();
        yield return CreateTransient<ApresentacaoConfiguracaoVeiculoVeiculo>();
        yield return CreateTransient<ApresentacaoConfiguracaoSecao>();
        yield return CreateTransient<ApresentacaoConfiguracaoBarraDeLuzVeiculo>();
        yield return CreateTransient<ApresentacaoConfiguracaoGps>();
        yield return CreateTransient<ApresentacaoConfiguracaoDeslocamentoAntenaGps>();
        yield return CreateTransient<ApresentacaoConfiguracaoDeslocamentoImplementoY>();
        yield return CreateTransient<ApresentacaoConfiguracaoRelatorio>();
        yield return CreateTransient<ApresentacaoListaDeAlarmesVeiculoGuia>();
    }
}
