/*
 * Backs the home screen. It resolves the app service and always creates the main menu view model.
 * On Android only, it also creates the customers, documents, assistants, tasks and about view
 * models up front so they can be bound as child pages. Each child is exposed through a property
 * whose setter raises a change notification, which lets a view swap a child and refresh its
 * binding.
 */
using CyveNix.Core.Interfaces;
using CyveNix.Core.ViewModels.Assistant;
using CyveNix.Core.ViewModels.Customers;
using CyveNix.Core.ViewModels.Document;
using CyveNix.Core.ViewModels.Parameters;
using CyveNix.Core.ViewModels.Tasks;
using MvvmCross.Platform;

namespace CyveNix.Core.ViewModels
{
    public class HomeViewModel : BaseViewModel
    {
        #region private Fields

        private readonly ICyveNixService _cyveNixService;
        private MainMenuViewModel _sub;
        private AssistantsViewModel _assistantViewModel;
        private CustomersViewModel _customersViewModel;
        private TreeDocumentsViewModel _documentViewModel;
        private TaskMainViewModel _taskViewModel;
        private AboutViewModel _aboutViewModel;
        #endregion

        #region Constructor
        
        public HomeViewModel()
        {
            _cyveNixService = Mvx.Resolve<ICyveNixService>();
            _sub = new MainMenuViewModel();
            // On other platforms these child fields stay null until a setter assigns them, so
            // bindings to them must tolerate null.
            if (Mvx.Resolve<IDevice>().isAndroid)
            {
                // The customers and assistants children receive the service already resolved above
                // instead of resolving it again.
                _customersViewModel = new CustomersViewModel(_cyveNixService);
                _documentViewModel = new TreeDocumentsViewModel();
                _assistantViewModel = new AssistantsViewModel(_cyveNixService);
                _taskViewModel = new TaskMainViewModel();
                _aboutViewModel = new AboutViewModel();

            }
        }
        #endregion
        #region Exposed properties

        /// <summary>
        /// The setter raises Sub even when the same instance is assigned again. The child
        /// properties below behave the same way.
        /// </summary>
        public MainMenuViewModel Sub
        {
            get
            {
                return _sub;
            }
            set
            {
                _sub = value;
                RaisePropertyChanged(() => Sub);
            }

        }
        public AssistantsViewModel AssistantViewModel
        {
            get
            {
                return _assistantViewModel;
            }
            set
            {
                _assistantViewModel = value;
                RaisePropertyChanged(() => AssistantViewModel);
            }

        }
        public CustomersViewModel CustomersViewModel
        {
            get
            {
                return _customersViewModel;
            }
            set
            {
                _customersViewModel = value;
                RaisePropertyChanged(() => CustomersViewModel);
            }

        }

        public TreeDocumentsViewModel TreeDocumentsViewModel
        {
            get
            {
                return _documentViewModel;
            }
            set
            {
                _documentViewModel = value;
                RaisePropertyChanged(() => TreeDocumentsViewModel);
            }

        }

        public TaskMainViewModel TaskViewModel
        {
            get
            {
                return _taskViewModel;
            }
            set
            {
                _taskViewModel = value;
                RaisePropertyChanged(() => TaskViewModel);
            }

        }

        public AboutViewModel AboutViewModel
        {
            get
            {
                return _aboutViewModel;
            }
            set
            {
                _aboutViewModel = value;
                RaisePropertyChanged(() => AboutViewModel);
            }

        }

        // Go to Params =>  ParamViewModel
        public void ShowParams()
        {
            // Uses the inherited ShowViewModel, like the navigation methods in BaseViewModel, with
            // no parameters.
            this.ShowViewModel<ParamViewModel>();
        }
        #endregion


    }
}
