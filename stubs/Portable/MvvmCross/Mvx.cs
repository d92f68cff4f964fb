// Stands in for MvvmCross 5's platform core (MvvmCross.Platform, .Platform.Platform,
// .Platform.Core): the IoC container with constructor injection, and the trace that hands on to
// the registered IMvxTrace.
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform.Platform;

namespace MvvmCross.Platform
{
    public static class Mvx
    {
        static readonly object Lock = new object();
        static readonly Dictionary<Type, Func<object>> Resolvers = new Dictionary<Type, Func<object>>();

        public static T Resolve<T>() where T : class
        {
            return (T)Resolve(typeof(T));
        }

        static object Resolve(Type type)
        {
            Func<object> resolver;
            lock (Lock)
            {
                // An unregistered type throws InvalidOperationException in this stub; MvvmCross's
                // container throws its own MvxIoCResolveException.
                if (!Resolvers.TryGetValue(type, out resolver))
                    throw new InvalidOperationException("Failed to resolve type " + type.FullName);
            }
            return resolver();
        }

        public static bool CanResolve<T>() where T : class
        {
            return CanResolve(typeof(T));
        }

        static bool CanResolve(Type type)
        {
            lock (Lock) return Resolvers.ContainsKey(type);
        }

        public static void RegisterSingleton<T>(T instance) where T : class
        {
            lock (Lock) Resolvers[typeof(T)] = () => instance;
        }

        /// <summary>The instance is created by the first resolve that succeeds, then kept.</summary>
        public static void RegisterSingleton<T>(Func<T> constructor) where T : class
        {
            T instance = null;
            var gate = new object();
            lock (Lock) Resolvers[typeof(T)] = () => { lock (gate) return instance ?? (instance = constructor()); };
        }

        public static void ConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            RegisterSingleton((TInterface)IocConstruct(typeof(TType)));
        }

        public static void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            RegisterSingleton(() => (TInterface)IocConstruct(typeof(TType)));
        }

        /// <summary>
        /// Builds the type with the public constructor, longest first, whose parameters can all be
        /// resolved.
        /// </summary>
        public static object IocConstruct(Type type)
        {
            // This stub tries the public constructors from most parameters down and uses the first
            // whose parameter types are all registered, throwing only when none fits; MvvmCross's
            // container takes the first public constructor and fails on any parameter it cannot
            // resolve.
            foreach (var constructor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var parameters = constructor.GetParameters();
                if (parameters.All(p => CanResolve(p.ParameterType)))
                    return constructor.Invoke(parameters.Select(p => Resolve(p.ParameterType)).ToArray());
            }
            throw new InvalidOperationException("Failed to construct " + type.FullName + ": no constructor whose parameters can all be resolved");
        }

        public static void Trace(string format, params object[] args)
        {
            MvxTrace.Trace(format, args);
        }

        public static void Trace(MvxTraceLevel level, string format, params object[] args)
        {
            MvxTrace.Trace(level, format, args);
        }
    }
}

namespace MvvmCross.Platform.Platform
{
    public enum MvxTraceLevel
    {
        Diagnostic,
        Warning,
        Error
    }

    public interface IMvxTrace
    {
        void Trace(MvxTraceLevel level, string tag, string message);
    }

    /// <summary>Formats the message and hands it to the registered IMvxTrace, if any.</summary>
    public static class MvxTrace
    {
        public static void Trace(string format, params object[] args)
        {
            Trace(MvxTraceLevel.Diagnostic, format, args);
        }

        public static void Trace(MvxTraceLevel level, string format, params object[] args)
        {
            if (Mvx.CanResolve<IMvxTrace>())
                Mvx.Resolve<IMvxTrace>().Trace(level, "mvx", args.Length == 0 ? format : string.Format(format, args));
        }
    }

    public interface IMvxJsonConverter
    {
        string SerializeObject(object toSerialise);
        T DeserializeObject<T>(string inputText);
    }
}

namespace MvvmCross.Platform.Core
{
    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action, bool maskExceptions = true);
    }
}
