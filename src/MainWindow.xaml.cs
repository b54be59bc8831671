/*
 * Code-behind for the main window; it only loads the XAML-defined layout.
 */
using System.Windows;

namespace SkpThumbApp
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
