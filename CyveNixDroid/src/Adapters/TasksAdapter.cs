/*
 * Feeds a swipeable task list from its own reference to the bound source. SetItemsSource stores
 * the value in _itemsSource, moves the CollectionChanged subscription to the new list, and passes
 * only null on to the base adapter. Count, GetView, GetTask and RemoveView all read that field.
 * Each row is bound with the TasksListCell template, and a recycled row is first handed to
 * SwipeListView.Recycle.
 */
using System.Collections.Generic;
using Android.Views;
using System.Collections.Specialized;
using MvvmCross.Platform;
using MvvmCross.Droid.Support.V4;
using Android.Widget;
using FortySevenDeg.SwipeListView;
using CyveNix.Core.Models.Tasks;
using Android.Content;
using System;
using MvvmCross.Binding.Droid.Views;
using Android.OS;
using System.Collections;
using CyveNix.Core.ViewModels.Tasks;
using System.Linq;
using MvvmCross.Plugins.Visibility;

namespace CyveNix.Droid.Adapters
{
    public class TasksAdapter : MvxAdapter
	{
        protected IList _itemsSource;

        public TasksAdapter(Context context) : base(context)
        { }

        protected override void SetItemsSource ( IEnumerable value )
        {           
            Mvx.Trace("Setting itemssource");

            // Same reference as before, so the subscription is left as it is.
            if (_itemsSource == value)
            {
                return;
            }

            var oldObservable = _itemsSource as INotifyCollectionChanged;

            if (oldObservable != null)
            {
                oldObservable.CollectionChanged -= OnItemsSourceCollectionChanged;
            }

            // A value that is not an IList becomes null here, and Count then returns 0.
            _itemsSource = value as IList;

            var observable = _itemsSource as INotifyCollectionChanged;
            if (observable != null)
            {
                observable.CollectionChanged += OnItemsSourceCollectionChanged;
            }

            if (value == null)
            {
                base.SetItemsSource(null);
            }
        }
       
        public override long GetItemId(int position)
        {
            return position;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Rows are built from _itemsSource in GetView, not from this item.
            return null;
        }

        public Task GetTask(int position)
        {
            // Null when the element is not a TaskEvents.
            return (_itemsSource[position] as TaskEvents)?.Task;
        }

        public object GetRawItem(int groupPosition, int position)
        {
            // Treats the element at groupPosition as a nested collection; groupPosition 2 with
            // position 0 gives the first item of the third element.
            return (_itemsSource[groupPosition] as IEnumerable).Cast<object>().ToList()[position];
        }

        public override int Count
        {
            get
            {
                if (_itemsSource == null)
                {
                    return 0;
                }

                return _itemsSource.Count;
            }
        }

        public void RemoveView(int position)
        {
            _itemsSource.RemoveAt(position);
            // RemoveAt throws on a read-only or fixed-size list, and in that case the rows are not
            // refreshed.
            NotifyDataSetChanged();
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;
            ItemTemplateId = Resource.Layout.TasksListCell;

            var item = _itemsSource[position];

            // Only a recycled row goes to Recycle, and parent must be a SwipeListView or the cast
            // throws.
            if (view != null)
            {
                ((SwipeListView)parent).Recycle(view, position);
            }

            return base.GetBindableView(convertView, item, ItemTemplateId);
        }
    }
}
