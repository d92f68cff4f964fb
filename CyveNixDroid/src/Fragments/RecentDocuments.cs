using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using FortySevenDeg.SwipeListView;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V4;
using CyveNix.Core;
using CyveNix.Core.ViewModels.Document;

namespace CyveNix.Droid.Fragments
{
	/// <summary>
	/// Fragment showing recent documents in a grid, with pull-to-refresh, a download context menu
	/// and paging that loads more as the user nears the end.
	/// </summary>
	public class RecentDocuments : MvxFragment, AbsListView.IOnScrollListener
	{
		private readonly object _lock = new object();
		private MvxSwipeRefreshLayout _refresher;
		private int _selected;

		public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
		{
			AdapterView.AdapterContextMenuInfo info = (AdapterView.AdapterContextMenuInfo)menuInfo;
			menu.SetHeaderTitle(VM.Documents[info.Position].Document.FileName);

			// Remembered so OnContextItemSelected can find the same row, since that callback only
			// gets the menu item.
			_selected = info.Position;

			menu.Add(0, 0, 0, "Télécharger");
			base.OnCreateContextMenu(menu, v, menuInfo);
		}

		private TreeDocumentsViewModel VM
		{
			get { return ViewModel as TreeDocumentsViewModel; }
		}

		public override bool OnContextItemSelected(IMenuItem item)
		{
			// Only one menu entry exists, so any selected item means download. The extra carries
			// guid, file name and URL, in that order.
			var intent = new Intent(this.Activity.ApplicationContext, typeof(Views.Documents.Download));
			intent.PutStringArrayListExtra("Data", new[] {
				VM.Documents[_selected].Document.Guid,
				VM.Documents[_selected].Document.FileName,
				VM.GetUrl(VM.Documents[_selected].Document.Guid)
			});
			StartActivity(intent);
			return true;
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			var view = this.BindingInflate(Resource.Layout.fragment_recentdocuments, null);
			_refresher = view.FindViewById<MvxSwipeRefreshLayout>(Resource.Id.recentDocumentsRefresherLayoutId);
			_refresher.SetColorScheme(
					Android.Resource.Color.HoloBlueBright, Android.Resource.Color.HoloGreenLight, Android.Resource.Color.HoloOrangeLight, Android.Resource.Color.HoloRedLight);
			// Without a view model the spinner stays on and no refresh command is wired, so
			// pull-to-refresh does nothing.
			if (VM == null)
			{
				_refresher.Refreshing = true;
			}
			else
			{
				// Only show the spinner when the list is empty; existing items stay visible while
				// the refresh runs.
				_refresher.Refreshing = VM.Documents.Count == 0;
				_refresher.RefreshCommand = VM.RefreshCommand;
				VM.RefreshCommand.Execute();
			}
			var gridView = view.FindViewById<GridView>(Resource.Id.recentDocumentsGridViewId);
			gridView.SetOnScrollListener(this);
			RegisterForContextMenu(gridView);
			return view;
		}

		public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
		{
			lock (_lock)
			{
				// Si on a pas ViewModel ou TotalCount inferieur à LOAD_COUNT_SIZE ou que le chargement est terminé
				if (ViewModel == null || totalItemCount < Constants.LOAD_COUNT_SIZE || VM.LoadEnded)
					return;
				// On test si on est toujours le nombre visible de lignes + le nombre de lignes derrière < au total du nombre de lignes dans le GridView - 4 (on là prend en avance pour être sur du chargement)
				if (firstVisibleItem + visibleItemCount < totalItemCount - 4)
					return;
				// On test si on est pas occupé à charger la suite (double appel a cause du swipe qui peut être déclenché au dernier pixel visible)
				if (((TreeDocumentsViewModel)ViewModel).IsBusy)
					return;

				VM.LoadMoreCommand.Execute();
			}
		}

		public void OnScrollStateChanged(AbsListView view, ScrollState scrollState)
		{
			
		}
	}// Fin du fragment RecentDocuments
}
