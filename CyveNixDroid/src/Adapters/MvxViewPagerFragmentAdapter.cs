using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V4.App;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Support.V4;

namespace CyveNix.Droid.Adapters
{
    /// <summary>
    /// Pages of a ViewPager, one fragment per FragmentInfo, each given its view model; the titles
    /// feed the tab strip.
    /// </summary>
    public class MvxViewPagerFragmentAdapter : FragmentPagerAdapter
    {
        public class FragmentInfo
        {
            public string Title { get; set; }
            public Type FragmentType { get; set; }
            public IMvxViewModel ViewModel { get; set; }
        }

        private readonly Context _context;

        public IEnumerable<FragmentInfo> Fragments { get; private set; }

        public MvxViewPagerFragmentAdapter(Context context, FragmentManager fragmentManager, IEnumerable<FragmentInfo> fragments)
            : base(fragmentManager)
        {
            _context = context;
            Fragments = fragments;
        }

        public override int Count
        {
            get { return Fragments.Count(); }
        }

        /// <summary>
        /// The fragment is created from its Java name (the lower-cased namespace and the class
        /// name), as its [Register] attribute declares it.
        /// </summary>
        public override Fragment GetItem(int position)
        {
            var fragInfo = Fragments.ElementAt(position);
            var fragment = Fragment.Instantiate(_context, fragInfo.FragmentType.Namespace.ToLower() + "." + fragInfo.FragmentType.Name);
            ((MvxFragment)fragment).ViewModel = fragInfo.ViewModel;
            return fragment;
        }

        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            return new Java.Lang.String(Fragments.ElementAt(position).Title);
        }
    }
}
