using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using beautiful_flower.module;
using beautiful_flower.structure;
using beautiful_flower.system;

namespace beautiful_flower.widget
{
    /// <summary>
    /// The single-image view: one Image and the scale, angle and offset it is shown with.
    /// </summary>
    public class ImageView : Grid
    {
        private MainWindow mainWindow;
        private Image image;
        private BitmapImage bitmap;
        private string path;
        private bool flag_animation;

        private double scale = 1.0;
        private double angle = 0.0;
        private Point translate = new Point(0, 0);

        /// <summary>
        /// path is null when no file was named on the command line; the first listed file is
        /// shown then.
        /// </summary>
        public ImageView(MainWindow mw, string path)
        {
            this.mainWindow = mw;

            // A background makes the whole view take the wheel, not only the image.
            this.Background = Brushes.Transparent;

            this.image = new Image();
            this.image.HorizontalAlignment = HorizontalAlignment.Center;
            this.image.VerticalAlignment = VerticalAlignment.Center;
            this.image.RenderTransformOrigin = new Point(0.5, 0.5);
            this.Children.Add(this.image);

            this.MouseWheel += new MouseWheelEventHandler(this.mouseWheel);

            if(path == null)
            {
                path = this.mainWindow.getFileList()[0];
            }
            this.setImage(path);
        }

        public void setImage(string path)
        {
            this.path = path;

            // A new load stops the frames of the previous GIF.
            this.image.BeginAnimation(Image.SourceProperty, null);
            this.bitmap = Module_.getBitmap_for_unlock(path);
            this.image.Source = this.bitmap;

            this.flag_animation = false;
            if(this.bitmap != null && Path.GetExtension(path).ToLower() == ".gif")
            {
                this.animate();
            }

            this.mainWindow.setTitle(path);
            Module_.setLastAccessTime(path);

            this.scale = 1.0;
            this.angle = 0.0;
            this.translate = new Point(0, 0);
            this.image.RenderTransform = Transform.Identity;

            this.resize();
        }

        /// <summary>
        /// Plays a GIF of more than one frame, each frame held for its own delay.
        /// </summary>
        private void animate()
        {
            GifBitmapDecoder decoder = new GifBitmapDecoder(new Uri(this.path, UriKind.RelativeOrAbsolute), BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
            if(decoder.Frames.Count < 2)return;

            ObjectAnimationUsingKeyFrames animation = new ObjectAnimationUsingKeyFrames();
            TimeSpan time = TimeSpan.Zero;

            // A frame may hold only the part that changed: it is drawn at its own offset over the
            // picture so far, and the whole picture at the GIF's full size is the key frame.
            BitmapMetadata screen = (BitmapMetadata)decoder.Metadata;
            Rect whole = new Rect(0, 0, Convert.ToInt32(screen.GetQuery("/logscrdesc/Width")), Convert.ToInt32(screen.GetQuery("/logscrdesc/Height")));
            Geometry kept = new RectangleGeometry(whole);
            RenderTargetBitmap picture = null;
            foreach(BitmapFrame frame in decoder.Frames)
            {
                BitmapMetadata metadata = (BitmapMetadata)frame.Metadata;
                Rect rect = new Rect(Convert.ToInt32(metadata.GetQuery("/imgdesc/Left")), Convert.ToInt32(metadata.GetQuery("/imgdesc/Top")), frame.PixelWidth, frame.PixelHeight);

                DrawingVisual visual = new DrawingVisual();
                using(DrawingContext context = visual.RenderOpen())
                {
                    if(picture != null)
                    {
                        context.PushClip(kept);
                        context.DrawImage(picture, whole);
                        context.Pop();
                    }
                    context.DrawImage(frame, rect);
                }
                picture = new RenderTargetBitmap((int)whole.Width, (int)whole.Height, 96, 96, PixelFormats.Pbgra32);
                picture.Render(visual);
                picture.Freeze();
                animation.KeyFrames.Add(new DiscreteObjectKeyFrame(picture, KeyTime.FromTimeSpan(time)));

                // Disposal 2 leaves the frame's rectangle cleared before the next frame is drawn.
                kept = new RectangleGeometry(whole);
                if(Convert.ToInt32(metadata.GetQuery("/grctlext/Disposal")) == 2)
                {
                    kept = new CombinedGeometry(GeometryCombineMode.Exclude, kept, new RectangleGeometry(rect));
                }

                // The delay is kept in hundredths of a second; 0 or none is taken as 100 ms.
                int delay = 0;
                if(metadata.ContainsQuery("/grctlext/Delay"))
                {
                    delay = Convert.ToInt32(metadata.GetQuery("/grctlext/Delay"));
                }
                time += TimeSpan.FromMilliseconds(delay == 0 ? 100 : delay * 10);
            }
            animation.Duration = time;
            animation.RepeatBehavior = RepeatBehavior.Forever;
            animation.SpeedRatio = new ConfigManager().getGifAnimationSpeed();

            this.image.BeginAnimation(Image.SourceProperty, animation);
            this.flag_animation = true;
        }

        /// <summary>
        /// Loads the current file again with its state, so a new GIF speed takes effect.
        /// </summary>
        public void resetImage()
        {
            State state = this.getState();
            this.setImage(this.path);
            this.setTransform(state);
        }

        /// <summary>
        /// Stretch.Uniform fits the image to the window with its aspect kept; the maximum keeps a
        /// smaller image at its own pixel size.
        /// </summary>
        public void resize()
        {
            if(this.bitmap == null)return;
            this.image.MaxWidth = this.bitmap.PixelWidth;
            this.image.MaxHeight = this.bitmap.PixelHeight;
        }

        public Image getImage()
        {
            return this.image;
        }

        public string getCurrentPath()
        {
            return this.path;
        }

        public bool isBitmap()
        {
            return this.bitmap != null;
        }

        public bool canAnimation()
        {
            return this.flag_animation;
        }

        public State getState()
        {
            return new State(this.path, this.scale, this.angle, this.translate);
        }

        /// <summary>
        /// Shows the state at once: the animation runs from the state to itself.
        /// </summary>
        public void setTransform(State state)
        {
            this.scale = state.scale;
            this.angle = state.angle;
            this.translate = state.translate;
            new AnimationManager(this.mainWindow).transformImage(this, this.scale, this.scale, this.angle, this.angle, this.translate);
        }

        public void nextImage()
        {
            this.showImage(1);
        }

        public void prevImage()
        {
            this.showImage(-1);
        }

        /// <summary>
        /// Shows the file step places on in the list, wrapping round; a path that is no longer
        /// listed starts again from the first file; an empty list leaves the image as it is.
        /// </summary>
        private void showImage(int step)
        {
            List<string> fileList = this.mainWindow.getFileList();
            if(fileList.Count == 0)return;
            int index = fileList.IndexOf(this.path);
            index = index < 0 ? 0 : (index + step + fileList.Count) % fileList.Count;

            string path = fileList[index];
            this.setImage(path);
            this.setTransform(this.mainWindow.getState(path));
        }

        public void scaleUp()
        {
            this.transform(this.scale * 1.2, this.angle);
        }

        public void scaleDown()
        {
            this.transform(this.scale / 1.2, this.angle);
        }

        public void scaleUp_ctrl()
        {
            this.transform(this.scale * (1 + this.mainWindow.getMouseWheelScale()), this.angle);
        }

        public void scaleDown_ctrl()
        {
            this.transform(this.scale / (1 + this.mainWindow.getMouseWheelScale()), this.angle);
        }

        public void rotateR()
        {
            this.transform(this.scale, this.angle + 90);
        }

        public void rotateL()
        {
            this.transform(this.scale, this.angle - 90);
        }

        public void rotateR_wheel()
        {
            this.transform(this.scale, this.angle + 15);
        }

        public void rotateL_wheel()
        {
            this.transform(this.scale, this.angle - 15);
        }

        public void moveRight()
        {
            this.move(50, 0);
        }

        public void moveLeft()
        {
            this.move(-50, 0);
        }

        public void moveUp()
        {
            this.move(0, -50);
        }

        public void moveDown()
        {
            this.move(0, 50);
        }

        private void move(double x, double y)
        {
            this.translate = new Point(this.translate.X + x, this.translate.Y + y);
            this.transform(this.scale, this.angle);
        }

        private void transform(double to_scale, double to_angle)
        {
            double from_scale = this.scale;
            double from_angle = this.angle;
            this.scale = to_scale;
            this.angle = to_angle;
            new AnimationManager(this.mainWindow).transformImage(this, from_scale, to_scale, from_angle, to_angle, this.translate, this);
        }

        /// <summary>
        /// Keeps the view's state, so the image comes back as it was left.
        /// </summary>
        public void completed_animation()
        {
            this.mainWindow.setState(this.path, this.scale, this.angle, this.translate);
        }

        public void centering()
        {
            new AnimationManager(this.mainWindow).centering(this, this.scale, this.angle, this.translate);
            this.scale = 1.0;
            this.angle = 0.0;
            this.translate = new Point(0, 0);
            this.completed_animation();
        }

        private void mouseWheel(object sender, MouseWheelEventArgs e)
        {
            if(e.Delta > 0)
            {
                this.scaleUp_ctrl();
            }
            else if(e.Delta < 0)
            {
                this.scaleDown_ctrl();
            }
        }
    }
}
