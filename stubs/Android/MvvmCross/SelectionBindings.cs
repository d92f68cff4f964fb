// Replacement for MvvmCross's own Android target bindings of a user's pick: an MvxSpinner's
// SelectedItem and an MvxAutoCompleteTextView's SelectedObject, two-way (the pick goes back to
// the view model), registered before the app's own factories as MvvmCross's binding builder does.
using System;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Binding.Droid.Views;

namespace MvvmCross.Binding.Droid.Target
{
    /// <summary>
    /// Two-way target bindings for a spinner's SelectedItem and an autocomplete view's
    /// SelectedObject: each subscribes to the view's pick event, pushes the pick to the source and
    /// sets the view from the source. Dispose here unsubscribes whatever isDisposing says, unlike
    /// MvvmCross.
    /// </summary>
    public class MvxSpinnerSelectedItemBinding : MvxAndroidTargetBinding
    {
        public MvxSpinnerSelectedItemBinding(MvxSpinner spinner) : base(spinner) { spinner.ItemSelected += OnPicked; }

        void OnPicked(object sender, EventArgs e) { FireValueChanged(((MvxSpinner)Target).SelectedItem); }
        protected override void SetValueImpl(object target, object value) { ((MvxSpinner)target).SelectedItem = value; }
        public override Type TargetType { get { return typeof(object); } }
        public override MvxBindingMode DefaultMode { get { return MvxBindingMode.TwoWay; } }
        protected override void Dispose(bool isDisposing) { ((MvxSpinner)Target).ItemSelected -= OnPicked; }
    }

    public class MvxAutoCompleteTextViewSelectedObjectTargetBinding : MvxAndroidTargetBinding
    {
        public MvxAutoCompleteTextViewSelectedObjectTargetBinding(MvxAutoCompleteTextView view) : base(view) { view.SelectedObjectChanged += OnPicked; }

        void OnPicked(object sender, EventArgs e) { FireValueChanged(((MvxAutoCompleteTextView)Target).SelectedObject); }
        protected override void SetValueImpl(object target, object value) { ((MvxAutoCompleteTextView)target).SelectedObject = value; }
        public override Type TargetType { get { return typeof(object); } }
        public override MvxBindingMode DefaultMode { get { return MvxBindingMode.TwoWay; } }
        protected override void Dispose(bool isDisposing) { ((MvxAutoCompleteTextView)Target).SelectedObjectChanged -= OnPicked; }
    }

    internal static class MvxSelectionTargets
    {
        internal static void Fill(IMvxTargetBindingFactoryRegistry registry)
        {
            registry.RegisterFactory(new MvxCustomBindingFactory<MvxSpinner>("SelectedItem", spinner => new MvxSpinnerSelectedItemBinding(spinner)));
            registry.RegisterFactory(new MvxCustomBindingFactory<MvxAutoCompleteTextView>("SelectedObject", view => new MvxAutoCompleteTextViewSelectedObjectTargetBinding(view)));
        }
    }
}
