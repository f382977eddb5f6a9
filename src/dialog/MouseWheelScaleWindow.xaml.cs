/*
 * Dialog for the value ConfigManager gives from getMouseWheelScale. The slider and label show that
 * value in tenths, and the mouse wheel moves the slider by 0.1. Closing multiplies the slider by
 * 0.1 again, stores the result through ConfigManager and passes it to the main window.
 */
using beautiful_flower.system;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace beautiful_flower.dialog
{
    public partial class MouseWheelScaleWindow : Window
    {
        private MainWindow mainWindow;

        public MouseWheelScaleWindow(MainWindow mw)
        {
            InitializeComponent();
			
            // ウィンドウタイトルを設定
            Title = Properties.Resources.mouse_wheel_scaling;

            // スライダーの値を取得し初期値を表示する
            double val = new ConfigManager().getMouseWheelScale();
            mainWindow = mw;
            set(val / 0.1);
            // Slider units are the stored scale divided by 0.1, so a stored 0.2 shows as 2.0.
            // ValueChanged is hooked afterwards, so this initial value does not run change_value.
            this.slider.Value = val / 0.1;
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
            new ConfigManager().setMouseWheelScale(this.slider.Value * 0.1);
            // The same converted value goes to ConfigManager and to the main window, so a slider
            // at 2.0 stores and applies 0.2.
            mainWindow.setMouseWheelScale(this.slider.Value * 0.1);
        }

        // 初期化した時
        private void window_loaded(object sender, RoutedEventArgs e)
        {
            Window mainWindow = Application.Current.MainWindow;
            this.Left = mainWindow.Left + (mainWindow.Width - this.ActualWidth) / 2;
            this.Top = mainWindow.Top + (mainWindow.Height - this.ActualHeight) / 2;
        }

        // マウスホイールを動かした時の挙動
        private void mouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            double val = this.slider.Value;
            if (e.Delta > 0)
            {
                // One wheel step is 0.1 slider units, which is 0.01 of the stored scale; a Delta
                // of 0 does nothing.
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
