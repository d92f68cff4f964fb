using System.Collections.Generic;

namespace CyveNix.Core.Models.Persons
{
    /// <summary>
    /// Group of search results of one kind.
    /// </summary>
    public class CustomerSearchType : List<ItemSearch>
    {
        public CustomerSearchType(ElementType type)
        {
            Type = type;
        }

        public ElementType Type { get; private set; }
    }
}
