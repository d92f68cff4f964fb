// Stands in for MvvmCross 5's view-model layer (MvvmCross.Core.ViewModels, MvvmCross.Core.Views):
// view models and their navigation requests, the loader that builds a requested view model and
// hands the request's values to its Init methods, and the application with its start.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using MvvmCross.Core.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;

namespace MvvmCross.Core.ViewModels
{
    public interface IMvxViewModel
    {
        void Start();
    }

    public abstract class MvxViewModel : IMvxViewModel, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Called by the loader after the Init methods.</summary>
        public virtual void Start()
        {
        }

        /// <summary>Receives the request's whole bundle, as the named Init methods do.</summary>
        public void Init(IMvxBundle parameters)
        {
        }

        /// <summary>Runs on the UI thread through the view dispatcher when one is registered.</summary>
        protected void InvokeOnMainThread(Action action)
        {
            if (Mvx.CanResolve<IMvxViewDispatcher>())
                Mvx.Resolve<IMvxViewDispatcher>().RequestMainThreadAction(action);
            else
                action();
        }

        public void RaisePropertyChanged(string propertyName)
        {
            InvokeOnMainThread(() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));
        }

        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);
        }

        /// <summary>
        /// The values are a dictionary, or an object whose public readable properties of simple
        /// types become the request's values, as text.
        /// </summary>
        protected bool ShowViewModel<TViewModel>(object parameterValuesObject = null, IMvxBundle presentationBundle = null) where TViewModel : IMvxViewModel
        {
            var values = parameterValuesObject as IDictionary<string, string>;
            if (values == null && parameterValuesObject != null)
                values = parameterValuesObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && MvxViewModelLoader.IsSimple(p.PropertyType))
                    .ToDictionary(p => p.Name, p => MvxViewModelLoader.Write(p.GetValue(parameterValuesObject)));
            var request = new MvxViewModelRequest(typeof(TViewModel), new MvxBundle(values), presentationBundle, null);
            return Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(request);
        }
    }

    public interface IMvxBundle
    {
        IDictionary<string, string> Data { get; }
    }

    public class MvxBundle : IMvxBundle
    {
        public MvxBundle(IDictionary<string, string> data = null)
        {
            Data = data ?? new Dictionary<string, string>();
        }

        public IDictionary<string, string> Data { get; }
    }

    public class MvxRequestedBy
    {
    }

    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType, IMvxBundle parameterBundle, IMvxBundle presentationBundle, MvxRequestedBy requestedBy)
        {
            ViewModelType = viewModelType;
            ParameterValues = parameterBundle?.Data ?? new Dictionary<string, string>();
            PresentationValues = presentationBundle?.Data;
            RequestedBy = requestedBy;
        }

        public Type ViewModelType { get; }
        public IDictionary<string, string> ParameterValues { get; }
        public IDictionary<string, string> PresentationValues { get; }
        public MvxRequestedBy RequestedBy { get; }
    }

    public interface IMvxViewModelLoader
    {
        IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState);
    }

    /// <summary>
    /// Builds the requested view model through the IoC container, calls each of its public Init
    /// methods, then Start. An IMvxBundle parameter gets the request's bundle; a parameter of a
    /// simple type gets the value of the same name (case-sensitive), converted from text, else its
    /// default; a parameter of another type gets a new object whose settable properties are set
    /// from the values of the same names.
    /// </summary>
    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        public IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState)
        {
            var viewModel = (IMvxViewModel)Mvx.IocConstruct(request.ViewModelType);
            var bundle = new MvxBundle(request.ParameterValues);
            foreach (var init in request.ViewModelType.GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == "Init" && !m.IsAbstract))
                init.Invoke(viewModel, init.GetParameters().Select(p => Argument(p, bundle)).ToArray());
            viewModel.Start();
            return viewModel;
        }

        static object Argument(ParameterInfo parameter, IMvxBundle bundle)
        {
            var type = parameter.ParameterType;
            if (type == typeof(IMvxBundle))
                return bundle;
            if (!IsSimple(type))
            {
                var value = Activator.CreateInstance(type);
                foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && IsSimple(p.PropertyType) && bundle.Data.ContainsKey(p.Name)))
                    property.SetValue(value, Read(bundle.Data[property.Name], property.PropertyType));
                return value;
            }
            string text;
            if (bundle.Data.TryGetValue(parameter.Name, out text))
                return Read(text, type);
            return parameter.HasDefaultValue ? parameter.DefaultValue : Read(null, type);
        }

        internal static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(Guid);
        }

        internal static string Write(object value)
        {
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        static object Read(string text, Type type)
        {
            if (text == null)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum)
                return Enum.Parse(type, text);
            if (type == typeof(Guid))
                return new Guid(text);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }

    public interface IMvxApplication
    {
        void Initialize();
    }

    public interface IMvxAppStart
    {
        void Start();
    }

    /// <summary>Shows the first view model.</summary>
    public class MvxAppStart<TViewModel> : IMvxAppStart where TViewModel : IMvxViewModel
    {
        public void Start()
        {
            Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(typeof(TViewModel), null, null, null));
        }
    }

    public class MvxApplication : IMvxApplication
    {
        public virtual void Initialize()
        {
        }

        protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
        {
            Mvx.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
        }
    }
}

namespace MvvmCross.Core.Views
{
    using MvvmCross.Core.ViewModels;

    /// <summary>Shows the view of a requested view model; runs actions on the UI thread.</summary>
    public interface IMvxViewDispatcher : IMvxMainThreadDispatcher
    {
        bool ShowViewModel(MvxViewModelRequest request);
    }
}
