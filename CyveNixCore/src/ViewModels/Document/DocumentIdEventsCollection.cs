/*
 * Count here counts only visible items and ContentCount counts all of them; code typed as the base
 * class still gets all.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace CyveNix.Core.ViewModels.Document
{
	public class DocumentIdEventsCollection : ObservableCollection<DocumentIdEvents>
	{
		public int ContentCount => base.Count;

		public DocumentIdEventsCollection()
		{

        }
        public new int Count => this.Count(a => a.isVisible);
	}
}
