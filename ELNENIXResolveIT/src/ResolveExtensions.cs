/*
 * Extension methods apply a selector to an object or to a sequence's first element, returning
 * default(R) without calling the selector when the object, the sequence or the element is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ELNENIX.ResolveIT
{
    public static class ResolveExtensions
    {
        public static R Resolve<T, R>(this T arg, Func<T, R> getter) where T : class
        {
            if (arg == null)
                return default(R);
            return getter(arg); 
        }

        public static R FirstResolveOrDefault<T, R>(this IEnumerable<T> arg, Func<T, R> getter) where T : class
        {
            if (arg != null && arg.Any())
                return arg.FirstOrDefault().Resolve(getter);
            return default(R);
        }
    }
}
