// Replacement for MvvmCross's binding layer (MvvmCross.Binding.*): target bindings (the custom
// factories Setup registers, events to commands, properties with two-way Text), source paths
// that follow INotifyPropertyChanged, value converters found by name, the binding context,
// the fluent binding set and the "Text Version; Click LoginCommand" text of MvxBind.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using Android.Host;
using MvvmCross.Binding.Bindings;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;

namespace MvvmCross.Binding
{
    public enum MvxBindingMode { Default, TwoWay, OneWay, OneTime, OneWayToSource }
}

namespace MvvmCross.Binding.ExtensionMethods
{
    public static class MvxEnumerableExtensions
    {
        public static object ElementAt(this IEnumerable items, int position)
        {
            return items.Cast<object>().ElementAt(position);
        }
    }
}

namespace MvvmCross.Binding.Bindings.Target
{
    public interface IMvxTargetBinding : IDisposable
    {
        Type TargetType { get; }
        MvxBindingMode DefaultMode { get; }
        void SetValue(object value);
        /// <summary>Raised when the user changes the target (two-way bindings send it back).</summary>
        event EventHandler<object> ValueChanged;
    }

    public abstract class MvxTargetBinding : IMvxTargetBinding
    {
        protected MvxTargetBinding(object target) { Target = target; }
        protected object Target { get; }
        public abstract Type TargetType { get; }
        public virtual MvxBindingMode DefaultMode { get { return MvxBindingMode.OneWay; } }
        public abstract void SetValue(object value);
        public event EventHandler<object> ValueChanged;
        protected void FireValueChanged(object newValue) { ValueChanged?.Invoke(this, newValue); }
        public void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool isDisposing) { }
    }

    /// <summary>Sets a property of the target; Text also reads back what the user types.</summary>
    public class MvxPropertyInfoTargetBinding : MvxTargetBinding
    {
        readonly PropertyInfo _property;

        public MvxPropertyInfoTargetBinding(object target, PropertyInfo property) : base(target)
        {
            _property = property;
            if (property.Name == "Text" && target is Android.Widget.TextView text)
                text.AfterTextChanged += OnTextChanged;
        }

        void OnTextChanged(object sender, EventArgs e) { FireValueChanged(_property.GetValue(Target)); }

        public override Type TargetType { get { return _property.PropertyType; } }

        public override MvxBindingMode DefaultMode
        {
            get { return Target is Android.Widget.EditText && _property.Name == "Text" ? MvxBindingMode.TwoWay : MvxBindingMode.OneWay; }
        }

        public override void SetValue(object value) { _property.SetValue(Target, MvxValueConverterRegistry.ChangeType(value, TargetType)); }

        protected override void Dispose(bool isDisposing)
        {
            if (Target is Android.Widget.TextView text) text.AfterTextChanged -= OnTextChanged;
        }
    }

    /// <summary>Runs the bound command when the target raises the event.</summary>
    public class MvxEventHandlerEventInfoTargetBinding : MvxTargetBinding
    {
        readonly EventInfo _event;
        readonly Delegate _handler;
        ICommand _command;

        public MvxEventHandlerEventInfoTargetBinding(object target, EventInfo targetEvent) : base(target)
        {
            _event = targetEvent;
            _handler = Delegate.CreateDelegate(targetEvent.EventHandlerType, this, typeof(MvxEventHandlerEventInfoTargetBinding).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance));
            _event.AddEventHandler(target, _handler);
        }

        void OnEvent(object sender, EventArgs args)
        {
            if (_command != null && _command.CanExecute(null)) _command.Execute(null);
        }

        public override Type TargetType { get { return typeof(ICommand); } }
        public override void SetValue(object value) { _command = value as ICommand; }
        protected override void Dispose(bool isDisposing) { _event.RemoveEventHandler(Target, _handler); }
    }
}

namespace MvvmCross.Binding.Bindings.Target.Construction
{
    public interface IMvxPluginTargetBindingFactory
    {
        bool Supports(Type targetType, string name);
        IMvxTargetBinding Create(object target, string name);
    }

    public interface IMvxTargetBindingFactoryRegistry
    {
        void RegisterFactory(IMvxPluginTargetBindingFactory factory);
    }

    public class MvxCustomBindingFactory<TTarget> : IMvxPluginTargetBindingFactory where TTarget : class
    {
        readonly string _name;
        readonly Func<TTarget, IMvxTargetBinding> _builder;

        public MvxCustomBindingFactory(string targetFakePropertyName, Func<TTarget, IMvxTargetBinding> targetBindingCreator)
        {
            _name = targetFakePropertyName;
            _builder = targetBindingCreator;
        }

        public bool Supports(Type targetType, string name) { return name == _name && typeof(TTarget).IsAssignableFrom(targetType); }
        public IMvxTargetBinding Create(object target, string name) { return _builder((TTarget)target); }
    }

    /// <summary>Registered factories first, then a settable property of that name (ItemClick commands), then an event.</summary>
    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        readonly List<IMvxPluginTargetBindingFactory> _factories = new List<IMvxPluginTargetBindingFactory>();

        public void RegisterFactory(IMvxPluginTargetBindingFactory factory) { _factories.Add(factory); }

        public IMvxTargetBinding Create(object target, string name)
        {
            var factory = _factories.LastOrDefault(f => f.Supports(target.GetType(), name));
            if (factory != null) return factory.Create(target, name);
            var property = target.GetType().GetProperties().FirstOrDefault(p => p.Name == name && p.CanWrite);
            if (property != null) return new MvxPropertyInfoTargetBinding(target, property);
            var targetEvent = target.GetType().GetEvent(name);
            if (targetEvent != null) return new MvxEventHandlerEventInfoTargetBinding(target, targetEvent);
            // An unknown target name throws here, so the whole binding set fails, whereas
            // MvvmCross traces a warning that the target binding could not be created and carries
            // on with a binding that does nothing.
            throw new InvalidOperationException("no binding target " + name + " on " + target.GetType().Name);
        }
    }
}

namespace MvvmCross.Binding.Bindings
{
    public class MvxBindingDescription
    {
        public string TargetName { get; set; }
        public string SourcePath { get; set; }
        public IMvxValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public MvxBindingMode Mode { get; set; }

        /// <summary>The default target of a view when a binding names none.</summary>
        public static string DefaultTargetName(object target)
        {
            // Every Button, a CompoundButton included, takes Click here because the Button test
            // runs first, whereas MvvmCross's Android defaults bind a CompoundButton by Checked.
            if (target is Android.Widget.Button) return "Click";
            if (target is Android.Widget.TextView) return "Text";
            if (target is MvvmCross.Binding.Droid.Views.MvxImageView) return "ImageUrl";
            return "ItemsSource";
        }

        /// <summary>Parses MvxBind text: "Target Path[, Converter=X][, ConverterParameter=Y][, CommandParameter=P][, Mode=Z]; ...".</summary>
        public static IEnumerable<MvxBindingDescription> Parse(string text)
        {
            foreach (var clause in text.Split(';').Select(c => c.Trim()).Where(c => c.Length > 0))
            {
                // Clauses are cut at every ';' and ',' with no regard for quotes, so a
                // ConverterParameter such as 'a,b' is split into "'a" and a stray "b'" item,
                // whereas MvvmCross's parser keeps quoted text whole.
                var items = clause.Split(',').Select(i => i.Trim()).ToList();
                var head = items[0].Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                var description = new MvxBindingDescription { TargetName = head[0], SourcePath = head.Length > 1 ? head[1].Trim() : "" };
                foreach (var item in items.Skip(1).Select(i => i.Split(new[] { '=' }, 2)))
                {
                    var value = item[1].Trim().Trim('\'');
                    switch (item[0].Trim())
                    {
                        case "Converter": description.Converter = MvxValueConverterRegistry.Find(value); break;
                        case "ConverterParameter": description.ConverterParameter = value; break;
                        case "CommandParameter":
                            description.Converter = new MvvmCross.Binding.ValueConverters.MvxCommandParameterValueConverter();
                            description.ConverterParameter = value;
                            break;
                        case "Mode": description.Mode = (MvxBindingMode)Enum.Parse(typeof(MvxBindingMode), value); break;
                    }
                }
                yield return description;
            }
        }
    }

    public interface IMvxUpdateableBinding : IDisposable
    {
        object DataContext { get; set; }
    }

    /// <summary>One binding between a view and a path in its data context.</summary>
    public class MvxFullBinding : IMvxUpdateableBinding
    {
        readonly MvxBindingDescription _description;
        readonly IMvxTargetBinding _target;
        readonly MvxSourcePath _source;
        readonly MvxBindingMode _mode;
        object _dataContext;
        bool _updatingTarget;

        public MvxFullBinding(object target, MvxBindingDescription description)
        {
            _description = description;
            _target = ((MvxTargetBindingFactoryRegistry)Mvx.Resolve<IMvxTargetBindingFactoryRegistry>()).Create(target, description.TargetName);
            _mode = description.Mode == MvxBindingMode.Default ? _target.DefaultMode : description.Mode;
            _source = new MvxSourcePath(description.SourcePath, UpdateTarget);
            if (_mode == MvxBindingMode.TwoWay || _mode == MvxBindingMode.OneWayToSource) _target.ValueChanged += UpdateSource;
        }

        public object DataContext
        {
            get { return _dataContext; }
            set
            {
                _dataContext = value;
                _source.Attach(value, _mode != MvxBindingMode.OneTime);
                if (_mode != MvxBindingMode.OneWayToSource) UpdateTarget();
            }
        }

        void UpdateTarget()
        {
            object value;
            if (!_source.TryGetValue(out value)) return;
            if (_description.Converter != null)
                value = _description.Converter.Convert(value, _target.TargetType, _description.ConverterParameter, CultureInfo.CurrentUICulture);
            _updatingTarget = true;
            // As MvvmCross does, a target that fails to take the value is traced, not thrown.
            try { _target.SetValue(value); }
            catch (Exception e) { Mvx.Trace(MvvmCross.Platform.Platform.MvxTraceLevel.Warning, "Problem seen during binding execution for {0}: {1}", _description.TargetName, e.Message); }
            finally { _updatingTarget = false; }
        }

        void UpdateSource(object sender, object value)
        {
            if (_updatingTarget) return;
            if (_description.Converter != null)
                value = _description.Converter.ConvertBack(value, _source.ValueType, _description.ConverterParameter, CultureInfo.CurrentUICulture);
            _source.SetValue(value);
        }

        public void Dispose()
        {
            _source.Attach(null, false);
            _target.Dispose();
        }
    }

    /// <summary>A dotted property path ("Assistant.Name") followed through INotifyPropertyChanged.</summary>
    public class MvxSourcePath
    {
        readonly string[] _parts;
        readonly Action _changed;
        readonly List<INotifyPropertyChanged> _watched = new List<INotifyPropertyChanged>();
        object _root;
        bool _listen;

        public MvxSourcePath(string path, Action changed)
        {
            _parts = string.IsNullOrEmpty(path) || path == "." ? new string[0] : path.Split('.');
            _changed = changed;
        }

        public Type ValueType { get; private set; }

        public void Attach(object root, bool listen)
        {
            foreach (var watched in _watched) watched.PropertyChanged -= OnPropertyChanged;
            _watched.Clear();
            _root = root;
            _listen = listen;
            object value;
            TryGetValue(out value);
        }

        /// <summary>Walks the path (watching each step); false when the path does not reach a value.</summary>
        public bool TryGetValue(out object value)
        {
            value = _root;
            ValueType = _root?.GetType();
            for (var i = 0; i < _parts.Length; i++)
            {
                if (value == null) return false;
                if (_listen && value is INotifyPropertyChanged notifier && !_watched.Contains(notifier))
                {
                    notifier.PropertyChanged += OnPropertyChanged;
                    _watched.Add(notifier);
                }
                var property = value.GetType().GetProperty(_parts[i]);
                if (property == null) return false;
                ValueType = property.PropertyType;
                value = property.GetValue(value);
            }
            return _root != null;
        }

        public void SetValue(object value)
        {
            object owner = _root;
            for (var i = 0; owner != null && i < _parts.Length - 1; i++) owner = owner.GetType().GetProperty(_parts[i])?.GetValue(owner);
            var property = owner?.GetType().GetProperty(_parts.Last());
            if (property != null && property.CanWrite) property.SetValue(owner, MvxValueConverterRegistry.ChangeType(value, property.PropertyType));
        }

        void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.PropertyName) && !_parts.Contains(e.PropertyName)) return;
            if (UiLoop.IsUiThread) Refresh();
            else UiLoop.Post(Refresh);
        }

        void Refresh()
        {
            Attach(_root, _listen);
            _changed();
        }
    }

    /// <summary>Value converters by name: FooValueConverter and FooConverter are "Foo".</summary>
    public class MvxValueConverterRegistry
    {
        readonly Dictionary<string, IMvxValueConverter> _converters = new Dictionary<string, IMvxValueConverter>();

        public static MvxValueConverterRegistry Fill(IEnumerable<Assembly> assemblies)
        {
            var registry = new MvxValueConverterRegistry();
            // GetTypes throws ReflectionTypeLoadException when any type of an assembly fails to
            // load, which stops the whole fill, whereas MvvmCross reads the types that do load and
            // skips the rest.
            foreach (var type in assemblies.Distinct().SelectMany(a => a.GetTypes()))
            {
                if (type.IsAbstract || !typeof(IMvxValueConverter).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null) continue;
                var name = type.Name.EndsWith("ValueConverter") ? type.Name.Substring(0, type.Name.Length - 14)
                    : type.Name.EndsWith("Converter") ? type.Name.Substring(0, type.Name.Length - 9) : type.Name;
                if (name.StartsWith("Mvx") && name.Length > 3) name = name.Substring(3);
                registry._converters[name] = (IMvxValueConverter)Activator.CreateInstance(type);
            }
            return registry;
        }

        public static IMvxValueConverter Find(string name)
        {
            IMvxValueConverter converter;
            if (Mvx.Resolve<MvxValueConverterRegistry>()._converters.TryGetValue(name, out converter)) return converter;
            // A converter name that was not registered throws when the binding is parsed or built,
            // whereas MvvmCross traces that it could not find the named converter and binds
            // without one.
            throw new KeyNotFoundException("no value converter " + name);
        }

        internal static object ChangeType(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value == null && type.IsValueType ? Activator.CreateInstance(type) : value;
            if (type == typeof(string)) return value.ToString();
            var target = Nullable.GetUnderlyingType(type) ?? type;
            return target.IsEnum ? Enum.ToObject(target, value) : Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }
    }
}

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext
    {
        object DataContext { get; set; }
        void RegisterBinding(object target, IMvxUpdateableBinding binding);
        void ClearAllBindings();
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    public class MvxBindingContext : IMvxBindingContext
    {
        readonly List<IMvxUpdateableBinding> _bindings = new List<IMvxUpdateableBinding>();
        object _dataContext;

        public MvxBindingContext(object dataContext = null) { _dataContext = dataContext; }

        public object DataContext
        {
            get { return _dataContext; }
            set
            {
                _dataContext = value;
                foreach (var binding in _bindings.ToArray()) binding.DataContext = value;
            }
        }

        public void RegisterBinding(object target, IMvxUpdateableBinding binding)
        {
            _bindings.Add(binding);
            binding.DataContext = _dataContext;
        }

        public void ClearAllBindings()
        {
            foreach (var binding in _bindings) binding.Dispose();
            _bindings.Clear();
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescriptionSet<TOwner, TSource> CreateBindingSet<TOwner, TSource>(this TOwner owner)
            where TOwner : class, IMvxBindingContextOwner
        {
            return new MvxFluentBindingDescriptionSet<TOwner, TSource>(owner);
        }
    }

    public class MvxFluentBindingDescriptionSet<TOwner, TSource> where TOwner : class, IMvxBindingContextOwner
    {
        readonly TOwner _owner;
        readonly List<Action> _bindings = new List<Action>();

        public MvxFluentBindingDescriptionSet(TOwner owner) { _owner = owner; }

        public MvxFluentBindingDescription<TTarget, TSource> Bind<TTarget>(TTarget target) where TTarget : class
        {
            var description = new MvxFluentBindingDescription<TTarget, TSource>(target);
            // A view missing from the layout is not bound, as MvvmCross only warns of it.
            if (target != null) _bindings.Add(() => _owner.BindingContext.RegisterBinding(target, new MvxFullBinding(target, description.Description)));
            return description;
        }

        public void Apply()
        {
            foreach (var bind in _bindings) bind();
            _bindings.Clear();
        }
    }

    public class MvxFluentBindingDescription<TTarget, TSource> where TTarget : class
    {
        internal readonly MvxBindingDescription Description;

        public MvxFluentBindingDescription(TTarget target)
        {
            Description = new MvxBindingDescription { TargetName = MvxBindingDescription.DefaultTargetName(target), SourcePath = "" };
        }

        public MvxFluentBindingDescription<TTarget, TSource> For(string targetPropertyName) { Description.TargetName = targetPropertyName; return this; }
        public MvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetProperty) { return For(Path(targetProperty.Body)); }
        public MvxFluentBindingDescription<TTarget, TSource> To(string sourcePath) { Description.SourcePath = sourcePath; return this; }
        public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourceProperty) { return To(Path(sourceProperty.Body)); }
        public MvxFluentBindingDescription<TTarget, TSource> WithConversion(string converterName, object converterParameter = null)
        {
            Description.Converter = MvxValueConverterRegistry.Find(converterName);
            Description.ConverterParameter = converterParameter;
            return this;
        }
        public MvxFluentBindingDescription<TTarget, TSource> OneWay() { Description.Mode = MvxBindingMode.OneWay; return this; }
        public MvxFluentBindingDescription<TTarget, TSource> TwoWay() { Description.Mode = MvxBindingMode.TwoWay; return this; }

        static string Path(Expression body)
        {
            var names = new List<string>();
            if (body is UnaryExpression convert) body = convert.Operand;
            // Only member accesses are followed: an indexer or method call ends the walk, so x =>
            // x.Items[0].Name gives the path "Name", whereas MvvmCross's expression parser keeps
            // the indexer as "Items[0].Name".
            for (var member = body as MemberExpression; member != null; member = member.Expression as MemberExpression) names.Insert(0, member.Member.Name);
            return string.Join(".", names);
        }
    }
}
