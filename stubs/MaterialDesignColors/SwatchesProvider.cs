// Stand-in for the MaterialDesignColors package, which the NuGet registry here does not serve.
// It holds only the members SkpThumbApp calls; the swatches are read from the Material primary
// palette in material-palette.txt, embedded in this assembly.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Media;

namespace MaterialDesignColors
{
    public class Hue
    {
        public Hue(string name, Color color)
        {
            Name = name;
            Color = color;
        }

        public string Name { get; }
        public Color Color { get; }
    }

    public class Swatch
    {
        public Swatch(string name, IEnumerable<Hue> primaryHues)
        {
            Name = name;
            PrimaryHues = primaryHues;
        }

        public string Name { get; }
        public IEnumerable<Hue> PrimaryHues { get; }
    }

    public class SwatchesProvider
    {
        private static readonly int[] Shades = { 50, 100, 200, 300, 400, 500, 600, 700, 800, 900 };

        // The palette is read once; every provider hands out the same swatches.
        private static readonly List<Swatch> Palette = ReadPalette();

        public IEnumerable<Swatch> Swatches => Palette;

        private static List<Swatch> ReadPalette()
        {
            // Each palette line: the swatch name, then the hex RGB of the ten shades.
            using var reader = new StreamReader(typeof(SwatchesProvider).Assembly.GetManifestResourceStream("material-palette.txt"));
            return reader.ReadToEnd().Split('\n')
                .Where(line => !line.StartsWith("#"))
                .Select(line => line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries | System.StringSplitOptions.TrimEntries))
                .Where(fields => fields.Length == Shades.Length + 1)
                .Select(fields => new Swatch(fields[0], Shades.Select((shade, i) => new Hue("Primary" + shade, ToColor(fields[i + 1]))).ToList()))
                .ToList();
        }

        private static Color ToColor(string hex)
        {
            int rgb = int.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return Color.FromRgb((byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb);
        }
    }
}
