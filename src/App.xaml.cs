/*
 * Loads settings from a JSON file under local app data at startup, or uses defaults when the file
 * is absent, then applies the theme color and shows the main window bound to a MainViewModel
 * holding those settings. On exit it writes the settings back through MainViewModel.Instance, so
 * that view model must have been constructed during startup.
 */
using SkpThumbApp.Helper;
using SkpThumbApp.Models;
using SkpThumbApp.ViewModels;
using System;
using System.IO;
using System.Text.Json;
using System.Windows;

namespace SkpThumbApp
{
    public partial class App : Application
    {
        // 設定ファイル : %LocalAppData%\SkpThumbApp\settings.json
        private static readonly string SettingsPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SkpThumbApp", "settings.json");

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var settings = File.Exists(SettingsPath)
                ? JsonSerializer.Deserialize<AppSettings>(File.ReadAllText(SettingsPath))
                : new AppSettings();

            ColorHelper.ApplyThemeColors(settings.MyThemeColor);

            new MainWindow { DataContext = new MainViewModel(settings) }.Show();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            // The folder may not exist on first run; creating it first keeps the write from
            // failing.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsPath));
            // Saves whatever the view model changed during the session, such as the last selected
            // path.
            File.WriteAllText(SettingsPath, JsonSerializer.Serialize(MainViewModel.Instance.Settings));
            base.OnExit(e);
        }
    }
}
