/*
 * Colour picker for the window background or the controller background, chosen by caller being
 * "background" or "controller". Four SliderAndTextBox rows for R, G, B and A start at the stored
 * colour, and makeColor sends their current values to the main window as a preview without saving.
 * setBackground applies and stores a given Argb, marks it and closes. Closing without that mark
 * saves the slider values instead.
 */
using beautiful_flower.system;
using beautiful_flower.structure;
using beautiful_flower.widget;
using System.Windows;
using System.Windows.Controls;

namespace beautiful_flower.dialog
{
    /// <summary>
    /// ColorSettingWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class ColorSettingWindow : Window
    {
        private MainWindow mainWindow;

        SliderAndTextBox slider_a;
        SliderAndTextBox slider_r;
        SliderAndTextBox slider_g;
        SliderAndTextBox slider_b;

        /// <summary>
        /// Set by setBackground so window_closing does not overwrite the colour just stored with
        /// the slider values.
        /// </summary>
        private bool flag_click_color;
        /// <summary>
        /// Target selector; only "background" and "controller" match any branch.
        /// </summary>
        string caller;
        private Argb argb;
        
        public ColorSettingWindow(MainWindow mw,string caller)
        {
            InitializeComponent();
            mainWindow = mw;
            this.caller = caller;
            this.flag_click_color = false;

            // ウィンドウのサイズを指定
            this.Width = 400;
            this.Height = 175;

            // Row width is the window width less 20, giving 380 for the 400-wide window.
            double width = this.Width - 20;
            
            // ウィンドウのタイトルを指定
            if (this.caller == "background") {
                this.Title = beautiful_flower.Properties.Resources.window_background;
                this.argb = new ConfigManager().getBackgroundARGB();
            } else if(this.caller == "controller"){
                Title = beautiful_flower.Properties.Resources.controller_background;
                this.argb = new ConfigManager().getControllerARGB();
            }
            
            // Each row starts at the matching channel of the stored colour, so this.argb must be
            // set above before these lines run.
            slider_r = new SliderAndTextBox("R",width,this.argb.R,this);
            slider_g = new SliderAndTextBox("G",width,this.argb.G,this);
            slider_b = new SliderAndTextBox("B",width,this.argb.B,this);
            slider_a = new SliderAndTextBox("A",width,this.argb.A,this);
            
            this.slider_r.setMargin(10,0,0,5);
            this.slider_g.setMargin(10,0,0,5);
            this.slider_b.setMargin(10,0,0,5);
            // The alpha row is added last and gets a bottom margin of 10, where the other rows get
            // 5.
            this.slider_a.setMargin(10,0,0,10);
            
            this.@base.Children.Add(this.slider_r);
            this.@base.Children.Add(this.slider_g);
            this.@base.Children.Add(this.slider_b);
            this.@base.Children.Add(this.slider_a);
            

            // イベントを設定する
            this.Closing += new System.ComponentModel.CancelEventHandler(window_closing);
        }

        // 色を作成する
        public void makeColor()
        {
            // a,r,g,bのそれぞれの値を保存する
            int a = this.slider_a.getValue();
            int r = this.slider_r.getValue();
            int g = this.slider_g.getValue();
            int b = this.slider_b.getValue();
            // Builds a fresh Argb in a, r, g, b order and hands it only to the main window;
            // nothing is stored until setBackground or closing.
            if (this.caller == "background")
            {
                // 背景色を作るを選んだ場合
                this.mainWindow.setBackground(new Argb(a, r, g, b));
            }
            else if (this.caller == "controller")
            {
                // コントローラーの背景色を作るを選んだ場合
                this.mainWindow.setControllerColor(new Argb(a, r, g, b));
            }
        }
        
        public void setBackground(Argb argb)
        {
            if (this.caller == "background") {
                // 背景色を作るを選んだ場合
                this.mainWindow.setBackground(argb);
                new ConfigManager().setBackgroundColor(argb.A, argb.R, argb.G ,argb.B);
            }
            else if (this.caller == "controller")
            {
                // コントローラーの背景色を作るを選んだ場合
                this.mainWindow.setControllerColor(argb);
                new ConfigManager().setControllerColor(argb.A, argb.R, argb.G ,argb.B);
            }
            // Marked before Close, so the Closing handler that Close raises skips saving the
            // slider values.
            this.flag_click_color = true;
            Close();
        }
        // 閉じた時の挙動
        private void window_closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When no colour was applied through setBackground, the current slider values are what
            // gets stored for the chosen target.
            if(!this.flag_click_color) {
                // a,r,g,bのそれぞれの値を保存する
                int a = this.slider_a.getValue();
                int r = this.slider_r.getValue();
                int g = this.slider_g.getValue();
                int b = this.slider_b.getValue();
                if (this.caller == "background")
                {
                    // 背景色を作るを選んだ場合
                    new ConfigManager().setBackgroundColor(a,r,g,b);
                }
                else if (this.caller == "controller")
                {
                    // コントローラーの背景色を作るを選んだ場合
                    new ConfigManager().setControllerColor(a,r,g,b);
                }
            }
        }

    }
}
