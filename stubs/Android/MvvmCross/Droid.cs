// Replacement for MvvmCross's Android part (MvvmCross.Droid, MvvmCross.Platform.Droid): the
// setup that runs the app's overrides in MvvmCross's order, the activities that get their view
// model from the request in their intent, and the presenter that starts the view of a view model.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Binding;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Platform.Platform;

namespace MvvmCross.Platform.Droid
{
    public interface IMvxAndroidGlobals
    {
        Context ApplicationContext { get; }
    }
}

namespace MvvmCross.Platform.Droid.Platform
{
    public interface IMvxAndroidCurrentTopActivity
    {
        Activity Activity { get; }
    }
}

namespace MvvmCross.Droid.Platform
{
    public abstract class MvxAndroidSetup : IMvxAndroidGlobals
    {
        protected MvxAndroidSetup(Context applicationContext) { ApplicationContext = applicationContext; }

        public Context ApplicationContext { get; }

        /// <summary>
        /// MvvmCross's order: the trace, the platform services and the presenter, CreateApp and the
        /// app's Initialize, then InitializeLastChance, whose base fills the binding layer
        /// (target factories, value converters, view assemblies).
        /// </summary>
        public virtual void Initialize()
        {
            Mvx.RegisterSingleton<IMvxTrace>(CreateDebugTrace());
            Mvx.RegisterSingleton<IMvxAndroidGlobals>(this);
            var presenter = new MvxAndroidViewPresenter(GetType().Assembly);
            Mvx.RegisterSingleton<IMvxAndroidCurrentTopActivity>(presenter);
            Mvx.RegisterSingleton<IMvxViewDispatcher>(presenter);
            Mvx.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());
            // The picture chooser is registered here directly. MvvmCross itself loads plugins
            // through its plugin manager, not in the setup's Initialize.
            Mvx.RegisterSingleton<MvvmCross.Plugins.PictureChooser.IMvxPictureChooserTask>(new MvvmCross.Plugins.PictureChooser.Droid.MvxPictureChooserTask());
            var app = CreateApp();
            app.Initialize();
            Mvx.RegisterSingleton<IMvxApplication>(app);
            InitializeLastChance();
        }

        protected abstract IMvxApplication CreateApp();

        protected virtual IMvxTrace CreateDebugTrace() { return new MvxDebugTrace(); }

        protected virtual void InitializeLastChance()
        {
            var registry = new MvxTargetBindingFactoryRegistry();
            MvvmCross.Binding.Droid.Target.MvxSelectionTargets.Fill(registry);
            FillTargetFactories(registry);
            Mvx.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(registry);
            Mvx.RegisterSingleton(MvxValueConverterRegistry.Fill(ValueConverterAssemblies));
            Layouts.ViewAssemblies.AddRange(AndroidViewAssemblies.Except(Layouts.ViewAssemblies));
        }

        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry) { }

        /// <summary>Mutable lists: the app's overrides add to them in place.</summary>
        protected virtual IEnumerable<Assembly> ValueConverterAssemblies
        {
            get { return new List<Assembly> { GetType().Assembly }; }
        }

        protected virtual IEnumerable<Assembly> AndroidViewAssemblies
        {
            get { return new List<Assembly> { typeof(View).Assembly, GetType().Assembly }; }
        }

        sealed class MvxDebugTrace : IMvxTrace
        {
            public void Trace(MvxTraceLevel level, string tag, string message) { System.Diagnostics.Debug.WriteLine(tag + ":" + level + ":" + message); }
        }
    }
}

namespace MvvmCross.Droid.Views
{
    public interface IMvxAndroidView : IMvxBindingContextOwner, IMvxLayoutInflaterHolder
    {
        IMvxViewModel ViewModel { get; set; }
    }

    /// <summary>The view model and bindings part that every MvvmCross activity shares.</summary>
    internal static class MvxActivityViewModel
    {
        internal const string LaunchData = "MvxLaunchData";

        /// <summary>The view model the request in the activity's intent names, built by the loader.</summary>
        internal static IMvxViewModel Load(Activity activity)
        {
            var request = activity.Intent?.GetExtra(LaunchData) as MvxViewModelRequest;
            if (request == null)
            {
                // Started by a plain intent: a request without values for the activity's view model.
                var type = ViewModelTypeOf(activity.GetType());
                if (type == null) return null;
                request = new MvxViewModelRequest(type, null, null, null);
            }
            return Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request, null);
        }

        /// <summary>The type of the ViewModel property the activity declares, else XViewModel for XView/XActivity.</summary>
        static Type ViewModelTypeOf(Type view)
        {
            for (var t = view; t != null; t = t.BaseType)
            {
                var property = t.GetProperty("ViewModel", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null && property.PropertyType != typeof(IMvxViewModel) && !property.PropertyType.IsAbstract) return property.PropertyType;
            }
            var baseName = view.Name.EndsWith("View") ? view.Name.Substring(0, view.Name.Length - 4)
                : view.Name.EndsWith("Activity") ? view.Name.Substring(0, view.Name.Length - 8) : view.Name;
            return AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException) { return new Type[0]; } })
                .FirstOrDefault(t => t.Name == baseName + "ViewModel" && typeof(IMvxViewModel).IsAssignableFrom(t) && !t.IsAbstract);
        }
    }

    public class MvxActivity : Activity, IMvxAndroidView
    {
        public MvxActivity() { BindingContext = new MvxAndroidBindingContext(this, this); }

        public IMvxBindingContext BindingContext { get; set; }
        public LayoutInflater LayoutInflater { get { return LayoutInflater.From(this); } }

        public object DataContext
        {
            get { return BindingContext.DataContext; }
            set { BindingContext.DataContext = value; }
        }

        public IMvxViewModel ViewModel
        {
            get { return DataContext as IMvxViewModel; }
            set
            {
                DataContext = value;
                OnViewModelSet();
            }
        }

        protected virtual void OnViewModelSet() { }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            if (ViewModel == null) ViewModel = MvxActivityViewModel.Load(this);
        }

        /// <summary>Inflates with bindings: the layout's MvxBind attributes bind to the view model.</summary>
        public override void SetContentView(int layoutResId)
        {
            SetContentView(this.BindingInflate(layoutResId, null));
        }

        protected override void OnDestroy()
        {
            BindingContext.ClearAllBindings();
            base.OnDestroy();
        }
    }

    /// <summary>Shows its layout, runs the app's Setup once, then starts the app's first view model.</summary>
    public class MvxSplashScreenActivity : MvxActivity
    {
        public const int NoContent = 0;
        /// <summary>Setup runs once per boot of the device.</summary>
        internal static bool SetupDone;
        readonly int _resourceId;

        protected MvxSplashScreenActivity(int resourceId = NoContent) { _resourceId = resourceId; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            if (_resourceId != NoContent) SetContentView(_resourceId);
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (!SetupDone)
            {
                // Setup runs here synchronously on the UI thread, step by step. MvvmCross runs the
                // splash screen's setup on a background thread and starts the first view model
                // once it completes.
                var setupType = GetType().Assembly.GetTypes().First(t => typeof(Platform.MvxAndroidSetup).IsAssignableFrom(t) && !t.IsAbstract);
                ((Platform.MvxAndroidSetup)Activator.CreateInstance(setupType, ApplicationContext)).Initialize();
                SetupDone = true;
            }
            Mvx.Resolve<IMvxAppStart>().Start();
        }
    }

    /// <summary>
    /// Starts the activity of a requested view model: the class that declares a ViewModel
    /// property of that type, else the one named after it (XView, XActivity for XViewModel).
    /// </summary>
    internal class MvxAndroidViewPresenter : IMvxViewDispatcher, IMvxAndroidCurrentTopActivity
    {
        readonly Assembly _views;
        public MvxAndroidViewPresenter(Assembly views) { _views = views; }

        public Activity Activity { get { return Handset.Top; } }

        public bool ShowViewModel(MvxViewModelRequest request)
        {
            var view = ViewFor(request.ViewModelType);
            // The request object itself goes into the intent's extra. MvvmCross instead serializes
            // the request to a string with its navigation serializer and puts that string in the
            // extra.
            var intent = new Intent(Application.Context, view).PutExtra(MvxActivityViewModel.LaunchData, (object)request);
            UiLoop.Post(() => (Activity ?? Application.Context).StartActivity(intent));
            return true;
        }

        /// <summary>
        /// maskExceptions is ignored, and the action is only posted. MvvmCross's dispatcher catches
        /// and traces the action's exceptions when maskExceptions is true.
        /// </summary>
        public bool RequestMainThreadAction(Action action, bool maskExceptions = true)
        {
            UiLoop.Post(action);
            return true;
        }

        Type ViewFor(Type viewModel)
        {
            var activities = _views.GetTypes().Where(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract).ToList();
            var baseName = viewModel.Name.EndsWith("ViewModel") ? viewModel.Name.Substring(0, viewModel.Name.Length - 9) : viewModel.Name;
            return activities.FirstOrDefault(t => t.GetProperty("ViewModel", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)?.PropertyType == viewModel)
                ?? activities.FirstOrDefault(t => t.Name == baseName + "View" || t.Name == baseName + "Activity")
                ?? throw new InvalidOperationException("no view for " + viewModel.Name);
        }
    }
}

namespace MvvmCross.Droid.Support.V7.AppCompat
{
    public class MvxAppCompatActivity : Android.Support.V7.App.AppCompatActivity, IMvxAndroidView
    {
        public MvxAppCompatActivity() { BindingContext = new MvxAndroidBindingContext(this, this); }

        public IMvxBindingContext BindingContext { get; set; }
        public LayoutInflater LayoutInflater { get { return LayoutInflater.From(this); } }

        public object DataContext
        {
            get { return BindingContext.DataContext; }
            set { BindingContext.DataContext = value; }
        }

        public IMvxViewModel ViewModel
        {
            get { return DataContext as IMvxViewModel; }
            set
            {
                DataContext = value;
                OnViewModelSet();
            }
        }

        protected virtual void OnViewModelSet() { }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            if (ViewModel == null) ViewModel = MvxActivityViewModel.Load(this);
        }

        public override void SetContentView(int layoutResId)
        {
            SetContentView(this.BindingInflate(layoutResId, null));
        }

        protected override void OnDestroy()
        {
            BindingContext.ClearAllBindings();
            base.OnDestroy();
        }
    }
}

namespace MvvmCross.Droid.Support.V4
{
    /// <summary>A support fragment with a view model and bindings; the bindings end with its view.</summary>
    public class MvxFragment : Android.Support.V4.App.Fragment, IMvxBindingContextOwner, IMvxLayoutInflaterHolder
    {
        public MvxFragment() { BindingContext = new MvxAndroidBindingContext(null, this); }

        public IMvxBindingContext BindingContext { get; set; }
        public LayoutInflater LayoutInflater { get { return LayoutInflater.From(Activity); } }

        public object DataContext
        {
            get { return BindingContext.DataContext; }
            set { BindingContext.DataContext = value; }
        }

        public IMvxViewModel ViewModel
        {
            get { return DataContext as IMvxViewModel; }
            set
            {
                DataContext = value;
                OnViewModelSet();
            }
        }

        public virtual void OnViewModelSet() { }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            BindingContext.ClearAllBindings();
        }
    }

    /// <summary>The device's "tap ID" on it stands for pulling it down: it runs RefreshCommand.</summary>
    public class MvxSwipeRefreshLayout : Android.Support.V4.Widget.SwipeRefreshLayout
    {
        public MvxSwipeRefreshLayout(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
        {
            Click += (sender, e) => { if (RefreshCommand != null && RefreshCommand.CanExecute(null)) RefreshCommand.Execute(null); };
        }
        public System.Windows.Input.ICommand RefreshCommand { get; set; }
    }
}
