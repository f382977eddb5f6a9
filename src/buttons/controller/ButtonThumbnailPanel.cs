/*
 * Image button whose right click calls switchSelectorSort. Its left click calls the same when the
 * sort selector is showing, and switchThumbnailPanel otherwise.
 */
using System.Windows.Controls;

namespace beautiful_flower.buttons.controller
{
    class ButtonThumbnailPanel : Button_
    {
        public ButtonThumbnailPanel(MainWindow mw) : base(mw,"button_dot3","button_dot3_click")
        {
            setMergin(0,5,18,5);
        }

        protected override void onClick()
        {
            // With the sort selector open, a left click acts on it rather than on the thumbnail
            // panel.
            if (mainWindow.isSelectorSort())
            {
                mainWindow.switchSelectorSort();
            }
            else
            {
                mainWindow.switchThumbnailPanel();
            }
        }

        protected override void onRightClick()
        {
            mainWindow.switchSelectorSort();
        }
    }
}
