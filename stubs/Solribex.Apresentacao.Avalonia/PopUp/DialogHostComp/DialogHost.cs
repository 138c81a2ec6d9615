// Stand-in for the maker's control library (Solribex.Apresentacao.Avalonia): the place in a screen where Show draws a dialog over a dimmed area.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;
using Path = Avalonia.Controls.Shapes.Path;

namespace Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;

public enum DialogType { Simple, YesNo, Yes_No_Cancel, PopupConfirmacao, PopupInformacao }

public enum DialogResult { Yes, No, Cancel }

/// <summary>Idle: empty, no size, no clicks. Showing: fills its area above its siblings until a button answers.</summary>
public class DialogHost : Decorator
{
    public static readonly StyledProperty<string> IdentifierProperty = AvaloniaProperty.Register<DialogHost, string>("Identifier");
    public string Identifier { get => GetValue(IdentifierProperty); set => SetValue(IdentifierProperty, value); }

    static readonly List<DialogHost> Carregados = new();
    static readonly IBrush Destaque = Brush.Parse("#FF5DE4FF");
    TaskCompletionSource<DialogResult?> _resposta;

    public DialogHost()
    {
        IsHitTestVisible = false;
        Loaded += (_, _) => { Carregados.Remove(this); Carregados.Add(this); };
        Unloaded += (_, _) => { Carregados.Remove(this); Fechar(null); };
    }

    /// <summary>Shows in the last loaded visible host of that Identifier (null: one without Identifier, else any); none: null at once.</summary>
    public static Task<DialogResult?> Show(DialogType tipo, PopupConfigParams parametros, string identifier = null)
    {
        var hosts = Carregados.Where(h => h.IsEffectivelyVisible).Reverse().ToList();
        var host = identifier != null ? hosts.FirstOrDefault(h => h.Identifier == identifier)
            : hosts.FirstOrDefault(h => string.IsNullOrEmpty(h.Identifier)) ?? hosts.FirstOrDefault();
        return host?.Abrir(tipo, parametros ?? new()) ?? Task.FromResult<DialogResult?>(null);
    }

    Task<DialogResult?> Abrir(DialogType tipo, PopupConfigParams p)
    {
        Fechar(null);
        _resposta = new();
        var botoes = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 20, HorizontalAlignment = HorizontalAlignment.Center };
        VButton Botao(string nome, string texto, DialogResult? resposta, double tamanho = 0)
        {
            var botao = new VButton { Name = nome, VText = texto, Width = tamanho > 0 ? tamanho : p.ButtonWidth, Height = tamanho > 0 ? tamanho : p.ButtonHeight,
                VFontSize = p.ButtonTextFontSize, VCornerRadius = new(8), VNormalBackground = Destaque, VPressedBackground = Brushes.White,
                VNormalForeground = Brushes.Black, VPressedForeground = Brushes.Black, VIconNormalForeground = Brushes.Black, VIconPressedForeground = Brushes.Black };
            botao.Click += (_, _) => Fechar(resposta);
            botoes.Children.Add(botao);
            return botao;
        }
        if (tipo == DialogType.Simple)
        {
            var um = Botao("BotaoConfirmar", null, DialogResult.Yes);
            um.VNormalIconOne = um.VPressedIconOne = Geometry.Parse("M2,12 L5,9 L10,14 L19,5 L22,8 L10,20 Z");
            (um.VIconOneWidth, um.VIconOneHeight, um.VIconOneMargin) = (p.ButtonOneImageWidth, p.ButtonOneImageHeight, p.ButtonOneImageMargin);
        }
        else if (tipo == DialogType.PopupInformacao)
            Botao("BotaoOk", "OK", DialogResult.Yes);
        else
        {
            Botao("BotaoSim", p.YesButtonText ?? "Sim", DialogResult.Yes);
            Botao("BotaoNao", p.NoButtonText ?? "Não", DialogResult.No);
            if (tipo == DialogType.Yes_No_Cancel)
                Botao("BotaoCancelar", "Cancelar", DialogResult.Cancel);
        }
        var fechar = Botao("BotaoFechar", "X", null, 40);
        botoes.Children.Remove(fechar);
        fechar.HorizontalAlignment = HorizontalAlignment.Right;
        var titulo = new StackPanel { Orientation = Orientation.Horizontal, Children =
        {
            new Path { Data = Geometry.Parse("F1 M12,0 A12,12 0 1 0 12,24 A12,12 0 1 0 12,0 Z M10.5,5 H13.5 V14 H10.5 Z M10.5,16 H13.5 V19 H10.5 Z"), Stretch = Stretch.Uniform,
                Fill = p.TitleTextForeground, Width = p.TitleImageWidth, Height = p.TitleImageHeight, Margin = p.TitleImageMargin },
            new TextBlock { Text = p.TitleText, FontSize = p.TitleTextFontSize, FontWeight = FontWeight.SemiBold, Foreground = p.TitleTextForeground, VerticalAlignment = VerticalAlignment.Center }
        } };
        var texto = new TextBlock { Text = p.ContentText, FontSize = p.ContentTextFontSize, Foreground = p.ContentTextForeground, TextWrapping = TextWrapping.Wrap,
            TextAlignment = TextAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center, [Grid.RowProperty] = 1 };
        botoes[Grid.RowProperty] = 2;
        Child = new Panel { Background = Brush.Parse("#99000000"), Children =
        {
            new Border { Width = p.BorderWidth, Height = p.BorderHeight, CornerRadius = p.BorderCornerRadius, Background = Brush.Parse("#FF171717"), BorderBrush = Destaque,
                BorderThickness = new(2), Padding = new(20), Child = new Grid { RowDefinitions = new("Auto,*,Auto"), Children = { titulo, fechar, texto, botoes } } }
        } };
        IsHitTestVisible = true;
        PseudoClasses.Set(":aberto", true);
        return _resposta.Task;
    }

    void Fechar(DialogResult? resposta)
    {
        if (_resposta is not { } pendente)
            return;
        _resposta = null;
        Child = null;
        IsHitTestVisible = false;
        PseudoClasses.Set(":aberto", false);
        pendente.TrySetResult(resposta);
    }

    // Showing, it takes the whole area it is given, even when aligned to the centre.
    protected override Size MeasureOverride(Size area)
    {
        var desejado = base.MeasureOverride(area);
        return Child == null ? desejado : new(double.IsInfinity(area.Width) ? desejado.Width : area.Width, double.IsInfinity(area.Height) ? desejado.Height : area.Height);
    }
}
