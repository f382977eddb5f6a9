using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace beautiful_flower.widget
{
    /// <summary>
    /// The frame around the chosen cell of the thumbnail grid; its index counts the cells row by
    /// row, as the file list does.
    /// </summary>
    public class SelectCursor : Border
    {
        private ThumbnailPanel panel;
        private int columns;
        private int total;
        private int index = 0;

        public SelectCursor(MainWindow mw, ThumbnailPanel panel, int rows, int columns, int total)
        {
            this.panel = panel;
            this.columns = columns;
            this.total = total;

            this.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 90, 180, 255));
            this.BorderThickness = new Thickness(2);
            this.CornerRadius = new CornerRadius(4);

            // It lies over the thumbnails and must not take their clicks.
            this.IsHitTestVisible = false;
        }

        public void reset()
        {
            this.index = 0;
            this.place();
        }

        public void next()
        {
            this.move(1);
        }

        public void back()
        {
            this.move(-1);
        }

        public void down()
        {
            this.move(this.columns);
        }

        public void up()
        {
            this.move(-this.columns);
        }

        private void move(int step)
        {
            // A move that would leave the filled cells does nothing.
            int next = this.index + step;
            if(next < 0 || this.total <= next)return;

            this.panel.zoomDownThumbnail();
            this.index = next;
            this.place();
            this.panel.zoomUpThumbnail();
        }

        private void place()
        {
            Grid.SetRow(this, this.index / this.columns);
            Grid.SetColumn(this, this.index % this.columns);
            this.BringIntoView();
        }

        public int getSelectIndex()
        {
            return this.index;
        }
    }
}
