/*
 * Image button whose left click has the main window open editor slot 0. Its right click calls
 * switchSelectorEdit to switch the editor slot selector.
 */
using beautiful_flower.module;
using System.Windows.Controls;

namespace beautiful_flower.buttons.controller
{
    class ButtonEdit : Button_
    {
        public ButtonEdit(MainWindow mw) : base(mw,"button_pen","button_pen_click")
        {
            setMergin(0,5,10,5);
        }

        //　編集ボタンをクリックした時
        protected override void onClick()
        {
            mainWindow.openEditor(0);
        }

        protected override void onRightClick()
        {
            mainWindow.switchSelectorEdit();
        }
    }
}
