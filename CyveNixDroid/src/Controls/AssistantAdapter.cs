/*
 * An MvvmCross list adapter whose cells are AssistantListItemView instances: CreateBindableView
 * hands each one the stored context, the binding context's layout inflater holder, the item and
 * the template id.
 */
using MvvmCross.Binding.Droid.Views;
using Android.Content;
using MvvmCross.Binding.Droid.BindingContext;

namespace CyveNix.Droid.Controls
{
    public class AssistantAdapter : MvxAdapter
    {
        Context _context;
        readonly IMvxAndroidBindingContext _bindingContext;

        public AssistantAdapter(Context context)
            : base(context)
        {
            _context = context;
            // Without an explicit binding context, the one current at construction is captured and
            // reused for every cell.
            _bindingContext = MvxAndroidBindingContextHelpers.Current();
        }
        public AssistantAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
            _context = context;
            _bindingContext = bindingContext;
        }

        protected override IMvxListItemView CreateBindableView(object dataContext, int templateId)
        {
            return new AssistantListItemView(_context, _bindingContext.LayoutInflaterHolder, dataContext, templateId);
        }
    }
}
