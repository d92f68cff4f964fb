// Part of the device stand-in (Android's resource system and layout inflater): reads the app's
// Resources/layout/NAME.axml and Resources/values/strings.xml at run time. NAME is the name of
// the constant in the app's Resource.Layout class; android:id="@+id/X" is Resource.Id.X.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Host
{
    public static class Layouts
    {
        public const string AndroidNs = "http://schemas.android.com/apk/res/android";

        /// <summary>Assemblies whose classes a layout may name in full (MvvmCross's AndroidViewAssemblies).</summary>
        public static readonly List<Assembly> ViewAssemblies = new List<Assembly> { typeof(View).Assembly };

        static readonly ConcurrentDictionary<string, Dictionary<int, string>> Names = new ConcurrentDictionary<string, Dictionary<int, string>>();
        static Dictionary<string, string> _strings;

        static Dictionary<int, string> Table(string kind)
        {
            return Names.GetOrAdd(kind, k =>
            {
                var resource = Handset.AppAssembly.GetTypes().First(t => t.Name == "Resource" && t.DeclaringType == null);
                var nested = resource.GetNestedType(k);
                return nested == null ? new Dictionary<int, string>()
                    : nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral)
                        .ToDictionary(f => (int)f.GetRawConstantValue(), f => f.Name);
            });
        }

        /// <summary>The name of the constant with that value in Resource.KIND, or null.</summary>
        public static string NameOf(string kind, int id)
        {
            string name;
            return Table(kind).TryGetValue(id, out name) ? name : null;
        }

        /// <summary>The value of Resource.KIND.NAME, or 0.</summary>
        public static int ValueOf(string kind, string name)
        {
            return Table(kind).FirstOrDefault(e => e.Value == name).Key;
        }

        /// <summary>The Resource.Id value an "@+id/X" or "@id/X" attribute names, or 0.</summary>
        public static int IdOf(string reference)
        {
            return reference == null ? 0 : ValueOf("Id", reference.Substring(reference.IndexOf('/') + 1));
        }

        public static string String(string name)
        {
            if (_strings == null)
                _strings = XDocument.Load(Path.Combine(Handset.ResourcesDirectory, "values", "strings.xml")).Root
                    .Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
            string value;
            // A name missing from strings.xml gives null in this stub, where Android's Resources
            // throws Resources.NotFoundException for a string it does not have.
            return name != null && _strings.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>An attribute's text, "@string/X" read from strings.xml.</summary>
        public static string Text(string value)
        {
            return value != null && value.StartsWith("@string/") ? String(value.Substring(8)) : value;
        }

        public static string DrawablePath(string name)
        {
            var folder = Path.Combine(Handset.ResourcesDirectory, "drawable");
            return name == null || !Directory.Exists(folder) ? null
                : Directory.GetFiles(folder, name + ".*").FirstOrDefault();
        }

        public static View Inflate(Context context, int layoutId, Action<View, IAttributeSet> created)
        {
            // An unknown layout id throws ArgumentException in this stub, where Android's
            // LayoutInflater throws Resources.NotFoundException.
            var name = NameOf("Layout", layoutId) ?? throw new ArgumentException("no layout " + layoutId);
            var root = XDocument.Load(Path.Combine(Handset.ResourcesDirectory, "layout", name + ".axml")).Root;
            return Build(context, root, created);
        }

        static View Build(Context context, XElement element, Action<View, IAttributeSet> created)
        {
            var attrs = new XmlAttributeSet(element);
            var view = (View)Activator.CreateInstance(WidgetType(element.Name.LocalName), context, attrs);
            created?.Invoke(view, attrs);
            var group = view as ViewGroup;
            foreach (var child in element.Elements()) group.AddView(Build(context, child, created));
            return view;
        }

        /// <summary>A view of that class built in code (an action view of a menu item).</summary>
        public static View CreateView(Context context, string className)
        {
            return (View)Activator.CreateInstance(WidgetType(className), context);
        }

        /// <summary>A stand-in widget (TextView, Mvx.MvxListView, ...) or a class named in full, any case.</summary>
        static Type WidgetType(string name)
        {
            if (name.StartsWith("Mvx.")) name = "MvvmCross.Binding.Droid.Views." + name.Substring(4);
            var candidates = name.Contains('.') ? new[] { name } : new[] { "Android.Widget." + name, "Android.Views." + name };
            foreach (var assembly in ViewAssemblies.Append(Handset.AppAssembly))
                foreach (var candidate in candidates)
                {
                    // The lookup ignores case, so a tag such as "textview" still finds TextView,
                    // unlike Android's inflater, which loads a view class only by its exact name.
                    var type = assembly.GetType(candidate, false, true);
                    if (type != null) return type;
                }
            throw new TypeLoadException("no view class " + name);
        }

        sealed class XmlAttributeSet : IAttributeSet
        {
            readonly List<XAttribute> _attributes;
            public XmlAttributeSet(XElement element) { _attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToList(); }
            public int AttributeCount { get { return _attributes.Count; } }
            public string GetAttributeName(int index) { return _attributes[index].Name.LocalName; }
            public string GetAttributeValue(int index) { return _attributes[index].Value; }
            public string GetAttributeValue(string namespaceUri, string name)
            {
                return _attributes.FirstOrDefault(a => a.Name.LocalName == name && (namespaceUri == null || a.Name.NamespaceName == namespaceUri))?.Value;
            }
        }
    }
}
