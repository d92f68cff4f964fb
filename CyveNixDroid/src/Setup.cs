/*
 * Configures MvvmCross for the Android app. The constructor sets the process to the French
 * culture. The framework then calls the overrides to register custom ImageView bindings, extra
 * converter and view assemblies, the debug trace and the platform services the core app resolves.
 * CreateApp registers the device and SQLite platform before it builds Core.App.
 * InitializeLastChance registers the remaining service singletons and then hands back to the base
 * setup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Android.OS;
using Android.Preferences;
using FortySevenDeg.SwipeListView;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Platform;
using MvvmCross.Plugins.Json;
using MvvmCross.Plugins.PictureChooser.Droid;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using Android.App;
using Android.Content;
using MvvmCross.Droid.Support.V7.AppCompat;
using CyveNix.Core;
using CyveNix.Droid.Bindings;
using CyveNix.Droid.Converters;
using CyveNix.Droid.PlateFormSpecific;
using CyveNix.Droid.Views.Login;
using System.Threading;
using System.Globalization;
using Android.Support.V4.View;
using System.Web;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using PagerSlidingTabStrip;
using Android.Views;
using Cheesebaron.MvxPlugins.Settings.Droid;
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using MvvmCross.Platform.Platform;

namespace CyveNix.Droid
{
    public class Setup : MvxAndroidSetup
    {
        /// <summary>
        /// Returns Java false for any object and throwable passed in; nothing in this class calls
        /// it.
        /// </summary>
        public virtual Java.Lang.Boolean OnException(Java.Lang.Object obj, Java.Lang.Throwable e)
        {
            return Java.Lang.Boolean.False;
        }

        /// <summary>
        /// Attached to AppDomain.UnhandledException in the constructor; its body is empty, so
        /// raising the event has no effect here.
        /// </summary>
        static void HandleExceptions(object sender, UnhandledExceptionEventArgs e)
        {
        }

        /// <summary>
        /// Number and date formatting on the calling thread and on threads started later use
        /// French; the current thread's UI culture is not changed here.
        /// </summary>
        public Setup(Android.Content.Context applicationContext)
            : base(applicationContext)
        {
            AppDomain.CurrentDomain.UnhandledException += HandleExceptions;
            var selectedCulture = new CultureInfo("fr");
            CultureInfo.DefaultThreadCurrentCulture = selectedCulture;
            CultureInfo.DefaultThreadCurrentUICulture = selectedCulture;
            Thread.CurrentThread.CurrentCulture = selectedCulture;
        }

        /// <summary>
        /// The base call comes first so the standard target bindings exist. Then layouts can bind
        /// IsFavorite, ImageClick and Thumbnail on ImageView elements, each creating a new binding
        /// object per bound view.
        /// </summary>
        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            base.FillTargetFactories(registry);
            registry.RegisterFactory(new MvxCustomBindingFactory<Android.Widget.ImageView>("IsFavorite", image => new FavoritesImageViewBinding(image)));
            registry.RegisterFactory(new MvxCustomBindingFactory<Android.Widget.ImageView>("ImageClick", image => new FavoritesImageViewBindingCommand(image)));
            registry.RegisterFactory(new MvxCustomBindingFactory<Android.Widget.ImageView>("Thumbnail", image => new ThumbnailImageViewBinding(image)));
        }

        /// <summary>
        /// IDevice is registered with a factory, so it is built on first resolve, while the
        /// Xamarin.Android SQLite platform is constructed now; both are registered before Core.App
        /// is created.
        /// </summary>
        protected override IMvxApplication CreateApp()
        {
            Mvx.RegisterSingleton(()=>(IDevice)new Device());
            Mvx.ConstructAndRegisterSingleton<SQLite.Net.Interop.ISQLitePlatform, SQLite.Net.Platform.XamarinAndroid.SQLitePlatformAndroid>();
            return new Core.App();
        }

        protected override IMvxTrace CreateDebugTrace()
        {
            return new DebugTrace();
        }

        /// <summary>
        /// Appends the assemblies holding MvxInMemoryImageValueConverter and
        /// BoolToFavoriteUIImageConverter to the base list scanned for value converters; it relies
        /// on the base value being a mutable IList.
        /// </summary>
        protected override IEnumerable<Assembly> ValueConverterAssemblies
        {
            get
            {
                var toReturn = base.ValueConverterAssemblies as IList;
                toReturn.Add(typeof(MvxInMemoryImageValueConverter).Assembly);
                toReturn.Add(typeof(BoolToFavoriteUIImageConverter).Assembly);
                return toReturn as IEnumerable<Assembly>;
            }
        }

        /// <summary>
        /// Adds the drawer, AppCompat action bar, ViewPager, tab strip and swipe-refresh assemblies
        /// so layout XML can name those widget types, mutating the base collection in place.
        /// </summary>
        protected override IEnumerable<Assembly> AndroidViewAssemblies
        {
            get
            {
                var toReturn = base.AndroidViewAssemblies as IList;
                toReturn.Add(typeof(DrawerLayout).Assembly);
                toReturn.Add(typeof(Android.Support.V7.App.ActionBar).Assembly);
                toReturn.Add(typeof(ViewPager).Assembly);
                toReturn.Add(typeof(PagerSlidingTabStrip.PagerSlidingTabStrip).Assembly);
                toReturn.Add(typeof(MvvmCross.Droid.Support.V4.MvxSwipeRefreshLayout).Assembly);

                return toReturn as IEnumerable<Assembly>;
            }
        }

        /// <summary>
        /// Registers the platform implementations of the core interfaces, then calls the base last
        /// so they are registered before the base's own last-chance step runs.
        /// </summary>
        protected override void InitializeLastChance()
        {
            Mvx.ConstructAndRegisterSingleton<ISettings, Settings>();
            Mvx.RegisterSingleton<Core.Interfaces.IViewModelCloser>(new CyveNix.Droid.PlateformSpecific.SimpleDroidViewModelCloser());
            Mvx.ConstructAndRegisterSingleton<Core.Interfaces.IMessageDialog, MessageDialog>();
            Mvx.ConstructAndRegisterSingleton<Core.Interfaces.ICommunicationLauncher, CommunicationLauncher>();
            Mvx.ConstructAndRegisterSingleton<Core.Interfaces.IFileSaver, FileSaver>();
            Mvx.ConstructAndRegisterSingleton<Core.Interfaces.IAddDocument, AddDocument>();
            Mvx.ConstructAndRegisterSingleton<Core.Interfaces.IAudio, Audio>();
            Mvx.ConstructAndRegisterSingleton<Core.Interfaces.IFormator, Formater>();
            Mvx.ConstructAndRegisterSingleton<Core.Interfaces.IValidateObject, ValidateObject>();
            Mvx.ConstructAndRegisterSingleton<Core.Interfaces.IAddContactToPhone, AddContact>();
            Mvx.ConstructAndRegisterSingleton<IMvxJsonConverter, MvxJsonConverter>();
            // These three use factory registration, so each instance is built on first resolve
            // rather than here.
            Mvx.RegisterSingleton(() => (Core.Interfaces.ITitleSetter)new TitleSetter());
            Mvx.RegisterSingleton(() => (Core.Interfaces.ISearchInView)new SearchInView());
            Mvx.RegisterSingleton(() => (Core.Interfaces.IShowWaitingView)new ShowWaiting());

            Mvx.ConstructAndRegisterSingleton<Core.Interfaces.ISession, OAuthSessionActivity>();

            base.InitializeLastChance();
        }
    }
}
