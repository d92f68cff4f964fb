/*
 * Fills a menu list of string labels, giving each row one of two layouts by position. Positions 1
 * and 6 get a text-only callout layout, and every other position gets a selection layout whose
 * icon is chosen by position. The row text comes from the data list that the constructors store,
 * read at the same position. Row recycling depends on GetItemViewType splitting positions exactly
 * as GetView does, so that a recycled convertView has the layout GetView expects.
 */
using System.Linq;
using System.Collections.Generic;

using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace CyveNix.Droid.Adapters
{
    public class MenuListAdapter : ArrayAdapter<string>
    {
        /// <summary>
        /// GetView builds its LayoutInflater from this context rather than from the parent view.
        /// </summary>
        private Context mContext;
        /// <summary>
        /// Labels read by GetView at the row's position; only the constructors that take objects
        /// set it.
        /// </summary>
        IList<string> data;

        public MenuListAdapter(System.IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) {}
        public MenuListAdapter(Context context, int textViewResourceId) : base(context, textViewResourceId) {
          mContext = context;
        }
        public MenuListAdapter(Context context, int resource, int textViewResourceId) : base(context, resource, textViewResourceId) {
          mContext = context;
        }
        public MenuListAdapter(Context context, int textViewResourceId, string[] objects)  : base(context, textViewResourceId, objects) {
          mContext = context;
          // ToList copies the array, so later edits to the array do not reach data.
          data = objects.ToList();
        }
        public MenuListAdapter(Context context, int resource, int textViewResourceId, string[] objects)  : base(context, resource, textViewResourceId, objects) {
          mContext = context;
          // A null array leaves data null here instead of throwing.
          data = objects?.ToList();
        }
        public MenuListAdapter(Context context, int textViewResourceId, IList<string> objects)  : base(context, textViewResourceId, objects) {
          mContext = context;
          // Keeps the caller's list object itself, not a copy.
          data = objects;
        }
        public MenuListAdapter(Context context, int resource, int textViewResourceId, IList<string> objects)  : base(context, resource, textViewResourceId, objects) {
          mContext = context;         
          data = objects;
        }

        /// <summary>
        /// Two row layouts, so the list hands a row back only to a position of the same layout.
        /// </summary>
        public override int ViewTypeCount { get { return 2; } }

        /// <summary>
        /// 1 for the callout positions 1 and 6, 0 for the selection rows.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return position == 1 || position == 6 ? 1 : 0;
        }

        public override View GetView(int position, View convertView, Android.Views.ViewGroup parent)
        {
            var inflater = LayoutInflater.From(mContext);

            TextView textView;
            View viewToUse;
           
            // This test must match GetItemViewType; otherwise a recycled row of the other layout
            // could arrive as convertView and lack the ids looked up below.
            if (position == 1 || position == 6)
            {
                // A recycled row is reused as it is, and only a missing one is inflated, with
                // attachToRoot false so the list adds it itself.
                viewToUse = convertView ?? inflater.Inflate(Resource.Layout.MenuImageListCallout, parent, false);

                textView = viewToUse.FindViewById<TextView>(Resource.Id.callouttextview);
            }
            else
            {
                viewToUse = convertView ?? inflater.Inflate(Resource.Layout.MenuImageListSelection, parent, false);
                textView = viewToUse.FindViewById<TextView>(Resource.Id.menuitemtextview);

                var logo = viewToUse.FindViewById<ImageView>(Resource.Id.SelectionIcon);

                // Positions with no case, such as 10 and above, keep whatever icon the inflated or
                // recycled row already shows.
                switch (position) {
                case 0:
                    logo.SetImageResource(Resource.Drawable.Chat);
                    break;
                case 2:
                    logo.SetImageResource(Resource.Drawable.Instruction);
                    break;
                case 3:
                    logo.SetImageResource(Resource.Drawable.Photo);
                    break;
                case 4:
                    logo.SetImageResource(Resource.Drawable.Note);
                    break;
                case 5:
                    logo.SetImageResource(Resource.Drawable.Books);
                    break;
                case 7:
                    logo.SetImageResource(Resource.Drawable.Tasks);
                    break;
                case 8:
                    logo.SetImageResource(Resource.Drawable.Pre);
                    break;
                case 9:
                    logo.SetImageResource(Resource.Drawable.Message);
                    break;
                }
            }
            // A row without this text view is left unlabelled; a position past the end of data
            // throws.
            if (textView != null)
                textView.Text = data[position];

            return viewToUse;
        }

    }
}
