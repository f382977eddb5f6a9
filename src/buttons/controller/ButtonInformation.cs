/*
 * Image button whose left click opens InformationWindow as a modal dialog, so the handler does not
 * return until that window closes.
 */
using beautiful_flower.module;
using System.Windows;
using System.Windows.Controls;

namespace beautiful_flower.buttons.controller
{
    class ButtonInformation : Button_
    {
        public ButtonInformation(MainWindow mw) : base(mw,"button_lect","button_lect_click")
        {
            setMergin(0,5,0,5);
        }

        // 左クリックされた
        protected override void onClick()
        {
            new dialog.InformationWindow().ShowDialog();
        }
    }
}
