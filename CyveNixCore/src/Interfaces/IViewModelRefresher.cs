/*
 * Refreshes the data of a view model type constrained to IMvxViewModel.
 */
using MvvmCross.Core.ViewModels;


namespace CyveNix.Core.Interfaces {
    public interface IViewModelRefresher<TMvxViewModel> where TMvxViewModel:IMvxViewModel {
        void RefreshData();
    }
}
