/*
 * Hosts a navigation drawer whose sections either swap a fragment into the content frame or start
 * another activity, and adapts the action bar, options menu and search box to the section now
 * checked. The drawer list's checked position is the shared state: ListItemClicked sets it, and
 * OnCreateOptionsMenu, OnPrepareOptionsMenu and OnBackPressed read it to decide which items show,
 * where a submitted query goes and what Back does. Each ListItemClicked ends by invalidating the
 * options menu, so the menu is rebuilt for the new section. OnCreate also registers an
 * ICommandLauncher singleton built on this activity's view model.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MvvmCross.Platform;
using MvvmCross.Droid.Support.V4;
using CyveNix.Core.Interfaces;
using CyveNix.Core.ViewModels;
using CyveNix.Droid.Adapters;
using CyveNix.Droid.Controls;
using CyveNix.Droid.PlateFormSpecific;
using CyveNix.Droid.Views.About;
using CyveNix.Droid.Views.Assistant;
using CyveNix.Droid.Views.Customers;
using CyveNix.Droid.Views.Documents;
using CyveNix.Droid.Views.Param;
using MvvmCross.Droid.Views;
using CyveNix.Core.Helpers;

namespace CyveNix.Droid.Views
{
	[Activity(Label = "Ixriren Expert", Icon = "@drawable/accueil", Theme = "@style/ThemeCustomer", LaunchMode = Android.Content.PM.LaunchMode.Standard, NoHistory = false)]
	[IntentFilter(new[] { "android.intent.action.SEARCH" })]
	[MetaData("android.app.searchable", Resource = "@xml/searchable")]
	public class HomeMenu : MvxActionBarActivity
	{
		#region Bindings

		// Read each time a home screen is made, so the menu header shows the user signed in now.
		private static string Connexion { get { return Core.Helpers.Settings.UserName; } }
		// Instance initializer, so the list is built per activity; Connexion.ToUpper() needs a
		// non-null user name at that moment. Indexes here are the positions ListItemClicked and
		// the menu checks switch on, so reordering shifts every case.
		private readonly string[] Sections = new[]
		{
			"Accueil",
			"Mes données", 
			"Mes clients",
			"Mes documents",
			"Mes collaborateurs",
			"Mon bloc-notes",
			Connexion.ToUpper(),
			"Me déconnecter",
			"Infos légales",
			"Réglages"
		};

		#endregion

		#region Plateform specific
		private MyActionBarDrawerToggle _drawerToggle;
		private string _drawerTitle;
		private string _title;
		private DrawerLayout _drawer;
		private ListView _drawerList;
		private Bundle _bundle;
		private Android.Support.V7.Widget.SearchView _searchView;
		private Android.Graphics.Drawables.AnimationDrawable _animation;
		private IMenu _menu;
		#endregion

		// Hides the base property with a typed cast; if the bound view model is not a
		// HomeViewModel the getter throws.
		public new HomeViewModel ViewModel
		{
			get { return (HomeViewModel) base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.homemenu);
			Window.SetSoftInputMode(SoftInput.StateHidden | SoftInput.AdjustResize);
			// Runs after base.OnCreate so ViewModel is already set; each new HomeMenu replaces the
			// launcher with one bound to its own view model.
			Mvx.RegisterSingleton<ICommandLauncher>(new Droid.PlateFormSpecific.CommandLauncher(this.ViewModel));
			// - Save Bundle instance for search extra
			_bundle = savedInstanceState;

			// Both start as the activity title; only _title changes later, so opening the drawer
			// always shows the original title.
			_title = _drawerTitle = Title;
			_drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
			_drawerList = FindViewById<ListView>(Resource.Id.left_drawer);

			// set up the drawer's list view with items and click listener
			_drawerList.Adapter = new MenuListAdapter(this, Resource.Layout.menuitem, Sections);
			_drawerList.ItemClick += (sender, args) => ListItemClicked(args.Position);

			// set a custom shadow that overlays the main content when the drawer opens
			_drawer.SetDrawerShadow(Resource.Drawable.drawer_shadow_ixriren, (int)GravityFlags.Left);

			// enable ActionBar app icon to behave as action to toggle nav drawer
			_drawerToggle = new MyActionBarDrawerToggle(this, _drawer, Resource.Drawable.logorebord, Resource.String.drawer_open, Resource.String.drawer_close);
			// Restores the section title and re-runs OnPrepareOptionsMenu so the action items
			// become visible again.
			_drawerToggle.DrawerClosed += (o, args) =>
				{
					SupportActionBar.Title = _title;
					SupportInvalidateOptionsMenu();
				};
			// Invalidating here makes OnPrepareOptionsMenu hide every action item while the drawer
			// is open.
			_drawerToggle.DrawerOpened += (o, args) =>
				{
					SupportActionBar.Title = _drawerTitle;
					SupportInvalidateOptionsMenu();
				};
			_drawer.SetDrawerListener(_drawerToggle);

			SupportActionBar.SetHomeButtonEnabled(true);
			SupportActionBar.SetDisplayShowCustomEnabled(true);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetDisplayShowHomeEnabled(true);
			SupportActionBar.SetDisplayUseLogoEnabled(false);

			// On recreation the fragment manager restores the previous fragment, so section 0 is
			// only forced on a fresh start.
			if (savedInstanceState == null)
				ListItemClicked(0);

			// - Verifie si on lance pas une action de recherche (message issus de la barre de recherche)
			// > Fonctionne mais pas au premier coup du à la mise à jour du nouveau contenu
			var tmpIntent = Intent;
			// Calling Equals on the constant avoids a null reference when the launching intent has
			// no action.
			if (Intent.ActionSearch.Equals(tmpIntent.Action))
			{
				var query = tmpIntent.GetStringExtra(SearchManager.Query);
				var tmpIntentLocalActivity = new Intent(this, typeof(CyveNix.Droid.Views.Customers.CustomerSearchView));
				tmpIntentLocalActivity.SetAction(Intent.ActionSearch);
				tmpIntentLocalActivity.PutExtra(SearchManager.Query, query);
				this.StartActivity(tmpIntentLocalActivity);
			}
		}

		protected override void OnPostCreate(Android.OS.Bundle savedInstanceState)
		{
			base.OnPostCreate(savedInstanceState);
			// Must follow restoration so the drawer indicator matches whether the drawer was left
			// open.
			_drawerToggle.SyncState();
		}

		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
		{
			base.OnConfigurationChanged(newConfig);
			_drawerToggle.OnConfigurationChanged(newConfig);
		}

		//passing the initial call of onOptionsItemSelected to the action bar drawer toggle
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			//if we have overriden the home button press then the home button should check the navigation bar status
			if (_drawerToggle.OnOptionsItemSelected(item))
				return true;

			// Handled items still fall through to the base call, whose result is returned.
			switch (item.ItemId)
			{

				case Resource.Id.action_newscan:
					this.ViewModel.TreeDocumentsViewModel.GoAdddocumentFromCamera("");
					break;
				case Resource.Id.action_newfs:
					this.ViewModel.TreeDocumentsViewModel.GoAdddocumentFromFileSystem("");
					break;
				
				
				case Resource.Id.action_params:
					ViewModel.ShowParams();
					break;
			}
			return base.OnOptionsItemSelected(item);
		}

		#region Previous Activity configuration
		// Positions 7, 8 and 9 produce no fragment, so the checked item, title and drawer stay as
		// they were; positions 1, 6 and any other unlisted value reach default, showing the main
		// menu fragment titled with that section's text.
		public void ListItemClicked(int position)
		{
			MvxFragment tmpFragment  = null;

			switch (position)
			{
				case 0:
					tmpFragment = new MainMenuView() { ViewModel = this.ViewModel.Sub };
					break;

				case 2:
					tmpFragment = new CustomersViewFragment() { ViewModel = ViewModel.CustomersViewModel };
					break;

				case 3:
					tmpFragment = new DocumentsViewFragments() { ViewModel = ViewModel.TreeDocumentsViewModel };
					break;

				case 4:
					tmpFragment = new AssistantsViewFragment() { ViewModel = ViewModel.AssistantViewModel };
					break;

				case 5:
					tmpFragment = new TaskMainViewFragment() { ViewModel = ViewModel.TaskViewModel };
					break;

				case 7:
					Logout();
					break;

				case 8:
					var intentAbout = new Intent(this, typeof(AboutActivity));
					this.StartActivity(intentAbout);
					break;
					
				case 9:
					var intentParams = new Intent(this, typeof(ParamsView));
					this.StartActivity(intentParams);
					break;

				default:
					tmpFragment = new MainMenuView() { ViewModel = ViewModel.Sub };
					break;

			};


			// Only a fragment swap updates selection, title and drawer; the menu refresh below
			// runs in every case.
			if ( tmpFragment != null)
			{
				SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, tmpFragment).Commit();
				_drawerList.SetItemChecked(position, true);

				// Position 0 uses the app name rather than the "Accueil" label, e.g. choosing 3
				// sets the title to "Mes documents".
				if (position == 0)
					SupportActionBar.Title = _title = "Ixriren Expert";
				else
					SupportActionBar.Title = _title = Sections[position];
				_drawer.CloseDrawer(_drawerList);
			}


			// Refresh menu for search button
			InvalidateOptionsMenu();

		}

		public override void OnWindowFocusChanged(bool hasFocus)
		{
			base.OnWindowFocusChanged(hasFocus);
		}
		#endregion

		// Called again after each invalidation, so a fresh SearchView gets a handler matching the
		// section checked at that time.
		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			// Cached for updating visibility ny pagernotification 
			MenuInflater.Inflate(Resource.Menu.main, menu);
			_menu = menu;

			// Get Associated SearchView instance from search Item in menu
			var searchManager = (SearchManager)GetSystemService(Context.SearchService);
			IMenuItem searchItem = menu.FindItem(Resource.Id.action_search);
            var view = MenuItemCompat.GetActionView(searchItem);
			_searchView = view.JavaCast<Android.Support.V7.Widget.SearchView>();
			// Binds the search box to this activity's searchable configuration, the same one
			// declared by the attributes above.
			SearchableInfo tmpSearch = searchManager.GetSearchableInfo(ComponentName);
			_searchView.SetSearchableInfo(tmpSearch);
			_searchView.FindViewById(Resource.Id.abc_search_edit_frame).SetBackgroundColor(Android.Graphics.Color.AliceBlue);
			_searchView.FindViewById(Resource.Id.abc_search_go_btn).SetBackgroundColor(Android.Graphics.Color.AliceBlue);
			_searchView.FindViewById(Resource.Id.abc_search_voice_btn).SetBackgroundColor(Android.Graphics.Color.AliceBlue);
			
			// Only customers (2) and documents (3) get a submit handler; elsewhere submission is
			// left to the searchable configuration.
			switch (_drawerList.CheckedItemPosition)
			{
				case 2:
					_searchView.QueryTextSubmit += (sender, args) =>
					{
						// Collapsing first closes the search field before the customer search is
						// launched.
						searchItem.CollapseActionView();
						Mvx.Resolve<ISearchInView>().LaunchPersonSearch(args.Query);
                    };
					break;
				case 3:
					_searchView.QueryTextSubmit += (sender, args) =>
					{
						// Collapse action view
						searchItem.CollapseActionView();
						// Document queries go to a separate search activity as a search intent
						// carrying the query extra.
						var tmpIntentLocalActivity = new Intent(this, typeof(DocumentSearchView));
						tmpIntentLocalActivity.SetAction(Intent.ActionSearch);
						tmpIntentLocalActivity.PutExtra(SearchManager.Query, args.Query);
						this.StartActivity(tmpIntentLocalActivity);
                   };

					break;
			}

			return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnSearchRequested()
		{
			// Catch start of search with query
			var tmpIntent = Intent;
			string query = tmpIntent.GetStringExtra(SearchManager.Query);
			// Prefills with the query extra of the intent that launched this activity and passes
			// the bundle saved in OnCreate as app data.
			StartSearch(query, false, _bundle, false); // allow optional parameter for local search
			return true;
		}

		public override bool OnPrepareOptionsMenu(IMenu menu)
		{
			// if nav drawer is opened, hide the action items
			bool drawerOpen = _drawer.IsDrawerOpen(_drawerList);
            // Action items are hidden while the drawer is open and shown again once it closes.
            for (int i = 0; i < menu.Size(); i++)
            {
                menu.GetItem(i).SetVisible(!drawerOpen);
            }
            // Items are addressed by index, so these rules depend on the order in the main menu
            // resource; item 0 is hidden for sections 0, 4, 5 and 8.
            if (_drawerList.CheckedItemPosition == 0 || _drawerList.CheckedItemPosition == 4 || _drawerList.CheckedItemPosition == 5 || _drawerList.CheckedItemPosition == 8)
            {
                menu.GetItem(0).SetVisible(false);                
            }
            if (_drawerList.CheckedItemPosition != 3)
            {                
                // The two sub-entries of item 1 are only available in the documents section (3).
                menu.GetItem(1).SubMenu.GetItem(0).SetVisible(false);
                menu.GetItem(1).SubMenu.GetItem(1).SetVisible(false);                
            }

			// Uses the menu cached in OnCreateOptionsMenu; this item stays hidden in every
			// section.
			_menu.FindItem(Resource.Id.action_today).SetVisible(false);

            return base.OnPrepareOptionsMenu(menu);
		}

		// Corrige le bug de l'overflow menu qui s'affiche au 1er lancement avec 5.0
		public override bool OnKeyUp(Keycode keyCode, KeyEvent e)
		{
			// Returning true marks the key as handled, so the base never opens the overflow menu.
			if (keyCode == Keycode.Menu)
				return true;
			return base.OnKeyUp(keyCode, e);
		}

		// Customize BackPress (go to Menu if not in, else ask for exit)
		public override void OnBackPressed()
		{
			// From the home section Back asks to quit; from any other checked section it returns
			// home instead of leaving.
			if (_drawerList.CheckedItemPosition == 0)
				BackPress();
			else
				ListItemClicked(0);
		}

		// Async void so the key handler returns at once; the dialog result arrives later on the
		// awaited task.
		private async void BackPress()
		{
			var tmpMessageDialog = new MessageDialog();
			bool tmpAddResult = await tmpMessageDialog.ShowConfirm("Souhaitez-vous quitter l'application ?", "Quitter", "Oui maintenant", "Non pas tout de suite");
			// Killing the process ends the whole app, not just this activity.
			if (tmpAddResult == true)
			{
				// Exit from app
				global::Android.OS.Process.KillProcess(global::Android.OS.Process.MyPid());
			}
		}


		// Reached from drawer position 7; nothing changes if the user declines.
		private async void Logout()
		{
			var tmpMessageDialog = new MessageDialog();
			bool tmpAddResult = await tmpMessageDialog.ShowConfirm("Souhaitez-vous vous déconnecter ?", "Déconnexion", "Oui maintenant", "Non pas tout de suite");
			if (tmpAddResult == true)
			{
				// Back to Landing
				Mvx.Resolve<ISession>().Logout();
				this.Finish();
				var intent = new Intent(this, typeof(LoginView));
				this.StartActivity(intent);
			}
		}
	}
}
