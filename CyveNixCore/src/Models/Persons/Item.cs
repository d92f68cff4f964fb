using MvvmCross.Core.ViewModels;

namespace CyveNix.Core.Models.Persons
{
    /// <summary>
    /// Row of a customer's links: a contact or an external contributor.
    /// </summary>
    public class Item
    {
        public Item(string value, MvxCommand<Item> selectCommand)
        {
            Value = value;
            SelectCommand = selectCommand;
        }

        public string Value { get; set; }
        public string ValueLine2 { get; set; }
        public MvxCommand<Item> SelectCommand { get; private set; }
        public CustomerLinkTyp CustomerLinkTyp { get; set; }
        public Contact contact { get; set; }
        public Contributor contributor { get; set; }
    }
}
