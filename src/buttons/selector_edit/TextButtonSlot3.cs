/*
 * Text button labelled "4" for editor slot 3. It shows the saved program path as its tooltip,
 * opens the editor on left click only when that path is a file, and reassigns the slot on right
 * click through setSlot.
 */
using beautiful_flower.module;
using beautiful_flower.system;
using beautiful_flower.widget;

namespace beautiful_flower.buttons.selector_edit
{
    class TextButtonSlot3 : TextButton_
    {
        public TextButtonSlot3(MainWindow mw,Selector_ parent) : base(mw,parent,"4")
        {
            string path = new ConfigManager().getEdtorPath(3);
            if (path != "")
            {
                setTooltip(path);
            }
        }

        public override void onClick()
        {
            string path = new ConfigManager().getEdtorPath(3);
            if (!Module_.isFile(path))
            {
                return;
            }
            mainWindow.openEditor(3);
        }

        protected override void onRightClick()
        {
            setSlot(3);
        }
    }
}
