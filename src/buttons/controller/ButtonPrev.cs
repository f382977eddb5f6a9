/*
 * Image button whose left click calls prevImage on the main window's ImageView, with the same
 * margins as ButtonNext.
 */
using beautiful_flower.system;
using beautiful_flower.widget;


namespace beautiful_flower.buttons.controller
{
    class ButtonPrev : Button_
    {
        public ButtonPrev(MainWindow mw) : base(mw,"button_prev","button_prev_click")
        {
            setMergin(0,5,18,5);
        }

        protected override void onClick()
        {
            mainWindow.getImageView().prevImage();
        }
    }
}
