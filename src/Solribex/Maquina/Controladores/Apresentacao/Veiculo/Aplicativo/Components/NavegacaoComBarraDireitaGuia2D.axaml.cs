/*
 * Drives the right-hand menu of a 2D guidance screen. Each Funcao method rebuilds the visible
 * entries of BotoesMenuDireita, looked up by name through menuDireitoIndexDictionary, sets the
 * title NomeMenuAtual, and executes commands on ModeloAplicacaoControladorVeiculoGuia. A menu is
 * shown by hiding every button with ClearBotoesMenuDireito and then enabling only that menu's set,
 * so the order of those two steps matters. Confirmation and error dialogs go through
 * DialogHost.Show, with BorderTravar made visible before the await and hidden after it. The
 * realign and maneuver panels are mutually exclusive: opening one clears the others and restarts
 * closeMenuTimer, and closing one stops it.
 */
#region

using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.Mapas.Avalonia.Shapes;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.Assets;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Assets;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Enums;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Utils;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;

#endregion

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.Components;

public partial class NavegacaoComBarraDireitaGuia2D : UserControl<ModeloApresentacaoBarraDireitaGuia2D, Void, Void>,
    INotifyPropertyChanged
{
    /// <summary>
    /// Shown when border creation could not start. The buttons switch to the creating layout
    /// (Finalizar and Pausar visible, Criar and Pausada hidden) before the dialog is awaited, so
    /// they change while the message is still open. Being async void, no caller can await it or see
    /// its exceptions.
    /// </summary>
    private async void OnShowPopupBordaduraNaoCriada()
    {
        BotoesMenuDireita[menuDireitoIndexDictionary["FinalizarBordadura"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["CriarBordadura"]].IsVisible = false;
        BotoesMenuDireita[menuDireitoIndexDictionary["PausarBordadura"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["PausadaBordadura"]].IsVisible = false;

        await DialogHost.Show(DialogType.PopupInformacao, new PopupConfigParams
        {
            TitleText = LanguageResourcesVeiculo1.Erro,
            ContentTextForeground = Brushes.White,
            TitleTextForeground = Brushes.White,
            ContentText = LanguageResourcesVeiculo2.NaoFoiPossivelCriarBordadura,
            BorderWidth = 500,
            BorderHeight = 250,
            BorderCornerRadius = new CornerRadius(15),
            TitleTextFontSize = 25,
            ContentTextFontSize = 22,
            ButtonHeight = 50,
            ButtonWidth = 130,
            ButtonTextFontSize = 22
        });
    }


    /// <summary>
    /// Every menu method calls this first, so no button from the previous menu stays visible; each
    /// menu name passed to menuDireitoIndexDictionary afterwards must have an entry.
    /// </summary>
    private void ClearBotoesMenuDireito()
    {
        foreach (BotaoDireitaInfo botao in BotoesMenuDireita) botao.IsVisible = false;
    }

    /// <summary>
    /// Only Gravar and Voltar start visible; Finalizar and Pausar are turned on later by
    /// FuncaoGravarCurvaLivre once recording begins. Returning a completed task lets these
    /// synchronous actions share the Task-returning shape of the awaited ones.
    /// </summary>
    private Task FuncaoCurvaLivreMenu()
    {
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoTipoDeLinhaCurvaLivre.Execute();
        NomeMenuAtual = LanguageResourcesVeiculo1.CurvaLivre;
        ClearBotoesMenuDireito();
        BotoesMenuDireita[menuDireitoIndexDictionary["GravarCurvaLivre"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["VoltarMenuTiposDelinhasMenu"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["FinalizarCurvaLivre"]].IsVisible = false;
        BotoesMenuDireita[menuDireitoIndexDictionary["PausarCurvaLivre"]].IsVisible = false;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Shows the same buttons as FuncaoRetaAbMenu; the two differ only in the line-type command
    /// executed and the title.
    /// </summary>
    private Task FuncaoCurvaAbMenu()
    {
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoTipoDeLinhaCurvaAb.Execute();
        NomeMenuAtual = LanguageResourcesVeiculo1.CurvaAB;
        ClearBotoesMenuDireito();
        BotoesMenuDireita[menuDireitoIndexDictionary["MarcarPontoA"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["MarcarPontoB"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["VoltarMenuTiposDelinhasMenu"]].IsVisible = true;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Points A and B are marked through FuncaoMarcarPontoA and FuncaoMarcarPontoB, which both
    /// check the controller before acting.
    /// </summary>
    private Task FuncaoRetaAbMenu()
    {
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoTipoDeLinhaRetaAb.Execute();
        NomeMenuAtual = LanguageResourcesVeiculo1.RetaAB;
        ClearBotoesMenuDireito();
        BotoesMenuDireita[menuDireitoIndexDictionary["MarcarPontoA"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["MarcarPontoB"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["VoltarMenuTiposDelinhasMenu"]].IsVisible = true;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Exactly one of the Ocultar/Mostrar pair is visible, chosen from ExibirImagemBandeira: when
    /// it is true, Ocultar shows and Mostrar is hidden, and the reverse when false.
    /// </summary>
    private Task FuncaoBandeiraMenu()
    {
        NomeMenuAtual = LanguageResourcesVeiculo1.Bandeira;
        ClearBotoesMenuDireito();

        BotoesMenuDireita[menuDireitoIndexDictionary["MarcarBandeira"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["OcultarBandeira"]].IsVisible = ModeloApresentacao
            .ModeloAplicacaoControladorVeiculoGuia.ExibirImagemBandeira;
        BotoesMenuDireita[menuDireitoIndexDictionary["MostrarBandeira"]].IsVisible = !ModeloApresentacao
            .ModeloAplicacaoControladorVeiculoGuia.ExibirImagemBandeira;

        BotoesMenuDireita[menuDireitoIndexDictionary["VoltarMenuPrincipal"]].IsVisible = true;

        return Task.CompletedTask;
    }

    /// <summary>
    /// The visible set depends on two flags. With CriandoBordadura false and BordaduraPausada
    /// false, the menu shows Criar, Pausar, Cancelar, Ocultar, Mais and the return button.
    /// </summary>
    private Task FuncaoBordaduraMenu()
    {
        NomeMenuAtual = LanguageResourcesVeiculo1.Bordadura;
        ClearBotoesMenuDireito();

        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.CriandoBordadura)
        {
            BotoesMenuDireita[menuDireitoIndexDictionary["FinalizarBordadura"]].IsVisible = true;
        }
        else
        {
            // The start command runs only when no border is being created, so reopening this menu
            // during creation leaves the creation running.
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoIniciarMenuBordadura.Execute();
            BotoesMenuDireita[menuDireitoIndexDictionary["CriarBordadura"]].IsVisible = true;
        }

        // Exactly one of the Pausada/Pausar pair is shown, matching the current pause state.
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.BordaduraPausada)
        {
            BotoesMenuDireita[menuDireitoIndexDictionary["PausadaBordadura"]].IsVisible = true;
        }
        else
        {
            BotoesMenuDireita[menuDireitoIndexDictionary["PausarBordadura"]].IsVisible = true;
        }

        BotoesMenuDireita[menuDireitoIndexDictionary["CancelarBordadura"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["OcultarBordadura"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["MaisMenuBordadura"]].IsVisible = true;
        // This menu uses its own return entry, VoltarMenuPrincipalDesdeMenuBordadura, in place of
        // the plain VoltarMenuPrincipal used by the other menus.
        BotoesMenuDireita[menuDireitoIndexDictionary["VoltarMenuPrincipalDesdeMenuBordadura"]].IsVisible = true;

        return Task.CompletedTask;
    }

    /// <summary>
    /// A submenu of the border menu with the import popup entry and a way back to
    /// FuncaoBordaduraMenu; the title stays Bordadura.
    /// </summary>
    private Task FuncaoMaisMenuBordadura()
    {
        NomeMenuAtual = LanguageResourcesVeiculo1.Bordadura;
        ClearBotoesMenuDireito();

        BotoesMenuDireita[menuDireitoIndexDictionary["PopUpImportarBordadura"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["VoltarBordaduraMenu"]].IsVisible = true;

        return Task.CompletedTask;
    }

    private Task FuncaoTiposDelinhasMenu()
    {
        // ComandoCancelar runs each time this menu is entered, before the buttons are rebuilt.
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoCancelar.Execute();
        NomeMenuAtual = LanguageResourcesVeiculo1.TipoDeLinhas;
        ClearBotoesMenuDireito();

        BotoesMenuDireita[menuDireitoIndexDictionary["RetaAbMenu"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["CurvaAbMenu"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["CurvaLivreMenu"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["PopupImportarLinhas"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["PopupGerenciarAb"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["VoltarMenuPrincipal"]].IsVisible = true;

        return Task.CompletedTask;
    }

    /// <summary>
    /// When a border is being created, the user must confirm before leaving. Only a literal "No"
    /// aborts. A null result gives null from result?.ToString(), which is not equal to "No", so
    /// cancellation proceeds. FuncaoMarcarPontoA handles its result the other way round.
    /// </summary>
    private async Task FuncaoVoltarMenuPrincipal()
    {
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.CriandoBordadura)
        {
            // BorderTravar stays visible for exactly as long as the dialog is awaited.
            BorderTravar.IsVisible = true;
            var result = await DialogHost.Show(DialogType.PopupConfirmacao, new PopupConfigParams
            {
                TitleText = LanguageResourcesVeiculo2.CancelarBordadura,
                ContentTextForeground = Brushes.White,
                TitleTextForeground = Brushes.White,
                ContentText = LanguageResourcesVeiculo2.DesejaCancelarCriacaoBordadura,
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
            });
            BorderTravar.IsVisible = false;
            if (result?.ToString() == "No")
            {
                return;
            }
        }

        // Reached with no border in progress or after the user agreed. It cancels the current
        // operation, then shows the five main menu entries.
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoCancelar.Execute();
        NomeMenuAtual = LanguageResourcesVeiculo1.Menu;
        ClearBotoesMenuDireito();

        BotoesMenuDireita[menuDireitoIndexDictionary["TiposDelinhasMenu"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["BordaduraMenu"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["BandeiraMenu"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["RealinharMenu"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["PopupGerenciarAb"]].IsVisible = true;
    }

    /// <summary>
    /// ExibirImagemBandeira is set to true before the command runs and before the Ocultar/Mostrar
    /// pair is recomputed from it, so after marking, Ocultar shows and Mostrar is hidden.
    /// </summary>
    private Task FuncaoMarcarBandeira()
    {
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ExibirImagemBandeira = true;
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoMarcarBandeira.Execute();

        BotoesMenuDireita[menuDireitoIndexDictionary["OcultarBandeira"]].IsVisible = ModeloApresentacao
            .ModeloAplicacaoControladorVeiculoGuia.ExibirImagemBandeira;
        BotoesMenuDireita[menuDireitoIndexDictionary["MostrarBandeira"]].IsVisible = !ModeloApresentacao
            .ModeloAplicacaoControladorVeiculoGuia.ExibirImagemBandeira;

        // Makes the flag visible on the map component, matching the flag just set on the model.
        MapaShapeMaquinaUiComponent.HideShowBandera(true);

        return Task.CompletedTask;
    }

    /// <summary>
    /// Only runs the show/hide toggle command; no button visibility changes here.
    /// </summary>
    private Task FuncaoOcultarBordadura()
    {
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoMostrarEsconderBordadura.Execute();
        return Task.CompletedTask;
    }


    /// <summary>
    /// Toggles the line realign panel. Opening it clears the border realign flag and closes the
    /// maneuver menu.
    /// </summary>
    private Task FuncaoRealinharMenu()
    {
        if (!ExibirRealinharLinhas)
        {
            ExibirRealinharLinhas = true;
            ExibirRealinharBordadura = false;
            FuncaoFecharMenuManobra();
            // This must follow FuncaoFecharMenuManobra, because that call stops closeMenuTimer; in
            // the other order the panel would stay open with the timer stopped.
            RestarCloseTimer();
        }
        else
        {
            FuncaoFecharMenuRealinhar();
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Closing stops closeMenuTimer so a pending timer does not act on a panel that is already
    /// hidden.
    /// </summary>
    private void FuncaoFecharMenuRealinhar()
    {
        ExibirRealinharLinhas = false;
        closeMenuTimer.Stop();
    }


    /// <summary>
    /// Unlike FuncaoRealinharMenu this always opens and does not toggle. The timer restart again
    /// comes after FuncaoFecharMenuManobra for the same ordering reason.
    /// </summary>
    private Task FuncaoRealinharBordaduraMenu()
    {
        ExibirRealinharBordadura = true;
        FuncaoFecharMenuManobra();
        ExibirRealinharLinhas = false;
        RestarCloseTimer();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Counterpart of FuncaoFecharMenuRealinhar for the border realign panel.
    /// </summary>
    private void FuncaoFecharRealinharBordadura()
    {
        ExibirRealinharBordadura = false;
        closeMenuTimer.Stop();
    }

    /// <summary>
    /// Here open/closed is tracked by exibirOcultarManobra, not by ExibirManobra. Both are set
    /// together in this menu's open and close paths; opening a realign panel closes it through the same path.
    /// </summary>
    private Task FuncaoManobraMenu()
    {
        // Opening clears both realign flags. It does not call their close methods, and the timer
        // is restarted here instead.
        if (!exibirOcultarManobra)
        {
            ExibirManobra = true;
            exibirOcultarManobra = true;
            ExibirRealinharBordadura = false;
            ExibirRealinharLinhas = false;
            RestarCloseTimer();
        }
        else
        {
            FuncaoFecharMenuManobra();
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Also called by the realign openers, so opening a realign panel resets the maneuver state and
    /// stops the timer, which those openers restart.
    /// </summary>
    private void FuncaoFecharMenuManobra()
    {
        ExibirManobra = false;
        exibirOcultarManobra = false;
        closeMenuTimer.Stop();
    }

    /// <summary>
    /// Uses HidePopups instead of hiding one popup, so ShowAllLines is set back to true when the AB
    /// manager closes.
    /// </summary>
    private void FecharGerenciarAb_OnTapped(object sender, TappedEventArgs e)
    {
        HidePopups();
    }

    /// <summary>
    /// Hides only this popup; ShowAllLines is left as it is.
    /// </summary>
    private void FecharImportarBordadura_OnTapped(object sender, TappedEventArgs e)
    {
        PopUpImportarBordadura.IsVisible = false;
    }

    /// <summary>
    /// Hides only this popup; ShowAllLines is left as it is.
    /// </summary>
    private void FecharImportarLinhas_OnTapped(object sender, TappedEventArgs e)
    {
        PopUpImportarLinhaAb.IsVisible = false;
    }

    /// <summary>
    /// Only flips the pane state; the button margin then follows in OnMenuDireitoPropiedadeMudada.
    /// </summary>
    private void BotaoSetaMenuDireito_OnTapped(object sender, TappedEventArgs e)
    {
        MenuDireito.IsPaneOpen = !MenuDireito.IsPaneOpen;
    }

    /// <summary>
    /// Draws the selected saved line, then closes the AB manager popup directly rather than through
    /// HidePopups, so ShowAllLines is not reset here. It then closes the pane and returns to the
    /// main menu, which may ask for confirmation if a border is being created.
    /// </summary>
    private async void BotaoCarregarLinha_OnTapped(object sender, TappedEventArgs e)
    {
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoPintarLinhaAbGuardadaSelecionada.Execute();
        PopUpGerenciarAb.IsVisible = false;
        MenuDireito.IsPaneOpen = false;
        await FuncaoVoltarMenuPrincipal();
    }


    /// <summary>
    /// The cast to the concrete ModeloAplicacaoControladorVeiculo reaches
    /// ComandoCarregarBordaduraImportada. It throws InvalidCastException if the model holds another
    /// type.
    /// </summary>
    private async void BotaoCarregarBordadura_OnTapped(object sender, TappedEventArgs e)
    {
        ((ModeloAplicacaoControladorVeiculo)ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia)
            .ComandoCarregarBordaduraImportada.Execute();

        PopUpImportarBordadura.IsVisible = false;
        MenuDireito.IsPaneOpen = false;
        await FuncaoVoltarMenuPrincipal();
    }

    /// <summary>
    /// Ignores every change except IsPaneOpen on a SplitView. If OpenPaneLength is 300, an open
    /// pane sets the button's right margin to 300, so it sits at the pane's edge; a closed pane
    /// sets it to 0.
    /// </summary>
    private void OnMenuDireitoPropiedadeMudada(object? sender, AvaloniaPropertyChangedEventArgs e)
    {
        if (sender is not SplitView splitView || e.Property.Name != nameof(SplitView.IsPaneOpen)) return;

        ButtonMenuDireito.Margin = new Thickness(0, 0, splitView.IsPaneOpen ? splitView.OpenPaneLength : 0, 0);
    }

    /// <summary>
    /// Does nothing while there is no controller. If an AB line already exists, marking A again
    /// needs confirmation, and only a literal "Yes" proceeds; null or any other result aborts.
    /// </summary>
    private async Task FuncaoMarcarPontoA()
    {
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.Controlador == null)
        {
            return;
        }

        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.LinhaAbCriada)
        {
            BorderTravar.IsVisible = true;
            var result = await DialogHost.Show(DialogType.PopupConfirmacao, new PopupConfigParams
            {
                TitleText = LanguageResourcesVeiculo2.MarcarPontoA,
                ContentTextForeground = Brushes.White,
                TitleTextForeground = Brushes.White,
                ContentText = LanguageResourcesVeiculo2.DesejaMarcarPontoA,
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
            });
            BorderTravar.IsVisible = false;
            if (result?.ToString() != "Yes")
            {
                return;
            }
        }

        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoMarcarPontoA.Execute();
    }

    /// <summary>
    /// Point B is marked only when CheckTerminarCurva allows it. Otherwise an information dialog is
    /// shown and no command runs.
    /// </summary>
    private async Task FuncaoMarcarPontoB()
    {
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.Controlador == null)
        {
            return;
        }

        if (ModeloApresentacao.CheckTerminarCurva())
        {
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoMarcarPontoB.Execute();
        }
        else
        {
            BorderTravar.IsVisible = true;

            await DialogHost.Show(DialogType.PopupInformacao, new PopupConfigParams
            {
                TitleText = LanguageResourcesVeiculo2.ErroMarcandoPontoB,
                ContentTextForeground = Brushes.White,
                TitleTextForeground = Brushes.White,
                ContentText = LanguageResourcesVeiculo2.NaoEPossivelMarcarPontoB,
                BorderWidth = 500,
                BorderHeight = 250,
                BorderCornerRadius = new CornerRadius(15),
                TitleTextFontSize = 25,
                ContentTextFontSize = 22,
                ButtonHeight = 50,
                ButtonWidth = 130,
                ButtonTextFontSize = 22
            });
            BorderTravar.IsVisible = false;
        }
    }

    /// <summary>
    /// Starting a recording swaps Gravar for the Finalizar and Pausar buttons.
    /// </summary>
    private Task FuncaoGravarCurvaLivre()
    {
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoGravarCurvaLivre.Execute();
        BotoesMenuDireita[menuDireitoIndexDictionary["GravarCurvaLivre"]].IsVisible = false;
        BotoesMenuDireita[menuDireitoIndexDictionary["FinalizarCurvaLivre"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["PausarCurvaLivre"]].IsVisible = true;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Finishing runs the same ComandoGravarCurvaLivre that started the recording, then closes the
    /// pane and returns to the main menu. If CheckTerminarCurva fails, it shows the point-B error
    /// texts and the recording continues.
    /// </summary>
    private async Task FuncaoTerminarGravarCurvaLivre()
    {
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.Controlador == null)
        {
            return;
        }

        if (ModeloApresentacao.CheckTerminarCurva())
        {
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoGravarCurvaLivre.Execute();

            MenuDireito.IsPaneOpen = false;
            await FuncaoVoltarMenuPrincipal();
        }
        else
        {
            BorderTravar.IsVisible = true;
            await DialogHost.Show(DialogType.PopupInformacao, new PopupConfigParams
            {
                TitleText = LanguageResourcesVeiculo2.ErroMarcandoPontoB,
                ContentTextForeground = Brushes.White,
                TitleTextForeground = Brushes.White,
                ContentText = LanguageResourcesVeiculo2.NaoEPossivelMarcarPontoB,
                BorderWidth = 500,
                BorderHeight = 250,
                BorderCornerRadius = new CornerRadius(15),
                TitleTextFontSize = 25,
                ContentTextFontSize = 22,
                ButtonHeight = 50,
                ButtonWidth = 130,
                ButtonTextFontSize = 22
            });
            BorderTravar.IsVisible = false;
        }
    }

    /// <summary>
    /// The same ComandoPausarGravacao runs here and in FuncaoPausadaCurvaLivre. Only the button
    /// pair tells the two states apart: this method shows Pausada and hides Pausar.
    /// </summary>
    private Task FuncaoPausarCurvaLivre()
    {
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoPausarGravacao.Execute();
        BotoesMenuDireita[menuDireitoIndexDictionary["PausarCurvaLivre"]].IsVisible = false;
        BotoesMenuDireita[menuDireitoIndexDictionary["PausadaCurvaLivre"]].IsVisible = true;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Resumes by running the same pause command and swapping the pair back, so Pausar shows and
    /// Pausada is hidden.
    /// </summary>
    private Task FuncaoPausadaCurvaLivre()
    {
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoPausarGravacao.Execute();
        BotoesMenuDireita[menuDireitoIndexDictionary["PausarCurvaLivre"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["PausadaCurvaLivre"]].IsVisible = false;
        return Task.CompletedTask;
    }

    /// <summary>
    /// HidePopups runs first so the import border popup is the only one open.
    /// </summary>
    private Task FuncaoPopUpImportarBordadura()
    {
        HidePopups();
        PopUpImportarBordadura.IsVisible = true;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Hides every popup so that at most one import or management popup is open at a time, and draws
    /// again the saved lines that the AB manager popup hides.
    /// </summary>
    private void HidePopups()
    {
        PopupBufferBordadura.IsVisible = false;
        PopUpGerenciarAb.IsVisible = false;
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ShowAllLines = true;
        PopUpImportarBordadura.IsVisible = false;
        PopUpImportarLinhaAb.IsVisible = false;
    }

    /// <summary>
    /// Finishing needs a literal "Yes"; anything else, null included, returns with nothing changed.
    /// </summary>
    private async Task FuncaoFecharBordadura()
    {
        BorderTravar.IsVisible = true;
        var result = await DialogHost.Show(DialogType.PopupConfirmacao, new PopupConfigParams
        {
            TitleText = LanguageResourcesVeiculo2.TerminarCriacaoBordadura,
            ContentTextForeground = Brushes.White,
            TitleTextForeground = Brushes.White,
            ContentText = LanguageResourcesVeiculo2.DesejaTerminarCriarBordadura,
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
        });
        BorderTravar.IsVisible = false;
        if (result?.ToString() != "Yes")
        {
            return;
        }

        // BufferBordadura is set to Close before ComandoFecharBordadura runs, so that mode is
        // already in place when the command reads the model.
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.BufferBordadura = BufferBordadura.Close;
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoFecharBordadura.Execute();

        // Puts the buttons back to the not-creating layout: Criar and Pausar visible, Finalizar
        // and Pausada hidden.
        BotoesMenuDireita[menuDireitoIndexDictionary["PausarBordadura"]].IsVisible = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["PausadaBordadura"]].IsVisible = false;
        BotoesMenuDireita[menuDireitoIndexDictionary["FinalizarBordadura"]].IsVisible = false;
        BotoesMenuDireita[menuDireitoIndexDictionary["CriarBordadura"]].IsVisible = true;
    }

    /// <summary>
    /// After the pause command runs, the buttons swap only when the model reports both
    /// BordaduraPausada and CriandoBordadura as true. In any other state they stay as they were.
    /// </summary>
    private Task FuncaoPausarBordadura()
    {
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoPausarGravacao.Execute();

        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia is
        {
            BordaduraPausada: true, CriandoBordadura: true
        })
        {
            BotoesMenuDireita[menuDireitoIndexDictionary["PausarBordadura"]].IsVisible = false;
            BotoesMenuDireita[menuDireitoIndexDictionary["PausadaBordadura"]].IsVisible = true;
        }

        return Task.CompletedTask;
    }
}
