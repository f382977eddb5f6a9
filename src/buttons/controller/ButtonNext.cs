/*
 * Image button whose left click calls nextImage on the ImageView returned by the main window; it
 * has no right-click action.
 */
using beautiful_flower.module;
using beautiful_flower.system;
using beautiful_flower.widget;
using System.Windows;
using System.Windows.Controls;

namespace beautiful_flower.buttons.controller
{
    class ButtonNext : Button_
    {
        public ButtonNext(MainWindow mw) : base(mw,"button_next","button_next_click")
        {
            setMergin(0,5,18,5);
        }

        protected override void onClick()
        {
            mainWindow.getImageView().nextImage();
        }
    }
}
