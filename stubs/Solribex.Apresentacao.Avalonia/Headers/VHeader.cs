// Stand-in for the maker's control library (Solribex.Apresentacao.Avalonia): the top status bar, logo button on the left and its text beside it (Tema.axaml).
using Avalonia;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Headers;

public class VHeader : TemplatedControl
{
    static StyledProperty<T> R<T>(string nome, T padrao = default) => AvaloniaProperty.Register<VHeader, T>(nome, padrao);

    public static readonly StyledProperty<double>
        VHeaderHeightProperty = R("VHeaderHeight", 64d),
        VTextsFontSizeProperty = R("VTextsFontSize", 24d),
        VTextsWidthProperty = R("VTextsWidth", double.NaN),
        VIconsPartWidthProperty = R("VIconsPartWidth", double.NaN),
        VButtonSolribexHeightProperty = R("VButtonSolribexHeight", 50d);
    public static readonly StyledProperty<IBrush>
        VHeaderBackgroundProperty = R<IBrush>("VHeaderBackground", Brushes.Black),
        VFirstTextForegroundProperty = R<IBrush>("VFirstTextForeground", Brushes.White),
        VTextsForegroundProperty = R<IBrush>("VTextsForeground", Brushes.White),
        VButtonIconTwoForegroundProperty = R<IBrush>("VButtonIconTwoForeground", Brushes.White),
        VButtonNormalBackgroundProperty = R<IBrush>("VButtonNormalBackground", Brushes.Transparent),
        VButtonPressedBackgroundProperty = R<IBrush>("VButtonPressedBackground", Brushes.Transparent);
    public static readonly StyledProperty<string>
        VFirstTextProperty = R<string>("VFirstText");
    public static readonly StyledProperty<bool>
        VIsFirstTextVisibleProperty = R("VIsFirstTextVisible", true),
        VIsSecondTextVisibleProperty = R("VIsSecondTextVisible", true);
    public static readonly StyledProperty<Geometry>
        VButtonIconTwoProperty = R<Geometry>("VButtonIconTwo");
    public static readonly StyledProperty<VerticalAlignment>
        VButtonIconOneVerticalAlignmentProperty = R("VButtonIconOneVerticalAlignment", VerticalAlignment.Center);

    public double VHeaderHeight { get => GetValue(VHeaderHeightProperty); set => SetValue(VHeaderHeightProperty, value); }
    public IBrush VHeaderBackground { get => GetValue(VHeaderBackgroundProperty); set => SetValue(VHeaderBackgroundProperty, value); }
    public string VFirstText { get => GetValue(VFirstTextProperty); set => SetValue(VFirstTextProperty, value); }
    public IBrush VFirstTextForeground { get => GetValue(VFirstTextForegroundProperty); set => SetValue(VFirstTextForegroundProperty, value); }
    public bool VIsFirstTextVisible { get => GetValue(VIsFirstTextVisibleProperty); set => SetValue(VIsFirstTextVisibleProperty, value); }
    public bool VIsSecondTextVisible { get => GetValue(VIsSecondTextVisibleProperty); set => SetValue(VIsSecondTextVisibleProperty, value); }
    public double VTextsFontSize { get => GetValue(VTextsFontSizeProperty); set => SetValue(VTextsFontSizeProperty, value); }
    public IBrush VTextsForeground { get => GetValue(VTextsForegroundProperty); set => SetValue(VTextsForegroundProperty, value); }
    public double VTextsWidth { get => GetValue(VTextsWidthProperty); set => SetValue(VTextsWidthProperty, value); }
    public double VIconsPartWidth { get => GetValue(VIconsPartWidthProperty); set => SetValue(VIconsPartWidthProperty, value); }
    public Geometry VButtonIconTwo { get => GetValue(VButtonIconTwoProperty); set => SetValue(VButtonIconTwoProperty, value); }
    public IBrush VButtonIconTwoForeground { get => GetValue(VButtonIconTwoForegroundProperty); set => SetValue(VButtonIconTwoForegroundProperty, value); }
    public VerticalAlignment VButtonIconOneVerticalAlignment { get => GetValue(VButtonIconOneVerticalAlignmentProperty); set => SetValue(VButtonIconOneVerticalAlignmentProperty, value); }
    public IBrush VButtonNormalBackground { get => GetValue(VButtonNormalBackgroundProperty); set => SetValue(VButtonNormalBackgroundProperty, value); }
    public IBrush VButtonPressedBackground { get => GetValue(VButtonPressedBackgroundProperty); set => SetValue(VButtonPressedBackgroundProperty, value); }
    public double VButtonSolribexHeight { get => GetValue(VButtonSolribexHeightProperty); set => SetValue(VButtonSolribexHeightProperty, value); }
}
