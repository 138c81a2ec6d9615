// Stand-in for the maker's control library (Solribex.Apresentacao.Avalonia): what a dialog of DialogHost.Show looks like.
using Avalonia;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;

public class PopupConfigParams
{
    public string TitleText { get; set; }
    public string ContentText { get; set; }
    public IBrush TitleTextForeground { get; set; } = Brushes.White;
    public IBrush ContentTextForeground { get; set; } = Brushes.White;
    public double TitleTextFontSize { get; set; } = 28;
    public double ContentTextFontSize { get; set; } = 22;
    public double ButtonTextFontSize { get; set; } = 22;
    public double ButtonWidth { get; set; } = 130;
    public double ButtonHeight { get; set; } = 50;
    public double BorderWidth { get; set; } = 500;
    public double BorderHeight { get; set; } = 250;
    public CornerRadius BorderCornerRadius { get; set; } = new(15);
    public string YesButtonText { get; set; }
    public string NoButtonText { get; set; }
    public double TitleImageWidth { get; set; } = 30;
    public double TitleImageHeight { get; set; } = 30;
    public double ButtonOneImageWidth { get; set; } = 36;
    public double ButtonOneImageHeight { get; set; } = 36;
    public Thickness TitleImageMargin { get; set; } = new(0, 0, 10, 0);
    public Thickness ButtonOneImageMargin { get; set; }
}
