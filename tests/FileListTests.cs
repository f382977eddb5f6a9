/*
 * Exercises Module_.getImageFileList on a new random folder under the temp path. It checks which
 * extensions are listed and the four sort conditions 0 to 3 (name, created, updated, accessed),
 * each stored through ConfigManager before the list is read. Each test has its own folder, which
 * Dispose deletes with its contents. Dispose also sets the sort condition back to 0, so later
 * tests start in name order. The tests also cover isFile and isExtention for the command-line
 * path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using beautiful_flower.module;
using beautiful_flower.system;
using Xunit;

// The settings are global, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace beautiful_flower.Tests
{
    /// <summary>
    /// The folder listing behind next/previous, the thumbnail grid and the sort menu.
    /// </summary>
    public class FileListTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own random folder.
        /// </summary>
        private string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public FileListTests()
        {
            Directory.CreateDirectory(this.dir);
        }

        public void Dispose()
        {
            new ConfigManager().setSortCondition(0);
            Directory.Delete(this.dir, true);
        }

        private string file(string name)
        {
            string path = Path.Combine(this.dir, name);
            // The files stay empty, because these tests need only names and file times.
            File.WriteAllText(path, "");
            return path;
        }

        // The sort menu's buttons store the condition, then the list is built again.
        private List<string> names(int condition)
        {
            new ConfigManager().setSortCondition(condition);
            // Only the file names are compared, so the random folder part of each path does not
            // matter.
            return Module_.getImageFileList(this.dir).Select(Path.GetFileName).ToList();
        }

        [Fact]
        public void NameOrderListsOnlyTheSevenImageExtensionsInAnyCase()
        {
            foreach(string name in new[] { "g.ico", "b.JPG", "a.png", "c.Jpeg", "f.bmp", "e.TIF", "d.gif", "h.txt", "i.tiff", "j" })
            {
                this.file(name);
            }

            // Names sort by letter whatever the extension's case. h.txt, the bare j and also
            // i.tiff are left out, although .tif is listed.
            Assert.Equal(new[] { "a.png", "b.JPG", "c.Jpeg", "d.gif", "e.TIF", "f.bmp", "g.ico" }, this.names(0));
        }

        [Fact]
        public void CreatedOrderIsNewestFirst()
        {
            // A creation date cannot be set here, so the files are made one after another.
            foreach(string name in new[] { "a.png", "b.png", "c.png" })
            {
                this.file(name);
                // The 30 ms pause keeps each creation time distinct, which fixes the expected
                // order.
                Thread.Sleep(30);
            }

            Assert.Equal(new[] { "c.png", "b.png", "a.png" }, this.names(1));
        }

        [Fact]
        public void UpdatedOrderIsNewestFirst()
        {
            File.SetLastWriteTime(this.file("a.png"), new DateTime(2020, 1, 1));
            File.SetLastWriteTime(this.file("b.png"), new DateTime(2022, 1, 1));
            File.SetLastWriteTime(this.file("c.png"), new DateTime(2021, 1, 1));

            Assert.Equal(new[] { "b.png", "c.png", "a.png" }, this.names(2));
        }

        [Fact]
        public void AccessedOrderIsNewestFirstAndAShownFileComesToTheFront()
        {
            string a = this.file("a.png");
            File.SetLastAccessTime(a, new DateTime(2020, 1, 1));
            File.SetLastAccessTime(this.file("b.png"), new DateTime(2022, 1, 1));
            File.SetLastAccessTime(this.file("c.png"), new DateTime(2021, 1, 1));

            // With the times as set, the order is 2022, 2021, 2020.
            Assert.Equal(new[] { "b.png", "c.png", "a.png" }, this.names(3));

            // The image view marks each file it shows.
            Module_.setLastAccessTime(a);

            // After setLastAccessTime, a is expected to come first, ahead of the 2022 file.
            Assert.Equal(new[] { "a.png", "b.png", "c.png" }, this.names(3));
        }

        [Fact]
        public void AMissingFolderGivesAnEmptyList()
        {
            Assert.Empty(Module_.getImageFileList(Path.Combine(this.dir, "missing")));
        }

        [Fact]
        public void TheCommandLineFileMustExistAndBeAnImage()
        {
            // Null, empty and missing paths all give false.
            Assert.False(Module_.isFile(null));
            Assert.False(Module_.isFile(""));
            Assert.False(Module_.isFile(Path.Combine(this.dir, "missing.png")));
            Assert.True(Module_.isFile(this.file("a.png")));

            // Here the path does not exist, and the extension matches whatever its case.
            Assert.True(Module_.isExtention("/pictures/a.JPEG"));
            Assert.False(Module_.isExtention("/pictures/a.txt"));
        }
    }
}
