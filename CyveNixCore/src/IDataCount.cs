/*
 * Declares a count-change event, plus members to inspect its handlers and to raise it for a list.
 */
using System;
using System.Collections;

namespace CyveNix.Core
{
    public interface IDataCount
    {
        event EventHandler<CountEventArgs> DataCountChanged;
        Delegate[] DataCountChangedInvocationList { get; }
        void ExecuteDataCountChanged(IList sender, CountEventArgs e);
    }
}
