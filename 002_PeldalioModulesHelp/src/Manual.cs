using System.Collections.Generic;

namespace Peldalio.Modules.Help
{
    /// <summary>
    /// A help text for frmHelp: its pages in order, written in English or Norwegian.
    /// </summary>
    public class Manual
    {
        public bool isEnglish;
        public List<Page> Pages = new List<Page>();

        public Manual(bool isEnglish)
        {
            this.isEnglish = isEnglish;
        }
    }

    /// <summary>
    /// One help page: a title row, then one row per item.
    /// </summary>
    public class Page
    {
        public string Title;
        public List<Item> Items = new List<Item>();

        public Page(string Title)
        {
            this.Title = Title;
        }
    }

    public class Item
    {
        /// <summary>
        /// Sets the font and colours of the row in frmHelp.
        /// </summary>
        public enum ItemType { Regular, Highlighted, Underlined, Large }

        public string Text;
        public ItemType Type;

        public Item(string Text, ItemType Type)
        {
            this.Text = Text;
            this.Type = Type;
        }
    }
}
