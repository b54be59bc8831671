/*
 * Tests how FolderItemViewModel loads folders lazily, using a real temporary directory that each
 * test instance creates and Dispose deletes recursively. Nodes start with one dummy child, as
 * drive nodes do in MainViewModel. Setting IsExpanded should replace the dummy with the
 * subfolders, each holding its own dummy, should load only on the first expansion, and should give
 * an empty list for a missing path.
 */
using SkpThumbApp.ViewModels;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace SkpThumbApp.Tests
{
    public class FolderItemViewModelTests : IDisposable
    {
        private readonly string _root = Directory.CreateTempSubdirectory("SkpThumbApp.Tests").FullName;

        public void Dispose() => Directory.Delete(_root, true);

        private FolderItemViewModel NodeWithPlaceholder(string path)
        {
            var node = new FolderItemViewModel { Name = Path.GetFileName(path), FullPath = path };
            node.Items.Add(new FolderItemViewModel { Name = "Loading...", IsDummy = true });
            return node;
        }

        [Fact]
        public void ExpandingLoadsSubfoldersOnceAndKeepsThemAfterCollapse()
        {
            Directory.CreateDirectory(Path.Combine(_root, "a"));
            Directory.CreateDirectory(Path.Combine(_root, "b"));
            var node = NodeWithPlaceholder(_root);

            node.IsExpanded = true;

            // The names are sorted because the order in which directories are listed is not fixed.
            Assert.Equal(new[] { "a", "b" }, node.Items.Select(i => i.Name).OrderBy(n => n));
            Assert.All(node.Items, child =>
            {
                Assert.Equal(Path.Combine(_root, child.Name), child.FullPath);
                Assert.True(Assert.Single(child.Items).IsDummy);
            });

            node.IsExpanded = false;
            Directory.CreateDirectory(Path.Combine(_root, "c"));
            node.IsExpanded = true;

            // Folder "c" was created after the first load, so the count staying at 2 shows that a
            // second expansion does not reload.
            Assert.Equal(2, node.Items.Count);
        }

        [Fact]
        public void VanishedFolderExpandsToNoChildren()
        {
            // This path is never created, so the expansion reads a folder that does not exist.
            var node = NodeWithPlaceholder(Path.Combine(_root, "gone"));

            node.IsExpanded = true;

            Assert.Empty(node.Items);
        }
    }
}
