/*
 * Provides an MvvmCross auto-complete text box whose suggestion rows show dossiers. The view
 * passes its own filtering adapter to the base constructor. For each suggestion, the adapter
 * builds a row view with the layout inflater of its stored binding context. That row binds two
 * text fields of its inflated template to the dossier's FileName and FileNumber.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using CyveNix.Core.Models.Dossier;

namespace CyveNix.Droid.Controls
{
    public class DossierAutoCompleteTextView : MvxAutoCompleteTextView
    {
        public DossierAutoCompleteTextView(Context context, IAttributeSet attrs)
            : base(context, attrs, new DossierAdapter(context))
        {
        }
    }

    public class DossierAdapter : MvxFilteringAdapter
    {
        private Context _context;
        private readonly IMvxAndroidBindingContext _bindingContext;

        public DossierAdapter(Context context)
            : base(context)
        {
            _context = context;
            // Uses the binding context MvvmCross reports as current while the adapter is built,
            // because the view's constructor supplies no binding context of its own.
            _bindingContext = MvxAndroidBindingContextHelpers.Current();
        }

        public DossierAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context)
        {
            _context = context;
            _bindingContext = bindingContext;
        }

        protected override IMvxListItemView CreateBindableView(object dataContext, int templateId)
        {
            // Each suggestion row gets its own item view with the data context and template chosen
            // by the base adapter.
            return new DossierListItemView(_context, _bindingContext.LayoutInflaterHolder, dataContext, templateId);
        }
    }

    public class DossierListItemView : MvxListItemView
    {
        public DossierListItemView(Context context, IMvxLayoutInflaterHolder layoutInflater, object dataContext, int templateId)
            : base(context, layoutInflater, dataContext, templateId)
        {
            // The lookups read the template that the base constructor has already inflated for
            // templateId.
            var title = this.FindViewById<TextView>(Resource.Id.layoutListBase_textView_title);
            var subTitle = this.FindViewById<TextView>(Resource.Id.layoutListBase_textView_subTitle);

            // The row's data context is treated as a Dossier, and Apply starts both bindings at
            // once.
            var set = this.CreateBindingSet<DossierListItemView, Dossier>();
            set.Bind(title).To(vm => vm.FileName);
            set.Bind(subTitle).To(vm => vm.FileNumber);
            set.Apply();
        }
    }
}
