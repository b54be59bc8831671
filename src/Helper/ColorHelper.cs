/*
 * Finds Material Design swatches by case-insensitive group name, then picks the primary hue whose
 * name, with "Primary" removed, parses to the requested shade. GetMaterialColor returns that hue
 * as #AARRGGBB text, GetMaterialBrush returns it as a SolidColorBrush, and ApplyThemeColors writes
 * brushes for shades 50 to 900 into the application resources. Each lookup builds a new
 * SwatchesProvider, and nothing is cached between calls.
 */
using MaterialDesignColors;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace SkpThumbApp.Helper
{
    public static class ColorHelper
    {
        public static string GetMaterialColor(string colorName, int shade)
        {
            // 1. Swatch（色のグループ：Red, Blue, etc.）を検索
            var swatch = new SwatchesProvider().Swatches
                .FirstOrDefault(s => s.Name.Equals(colorName, System.StringComparison.OrdinalIgnoreCase));

            // Example: "teal" matches a swatch named "Teal"; its hue "Primary500" becomes "500",
            // parses to 500 and matches shade 500. Hue names that don't parse after the removal
            // are skipped.
            if (swatch != null)
            {
                // 2. その Swatch 内の PrimaryHues から指定の階調を検索
                // shade が "500" の場合、名前は "Primary500" になっています
                var targetHue = swatch.PrimaryHues
                    .FirstOrDefault(h => int.TryParse(h.Name.Replace("Primary", ""), out int val) && val == shade);

                if (targetHue != null)
                {
                    // Alpha is written first, so A=255, R=0, G=150, B=136 gives "#FF009688".
                    return ColorToHex(targetHue.Color);
                }
            }

            return "#000000"; // 見つからない場合はデフォルト色（黒）
        }

        // Color 構造体から 16進数文字列（#AARRGGBB）へ変換
        private static string ColorToHex(System.Windows.Media.Color color)
        {
            // A=透過度、R=赤、G=緑、B=青
            return $"#{color.A:X2}{color.R:X2}{color.G:X2}{color.B:X2}";
        }

        public static SolidColorBrush GetMaterialBrush(string colorName, int shade)
        {
            // Unlike GetMaterialColor, a blank name or any failed lookup here gives a Transparent
            // brush, not black.
            if (string.IsNullOrWhiteSpace(colorName))
                return new SolidColorBrush(System.Windows.Media.Colors.Transparent);

            // 1. SwatchesProvider から色グループ（Swatch）を特定
            // 例: "BlueGrey", "Teal", "Pink" など
            var swatch = new SwatchesProvider().Swatches
                .FirstOrDefault(s => string.Equals(s.Name, colorName, System.StringComparison.OrdinalIgnoreCase));

            if (swatch != null)
            {
                // 2. そのグループから指定された濃淡（shade）を特定
                var hue = swatch.PrimaryHues
                    .FirstOrDefault(h => int.TryParse(h.Name.Replace("Primary", ""), out int val) && val == shade);

                if (hue != null)
                {
                    return new SolidColorBrush(hue.Color);
                }
            }

            return new SolidColorBrush(System.Windows.Media.Colors.Transparent);
        }

        public static void ApplyThemeColors(string primaryColorName)
        {
            if (string.IsNullOrWhiteSpace(primaryColorName))
                primaryColorName = "Blue"; // デフォルト

            // Application.Current must be set when this runs; existing entries under these ten
            // keys are overwritten, and a shade missing from the swatch is stored as a Transparent
            // brush.
            var res = Application.Current.Resources;

            // Each call looks its swatch up anew, so this does ten lookups.
            res["Primary50Brush"] = GetMaterialBrush(primaryColorName, 50);
            res["Primary100Brush"] = GetMaterialBrush(primaryColorName, 100);
            res["Primary200Brush"] = GetMaterialBrush(primaryColorName, 200);
            res["Primary300Brush"] = GetMaterialBrush(primaryColorName, 300);
            res["Primary400Brush"] = GetMaterialBrush(primaryColorName, 400);
            res["Primary500Brush"] = GetMaterialBrush(primaryColorName, 500);
            res["Primary600Brush"] = GetMaterialBrush(primaryColorName, 600);
            res["Primary700Brush"] = GetMaterialBrush(primaryColorName, 700);
            res["Primary800Brush"] = GetMaterialBrush(primaryColorName, 800);
            res["Primary900Brush"] = GetMaterialBrush(primaryColorName, 900);
        }
    }
}
