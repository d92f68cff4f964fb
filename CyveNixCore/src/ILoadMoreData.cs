/*
 * Adds paged loading to ILoadData: a load-more command and a flag for when loading has ended.
 */
using MvvmCross.Core.ViewModels;
using System;


namespace CyveNix.Core {
    public interface ILoadMoreData:ILoadData {
        Boolean LoadEnded { get; }
        Boolean IsGoodView (object View);
        MvxCommand LoadMoreCommand { get; }
    }
}
