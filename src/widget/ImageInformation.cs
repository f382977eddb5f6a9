using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace beautiful_flower.widget
{
    /// <summary>
    /// A panel over the image with the facts of one file.
    /// </summary>
    class ImageInformation : StackPanel
    {
        public ImageInformation(MainWindow mw, string path) : this(path, mw.getImageView().isBitmap())
        {
        }

        /// <summary>
        /// A file that does not decode is shown with no pixel size.
        /// </summary>
        protected ImageInformation(string path, bool isBitmap)
        {
            this.Orientation = Orientation.Horizontal;
            this.HorizontalAlignment = HorizontalAlignment.Center;
            this.VerticalAlignment = VerticalAlignment.Center;
            this.Background = new SolidColorBrush(Color.FromArgb(200, 0, 0, 0));
            // The panel only shows; the image or the grid under it keeps the mouse.
            this.IsHitTestVisible = false;

            StackPanel facts = new StackPanel();
            facts.Margin = new Thickness(10);
            this.Children.Add(facts);

            FileInfo file = new FileInfo(path);
            this.addText(facts, file.Name);
            this.addText(facts, file.DirectoryName);
            if(isBitmap)
            {
                // Only the header is read, and the file is closed again at once.
                using(FileStream stream = File.OpenRead(path))
                {
                    BitmapFrame frame = BitmapFrame.Create(stream, BitmapCreateOptions.DelayCreation, BitmapCacheOption.None);
                    this.addText(facts, frame.PixelWidth + " x " + frame.PixelHeight + " px");
                }
            }
            this.addText(facts, file.Length.ToString("N0") + " bytes");
            this.addText(facts, "Created   " + file.CreationTime);
            this.addText(facts, "Updated   " + file.LastWriteTime);
            this.addText(facts, "Accessed  " + file.LastAccessTime);
        }

        private void addText(StackPanel facts, string text)
        {
            TextBlock line = new TextBlock();
            line.Text = text;
            line.Foreground = Brushes.White;
            line.Margin = new Thickness(0, 2, 0, 2);
            facts.Children.Add(line);
        }
    }
}
