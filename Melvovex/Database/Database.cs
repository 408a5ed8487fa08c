/*
 * Wraps one process-wide SQLite connection and maps classes deriving from DbTableBase to tables
 * named after the lowercased type name. Initialize must open the connection before any other call.
 * Each read or write first goes through CreateTable<T>, which creates the table or adds missing
 * columns once per session and records the name in _createdTables. It then builds SQL from the
 * row's own command methods and runs it through Query, Scalar or Reader. Writes run in a per-call
 * transaction unless a caller opened one with the public BeginTransaction, in which case they join
 * it. Failures are logged and turned into false, null, zero or an empty list rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.IO;

namespace Melvovex.Database
{
    public static class Database
    {
        #region Constants
        /// <summary>
        /// Used as the file name whenever Initialize receives a null or empty name.
        /// </summary>
        public const string DATABASE_NAME = ".database.";
        #endregion

        #region Variables
        /// <summary>
        /// Single shared connection; null means closed, which is what IsOpen reports.
        /// </summary>
        private static SQLiteConnection _connection;
        /// <summary>
        /// Transaction opened by the public BeginTransaction. While it is non-null, the private
        /// BeginTransaction(out) hands back null, so the per-call Commit and Rollback inside each
        /// write do nothing and all work stays pending until the public Commit or Rollback.
        /// </summary>
        private static SQLiteTransaction _transaction;
        /// <summary>
        /// Lowercased names of tables already created or migrated since the connection opened, so
        /// CreateTable&lt;T&gt; runs its schema queries only on first use. It is cleared on close
        /// and by DropAll, and Drop&lt;T&gt; removes one entry.
        /// </summary>
        private static List<string> _createdTables = new List<string>();
        #endregion


        #region Public Methods
        /// <summary>
        /// Creates rootDir if needed and opens the file there, replacing any connection already
        /// open; returns false if opening fails.
        /// </summary>
        public static bool Initialize(string rootDir, string databaseName = DATABASE_NAME)
        {
            if (!Directory.Exists(rootDir))
            {
                Directory.CreateDirectory(rootDir);
            }

            // With databaseName null or "", the file is Path.Combine(rootDir, DATABASE_NAME).
            var fullPath = Path.Combine(rootDir, string.IsNullOrEmpty(databaseName) ? DATABASE_NAME : databaseName);
            return OpenConnection(fullPath);
        }

        /// <summary>
        /// Closing also runs VACUUM on the file and empties the table cache.
        /// </summary>
        public static void Dispose()
        {
            CloseConnection();
        }

        /// <summary>
        /// Deletes every row of every table listed in sqlite_master but keeps the tables and their
        /// columns. All deletes share one transaction unless an outer one is open, and any failure
        /// rolls them all back and returns false.
        /// </summary>
        public static bool DropAll()
        {
            BeginTransaction(out var transaction);
            try
            {
                using (var reader = Reader("SELECT name FROM sqlite_master WHERE type = 'table'"))
                while (reader.Read())
                {
                    var name = (string)reader[0];
                    Query($"DELETE FROM [{name}]");
                }

                // Every cached name is dropped so the next access re-runs the CreateTable<T>
                // checks.
                _createdTables.Clear();
                Commit(transaction);
                return true;

            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"Failed to clear all table.");
                Rollback(transaction);
            }
            return false;
        }

        /// <summary>
        /// Empties the table for T rather than removing it. CreateTable&lt;T&gt; runs first, so the
        /// table exists and its name is already cached by the check below. Afterwards the name
        /// leaves the cache, so the next call re-verifies the schema.
        /// </summary>
        public static bool Drop<T>() where T : DbTableBase, new()
        {
            if(!CreateTable<T>())
                return false;

            BeginTransaction(out var transaction);
            try
            {
                if (_createdTables.Contains(typeof(T).Name.ToLower()))
                {
                    Query($"DELETE FROM [{typeof(T).Name.ToLower()}]");
                    _createdTables.Remove(typeof(T).Name.ToLower());
                }
                
                Commit(transaction);
                return true;

            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"Failed to clear '{typeof(T).Name.ToLower()}' table.");
                Rollback(transaction);
            }
            return false;
        }

        /// <summary>
        /// Opens the shared transaction that later writes join. A call while one is already open is
        /// ignored, so there is no nesting and a single Commit or Rollback ends it.
        /// </summary>
        public static void BeginTransaction()
        {
            if (_transaction == null)
            {
                _transaction = _connection.BeginTransaction();
            }
        }

        public static void Commit()
        {
            // Null-safe, and the field is cleared either way so a new BeginTransaction can start.
            _transaction?.Commit();
            _transaction = null;
        }

        public static void Rollback()
        {
            _transaction?.Rollback();
            _transaction = null;
        }

        /// <summary>
        /// Single-row overloads wrap the row in a one-element array and take the batch path, so
        /// they get the same table check and transaction.
        /// </summary>
        public static bool InsertOrUpdate<T>(T row) where T : DbTableBase, new()
        {
            return InsertOrUpdate(new[] { row });
        }

        /// <summary>
        /// Rows with Id 0 are inserted and get their new Id written back; any other Id is treated
        /// as existing and updated. If one row fails, the per-call transaction rolls back the whole
        /// batch. Under an outer transaction nothing is rolled back here and the method only
        /// returns false.
        /// </summary>
        public static bool InsertOrUpdate<T>(IEnumerable<T> rows) where T : DbTableBase, new()
        {
            if(!CreateTable<T>())
                return false;

            BeginTransaction(out var transaction);
            try
            {
                foreach (var table in rows)
                {
                    if (table.Id != 0)
                    {
                        InternalUpdate(table);
                    }
                    else
                    {
                        InternalInsert(table);

                    }
                }
                Commit(transaction);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"Failed to insert or update record of '{typeof(T).Name.ToLower()}'.");
                Rollback(transaction);
            }
            return false;
        }

        public static bool Insert<T>(T row) where T : DbTableBase, new()
        {
            return Insert(new[] { row });
        }

        /// <summary>
        /// Inserts every row whatever its Id, writing each new Id back into the row.
        /// </summary>
        public static bool Insert<T>(IEnumerable<T> rows) where T : DbTableBase, new()
        {
            if (!CreateTable<T>())
                return false;

            BeginTransaction(out var transaction);
            try
            {
                foreach (var table in rows)
                {
                    InternalInsert(table);
                }
                Commit(transaction);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"Failed to insert record of '{typeof(T).Name.ToLower()}'.");
                Rollback(transaction);
            }
            return false;
        }

        public static bool Update<T>(T row) where T : DbTableBase, new()
        {
            return Update(new[] { row });
        }

        /// <summary>
        /// Each row's own GetUpdateCommand decides which record it changes.
        /// </summary>
        public static bool Update<T>(IEnumerable<T> rows) where T : DbTableBase, new()
        {
            if (!CreateTable<T>())
                return false;
            
            BeginTransaction(out var transaction);
            try
            {
                foreach (var table in rows)
                {
                    InternalUpdate(table);
                }
                Commit(transaction);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"Failed to update record of '{typeof(T).Name.ToLower()}'.");
                Rollback(transaction);
            }
            return false;
        }

        public static bool Delete<T>(T row) where T : DbTableBase, new()
        {
            return Delete(new[] { row });
        }

        /// <summary>
        /// Each row's own GetDeleteCommand decides which record is removed.
        /// </summary>
        public static bool Delete<T>(IEnumerable<T> rows) where T : DbTableBase, new()
        {
            if (!CreateTable<T>())
                return false;
            
            BeginTransaction(out var transaction);
            try
            {
                foreach (var table in rows)
                {
                    InternalDelete(table);
                }
                Commit(transaction);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"Failed to delete record of '{typeof(T).Name.ToLower()}'.");
                Rollback(transaction);
            }
            return false;
        }

        /// <summary>
        /// Orders by id ascending with a limit of 1; returns null when no row matches or the query
        /// fails.
        /// </summary>
        public static T SelectFirst<T>(IWhereSelector whereSelector = null) where T : DbTableBase, new()
        {
            return InternalSelect<T>(whereSelector, OrderBySelector.Gen("id", OrderBy.ASC), LimitSelector.Gen(1))
                .FirstOrDefault();
        }

        /// <summary>
        /// Same as SelectFirst but ordered by id descending, so the row with the highest id is
        /// returned.
        /// </summary>
        public static T SelectLast<T>(IWhereSelector whereSelector = null) where T : DbTableBase, new()
        {
            return InternalSelect<T>(whereSelector, OrderBySelector.Gen("id", OrderBy.DESC), LimitSelector.Gen(1))
                .FirstOrDefault();
        }

        /// <summary>
        /// Every Select overload returns a fully read list, empty when nothing matches or on
        /// failure.
        /// </summary>
        public static IEnumerable<T> Select<T>() where T : DbTableBase, new()
        {
            return InternalSelect<T>(null, null, null);
        }

        public static IEnumerable<T> Select<T>(IWhereSelector whereSelector) where T : DbTableBase, new()
        {
            return InternalSelect<T>(whereSelector, null, null);
        }

        public static IEnumerable<T> Select<T>(OrderBySelector orderBySelector) where T : DbTableBase, new()
        {
            return InternalSelect<T>(null, orderBySelector, null);
        }

        public static IEnumerable<T> Select<T>(IWhereSelector whereSelector, OrderBySelector orderBySelector) where T : DbTableBase, new()
        {
            return InternalSelect<T>(whereSelector, orderBySelector, null);
        }

        /// <summary>
        /// Returns 0 for an empty table, a failed table check and a failed query alike, so these
        /// cases look the same to a caller. The where fragment is appended right after the table
        /// name with no separator added here.
        /// </summary>
        public static long Count<T>(IWhereSelector whereSelector = null) where T : DbTableBase, new()
        {
            if (!CreateTable<T>())
                return 0;

            try
            {
                var sql = $"SELECT COUNT(*) FROM [{typeof(T).Name.ToLower()}]";
                if (whereSelector != null)
                {
                    sql += $"{whereSelector.SQLCommand}";
                }

                return Convert.ToInt64(Scalar(sql));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"Failed to count record of '{typeof(T).Name.ToLower()}'.");
            }
            return 0;
        }

        public static bool IsOpen()
        {
            return _connection != null;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// SQL operator text for each Comparison value.
        /// </summary>
        private static readonly Dictionary<Comparison, string> ComparisonMap = new Dictionary<Comparison, string>
        {
            {Comparison.EQ,"="},
            {Comparison.NE,"!="},
            {Comparison.GT,">"},
            {Comparison.GE,">="},
            {Comparison.LT,"<"},
            {Comparison.LE,"<="},
        };
        /// <summary>
        /// Hands back a new transaction only when no shared one is open. Otherwise it hands back
        /// null, which the private Commit and Rollback treat as nothing to do.
        /// </summary>
        private static void BeginTransaction(out SQLiteTransaction transaction)
        {
            transaction = null;
            if (_transaction == null)
            {
                transaction = _connection.BeginTransaction();
            }
        }

        private static void Commit(SQLiteTransaction transaction)
        {
            transaction?.Commit();
        }

        private static void Rollback(SQLiteTransaction transaction)
        {
            transaction?.Rollback();
        }

        /// <summary>
        /// The current connection is always closed first, so the null check below holds. The path
        /// is quoted in the connection string so spaces in it are kept. On failure _connection
        /// stays null.
        /// </summary>
        private static bool OpenConnection(string dbPath)
        {
            CloseConnection();

            if (_connection == null)
            {
                try
                {
                    _connection = new SQLiteConnection($"Data Source=\"{dbPath}\"");
                    _connection.Open();
                    Logger.Info($"Database opened. Source='{dbPath}'");
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, $"Failed to open database. Source='{dbPath}'");
                }
            }

            return false;
        }

        /// <summary>
        /// VACUUM rewrites the file to reclaim space from deleted rows before the connection is
        /// released. The table cache is cleared even when no connection was open.
        /// </summary>
        private static void CloseConnection()
        {
            if (_connection != null)
            {
                Scalar("VACUUM");
                _connection.Dispose();
                _connection = null;
                Logger.Info("Database closed.");
            }
            _createdTables.Clear();
        }

        /// <summary>
        /// Creates the table for T if sqlite_master lacks it, then adds each missing column for a
        /// DbColumnAttribute property other than Id; columns are only ever added. The name is
        /// cached only after the commit, so a failure makes the next call try again.
        /// </summary>
        private static bool CreateTable<T>() where T : DbTableBase, new()
        {
            if (_createdTables.Contains(typeof(T).Name.ToLower()))
            {
                return true;
            }

            BeginTransaction(out var transaction);

            try
            {
                var row = new T();
                if (!IsExistTable<T>())
                {
                    Query($"CREATE TABLE {typeof(T).Name.ToLower()} {row.GetCreateTableCommand()}");
                }

                // Only properties carrying the attribute directly count, since IsDefined is called
                // with inherit false.
                foreach (var propInfo in row.GetType().GetProperties().Where(prop => prop.IsDefined(typeof(DbColumnAttribute), false)).Where(prop => prop.Name != "Id"))
                {
                    if (!IsExistColumn<T>(propInfo.Name))
                    {
                        var command = row.GetAddColumnCommand(propInfo.Name);
                        // An empty command from the row means that column is skipped.
                        if (!string.IsNullOrEmpty(command))
                        {
                            Query(command);
                        }

                    }
                }
                Commit(transaction);

                _createdTables.Add(typeof(T).Name.ToLower());
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"Failed to create '{typeof(T).Name.ToLower()}' table.");
                Rollback(transaction);
            }

            return false;
        }

        private static bool IsExistTable<T>() where T : DbTableBase
        {
            var command = $"SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = '{typeof(T).Name.ToLower()}'";
            var count = Convert.ToInt64(Scalar(command));
            return count != 0;
        }

        /// <summary>
        /// Searches the table's stored CREATE text for the bracketed lowercase name; for column
        /// "Price" the pattern is '%[price]%'. A column is found only if its name appears in that
        /// text wrapped in brackets.
        /// </summary>
        private static bool IsExistColumn<T>(string column) where T : DbTableBase
        {
            var command = $"SELECT COUNT(*) FROM sqlite_master WHERE name = '{typeof(T).Name.ToLower()}' and sql like '%[{column.ToLower()}]%'";
            var count = Convert.ToInt64(Scalar(command));
            return count != 0;
        }

        /// <summary>
        /// Runs a statement that returns no rows, such as CREATE, ALTER, INSERT or DELETE, on the
        /// shared connection.
        /// </summary>
        private static void Query(string command)
        {
            using (var sql = new SQLiteCommand(command, _connection))
            {
                sql.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first result row.
        /// </summary>
        private static object Scalar(string command)
        {
            using (var sql = new SQLiteCommand(command, _connection))
            {
                return sql.ExecuteScalar();
            }
        }

        private static SQLiteDataReader Reader(string command)
        {
            using (var sql = new SQLiteCommand(command, _connection))
            {
                return sql.ExecuteReader();
            }
        }

        /// <summary>
        /// After the insert, reads the first column of the row whose ROWID equals
        /// last_insert_rowid() and stores it in Id. InsertOrUpdate relies on that nonzero Id to
        /// update this row next time.
        /// </summary>
        private static void InternalInsert<T>(T table) where T : DbTableBase
        {
            Query(table.GetInsertCommand());
            table.Id = Convert.ToInt32(Scalar($"SELECT * FROM {typeof(T).Name.ToLower()} WHERE ROWID = last_insert_rowid()"));
        }

        private static void InternalUpdate<T>(T table) where T : DbTableBase
        {
            Query(table.GetUpdateCommand());
        }

        private static void InternalDelete<T>(T table) where T : DbTableBase
        {
            Query(table.GetDeleteCommand());
        }

        /// <summary>
        /// Appends the where, order-by and limit fragments to the row's GetSelectCommand in that
        /// order, adding no separators. One new T is created and mapped per result row. Rows read
        /// before an error stay in the returned list alongside the logged failure.
        /// </summary>
        private static IEnumerable<T> InternalSelect<T>(IWhereSelector whereSelector, OrderBySelector orderBySelector, LimitSelector limitSelector) where T : DbTableBase, new()
        {
            var result = new List<T>();
            if (!CreateTable<T>())
                return result;

            try
            {
                var row = new T();
                var command = row.GetSelectCommand();
                if (whereSelector != null)
                {
                    command += whereSelector.SQLCommand;
                }

                if (orderBySelector != null)
                {
                    command += orderBySelector.SQLCommand;
                }
                
                if (limitSelector != null)
                {
                    command += limitSelector.SQLCommand;
                }

                using (var reader = Reader(command))
                while (reader.Read())
                {
                    var r = new T();
                    r.Map(reader);
                    result.Add(r);
                }

            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"Failed to select record of '{typeof(T).Name.ToLower()}'.");
            }

            return result;
        }
        #endregion

    }
}
