using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using beautiful_flower.module;

namespace beautiful_flower.widget
{
    /// <summary>
    /// The facts of a file in the thumbnail grid beside a large preview of it.
    /// </summary>
    class ThumbnailInformation : ImageInformation
    {
        /// <summary>
        /// Shows the file under the grid's cursor.
        /// </summary>
        public ThumbnailInformation(MainWindow mw) : this(mw.getThumbnailPanel().getFocusThumbnailPath(), mw.getThumbnailPanel().isBreakFile() ? null : Module_.getLargeThumbnail(mw.getThumbnailPanel().getFocusThumbnailPath()))
        {
        }

        public ThumbnailInformation(MainWindow mw, string path) : this(path, Module_.getLargeThumbnail(path))
        {
        }

        /// <summary>
        /// A broken file has no preview, and no pixel size either.
        /// </summary>
        private ThumbnailInformation(string path, BitmapImage preview) : base(path, preview != null)
        {
            if(preview == null)return;

            Image image = new Image();
            image.Source = preview;
            image.MaxWidth = 400;
            image.MaxHeight = 400;
            image.Margin = new Thickness(10);
            this.Children.Insert(0, image);
        }
    }
}
