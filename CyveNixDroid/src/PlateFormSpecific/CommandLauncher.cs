/*
 * Turns navigation requests from shared code into Android actions. The GoTo, Logout and About
 * methods resolve the current top activity, cast it to HomeMenu and select a menu entry by
 * position through ListItemClicked, so they work only while HomeMenu is on top. The Command
 * properties wrap five of those methods as MvxCommand for binding. The GoAdddocument overloads
 * hand document creation to the view model given to the constructor.
 */
namespace CyveNix.Droid.PlateFormSpecific
{
    using System.Windows.Input;
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
    using MvvmCross.Platform.Droid.Platform;
    using CyveNix.Core.Interfaces;
    using CyveNix.Core.Models.Documents;
    using CyveNix.Core.Models.Persons;
    using CyveNix.Core.ViewModels;
    using CyveNix.Droid.Views;

    public class CommandLauncher : ICommandLauncher
    {
        /// <summary>
        /// View model that receives every GoAdddocument call; the navigation methods never use it.
        /// </summary>
        private BaseViewModel _model;

        public CommandLauncher(BaseViewModel model)
        {
            this._model = model;
        }

        /// <summary>
        /// Each GoTo method differs only in the position passed to ListItemClicked, here 2, which
        /// must match the entry order HomeMenu handles. If the top activity is not a HomeMenu, the
        /// cast throws InvalidCastException.
        /// </summary>
        public void GoToCustomers()
        {
            ((HomeMenu)Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity).ListItemClicked(2);
        }

        public void GoToDocuments()
        {
            ((HomeMenu)Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity).ListItemClicked(3);
        }

        public void GoToCollaborators()
        {
            ((HomeMenu)Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity).ListItemClicked(4);
        }

        public void GoToNotePad()
        {
            ((HomeMenu)Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity).ListItemClicked(5);
        }

        public void GoToHome()
        {
            ((HomeMenu)Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity).ListItemClicked(0);
        }

        /// <summary>
        /// Logout goes through the same menu selection, at position 7, rather than through the view
        /// model.
        /// </summary>
        public void Logout()
        {
            ((HomeMenu)Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity).ListItemClicked(7);
        }

        public void GoToAbout()
        {
            ((HomeMenu)Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity).ListItemClicked(8);
        }

        #region Commands

        public ICommand GoToCustomersCommand
        {
            // A new MvxCommand is built on each read of the property, so a binding gets a fresh
            // instance every time it reads it.
            get { return new MvxCommand(() => this.GoToCustomers()); }
        }

        public ICommand GoToDocumentsCommand
        {
            get { return new MvxCommand(() => this.GoToDocuments()); }
        }

        public ICommand GoToCollaboratorsCommand
        {
            get { return new MvxCommand(() => this.GoToCollaborators()); }
        }

        public ICommand GoToNotePadCommand
        {
            get { return new MvxCommand(() => this.GoToNotePad()); }
        }

        public ICommand GoToHomeCommand
        {
            get { return new MvxCommand(() => this.GoToHome()); }
        }

        /// <summary>
        /// Each GoAdddocument overload forwards its arguments unchanged to the matching method of
        /// the stored view model, so a null model makes all of them throw.
        /// </summary>
        public void GoAdddocumentFromCamera(Customer customer)
        {
           
            this._model.GoAdddocumentFromCamera(customer);
        }

        public void GoAdddocumentFromCamera(string url)
        {
            this._model.GoAdddocumentFromCamera(url);
        }

        public void GoAdddocumentFromCamera(Document doc)
        {
            this._model.GoAdddocumentFromCamera(doc);
        }

        public void GoAdddocumentFromFileSystem(Customer customerin)
        {
            this._model.GoAdddocumentFromFileSystem(customerin);
        }

        public void GoAdddocumentFromFileSystem(string urlin)
        {
            this._model.GoAdddocumentFromFileSystem(urlin);
        }

        public void GoAdddocumentFromFileSystem(Document docin, string urlin)
        {
            this._model.GoAdddocumentFromFileSystem(docin, urlin);
        }

        public void GoAdddocumentFromFileSystem(CustomerId customerin, string urlin)
        {
            this._model.GoAdddocumentFromFileSystem(customerin, urlin);
        }

        public void GoAdddocumentFromFileSystem(Document docin)
        {
            this._model.GoAdddocumentFromFileSystem(docin);
        }
        #endregion
    }
}
