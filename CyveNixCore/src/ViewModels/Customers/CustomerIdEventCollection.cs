/*
 * Observable collection of customer events where Count counts only visible items and ContentCount
 * counts every stored item.
 */
namespace CyveNix.Core.ViewModels.Customers
{
    using System.Collections.ObjectModel;
    using System.Linq;

    public class CustomerIdEventCollection : ObservableCollection<CustomerIdEvents>
    {
        public CustomerIdEventCollection() : base()
        {
        }

        public int ContentCount
        {
            get { return base.Count; }
        }

        public new int Count
        {
            get
            {
                // Walks the whole collection on each read.
                return this.Where(a => a.isVisible).Count();
            }
        }
    }
}
