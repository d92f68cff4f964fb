// Stands in for SQLite.Net-PCL (SQLite.Net, SQLite.Net.Interop, SQLite.Net.Attributes), handing on
// to sqlite-net-pcl's SQLite.SQLiteConnection. sqlite-net honours an Ignore or Indexed attribute of
// a derived type, but knows a primary key and an autoincrement only by its own attribute types:
// the connection marks the [PrimaryKey] column in sqlite-net's table mapping before the table is
// created, and every later statement on that type uses the marked mapping.
using System;
using System.Linq;
using System.Reflection;

namespace SQLite.Net.Interop
{
    /// <summary>The platform's SQLite; sqlite-net-pcl loads its native library itself.</summary>
    public interface ISQLitePlatform
    {
    }

    /// <summary>Same values as sqlite-net's CreateFlags.</summary>
    [Flags]
    public enum CreateFlags
    {
        None = 0,
        ImplicitPK = 1
    }
}

namespace SQLite.Net.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute
    {
    }

    public class IndexedAttribute : global::SQLite.IndexedAttribute
    {
    }

    public class IgnoreAttribute : global::SQLite.IgnoreAttribute
    {
    }
}

namespace SQLite.Net
{
    using SQLite.Net.Attributes;
    using SQLite.Net.Interop;
    using TableMapping = global::SQLite.TableMapping;

    public class SQLiteConnection : global::SQLite.SQLiteConnection
    {
        public SQLiteConnection(ISQLitePlatform platform, string databasePath)
            : base(databasePath)
        {
        }

        public new global::SQLite.CreateTableResult CreateTable<T>(CreateFlags createFlags = CreateFlags.None)
        {
            var flags = (global::SQLite.CreateFlags)createFlags;
            MarkPrimaryKey(GetMapping(typeof(T), flags));
            return base.CreateTable<T>(flags);
        }

        /// <summary>
        /// Sets in the mapping what sqlite-net's own [PrimaryKey] and [AutoIncrement] would have
        /// set: the key column, its select, and the autoincrement column left out of inserts and
        /// given the database's id afterwards.
        /// </summary>
        static void MarkPrimaryKey(TableMapping map)
        {
            var key = map.Columns.FirstOrDefault(c => c.PropertyInfo.IsDefined(typeof(PrimaryKeyAttribute), true));
            if (key == null)
                return;
            var autoIncrement = key.PropertyInfo.IsDefined(typeof(AutoIncrementAttribute), true);
            Set(key, "IsPK", true);
            Set(key, "IsNullable", false);
            Set(key, "IsAutoInc", autoIncrement);
            Set(map, "PK", key);
            Set(map, "GetByPrimaryKeySql", string.Format("select * from \"{0}\" where \"{1}\" = ?", map.TableName, key.Name));
            Set(map, "HasAutoIncPK", autoIncrement);
            typeof(TableMapping).GetField("_autoPk", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(map, autoIncrement ? key : null);
            typeof(TableMapping).GetField("_insertColumns", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(map, map.Columns.Where(c => !c.IsAutoInc).ToArray());
        }

        static void Set(object target, string property, object value)
        {
            target.GetType().GetProperty(property).SetValue(target, value);
        }
    }
}
