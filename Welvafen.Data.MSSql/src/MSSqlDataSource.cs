/*
 * Maps entity classes to SQL Server tables and runs their table creation, lookups, inserts and
 * filtered queries as T-SQL through ADO.NET. Initiate must run before any other member, because it
 * sets the factory and connection string that Run uses on every call. Each public method gives Run
 * a lambda that fills one new command. Table and column names come from Table's reflection over
 * the entity, and every value goes in through Parameter. Get and Query finish in Read, and Query's
 * where lambda becomes SQL through Translate, so both add parameters to the same command.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.Data.SqlClient;
using Welvafen.Data.Sources;

namespace Welvafen.Data.MSSql
{
    /// <summary>
    /// The SQL Server data source: T-SQL run through the ADO.NET factory registered as
    /// "Microsoft.Data.SqlClient", on the connection string named Constants.Vender.
    /// </summary>
    public class MSSqlDataSource : IntegrationBase, IDataSource
    {
        const string Provider = "Microsoft.Data.SqlClient";

        static readonly Dictionary<Type, string> SqlTypes = new Dictionary<Type, string>
        {
            { typeof(string), "NVARCHAR(255)" }, { typeof(int), "INT" }, { typeof(bool), "BIT" },
            { typeof(DateTime), "DATETIME" }, { typeof(double), "FLOAT" }
        };

        static readonly Dictionary<ExpressionType, string> Operators = new Dictionary<ExpressionType, string>
        {
            { ExpressionType.Equal, "=" }, { ExpressionType.NotEqual, "<>" },
            { ExpressionType.LessThan, "<" }, { ExpressionType.LessThanOrEqual, "<=" },
            { ExpressionType.GreaterThan, ">" }, { ExpressionType.GreaterThanOrEqual, ">=" },
            { ExpressionType.And, "AND" }, { ExpressionType.AndAlso, "AND" },
            { ExpressionType.Or, "OR" }, { ExpressionType.OrElse, "OR" }
        };

        DbProviderFactory _Factory;
        string _ConnectionString;

        public override void Initiate()
        {
            // A factory already registered under this name is kept and used, so one registered
            // before Initiate runs takes the place of SqlClient's.
            if (!DbProviderFactories.TryGetFactory(Provider, out _Factory))
            {
                _Factory = SqlClientFactory.Instance;
                DbProviderFactories.RegisterFactory(Provider, _Factory);
            }
            // ConnectionStrings returns null for a name it lacks, so a configuration with no entry
            // named Constants.Vender makes this line throw NullReferenceException.
            _ConnectionString = ConfigurationManager.ConnectionStrings[Constants.Vender].ConnectionString;
        }

        public void Build(Type entity)
        {
            string key = Table.Key(entity).Name;
            // For a string UserName that is the key and has NotAllowNull, this gives [UserName]
            // NVARCHAR(255) NOT NULL PRIMARY KEY. A type missing from SqlTypes, such as long or
            // int?, throws KeyNotFoundException when the join enumerates it.
            IEnumerable<string> columns = Table.Columns(entity).Select(p => "[" + p.Name + "] "
                + (p.PropertyType.IsEnum ? "INT" : SqlTypes[p.PropertyType])
                + (Table.Flag(p).HasFlag(SpecFlag.NotAllowNull) ? " NOT NULL" : "")
                + (p.Name == key ? " PRIMARY KEY" : "")
                + (Table.Flag(p).HasFlag(SpecFlag.Unique) ? " UNIQUE" : ""));
            Run(c =>
            {
                // OBJECT_ID with 'U' is null only when no user table has this name, so Build can
                // run at every start. An existing table is left as it is, even if its columns
                // differ.
                c.CommandText = "IF OBJECT_ID(N'[" + entity.Name + "]', N'U') IS NULL CREATE TABLE ["
                    + entity.Name + "] (" + string.Join(", ", columns) + ")";
                return c.ExecuteNonQuery();
            });
        }

        public T Get<T>(string key) where T : new()
        {
            // The key becomes @p0, and Read completes the text as SELECT ... WHERE [Key] = @p0.
            // FirstOrDefault gives default(T), which is null for an entity, when no row matches.
            return Run(c => Read<T>(c, " WHERE [" + Table.Key(typeof(T)).Name + "] = " + Parameter(c, key)))
                .FirstOrDefault();
        }

        public Result Add(object entity)
        {
            List<PropertyInfo> columns = Table.Columns(entity.GetType());
            // Only a DbException, such as one for a duplicate key or a NULL in a NOT NULL column,
            // becomes a failed Result with the provider's message; other exceptions propagate.
            try
            {
                Run(c =>
                {
                    // Names and values come from one column list in one order, so the nth
                    // parameter (@p0, @p1, ...) lands in the nth column.
                    c.CommandText = "INSERT INTO [" + entity.GetType().Name + "] ("
                        + Names(columns) + ") VALUES ("
                        + string.Join(", ", columns.Select(p => Parameter(c, p.GetValue(entity)))) + ")";
                    return c.ExecuteNonQuery();
                });
                return new Result { Success = true };
            }
            catch (DbException e)
            {
                return new Result { Success = false, Message = e.Message };
            }
        }

        public List<T> Query<T>(Expression<Func<T, bool>> where, LambdaExpression descending) where T : new()
        {
            // The cast needs descending's body to be a plain member access such as x =>
            // x.UserName; any other body throws InvalidCastException.
            return Run(c => Read<T>(c, (where == null ? "" : " WHERE " + Translate(where.Body, c))
                + (descending == null ? "" : " ORDER BY [" + ((MemberExpression)descending.Body).Member.Name + "] DESC")));
        }

        TResult Run<TResult>(Func<DbCommand, TResult> work)
        {
            // Each call gets a new connection, which is closed when work returns, so Read fills
            // its whole list before returning.
            using (DbConnection connection = _Factory.CreateConnection())
            {
                connection.ConnectionString = _ConnectionString;
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    return work(command);
                }
            }
        }

        /// <summary>
        /// Selects every column of T's table, then the clauses given; each value is converted to
        /// its property's type, as a driver may give another (text for DATETIME, integers for BIT).
        /// </summary>
        static List<T> Read<T>(DbCommand command, string clauses) where T : new()
        {
            List<PropertyInfo> columns = Table.Columns(typeof(T));
            command.CommandText = "SELECT " + Names(columns)
                + " FROM [" + typeof(T).Name + "]" + clauses;
            var items = new List<T>();
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var item = new T();
                    for (int i = 0; i < columns.Count; i++)
                    {
                        object value = reader.GetValue(i);
                        Type type = columns[i].PropertyType;
                        // Enums are rebuilt from their INT through Enum.ToObject, since
                        // Convert.ChangeType cannot target an enum. Other values are converted;
                        // for example, an integer 1 from a BIT becomes true.
                        columns[i].SetValue(item, value == DBNull.Value ? null
                            : type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
                    }
                    items.Add(item);
                }
            }
            return items;
        }

        /// <summary>
        /// A member of the entity becomes its column, an operator its SQL one, grouped as the tree
        /// groups them; any other part is evaluated into a parameter.
        /// </summary>
        static string Translate(Expression expression, DbCommand command)
        {
            // Node types missing from Operators, such as Add or Not, fall to the last case and are
            // evaluated as a value. For example, (x.Flag == true & x.Birthday > d) | x.Actived ==
            // true becomes ((([Flag] = @p0) AND ([Birthday] > @p1)) OR ([Actived] = @p2)).
            if (expression is BinaryExpression binary && Operators.TryGetValue(binary.NodeType, out string op))
            {
                return "(" + Translate(binary.Left, command) + " " + op + " " + Translate(binary.Right, command) + ")";
            }
            // A member of a captured local is not a column; it is evaluated by the last case.
            if (expression is MemberExpression member && member.Expression is ParameterExpression)
            {
                return "[" + member.Member.Name + "]";
            }
            // Wraps the subtree in a parameterless lambda, then compiles and runs it, giving for
            // example true or new DateTime(1900, 1, 1). A subtree that uses the entity parameter
            // any other way cannot compile and throws.
            return Parameter(command, Expression.Lambda(expression).Compile().DynamicInvoke());
        }

        static string Names(List<PropertyInfo> columns)
        {
            return string.Join(", ", columns.Select(p => "[" + p.Name + "]"));
        }

        static string Parameter(DbCommand command, object value)
        {
            DbParameter parameter = command.CreateParameter();
            // Numbering from the current count keeps names unique within one command, across
            // Translate and Read.
            parameter.ParameterName = "@p" + command.Parameters.Count;
            // The conditional binds looser than ??, so an enum becomes its int, matching Build's
            // INT column, and null becomes DBNull.Value.
            parameter.Value = value is Enum ? Convert.ToInt32(value) : value ?? DBNull.Value;
            command.Parameters.Add(parameter);
            return parameter.ParameterName;
        }
    }
}
