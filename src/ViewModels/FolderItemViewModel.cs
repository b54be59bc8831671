/*
 * Represents one node of a lazily loaded folder tree. A node that hasn't been opened yet holds a
 * single dummy child, so the tree can show it as expandable. Expanding a node whose only child is
 * that dummy replaces it with real subfolder nodes, and each of those gets its own dummy.
 * Selecting a node whose path is an existing directory reports that path to the shared
 * MainViewModel instance, if there is one.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Collections.ObjectModel;
using System.IO;

namespace SkpThumbApp.ViewModels
{
    public partial class FolderItemViewModel : ObservableObject
    {
        public string Name { get; set; } = "";
        public string FullPath { get; set; } = "";
        public bool IsDummy { get; set; } = false;

        public ObservableCollection<FolderItemViewModel> Items { get; } = new ObservableCollection<FolderItemViewModel>();

        [ObservableProperty]
        private bool _isExpanded;

        [ObservableProperty]
        private bool _isSelected;

        [ObservableProperty]
        private string _iconKind = "Folder";

        partial void OnIsExpandedChanged(bool value)
        {
            // Loading happens at most once, because afterwards the dummy is gone; collapsing and
            // re-expanding does not reload, and a folder with no subfolders stays empty.
            if (value && Items.Count == 1 && Items[0].IsDummy)
            {
                LoadSubFolders();
            }
        }

        partial void OnIsSelectedChanged(bool value)
        {
            if (value && !string.IsNullOrEmpty(FullPath) && Directory.Exists(FullPath))
            {
                MainViewModel.Instance?.OnFolderSelected(FullPath);
            }
        }

        public void LoadSubFolders()
        {
            Items.Clear();
            // Clearing comes first, so a path that no longer exists leaves the node with no
            // children at all.
            if (!Directory.Exists(FullPath)) return;

            DirectoryInfo[] subDirs = Array.Empty<DirectoryInfo>();

            try
            {
                subDirs = new DirectoryInfo(FullPath).GetDirectories();
            }
            catch { /* アクセス拒否などは無視 */ }

            foreach (var dir in subDirs)
            {
                var node = new FolderItemViewModel
                {
                    Name = dir.Name,
                    FullPath = dir.FullName,
                    IconKind = "Folder"
                };

                node.Items.Add(new FolderItemViewModel
                {
                    Name = "Loading...",
                    IsDummy = true
                });

                Items.Add(node);
            }
        }
    }
}
