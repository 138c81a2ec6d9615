/*
 * Handles the right-side menu actions of the 3D guidance screen, such as border ("bordadura")
 * creation, pause and cancel, line deletion, line import and management popups, zoom and view
 * toggles. Each handler works on the view model's ModeloAplicacaoControladorVeiculoGuia
 * controller, then updates which BotoesMenuDireita buttons are visible, finding each one through
 * menuDireitoIndexDictionary keyed by nameof. Confirmation dialogs show BorderTravar while they
 * are open and hide it once they return. Border creation takes two steps: FuncaoCriarBordadura
 * opens PopupBufferBordadura, and PopupBufferBordaduraCriar_OnClick starts the border. A timer
 * closes the manoeuvre and realignment menus unless button clicks keep restarting it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Enums;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Assets;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.Components;

public partial class NavegacaoComBarraDireitaGuia3D
{
    #region Botoes Funçoes

    #region Menu Direito

    private Task FuncaoPausadaBordadura()
    {
        // The pause command runs before the controller state is read, so the check below sees the
        // state after the command.
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoPausarGravacao.Execute(null);
        // The pattern binds the controller to a local. The branch runs only when it is non-null
        // and the border is still not paused.
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia is { } controlador && !controlador.BordaduraPausada)
        {
            // While a border is being recorded and it is not paused, the pause button stays
            // available and the paused-state button stays hidden.
            if (controlador.CriandoBordadura)
            {
                BotoesMenuDireita[menuDireitoIndexDictionary[nameof(PausarBordadura)]].IsVisible = true;
                BotoesMenuDireita[menuDireitoIndexDictionary[nameof(PausadaBordadura)]].IsVisible = false;
            }
        }
        return Task.CompletedTask;
    }
    
    //Funcao para Cancelar Bordadura na interface
    private async Task FuncaoCancelarBordadura()
    {
        // Cancelling only applies while a border is being created. Otherwise nothing happens and
        // no dialog appears.
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.CriandoBordadura)
        {
            BorderTravar.IsVisible = true;
            var result = await DialogHost.Show(DialogType.YesNo, new PopupConfigParams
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
            },"PopupConfirmacao").WithSync();
            
            BorderTravar.IsVisible = false;
            
            // A null result or any answer other than "Yes" leaves the border untouched.
            if (result?.ToString() != "Yes")
                return;
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoCancelarBordadura.Execute(null);
            // These four assignments restore the idle button set: Criar and Pausar are shown,
            // Pausada and Finalizar are hidden.
            BotoesMenuDireita[menuDireitoIndexDictionary[nameof(PausarBordadura)]].IsVisible = true;
            BotoesMenuDireita[menuDireitoIndexDictionary[nameof(PausadaBordadura)]].IsVisible = false;
            BotoesMenuDireita[menuDireitoIndexDictionary[nameof(FinalizarBordadura)]].IsVisible = false;
            BotoesMenuDireita[menuDireitoIndexDictionary[nameof(CriarBordadura)]].IsVisible = true;
        }
    }
    /// <summary>
    /// This is an async void event handler, so an exception after the await is not returned to any
    /// caller.
    /// </summary>
    private async void ApagarLinha_OnClick(object sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        BorderTravar.IsVisible = true;
        var result = await DialogHost.Show(DialogType.YesNo, new PopupConfigParams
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
        },"ApagarLinhaPopup").WithSync();
        BorderTravar.IsVisible = false;
        // The selected saved line is removed only when the dialog result's text is exactly "Yes".
        if (result?.ToString() == "Yes")
        {
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoRemoverLinhaGuardadaSelecionada.Execute(null);
        }
    }
    private async Task FuncaoCriarBordadura()
    {
        // Other popups are hidden first so that the buffer popup is the only one open.
        HidePopups();
        // Confirmation is asked only when a border already exists. On first creation the buffer
        // popup opens directly.
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.BordaduraCriada)
        {
            BorderTravar.IsVisible = true;
            var result = await DialogHost.Show(DialogType.YesNo, new PopupConfigParams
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
            }, "ApagarLinhaPopup").WithSync();

            BorderTravar.IsVisible = false;
            if (result?.ToString() != "Yes")
                return;
        }
        MenuDireito.IsPaneOpen = false;
        // The center option is checked by default each time, so the left or right choice from an
        // earlier run does not carry over.
        BordaduraCentro.IsChecked = true;
        PopupBufferBordadura.IsVisible = true;
    }
    private void PopupBufferBordaduraCriar_OnClick(object sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        // The radio choice maps to the enum. Anything other than left or right, including the
        // center option, gives SemBuffer.
        if (BordaduraEsquerda.IsChecked == true)
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.BufferBordadura = BufferBordadura.BufferEsquerdo;
        else if(BordaduraDireita.IsChecked == true)
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.BufferBordadura = BufferBordadura.BufferDireito;
        else
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.BufferBordadura = BufferBordadura.SemBuffer;
        // BufferBordadura is assigned before the start command runs, so the command executes with
        // the side just chosen.
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoIniciarBordadura.Execute(null);
        // While recording, Finalizar and Pausar are shown, and Criar and Pausada are hidden.
        BotoesMenuDireita[menuDireitoIndexDictionary[nameof(FinalizarBordadura)]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary[nameof(CriarBordadura)]].IsVisible = false;
        BotoesMenuDireita[menuDireitoIndexDictionary[nameof(PausarBordadura)]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary[nameof(PausadaBordadura)]].IsVisible = false;
        PopupBufferBordadura.IsVisible = false;
        MenuDireito.IsPaneOpen = true;
    }
    private void PopupBufferBordaduraCancelar_OnClick(object sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        // Closing the popup without starting reopens the right pane that FuncaoCriarBordadura
        // closed.
        PopupBufferBordadura.IsVisible = false;
        MenuDireito.IsPaneOpen = true;
    }
    
    private void OnNotifyBoraduraCriada()
    {
        // Avalonia controls must be changed on the UI thread, so the button updates are posted
        // there. This lets the notification be raised from any thread.
        Dispatcher.UIThread.Post(() => 
        {
            // After a border is finished, the menu goes back to the same idle set that a cancel
            // produces.
            BotoesMenuDireita[menuDireitoIndexDictionary[nameof(FinalizarBordadura)]].IsVisible = false;
            BotoesMenuDireita[menuDireitoIndexDictionary[nameof(CriarBordadura)]].IsVisible = true;
            BotoesMenuDireita[menuDireitoIndexDictionary[nameof(PausarBordadura)]].IsVisible = true;
            BotoesMenuDireita[menuDireitoIndexDictionary[nameof(PausadaBordadura)]].IsVisible = false;

        });
    }
    private void OnNotifyLinhaCriada()
    {
        // The posted lambda is async, so the return to the main menu finishes after Post has
        // already returned.
        Dispatcher.UIThread.Post(async () => 
        {
            MenuDireito.IsPaneOpen = false;
            await FuncaoVoltarMenuPrincipal().WithSync();
        });
    }

    //Funcao para importar linhas da PRE
    private Task FuncaoPopupImportarLinhas()
    {   
        HidePopups();
        PopUpImportarLinhaAb.IsVisible = true;
        return Task.CompletedTask;
    }
    
    //Funcao para gerenciar as AB.
    private Task FuncaoPopupGerenciarAb()
    {   
        HidePopups();
        MenuDireito.IsPaneOpen = false;
        // Turning off ShowAllLines before the manager popup opens limits what the map shows while
        // the AB lines are managed.
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ShowAllLines = false;
        PopUpGerenciarAb.IsVisible = true;
        return Task.CompletedTask;
    }
    #endregion
    #endregion

    private void OnCloseMenuTimerTick(object sender, EventArgs e)
    {
        // The three checks are independent, so one tick can close several open menus.
        if(ExibirManobra) 
            FuncaoFecharMenuManobra();
        if(ExibirRealinharLinhas) 
            FuncaoFecharMenuRealinhar();
        if (ExibirRealinharBordadura)
            FuncaoFecharRealinharBordadura();
    }
    private void RestarCloseTimer()
    {
        // Stopping before starting makes the countdown begin again from the full interval. Each
        // click therefore postpones the automatic close.
        closeMenuTimer.Stop();
        closeMenuTimer.Start();
        System.Diagnostics.Debug.WriteLine("Close timer restarted");
    }
    private void ButtonClickedRestartCloseTimer(object sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        RestarCloseTimer();
    }
    private void FuncaoZoomIn()
    {
        MapaShapeMaquinaUiComponent.ZoomIn();
    }

    private void FuncaoZoomOut()
    {
        MapaShapeMaquinaUiComponent.ZoomOut();
    }

    private void FuncaoTogglePerspective()
    {
        // The current perspective value is inverted and passed to SetPerspectiveMode instead of
        // being assigned directly.
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.SetPerspectiveMode(!ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.PerspectiveMode);
    }

    private void FuncaoToggleNavigation()
    {
        // Navigation mode cannot be toggled while perspective mode is on. The call returns without
        // changing anything.
        if(ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.PerspectiveMode) return;
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.NavigationMode = !ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.NavigationMode;
    }
}
