using Android.Content;
using MvvmCross.Binding.Droid.Views;

namespace CyveNix.Droid.Controls
{
    /// <summary>
    /// Item view for one task cell; dataContext must be a TaskEvents, which the template
    /// (TasksListCell) binds.
    /// </summary>
    public class TaskListItemView : MvxListItemView
    {
        public TaskListItemView(Context context, IMvxLayoutInflaterHolder layoutInflater, object dataContext, int templateId)
            : base(context, layoutInflater, dataContext, templateId)
        {
        }
    }
}
