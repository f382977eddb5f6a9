/*
 * Image button that does nothing while the thumbnail panel shows or no ImageView exists. Otherwise
 * it calls scaleUp, or scaleUp_ctrl when Ctrl is held.
 */
using beautiful_flower.widget;
using System.Windows.Input;

namespace beautiful_flower.buttons.controller
{
    class ButtonScaleUp : Button_
    {
        public ButtonScaleUp(MainWindow mw) : base(mw,"button_plus","button_plus_click")
        {
            setMergin(0,5,18,5);
        }

        protected override void onClick()
        {
            if (mainWindow.isThumbnailPanel())
            {
                return;
            }
            ImageView imageView = mainWindow.getImageView();
            if (null == imageView)
            {
                return;
            }
            // A mask test, so Ctrl counts alongside other modifiers: Ctrl+Shift still takes the
            // first branch.
            if ((Keyboard.Modifiers & ModifierKeys.Control) != 0)
            {
                imageView.scaleUp_ctrl();
            }
            else
            {
                imageView.scaleUp();
            }
        }
    }
}
