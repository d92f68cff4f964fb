/*
 * A refresh command, plus a busy flag and message for showing loading state.
 */
using MvvmCross.Core.ViewModels;
using System;


namespace CyveNix.Core {
    public interface ILoadData {
        MvxCommand RefreshCommand { get; }
        string BusyMessage { get; set;  }
        Boolean IsBusy { get;set; }
    }
}
