/*
 * An Android screen for adding a document. After the base OnCreate, it looks up its views, hooks
 * up click and radio-group handlers, and binds the widgets to an AddDocumentViewModelBase in one
 * binding set. The progress bar and the save button show opposite states of IsBusy. Spinners and
 * the auto-complete box pass the user's choices back to the view model. Saving runs the view
 * model's AddDocument command, and the radio group switches the view model between its first two
 * dossier types.
 */
using System;

using Android.App;
using Android.OS;
using Android.Widget;
using CyveNix.Core.ViewModels.Document;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.Views;
using Android.Views;
using Android.Content;

namespace CyveNix.Droid.Views.Documents
{
    public class AddDocumentActionBarActivity : Controls.MvxActionBarActivity
    {
        /// <summary>
        /// Hides the base property with a typed view; the getter's cast throws if the base holds a
        /// view model of any other type.
        /// </summary>
        public new AddDocumentViewModelBase ViewModel
        {
            get { return (AddDocumentViewModelBase)base.ViewModel; }
            set { base.ViewModel = value; }
		}

        protected override void OnCreate(Bundle bundle)
        {
            
            // SetBinding reads ViewModel and finds views by id, so it runs only after the base
            // call; FindViewById returns null for an id not in the current content view.
            base.OnCreate(bundle);

            this.SetBinding();

        }

        private void SetBinding()
        {
            //-------------------------------------------------------
            #region View
            ProgressBar progress = FindViewById<ProgressBar>(Resource.Id.progress);
            MvxAutoCompleteTextView autoComplete = FindViewById<MvxAutoCompleteTextView>(Resource.Id.autoComplete);
            MvxSpinner spinnerCupBoard = FindViewById<MvxSpinner>(Resource.Id.spinnerCupboard);
            MvxSpinner spinnerWorkBook = FindViewById<MvxSpinner>(Resource.Id.spinnerWorkBook);
            MvxSpinner spinnerInsert = FindViewById<MvxSpinner>(Resource.Id.spinnerInsert);
            Button btnSave = FindViewById<Button>(Resource.Id.btnSave);
            TextView filename = FindViewById<TextView>(Resource.Id.filename);
            TextView filesize = FindViewById<TextView>(Resource.Id.filesize);
            LinearLayout containerSizeFile = FindViewById<LinearLayout>(Resource.Id.containerSizeFile);

            ImageButton btnRemove = FindViewById<ImageButton>(Resource.Id.btnRemoveText);
            // Clearing the box empties the text, which the Text binding below passes on to
            // EnteredText.
            btnRemove.Click += (sender, args) =>
            {
                autoComplete.Text = "";
            };

            RadioGroup radiogroup = FindViewById<RadioGroup>(Resource.Id.rgDossierType);
            // The level the view model starts on (a document's code may have chosen it) is checked.
            radiogroup.Check(radiogroup.GetChildAt(ViewModel.DossierTypeSelected.Index).Id);
            // The handler is attached after the initial Check, so that Check does not run it and
            // reassign DossierTypeSelected.
            radiogroup.CheckedChange += RadioGroup_CheckedChange;
            

            #endregion
            //---------------------------------------------

            //-------------------------------------------------------
            #region binding
            var bindingSet = this.CreateBindingSet<AddDocumentActionBarActivity, AddDocumentViewModelBase>();


            //-------------------------------------------
            bindingSet.Bind(progress).For(x => x.Visibility).To(vm => vm.IsBusy).WithConversion("Visibility");
            //-------------------------------------------
            bindingSet.Bind(autoComplete).For(x => x.ItemsSource).To(vm => vm.AutoCompleteSuggestions);
            // Typed text and the picked suggestion are bound separately; the Text binding feeds
            // EnteredText while the user types, and SelectedObject sets CurrentDossier only when a
            // suggestion is chosen.
            bindingSet.Bind(autoComplete).For(x => x.Text).To(vm => vm.EnteredText);
            bindingSet.Bind(autoComplete).For(x => x.SelectedObject).To(vm => vm.CurrentDossier);
            //-------------------------------------------
            bindingSet.Bind(filename).To(vm => vm.FileName);
            //-------------------------------------------------------
            bindingSet.Bind(filesize).To(vm => vm.Description);
            //-------------------------------------------------------
            bindingSet.Bind(containerSizeFile).For(x => x.Visibility).To(vm => vm.IsImage).WithConversion("Visibility");
            //-------------------------------------------------------
            bindingSet.Bind(spinnerCupBoard).For(x => x.ItemsSource).To(vm => vm.Cupboards);
            // Each spinner gets its list and its selection from the view model, so choosing an
            // item writes the matching Selected property back.
            bindingSet.Bind(spinnerCupBoard).For(x => x.SelectedItem).To(vm => vm.SelectedCupboard);
            //-------------------------------------------------------
            bindingSet.Bind(spinnerWorkBook).For(x => x.ItemsSource).To(vm => vm.WorkBooks);
            bindingSet.Bind(spinnerWorkBook).For(x => x.SelectedItem).To(vm => vm.SelectedWorkBook);
            //-------------------------------------------------------
            bindingSet.Bind(spinnerInsert).For(x => x.ItemsSource).To(vm => vm.Inserts);
            bindingSet.Bind(spinnerInsert).For(x => x.SelectedItem).To(vm => vm.SelectedInsert);
            //-------------------------------------------------------
            bindingSet.Bind(btnSave).For(x => x.Visibility).To(vm => vm.IsBusy).WithConversion("InvertedVisibility");
            // The command is run from a plain click handler rather than a binding.
            btnSave.Click += Btn_save_Click; 
            //-------------------------------------------
            bindingSet.Apply();


            #endregion

        }


        void Btn_save_Click(object sender, EventArgs e)
        {
            // Executes with no parameter, and CanExecute is not checked first.
            ViewModel.AddDocument.Execute();
        }

        private void RadioGroup_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
        {
            // Only the group's second child maps to DossierType[1]; any other checked id,
            // including -1 when the group is cleared, falls back to DossierType[0].
            if((sender as RadioGroup).GetChildAt(1).Id == e.CheckedId)
                ViewModel.DossierTypeSelected = ViewModel.DossierType[1];
            else
                ViewModel.DossierTypeSelected = ViewModel.DossierType[0];
        }
    }
}
