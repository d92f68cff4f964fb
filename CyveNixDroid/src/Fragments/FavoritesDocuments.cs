/*
 * Lists the favourite documents of a TreeDocumentsViewModel in a grid and offers a long-press
 * download entry. OnCreateView binds the grid to FavouritesDocumentIds and its item clicks to
 * DocumentSelected, and OnResume calls GetDocumentIds before the base resume. Opening the context
 * menu stores the pressed position in selected. Choosing the entry then reads that field to start
 * the Download activity for that document.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V4;
using CyveNix.Core.ViewModels.Document;
using CyveNix.Droid.Views.Documents;
using CyveNix.Droid.Activities;
using Android.Content;
using Android.Widget;
using MvvmCross.Binding.Droid.Views;
using Android.App;
using Java.Lang;
using Android.Webkit;
using Android.Runtime;

namespace CyveNix.Droid.Fragments
{

    [Register("cyvenix.droid.fragments.FavoritesDocuments")]
    public class FavoritesDocuments : MvxFragment
    {
        private ProgressDialog _myProgressDialog;
        private View _view;
        /// <summary>
        /// The header shows the pressed document's file name, and the menu has a single entry with
        /// id 0.
        /// </summary>
        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            var info = (AdapterView.AdapterContextMenuInfo)menuInfo;
            menu.SetHeaderTitle(VM.FavouritesDocumentIds[info.Position].Document.FileName);
            menu.Add(0, 0 , 0, "Télécharger");
            // Kept so OnContextItemSelected can find the same document after the menu closes.
            selected = info.Position;
            base.OnCreateContextMenu(menu, v, menuInfo);
        }

        private int selected;
        private TreeDocumentsViewModel VM { get { return this.ViewModel as TreeDocumentsViewModel; } }
        public override bool OnContextItemSelected(IMenuItem item)
        {
            AdapterView.AdapterContextMenuInfo info = (AdapterView.AdapterContextMenuInfo)item.MenuInfo;
            // Only items from a grid backed by an MvxAdapter are handled here. Any other selection
            // goes to the base handling.
            if (((GridView)info.TargetView.Parent).Adapter is MvxAdapter)
            {
                Intent intent = new Intent(Activity.ApplicationContext, typeof(Download));
                // The receiving activity gets the values by position under "Data": the Guid first,
                // then the file name, then the URL that GetUrl builds from the Guid.
                intent.PutStringArrayListExtra("Data", new System.Collections.Generic.List<string>() { VM.FavouritesDocumentIds[selected].Document.Guid, VM.FavouritesDocumentIds[selected].Document.FileName, VM.GetUrl(VM.FavouritesDocumentIds[selected].Document.Guid) });
                StartActivity(intent);
                return (true);
            }
           return base.OnContextItemSelected(item);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = this.BindingInflate(Resource.Layout.view_doc_last, null);
            _view = view;
            var grid = view.FindViewById<LimitedMvxGridView_FavoriteDocument>(Resource.Id.Grid_doc);
            var set = this.CreateBindingSet<FavoritesDocuments,TreeDocumentsViewModel>();
            set.Bind(grid).To(vm => vm.FavouritesDocumentIds);
            set.Bind(grid).For(x => x.ItemClick).To(vm => vm.DocumentSelected);
            set.Apply();
            RegisterForContextMenu(grid);
            return view;
        }

        public override void OnResume()
        {
            VM.GetDocumentIds();
            base.OnResume();
        }

    }
}
