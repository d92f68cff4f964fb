/*
 * Fragment that shows documents in a grid bound to a TreeDocumentsViewModel, with search controls
 * for dossier, cupboard, workbook and insert. A long press on a document opens a one-item context
 * menu; choosing it starts the Download activity with that document's details. The position
 * pressed is kept in _selected between the two menu callbacks, so the menu must be built before an
 * item is chosen. Scrolling near the end of a full page runs the view model's LoadMoreCommand.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Droid.Support.V4;

using CyveNix.Core;
using CyveNix.Core.ViewModels.Document;

using CyveNix.Droid.Views.Documents;

namespace CyveNix.Droid.Fragments
{
	[Register("cyvenix.droid.fragments.DocumentsArbo")]
	public class DocumentsArbo : MvxFragment, AbsListView.IOnScrollListener
	{
		/// <summary>
		/// Position of the long-pressed grid item. It is written when the context menu is built and
		/// read when its item is chosen.
		/// </summary>
		private int                 _selected;
		private MvxAutoCompleteTextView _autoComplete;

		public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
		{
			// The grid is registered for context menus in OnCreateView, so Position is the pressed
			// item's index in VM.Documents.
			var info = (menuInfo as AdapterView.AdapterContextMenuInfo);
			menu.SetHeaderTitle(VM.Documents[info.Position].Document.FileName);
			_selected = info.Position;
			// OnContextItemSelected does not check the item id, so choosing this entry always
			// starts the download.
			menu.Add(0, 0, 0, "Télécharger");
            base.OnCreateContextMenu(menu, v, menuInfo);
		}

		/// <summary>
		/// Null when ViewModel is of another type. OnScroll tests ViewModel for null before it uses
		/// this.
		/// </summary>
		private TreeDocumentsViewModel VM
		{
			get { return ViewModel as TreeDocumentsViewModel; }
		}

		public override bool OnContextItemSelected(IMenuItem item)
		{
			var intent = new Intent(Activity.ApplicationContext, typeof(Download));
			// The "Data" extra holds three strings in a fixed order: guid, file name, and the URL
			// that VM.GetUrl builds from the same guid.
			intent.PutStringArrayListExtra("Data", new string[] { VM.Documents[_selected].Document.Guid, VM.Documents[_selected].Document.FileName, VM.GetUrl(VM.Documents[_selected].Document.Guid) });
			StartActivity(intent);
			return true;
		}

		public override void OnResume()
		{
			base.OnResume();
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			var view = this.BindingInflate(Resource.Layout.documents_archive, null);
			var gridview = view.FindViewById<MvxGridView>(Resource.Id.grid);
			gridview.SetOnScrollListener(this);
			// This check runs once, when the view is created. A dossier chosen later through the
			// bound autocomplete does not hide the criteria frame.
			if (VM.CurrentDossier != null)
			{
				view.FindViewById<FrameLayout>(Resource.Id.dosCriteria).Visibility = ViewStates.Invisible;
			}

			_autoComplete = view.FindViewById<MvxAutoCompleteTextView>(Resource.Id.dosSearch);
			_autoComplete.ImeOptions = ImeAction.Go;
			_autoComplete.EditorAction += (sender, e) =>
			{
				// Only an action reported as Unspecified resets the dossier type to the first
				// DossierType entry. Other action ids leave it unchanged.
				if (e.ActionId.Equals(ImeAction.Unspecified))
				{
					VM.DossierTypeSelected = VM.DossierType[0];
				}
			};
			_autoComplete.FocusChange += (sender, e) =>
			{
				// Every time the search field gains focus, the soft keyboard is hidden.
				if (sender == _autoComplete && e.HasFocus)
				{
					var imm = (InputMethodManager)Activity.ApplicationContext.GetSystemService (Android.App.Activity.InputMethodService);
					imm.HideSoftInputFromWindow (_autoComplete.WindowToken, HideSoftInputFlags.None);
				}
			};
			var img = view.FindViewById<ImageButton>(Resource.Id.imgSearch);
			img.Click += (sender, args) =>
			{
				_autoComplete.Text = "";
			};
			// A long press on a grid cell now calls OnCreateContextMenu with
			// AdapterContextMenuInfo.
			RegisterForContextMenu(gridview);
			SetBinding(view);
			return view;
		}

		private void SetBinding(View view)
		{
			// Bindings gathered in this set take effect only at Apply, at the end of this method.
			var set = this.CreateBindingSet<DocumentsArbo, TreeDocumentsViewModel>();
			var spinner = view.FindViewById<ProgressBar>(Resource.Id.Spinner);
			// The "Visibility" converter turns the IsBusy flag into the spinner's visibility.
			set.Bind(spinner).For(x => x.Visibility).To(vm => vm.IsBusy).WithConversion("Visibility");

			var gridview = view.FindViewById<MvxGridView>(Resource.Id.grid);
			set.Bind(gridview).For(x => x.ItemsSource).To(vm => vm.Documents);
			set.Bind(gridview).For(x => x.ItemClick).To(vm => vm.DocumentSelected);


			var autoComplete = view.FindViewById<MvxAutoCompleteTextView>(Resource.Id.dosSearch);
			set.Bind(autoComplete).For(x => x.ItemsSource).To(vm => vm.AutoCompleteSuggestions);
			set.Bind(autoComplete).For(x => x.Text).To(vm => vm.EnteredText);
			set.Bind(autoComplete).For(x => x.SelectedObject).To(vm => vm.CurrentDossier);

			var cupboards = view.FindViewById<MvxSpinner>(Resource.Id.cabSearch);
			set.Bind(cupboards).For(x => x.ItemsSource).To(vm => vm.Cupboards);
			set.Bind(cupboards).For(x => x.SelectedItem).To(vm => vm.SelectedCupboard);

			var workbooks = view.FindViewById<MvxSpinner>(Resource.Id.bookSearch);
			set.Bind(workbooks).For(x => x.ItemsSource).To(vm => vm.WorkBooks);
			set.Bind(workbooks).For(x => x.SelectedItem).To(vm => vm.SelectedWorkBook);

			var radiogroup = view.FindViewById<RadioGroup>(Resource.Id.radiogroup);

			// The radio group is not bound. This handler copies the checked button into
			// DossierTypeSelected.
			radiogroup.CheckedChange += RadioGroup_CheckedChange;

			var inserts = view.FindViewById<MvxSpinner>(Resource.Id.inSearch);
			set.Bind(inserts).For(x => x.ItemsSource).To(vm => vm.Inserts);
			set.Bind(inserts).For(x => x.SelectedItem).To(vm => vm.SelectedInsert);

			var nbr_documents = view.FindViewById<TextView>(Resource.Id.nbr_documents);
			// Shows how many documents are currently loaded, not a server total.
			set.Bind(nbr_documents).For(x => x.Text).To(vm => vm.Documents.Count);
			set.Apply();
		}

		private void RadioGroup_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
		{
			// The second child selects DossierType[1]. Any other checked id, including the first
			// button, selects DossierType[0].
			if((sender as RadioGroup).GetChildAt(1).Id == e.CheckedId)
			{
				VM.DossierTypeSelected = VM.DossierType[1];
				return;
			}				
			VM.DossierTypeSelected = VM.DossierType[0];
			
		}

		public static void Close_AndroidKeyboard(Activity context)
		{
		}

		public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
		{
			// Serializes the checks and the command start on this fragment's own lock object.
			lock (_lock)
			{
				// Nothing is loaded while the list holds fewer than one page (LOAD_COUNT_SIZE) or
				// once the view model reports LoadEnded.
				if (ViewModel == null || totalItemCount < Constants.LOAD_COUNT_SIZE || VM.LoadEnded)
				{
					return;
				}
				// Loads within four items of the end. With 40 items and first 30, visible 6: 36 is
				// not below 36, so it loads. At first 29: 35 < 36, so it returns. IsBusy prevents
				// repeated requests during a load.
				if (firstVisibleItem + visibleItemCount < totalItemCount - 4 || VM.IsBusy)
				{
					return;
				}
				VM.LoadMoreCommand.Execute(null);
			}
		}

		private readonly object _lock = new object();

		public void OnScrollStateChanged(AbsListView view, [Android.Runtime.GeneratedEnumAttribute] ScrollState scrollState)
		{
		}
	}
}
