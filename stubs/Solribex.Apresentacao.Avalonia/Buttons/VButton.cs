// Stand-in for the maker's control library (Solribex.Apresentacao.Avalonia): a button drawing its icon, image and text, switched to the pressed values while pressed (Tema.axaml).
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

public class VButton : Button
{
    static StyledProperty<T> R<T>(string nome, T padrao = default) => AvaloniaProperty.Register<VButton, T>(nome, padrao);

    public static readonly StyledProperty<CornerRadius>
        VCornerRadiusProperty = R<CornerRadius>("VCornerRadius");
    public static readonly StyledProperty<double>
        VFontSizeProperty = R("VFontSize", 20d),
        VIconOneWidthProperty = R("VIconOneWidth", double.NaN),
        VIconOneHeightProperty = R("VIconOneHeight", double.NaN),
        VImageOneWidthProperty = R("VImageOneWidth", double.NaN),
        VImageOneHeightProperty = R("VImageOneHeight", double.NaN);
    public static readonly StyledProperty<string>
        VTextProperty = R<string>("VText");
    public static readonly StyledProperty<HorizontalAlignment>
        VTextHorizontalAlignmentProperty = R("VTextHorizontalAlignment", HorizontalAlignment.Center),
        VImageOneHorizontalAlignmentProperty = R("VImageOneHorizontalAlignment", HorizontalAlignment.Center);
    public static readonly StyledProperty<VerticalAlignment>
        VTextVerticalAlignmentProperty = R("VTextVerticalAlignment", VerticalAlignment.Center);
    public static readonly StyledProperty<Thickness>
        VTextMarginProperty = R<Thickness>("VTextMargin"),
        VIconOneMarginProperty = R<Thickness>("VIconOneMargin"),
        VImageOneMarginProperty = R<Thickness>("VImageOneMargin");
    public static readonly StyledProperty<IBrush>
        VNormalBackgroundProperty = R<IBrush>("VNormalBackground", Brushes.Transparent),
        VPressedBackgroundProperty = R<IBrush>("VPressedBackground", Brushes.Transparent),
        VNormalForegroundProperty = R<IBrush>("VNormalForeground", Brushes.White),
        VPressedForegroundProperty = R<IBrush>("VPressedForeground", Brushes.White),
        VNormalBorderBrushProperty = R<IBrush>("VNormalBorderBrush"),
        VIconNormalForegroundProperty = R<IBrush>("VIconNormalForeground", Brushes.White),
        VIconPressedForegroundProperty = R<IBrush>("VIconPressedForeground", Brushes.White);
    public static readonly StyledProperty<Geometry>
        VNormalIconOneProperty = R<Geometry>("VNormalIconOne"),
        VPressedIconOneProperty = R<Geometry>("VPressedIconOne");
    public static readonly StyledProperty<IImage>
        VNormalImageOneProperty = R<IImage>("VNormalImageOne"),
        VPressedImageOneProperty = R<IImage>("VPressedImageOne");

    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }
    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }
    public string VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }
    public HorizontalAlignment VTextHorizontalAlignment { get => GetValue(VTextHorizontalAlignmentProperty); set => SetValue(VTextHorizontalAlignmentProperty, value); }
    public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }
    public Thickness VTextMargin { get => GetValue(VTextMarginProperty); set => SetValue(VTextMarginProperty, value); }
    public IBrush VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }
    public IBrush VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }
    public IBrush VNormalForeground { get => GetValue(VNormalForegroundProperty); set => SetValue(VNormalForegroundProperty, value); }
    public IBrush VPressedForeground { get => GetValue(VPressedForegroundProperty); set => SetValue(VPressedForegroundProperty, value); }
    public IBrush VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }
    public Geometry VNormalIconOne { get => GetValue(VNormalIconOneProperty); set => SetValue(VNormalIconOneProperty, value); }
    public Geometry VPressedIconOne { get => GetValue(VPressedIconOneProperty); set => SetValue(VPressedIconOneProperty, value); }
    public IBrush VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }
    public IBrush VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }
    public double VIconOneWidth { get => GetValue(VIconOneWidthProperty); set => SetValue(VIconOneWidthProperty, value); }
    public double VIconOneHeight { get => GetValue(VIconOneHeightProperty); set => SetValue(VIconOneHeightProperty, value); }
    public Thickness VIconOneMargin { get => GetValue(VIconOneMarginProperty); set => SetValue(VIconOneMarginProperty, value); }
    public IImage VNormalImageOne { get => GetValue(VNormalImageOneProperty); set => SetValue(VNormalImageOneProperty, value); }
    public IImage VPressedImageOne { get => GetValue(VPressedImageOneProperty); set => SetValue(VPressedImageOneProperty, value); }
    public double VImageOneWidth { get => GetValue(VImageOneWidthProperty); set => SetValue(VImageOneWidthProperty, value); }
    public double VImageOneHeight { get => GetValue(VImageOneHeightProperty); set => SetValue(VImageOneHeightProperty, value); }
    public Thickness VImageOneMargin { get => GetValue(VImageOneMarginProperty); set => SetValue(VImageOneMarginProperty, value); }
    public HorizontalAlignment VImageOneHorizontalAlignment { get => GetValue(VImageOneHorizontalAlignmentProperty); set => SetValue(VImageOneHorizontalAlignmentProperty, value); }
}
