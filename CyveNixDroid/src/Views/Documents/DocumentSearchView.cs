/*
 * Shows document search results: the layout is set in OnCreate after the base call, while
 * OnViewModelSet only enables the up arrow, and a search intent's query is passed to the view
 * model's GetResultCommand.
 */
using Android.App;
using Android.OS;
using CyveNix.Core.ViewModels.Document;
using CyveNix.Droid.Controls;

namespace CyveNix.Droid.Views.Documents
{
    /// <summary>
    /// Results of a document search; the query comes in the search intent's "query" extra, as for
    /// CustomerSearchView.
    /// </summary>
    [Activity(Label = "Résultat", Icon = "@drawable/document_icon", Theme = "@style/ThemeCustomer")]
    public class DocumentSearchView : MvxActionBarActivity
    {
        new public DocumentSearchViewModel ViewModel
        {
            get { return (DocumentSearchViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.document_search);

            // Only a search launch runs the query; savedInstanceState is not checked, so a
            // recreated activity with the same intent searches again, and a missing extra passes
            // null.
            if (Android.Content.Intent.ActionSearch.Equals(Intent.Action))
                ViewModel.GetResultCommand(Intent.GetStringExtra(SearchManager.Query));
        }

        protected override void OnViewModelSet()
        {
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                // Closes the screen rather than navigating to a parent.
                Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
