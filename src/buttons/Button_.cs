/*
 * Image button base: a 24 by 24 grid shows one of two bitmaps from the assets folder. It swaps to
 * the pressed image while a mouse button is down and back on release or leave. Left and right
 * release call the virtual onClick and onRightClick, which subclasses override with their action,
 * and setMergin lets them place themselves. Hover nudges the button through AnimationManager on
 * enter and reverses the nudge on leave.
 */
using beautiful_flower.module;
using beautiful_flower.system;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace beautiful_flower.buttons
{
    class Button_ : Grid
    {
        /// <summary>
        /// Protected so subclasses can reach the main window in their click handlers; it is also
        /// handed to AnimationManager on hover.
        /// </summary>
        protected MainWindow mainWindow;
        private Image image;
        private BitmapImage png;
        private BitmapImage png_click;

        public Button_(MainWindow mw,string png,string png_click)
        {
            mainWindow = mw;
            image = new Image();
            
            // 通常時に表示する画像を設定
            this.png = Module_.getBitmap("assets/"+ png +".png");
            
            // クリック時に表示する画像を設定
            this.png_click = Module_.getBitmap("assets/"+ png_click +".png");
            
            // 表示する画像を配置する
            this.Width               = 24;
            this.Height              = 24;
            // Centres any render transform on the middle of the button.
            this.RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);
            image.Source             = this.png;
            this.Children.Add(image);

            // マウスイベントを設定
            // クリック時のイベント
            this.MouseLeftButtonDown  += new MouseButtonEventHandler(mouseLeftDown);
            this.MouseLeftButtonUp    += new MouseButtonEventHandler(mouseLeftUp);
            this.MouseRightButtonUp   += new MouseButtonEventHandler(mouseRightUp);
            this.MouseRightButtonDown += new MouseButtonEventHandler(mouseRightDown);
            // ホバー時のイベント
            this.MouseEnter += new MouseEventHandler(mouseEnter);
            this.MouseLeave += new MouseEventHandler(mouseLeave);
            


        }

        /** マウスのイベントを検知するやつ群 **/
        // 左クリック
        private void mouseLeftDown(object sender,MouseButtonEventArgs e)
        {
            this.image.Source = png_click;
        }

        // 左クリック離された時
        private void mouseLeftUp(object sender, MouseButtonEventArgs e)
        {
            // The subclass action runs before the normal image returns. A release over the button
            // calls it even when the press began elsewhere.
            onClick();      // 子クラスで設定した処理を実行
            this.image.Source = png;
        }

        // 右クリック
        private void mouseRightDown(object sender, MouseButtonEventArgs e)
        {
            this.image.Source = png_click;
        }

        // 右クリック離された時
        private void mouseRightUp(object sender, MouseButtonEventArgs e)
        {
            onRightClick();
            this.image.Source = png;
        }

        // マウスのホバーイベント
        // ホバー！
        private void mouseEnter(object sender, MouseEventArgs e)
        {
            new AnimationManager(mainWindow).moveing(this, 0, 0, 0, -2);
        }

        // ホバーとれた
        private void mouseLeave(object sender, MouseEventArgs e)
        {
            // Passes the last two offsets swapped relative to mouseEnter, so the enter and leave
            // calls mirror each other.
            new AnimationManager(mainWindow).moveing(this, 0, 0, -2, 0);
            // Restores the normal image because a release outside the button raises no up event
            // here. Without this, a press dragged off the button would keep the pressed image.
            this.image.Source = png;
        }
        

        /*** 以下子クラス用のメソッド ***/
        // ボタンの位置をセット
        protected void setMergin(double left,double top, double right, double bottom)
        {
            this.Margin = new Thickness(left, top, right, bottom);
        }

        // ボタンがクリックされた時の処理
        protected virtual void onClick()
        {

        }

        protected virtual void onRightClick()
        {

        }
    }
}
