/*
 * A favorite flag on a detail item, with a command that flips it.
 */
using MvvmCross.Core.ViewModels;
using System;


namespace CyveNix.Core {
    public interface IFavoriteDetail {
        MvxCommand ToggleFavoriteCommand { get; }
        Boolean IsFavorite { get; set; }
    }
}
