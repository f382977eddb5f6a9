/*
 * Shows one file as a 50 by 50 image tile in the thumbnail panel. When no thumbnail can be loaded,
 * it falls back to a placeholder image and flags the tile. Hovering scales the tile from 1.0 to
 * 1.5 and back. Left-click opens the file in the main image view with its saved state, and
 * right-click passes the file's path to the main window's thumbnail information.
 */
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using beautiful_flower.system;

namespace beautiful_flower.widget
{
    class Thumbnail : Image
    {
        private string path;
        private MainWindow mainWindow;
        private bool flag_breakfile;

        private ThumbnailPanel thumbnailPanel;

        public Thumbnail(MainWindow mw, ThumbnailPanel thumbnailPanel, string path)
        {
            this.mainWindow = mw;
            this.thumbnailPanel = thumbnailPanel;
            this.path = path;

            this.HorizontalAlignment = HorizontalAlignment.Center;
            this.VerticalAlignment = VerticalAlignment.Center;

            // A centered render origin makes the hover scaling grow the tile around its middle
            // rather than its top-left corner.
            this.RenderTransformOrigin = new Point(0.5, 0.5);

            // ピクセルをくっきり表示
            RenderOptions.SetBitmapScalingMode(this, BitmapScalingMode.NearestNeighbor);

            // A null result marks the file as unreadable. The placeholder keeps the grid cell
            // filled, and flag_breakfile lets the panel report it.
            BitmapImage bi = module.Module_.getThumbnail(path);

            // サムネイル表示の際にファイルが壊れていたらそれのサムネを表示
            if (bi == null)
            {
                bi = module.Module_.getThumbnail(@"assets\thumbnail_x.png");
                flag_breakfile = true;
            }

            Source = bi;

            this.Stretch = Stretch.Uniform;
            this.Width = 50;
            this.Height = 50;


            this.MouseLeftButtonUp += click;
            this.MouseEnter += mouse_enter;
            this.MouseLeave += mouse_leave;
            this.MouseRightButtonUp += right_click;
        }

        private void click(object sender, MouseButtonEventArgs e)
        {
            ImageView iv = mainWindow.getImageView();
            iv.setImage(path);
            // The transform is applied after setImage so that the stored scale, angle and
            // translation land on the newly loaded image; switchThumbnailPanel is called last.
            iv.setTransform(mainWindow.getState(path));
            mainWindow.switchThumbnailPanel();
        }

        private void right_click(object sender, MouseButtonEventArgs e)
        {
            // When the information view is already showing, it is switched first and then filled
            // with this path; otherwise it is only filled.
            if (mainWindow.isThumbnailInformation())
            {
                mainWindow.switchThumbnailInfomation();
                mainWindow.setThumbnailInformation(path);
            }
            else
            {
                mainWindow.setThumbnailInformation(path);
            }
        }

        private void mouse_enter(object sender, MouseEventArgs e)
        {
            zoomUp();
        }

        private void mouse_leave(object sender, MouseEventArgs e)
        {
            zoomDown();
        }
        
        public void zoomUp()
        {
            new AnimationManager(this.mainWindow).scaling(this, 1.0, 1.5);
        }

        public void zoomDown()
        {
            new AnimationManager(this.mainWindow).scaling(this, 1.5, 1.0);
        }

        public bool getFlag_breakfile()
        {
            return this.flag_breakfile;
        }

        
    }
}
