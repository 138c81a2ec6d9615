/*
 * Copies the registry names, the controller serial number and the assembly version into display
 * properties through ObterStrings, which must run before the screen shows any values. Each command
 * property builds a new Comando on every read, and each command works on the shared registro,
 * sessao and navegador. Choosing a job changes the registry, saves it to disk and refreshes the
 * display. The data and configuration screens are given MostrarTela as their callback, so their
 * map and selection buttons come back here to open the 2D or 3D guide module or the application
 * selection.
 */
using System.ComponentModel;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloGuia;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Utils;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using VeiculoApp;
using VeiculoApp.Apresentacao.ModuloGuia;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.TelaMenus;

/// <summary>
/// Modelo da tela inicial: os nomes do registro, o número de série do controlador e a versão, e os
/// cartões que abrem a seleção de aplicação, o aplicativo selecionado, os dados e a configuração.
/// </summary>
public class ModeloApresentacaoTelaInicialVeiculo(Registro registro, SessaoDoDispositivo sessao, Navegador navegador) : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    public string NomeDoAplicativo { get; private set; }
    public string NomeDoTrabalho { get; private set; }
    public string NomeOperador { get; private set; }
    public string NomeVeiculo { get; private set; }
    public string NumeroSerieDispositivo { get; private set; }
    public string VersionInfo { get; private set; }

    /// <summary>Navegar e Configurar só se abrem com um trabalho e um aplicativo selecionados.</summary>
    public bool IsAplicativoEnabled => registro.TrabalhoSelecionado is not null && registro.AplicativoSelecionado is not null;

    public Comando ComandoSelecionarTrabalho => new(() =>
    {
        // IndexOf gives -1 when no job is selected or the selected one is not in the list, so the
        // next index is 0, the first job. With three jobs and index 2 selected, (2 + 1) % 3 = 0
        // wraps back to the first. With an empty list the modulo divides by zero and throws.
        var indice = registro.Trabalhos.IndexOf(registro.TrabalhoSelecionado);
        registro.TrabalhoSelecionado = registro.Trabalhos[(indice + 1) % registro.Trabalhos.Count];
        // The choice is saved before the strings are refreshed, so the file already holds the job
        // that the screen shows.
        registro.Salvar();
        ObterStrings();
    });

    public Comando BtnGerenciar => new(() => navegador.Mostrar<ApresentacaoOpcoesControladorVeiculo>());

    public Comando BtnNavegacao => new(() => navegador.Mostrar(ModeloApresentacaoOpcoesControladorVeiculo.Aplicativos[registro.AplicativoSelecionado], sessao));

    public Comando BtnDadosTrabalho => new(() =>
    {
        var dados = navegador.Mostrar<ApresentacaoDadosNavegacaoGuia>();
        // The data screen is set to 3D only when the selected application is exactly Guia3D. Any
        // other value, or null, gives 2D.
        dados.TelaNavegacao3D = registro.AplicativoSelecionado == ModeloApresentacaoOpcoesControladorVeiculo.Guia3D;
        dados.ShowScreenAction = MostrarTela;
    });

    public Comando BtnConfigurar => new(() => navegador.Mostrar<ApresentacaoConfiguracaoGuia>().ShowScreenAction = MostrarTela);

    public void ObterStrings()
    {
        NomeDoAplicativo = registro.AplicativoSelecionado ?? "Veículo";
        NomeDoTrabalho = registro.TrabalhoSelecionado ?? "-";
        NomeOperador = registro.Operador;
        NomeVeiculo = registro.Veiculo;
        NumeroSerieDispositivo = sessao.Controlador.NumeroSerie;
        VersionInfo = typeof(ModeloApresentacaoTelaInicialVeiculo).Assembly.GetName().Version?.ToString(3);
        // An empty property name tells bindings that every property may have changed.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
    }

    /// <summary>Os mapas abrem o módulo de guia 2D ou 3D com a sessão; a seleção de aplicação abre a sua tela.</summary>
    private void MostrarTela(TelasVeiculoGuia tela)
    {
        // Any other screen value matches no case and does nothing.
        switch (tela)
        {
            case TelasVeiculoGuia.TelaApresentacaoNavegacaoGuiaMapa2D:
                navegador.Mostrar(ModeloApresentacaoOpcoesControladorVeiculo.Aplicativos[ModeloApresentacaoOpcoesControladorVeiculo.Guia2D], sessao);
                break;
            case TelasVeiculoGuia.TelaApresentacaoNavegacaoGuiaMapa3D:
                navegador.Mostrar(ModeloApresentacaoOpcoesControladorVeiculo.Aplicativos[ModeloApresentacaoOpcoesControladorVeiculo.Guia3D], sessao);
                break;
            case TelasVeiculoGuia.TelaApresentacaoOpcoesControlador:
                navegador.Mostrar<ApresentacaoOpcoesControladorVeiculo>();
                break;
        }
    }
}
