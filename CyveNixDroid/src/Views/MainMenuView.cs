/*
 * Hosts the main menu screen as an MvvmCross fragment that binds a command grid, a task grid and
 * an RSS item grid to MainMenuViewModel and forwards search, refresh and delete actions to that
 * view model. OnCreateView inflates the layout, hooks the search box and registers the task grid
 * for a context menu, then SetBinding wires the view model properties and commands. The view
 * model's ActiveTwitter flag switches which grids are visible. Long-pressing a task builds a
 * context menu whose delete item carries the task ID in its intent action, and
 * OnContextItemSelected reads that ID back to delete the task.
 */
using System;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platform;
using CyveNix.Core.Interfaces;
using CyveNix.Core.ViewModels;
using FortySevenDeg.SwipeListView;
using Humanizer;
using MvvmCross.Binding.Droid.BindingContext;

namespace CyveNix.Droid.Views
{
    [Activity(Label = "Menu ", NoHistory = false)]
    internal class MainMenuView : MvxFragment
	{
		#region Properties

	    /// <summary>
	    /// Casts the base view model on each access, so a view model of any other type throws
	    /// InvalidCastException here.
	    /// </summary>
	    public new MainMenuViewModel ViewModel
	    {
	        get { return (MainMenuViewModel)base.ViewModel; }
	        set { base.ViewModel = value; }
	    }

        #endregion

        EditText _searchEditText;
		private const string BaseURl = "https://twitter.com";
		private const string WidgetInfo = "<a class=\"twitter-timeline\" href=\"https://twitter.com/sampleuser\" data-widget-id=\"YOUR_WIDGET_ID\">Tweets about \"#SampleTag\"</a> <script>!function(d,s,id){var js,fjs=d.getElementsByTagName(s)[0],p=/^http:/.test(d.location)?'http':'https';if(!d.getElementById(id)){js=d.createElement(s);js.id=id;js.src=p+\"://platform.twitter.com/widgets.js\";fjs.parentNode.insertBefore(js,fjs);}}(document,\"script\",\"twitter-wjs\");</script>" ;

	    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = this.BindingInflate(Resource.Layout.MainMenuView, null);
                _searchEditText = view.FindViewById<EditText>(Resource.Id.MainMenu_Search);
	        _searchEditText.EditorAction += SearchEditTextOnEditorAction;
	        var gridview = view.FindViewById<MvxGridView>(Resource.Id.MainMenu_Task_mainGridView);
	        // Long presses on the task grid now reach OnCreateContextMenu below.
	        RegisterForContextMenu(gridview);

                      
            SetBinding(view);

            return view;
        }

	    private void SetBinding(View view)
	    {
            var gridview = view.FindViewById<MvxGridView>(Resource.Id.MainMenu_gridView);
	        var addTaskButtonView = view.FindViewById<Button>(Resource.Id.MainMenu_Task_AddButton);
            var tasksGridView = view.FindViewById<MvxGridView>(Resource.Id.MainMenu_Task_mainGridView);
	        var rssItemsGridView = view.FindViewById<MvxGridView>(Resource.Id.MainMenu_RssItems);
            var twitterWidgetButtonView = view.FindViewById<ImageButton>(Resource.Id.MainMenu_TwitterImageButton);
            var searchText = view.FindViewById<EditText>(Resource.Id.MainMenu_Search);

            // None of these bindings take effect until set.Apply runs at the end of this method.
            var set = this.CreateBindingSet<MainMenuView, MainMenuViewModel>();
            set.Bind(searchText).For(x => x.Text).To(vm => vm.QueryString);
            twitterWidgetButtonView.Click += DoPersonSearch_Click;
            set.Bind(gridview).For(x => x.ItemsSource).To(vm => vm.Commands);
            set.Bind(gridview).For(x => x.ItemClick).To(vm => vm.GoToCommand);
            set.Bind(addTaskButtonView).To(c => c.AddCommand);

            // ActiveTwitter shows one of two states: when it is true, the RSS grid is visible and
            // the add button and task grid are hidden, and when it is false the reverse holds.
            set.Bind(addTaskButtonView).For(x => x.Visibility).To(vm => vm.ActiveTwitter).WithConversion("InvertedVisibility");
            set.Bind(tasksGridView).For(x => x.Visibility).To(vm => vm.ActiveTwitter).WithConversion("InvertedVisibility");
	        set.Bind(tasksGridView).For(x => x.ItemsSource).To(vm => vm.Tasks);
            set.Bind(tasksGridView).For(x => x.ItemClick).To(vm => vm.TaskSelectedCommand);


            set.Bind(rssItemsGridView).For(x => x.ItemsSource).To(vm => vm.RssItems);
            set.Bind(rssItemsGridView).For(x => x.ItemClick).To(vm => vm.RssItemSelected);
            set.Bind(rssItemsGridView).For(x => x.Visibility).To(vm => vm.ActiveTwitter).WithConversion("Visibility");
	        set.Apply();

	    }


	    void DoPersonSearch_Click(object sender, EventArgs e)
	    {
	        ViewModel.DoPersonSearch.Execute();
		}

        public override void OnViewModelSet()
        {
            base.OnViewModelSet();
        }

		public override void OnStart()
		{

		    // The view model can still be unset when the fragment starts, so the RSS refresh is
		    // skipped rather than failing; it runs before base.OnStart.
		    if (ViewModel != null)
		    {
		        ViewModel.DoRssSearch();
		    }

            base.OnStart();

		}

		public delegate void OnLinkSelectedHandler(string url);

		/// <summary>
		/// Rebuilds the link through System.Uri to get its absolute form, so a relative or
		/// malformed string throws UriFormatException here. It then opens the link through an app
		/// chooser started from the current top activity.
		/// </summary>
		public void dofinish(string url)
		{
			var uri = Android.Net.Uri.Parse(new Uri(url).AbsoluteUri);
			var intent = new Intent(Intent.ActionView);
			intent.SetData(uri);
			Intent chooserIntent = Intent.CreateChooser(intent, "Ouvrir avec");
		    Mvx.Resolve<MvvmCross.Platform.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity.StartActivity(chooserIntent);
		}

		public class CustomWebViewClient : WebViewClient
		{

			readonly OnLinkSelectedHandler _linkSelected;

            public CustomWebViewClient(OnLinkSelectedHandler handler)
            {
                _linkSelected = handler;
            }

		    /// <summary>
		    /// Returning true on every URL keeps the WebView from navigating by itself; only URLs
		    /// containing "tweet" go on to the link handler.
		    /// </summary>
		    public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                if (url.Contains("tweet"))
                {
                    _linkSelected(url);
                }
                return true;
            }
           

			public override WebResourceResponse ShouldInterceptRequest(WebView view, string url)
			{
				// Requests to these hosts, or any URL containing "mobile", load through the
				// default handling. Every other request goes to the link handler and reloads the
				// widget page; this runs on a background thread, so the reload is posted to the
				// view's UI thread.
				if (url.Contains("syndication.twitter.com") || url.Contains("platform.twitter.com")|| url.Contains("pbs.twimg.com")|| url.Contains("cdn.syndication.twimg.com")|| url.Contains("abs.twimg.com")|| url.Contains("mobile"))
					return base.ShouldInterceptRequest(view, url);

				_linkSelected(url);
				view.Post(() => view.LoadDataWithBaseURL(BaseURl, WidgetInfo, "text/html", "UTF-8", null));
				// A null response lets the WebView perform this request itself; the handler call
				// and the page reload happen in addition to it.
				return null;
				
			}
		}

	    public override void OnResume()
	    {
		    base.OnResume();
            // Unlike OnStart, this has no null check, so a missing view model throws here.
            ViewModel.DoSearch();
		}


	    public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
	    {
		    base.OnCreateContextMenu(menu, v, menuInfo);

		    try
		    {
		        // The cast and the Tasks lookup throw when the menu does not come from an adapter
		        // row or the position is out of range; the catch block shows any such exception as
		        // a toast.
		        var info = (AdapterView.AdapterContextMenuInfo) menuInfo;
		        var listItem = ViewModel.Tasks[info.Position].Task;
		        menu.SetHeaderTitle("Supprimer cette tâche ?");
		        menu.SetHeaderIcon(Resource.Drawable.ic_bin);
		        // Both items share ID 0, so OnContextItemSelected tells them apart by title, not
		        // by ID.
		        menu.Add(0, 0, 0, "Supprimer la tâche");
		        menu.Add(0, 0, 0, "Annuler");

		        // The intent action carries the task ID as an invariant-culture string, because
		        // the menu item has no other field that holds it.
		        Intent intent = new Intent(listItem.ID.ToString(CultureInfo.InvariantCulture));
		        menu.GetItem(0).SetIntent(intent);
		    }
		    catch (Exception ex)
		    {
                Mvx.Resolve<IMessageDialog>().SendToast(ex.Message);
		    }
	    }

	    public override bool OnContextItemSelected(IMenuItem item)
	    {
	        // This must match the delete title added above exactly; the cancel item falls through,
	        // and every selection returns true, marking it handled.
	        if (item.TitleFormatted.ToString() == "Supprimer la tâche")
	        {
	            try
	            {
	                // Convert.ToInt32 reads the ID back from the action; a missing intent or a
	                // non-numeric action is caught and shown as a failure toast.
	                var id = Convert.ToInt32(item.Intent.Action);
	                ViewModel.DoTaskDelete(id);
	            }
	            catch (Exception)
	            {
                    Mvx.Resolve<IMessageDialog>().SendToast("Impossible de supprimer la tâche.");
                }
	        }
            
		    return true;
	    }

        private void SearchEditTextOnEditorAction(object sender, TextView.EditorActionEventArgs editorActionEventArgs)
        {
          // Runs on every editor action from the search box, whatever its action ID.
          ViewModel.ExecuteDoPersonSearch();
        }
    }
}
