/*
 * Hosts a vehicle guide screen with a side menu of three buttons and a content area that can show
 * an alarm list view supplied by the caller. The constructor builds the button list and records
 * each button's position by name. It then calls FuncaoMenuPrincipal to reset the title flag, empty
 * the content area and show the buttons. Button callbacks either swap the content area locally or
 * ask the owner, through ShowScreenAction, to switch to another guide screen. Property setters
 * raise PropertyChanged so bound elements refresh.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Dados;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.Resources;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;
using Avalonia.Media;
using VeiculoApp.Apresentacao.ModuloGuia;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloGuia;

/// <summary>
/// Uses Model: <see cref="ModeloApresentacaoDadosNavegacaoGuia"/>. 
/// </summary>
public partial class ApresentacaoDadosNavegacaoGuia : UserControl<ModeloApresentacaoDadosNavegacaoGuia, Void, Void>, INotifyPropertyChanged
{
    #region Propriedade

    /// <summary>
    /// The same instance is reused each time the alarm entry is picked; it is placed into
    /// ContentConfiguracao rather than recreated.
    /// </summary>
    private readonly ApresentacaoListaDeAlarmesVeiculoGuia _apresentacaoListaDeAlarmesVeiculoGuia;
            
    /// <summary>
    /// Maps a button name to its index in ListaBotoesMenuSub and is filled once in the constructor;
    /// a lookup of a name that is not present throws.
    /// </summary>
    readonly Dictionary<string, int> _menuEsquerdoIndexDictionary = new();
    /// <summary>
    /// Set by the owner; while it is null, the navigation and exit buttons do nothing.
    /// </summary>
    public Action<TelasVeiculoGuia> ShowScreenAction { get; set; }
    /// <summary>
    /// Read on each navigation press to pick the 3D map over the 2D one.
    /// </summary>
    public bool TelaNavegacao3D { get; set; }
    public ObservableCollection<EstruturaMenus> ListaBotoesMenuSub { get; } = new ObservableCollection<EstruturaMenus>();
    public event PropertyChangedEventHandler PropertyChanged;
    private string _nomeMenuAtual = string.Empty;
    public string NomeMenuAtual
    {
        get => _nomeMenuAtual;
        set
        {
            // Raises PropertyChanged on every assignment, even when the value is unchanged, unlike
            // OcultarVisualizarTitulo.
            _nomeMenuAtual = value;
            OnPropertyChanged(nameof(NomeMenuAtual));
        }
    }
    private bool _ocultarVisualizarTitulo;
    public bool OcultarVisualizarTitulo
    {
        get => _ocultarVisualizarTitulo;
        set
        {
            // Skipping equal values means FuncaoMenuPrincipal raises no notification when the flag
            // is already false.
            if (_ocultarVisualizarTitulo == value) return;
            _ocultarVisualizarTitulo = value;
            OnPropertyChanged(nameof(OcultarVisualizarTitulo));
        }
    }

    #endregion

    #region Construtor

    public ApresentacaoDadosNavegacaoGuia(ApresentacaoListaDeAlarmesVeiculoGuia apresentacaoListaDeAlarmesVeiculoGuia)
    {
        _apresentacaoListaDeAlarmesVeiculoGuia = apresentacaoListaDeAlarmesVeiculoGuia;

        // Must run before FuncaoShowScreenConfiguracaoAction, which touches ContentConfiguracao
        // and ExpanderConfiguracoes from the markup.
        InitializeComponent(true);
        FuncaoShowScreenConfiguracaoAction(TelasConfiguracaoVeiculoGuia.Vazio);

        ListaBotoesMenuSub.Add(
            new EstruturaMenus(
                nomeBotao: "NavegacaoMenu",
                "Navegação",
                iconDados: GuideResources.IconNavegacao,
                FuncaoNavegacao,
                false,
                true
            )
        );
        ListaBotoesMenuSub.Add(
            new EstruturaMenus(
                nomeBotao: "Alarmes",
                "Alarmes",
                iconDados: GuideResources.IconAlarmes,
                FuncaoAlarmes,
                false,
                false
            )
        );
        ListaBotoesMenuSub.Add(
            new EstruturaMenus(
                nomeBotao: "SairAplicacao",
                "Sair Aplicacao",
                iconDados: GuideResources.IconVoltar,
                FuncaoSairAplicacao,
                false,
                true
            )
        );

        // Indexes follow insertion order, so NavegacaoMenu is 0, Alarmes is 1 and SairAplicacao is
        // 2; Add throws if two buttons share a name.
        for (var i = 0; i < ListaBotoesMenuSub.Count; i++)
        {
            _menuEsquerdoIndexDictionary.Add(ListaBotoesMenuSub[i].NomeBotao, i);
        }
        
        // Runs only after the dictionary is filled, because FuncaoMenuPrincipal looks buttons up
        // by name.
        FuncaoMenuPrincipal();
    }

    #endregion

    #region Metodos

    public void FuncaoShowScreenConfiguracaoAction(TelasConfiguracaoVeiculoGuia tela)
    {                
        switch (tela)
        {
            // Vazio and any value not listed clear the content and return early, leaving the pane
            // as it was.
            case TelasConfiguracaoVeiculoGuia.Vazio:
            default:
                ContentConfiguracao.Content = null;
                return;
                
            case TelasConfiguracaoVeiculoGuia.Alarmes:
                ContentConfiguracao.Content = _apresentacaoListaDeAlarmesVeiculoGuia;
                break;
        }

        // Reached only for Alarmes, which closes the pane after the alarm view is placed.
        ExpanderConfiguracoes.IsPaneOpen = false;
    }   
    
    public void FuncaoMenuPrincipal()
    {
        OcultarVisualizarTitulo = false;
        FuncaoShowScreenConfiguracaoAction(TelasConfiguracaoVeiculoGuia.Vazio);
        ClearBotoesMenuDireito();
        // Every button is hidden first and then these three are shown by name, so a button added
        // later stays hidden here unless it is listed.
        ListaBotoesMenuSub[_menuEsquerdoIndexDictionary["NavegacaoMenu"]].IsVisible = true;
        ListaBotoesMenuSub[_menuEsquerdoIndexDictionary["Alarmes"]].IsVisible = true;
        ListaBotoesMenuSub[_menuEsquerdoIndexDictionary["SairAplicacao"]].IsVisible = true;
    }

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private void ClearBotoesMenuDireito()
    {
        foreach (var botao in ListaBotoesMenuSub)
            botao.IsVisible = false;
    }
    #endregion

    #region Botoes Menu
    private void FuncaoNavegacao()
    {
        // The flag is read at press time, so changing TelaNavegacao3D takes effect on the next
        // press.
        if(TelaNavegacao3D)
        {
            ShowScreenAction?.Invoke(TelasVeiculoGuia.TelaApresentacaoNavegacaoGuiaMapa3D);
            return;
        }

        ShowScreenAction?.Invoke(TelasVeiculoGuia.TelaApresentacaoNavegacaoGuiaMapa2D);
    }
    
    private void FuncaoAlarmes()
    {
        FuncaoShowScreenConfiguracaoAction(TelasConfiguracaoVeiculoGuia.Alarmes);
    }

    /// <summary>
    /// Declared async void, so the menu callback that invokes it does not wait for the dialog to
    /// close.
    /// </summary>
    private async void FuncaoSairAplicacao()
    {
        var result = await DialogHost.Show(
            DialogType.Simple, 
            new PopupConfigParams()
            {
                TitleImageHeight = 30,
                TitleImageWidth = 30,
                TitleImageMargin = Avalonia.Thickness.Parse("0, 0, 10, 0"),
                TitleText = "Sair da Aplicação",
                ContentTextForeground = Brushes.White,
                TitleTextForeground = Brushes.White,
                ContentText = $"Você tem certeza que deseja retornar para a seleção do aplicação do aplicativo Veiculo?",
                BorderWidth = 860,
                BorderHeight = 285,
                ButtonOneImageWidth = 50,
                ButtonOneImageHeight = 50,
                ButtonOneImageMargin = new Avalonia.Thickness(0)
            }, 
            "SairAplicacao").WithSync();
        
        // Compares by string form: a null result or any answer other than Yes leaves the screen as
        // it is, while Yes asks the owner for the controller options screen.
        if(result?.ToString() == DialogResult.Yes.ToString())
            ShowScreenAction?.Invoke(TelasVeiculoGuia.TelaApresentacaoOpcoesControlador);
    }
    #endregion
}
