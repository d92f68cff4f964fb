/*
 * Edits a note through TaskDetailViewModel: the task_detail layout is set, the title comes from
 * the view model, and the save button runs InsertCommand; the action bar's up arrow finishes the
 * activity without saving.
 */
using Android.App;
using CyveNix.Core.ViewModels.Tasks;
using CyveNix.Droid.Controls;

namespace CyveNix.Droid.Views.Tasks
{
    /// <summary>
    /// Screen of TaskDetailViewModel; its layout binds the view model's fields.
    /// </summary>
    [Activity(Label = "Note", Icon = "@drawable/bloc_notes", Theme = "@style/ThemeCustomer")]
    public class TaskDetailView : MvxActionBarActivity
    {
        public new TaskDetailViewModel ViewModel
        {
            get { return (TaskDetailViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnViewModelSet()
        {
            // Must come before the btnSave lookup, which searches this content view; before it,
            // FindViewById gives null and subscribing to Click throws.
            SetContentView(Resource.Layout.task_detail);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // Replaces the "Note" label of the Activity attribute.
            Title = ViewModel.ViewTitle;
            // Save closes the editor once the note is stored (InsertCommand's closeAfter).
            FindViewById<Android.Widget.Button>(Resource.Id.btnSave).Click += (sender, e) => ViewModel.InsertCommand.Execute(true);
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
