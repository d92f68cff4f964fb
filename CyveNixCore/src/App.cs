using CyveNix.Core.Interfaces;
using CyveNix.Core.Services;
using CyveNix.Core.Services.Assistants;
using CyveNix.Core.Services.Customers;
using CyveNix.Core.Services.Documents;
using CyveNix.Core.Services.Tasks;
using CyveNix.Core.Services.Twitter;
using CyveNix.Core.ViewModels.Login;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace CyveNix.Core
{
    /// <summary>
    /// The core application: registers the core's services and starts on the login screen.
    /// </summary>
    public class App : MvxApplication
    {
        /// <summary>
        /// Lazy singletons: each service is built at its first use, once the platform services
        /// (ISQLitePlatform, IDevice, ISettings, ISession) that Setup registers exist.
        /// </summary>
        public override void Initialize()
        {
            Mvx.LazyConstructAndRegisterSingleton<ICyveNixService, CyveNixService>();
            Mvx.LazyConstructAndRegisterSingleton<ILoginService, LoginService>();
            Mvx.LazyConstructAndRegisterSingleton<IGoogleInLineService, GoogleInLineServices>();
            Mvx.LazyConstructAndRegisterSingleton<IDataCustomerService, DataCustomerService>();
            Mvx.LazyConstructAndRegisterSingleton<IDataDocumentService, DataDocumentService>();
            Mvx.LazyConstructAndRegisterSingleton<IDataAssistantService, DataAssistantService>();
            Mvx.LazyConstructAndRegisterSingleton<IFavoriteDataAssistantService, FavoriteDataAssistantService>();
            Mvx.LazyConstructAndRegisterSingleton<IFavoriteDataDocumentService, FavoriteDataDocumentService>();
            Mvx.LazyConstructAndRegisterSingleton<IFavoriteDataCustomerService, FavoriteDataCustomerService>();
            Mvx.LazyConstructAndRegisterSingleton<IDataTaskService, DataTaskService>();
            Mvx.LazyConstructAndRegisterSingleton<IDataTwitterService, DataTwitterService>();

            RegisterAppStart<LoginViewModel>();
        }
    }
}
