using System.Collections.Generic;

namespace CyveNix.Core.Models.Persons
{
    /// <summary>
    /// Section of a customer's links, headed by its title.
    /// </summary>
    public class CustomerLinks : List<Item>
    {
        public CustomerLinks(string title)
        {
            Id = title;
        }

        public string Id { get; private set; }

        public int GetCount
        {
            get { return Count; }
        }
    }
}
