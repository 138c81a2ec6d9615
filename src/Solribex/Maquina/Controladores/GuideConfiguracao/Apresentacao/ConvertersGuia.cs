using Avalonia.Data.Converters;
using Avalonia.Media.Imaging;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao;

public static class ConvertersGuia
{
    /// <summary>Os bytes de um ícone (PNG) como imagem.</summary>
    public static readonly IValueConverter MemoryStreamToBitmapConverter =
        new FuncValueConverter<byte[], Bitmap>(bytes => bytes is null ? null : new Bitmap(new MemoryStream(bytes)));
}
