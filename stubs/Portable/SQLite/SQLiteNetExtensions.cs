// Stands in for SQLiteNetExtensions (SQLiteNetExtensions.Attributes, .Extensions) over the
// SQLite.Net stand-in: a [TextBlob] property is no column; it is kept as JSON text in the named
// string property, written before the row is stored and read back after it is loaded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Newtonsoft.Json;
using SQLite.Net;
using SQLiteNetExtensions.Attributes;

namespace SQLiteNetExtensions.Attributes
{
    public class TextBlobAttribute : SQLite.Net.Attributes.IgnoreAttribute
    {
        public TextBlobAttribute(string textProperty)
        {
            TextProperty = textProperty;
        }

        public string TextProperty { get; }
    }
}

namespace SQLiteNetExtensions.Extensions
{
    public static class ReadOperations
    {
        public static List<T> GetAllWithChildren<T>(this SQLiteConnection conn, Expression<Func<T, bool>> filter = null, bool recursive = false) where T : new()
        {
            var elements = (filter == null ? conn.Table<T>() : conn.Table<T>().Where(filter)).ToList();
            foreach (var element in elements)
            {
                foreach (var blob in TextBlobs(typeof(T)))
                {
                    var text = (string)blob.Value.GetValue(element);
                    blob.Key.SetValue(element, text == null ? null : JsonConvert.DeserializeObject(text, blob.Key.PropertyType));
                }
            }
            return elements;
        }

        /// <summary>Each [TextBlob] property with the string property that keeps its text.</summary>
        internal static IEnumerable<KeyValuePair<PropertyInfo, PropertyInfo>> TextBlobs(Type type)
        {
            return type.GetProperties()
                .Select(p => new { Property = p, Blob = p.GetCustomAttribute<TextBlobAttribute>(true) })
                .Where(x => x.Blob != null)
                .Select(x => new KeyValuePair<PropertyInfo, PropertyInfo>(x.Property, type.GetProperty(x.Blob.TextProperty)));
        }
    }

    public static class WriteOperations
    {
        /// <summary>
        /// A row whose autoincrement key is still unset is inserted, so the database gives its
        /// key; any other row replaces the row of the same key.
        /// </summary>
        public static void InsertOrReplaceWithChildren(this SQLiteConnection conn, object element, bool recursive = false)
        {
            foreach (var blob in ReadOperations.TextBlobs(element.GetType()))
            {
                var value = blob.Key.GetValue(element);
                blob.Value.SetValue(element, value == null ? null : JsonConvert.SerializeObject(value));
            }
            var key = conn.GetMapping(element.GetType()).PK;
            var keyType = key?.PropertyInfo.PropertyType;
            if (key != null && key.IsAutoInc && Equals(key.GetValue(element), keyType.IsValueType ? Activator.CreateInstance(keyType) : null))
                conn.Insert(element);
            else
                conn.InsertOrReplace(element);
        }

        public static void InsertOrReplaceAllWithChildren(this SQLiteConnection conn, IEnumerable elements, bool recursive = false)
        {
            conn.RunInTransaction(() =>
            {
                foreach (var element in elements)
                    conn.InsertOrReplaceWithChildren(element, recursive);
            });
        }
    }
}
