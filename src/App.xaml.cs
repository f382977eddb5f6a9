using System.IO;
using System.Windows;
using beautiful_flower.module;

namespace beautiful_flower
{
    public partial class App : Application
    {
        public App()
        {
            // Bitmaps load from paths relative to the working directory (assets/...), so it is
            // the program's own folder even when the program is started from an image file.
            Directory.SetCurrentDirectory(Module_.getRootDirPath());
        }
    }
}
