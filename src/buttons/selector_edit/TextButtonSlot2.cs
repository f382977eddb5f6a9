/*
 * Text button labelled "3" for editor slot 2. It shows the saved program path as its tooltip,
 * opens the editor on left click only when that path is a file, and reassigns the slot on right
 * click through setSlot.
 */
using beautiful_flower.module;
using beautiful_flower.system;
using beautiful_flower.widget;

namespace beautiful_flower.buttons.selector_edit
{
    class TextButtonSlot2 : TextButton_
    {
        public TextButtonSlot2(MainWindow mw, Selector_ parent) : base(mw, parent, "3")
        {
            string path = new ConfigManager().getEdtorPath(2);
            if (path != "")
            {
                setTooltip(path);
            }
        }

        public override void onClick()
        {
            string path = new ConfigManager().getEdtorPath(2);
            if (!Module_.isFile(path))
            {
                return;
            }
            mainWindow.openEditor(2);
        }

        protected override void onRightClick()
        {
            setSlot(2);
        }
    }
}
