/*
 * Image button that does nothing while the thumbnail panel shows or no ImageView exists. Otherwise
 * it calls rotateL, or rotateL_wheel when Ctrl is held.
 */
using beautiful_flower.widget;
using System.Windows.Input;

namespace beautiful_flower.buttons.controller
{
    class ButtonRotate_L : Button_
    {
        public ButtonRotate_L(MainWindow mw) : base(mw,"button_rotate_L","button_rotate_L_click")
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
                imageView.rotateL_wheel();
            }
            else
            {
                imageView.rotateL();
            }
        }
    }
}
