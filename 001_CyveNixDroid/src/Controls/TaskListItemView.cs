using Android.Content;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.Views;
using CyveNix.Core.ViewModels.Tasks;

namespace CyveNix.Droid.Controls
{
    /// <summary>
    /// Item view for one task cell; dataContext must be a TaskEvents.
    /// </summary>
    public class TaskListItemView : MvxListItemView
    {
        public TaskListItemView(Context context, IMvxLayoutInflaterHolder layoutInflater, object dataContext, int templateId)
            : base(context, layoutInflater, dataContext, templateId)
        {
            var set = this.CreateBindingSet<TaskListItemView, TaskEvents>();
            set.Bind(FindViewById<TextView>(Resource.Id.Notes)).To(vm => vm.Task.Notes);
            set.Bind(FindViewById<TextView>(Resource.Id.Text1)).To(vm => vm.TaskType);
            set.Apply();
        }
    }
}
