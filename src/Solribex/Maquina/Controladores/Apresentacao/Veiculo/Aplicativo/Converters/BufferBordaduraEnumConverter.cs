/*
 * Avalonia value converter that returns true when a BufferBordadura enum value's name equals the
 * string binding parameter, and false otherwise.
 */
using Avalonia.Data;
using Avalonia.Data.Converters;
using System;
using System.Globalization;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.Converters
{
    // Converter para comparar o valor de BufferBordadura com o parâmetro informado
    public class BufferBordaduraEnumConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // If the parameter is not a string or the value is not this enum, the result is null
            // rather than false.
            if (parameter is not string param ||
                value is not ModeloAplicacao.Veiculo.Enums.BufferBordadura bufferEnum)
                return null;

            return bufferEnum.ToString() == param;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Hands the incoming value back unchanged, with no conversion to the enum.
            return value;
        }
    }
}
