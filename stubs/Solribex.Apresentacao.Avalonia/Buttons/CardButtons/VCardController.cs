// Stand-in for the maker's control library (Solribex.Apresentacao.Avalonia): a tall card button, icon or image above and text below (Tema.axaml).
using Avalonia;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons.CardButtons;

public class VCardController : VButton
{
    static StyledProperty<T> R<T>(string nome, T padrao = default) => AvaloniaProperty.Register<VCardController, T>(nome, padrao);

    public static readonly StyledProperty<Geometry>
        VNormalIconProperty = R<Geometry>("VNormalIcon"),
        VPressedIconProperty = R<Geometry>("VPressedIcon");
    public static readonly StyledProperty<IBrush>
        VNormalTextColorProperty = R<IBrush>("VNormalTextColor", Brushes.White),
        VPressedTextColorProperty = R<IBrush>("VPressedTextColor", Brushes.White);
    public static readonly StyledProperty<IImage>
        VNormalImageProperty = R<IImage>("VNormalImage"),
        VPressedImageProperty = R<IImage>("VPressedImage");
    public static readonly StyledProperty<double>
        VImageWidthProperty = R("VImageWidth", double.NaN),
        VImageHeightProperty = R("VImageHeight", double.NaN);

    public Geometry VNormalIcon { get => GetValue(VNormalIconProperty); set => SetValue(VNormalIconProperty, value); }
    public Geometry VPressedIcon { get => GetValue(VPressedIconProperty); set => SetValue(VPressedIconProperty, value); }
    public IBrush VNormalTextColor { get => GetValue(VNormalTextColorProperty); set => SetValue(VNormalTextColorProperty, value); }
    public IBrush VPressedTextColor { get => GetValue(VPressedTextColorProperty); set => SetValue(VPressedTextColorProperty, value); }
    public IImage VNormalImage { get => GetValue(VNormalImageProperty); set => SetValue(VNormalImageProperty, value); }
    public IImage VPressedImage { get => GetValue(VPressedImageProperty); set => SetValue(VPressedImageProperty, value); }
    public double VImageWidth { get => GetValue(VImageWidthProperty); set => SetValue(VImageWidthProperty, value); }
    public double VImageHeight { get => GetValue(VImageHeightProperty); set => SetValue(VImageHeightProperty, value); }
}
