/*
 * Shows the undone tasks of TaskMainViewModel in a grid, reloads them each time the fragment
 * resumes, and lets a long press delete one through a context menu. The menu item carries the task
 * ID in its intent, which the selection handler reads back to call the view model.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platform;
using CyveNix.Core.Interfaces;
using CyveNix.Core.ViewModels;
using CyveNix.Core.ViewModels.Tasks;
using System;
using System.Globalization;
using static Android.Widget.AdapterView;

namespace CyveNix.Droid.Views.About
{
    [Activity(
    Label = "Mon bloc-notes",
    Icon = "@drawable/bloc_notes",
    Theme = "@style/ThemeCustomer")]
    [global::Android.Runtime.Register("cyvenix.droid.views.about.TaskMainViewFragment")]
    public class TaskMainViewFragment : MvxFragment
    {
        public new TaskMainViewModel ViewModel
        {
            get { return (TaskMainViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        public TaskMainViewFragment()
        {
            // Keeps this fragment instance across configuration changes instead of recreating it.
            RetainInstance = true;
        }

        public override void OnResume()
        {
            // Refreshes the view model's search before the fragment becomes visible again, so the
            // grid shows the latest results each time it comes back.
            ViewModel.DoSearch();
            base.OnResume();
        }

        #region Context menu

        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            base.OnCreateContextMenu(menu, v, menuInfo);

            try
            {
                var info = (AdapterContextMenuInfo)menuInfo;
                // The menu position indexes TasksUndone, the same list bound to the grid, so it
                // names the pressed task; a bad cast or index ends in the toast below.
                var item = ViewModel.TasksUndone[info.Position].Task;
                menu.SetHeaderTitle("Supprimer cette tâche ?");
                menu.SetHeaderIcon(Resource.Drawable.bin);
                // Both items share ID 0, so the selection handler tells them apart by title, not
                // by ID.
                menu.Add(0, 0, 0, "Supprimer la tâche");
                menu.Add(0, 0, 0, "Annuler");

                // The task ID travels as the intent's action string, written with the invariant
                // culture so Convert.ToInt32 can parse it back; ID 42 becomes action "42".
                var info0 = new Intent(item.ID.ToString(CultureInfo.InvariantCulture));
                menu.GetItem(0).SetIntent(info0);
            }
            catch (Exception e)
            {
                Mvx.Resolve<IMessageDialog>().SendToast(e.Message);
            }
        }

        public override bool OnContextItemSelected(IMenuItem item)
        {
            if (item.TitleFormatted.ToString() == "Supprimer la tâche")  
            {
                try
                {
                    var info = Convert.ToInt32(item.Intent.Action);
                    ViewModel.DoTaskDelete(info);
                }
                catch (Exception)
                {
                    Mvx.Resolve<IMessageDialog>().SendToast("Impossible de supprimer la tâche.");
                }
            }
            // Every item counts as handled, including "Annuler", which deletes nothing.
            return true;
        }

        #endregion

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = this.BindingInflate(Resource.Layout.page_task_main_view, null);
            var root = view.FindViewById<MvxGridView>(Resource.Id.rootGridView);
            // Long presses on the grid open the menu built in OnCreateContextMenu.
            RegisterForContextMenu(root);

            var addButton = view.FindViewById<Button>(Resource.Id.AddButton);
            addButton.Click += _button_Click;

            SetBinding(view);
            return view;
        }

        private void SetBinding(View view)
        {
            var root = view.FindViewById<MvxGridView>(Resource.Id.rootGridView);
            var bindingSet = this.CreateBindingSet<TaskMainViewFragment, TaskMainViewModel>();

            bindingSet.Bind(root).For(x => x.ItemsSource).To(vm => vm.TasksUndone);
            bindingSet.Bind(root).For(x => x.ItemClick).To(x => x.TaskSelectedCommandEvent);

            bindingSet.Apply();
        }

        private void _button_Click(object sender, EventArgs e)
        {
            ViewModel.AddCommand.Execute(null);
            // The slide-in animation applies to the next activity transition, so it is set after
            // the command runs; 0 means no exit animation.
            base.Activity.OverridePendingTransition(Resource.Animation.slide_in_top, 0);
        }


    }
}
