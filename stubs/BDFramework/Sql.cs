// Stand-in for BDFramework's SQLite layer (SqliteLoder, SqliteHelper.DB.GetTable<T>) on Microsoft.Data.Sqlite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Data.Sqlite;
using SQLite4Unity3d;

namespace SQLite4Unity3d
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute { }
}

namespace BDFramework.Sql
{
    public static class SqliteLoder
    {
        /// <summary>The database file under the root folder.</summary>
        public static string DbFile = "db.bytes";

        public static void LoadOnRuntime(string root)
        {
            SqliteHelper.DB?.Close();
            SqliteHelper.DB = new SQLiteService(Path.Combine(root, DbFile));
        }
    }

    public static class SqliteHelper
    {
        public static SQLiteService DB { get; internal set; }
    }

    public class SQLiteService
    {
        readonly SqliteConnection connection;

        internal SQLiteService(string file)
        {
            connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Mode = SqliteOpenMode.ReadOnly }.ToString());
            connection.Open();
        }

        internal void Close() => connection.Dispose();

        /// <summary>The rows of the table named after T, columns set on T's properties of the same name.</summary>
        public TableQuery<T> GetTable<T>() where T : new() => new TableQuery<T>(connection);
    }

    public class TableQuery<T> : BaseTableQuery, IEnumerable<T> where T : new()
    {
        readonly SqliteConnection connection;

        internal TableQuery(SqliteConnection connection) { this.connection = connection; }

        public IEnumerator<T> GetEnumerator()
        {
            using (var command = connection.CreateCommand())
            {
                // Always reads the table named exactly after T's class and matches columns to
                // properties by name alone. SQLite4Unity3d also honours [Table] and [Column]
                // attributes, which this stub ignores.
                command.CommandText = $"SELECT * FROM \"{typeof(T).Name}\"";
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new T();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            var p = typeof(T).GetProperty(reader.GetName(i), BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
                            if (p != null && !reader.IsDBNull(i)) p.SetValue(row, Convert.ChangeType(reader.GetValue(i), p.PropertyType));
                        }
                        yield return row;
                    }
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
