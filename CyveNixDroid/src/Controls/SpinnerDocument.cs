/*
 * Provides an MvvmCross spinner whose drop-down entries are DocumentTree items, each shown by its
 * Name. The spinner builds its own nested adapter and passes it to the base constructor. For each
 * entry, the adapter creates a nested row view using the layout inflater of its stored binding
 * context. That row binds one text field of its template.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using CyveNix.Core.Models.Documents;

namespace CyveNix.Droid.Controls
{
    public class SpinnerDocument : MvxSpinner
    {
        public SpinnerDocument(Context context, IAttributeSet attrs)
            : base(context, attrs, new SpinnerAdapter(context))
        {
        }

        public class SpinnerAdapter : MvxAdapter
        {
            private Context _context;
            private readonly IMvxAndroidBindingContext _bindingContext;

            public SpinnerAdapter(Context context)
                : base(context)
            {
                _context = context;
                // Used by the spinner's constructor, so the binding context is the one MvvmCross
                // reports as current when the spinner is created.
                _bindingContext = MvxAndroidBindingContextHelpers.Current();
            }

            /// <summary>
            /// This constructor also hands the given binding context to the MvxAdapter base. The
            /// one-argument constructor passes only the context to the base.
            /// </summary>
            public SpinnerAdapter(Context context, IMvxAndroidBindingContext bindingContext)
                : base(context, bindingContext)
            {
                _context = context;
                _bindingContext = bindingContext;
            }

            protected override IMvxListItemView CreateBindableView(object dataContext, int templateId)
            {
               return new SpinnerListItemView(_context, _bindingContext.LayoutInflaterHolder, dataContext, templateId);
            }
        }

        public class SpinnerListItemView : MvxListItemView
        {
            public SpinnerListItemView(Context context, IMvxLayoutInflaterHolder layoutInflater, object dataContext, int templateId)
            : base(context, layoutInflater, dataContext, templateId)
            {
                var set = this.CreateBindingSet<SpinnerListItemView, DocumentTree>();

                // The lookup relies on the base constructor having inflated the template for
                // templateId first.
                var title = this.FindViewById<TextView>(Resource.Id.layoutListBase_textView_item);

                set.Bind(title).To(vm => vm.Name);
                set.Apply();
            }
        }
    }
}
