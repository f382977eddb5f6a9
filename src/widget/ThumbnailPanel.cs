/*
 * Builds a translucent dark overlay that holds a scrollable grid of Thumbnail tiles, one 90-unit
 * cell per file. The grid is sized from the main window, the saved config or the display
 * dimensions. A SelectCursor in the same grid tracks the selected index. The panel forwards cursor
 * moves, scrolling and zoom requests to it and to the tile at that index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;
using beautiful_flower.module;
using beautiful_flower.system;

namespace beautiful_flower.widget
{
    /// <summary>
    /// サムネを表示するパネル
    /// </summary>
    public class ThumbnailPanel : Grid
    {
        private MainWindow mainWindow;

        private ScrollViewer scrollView;
        private Grid grid;
        private SelectCursor selectCursor;

        /// <summary>
        /// Filled row by row in file-list order, so position i holds the tile for file i and a
        /// cursor index works directly here.
        /// </summary>
        private List<Thumbnail> thumbnailList;

        public ThumbnailPanel(MainWindow mw, List<string> fileList)
        {
            this.mainWindow = mw;
            this.thumbnailList = new List<Thumbnail>();

            this.Margin = new System.Windows.Thickness(0);
            this.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            this.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;

            this.Background = new SolidColorBrush(Color.FromArgb(200, 0, 0, 0));
          
            this.scrollView = new ScrollViewer();
            this.scrollView.Margin = new System.Windows.Thickness(0);
            this.scrollView.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            this.scrollView.VerticalAlignment = System.Windows.VerticalAlignment.Center;

            this.scrollView.VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto;

            this.Children.Add(scrollView);

            this.grid = new Grid();
            this.grid.Margin = new System.Windows.Thickness(0);

            this.grid.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            this.grid.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;

            this.scrollView.Content = grid;

          

            if (0 < fileList.Count)
            {
                createTable(fileList);
            }

            // Enlarges the tile at the cursor's starting index once the table has been built.
            zoomUpThumbnail();
        }

        private void createTable(List<string> fileList)
        {
            // RenderSize is zero before the window has been laid out. The width then falls back to
            // the saved window size, and after that to the display size.
            int screenWidth = (int)mainWindow.RenderSize.Width;
            if(screenWidth == 0)
            {
                screenWidth = (int)new ConfigManager().getWindowSize().Width;
            }
            if (screenWidth == 0)
            {
                screenWidth = (int)Module_.getDisplaySize().Width;
            }


            int screenHeight = (int)mainWindow.RenderSize.Height;
            if (screenHeight == 0)
            {
                screenHeight = (int)new ConfigManager().getWindowSize().Height;
            }
            if (screenHeight == 0)
            {
                screenHeight = (int)Module_.getDisplaySize().Height;
            }

            // Each cell is 90 units, and the column count is clamped to 5 through 10. A width of
            // 1280 gives 14, which is capped to 10, and a width of 300 gives 3, which is raised to
            // 5.
            int max_columns = screenWidth / 90;

            if (max_columns > 10)
            {
                max_columns = 10;
            }
            if (max_columns < 5)
            {
                max_columns = 5;
            }

            // The number of rows visible at once is clamped to 4 through 10; a height of 720 gives
            // 8.
            int max_rows = screenHeight / 90;
            if (max_rows > 10)
            {
                max_rows = 10;
            }
            if (max_rows < 4)
            {
                max_rows = 4;
            }

            int file_total = fileList.Count;

            int rows;
            int columns;

            // For example, 23 files with max_columns 10 give two full rows plus a remainder, so
            // rows = 3 and columns = 10. Six files with max_columns 10 give one row of 6 columns.
            if (file_total <= max_columns)
            {
                rows = 1;
                columns = file_total;
            }
            else
            {
                rows = file_total / max_columns;
                if (file_total % max_columns != 0)
                {
                    rows++;
                }
                columns = max_columns;
            }

            // 正確な値を入れること！
            scrollView.Width = (90 * columns) + 20;
            // With 10 columns the grid is 900 wide and the scroll viewer 920, which is 20 wider
            // than the grid.
            grid.Width = 90 * columns;

            // The visible height is capped at max_rows rows. The grid keeps its full height, so
            // the remaining rows scroll.
            if (max_rows < rows)
            {
                scrollView.Height = 90 * max_rows;
                grid.Height = 90 * rows;
            }
            else
            {
                scrollView.Height = 90 * rows;
                grid.Height = 90 * rows;
            }

            
            // 行を作る
            for (int i = 0; i < rows; i++)
            {
                this.grid.RowDefinitions.Add(new RowDefinition());

            }
            // 列を作る
            for (int i = 0; i < columns; i++)
            {
                this.grid.ColumnDefinitions.Add(new ColumnDefinition());
            }


            // Breaking the inner loop at the last file is enough, because the row count places the
            // final file in the last row and the outer loop then ends. For example, 23 files over
            // 10 columns stop at row 2, column 2.
            int file_counter = 0;
            for (int y = 0; y < rows; y++)
            {
                for (int x = 0; x < columns; x++)
                {

                    Thumbnail th = new Thumbnail(this.mainWindow, this, fileList[file_counter]);
                    Grid.SetColumn(th, x);
                    Grid.SetRow(th, y);

                    grid.Children.Add(th);

                    thumbnailList.Add(th);

                    file_counter++;

                    if (file_total == file_counter)
                    {
                        break;
                    }
                }
            }

            // The cursor is added after the tiles, so it sits later among the grid's children and
            // draws above them. reset is called once it is in the grid.
            selectCursor = new SelectCursor(this.mainWindow, this, rows, columns, file_total);
            grid.Children.Add(selectCursor);
            selectCursor.reset();
        }

        public void scrollUp()
        {
            this.scrollView.LineUp();
        }

        public void scrollDown()
        {
            this.scrollView.LineDown();
        }

        public SelectCursor getSelectCursor()
        {
            return selectCursor;
        }

        public string getFocusThumbnailPath()
        {
            int index = getSelectCursor().getSelectIndex();
            // The cursor index is used on the main window's file list directly, so that list must
            // have the same order as the list this panel was built from.
            return this.mainWindow.getFileList()[index];          
        }

        public void moveCursor(string direction)
        {
          
            // Any other direction string leaves the cursor where it is, but the information check
            // below still runs.
            if (direction == "up")
            {
                getSelectCursor().up();
            }
            else if (direction == "down")
            {
                getSelectCursor().down();
            }
            else if (direction == "left")
            {
                getSelectCursor().back();
            }
            else if (direction == "right")
            {
                getSelectCursor().next();
            }

            // Switching twice leaves the information view showing, but passes it through the
            // switch again after the cursor has moved.
            if (mainWindow.isThumbnailInformation())
            {                
                mainWindow.switchThumbnailInfomation();
                mainWindow.switchThumbnailInfomation();
            }
        }

        public void zoomUpThumbnail()
        {
            int index = getSelectCursor().getSelectIndex();
            this.thumbnailList[index].zoomUp();
        }

        public void zoomDownThumbnail()
        {
            int index = getSelectCursor().getSelectIndex();
            this.thumbnailList[index].zoomDown();
        }

        // その場指されてるサムネが壊れてるかどうかを教える
        public bool isBreakFile()
        {
            // Returns the flag of the tile at the cursor, which is true when its thumbnail failed
            // to load and the placeholder is shown.
            int index = getSelectCursor().getSelectIndex();
            return this.thumbnailList[index].getFlag_breakfile();
        }

    }
}
