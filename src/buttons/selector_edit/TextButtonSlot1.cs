/*
 * Text button labelled "2" for editor slot 1. It shows the saved program path as its tooltip,
 * opens the editor on left click only when that path is a file, and reassigns the slot on right
 * click through setSlot.
 */
using beautiful_flower.module;
using beautiful_flower.system;
using beautiful_flower.widget;

namespace beautiful_flower.buttons.selector_edit
{
    class TextButtonSlot1 : TextButton_
    {
        public TextButtonSlot1(MainWindow mw,Selector_ parent) : base(mw,parent,"2")
        {
            string path = new ConfigManager().getEdtorPath(1);
            if (path != "")
            {
                setTooltip(path);
            }
        }

        public override void onClick()
        {
            string path = new ConfigManager().getEdtorPath(1);
            if (!Module_.isFile(path))
            {
                return;
            }
            mainWindow.openEditor(1);
        }

        protected override void onRightClick()
        {
           setSlot(1);
        }
    }
}
