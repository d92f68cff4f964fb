/*
 * Provides the shared base for the app's MvvmCross view models. It holds per-task busy flags that
 * roll up into one IsBusy state and message, a record of the last reported error, a data-count
 * event, and navigation methods and commands that open other view models. SetThisBusy updates one
 * flag, recomputes IsBusy from all flags, and notifies bindings and the IsBusyChanged delegate.
 * Throw stores the error and passes it to the resolved IMessageDialog, and Init clears it.
 * Navigation goes through ShowViewModel, which takes either a model object or an anonymous object
 * whose properties become navigation parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using CyveNix.Core.Interfaces;
using MvvmCross.Platform;
using CyveNix.Core.ViewModels.Login;
using CyveNix.Core.Models.Persons;
using CyveNix.Core.Models.Documents;
using CyveNix.Core.ViewModels.Document;
using CyveNix.Core.ViewModels.Customers;
using CyveNix.Core.ViewModels.Assistant;
using CyveNix.Core.ViewModels.Tasks;
using System.Collections;
using System.Windows.Input;

namespace CyveNix.Core.ViewModels
{
    public abstract class BaseViewModel : MvxViewModel,ICommandLauncher
    {


        #region private fields

        /// <summary>
        /// Keys of the busy map. The constructor seeds each defined member to false, so every one
        /// of them can be looked up.
        /// </summary>
        public enum TaskType
        {
            TaskTypeCupBoard,
            TaskTypeWorkBooks,
            TaskTypeInserts,
            TaskTypeDocument,
            TaskTypeFavorite,
            TaskTypeCustomer,
            TaskTypeAssistant,
            TaskTypeRss
        };
        private Dictionary<TaskType, bool> _isBusyTask;
        
        private bool _isBusy ;
        string m_BusyMessage = string.Empty;
        /// <summary>
        /// Holds a copy of every handler added through the PropertyChanged accessor below, in
        /// subscription order, and is exposed by PropertyChangedInvocationList.
        /// </summary>
        readonly List<System.ComponentModel.PropertyChangedEventHandler> _events = new List<System.ComponentModel.PropertyChangedEventHandler>();
        #endregion
        #region constructor

        public BaseViewModel()
        {
            // Seeding all eight keys lets IsThisBusy index the dictionary without a missing-key
            // check. A TaskType value cast from outside the enum would still throw
            // KeyNotFoundException there.
            _isBusyTask = new Dictionary<TaskType, bool>() { 
                                                { TaskType.TaskTypeCupBoard,false},
                                                { TaskType.TaskTypeWorkBooks,false},
                                                { TaskType.TaskTypeInserts,false},
                                                { TaskType.TaskTypeDocument,false},
                                                { TaskType.TaskTypeFavorite,false},
                                                { TaskType.TaskTypeCustomer,false},
                                                { TaskType.TaskTypeAssistant,false},
                                                { TaskType.TaskTypeRss,false}
                                                };
        }
        #endregion
        #region Specific Task busy indicators

        public bool IsThisBusy(TaskType t)
        {
            return _isBusyTask[t];
        }

        /// <summary>
        /// Sets one task's flag, then derives IsBusy from all flags. For example, marking Customer
        /// busy while Document is already busy keeps IsBusy true, and clearing Customer alone
        /// leaves it true until Document is cleared as well. When IsBusy actually changes, its
        /// setter also calls IsBusyChanged, so that delegate can run twice for one call.
        /// </summary>
        public void SetThisBusy(TaskType t, bool value = true)
        {
            _isBusyTask[t] = value;
            this.IsBusy = this.IsOneBusy;

            RaisePropertyChanged(() => IsOneBusy);

            if (IsBusyChanged != null)
            {
                // Call the delegate
                IsBusyChanged(this.IsBusy);
            }

        }

        /// <summary>
        /// Returns true at the first flag that is set, and false only when every flag is false.
        /// </summary>
        public bool IsOneBusy
        {
            get
            {
                foreach (var t in _isBusyTask)
                {
                    if (t.Value == true)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        #endregion
        #region Error management

        /// <summary>
        /// Depends only on LastError, so LastErrorContext may be null while this is true.
        /// </summary>
        public bool InError
        {
            get { return LastError != null; }
        }

        public Exception LastError { get; private set; } 
        
        public string LastErrorContext { get; private set; }


        /// <summary>
        /// Records the exception and context for InError, then hands both, with this view model's
        /// ToString text, to the resolved IMessageDialog. It does not rethrow, so callers carry on
        /// after it. LastError has a private setter, so overrides must call this method to keep
        /// InError accurate.
        /// </summary>
        public virtual void Throw(Exception e,string context)
        {
            LastError = e;
            LastErrorContext = context;

            Mvx.Resolve<IMessageDialog>().SendError(e,context,this.ToString());
            
        }
        private void CleanException()
        {
            LastError = null;
            LastErrorContext = null;
        }
        #endregion
        #region Events

        public event EventHandler<CountEventArgs> DataCountChanged;

        /// <summary>
        /// Raises DataCountChanged with the list as sender, and does nothing when no handler is
        /// attached.
        /// </summary>
        public virtual void ExecuteDataCountChanged(System.Collections.IList sender,CountEventArgs e)
        {
            if (DataCountChanged != null)
            {
                DataCountChanged(sender, e);
            }
        }
        /// <summary>
        /// Returns an empty array instead of null when nobody has subscribed, so callers can
        /// enumerate the result directly.
        /// </summary>
        public Delegate[] DataCountChangedInvocationList
        {
            get
            {
                if (this.DataCountChanged != null)
                    {
                        return DataCountChanged.GetInvocationList();
                    }
                else return new Delegate[] { };
            }
        }
        #endregion
        #region IsBusyChanged
        public bool IsBusy
        {
            get { return _isBusy; }
            // Only a real change raises IsBusy, swaps BusyMessage between its busy and idle texts,
            // and calls IsBusyChanged. Assigning the current value does nothing.
            set
            {
                if (_isBusy != value)
                {
                    _isBusy = value;
                    RaisePropertyChanged(() => IsBusy);

                    BusyMessage = _isBusy ? "Rafraichissement en cours ..." : "Tirer pour rafraichir ...";
                    
                    if (IsBusyChanged != null)
                    {
                        // Call the delegate
                        IsBusyChanged(this._isBusy);
                    }
                }
            }
        }


        public string BusyMessage
        {
            get { return m_BusyMessage; }
            // Raises a change notification on every set, even when the text is the same.
            set
            {
                m_BusyMessage = value;
                RaisePropertyChanged(() => BusyMessage);
            }
        }



        /// <summary>
        /// Hides the base event so that each handler is also kept in _events, while the base event
        /// still does the raising. Subscriptions made through an INotifyPropertyChanged or
        /// MvxViewModel reference reach the base event directly and are not recorded. Adding the
        /// same handler twice stores it twice, and each remove drops one copy.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                _events.Add(value);
                base.PropertyChanged += value;
            }
            remove
            {
                _events.Remove(value);
                base.PropertyChanged -= value;
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so any change a caller makes affects what is
        /// reported later.
        /// </summary>
        public List<System.ComponentModel.PropertyChangedEventHandler> PropertyChangedInvocationList
        {

            get
            {
                return _events;
            }
        }
        #endregion

        // Requerimiento: que viewmodels puedan responder ante un inicio de proceso asíncrono of "busy"
        public Action<bool> IsBusyChanged
        {
            get;
            set;

        }

        #region "Common Commands (used in several difernet pages)

        /// <summary>
        /// Builds a new command on every read. Its bool? argument reaches RequestClose, where null
        /// counts as false.
        /// </summary>
        public MvxCommand<bool?> CloseCommand { get { return new MvxCommand<bool?>( RequestClose); } }

        /// <summary>
        /// Delegates closing to the resolved IViewModelCloser, passing whether the view model is to
        /// be destroyed.
        /// </summary>
        protected virtual void RequestClose(bool? forDestroy=null)
        {
            Mvx.Resolve<IViewModelCloser>().RequestClose(this,forDestroy??false);

        }

        // Go to Login.
        public void GoLogin()
        {
            this.ShowViewModel<LoginViewModel>();
        }



        // Go to Add Document from Camera ==> AddDocumentViewModelFromCamera.
        public void GoAdddocumentFromCamera(Customer customer)
        {

            // Passes the Customer object itself, and MvvmCross builds the navigation parameters
            // from its public properties.
            this.ShowViewModel<AddDocumentViewModelFromCamera>(customer);

        }

        // Go to Add Document from Camera ==> AddDocumentViewModelFromCamera.
        public void GoAdddocumentFromCamera(string url)
        {
            // The anonymous object's properties become MvvmCross navigation parameters, here a
            // single url entry.
            this.ShowViewModel<AddDocumentViewModelFromCamera>(new { url });
        }

        // Go to Add Document from Camera ==> AddDocumentViewModelFromCamera.
        public void GoAdddocumentFromCamera(Models.Documents.Document doc)
        {
            // Sends the document's NumDossier and Code with an empty Url.
            this.ShowViewModel<AddDocumentViewModelFromCamera>(new { Url = string.Empty, NoDossier = doc.NumDossier, Code = doc.Code });
        }

        // Go to Add Document from File ==> AddDocumentViewModelFromFileSystem.
        public void GoAdddocumentFromFileSystem(Customer customerin)
        {
            this.ShowViewModel<AddDocumentViewModelFromFileSystem>(customerin);
        }

        // Go to Add Document from File ==> AddDocumentViewModelFromFileSystem.
        public void GoAdddocumentFromFileSystem(string urlin)
        {
            this.ShowViewModel<AddDocumentViewModelFromFileSystem>(new { url = urlin });
           
        }

        // Go to Add Document from File ==> AddDocumentViewModelFromFileSystem.
        public void GoAdddocumentFromFileSystem(Models.Documents.Document docin, string urlin)         {
            this.ShowViewModel<AddDocumentViewModelFromFileSystem>(new { Url = urlin, NoDossier = docin.NumDossier, Code = docin.Code });
            
        }
        
        // Go to Add Document from File ==> AddDocumentViewModelFromFileSystem.
        public void GoAdddocumentFromFileSystem(CustomerId customerin, string urlin)
        {
            // Uses the customer's DossierCode as NoDossier and leaves Code empty.
            this.ShowViewModel<AddDocumentViewModelFromFileSystem>(new { Url = urlin, NoDossier = customerin.DossierCode, Code = string.Empty });
            
        }

        // Go to Add Document from File ==> AddDocumentViewModelFromFileSystem.
        public void GoAdddocumentFromFileSystem(Models.Documents.Document docin)
        {
            this.ShowViewModel<AddDocumentViewModelFromFileSystem>(new { Url = string.Empty, NoDossier = docin.NumDossier, Code = docin.Code });
        }

        /// <summary>
        /// Created on first read and reused afterwards, unlike the commands rebuilt on each read
        /// elsewhere in this class. It routes to the Document overload.
        /// </summary>
        public MvxCommand<Models.Documents.Document> GoAdddocumentFromFileSystemCommand { get { return _goAdddocumentFromFileSystem ?? (_goAdddocumentFromFileSystem = new MvxCommand<Models.Documents.Document>( GoAdddocumentFromFileSystem)); }}
        private MvxCommand<Models.Documents.Document> _goAdddocumentFromFileSystem;

        // Go to Document Detail =>   DocumentDetailViewModel
        public void GoShowDocument(DocumentId docin, bool forShow = false)
        {
            // Serializes the document id with ToJSON so it travels as a single string parameter,
            // next to the ForShow flag.
            ShowViewModel<DocumentDetailViewModel>(new { parameter = docin.ToJSON(), ForShow = forShow });

        }
        
        // Go to Search Customer =>  CustomerSearchViewModel
        public void GoSearchCustomer()
        {
            ShowViewModel<CustomerSearchViewModel>();

        }

        // Go to Customers =>  CustomersViewModel
        public void GoToCustomers()
        {
            ShowViewModel<CustomersViewModel>();
        }
        public ICommand GoToCustomersCommand { get { return new MvxCommand(GoToCustomers); } }



        // Go to Documents =>  TreeDocumentsViewModel
        public void GoToDocuments()
        {
            ShowViewModel<TreeDocumentsViewModel>();
        }
        public ICommand GoToDocumentsCommand { get { return new MvxCommand(GoToDocuments); } }

        // Go to Collaborator => AssistantsViewModel
        public void GoToCollaborators()
        {
            ShowViewModel <AssistantsViewModel>();
        }
        public ICommand GoToCollaboratorsCommand { get { return new MvxCommand(this.GoToCollaborators); } }

        // Go to Notepad => TaskMainViewModel
        public void GoToNotePad()
        {
            ShowViewModel<TaskMainViewModel>();
        }
        public ICommand GoToNotePadCommand { get { return new MvxCommand(this.GoToNotePad); } }

        // Go to Home => HomeViewModel
        public void GoToHome()
        {
            ShowViewModel<HomeViewModel>();
        }
        public ICommand GoToHomeCommand{ get { return new MvxCommand(this.GoToHome); } }

        // Logout 
        public void Logout()
        {
            // Ends the session before navigating, so the login page opens with no active session.
            Mvx.Resolve<ISession>().Logout();
            GoLogin();
        }

        // Go to AboutPage 
        public void GoToAbout()
        {
            this.ShowViewModel<AboutViewModel>();
        }

        #endregion

        #region OverloadingMethods
        /// <summary>
        /// Runs the base initialization, then clears LastError and LastErrorContext so that InError
        /// starts false for the new navigation.
        /// </summary>
        public void Init(IMvxBundle parameters)
        {
            base.Init(parameters);
            this.CleanException();
        }
        #endregion
    }
}
