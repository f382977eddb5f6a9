/*
 * Text button base for selector menus: a 120 by 22 rounded, semi-transparent white pill with a
 * centred label, tinted blue while pressed and reset on release or leave. On release it clears the
 * tint, then runs the virtual onClick or onRightClick, where subclasses use the stored Selector_
 * parent and main window. setSlot runs a file dialog, stores the chosen program path in the given
 * editor slot through ConfigManager, and shows that path as the tooltip.
 */
using beautiful_flower.module;
using beautiful_flower.system;
using beautiful_flower.widget;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace beautiful_flower.buttons
{

    class TextButton_ : Grid
    {
        private Label label;
        private Border border;
    
        protected MainWindow mainWindow;
        
        /// <summary>
        /// The selector holding this button; the sort buttons call its click_after once their
        /// setting is stored.
        /// </summary>
        protected Selector_ parent;
        
        public TextButton_(MainWindow mw,Selector_ parent,string text)
        {
            this.mainWindow = mw;
            this.parent     = parent;
    
            this.Width               = 120;
            this.Height              = 22;
            this.RenderTransformOrigin = new Point(0.5, 0.5);
            
            this.border            = new Border();
            // Alpha 180 of 255 lets what lies behind show through; clear() sets this same colour
            // back.
            this.border.Background = new SolidColorBrush(Color.FromArgb(180, 255, 255, 255));
            this.border.CornerRadius = new CornerRadius(12);
            this.Children.Add(this.border);
            
            this.label            = new Label();
            this.label.Content    = text;
            this.label.FontSize   = 11;
            this.label.Padding    = new Thickness(0,1,0,0);
            this.label.FontFamily = new FontFamily("Meiryo");
            this.label.HorizontalAlignment = HorizontalAlignment.Center;
            this.label.VerticalAlignment   = VerticalAlignment.Center;
            this.Children.Add(this.label);
            
    
            // コントローラーボタンをクリックした時のイベント
            this.MouseLeftButtonDown  += new MouseButtonEventHandler(mouseLeftDown);
            this.MouseLeftButtonUp    += new MouseButtonEventHandler(mouseLeftUp);
            this.MouseRightButtonUp   += new MouseButtonEventHandler(mouseRightUp);
            this.MouseRightButtonDown += new MouseButtonEventHandler(mouseRightDown);
    
            // コントローラーボタンにホバーした時のイベント
            this.MouseEnter += new MouseEventHandler(mouseEnter);
            this.MouseLeave += new MouseEventHandler(mouseLeave);
        }

        // 左クリック
        private void mouseLeftDown(object sender,MouseButtonEventArgs e)
        {
            select();
        }

        // 左クリック離された時
        private void mouseLeftUp(object sender, MouseButtonEventArgs e)
        {
            clear();
            onClick();      // 子クラスで設定した処理を実行
        }

        // 右クリック
        private void mouseRightDown(object sender, MouseButtonEventArgs e)
        {
            select();
        }

        // 右クリック離された時
        private void mouseRightUp(object sender, MouseButtonEventArgs e)
        {
            // Clearing before onRightClick resets the tint before setSlot's file dialog opens and
            // blocks.
            clear();
            onRightClick();
        }

        
        // コントローラーボタンにホバーした時のイベント
        private void mouseEnter(object sender, MouseEventArgs e)
        {
            
        }

        // コントローラーボタンからホバー離れた時
        // 選択を解除した色に変更
        private void mouseLeave(object sender, MouseEventArgs e)
        {
            // Also covers a press dragged off the button, whose release this element does not
            // receive.
            clear();
        }

        /** 座標を設定 **/
        public void setPosition(int x, int y)
        {
            // Left and top alignment make the Margin act as an offset from the container's
            // top-left corner. For example, setPosition(10, 40) puts the button 10 right and 40
            // down.
            this.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            this.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            this.Margin = new Thickness(x, y, 0, 0);
        }

        // 選択された時の色
        public void select()
        {
            this.border.Background = new SolidColorBrush(Color.FromArgb(180, 90, 180 , 255));
        }

        // 選択を解除した時の色
        public void clear()
        {
            this.border.Background = new SolidColorBrush(Color.FromArgb(180, 255, 255, 255));
        }


        public virtual void onClick(){  }

        protected virtual void onRightClick(){}

        // スロットを設定する
        protected void setSlot(int slotid)
        {
            // ファイルを開く
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.InitialDirectory = "C:\\";
            fileDialog.Title = beautiful_flower.Properties.Resources.select_exefile_imageediter;
            // The dialog's result is not read; the isFile check below alone decides whether
            // anything is saved.
            fileDialog.ShowDialog();
            string path = fileDialog.FileName;

            // ファイルが選ばれていない場合は処理を終了する
            if (!Module_.isFile(path))
            {
                return;
            }

            // 画像編集ソフトに選んだファイルのパスを保存する
            new ConfigManager().setEditorPath(slotid, path);

            // ボタンにツールチップを作成
            if (path != "")
            {
                setTooltip(path);
            }
            // Slot ids are zero-based but shown one-based, so slot 0 reports as "[ 1 ]" followed
            // by the completion text and the path.
            MessageBox.Show("[ " + (slotid + 1) + " ] " +beautiful_flower.Properties.Resources.setting_completed + " | " + path, beautiful_flower.Properties.Resources.message);
        }

        // ボタンにツールチップを表示する
        public void setTooltip(string text)
        {
            // A fresh ToolTip replaces any earlier one, so reassigning a slot updates the hint.
            ToolTip toolTip = new ToolTip();
            toolTip.Padding = new Thickness(4, 1, 4, 1);
            toolTip.Content = text;
            this.ToolTip = toolTip;
        }
    }
}
