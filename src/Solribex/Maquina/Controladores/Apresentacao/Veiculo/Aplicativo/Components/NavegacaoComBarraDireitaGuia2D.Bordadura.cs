/*
 * Runs the right-side menu workflow for creating a bordadura on the guidance map, along with some
 * map and menu helpers. Starting one takes two steps: FuncaoCriarBordadura asks for confirmation
 * if a bordadura already exists and then opens the buffer popup, and
 * PopupBufferBordaduraCriar_OnClick stores the chosen buffer and runs the start command. Each
 * confirmation dialog shows BorderTravar while it is awaited and hides it after any answer. Button
 * state is set by looking up BotoesMenuDireita through menuDireitoIndexDictionary keys, so those
 * keys must exist. Model notifications post their UI changes onto the UI thread.
 */
using System.ComponentModel;
using System.Diagnostics;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Interactivity;
using Avalonia.Media;
using Avalonia.Platform;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;
using Solribex.Maquina.Cadastro.Mapas.Avalonia.MapaSkia;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Enums;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Assets;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.Components;

public partial class NavegacaoComBarraDireitaGuia2D: UserControl<ModeloApresentacaoBarraDireitaGuia2D, Void, Void>,INotifyPropertyChanged
{
    /// <summary>
    /// Runs the pause command first and then reads the model, so the check below sees the state
    /// after the command. The method returns a completed task so it matches the async signature
    /// used by the other menu actions.
    /// </summary>
    private Task FuncaoPausadaBordadura()
    {
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoPausarGravacao.Execute(null);
        var modelo = ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia;
        // The PausarBordadura button is shown and PausadaBordadura hidden only while a bordadura
        // is being created and is not paused. In any other state the buttons are left as they
        // were.
        if (modelo is not null && !modelo.BordaduraPausada && modelo.CriandoBordadura)
        {
            BotoesMenuDireita[menuDireitoIndexDictionary["PausarBordadura"]].IsVisible = true;
            BotoesMenuDireita[menuDireitoIndexDictionary["PausadaBordadura"]].IsVisible = false;
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Does nothing unless a bordadura is currently being created.
    /// </summary>
    private async Task FuncaoCancelarBordadura()
    {
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.CriandoBordadura)
        {
            BorderTravar.IsVisible = true;
            
            var result = await DialogHost.Show(
                DialogType.Yes_No_Cancel,
                new PopupConfigParams
                {
                    TitleText = LanguageResourcesVeiculo2.CancelarCriacaoDeBordadura,
                    ContentTextForeground = Brushes.White,
                    TitleTextForeground = Brushes.White,
                    ContentText = LanguageResourcesVeiculo2.DesejaCancelarABordadura,
                    BorderWidth = 500,
                    BorderHeight = 250,
                    BorderCornerRadius = new CornerRadius(15),
                    TitleTextFontSize = 25,
                    ContentTextFontSize = 22,
                    ButtonHeight = 50,
                    ButtonWidth = 130,
                    ButtonTextFontSize = 22,
                    YesButtonText = LanguageResourcesVeiculo2.Sim,
                    NoButtonText = LanguageResourcesVeiculo2.Nao
                },
                "PopupConfirmacao");
            
            BorderTravar.IsVisible = false;

            // Any answer other than "Yes" leaves the bordadura untouched. That includes "No",
            // "Cancel" and a null result.
            if (result?.ToString() != "Yes")
            {
                return;   
            }
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoCancelarBordadura.Execute(null);
            
            // Puts the four bordadura buttons back in their idle state: CriarBordadura and
            // PausarBordadura are visible, while PausadaBordadura and FinalizarBordadura are
            // hidden.
            BotoesMenuDireita[menuDireitoIndexDictionary["PausarBordadura"]].IsVisible = true;
            BotoesMenuDireita[menuDireitoIndexDictionary["PausadaBordadura"]].IsVisible = false;
            BotoesMenuDireita[menuDireitoIndexDictionary["FinalizarBordadura"]].IsVisible = false;
            BotoesMenuDireita[menuDireitoIndexDictionary["CriarBordadura"]].IsVisible = true;
        }
    }

    /// <summary>
    /// This is an async void click handler. The selected stored line is removed only after an
    /// explicit "Yes" in the confirmation dialog.
    /// </summary>
    private async void ApagarLinha_OnClick(object? sender, RoutedEventArgs e)
    {
        BorderTravar.IsVisible = true;
        
        var result = await DialogHost.Show(                                                                    
            DialogType.Yes_No_Cancel,
            new PopupConfigParams
            {
                TitleText = LanguageResourcesVeiculo2.ApagarLinha,
                ContentTextForeground = Brushes.White,
                TitleTextForeground = Brushes.White,
                ContentText = LanguageResourcesVeiculo2.DesejaApagarLinhaSelecionada,
                BorderWidth = 500,
                BorderHeight = 250,
                BorderCornerRadius = new CornerRadius(15),
                TitleTextFontSize = 25,
                ContentTextFontSize = 22,
                ButtonHeight = 50,
                ButtonWidth = 130,
                ButtonTextFontSize = 22,
                YesButtonText = LanguageResourcesVeiculo2.Sim,
                NoButtonText = LanguageResourcesVeiculo2.Nao
            },
            "ApagarLinhaPopup");
            
        BorderTravar.IsVisible = false;
        
        if (result?.ToString() == "Yes")
        {
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoRemoverLinhaGuardadaSelecionada.Execute(null);
        }
    }

    /// <summary>
    /// Does not start anything itself. It only leads the user to the buffer popup, whose Criar
    /// button does the actual start.
    /// </summary>
    private async Task FuncaoCriarBordadura()
    {
        HidePopups();
        
        // Confirmation is asked only when a bordadura already exists. Otherwise the popup opens
        // right away.
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.BordaduraCriada)
        {
            BorderTravar.IsVisible = true;

            var result = await DialogHost.Show(
                DialogType.Yes_No_Cancel,
                new PopupConfigParams
                {
                    TitleText = LanguageResourcesVeiculo2.CriarBordadura,
                    ContentTextForeground = Brushes.White,
                    TitleTextForeground = Brushes.White,
                    ContentText = LanguageResourcesVeiculo2.DesejaComecarCriarBordadura,
                    BorderWidth = 500,
                    BorderHeight = 250,
                    BorderCornerRadius = new CornerRadius(15),
                    TitleTextFontSize = 25,
                    ContentTextFontSize = 22,
                    ButtonHeight = 50,
                    ButtonWidth = 130,
                    ButtonTextFontSize = 22,
                    YesButtonText = LanguageResourcesVeiculo2.Sim,
                    NoButtonText = LanguageResourcesVeiculo2.Nao
                },
                "ApagarLinhaPopup");

            BorderTravar.IsVisible = false;

            if (result?.ToString() != "Yes")
            {
                return;
            }
        }
        MenuDireito.IsPaneOpen = false;
        // Center is preselected on each open, so unless the user picks left or right, the start
        // handler stores SemBuffer.
        BordaduraCentro.IsChecked = true;
        PopupBufferBordadura.IsVisible = true;
    }

    private void PopupBufferBordaduraCriar_OnClick(object? sender, RoutedEventArgs e)
    {
        // IsChecked is a nullable bool, so a null state counts as unchecked. Left is checked
        // before right, so left wins if both are set, and anything else falls through to
        // SemBuffer.
        if (BordaduraEsquerda.IsChecked.HasValue && BordaduraEsquerda.IsChecked.Value)
        {
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.BufferBordadura =
                BufferBordadura.BufferEsquerdo;
        }
        else if (BordaduraDireita.IsChecked.HasValue && BordaduraDireita.IsChecked.Value)
        {
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.BufferBordadura =
                BufferBordadura.BufferDireito;
        }
        else
        {
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.BufferBordadura =
                BufferBordadura.SemBuffer;
        }
        
        // BufferBordadura is assigned before the start command runs, so the command sees the
        // user's choice.
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoIniciarBordadura.Execute(null);

        // Switches the buttons to the running state: FinalizarBordadura and PausarBordadura are
        // shown, while CriarBordadura and PausadaBordadura are hidden.
        BotoesMenuDireita[menuDireitoIndexDictionary["FinalizarBordadura"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["CriarBordadura"]].IsVisible = false;
        BotoesMenuDireita[menuDireitoIndexDictionary["PausarBordadura"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["PausadaBordadura"]].IsVisible = false;
        PopupBufferBordadura.IsVisible = false;
        MenuDireito.IsPaneOpen = true;
    }

    /// <summary>
    /// Closes the popup and reopens the menu without changing the model, so no bordadura is
    /// started.
    /// </summary>
    private void PopupBufferBordaduraCancelar_OnClick(object? sender, RoutedEventArgs e)
    {
        PopupBufferBordadura.IsVisible = false;
        MenuDireito.IsPaneOpen = true;
    }

    /// <summary>
    /// The button changes are queued with Post onto the UI thread, so this can be called from any
    /// thread. It sets the same idle layout that a cancel does, except that FinalizarBordadura is
    /// hidden and CriarBordadura shown.
    /// </summary>
    private void OnNotifyBoraduraCriada()
    {
        Dispatcher.UIThread.Post(() =>
        {
            BotoesMenuDireita[menuDireitoIndexDictionary["FinalizarBordadura"]].IsVisible = false;
            BotoesMenuDireita[menuDireitoIndexDictionary["CriarBordadura"]].IsVisible = true;
            BotoesMenuDireita[menuDireitoIndexDictionary["PausarBordadura"]].IsVisible = true;
            BotoesMenuDireita[menuDireitoIndexDictionary["PausadaBordadura"]].IsVisible = false;
        });
    }

    /// <summary>
    /// The async lambda is posted and not awaited. The menu is closed before
    /// FuncaoVoltarMenuPrincipal runs.
    /// </summary>
    private void OnNotifyLinhaCriada()
    {
        Dispatcher.UIThread.Post(async () =>
        {
            MenuDireito.IsPaneOpen = false;
            await FuncaoVoltarMenuPrincipal();
        });
    }

    private Task FuncaoPopupImportarLinhas()
    {
        HidePopups();
        PopUpImportarLinhaAb.IsVisible = true;
        return Task.CompletedTask;
    }

    /// <summary>
    /// ShowAllLines is switched off before the line management popup opens, and it is not restored
    /// here.
    /// </summary>
    private Task FuncaoPopupGerenciarAb()
    {
        HidePopups();

        MenuDireito.IsPaneOpen = false;
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ShowAllLines = false;
        
        PopUpGerenciarAb.IsVisible = true;

        return Task.CompletedTask;
    }
    
    /// <summary>
    /// Each submenu flag is checked on its own, so a single tick can close the manobra,
    /// realinhar-linhas and realinhar-bordadura menus together.
    /// </summary>
    private void OnCloseMenuTimerTick(object? sender, EventArgs e)
    {
        if (ExibirManobra)
        {
            FuncaoFecharMenuManobra();
        }

        if (ExibirRealinharLinhas)
        {
            FuncaoFecharMenuRealinhar();
        }

        if (ExibirRealinharBordadura)
        {
            FuncaoFecharRealinharBordadura();
        }
    }

    /// <summary>
    /// Stopping before starting restarts the countdown from zero. The submenus then close only
    /// after a full timer period with no clicks.
    /// </summary>
    private void RestarCloseTimer()
    {
        closeMenuTimer.Stop();
        closeMenuTimer.Start();
        Debug.WriteLine("Close timer restarted");
    }

    /// <summary>
    /// Attached to button clicks, so each click postpones the automatic closing of the submenus.
    /// </summary>
    private void ButtonClickedRestartCloseTimer(object? sender, RoutedEventArgs e)
        => RestarCloseTimer();

    private void FuncaoZoomIn() => MapaShapeMaquinaUiComponent.ZoomIn();
    private void FuncaoZoomOut() => MapaShapeMaquinaUiComponent.ZoomOut();
    /// <summary>
    /// Passes the negation of the current PerspectiveMode, which turns perspective on or off at
    /// each call.
    /// </summary>
    private void FuncaoTogglePerspective() => ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.SetPerspectiveMode(!ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.PerspectiveMode);

    /// <summary>
    /// Navigation mode is flipped only when PerspectiveMode is exactly false. In perspective mode
    /// this call does nothing.
    /// </summary>
    private void FuncaoToggleNavigation()
    {
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.PerspectiveMode is not false)
        {
            return;
        }

        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.NavigationMode =
            !ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.NavigationMode;
    }
}
