/*
 * Root view model that holds the shared settings and a static Instance that App reads on exit. It
 * also seeds the folder tree with one node per logical drive, each given a dummy child so the tree
 * shows an expander before any subfolders are read.
 */
using SkpThumbApp.Models;
using System.Collections.ObjectModel;
using System.IO;

namespace SkpThumbApp.ViewModels
{
    public class MainViewModel
    {
        public static MainViewModel Instance { get; private set; }

        public AppSettings Settings { get; }

        public ObservableCollection<FolderItemViewModel> Folders { get; } = new ObservableCollection<FolderItemViewModel>();

        public MainViewModel(AppSettings settings)
        {
            // Each construction replaces Instance, so App saves the settings of the most recently
            // created view model.
            Instance = this;
            Settings = settings;

            // ドライブごとのルート。プレースホルダーを1つ持たせ、展開時に読み込む
            foreach (var drive in Directory.GetLogicalDrives())
            {
                var node = new FolderItemViewModel { Name = drive, FullPath = drive };
                node.Items.Add(new FolderItemViewModel { Name = "Loading...", IsDummy = true });
                Folders.Add(node);
            }
        }

        public void OnFolderSelected(string path)
        {
            // The path is only stored here; it reaches disk when App saves the settings on exit.
            Settings.LastedPath = path;
        }
    }
}
