/*
 * Hosts the guidance-vehicle settings area: a side menu of buttons and one content area that shows
 * one of eight injected settings pages. The menu is a flat list whose entries are shown or hidden
 * in groups (top level, vehicle submenu, GPS submenu), found through a name-to-position map built
 * once in the constructor. Menu buttons call small handlers that either regroup the menu or pass a
 * page value to FuncaoShowScreenConfiguracaoAction, which swaps the content. Leaving this area
 * goes through ShowScreenAction, set by the host, or through the model's back command. The pages'
 * models are prepared once, on the first load.
 */
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Interactivity;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Aplicativos;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.TiposAplicacao;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.Resources;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Dados;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Veiculo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;
using Solribex.Maquina.Dispositivos;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using VeiculoApp.Apresentacao.ModuloGuia;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloGuia;

/// <summary>
/// Define o objeto de apresentação do objeto de negócio ApresentacaoConfiguracao.
/// </summary>
public partial class ApresentacaoConfiguracaoGuia : UserControl<ModeloApresentacaoConfiguracaoGuia, Void, Void>, INotifyPropertyChanged
{
    /// <summary>
    /// Each page is injected once and the same instance is put back in the content area on every
    /// visit, so whatever state a page holds is kept between visits.
    /// </summary>
    private readonly ApresentacaoConfiguracaoVeiculoVeiculo apresentacaoConfiguracaoVeiculoVeiculo;
    private readonly ApresentacaoConfiguracaoBarraDeLuzVeiculo apresentacaoConfiguracaoBarraDeLuzVeiculo;
    private readonly ApresentacaoConfiguracaoGps apresentacaoConfiguracaoConfiguracoesGps;
    private readonly ApresentacaoConfiguracaoDeslocamentoAntenaGps apresentacaoConfiguracaoDeslocamentoDeslocamentoAntenaGps;
    private readonly ApresentacaoConfiguracaoDeslocamentoImplementoY apresentacaoConfiguracaoDeslocamentoImplementoY;
    private readonly ApresentacaoListaDeAlarmesVeiculoGuia apresentacaoListaDeAlarmesVeiculoGuia;
    private readonly ApresentacaoConfiguracaoSecao apresentacaoConfiguracaoSecaoVeiculo;
    private readonly ApresentacaoConfiguracaoRelatorio apresentacaoConfiguracaoRelatorio;
    /// <summary>
    /// Maps each button's NomeBotao to its position in ListaBotoesMenuSub, so handlers can find a
    /// button by name. It is filled once in the constructor and never changed after.
    /// </summary>
    private readonly Dictionary<string, int> menuEsquerdoIndexDictionary = new();
    private string nomeMenuAtual = string.Empty;
    private bool ocultarVisualizarTitulo;
    private bool inicializadasAsConfiguracoes;

    /// <summary>
    /// Every side-menu button, across all groups; entries are only added in the constructor, and
    /// switching groups just toggles each entry's IsVisible.
    /// </summary>
    public ObservableCollection<EstruturaMenus> ListaBotoesMenuSub { get; } = new();

    public ApresentacaoConfiguracaoGuia
    (
        ApresentacaoConfiguracaoVeiculoVeiculo apresentacaoConfiguracaoVeiculoVeiculo,
        ApresentacaoConfiguracaoSecao apresentacaoConfiguracaoSecaoVeiculo,
        ApresentacaoConfiguracaoBarraDeLuzVeiculo apresentacaoConfiguracaoBarraDeLuzVeiculo,
        ApresentacaoConfiguracaoGps apresentacaoConfiguracaoConfiguracoesGps,
        ApresentacaoConfiguracaoDeslocamentoAntenaGps apresentacaoConfiguracaoDeslocamentoDeslocamentoAntenaGps,
        ApresentacaoConfiguracaoDeslocamentoImplementoY apresentacaoConfiguracaoDeslocamentoImplementoY,
        ApresentacaoConfiguracaoRelatorio apresentacaoConfiguracaoRelatorio,
        ApresentacaoListaDeAlarmesVeiculoGuia apresentacaoListaDeAlarmesVeiculoGuia
    )
    {
        this.apresentacaoConfiguracaoVeiculoVeiculo = apresentacaoConfiguracaoVeiculoVeiculo;
        this.apresentacaoConfiguracaoSecaoVeiculo = apresentacaoConfiguracaoSecaoVeiculo;
        this.apresentacaoConfiguracaoBarraDeLuzVeiculo = apresentacaoConfiguracaoBarraDeLuzVeiculo;
        this.apresentacaoConfiguracaoConfiguracoesGps = apresentacaoConfiguracaoConfiguracoesGps;
        this.apresentacaoConfiguracaoDeslocamentoDeslocamentoAntenaGps = apresentacaoConfiguracaoDeslocamentoDeslocamentoAntenaGps;
        this.apresentacaoConfiguracaoDeslocamentoImplementoY = apresentacaoConfiguracaoDeslocamentoImplementoY;
        this.apresentacaoListaDeAlarmesVeiculoGuia = apresentacaoListaDeAlarmesVeiculoGuia;
        this.apresentacaoConfiguracaoRelatorio = apresentacaoConfiguracaoRelatorio;

        // Must run before the next call, because ContentConfiguracao and ExpanderConfiguracoes are
        // set up here.
        InitializeComponent();
        FuncaoShowScreenConfiguracaoAction(TelasConfiguracaoVeiculoGuia.MenuPrincipal);

        // These four pages hide their own back button and are not given the Voltar action set
        // below.
        apresentacaoConfiguracaoConfiguracoesGps.ModeloApresentacao.ShowVoltar = false;
        apresentacaoConfiguracaoDeslocamentoDeslocamentoAntenaGps.ModeloApresentacao.ShowVoltar = false;
        apresentacaoConfiguracaoSecaoVeiculo.ModeloApresentacao.ShowVoltar = false;
        apresentacaoConfiguracaoDeslocamentoImplementoY.ModeloApresentacao.ShowVoltar = false;

        // The pages that show their back button go back the way the side menu's Voltar goes.
        Action voltar = () => ModeloApresentacao.BtnVoltar.Execute(null);
        apresentacaoConfiguracaoVeiculoVeiculo.ModeloApresentacao.Voltar = voltar;
        apresentacaoConfiguracaoBarraDeLuzVeiculo.ModeloApresentacao.Voltar = voltar;
        apresentacaoConfiguracaoRelatorio.ModeloApresentacao.Voltar = voltar;
        apresentacaoListaDeAlarmesVeiculoGuia.ModeloApresentacao.Voltar = voltar;

        // Menu Superior Esquerdo
        ListaBotoesMenuSub.Add(new EstruturaMenus("VeiculoMenu", "Veículo", GuideResources.IconVeiculo, FuncaoVeiculoMenu, false));
        ListaBotoesMenuSub.Add(new EstruturaMenus("SetupVeiculo", "Setup Veículo", GuideResources.IconSistema,
                                        FuncaoSetupVeiculo, false));
        ListaBotoesMenuSub.Add(new EstruturaMenus("Secoes", "Seções", GuideResources.IconSecoes,
                                        FuncaoSecoesVeiculo, false));

        ListaBotoesMenuSub.Add(new EstruturaMenus("BarraDeLuz", "Barra De Luz", GuideResources.IconBarraDeLuz,
                                        FuncaoBarraDeLuz, false));
        ListaBotoesMenuSub.Add(new EstruturaMenus("Implemento", "Implemento", GuideResources.IconVeiculo,
                                        FuncaoImplemento, false));

        ListaBotoesMenuSub.Add(new EstruturaMenus("GpsMenu", "GPS", GuideResources.IconGps, FuncaoGpsMenu, false));
        ListaBotoesMenuSub.Add(new EstruturaMenus("ConfiguracaoGps", "Configuração", GuideResources.IconConfiguracao,
                                        FuncaoConfiguracaoGps, false));
        ListaBotoesMenuSub.Add(new EstruturaMenus("Antena", "Antena", GuideResources.IconNavegacao,
                                        FuncaoAntena, false));

        // Only this Voltar leaves the settings area, through the model's back command; the three
        // VoltarMenu entries below return to the top-level group instead.
        ListaBotoesMenuSub.Add(new EstruturaMenus("Voltar", "Voltar", GuideResources.IconVoltar, 
                                        () => { ModeloApresentacao.BtnVoltar.Execute(null); }, false));
        ListaBotoesMenuSub.Add(new EstruturaMenus("VoltarMenuSistema", "Voltar", GuideResources.IconVoltar, 
                                        FuncaoMenuPrincipal, false));
        ListaBotoesMenuSub.Add(new EstruturaMenus("VoltarMenuVeiculo", "Voltar", GuideResources.IconVoltar,
                                        FuncaoMenuPrincipal, false));
        ListaBotoesMenuSub.Add(new EstruturaMenus("VoltarMenuGps", "Voltar", GuideResources.IconVoltar,
                                        FuncaoMenuPrincipal, false));

        // Positions follow insertion order, e.g. "VeiculoMenu" → 0, "GpsMenu" → 5, "Voltar" → 8. A
        // repeated NomeBotao would make Add throw, so every name in the list must be unique.
        for (int i = 0; i < ListaBotoesMenuSub.Count; i++)
        {
            menuEsquerdoIndexDictionary.Add(ListaBotoesMenuSub[i].NomeBotao, i);
        }

        // Must run after the map is filled, since it looks buttons up by name and an absent key
        // would throw.
        FuncaoMenuPrincipal();

        // The lambda reads ShowScreenAction when the report page raises its event, not now, so a
        // host that sets ShowScreenAction after construction still receives the request. If it is
        // null, the request is dropped.
        apresentacaoConfiguracaoRelatorio.ShowScreenAction += telaGuia => { ShowScreenAction?.DynamicInvoke(telaGuia); };
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Set by the host to change the top-level screen; while it is null, every navigation request
    /// from this control does nothing.
    /// </summary>
    public Action<TelasVeiculoGuia>? ShowScreenAction { get; set; }

    /// <summary>Inside a guidance module: whether the module's map is the 3D one.</summary>
    public bool TelaNavegacao3D { get; set; }

    /// <summary>
    /// Inside a guidance module the model takes the module's monitor, and its Voltar returns to the
    /// module's map.
    /// </summary>
    public void SetMonitorDispositivos(MonitorDispositivos monitorDispositivos)
    {
        ModeloApresentacao.SetMonitorDispositivos(monitorDispositivos);
        // TelaNavegacao3D is read each time VoltarAoMapa runs, not when it is assigned, so a later
        // change still picks the right map: true gives the 3D map, false the 2D one.
        ModeloApresentacao.VoltarAoMapa = () => ShowScreenAction?.Invoke(TelaNavegacao3D
            ? TelasVeiculoGuia.TelaApresentacaoNavegacaoGuiaMapa3D
            : TelasVeiculoGuia.TelaApresentacaoNavegacaoGuiaMapa2D);
    }

    public string NomeMenuAtual 
    {
        get => nomeMenuAtual;
        set
        {
            // Raises PropertyChanged on every set, even when the value is unchanged, unlike
            // OcultarVisualizarTitulo below.
            nomeMenuAtual = value;
            OnPropertyChanged(nameof(NomeMenuAtual));
        }
    }

    public bool OcultarVisualizarTitulo 
    {
        get => ocultarVisualizarTitulo;
        set
        {
            // An equal value returns early, so no change notice is raised.
            if (ocultarVisualizarTitulo == value)
            {
                return;
            }

            ocultarVisualizarTitulo = value;
            OnPropertyChanged(nameof(OcultarVisualizarTitulo));
        }
    }
    /// <summary>
    /// Every page button in the side menu ends here. A page is shown by placing its injected
    /// instance in ContentConfiguracao.
    /// </summary>
    public void FuncaoShowScreenConfiguracaoAction(TelasConfiguracaoVeiculoGuia tela)
    {
        // Opening a page also closes the side pane. Any other value, MenuPrincipal included, clears
        // the content but does not close the pane.
        switch (tela)
        {
            case TelasConfiguracaoVeiculoGuia.Veiculo:
                ContentConfiguracao.Content = apresentacaoConfiguracaoVeiculoVeiculo;
                ExpanderConfiguracoes.IsPaneOpen = false;
                break;
            case TelasConfiguracaoVeiculoGuia.Secoes:
                ContentConfiguracao.Content = apresentacaoConfiguracaoSecaoVeiculo;
                ExpanderConfiguracoes.IsPaneOpen = false;
                break;
            case TelasConfiguracaoVeiculoGuia.BarraDeLuz:
                ContentConfiguracao.Content = apresentacaoConfiguracaoBarraDeLuzVeiculo;
                ExpanderConfiguracoes.IsPaneOpen = false;
                break;
            case TelasConfiguracaoVeiculoGuia.ConfiguracaoGps:
                ContentConfiguracao.Content = apresentacaoConfiguracaoConfiguracoesGps;
                ExpanderConfiguracoes.IsPaneOpen = false;
                break;
            case TelasConfiguracaoVeiculoGuia.Antena:
                ContentConfiguracao.Content = apresentacaoConfiguracaoDeslocamentoDeslocamentoAntenaGps;
                // Before the antenna page opens, its current realignment is loaded from the
                // controller's parameters in metres, with a missing value taken as zero. For
                // example, X null and Y 0.25 give a position of (0 m, 0.25 m).
                apresentacaoConfiguracaoDeslocamentoDeslocamentoAntenaGps.ModeloApresentacao.RealinhamentoAtual = new Mathematics.Model.Geographic.PositionUtm2D(new Mathematics.Model.Dimensions.Length.Metre(ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.Parametros.CorrecaoDeRealinhamentoX ?? 0d),
                                                                                                                    new Mathematics.Model.Dimensions.Length.Metre(ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.Parametros.CorrecaoDeRealinhamentoY ?? 0d));
                // Runs after the realignment has been set on the same model, each time the page is
                // opened.
                apresentacaoConfiguracaoDeslocamentoDeslocamentoAntenaGps.ModeloApresentacao.ObterDeslocamentoAtual();
                ExpanderConfiguracoes.IsPaneOpen = false;
                break;
            case TelasConfiguracaoVeiculoGuia.ConfiguracaoImplementoY:
                ContentConfiguracao.Content = apresentacaoConfiguracaoDeslocamentoImplementoY;
                // The implement offset is read again on every opening, not only on the first.
                apresentacaoConfiguracaoDeslocamentoImplementoY.ModeloApresentacao.ObterDeslocamentoAtual();
                ExpanderConfiguracoes.IsPaneOpen = false;
                break;
            case TelasConfiguracaoVeiculoGuia.Relatorios:
                ContentConfiguracao.Content = apresentacaoConfiguracaoRelatorio;
                ExpanderConfiguracoes.IsPaneOpen = false;
                break;
            case TelasConfiguracaoVeiculoGuia.ListaAlarmes:
                ContentConfiguracao.Content = apresentacaoListaDeAlarmesVeiculoGuia;
                ExpanderConfiguracoes.IsPaneOpen = false;
                break;
            default:
                ContentConfiguracao.Content = null;
                break;
        }
    }

    /// <summary>
    /// Opens the reports page directly; the side menu's groups are left as they are.
    /// </summary>
    public void FuncaoDados()
    {
        FuncaoShowScreenConfiguracaoAction(TelasConfiguracaoVeiculoGuia.Relatorios);
    }
    /// <summary>
    /// Returns to the top level: the content area is cleared, every button is hidden, and only the
    /// Veículo, GPS and Voltar entries are shown again.
    /// </summary>
    public void FuncaoMenuPrincipal()
    {
        OcultarVisualizarTitulo = true;
        NomeMenuAtual = "Configuracao";
        FuncaoShowScreenConfiguracaoAction(TelasConfiguracaoVeiculoGuia.MenuPrincipal);
        ClearBotoesMenuDireito();
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["VeiculoMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["GpsMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["Voltar"]].IsVisible = true;
    }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);

        // OnLoaded can run each time the control is attached to the visual tree. This flag keeps
        // the page setup to the first load of each instance. It is set before the calls, so a
        // failing call is not retried on a later load.
        if (inicializadasAsConfiguracoes == true)
        {
            return;
        }

        inicializadasAsConfiguracoes = true;

        // One controller identity (vehicle type, number 1) is shared by the section, implement and
        // antenna pages; the GPS page is set up from the application identity instead.
        IdentidadeTipoControlador idc = new(FabricaIdentidadeTipoAplicacao.Veiculo, 1);
        apresentacaoConfiguracaoConfiguracoesGps.ModeloApresentacao.InicializarConfiguracoesGps(FabricaIdentidadeAplicativo.Veiculo);
        apresentacaoConfiguracaoSecaoVeiculo.ModeloApresentacao.InicializarConfiguracaoSecao(new IdentidadeTipoControlador[] { idc});
        apresentacaoConfiguracaoDeslocamentoImplementoY.ModeloApresentacao.InicializarConfiguracaoImplemento(new IdentidadeTipoControlador[] { idc });
        apresentacaoConfiguracaoDeslocamentoDeslocamentoAntenaGps.ModeloApresentacao.InicializarConfiguracaoDeslocamentoAntenaGps(idc);
    }

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private void ClearBotoesMenuDireito()
    {
        // Hides every entry; callers then show only the buttons of the group they open.
        foreach (var item in ListaBotoesMenuSub)
        {
            item.IsVisible = false;
        }
    }

    /// <summary>
    /// Opens the vehicle submenu. The page already on display is left in place, because the content
    /// area is not touched.
    /// </summary>
    private void FuncaoVeiculoMenu()
    {
        OcultarVisualizarTitulo = true;
        NomeMenuAtual = "Veículo";
        ClearBotoesMenuDireito();

        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["SetupVeiculo"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["Secoes"]].IsVisible = true;

        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["BarraDeLuz"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["Implemento"]].IsVisible = true;

        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["VoltarMenuVeiculo"]].IsVisible = true;

    }

    private void FuncaoSetupVeiculo()
    {
        FuncaoShowScreenConfiguracaoAction(TelasConfiguracaoVeiculoGuia.Veiculo);
    }

    private void FuncaoSecoesVeiculo()
    {
        FuncaoShowScreenConfiguracaoAction(TelasConfiguracaoVeiculoGuia.Secoes);
    }

    private void FuncaoBarraDeLuz()
    {
        FuncaoShowScreenConfiguracaoAction(TelasConfiguracaoVeiculoGuia.BarraDeLuz);
    }

    /// <summary>
    /// Opens the GPS submenu and, like the vehicle submenu, leaves the current page in place.
    /// </summary>
    private void FuncaoGpsMenu()
    {
        OcultarVisualizarTitulo = true;
        NomeMenuAtual = "GPS";
        ClearBotoesMenuDireito();

        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["ConfiguracaoGps"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["Antena"]].IsVisible = true;

        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["VoltarMenuGps"]].IsVisible = true;
    }

    private void FuncaoConfiguracaoGps()
    {
        FuncaoShowScreenConfiguracaoAction(TelasConfiguracaoVeiculoGuia.ConfiguracaoGps);
    }

    private void FuncaoAntena()
    {
        FuncaoShowScreenConfiguracaoAction(TelasConfiguracaoVeiculoGuia.Antena);
    }

    private void FuncaoImplemento()
    {
        FuncaoShowScreenConfiguracaoAction(TelasConfiguracaoVeiculoGuia.ConfiguracaoImplementoY);
    }

    /// <summary>
    /// An async void click handler: it awaits a Yes/No dialog before acting.
    /// </summary>
    private async void SairAplicacao_Clicked(object sender, RoutedEventArgs e)
    {
        var result = await Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost.Show(Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogType.YesNo, new Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models.PopupConfigParams()
        {
            TitleImageHeight = 30,
            TitleImageWidth = 30,
            TitleImageMargin = new Avalonia.Thickness(0, 0, 10, 0),
            TitleText = "Sair da Aplicação",
            ContentTextForeground = Avalonia.Media.Brushes.White,
            TitleTextForeground = Avalonia.Media.Brushes.White,
            ContentText = "Você tem certeza que deseja retornar para a seleção do aplicação do aplicativo Veiculo?",
            BorderWidth = 860,
            BorderHeight = 285,
            ButtonOneImageWidth = 50,
            ButtonOneImageHeight = 50,
            ButtonOneImageMargin = new Avalonia.Thickness(0)
        }, "SairAplicacao").WithSync();

        // The answer is compared as text. A null result or any answer other than "Yes" leaves the
        // user on this screen.
        if (result?.ToString() == "Yes")
        {
            ShowScreenAction?.DynamicInvoke(TelasVeiculoGuia.TelaApresentacaoOpcoesControlador);
        }
    }
}
