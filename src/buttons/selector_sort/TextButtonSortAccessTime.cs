/*
 * Four selector text buttons, each labelled from resources with a sort order. On left click each
 * stores a sort condition code through ConfigManager and then calls the parent selector's
 * click_after. The codes are 0 for file name, 1 for creation date, 2 for update date and 3 for
 * access date.
 */
using beautiful_flower.system;
using beautiful_flower.widget;

namespace beautiful_flower.buttons.selector_sort
{
    class TextButtonSortAccessTime : TextButton_
    {
        public TextButtonSortAccessTime(MainWindow mw,Selector_ parent) : base(mw,parent,beautiful_flower.Properties.Resources.access_date_order)
        {
            
        }

        public override void onClick()
        {
            // ソート順を設定
            new ConfigManager().setSortCondition(3);
            // Called after the store, so the code is already saved when the selector's click_after
            // runs.
            this.parent.click_after();
        }
    }

    class TextButtonSortUpdate : TextButton_
    {
        public TextButtonSortUpdate(MainWindow mw,Selector_ parent) : base(mw,parent,beautiful_flower.Properties.Resources.update_date_order)
        {
            
        }

        public override void onClick()
        {
            // ソート順を設定
            new ConfigManager().setSortCondition(2);
            this.parent.click_after();
        }
    }
    

    class TextButtonSortCreateDate : TextButton_
    {
        public TextButtonSortCreateDate(MainWindow mw,Selector_ parent) : base(mw,parent,beautiful_flower.Properties.Resources.create_date_order)
        {
            
        }

        public override void onClick()
        {
            // ソート順を設定
            new ConfigManager().setSortCondition(1);
            this.parent.click_after();
        }
    }
    
    class TextButtonSortName : TextButton_
    {
        public TextButtonSortName(MainWindow mw,Selector_ parent) : base(mw,parent,beautiful_flower.Properties.Resources.filename_order)
        {
            
        }

        public override void onClick()
        {
            // ソート順を設定
            new ConfigManager().setSortCondition(0);
            this.parent.click_after();
        }
    }
}
