/*
 * Wraps one RSS item for binding; its select command opens Twitter through the resolved
 * ICommunicationLauncher, passing the command parameter and the item's link.
 */
using MvvmCross.Platform;
using CyveNix.Core.Interfaces;
using ELNENIX.RssReader;
using MvvmCross.Core.ViewModels;

namespace CyveNix.Core.ViewModels.Tasks
{
    public class TwitterEvents
    {
        public RssItem Item { get; private set; }
        public TwitterEvents(RssItem item)
        {
            Item = item;
        }

        private MvxCommand<object> _selectCommand;
        public MvxCommand<object> SelectCommand
        {
            get { return _selectCommand ?? new MvxCommand<object>((o) => LanceTwitter(o)); }
        }
        private void LanceTwitter(object o)
        {
            Mvx.Resolve<ICommunicationLauncher>().OpenTwitter(o, Item.Link);
        }
    }
}
