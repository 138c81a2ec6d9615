// Stand-in for the maker's control library (Solribex.Apresentacao.Avalonia): a SplitView whose toggle button sits at the pane's outer edge (Tema.axaml).
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

/// <summary>IsPaneOpen, Pane, OpenPaneLength, CompactPaneLength, DisplayMode and PanePlacement (Left, Right) are the SplitView's; the empty content lets clicks through.</summary>
public class ButtonListExpander : SplitView
{
    static StyledProperty<T> R<T>(string nome, T padrao = default) => AvaloniaProperty.Register<ButtonListExpander, T>(nome, padrao);

    public static readonly StyledProperty<double>
        VButtonWidthProperty = R("VButtonWidth", 60d),
        VButtonHeightProperty = R("VButtonHeight", 60d),
        VButtonIconWidthProperty = R("VButtonIconWidth", double.NaN),
        VButtonIconHeightProperty = R("VButtonIconHeight", double.NaN);
    public static readonly StyledProperty<HorizontalAlignment>
        VButtonHorizontalAlignmentProperty = R("VButtonHorizontalAlignment", HorizontalAlignment.Left);
    public static readonly StyledProperty<Geometry>
        VButtonIconProperty = R<Geometry>("VButtonIcon"),
        VButtonIconOpenedProperty = R<Geometry>("VButtonIconOpened");
    public static readonly StyledProperty<IBrush>
        VButtonIconForegroundProperty = R<IBrush>("VButtonIconForeground", Brushes.White),
        VButtonIconForegroundOpenedProperty = R<IBrush>("VButtonIconForegroundOpened", Brushes.White),
        VButtonNormalBackgroundProperty = R<IBrush>("VButtonNormalBackground", Brushes.Transparent),
        VButtonPointeroverBackgroundProperty = R<IBrush>("VButtonPointeroverBackground", Brushes.Transparent),
        VButtonPressedBackgroundProperty = R<IBrush>("VButtonPressedBackground", Brushes.Transparent);

    public double VButtonWidth { get => GetValue(VButtonWidthProperty); set => SetValue(VButtonWidthProperty, value); }
    public double VButtonHeight { get => GetValue(VButtonHeightProperty); set => SetValue(VButtonHeightProperty, value); }
    public HorizontalAlignment VButtonHorizontalAlignment { get => GetValue(VButtonHorizontalAlignmentProperty); set => SetValue(VButtonHorizontalAlignmentProperty, value); }
    public Geometry VButtonIcon { get => GetValue(VButtonIconProperty); set => SetValue(VButtonIconProperty, value); }
    public Geometry VButtonIconOpened { get => GetValue(VButtonIconOpenedProperty); set => SetValue(VButtonIconOpenedProperty, value); }
    public IBrush VButtonIconForeground { get => GetValue(VButtonIconForegroundProperty); set => SetValue(VButtonIconForegroundProperty, value); }
    public IBrush VButtonIconForegroundOpened { get => GetValue(VButtonIconForegroundOpenedProperty); set => SetValue(VButtonIconForegroundOpenedProperty, value); }
    public double VButtonIconWidth { get => GetValue(VButtonIconWidthProperty); set => SetValue(VButtonIconWidthProperty, value); }
    public double VButtonIconHeight { get => GetValue(VButtonIconHeightProperty); set => SetValue(VButtonIconHeightProperty, value); }
    public IBrush VButtonNormalBackground { get => GetValue(VButtonNormalBackgroundProperty); set => SetValue(VButtonNormalBackgroundProperty, value); }
    public IBrush VButtonPointeroverBackground { get => GetValue(VButtonPointeroverBackgroundProperty); set => SetValue(VButtonPointeroverBackgroundProperty, value); }
    public IBrush VButtonPressedBackground { get => GetValue(VButtonPressedBackgroundProperty); set => SetValue(VButtonPressedBackgroundProperty, value); }
}
