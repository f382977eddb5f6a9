/*
 * Modal information dialog, centred over the main window once loaded and closed by its button. A
 * link label opens a support page, and a donation button opens a page chosen by the thread's
 * culture.
 */
using beautiful_flower.system;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics;

namespace beautiful_flower.dialog
{
    public partial class InformationWindow : Window
    {
        public InformationWindow()
        {
            InitializeComponent();

            // 初期化で呼び出し
            this.Loaded += new RoutedEventHandler(window_Loaded);
        }

        // ボタンクリックでウィンドウを閉じる
        private void button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        // リンクラベルをクリックした時
        private void mouseup_support(object sender, RoutedEventArgs e)
        {
             Process.Start("https://viewer-support.example");
        }

        // リンクラベルにホバーした時
        private void mouse_enter(object sender, RoutedEventArgs e)
        {
             // OverrideCursor applies to the whole application, so mouse_leave must set it back or
             // the hand cursor would stay everywhere.
             Mouse.OverrideCursor = Cursors.Hand;
        }

        // リンクラベルからホバーが外れた時
        private void mouse_leave(object sender, RoutedEventArgs e)
        {
             Mouse.OverrideCursor = Cursors.Arrow;
        }

        // 初期化した時
        private void window_Loaded(object sender, RoutedEventArgs e)
        {
            Window mainWindow = Application.Current.MainWindow;
            // Centred from the main window's size and the dialog's actual size, which exists only
            // after layout, hence the Loaded event.
            this.Left = mainWindow.Left + (mainWindow.Width - this.ActualWidth) / 2;
            this.Top = mainWindow.Top + (mainWindow.Height - this.ActualHeight) / 2;
        }

        // 寄付するボタンをクリックした時
        private void button_donation_click(object sender, RoutedEventArgs e)
        {
            string culture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            // An exact match on the culture name: only "ja-JP" gets the first page, while "ja" or
            // any other culture gets the second.
            if ("ja-JP" == culture)
            {
                Process.Start("https://viewer-support.example/donation");
            }
            else
            {
                Process.Start("https://viewer-support.example/en/donation");
            }
        }

    }
}
