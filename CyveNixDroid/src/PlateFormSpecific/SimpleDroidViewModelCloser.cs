/*
 * Closes the view of a view model by finishing the current top activity, but only when that
 * activity is an MvvmCross view bound to that exact view model instance; otherwise the request is
 * traced and dropped.
 */
using System.Threading.Tasks;
using Android.App;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;
using CyveNix.Core.Interfaces;
using MvvmCross.Droid.Views;
using MvvmCross.Platform.Droid.Platform;
using System;

namespace CyveNix.Droid.PlateformSpecific
{
    public class SimpleDroidViewModelCloser : IViewModelCloser
    {
        public Task RequestClose(IMvxViewModel viewModel)
        {
            return Task.Run(() =>
            {
                var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
                var view = activity as IMvxAndroidView;
                if (view == null)

                {

                    MvxTrace.Trace("request close ignored for {0} - no current activity", viewModel.GetType().Name);
                    return;

                }

                // This is a reference comparison, so another instance of the same view model type
                // does not match.
                if (view.ViewModel != viewModel)

                {

                    MvxTrace.Trace("request close ignored for {0} - current activity is registered for a different viewmodel of type {1}", viewModel.GetType().Name, view.ViewModel.GetType().Name);

                    return;

                }

                MvxTrace.Trace("request close for {0} - will close current activity {1}", viewModel.GetType().Name, view.GetType().Name);

                            activity.Finish();



            });
        }

        public Task RequestClose(IMvxViewModel viewModel, bool forDestroy = false)
        {
            // The single-argument overload is the better match for this call, so it resolves there
            // rather than to itself.
            return this.RequestClose(viewModel);
        }

        public void Logout()
        {
            throw new NotImplementedException();
        }
    }
}
