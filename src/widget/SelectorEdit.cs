/*
 * Fills the base menu with one text button for each editor slot, 0 to 3, and gives each button the
 * window and this menu.
 */
using beautiful_flower.buttons.selector_edit;

namespace beautiful_flower.widget
{
    /// <summary>
    /// The menu of the four editor slots.
    /// </summary>
    class SelectorEdit : Selector_
    {
        public SelectorEdit(MainWindow mw) : base(mw)
        {
            // Being added first, slot 0 takes the cursor.
            this.addButton(new TextButtonSlot0(mw, this));
            this.addButton(new TextButtonSlot1(mw, this));
            this.addButton(new TextButtonSlot2(mw, this));
            this.addButton(new TextButtonSlot3(mw, this));
        }
    }
}
