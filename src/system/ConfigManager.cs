/*
 * Reads and writes user preferences through the application's Settings.Default store: window
 * position and size, current directory, controller visibility, four editor path slots, sort
 * condition, GIF speed, two colors and the mouse-wheel scale. Every setter calls Save() right
 * after assigning, so each change is persisted on its own, while getters return the values
 * currently held in memory. Colors are stored as comma-separated "a,r,g,b" strings and handed to
 * the Argb constructor when read.
 */
using System.Windows;
using beautiful_flower.Properties;
using beautiful_flower.structure;
using beautiful_flower.widget;



namespace beautiful_flower.system
{
    /*
     * 普通の設定ファイル管理クラス
     */
    class ConfigManager
    {
        public Point getWindowPosition()
        {
            return new Point(Settings.Default.window_x, Settings.Default.window_y);
        }

        public void setWindowPosition(double x, double y)
        {
            Settings.Default.window_x = x;
            Settings.Default.window_y = y;
            Settings.Default.Save();
        }

        public Size getWindowSize()
        {
            return new Size(Settings.Default.window_width, Settings.Default.window_height);
        }

        public void setWindowSize(double width, double height)
        {
            Settings.Default.window_width = width;
            Settings.Default.window_height = height;
            Settings.Default.Save();
        }

        public string getCurrentDirPath()
        {
            return Settings.Default.current_dirpath;
        }

        public void setCurrentDirPath(string path)
        {
            Settings.Default.current_dirpath = path;
            Settings.Default.Save();
        }
        
        public bool getVisibleController()
        {
            return Settings.Default.visible_controller;
        }

        public void setVisibleController(bool b)
        {
            Settings.Default.visible_controller = b;
            Settings.Default.Save();
        }

        public string getEdtorPath(int slotid)
        {
            // Slots 0 through 3 each map to their own setting; any other id returns an empty
            // string instead of throwing.
            switch (slotid)
            {
                case 0:
                    return Settings.Default.editor_path_0;
                case 1:
                    return Settings.Default.editor_path_1;
                case 2:
                    return Settings.Default.editor_path_2;
                case 3:
                    return Settings.Default.editor_path_3;
                default:
                    return "";
            }
        }

        public void setEditorPath(int slotid, string path)
        {
            // An id outside 0 through 3 changes nothing, but Save() still runs.
            switch (slotid)
            {
                case 0:
                    Properties.Settings.Default.editor_path_0 = path;
                    break;
                case 1:
                    Properties.Settings.Default.editor_path_1 = path;
                    break;
                case 2:
                    Properties.Settings.Default.editor_path_2 = path;
                    break;
                case 3:
                    Properties.Settings.Default.editor_path_3 = path;
                    break;
            }
            Settings.Default.Save();
        }

        /*
         * ソート条件を保存する
         */
        public void setSortCondition(int index)
        {
            // The index is stored without a range check; what each index means is up to the
            // caller.
            Settings.Default.sort_condition = index;
            Settings.Default.Save();
        }

        /*
         * ソート条件を取得する
         */
        public int getSortCondition()
        {
            return Settings.Default.sort_condition;
        }

        /*
         * GIFアニメーションの再生スピード
         */
        public double getGifAnimationSpeed()
        {
            // The stored value is ten thousand times the speed, so setGifAnimationSpeed(1.5)
            // stores 15000 and this returns 1.5; the setter assigns a double, so this is
            // floating-point division.
            return Settings.Default.gifanimation_speed / 10000;
        }

        /*
         * GIFアニメーションの再生スピードを設定
         */
        public void setGifAnimationSpeed(double d)
        {
            Settings.Default.gifanimation_speed = d * 10000;
            Settings.Default.Save();
        }

        public Argb getBackgroundARGB()
        {
            return new Argb(Settings.Default.backgroundcolor);
        }

        public void setBackgroundColor(int a, int r, int g, int b)
        {
            // The leading empty string makes + concatenate text instead of adding the numbers; for
            // example 255, 0, 128, 64 becomes "255,0,128,64".
            string color = "" + a + "," + r + "," + g + "," + b;
            Settings.Default.backgroundcolor = color;
            Settings.Default.Save();
        }

        public Argb getControllerARGB()
        {
            return new Argb(Settings.Default.controller_color);
        }

        public void setControllerColor(int a, int r, int g, int b)
        {
            // Uses the same "a,r,g,b" text format as the background color, so both are read back
            // through Argb the same way.
            string color = "" + a + "," + r + "," + g + "," + b;
            Settings.Default.controller_color = color;
            Settings.Default.Save();
        }

        public void setMouseWheelScale(double scale)
        {
            // Stored as given, unlike the GIF speed, which is scaled before storing.
            Settings.Default.mousewheel_scale = scale;
            Settings.Default.Save();
        }

        public double getMouseWheelScale()
        {
            return Settings.Default.mousewheel_scale;
        }
    }
}
