/*
 * Exposes a command that reloads favorites, plus the current favorite count.
 */
using MvvmCross.Core.ViewModels;


namespace CyveNix.Core {
    public interface IFavorite {
        MvxCommand RefreshFavorite { get; }
        int FavoriteCount { get; }
    }
}
