using beautiful_flower.buttons.selector_sort;

namespace beautiful_flower.widget
{
    /// <summary>
    /// The menu of sort orders (name, created, updated, accessed).
    /// </summary>
    class SelectorSort : Selector_
    {
        public SelectorSort(MainWindow mw) : base(mw)
        {
            this.addButton(new TextButtonSortName(mw, this));
            this.addButton(new TextButtonSortCreateDate(mw, this));
            this.addButton(new TextButtonSortUpdate(mw, this));
            this.addButton(new TextButtonSortAccessTime(mw, this));
        }

        /// <summary>
        /// The chosen order is already stored: the list is built again in it and the menu closes.
        /// </summary>
        public override void click_after()
        {
            this.mainWindow.updateFileList();
            this.mainWindow.switchSelectorSort();
        }
    }
}
