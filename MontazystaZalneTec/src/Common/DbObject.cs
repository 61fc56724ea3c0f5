/*
 * Maps classes derived from DbObject onto SQL Server tables. The table name comes from a
 * TableAttribute on the class or one of its bases, and the primary key columns are read from the
 * system catalog and cached. The static Wczytaj overloads call the subclass's CreateTable hook and
 * then copy each DataRow's columns into a per-object dictionary of values. Zapisz writes that
 * dictionary back, choosing UPDATE, INSERT or DELETE from the deleted flag and whether the first
 * key column holds a value. All database access goes through DbApi.Get(), so a DbApi must be
 * constructed and connected beforehand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using MontazystaZalneTec.Common;

namespace MontazystaZalneTec.Common
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class TableAttribute : Attribute
    {
        public string Name { get; set; }

        public TableAttribute(string table)
        {
            Name = table;
        }

        public TableAttribute() { }
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class DbObject<TDbObject> : IComparable
        where TDbObject : DbObject<TDbObject>
    {
        /// <summary>
        /// Static fields of a generic class exist separately for each TDbObject, so every entity
        /// type has its own cached key list and its own table-created flag.
        /// </summary>
        private static string[] primaryKeys;
        bool deleted = false;
        /// <summary>
        /// Maps column name to value. Keys appear on first SetValue or on load, and GetValue treats
        /// a missing key as empty or default.
        /// </summary>
        Dictionary<string, object> fields = null;
        private static bool bCreated = false;

        public DbObject()
        {
            fields = new Dictionary<string, object>();
        }

        /// <summary>
        /// Reads by casting the stored object. A stored value of another runtime type (e.g. an int
        /// read as long) or a null read as a value type gives default instead of throwing. An
        /// absent column gives String.Empty for string and default otherwise.
        /// </summary>
        protected TResult GetValue<TResult>(string column)
        {
            if (fields.ContainsKey(column))
            {
                try { return (TResult)fields[column]; }
                catch { return default(TResult); }
            }
            else
            {
                if (typeof(TResult).Equals(typeof(string))) return (TResult)Convert.ChangeType(String.Empty, typeof(TResult));
                else return default(TResult);
            }
        }

        /// <summary>
        /// A column not yet present is always added, key columns included, which is how the key
        /// gets its first value. Once present, a key column is not overwritten and Debug.Fail is
        /// raised instead.
        /// </summary>
        protected void SetValue<TSource>(string column, TSource value)
        {
            if (fields.ContainsKey(column))
            {
                if (!GetPrimaryKeys().Contains(column)) fields[column] = value;
                else Debug.Fail(string.Format(@"Kolumna {0} jest kluczem głównym", column), DateTime.Now.ToString());
            }
            else fields.Add(column, value);
        }

        protected IComparable PrimaryKey
        {
            get
            {
                // Only the first key column, in key_ordinal order, is used; Wczytaj(pkValue) and
                // Zapisz also match rows by that column alone.
                string primaryKeyName = GetPrimaryKeys().First();
                return Fields.ContainsKey(primaryKeyName) ? Fields[primaryKeyName] as IComparable : null;
            }
        }

        protected static TDbObject Wczytaj(DataRow dr)
        {
            // TDbObject needs a public parameterless constructor for Activator.CreateInstance.
            TDbObject obj = Activator.CreateInstance(typeof(TDbObject)) as TDbObject;
            Wypelnij(dr, obj);
            return obj;
        }

        private static void Wypelnij(DataRow dr, TDbObject obj)
        {
            foreach (DataColumn col in dr.Table.Columns)
            {
                // Every column of the row becomes a key, even when its value is DBNull; such a
                // value stays null, and Zapisz later writes it back as DBNull.
                if (!obj.Fields.ContainsKey(col.ColumnName)) obj.Fields.Add(col.ColumnName, null);
                // Converting to the column's own DataType keeps that runtime type, so GetValue
                // must ask for the exact type, e.g. int for an int column.
                if (dr[col] != DBNull.Value) obj.Fields[col.ColumnName] = Convert.ChangeType(dr[col], col.DataType);
            }
        }

        public static List<TDbObject> Wczytaj()
        {
            // The create hook runs before the first query for this type. Because of SELECT *,
            // every table column ends up in Fields.
            OnCreateTable();            
            return DbApi.Get().Result(@"SELECT * FROM " + GetTableName()).AsEnumerable().Select(dr => Wczytaj(dr)).ToList();
        }

        public static TDbObject Wczytaj(object pkValue)
        {
            // A null key returns null without touching the database. Otherwise the parameter is
            // named after the first key column, e.g. key Id gives WHERE Id = @Id.
            if(pkValue == null) return default(TDbObject);
            OnCreateTable();
            string pk = GetPrimaryKeys().First();
            return DbApi.Get().Result(string.Format(@"SELECT TOP 1 * FROM {0} WHERE {1} = @{1}", GetTableName(), pk), new SqlParameter[] { new SqlParameter(string.Format(@"@{0}", pk), pkValue) }).AsEnumerable().Select(dr => Wczytaj(dr)).SingleOrDefault();
        }

        /// <summary>
        /// Whatever columns the query returns become the objects' fields, and Zapisz later writes
        /// all of them to this type's table.
        /// </summary>
        public static List<TDbObject> Wczytaj(string query, SqlParameter[] parameters = null)
        {
            OnCreateTable();
            return DbApi.Get().Result(query, parameters).AsEnumerable().Select(dr => Wczytaj(dr)).ToList();
        }

        public static string GetTableName()
        {
            TableAttribute attribute = GetAttribute<TableAttribute>(typeof(TDbObject));
            return attribute != null ? attribute.Name : string.Empty;
        }

        /// <summary>
        /// Walks up the base types until one carries the attribute, stopping below object; the most
        /// derived match wins.
        /// </summary>
        private static TAttribute GetAttribute<TAttribute>(Type typ)
            where TAttribute : Attribute
        {
            object[] attributes = typ.GetCustomAttributes(typeof(TAttribute), false);
            if (attributes.Length > 0) return attributes[0] as TAttribute;
            else if (!typ.BaseType.Equals(typeof(object))) return GetAttribute<TAttribute>(typ.BaseType);
            else return default(TAttribute);
        }

        protected static string[] GetPrimaryKeys()
        {
            string tableName = GetTableName();
            // The cache is reused only when it has at least one entry, so a table without a
            // primary key is queried again on each call.
            if (primaryKeys != null && primaryKeys.Length > 0) return primaryKeys;
            else if (!String.IsNullOrEmpty(tableName))
            {                
                // Rows are ordered by key_ordinal, so for a composite key element 0 is the leading
                // index column that every caller here uses.
                primaryKeys = DbApi.Get().Result(@"
SELECT c.name FROM sys.tables t
LEFT JOIN sys.indexes i ON t.object_id = i.object_id
LEFT JOIN sys.index_columns ic ON ic.object_id = i.object_id AND ic.index_id = i.index_id
LEFT JOIN sys.columns c ON c.column_id = ic.column_id AND c.object_id = t.object_id
WHERE i.is_primary_key = 1 AND t.name = @name
ORDER BY ic.key_ordinal", new SqlParameter[] { new SqlParameter(@"@name", tableName) }).AsEnumerable().Select(dr => dr.Field<string>(@"name")).ToArray();                
                return primaryKeys;
            }
            else
            {
                // Without a table name nothing is queried, and the cached value, possibly null, is
                // returned.
                Debug.WriteLine(string.Format(@"Nie określono nazwy tabeli dla klasy {0}", typeof(TDbObject).FullName),DateTime.Now.ToString());
                return primaryKeys;
            }
        }

        /// <summary>
        /// Subclasses create or check their table here and return true once it exists.
        /// </summary>
        protected abstract bool CreateTable();
       
        protected static void OnCreateTable()
        {
            if (!bCreated)
            {
                // A throwaway instance runs the hook. The flag is set only on true, so a false
                // result makes each later load or save call the hook again.
                if (CreateTable(Activator.CreateInstance(typeof(TDbObject)) as TDbObject)) bCreated = true;
            }
        }

        private static bool CreateTable(TDbObject obj)
        {
            return obj.CreateTable();
        }

        public Dictionary<string, object> Fields
        {
            get
            {
                return fields;
            }
        }

        public IEnumerable<string> Columns
        {
            get
            {
                return fields.Keys;
            }
        }

        /// <summary>
        /// Compares the argument's key to this object's, which reverses the usual order: a sort
        /// puts larger keys first. A null or DBNull argument, or one of another type, compares as
        /// 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj != null && obj != DBNull.Value)
                if (obj.GetType() == typeof(TDbObject))
                    return Comparer<object>.Default.Compare((obj as TDbObject).PrimaryKey, PrimaryKey);
            return 0;
        }

        public virtual bool Zapisz()
        {
            OnCreateTable();

            string primaryKey = GetPrimaryKeys().First();

            // Ensures the key column exists so the branches below can read it; a new object with
            // no key gets null here and takes the INSERT path.
            if (!fields.ContainsKey(primaryKey))
                fields.Add(primaryKey, null);

            #region Zapisz
            // Branches: not deleted with a key gives UPDATE, not deleted without a key gives
            // INSERT, deleted with a key gives DELETE, and deleted without a key returns false.
            if (!deleted && fields[primaryKey] != null)
            {
                try
                {
                    
                    List<string> setValues = new List<string>();
                    List<SqlParameter> parameters = new List<SqlParameter>();

                    foreach (string column in this.Columns)
                    {
                        // Every column gets a parameter, but only non-key columns go into SET. For
                        // columns Id and Nazwa this builds UPDATE T SET Nazwa = @Nazwa WHERE Id =
                        // @Id; SELECT @@ROWCOUNT.
                        if (!column.Equals(primaryKey)) setValues.Add(column + @" = @" + column);
                        parameters.Add(new SqlParameter(@"@" + column, fields[column] != null ? fields[column] : DBNull.Value));
                    }

                    int rowCount = DbApi.Get().Result<int>(
                        @"UPDATE " + GetTableName() +
                        @" SET " + String.Join(@", ", setValues.ToArray()) +
                        @" WHERE " + primaryKey + @" = @" + primaryKey +
                        @"; SELECT @@ROWCOUNT;", parameters.ToArray());

                    // Zero means no row matched the key. A failed query also ends here, because
                    // Result reports the error and the scalar then defaults to 0.
                    if (rowCount == 0)
                    {
                        Debug.Fail(@"Dane zostały zmodyfikowane w tle przez innego użytkownika.", DateTime.Now.ToString());
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    Debug.Fail(ex.Message, DateTime.Now.ToString());
                    return false;
                }
            }
            else if (!deleted && fields[primaryKey] == null)
            {
                try
                {
                    // Keys and Values of one Dictionary enumerate in matching order, so the column
                    // list and the VALUES list line up.
                    Dictionary<string, string> columns_values = new Dictionary<string, string>();
                    List<SqlParameter> parameters = new List<SqlParameter>();

                    foreach (string column in this.Columns)
                    {
                        // The key column is left out so that the database generates it.
                        if (!column.Equals(primaryKey))
                        {
                            columns_values.Add(column, @"@" + column);
                            parameters.Add(new SqlParameter(@"@" + column, fields[column] != null ? fields[column] : DBNull.Value));
                        }
                    }

                    // SCOPE_IDENTITY() is converted to int and becomes the new key; it reflects the
                    // last identity in this scope, not one from a trigger.
                    fields[primaryKey] = DbApi.Get().Result<int>(
                        @"INSERT INTO " + GetTableName() +
                        @" (" + String.Join(@", ", columns_values.Keys.ToArray()) + @")" +
                        @" VALUES (" + String.Join(@", ", columns_values.Values.ToArray()) + @")" +
                        @"; SELECT SCOPE_IDENTITY();", parameters.ToArray());
                }
                catch (Exception ex)
                {
                    Debug.Fail(ex.Message, DateTime.Now.ToString());
                    return false;
                }

            }
            #endregion

            #region Usuń
            else if (deleted && fields[primaryKey] != null)
            {
                try
                {
                    // Query errors are reported inside Result and not thrown, and the affected row
                    // count is not read, so this branch returns true whether or not a row was
                    // removed.
                    DbApi.Get().Result(
                        @"DELETE FROM " + GetTableName() +
                        @" WHERE " + primaryKey + @" = @" + primaryKey,
                        new SqlParameter[] { new SqlParameter(@"@" + primaryKey, fields[primaryKey]) });
                }
                catch (Exception ex)
                {
                    Debug.Fail(ex.Message, DateTime.Now.ToString());
                    return false;
                }
            }
            #endregion
            else return false;

            return true;
        }
    }
}
