/*
 * Runs parameterized SQL against the SQLite database named by the "MOW" connection string, opening
 * a fresh connection inside Run for every call. Query maps result columns onto a type's
 * properties, and Scalar, Execute and Insert return single values. Every value read passes through
 * Convert, so database nulls and SQLite integers fit the target type.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Reflection;
using Mono.Data.Sqlite;

namespace MOW.BAL
{
    public static class DataAccess
    {
        public static List<T> Query<T>(string sql, params object[] args) where T : new()
        {
            // The list is filled inside the callback because Run disposes the connection as soon
            // as it returns.
            return Run(sql, args, command =>
            {
                var list = new List<T>();
                using (var reader = command.ExecuteReader())
                {
                    var properties = new PropertyInfo[reader.FieldCount];
                    for (int i = 0; i < properties.Length; i++)
                    {
                        // Columns match properties by name, ignoring case. A column with no
                        // property stays null and is skipped: for example, FullName fills
                        // CustomerFullNameAndIDResponse while its CustomerID keeps 0.
                        properties[i] = typeof(T).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    }
                    while (reader.Read())
                    {
                        var item = new T();
                        for (int i = 0; i < properties.Length; i++)
                        {
                            properties[i]?.SetValue(item, Convert(reader.GetValue(i), properties[i].PropertyType));
                        }
                        list.Add(item);
                    }
                }
                return list;
            });
        }

        /// <summary>
        /// No rows gives null, so Scalar&lt;string&gt; returns null and Scalar&lt;long&gt; returns
        /// 0.
        /// </summary>
        public static T Scalar<T>(string sql, params object[] args) => (T)Convert(Run(sql, args, command => command.ExecuteScalar()), typeof(T));

        public static int Execute(string sql, params object[] args) => Run(sql, args, command => command.ExecuteNonQuery());

        /// <summary>
        /// Both statements run on one connection, so last_insert_rowid() reports the row just
        /// inserted.
        /// </summary>
        public static long Insert(string sql, params object[] args) => Scalar<long>(sql + "; SELECT last_insert_rowid()", args);

        public static void EnsureSchema() => Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql")));

        private static TResult Run<TResult>(string sql, object[] args, Func<SqliteCommand, TResult> work)
        {
            using (var connection = new SqliteConnection(ConfigurationManager.ConnectionStrings["MOW"].ConnectionString))
            using (var command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < args.Length; i++)
                {
                    // Arguments bind by position as @p0, @p1 and so on; a null argument is stored
                    // as SQL NULL, and a name used twice in the SQL gets one value.
                    command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                }
                return work(command);
            }
        }

        private static object Convert(object value, Type type)
        {
            if (value == null || value is DBNull)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            // An SQLite integer 1 becomes true for a bool property, as with "1 AS IsSuccess".
            return System.Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.InvariantCulture);
        }
    }
}
