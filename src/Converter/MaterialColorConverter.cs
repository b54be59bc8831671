/*
 * Turns a Material Design color group name plus an integer shade, passed as the binding parameter,
 * into a WPF Color by asking ColorHelper for hex text and parsing it back; missing input or
 * unparsable text gives Transparent.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using SkpThumbApp.Helper; // SkpThumbApp.Helper 名前空間を参照

namespace SkpThumbApp.Converter
{
    public class MaterialColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter must parse as an integer such as "500"; a non-string value or a null
            // parameter falls straight through to Transparent.
            if (value is string colorName && parameter != null && int.TryParse(parameter.ToString(), out int shade))
            {
                // An unknown name or shade comes back as "#000000", so it ends as black rather
                // than Transparent.
                string hexColor = ColorHelper.GetMaterialColor(colorName, shade);

                try
                {
                    // パースできれば Color 構造体、できなければ Transparent を返す
                    return (Color)ColorConverter.ConvertFromString(hexColor);
                }
                catch
                {
                    // フォーマットエラー時は Transparent
                    return Colors.Transparent;
                }
            }
            // 引数不足などの場合も Transparent
            return Colors.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }
}
