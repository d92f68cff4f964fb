/*
 * Provides an MvvmCross radio group whose buttons are generated from a bound item list. The group
 * passes its own adapter to the base constructor. For each item, the adapter inflates a row with
 * its stored binding context's inflater. Each row binds the text of its radio button to the item's
 * Caption, read as a DossierType. The row also keeps that button in a public property so code
 * holding the row can reach it.
 */
using Android.Content;
using Android.Util;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using CyveNix.Core.Models.Documents;
using Android.Widget;
using MvvmCross.Binding.BindingContext;

namespace CyveNix.Droid.Controls
{
    public class MvxRadioGroupDocument : MvxRadioGroup
    {
        public MvxRadioGroupDocument(Context context, IAttributeSet attrs)
            : base(context, attrs, new RadioGroupDocumentAdapter(context))
        {
        }
    }

    public class RadioGroupDocumentAdapter : MvxAdapterWithChangedEvent
    {
        private Context _context;
        private readonly IMvxAndroidBindingContext _bindingContext;

        public RadioGroupDocumentAdapter(Context context)
            : base(context)
        {
            _context = context;
            // The group's constructor passes only the context, so the adapter takes whatever
            // binding context MvvmCross reports as current at that moment.
            _bindingContext = MvxAndroidBindingContextHelpers.Current();
        }

        public RadioGroupDocumentAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context)
        {
            _context = context;
            _bindingContext = bindingContext;
        }

        protected override IMvxListItemView CreateBindableView(object dataContext, int templateId)
        {
            // The base adapter calls this once per bound item, passing that item as the data
            // context.
            return new RadioGroupDocumentListItemView(_context, _bindingContext.LayoutInflaterHolder, dataContext, templateId);
        }
    }

    public class RadioGroupDocumentListItemView : MvxListItemView
    {
        /// <summary>
        /// This is set once in the constructor to the button found in the inflated template, so
        /// callers can reach it without another lookup.
        /// </summary>
        public RadioButton RadioButton { get; set; }

        public RadioGroupDocumentListItemView(Context context, IMvxLayoutInflaterHolder layoutInflater, object dataContext, int templateId)
            : base(context, layoutInflater, dataContext, templateId)
        {
            var set = this.CreateBindingSet<RadioGroupDocumentListItemView, DossierType>();

            var radioButton = FindViewById<RadioButton>(Resource.Id.layout_listBase_radioButton_document);
            RadioButton = radioButton;

            // For names the button's Text property as the explicit binding target, and Caption is
            // the source value.
            set.Bind(radioButton).For(x => x.Text).To(vm => vm.Caption);
            set.Apply();
        }
    }
}
