using Java.Lang;
using System.Reflection;

namespace CyveNix.Droid.Adapters
{
    public static class ObjectTypeHelper
    {
        /// <summary>
        /// Returns Cast<T> using the "Instance" property for Java classes
        /// </summary>
        public static T Cast<T>(this Java.Lang.Object obj) where T : class
    	{
    		// Reads a public "Instance" property by reflection. Returns null when there is no such
    		// property or its value is not a T.
    		PropertyInfo propertyInfo = obj.GetType().GetProperty("Instance");
    		return propertyInfo == null ? null : propertyInfo.GetValue(obj, null) as T;
    	}
    }
}
