using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using CyveNix.Core.ViewModels.Document;

namespace CyveNix.Droid.Fragments
{
    /// <summary>
    /// The Register name fixes the Java class name Android uses to recreate this fragment, so
    /// layouts or saved state referring to it break if it changes.
    /// </summary>
    [Register("cyvenix.droid.fragments.DocumentApercu")]
    public class DocumentApercu : MvvmCross.Droid.Support.V4.MvxFragment
    {

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // BindingInflate wires the layout's bindings to this fragment's binding context;
            // passing null as parent means the caller's container does not set layout parameters.
            var view = this.BindingInflate(Resource.Layout.fragment_document_apercu, null);
            SetBinding(view);
            return view;
        }

        private void SetBinding(View view)
        {
            //Establish a component linked to a Binding Context we can use for data binding
            var set = this.CreateBindingSet<DocumentApercu, DocumentDetailViewModel>();

            var apercu = view.FindViewById<ImageView>(Resource.Id.article_apercu);  //We Bind the element of the view to a element of the ViewModel
            
            // The "Thumbnail" target name must match a custom binding registered for ImageView, or
            // the image never updates.
            set.Bind(apercu).For("Thumbnail").To(vm => vm.Document.Thumbnail);
           
            // Nothing is bound until Apply runs.
            set.Apply();
        }
    }
}
