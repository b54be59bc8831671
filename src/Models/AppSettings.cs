/*
 * Holds observable user settings for theme, color group name, window position, size and state, and
 * a last path. The toolkit's source generator turns each field into a change-notifying property,
 * and the defaults shown apply until other values are assigned.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Windows;

namespace SkpThumbApp.Models
{
    public partial class AppSettings : ObservableObject
    {

        // テーマ/色 : String
        [ObservableProperty]
        private string _MyBaseTheme = "Light";

        [ObservableProperty]
        private string _MyThemeColor = "BlueGrey";

        // Left, Top, Width, Height : Double
        [ObservableProperty]
        private double _WindowLeft = 10;

        [ObservableProperty]
        private double _WindowTop = 10;

        [ObservableProperty]
        private double _WindowWidth = 1400;

        [ObservableProperty]
        private double _WindowHeight = 900;

        // State : WindowState  - enum
        [ObservableProperty]
        private WindowState _WindowState;

        // LastedPath : String
        [ObservableProperty]
        private string _LastedPath;

    }
}
