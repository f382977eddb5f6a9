/*
 * Image button that asks the ImageView to centre its image, but only when the thumbnail panel is
 * not showing and an ImageView exists. If either condition fails, a click does nothing.
 */
using beautiful_flower.widget;


namespace beautiful_flower.buttons.controller
{
    class ButtonCentering : Button_
    {
        public ButtonCentering(MainWindow mw) : base(mw,"button_1x1","button_1x1_click")
        {
            setMergin(15,5,18,5);
        }

        protected override void onClick()
        {
            if (mainWindow.isThumbnailPanel())
            {
                return;
            }
            ImageView imageView = mainWindow.getImageView();
            if(null != imageView)
            {
                imageView.centering();
            }
        }
    }
}
