using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using beautiful_flower.buttons;

namespace beautiful_flower.widget
{
    /// <summary>
    /// A small menu above the controller: a column of text buttons and a keyboard cursor that
    /// starts on the first one.
    /// </summary>
    class Selector_ : Grid
    {
        protected MainWindow mainWindow;
        private List<TextButton_> buttonList = new List<TextButton_>();
        private int index = 0;

        public Selector_(MainWindow mw)
        {
            this.mainWindow = mw;
            this.Width = 120;
            this.HorizontalAlignment = HorizontalAlignment.Center;
            this.VerticalAlignment = VerticalAlignment.Bottom;
            // The controller bar below is 34 pixels high.
            this.Margin = new Thickness(0, 0, 0, 40);
        }

        protected void addButton(TextButton_ button)
        {
            // Each row is the button's 22 pixels and a gap of 4.
            button.setPosition(0, this.buttonList.Count * 26);
            this.buttonList.Add(button);
            this.Children.Add(button);
            this.Height = this.buttonList.Count * 26;

            if(this.buttonList.Count == 1)button.select();
        }

        public void up()
        {
            this.moveCursor(-1);
        }

        public void down()
        {
            this.moveCursor(1);
        }

        private void moveCursor(int step)
        {
            // The cursor stops at the first and the last button.
            int next = this.index + step;
            if(next < 0 || this.buttonList.Count <= next)return;

            this.buttonList[this.index].clear();
            this.index = next;
            this.buttonList[this.index].select();
        }

        public void enter()
        {
            this.buttonList[this.index].onClick();
        }

        /// <summary>
        /// Runs after a button has done its work.
        /// </summary>
        public virtual void click_after()
        {
        }
    }
}
