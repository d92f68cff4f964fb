/*
 * Asks for an MvvmCross view model to close; forDestroy defaults to false.
 */
using MvvmCross.Core.ViewModels;
using System.Threading.Tasks;


namespace CyveNix.Core.Interfaces
{
    public interface IViewModelCloser
    {
        Task RequestClose(IMvxViewModel viewModel, bool forDestroy = false);
    }
}
