// Stand-in for the maker's control library (Solribex.Apresentacao.Avalonia): a place in a screen where Show draws a dialog over a dimmed area and answers with the pressed button.
using Avalonia;
using Avalonia.Controls;
using Path = Avalonia.Controls.Shapes.Path;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;

namespace Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;

public enum DialogType { Simple, YesNo, Yes_No_Cancel, PopupConfirmacao, PopupInformacao }

public enum DialogResult { Yes, No, Cancel }

/// <summary>Idle it is empty, takes no space and no clicks; showing, it fills its area (above its siblings) until answered.</summary>
public class DialogHost : Decorator
{
    public static readonly StyledProperty<string> IdentifierProperty = AvaloniaProperty.Register<DialogHost, string>("Identifier");
    public string Identifier { get => GetValue(IdentifierProperty); set => SetValue(IdentifierProperty, value); }

    static readonly List<DialogHost> Carregados = new();
    static readonly IBrush Destaque = new SolidColorBrush(Color.Parse("#FF5DE4FF"));
    TaskCompletionSource<DialogResult?> _resposta;

    public DialogHost()
    {
        IsHitTestVisible = false;
        Loaded += (_, _) => { Carregados.Remove(this); Carregados.Add(this); };
        Unloaded += (_, _) => { Carregados.Remove(this); Fechar(null); };
    }

    /// <summary>Host: the loaded, visible one of that Identifier; for null, one without Identifier, else the last loaded. None: null at once.</summary>
    public static Task<DialogResult?> Show(DialogType tipo, PopupConfigParams parametros, string identifier = null)
    {
        if (!Dispatcher.UIThread.CheckAccess())
            return Dispatcher.UIThread.InvokeAsync(() => Show(tipo, parametros, identifier));
        var visiveis = Carregados.Where(h => h.IsEffectivelyVisible).Reverse().ToList();
        var host = identifier != null ? visiveis.FirstOrDefault(h => h.Identifier == identifier)
            : visiveis.FirstOrDefault(h => string.IsNullOrEmpty(h.Identifier)) ?? visiveis.FirstOrDefault();
        return host?.Abrir(tipo, parametros ?? new()) ?? Task.FromResult<DialogResult?>(null);
    }

    Task<DialogResult?> Abrir(DialogType tipo, PopupConfigParams p)
    {
        Fechar(null);
        _resposta = new TaskCompletionSource<DialogResult?>();
        var botoes = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 20, HorizontalAlignment = HorizontalAlignment.Center };
        VButton Botao(string nome, string texto, DialogResult? resposta, double largura, double altura)
        {
            var botao = new VButton { Name = nome, VText = texto, Width = largura, Height = altura, VFontSize = p.ButtonTextFontSize, VCornerRadius = new(8),
                VNormalBackground = Destaque, VPressedBackground = Brushes.White, VNormalForeground = Brushes.Black, VPressedForeground = Brushes.Black };
            botao.Click += (_, _) => Fechar(resposta);
            return botao;
        }
        void Incluir(string nome, string texto, DialogResult resposta) => botoes.Children.Add(Botao(nome, texto, resposta, p.ButtonWidth, p.ButtonHeight));
        if (tipo == DialogType.Simple)
        {
            var confirmar = Botao("BotaoConfirmar", null, DialogResult.Yes, p.ButtonWidth, p.ButtonHeight);
            confirmar.VNormalIconOne = confirmar.VPressedIconOne = Geometry.Parse("M2,12 L5,9 L10,14 L19,5 L22,8 L10,20 Z");
            confirmar.VIconNormalForeground = confirmar.VIconPressedForeground = Brushes.Black;
            (confirmar.VIconOneWidth, confirmar.VIconOneHeight, confirmar.VIconOneMargin) = (p.ButtonOneImageWidth, p.ButtonOneImageHeight, p.ButtonOneImageMargin);
            botoes.Children.Add(confirmar);
        }
        else if (tipo == DialogType.PopupInformacao)
            Incluir("BotaoOk", "OK", DialogResult.Yes);
        else
        {
            Incluir("BotaoSim", p.YesButtonText ?? "Sim", DialogResult.Yes);
            Incluir("BotaoNao", p.NoButtonText ?? "Não", DialogResult.No);
            if (tipo == DialogType.Yes_No_Cancel)
                Incluir("BotaoCancelar", "Cancelar", DialogResult.Cancel);
        }
        var titulo = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
        titulo.Children.Add(new Path { Data = Geometry.Parse("F1 M12,0 A12,12 0 1 0 12,24 A12,12 0 1 0 12,0 Z M10.5,5 H13.5 V14 H10.5 Z M10.5,16 H13.5 V19 H10.5 Z"),
            Fill = p.TitleTextForeground, Stretch = Stretch.Uniform, Width = p.TitleImageWidth, Height = p.TitleImageHeight, Margin = p.TitleImageMargin });
        titulo.Children.Add(new TextBlock { Text = p.TitleText, FontSize = p.TitleTextFontSize, FontWeight = FontWeight.SemiBold, Foreground = p.TitleTextForeground,
            VerticalAlignment = VerticalAlignment.Center });
        var fechar = Botao("BotaoFechar", "X", null, 40, 40);
        fechar.HorizontalAlignment = HorizontalAlignment.Right;
        var texto = new TextBlock { Text = p.ContentText, FontSize = p.ContentTextFontSize, Foreground = p.ContentTextForeground, TextWrapping = TextWrapping.Wrap,
            TextAlignment = TextAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center, Margin = new(0, 10) };
        Grid.SetRow(texto, 1);
        Grid.SetRow(botoes, 2);
        Child = new Panel
        {
            Background = new SolidColorBrush(Colors.Black, 0.6),
            Children =
            {
                new Border { Width = p.BorderWidth, Height = p.BorderHeight, CornerRadius = p.BorderCornerRadius, Background = new SolidColorBrush(Color.Parse("#FF171717")),
                    BorderBrush = Destaque, BorderThickness = new(2), Padding = new(20), Child = new Grid { RowDefinitions = new("Auto,*,Auto"), Children = { titulo, fechar, texto, botoes } } }
            }
        };
        IsHitTestVisible = true;
        PseudoClasses.Set(":aberto", true);
        return _resposta.Task;
    }

    void Fechar(DialogResult? resposta)
    {
        var pendente = _resposta;
        if (pendente == null)
            return;
        _resposta = null;
        Child = null;
        IsHitTestVisible = false;
        PseudoClasses.Set(":aberto", false);
        pendente.TrySetResult(resposta);
    }

    // Showing, it takes the whole area it is given, even where it is aligned to the centre.
    protected override Size MeasureOverride(Size disponivel)
    {
        var desejado = base.MeasureOverride(disponivel);
        return Child == null ? desejado : new(double.IsInfinity(disponivel.Width) ? desejado.Width : disponivel.Width,
            double.IsInfinity(disponivel.Height) ? desejado.Height : disponivel.Height);
    }
}
