/*
 * Dialog editing the value ConfigManager gives from getGifAnimationSpeed: a slider starts at that
 * value, a label mirrors it with one decimal, and the mouse wheel steps it by 0.1. Closing writes
 * the slider value back through ConfigManager and then has the main window reset its image.
 */
using beautiful_flower.system;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace beautiful_flower.dialog
{
    public partial class AnimationSpeedWindow : Window
    {
        private MainWindow mainWindow;

        public AnimationSpeedWindow(MainWindow mw)
        {
            InitializeComponent();
			
            // ウィンドウタイトルを設定
            Title = Properties.Resources.gif_animation_speed;

            // アニメーションの速度を取得し初期値を表示する
            double val = new ConfigManager().getGifAnimationSpeed();
            mainWindow = mw;
            set(val);
            // Value is set before ValueChanged is hooked, so this initial value does not run
            // change_value; set above has already shown it.
            this.slider.Value = val;
            this.slider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(change_value);

            // イベントを設定する
            this.Closing += new System.ComponentModel.CancelEventHandler(window_closing);
            this.Loaded += new RoutedEventHandler(window_loaded);
            this.MouseWheel += new MouseWheelEventHandler(mouseWheel);
        }

        // スライダーの値を更新する
        private void change_value(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            set(this.slider.Value);
        }

        // ラベルに値を表示する
        public void set(double v)
        {
            // The value is shown with one decimal, such as "2.0" or "10.0".
            this.label.Content = v.ToString("F1");
        }

        // 閉じた時の挙動
        private void window_closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            new ConfigManager().setGifAnimationSpeed(this.slider.Value);
            this.mainWindow.resetImage();
        }

        // 初期化した時
        private void window_loaded(object sender, RoutedEventArgs e)
        {
            Window mainWindow = Application.Current.MainWindow;
            // Uses ActualWidth and ActualHeight, which exist only after layout, hence the Loaded
            // event. A 300-wide dialog over an 800-wide main window at Left 100 lands at 100 + 250
            // = 350.
            this.Left = mainWindow.Left + (mainWindow.Width - this.ActualWidth) / 2;
            this.Top = mainWindow.Top + (mainWindow.Height - this.ActualHeight) / 2;
        }

        // マウスホイールを動かした時の挙動
        private void mouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            double val = this.slider.Value;
            // Each notch moves by 0.1 whatever the size of Delta, and the slider's own Minimum and
            // Maximum bound the result; a Delta of 0 changes nothing.
            if (e.Delta > 0)
            {
                this.slider.Value = val + 0.1;
            }
            else if (e.Delta < 0)
            {
                this.slider.Value = val - 0.1;
            }
        }

        private void center()
        {
        }
    }
}
